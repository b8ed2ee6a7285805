/*
 * Scores the XML tree of a WordprocessingML document against a set of formatting rules and returns
 * the deductions as ResultInfo lists. Check is the single entry point: it lowercases the question
 * id, routes it to exactly one private check, and passes that check's list back as is. Each check
 * walks the TORSALIONode tree from StartNode using TORSALIONodeHelper searches. Several checks
 * fall back to the drawings of the first header part when the body holds no text box, while
 * d6501_08 reads the header first. The checks share no fields, so they can run in any order, and
 * CheckImageSize is the only helper they share, used by d6501_03.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    public class Check_W65
    {
        /// <summary>
        /// StepDetailQuestionID must not be null, because ToLower is called on it directly.
        /// Matching ignores case, so "D6501_02" reaches the same check as "d6501_02".
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty, so an id that matches no case, such as "d6501_01", returns an empty
            // list. That list carries no deduction and no error.
            List<ResultInfo> myResults = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d6501_02": // 頂新文書格式檢查
                    myResults = d6501_02(StartNode);
                    break;
                case "d6501_03": // 頂新文件圖片格式
                    myResults = d6501_03(StartNode);
                    break;
                case "d6501_04": // 頂新文件報告標題1
                    myResults = d6501_04(StartNode);
                    break;
                case "d6501_05": // 頂新文件報告標題2：報告人
                    myResults = d6501_05(StartNode);
                    break;
                case "d6501_06": // 頂新文件報告標題2 - 首頁標題
                    myResults = d6501_06(StartNode);
                    break;
                case "d6501_07": // 頂新文件報告標題2 - 首頁標題
                    myResults = d6501_07(StartNode);
                    break;
                case "d6501_08": // 頂新文件報告標題2 - 首頁標題
                    myResults = d6501_08(StartNode);
                    break;
                case "d6501_09": // 頂新文件格式檢查
                    myResults = d6501_09(StartNode);
                    break;
                case "d6501_10": // 頂新文書格式檢查
                    myResults = d6501_10(StartNode);
                    break;
            }

            // Returns the chosen check's own list object, so the caller receives exactly the
            // results that check built.
            return myResults;
        }

        /// <summary>
        /// Runs four independent groups of tests and adds one -50 ResultInfo per failure. The
        /// groups cover paragraphs that end mid-sentence, the three-column section layout with its
        /// 0.5 cm gap, a tbRl text direction found anywhere under StartNode, and justified
        /// alignment. No group stops another, so one document can collect many deductions.
        /// </summary>
        private static List<ResultInfo> d6501_02(TORSALIONode StartNode) // 檢查 - 分欗
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            // Only direct children of StartNode are visited, so paragraphs nested inside tables or
            // other containers are never tested for an unfinished ending.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string Paragraghv = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                // Removes ASCII spaces only. Full-width spaces stay in the text, which matters for
                // the two-space indent tests further down.
                Paragraghv = Paragraghv.Replace(" ", "");
                // A direct w:p is flagged when its de-spaced text is longer than two characters
                // and does not end in 。, ？, ： or ）. The child at index Count - 2 is exempt: with
                // ten children, index 8 is never flagged, whatever it ends with. Text of one or
                // two characters is never flagged.
                if (Paragraghv.Length > 2 && StartNode.subnodes.Count - 2 != i && StartNode.subnodes[i].name == "w:p" && (Paragraghv.Substring(Paragraghv.Length - 1, 1) != "。" && Paragraghv.Substring(Paragraghv.Length - 1, 1) != "？" && Paragraghv.Substring(Paragraghv.Length - 1, 1) != "：" && Paragraghv.Substring(Paragraghv.Length - 1, 1) != "）"))
                {
                    string dtv = "";
                    // Builds a short preview for the message. Text longer than 16 characters is
                    // cut to its first 15, while text of exactly 16 is kept whole. A 40-character
                    // paragraph shows 15 characters and a 10-character one shows all 10. The other
                    // per-paragraph messages use the same rule.
                    if (Paragraghv.Length > 16) dtv = Paragraghv.Substring(0, 15); else dtv = Paragraghv;

                    // The locator string from the helper becomes the third ResultInfo argument, so
                    // the message can point at this paragraph.
                    string paraNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);

                    // Adds one result per offending paragraph, so five unfinished paragraphs cost
                    // 5 × -50 = -250.
                    myResults.Add(new ResultInfo("請將【" + dtv + "... 】內容 接續下一段以符合完整段落", -50, paraNum));
                }
            }


            // Collects, in body order, the direct-child paragraphs that carry a w:sectPr anywhere
            // below them, that is, paragraphs ending a section inside the document. In
            // WordprocessingML a paragraph's sectPr describes the section that ends with that
            // paragraph. That is why the first and second entries are treated differently below.
            List<TORSALIONode> searchResult = new List<TORSALIONode>();


            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p" && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") != null)
                {
                    searchResult.Add(StartNode.subnodes[i]);
                }
            }

            // When no paragraph holds a section break, falls back to a w:sectPr that is itself a
            // direct child of the body. That element describes the last section, which here is the
            // only one.
            if (searchResult.Count == 0)
            {
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "w:sectPr")
                    {
                        searchResult.Add(StartNode.subnodes[i]);
                    }
                }

                if (searchResult.Count == 0)
                {
                    // Neither kind of section properties exists, so the whole column requirement
                    // is reported as one combined deduction.
                    myResults.Add(new ResultInfo("請將段落以三欄方式編排，並且設定欄間間距為0.5公分", -50, ""));
                }

                else
                {
                    // The single body-level section must contain, somewhere beneath it, a w:cols
                    // whose w:num is "3". The locator points at the node after that sectPr.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[0], "w:cols", "w:num", "3") == null)
                        myResults.Add(new ResultInfo("請將段落應以三欄方式編排", -50, TORSALIONodeHelper.getParagraphNum(StartNode, searchResult[0].NextNode)));
                    // The gap test accepts w:space values within 10 of 284, i.e. 274 through 294.
                    // For example, "283" gives |283 - 284| = 1 and passes, "300" gives 16 and
                    // fails, and a missing attribute also fails. Convert.ToInt32 throws
                    // FormatException when the value is not an integer string.
                    TORSALIOAttribute t1 = TORSALIONodeHelper.SearchAttrByAttrName(searchResult[0], "w:cols", "w:space");
                    if (t1 == null || Math.Abs(Convert.ToInt32(t1.value) - 284) > 10)
                        myResults.Add(new ResultInfo("段落應設定分欄的欄間距為0.5公分", -50, TORSALIONodeHelper.getParagraphNum(StartNode, searchResult[0].NextNode)));
                }
            }

            else if (searchResult.Count > 1)
            {
                // With two or more break paragraphs, the column settings are read from the second
                // one. Its sectPr describes the section running from the first break to the
                // second. The locators still point at the node right after the first break, where
                // that section starts. Breaks after the second are not examined.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[1], "w:cols", "w:num", "3") == null)
                    myResults.Add(new ResultInfo("請將段落應以三欄方式編排", -50, TORSALIONodeHelper.getParagraphNum(StartNode, searchResult[0].NextNode)));
                TORSALIOAttribute t1 = TORSALIONodeHelper.SearchAttrByAttrName(searchResult[1], "w:cols", "w:space");
                if (t1 == null || Math.Abs(Convert.ToInt32(t1.value) - 284) > 10)
                    myResults.Add(new ResultInfo("段落應設定分欄的欄間距為0.5公分", -50, TORSALIONodeHelper.getParagraphNum(StartNode, searchResult[0].NextNode)));


                // 第一個分欄設定前不可有任何內容
                TORSALIONode tTORSALIONode = searchResult[0];
                // Walks backward over every sibling before the first break. Only paragraphs whose
                // raw text is longer than 18 characters count, so a short line such as a heading
                // of up to 18 characters may sit before the columns. setNode1 keeps the nearest
                // such paragraph, the first one met while walking back.
                int setCount1 = 0;
                TORSALIONode setNode1 = null;
                while (tTORSALIONode.PreviousNode != null)
                {
                    tTORSALIONode = tTORSALIONode.PreviousNode;
                    if (tTORSALIONode.name == "w:p")
                    {
                        string NText = TORSALIONodeHelper.getNodeText(tTORSALIONode);
                        if (NText.Length > 18)
                        {
                            setCount1++;
                            if (setNode1 == null) setNode1 = tTORSALIONode;
                        }
                    }
                }
                // 第二個分欄設定後不可有任何內容
                tTORSALIONode = searchResult[1];
                // Walks forward over every sibling after the second break. Here any paragraph with
                // more than one character of raw text counts, and setNode2 keeps the first one
                // found.
                int setCount2 = 0;
                TORSALIONode setNode2 = null;
                while (tTORSALIONode.NextNode != null)
                {
                    tTORSALIONode = tTORSALIONode.NextNode;
                    if (tTORSALIONode.name == "w:p")
                    {
                        string NText = TORSALIONodeHelper.getNodeText(tTORSALIONode);
                        if (NText.Length > 1)
                        {
                            setCount2++;
                            if (setNode2 == null) setNode2 = tTORSALIONode;
                        }
                    }
                }

                // Each direction adds at most one -50 result, however many paragraphs were
                // counted. The counts only decide whether the result is added.
                if (setCount1 != 0) myResults.Add(new ResultInfo("分欄前不可有任何內容", -50, TORSALIONodeHelper.getParagraphNum(StartNode, setNode1)));
                if (setCount2 != 0) myResults.Add(new ResultInfo("分欄後不可有任何內容", -50, TORSALIONodeHelper.getParagraphNum(StartNode, setNode2)));
            }

            else if (searchResult.Count == 1)
            {
                // With exactly one break paragraph, its sectPr covers the section from the start
                // of the body up to that paragraph. The column tests run on it and report no
                // paragraph locator.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[0], "w:cols", "w:num", "3") == null)
                    myResults.Add(new ResultInfo("請將段落應以三欄方式編排", -50, ""));
                TORSALIOAttribute t1 = TORSALIONodeHelper.SearchAttrByAttrName(searchResult[0], "w:cols", "w:space");
                if (t1 == null || Math.Abs(Convert.ToInt32(t1.value) - 284) > 10)
                    myResults.Add(new ResultInfo("段落應設定分欄的欄間距為0.5公分", -50, ""));

                // 將分欄設定後面有無任何文字
                TORSALIONode tTORSALIONode = searchResult[0];
                // Looks for content after the only break. Any later sibling paragraph with more
                // than one character of raw text counts, and setNode records the first of them for
                // the locator.
                int setCount = 0;
                TORSALIONode setNode = null;
                while (tTORSALIONode.NextNode != null)
                {
                    tTORSALIONode = tTORSALIONode.NextNode;
                    if (tTORSALIONode.name == "w:p")
                    {
                        string NText = TORSALIONodeHelper.getNodeText(tTORSALIONode);
                        if (NText.Length > 1)
                        {
                            setCount++;
                            if (setNode == null) setNode = tTORSALIONode;
                        }
                    }
                }
                // Adds at most one -50 result, placed at the first paragraph found after the
                // break.
                if (setCount != 0) myResults.Add(new ResultInfo("分欄後不可有任何內容", -50, TORSALIONodeHelper.getParagraphNum(StartNode, setNode)));
            }

            else
                myResults.Add(new ResultInfo("請將段落以三欄方式編排，並且設定欄間間距為0.5公分", -50, ""));


            // 有無設定垂直直書
            if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:textDirection", "w:val", "tbRl") == null)
                myResults.Add(new ResultInfo("文件內容設定應為垂直直書方向", -50, ""));


            // 檢查段落應左右對齊
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // Justification test, again over direct children only. It skips non-paragraphs,
                // text of at most one character after spaces are removed, text containing either
                // of the two fixed phrases in the condition, and text that opens with two
                // full-width spaces.
                string Paragraghv = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                Paragraghv = Paragraghv.Replace(" ", "");
                if (Paragraghv.Length > 1 && StartNode.subnodes[i].name == "w:p" && !Paragraghv.Contains("頂新資訊") && !Paragraghv.Contains("報告人") && Paragraghv.Substring(0, 2) != "　　")
                {
                    // A w:jc with w:val "both" anywhere inside the paragraph passes. A paragraph
                    // with no w:jc, or with another value such as "left", is reported.
                    TORSALIONode tTORSALIONode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:jc", "w:val", "both");
                    if (tTORSALIONode == null)
                    {
                        string dtv = "";
                        if (Paragraghv.Length > 16) dtv = Paragraghv.Substring(0, 15); else dtv = Paragraghv;

                        string paraNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                        // Adds one -50 result per unjustified paragraph, using the same
                        // 15-character preview rule as above.
                        myResults.Add(new ResultInfo("請將【" + dtv + "... 】段落應左右對齊", -50, paraNum));
                    }
                }
            }

            return myResults;
        }

        /// <summary>
        /// Checks picture size and position, using only those w:drawing nodes whose a:graphicData
        /// has pic:pic as its first child. Size and position are each tested picture by picture
        /// until one picture passes, and that test is then skipped for later pictures. If no
        /// picture ever passes, only the errors of the last picture tested remain, because each
        /// failing picture replaces the stored list.
        /// </summary>
        private static List<ResultInfo> d6501_03(TORSALIONode StartNode) // 檢查 - 圖片格式
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            // Searches the whole subtree rather than only the direct children, so nested drawings
            // are included.
            List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");


            // SizeList and PosList hold the pending errors of the most recent failing picture. The
            // two pass flags stop further checking once any picture passes.
            List<ResultInfo> SizeList = new List<ResultInfo>();
            List<ResultInfo> PosList = new List<ResultInfo>();

            // Remembers the last picture whose position was tested. The text before that picture
            // is read later.
            TORSALIONode ErrPositionNode = null;
            bool SizePass = false;
            bool PosPass = false;


            for (int i = 0; i < searchResult.Count; i++)
            {
                // Text boxes and other shapes are skipped, so only drawings whose first
                // graphicData child is pic:pic take part.
                if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "pic:pic")
                {
                    // 檢查圖片設定大小/位置
                    if (SizePass == false)
                    {
                        List<ResultInfo> tempResult = new List<ResultInfo>();
                        // Height must fall within 6.5 to 8 and width within 4.5 to 5.5, each
                        // including the anchor's wrap distances. CheckImageSize returns an empty
                        // string on success and a message otherwise.
                        string searchResultH = CheckImageSize(searchResult[i], SizeType.Height, 8, 6.5);
                        string searchResultW = CheckImageSize(searchResult[i], SizeType.Width, 5.5, 4.5);
                        if (searchResultH == "" && searchResultW == "")
                        {
                            // Clearing drops errors stored from an earlier failing picture, so one
                            // good picture anywhere removes every size deduction.
                            SizePass = true;
                            SizeList.Clear();
                        }
                        else
                        {
                            if (searchResultH != "") tempResult.Add(new ResultInfo(searchResultH, -50));
                            if (searchResultW != "") tempResult.Add(new ResultInfo(searchResultW, -50));

                            // Replaces the list rather than appending to it. With three pictures
                            // that all fail, only the third picture's size errors are reported.
                            SizeList.Clear();
                            for (int w = 0; w < tempResult.Count; w++) SizeList.Add(tempResult[w]);
                        }
                    }

                    // 檢查圖片設定位置
                    if (PosPass == false)
                    {
                        List<ResultInfo> tempResult = new List<ResultInfo>();
                        // Horizontal position is compared with a fixed list of accepted settings.
                        // Each entry pairs align or posOffset with a reference frame, followed by
                        // an alignment value or two numbers. Results with an empty ErrMsg are
                        // removed below, so an empty message marks a passing direction.
                        tempResult.Add(TORSALIONodeHelper.checkImagePosition(searchResult[i], PositionType.PositionH, -50,
                            new string[] { "position:align:margin:center","position:align:page:center","position:align:margin:inside"
                                ,"position:posOffset:margin:4.47:5.63","position:posOffset:page:7.48:8.63","position:posOffset:column:-5.5:4"
                                ,"position:posOffset:character:-3.53:-2.38","position:posOffset:leftMargin:7.48:8.63","position:posOffset:rightMargin:-10.52:-9.37","position:posOffset:insideMargin:7.48:8.63","position:posOffset:outsideMargin:-10.52:-9.37"
                                
                                }));

                        // The vertical check works the same way, using its own list of frames and
                        // ranges.
                        tempResult.Add(TORSALIONodeHelper.checkImagePosition(searchResult[i], PositionType.PositionV, -50,
                            new string[] { "position:align:margin:center","position:align:page:center" ,"position:posOffset:margin:7.66:10.8","position:posOffset:page:10.66:13.8","position:posOffset:paragraph:7.56:8.8","position:posOffset:line:-0.18:7.9"
                            ,"position:posOffset:topMargin:10.66:13.75","position:posOffset:bottomMargin:-16.03:-12.95","position:posOffset:insideMargin:10.66:13.75","position:posOffset:outsideMargin:-16.03:-12.95"
                            }));

                        // Set before the results are filtered, so it names this picture even when
                        // the picture passes.
                        ErrPositionNode = searchResult[i];

                        // Removes results whose ErrMsg is empty. t is stepped back after RemoveAt
                        // because the next item shifts into index t. For example, ["", "x"] loses
                        // index 0, t returns to 0, and "x" is kept.
                        for (int t = 0; t < tempResult.Count; t++)
                            if (tempResult[t].ErrMsg == "")
                            {
                                tempResult.RemoveAt(t);
                                t--;
                            }

                        // Both directions passed for this picture, so position checking ends and
                        // earlier position errors are dropped.
                        if (tempResult.Count == 0)
                        {
                            PosPass = true;
                            PosList.Clear();
                        }
                        else
                        {
                            PosList.Clear();
                            for (int w = 0; w < tempResult.Count; w++) PosList.Add(tempResult[w]);
                        }
                    }

                }
            }


            // Both lists can be empty with a false flag only when no picture was ever tested.
            // These two messages therefore mean no pic:pic drawing exists.
            if (SizePass == false && SizeList.Count == 0) myResults.Add(new ResultInfo("未找到圖形，無法進行尺寸比對", -50));
            if (PosPass == false && PosList.Count == 0) myResults.Add(new ResultInfo("未找到圖形，無法進行位置比對", -50));

            // Size errors are always reported when present. Position errors follow different rules
            // below.
            for (int i = 0; i < SizeList.Count; i++) myResults.Add(SizeList[i]);

            // 位置比對
            if (PosList.Count > 0 && PosList[0].ErrMsg.Contains("圖片未設置水平位置") == false)
            {
                // When the first position error is anything other than the
                // missing-horizontal-position message, every stored position error is reported as
                // is.
                for (int i = 0; i < PosList.Count; i++) myResults.Add(PosList[i]);
            }
            else if (PosList.Count > 0 && PosList[0].ErrMsg.Contains("圖片未設置水平位置"))
            {
                // When the first error says no horizontal position is set, the stored errors are
                // not reported. Instead, the text just before the picture decides whether one
                // fixed placement message is added.
                string paperContext = "";

                if (ErrPositionNode != null)
                {
                    // Starts at the drawing's parent and walks backwards, prepending run text
                    // until at least 50 characters are collected. For runs of 20, 20 and 15
                    // characters the total goes 20, 40, 55, and the walk stops there. It also
                    // stops when neither a previous sibling nor a usable previous container
                    // exists.
                    TORSALIONode tTORSALIONode = ErrPositionNode.ParentNode;
                    while (paperContext.Length < 50)
                    {

                        if (tTORSALIONode.PreviousNode != null)
                        {
                            tTORSALIONode = tTORSALIONode.PreviousNode;
                        }
                        else if (tTORSALIONode.ParentNode.PreviousNode != null && tTORSALIONode.ParentNode.PreviousNode.subnodes.Count > 0)
                        {
                            // At the first child of a container, jumps to the last child of that
                            // container's previous sibling. This goes only one level up and only
                            // when that sibling has children; otherwise the walk ends.
                            tTORSALIONode = tTORSALIONode.ParentNode.PreviousNode.subnodes[tTORSALIONode.ParentNode.PreviousNode.subnodes.Count - 1];
                        }
                        else { break; }


                        // Only w:r nodes without a drawing add text. Other visited nodes add
                        // nothing but still move the walk along.
                        if (TORSALIONodeHelper.SearchNodeByName(tTORSALIONode, "w:drawing") == null)
                            if (tTORSALIONode.name == "w:r")
                                paperContext = TORSALIONodeHelper.getNodeText(tTORSALIONode) + paperContext;

                    }
                }

                // The message is added when the collected text contains at least one phrase of the
                // first group and none of the second group. It is also added whenever the text
                // contains the final phrase, regardless of the groups. Text matching neither case
                // adds no position deduction for this picture.
                if (!((paperContext.Contains("主要幹線中斷時") 
                    || paperContext.Contains("市場所淘汰") 
                    || paperContext.Contains("路由器") 
                    || paperContext.Contains("將檔案存在") 
                    || paperContext.Contains("無線電通信") 
                    || paperContext.Contains("檔案依特定") 
                    || paperContext.Contains("它可以抽換") 
                    || paperContext.Contains("國際間的政經") 
                    || paperContext.Contains("電話找一份菜單") 
                    || paperContext.Contains("任何內容") 
                    || paperContext.Contains("電腦數量")) 
                    && 
                    (!paperContext.Contains("資料流量壅塞")
                    && !paperContext.Contains("市場規模")
                    && !paperContext.Contains("平台上通用")
                    && !paperContext.Contains("其他電腦取用")
                    && !paperContext.Contains("市內電話")
                    && !paperContext.Contains("列印服務")
                    && !paperContext.Contains("速度不如硬碟")
                    && !paperContext.Contains("較為活躍")
                    && !paperContext.Contains("電腦傳給我")
                    && !paperContext.Contains("各種文字資料")))
                    || paperContext.Contains("不堪應付"))
                {
                    // Carries "picture=1" as the locator rather than a paragraph number.
                    myResults.Add(new ResultInfo("圖片位置於第二欄中央，對齊欄高，且左右各有七行資料", -50, "picture=1"));
                }
            }

            return myResults;
        }

        /// <summary>
        /// Scores the wording of the title held in the first paragraph of each text box, i.e.
        /// drawings whose first graphicData child is wps:wsp. The first paragraphs of all such
        /// boxes in the body are joined with spaces removed. The header's text boxes are read only
        /// when that yields nothing. The text is then compared character by character with the
        /// 14-character string in source, costing 20 for every extra or missing character.
        /// </summary>
        private static List<ResultInfo> d6501_04(TORSALIONode StartNode) // 檢查 - 文書頁首
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            // A null StartNode skips every test and costs the full 14 × 20 = 280.
            if (StartNode != null)
            {
                string tempContext = "";

                List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < searchResult.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        List<TORSALIONode> p_fs = TORSALIONodeHelper.SearchNodesByName(searchResult[i], "w:p");
                        // Boxes are joined in the order the search returns them, so two text boxes
                        // give one string made of both first paragraphs.
                        if (p_fs.Count > 0) tempContext += TORSALIONodeHelper.getNodeText(p_fs[0]).Replace(" ", "");
                    }
                }

                // The header fallback runs only when the body boxes gave no text at all.
                if (tempContext == "")
                {
                    TORSALIONode header1 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    List<TORSALIONode> searchResult2 = TORSALIONodeHelper.SearchNodesByName(header1, "w:drawing");
                    for (int x = 0; x < searchResult2.Count; x++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            // Uses assignment rather than +=, so when several header boxes match,
                            // only the last one's text is kept. The paragraph read is the one
                            // SearchNodeByName returns for w:p in that drawing.
                            tempContext = TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "w:p")).Replace(" ", "");
                        }
                    }
                }

                string DrawNodeText = tempContext;
                string source = "頂新資訊公司員工進修心得報告";
                int errCount = 0;

                // Empty text costs 14 × 20 = 280 up front. The later subtraction adds nothing
                // more, because DrawNodeText stays empty.
                if (DrawNodeText == "") errCount -= source.Length * 20;
                else
                {
                    // For each expected character, every occurrence is removed if present, and the
                    // character is appended if absent. What remains is the extra characters plus
                    // the missing ones. For example, the title with one character dropped and one
                    // foreign character added leaves two characters, costing -40. Because Replace
                    // removes all occurrences, a doubled expected character leaves no trace.
                    for (int i = 0; i < source.Length; i++)
                    {
                        if (DrawNodeText.Contains(source.Substring(i, 1)))
                            DrawNodeText = DrawNodeText.Replace(source.Substring(i, 1), "");
                        else DrawNodeText += source.Substring(i, 1);
                    }
                }

                // Each leftover character costs 20.
                errCount -= DrawNodeText.Length * 20;
                // An exact match skips the message, and so does an errCount of 0. Reordered
                // characters of the expected title leave nothing over and give no deduction.
                if (errCount < 0 && tempContext != source)
                {
                    // errCount / 20 recovers the character count, so -60 becomes 3.
                    myResults.Add(new ResultInfo("報告的標題內容應為：頂新資訊公司員工進修心得報告 - 共找到" + Math.Abs(errCount / 20) + "個多餘或缺少的字", errCount));
                }
            }
            else
                myResults.Add(new ResultInfo("找不到文件（缺少14個字）", -14 * 20));

            return myResults;
        }

        /// <summary>
        /// Looks for the reporter line. It joins, without spaces, every paragraph after the first
        /// in each body text box, and falls back to the header's text boxes when that yields
        /// nothing. The joined text must contain 報告人： with a full-width colon. Any name after the
        /// label is accepted, including none.
        /// </summary>
        private static List<ResultInfo> d6501_05(TORSALIONode StartNode) // 檢查 - 文書頁首, 報告人姓名
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            if (StartNode != null)
            {
                string tempContext = "";

                List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < searchResult.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        List<TORSALIONode> p_fs = TORSALIONodeHelper.SearchNodesByName(searchResult[i], "w:p");
                        // Starts at index 1 because the first paragraph of a box is the title
                        // scored by d6501_04. A box with only one paragraph contributes nothing.
                        for (int dd = 1; dd < p_fs.Count; dd++)
                            tempContext += TORSALIONodeHelper.getNodeText(p_fs[dd]).Replace(" ", "");
                    }
                }

                if (tempContext == "")
                {
                    TORSALIONode header1 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    List<TORSALIONode> searchResult2 = TORSALIONodeHelper.SearchNodesByName(header1, "w:drawing");
                    for (int x = 0; x < searchResult2.Count; x++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            List<TORSALIONode> p_fs = TORSALIONodeHelper.SearchNodesByName(searchResult2[x], "w:p");
                            // Unlike the header fallback in d6501_04, this one appends the text of
                            // every matching header box.
                            for (int pp = 1; pp < p_fs.Count; pp++)
                                tempContext += TORSALIONodeHelper.getNodeText(p_fs[pp]).Replace(" ", "");
                        }
                    }
                }

                string DrawNodeText = tempContext;

                // Spaces were already removed, so 報告人 ： with a space still passes. A half-width
                // colon does not.
                if (DrawNodeText.Contains("報告人：") == false)
                {
                    myResults.Add(new ResultInfo("報表標題下方，應輸入「報告人：ＸＸＸ」，其中「ＸＸＸ」為您的姓名", -10));
                }
            }
            else
                myResults.Add(new ResultInfo("找不到文件", -10));

            return myResults;
        }

        /// <summary>
        /// Checks how the text boxes are formatted: horizontal text, 18-point size, italics,
        /// centred alignment and no fill. Each property passes when any one text box has it, so two
        /// boxes can together satisfy all five. Each missing property costs -10.
        /// </summary>
        private static List<ResultInfo> d6501_06(TORSALIONode StartNode) // 檢查 - 文書頁首, 報告題目
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            if (StartNode != null)
            {
                int searchTextCount = 0;
                bool verticalLine = false;
                bool f18 = false;
                bool italic = false;
                bool center = false;
                bool noFill = false;

                List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < searchResult.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        // searchTextCount only records that a box was found. It controls the
                        // header fallback and is not scored in this method.
                        searchTextCount++;

                        // A wps:bodyPr with vert="horz" counts as horizontal text, which is what
                        // the message asks for.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "wps:bodyPr", "vert", "horz") != null) verticalLine = true;
                        // w:sz counts half-points, so "36" is 36 / 2 = 18 points. Only this exact
                        // value passes, wherever it appears in the box.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "w:sz", "w:val", "36") != null) f18 = true;
                        // Any w:i element in the box counts, even one in a single run and whatever
                        // attributes it carries.
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "w:i") != null) italic = true;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "w:jc", "w:val", "center") != null) center = true;
                        // An a:noFill anywhere in the box counts.
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:noFill") != null) noFill = true;
                    }
                }

                if (searchTextCount == 0)
                {
                    // The header is read only when no body text box exists. Its boxes set the same
                    // flags by the same rules.
                    TORSALIONode p_fs = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    List<TORSALIONode> searchResult2 = TORSALIONodeHelper.SearchNodesByName(p_fs, "w:drawing");
                    for (int x = 0; x < searchResult2.Count; x++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            // Set to 2 only to mark that a box was found, so the value itself is
                            // never read afterwards.
                            searchTextCount = 2;

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "wps:bodyPr", "vert", "horz") != null) verticalLine = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "w:sz", "w:val", "36") != null) f18 = true;
                            if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "w:i") != null) italic = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "w:jc", "w:val", "center") != null) center = true;
                            if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:noFill") != null) noFill = true;
                        }
                    }
                }

                if (!verticalLine) myResults.Add(new ResultInfo("首頁標題應為橫列", -10));
                if (!f18) myResults.Add(new ResultInfo("首頁標題應為18點", -10));
                if (!italic) myResults.Add(new ResultInfo("首頁標題應為斜體字型", -10));
                if (!center) myResults.Add(new ResultInfo("首頁標題應置中對齊", -10));
                if (!noFill) myResults.Add(new ResultInfo("首頁標題應無框線", -10));
            }
            else
            {
                // With no document, returns four fixed -10 results whose wording differs from the
                // five tests above.
                myResults.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應為橫列", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應為 18 點斜體字型", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應置中對齊", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 每頁必須重覆顯示標題", -10));
            }

            return myResults;
        }

        /// <summary>
        /// Checks the second paragraph of each text box for 12-point size, italics and right
        /// alignment. Each property passes when any box satisfies it. Boxes with fewer than two
        /// paragraphs count as found but set nothing.
        /// </summary>
        private static List<ResultInfo> d6501_07(TORSALIONode StartNode) // 檢查 - 文書頁首, 報告日期區
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            if (StartNode != null)
            {
                int searchTextCount = 0;
                bool f12 = false;
                bool italic = false;
                bool right = false;

                List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < searchResult.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        searchTextCount++;
                        List<TORSALIONode> p_fs = TORSALIONodeHelper.SearchNodesByName(searchResult[i], "w:p");
                        if (p_fs.Count > 1)
                        {
                            // Replacing the list entry narrows the later searches to that second
                            // paragraph. Formatting in the title paragraph therefore cannot
                            // satisfy these tests.
                            searchResult[i] = p_fs[1];

                            // w:sz="24" is 24 / 2 = 12 points. A paragraph with no w:sz at all
                            // also passes.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "w:sz", "w:val", "24") != null || TORSALIONodeHelper.SearchNodeByName(searchResult[i], "w:sz") == null) f12 = true;
                            if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "w:i") != null) italic = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "w:jc", "w:val", "right") != null) right = true;
                        }
                    }
                }

                // Header boxes are read only when the body has no text box at all, even if the
                // body boxes had just one paragraph each.
                if (searchTextCount == 0)
                {
                    TORSALIONode header1 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    List<TORSALIONode> searchResult2 = TORSALIONodeHelper.SearchNodesByName(header1, "w:drawing");
                    for (int x = 0; x < searchResult2.Count; x++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            List<TORSALIONode> p_fs = TORSALIONodeHelper.SearchNodesByName(searchResult2[x], "w:p");
                            if (p_fs.Count > 1)
                            {
                                searchResult2[x] = p_fs[1];
                                searchTextCount = 2;

                                // In the header branch, w:sz is compared with "24" as in the body
                                // branch. A missing w:sz still passes through the next line.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "w:sz", "w:val", "24") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "w:sz") != null) f12 = true;
                                if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "w:sz") == null) f12 = true;
                                if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "w:i") != null) italic = true;
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "w:jc", "w:val", "right") != null) right = true;
                            }
                        }
                    }
                }

                // Each unmet property costs -10.
                if (!f12) myResults.Add(new ResultInfo("報表標題下方應為12點", -10));
                if (!italic) myResults.Add(new ResultInfo("報表標題下方應為斜體字型", -10));
                if (!right) myResults.Add(new ResultInfo("報表標題下方應靠右對齊", -10));
            }
            else
            {
                // With no document, returns four fixed -10 results.
                myResults.Add(new ResultInfo("找不到文件進行評分 - 報表標題下方應為橫列", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 報表標題下方應為 12 點斜體字型", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 報表標題下方應靠右對齊", -10));
                myResults.Add(new ResultInfo("找不到文件進行評分 - 每頁必須重覆顯示標題", -10));
            }

            return myResults;
        }

        /// <summary>
        /// Checks the wrapping, height and position of a text box. Unlike the other checks, it
        /// reads the header first and stops at the first header text box. The body is read only
        /// when the header has none, and then every body box can set the flags. Separate -10
        /// deductions follow for the box count, position, wrapping and height.
        /// </summary>
        private static List<ResultInfo> d6501_08(TORSALIONode StartNode) // 檢查 - 文書頁首, 直接對應
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            if (StartNode != null)
            {
                int searchTextCount = 0;
                bool boder_txt = false;
                bool size_txt = false;
                bool position_Hori = false;
                bool position_Vert = false;


                // searchTextCount is still 0 at this point, so the header block always runs.
                if (searchTextCount == 0)
                {
                    TORSALIONode header1 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    List<TORSALIONode> searchResult2 = TORSALIONodeHelper.SearchNodesByName(header1, "w:drawing");
                    for (int x = 0; x < searchResult2.Count; x++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            searchTextCount = 2;

                            // Wrapping passes when square, tight or through wrapping has
                            // wrapText="bothSides".
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "wp:wrapSquare", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "wp:wrapTight", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(searchResult2[x], "wp:wrapThrough", "wrapText", "bothSides") != null) boder_txt = true;

                            TORSALIOAttribute heightSize = TORSALIONodeHelper.SearchAttrByAttrName(searchResult2[x], "wp:extent", "cy");
                            // Height is the extent's cy in EMU, at 360000 per centimetre. It must
                            // lie strictly between 710000 and 730000, so 720000, exactly 2 cm,
                            // passes and 730000 fails.
                            if (heightSize != null && Convert.ToInt32(heightSize.value) > 710000 && Convert.ToInt32(heightSize.value) < 730000) size_txt = true;


                            TORSALIONode tTORSALIONodeH = TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "wp:positionH");
                            TORSALIONode tTORSALIONodeV = TORSALIONodeHelper.SearchNodeByName(searchResult2[x], "wp:positionV");
                            // A missing position node leaves that direction unplaced. Otherwise this
                            // needs a relativeFrom on each, and it reads their first child as the
                            // alignment or offset element.
                            TORSALIOAttribute tTORSALIOAttributeH = tTORSALIONodeH == null ? null : tTORSALIONodeH.attributes.Find(tTORSALIONodeH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute tTORSALIOAttributeV = tTORSALIONodeV == null ? null : tTORSALIONodeV.attributes.Find(tTORSALIONodeV.ByAttrName("relativeFrom"));
                            // A missing positionH gives an empty name, which matches no case below
                            // and leaves position_Hori false.
                            string hName = tTORSALIONodeH == null ? "" : tTORSALIONodeH.subnodes[0].name;
                            string hValue = tTORSALIONodeH == null ? "" : tTORSALIONodeH.subnodes[0].value;
                            string vName = tTORSALIONodeV == null ? "" : tTORSALIONodeV.subnodes[0].name;
                            string vValue = tTORSALIONodeV == null ? "" : tTORSALIONodeV.subnodes[0].value;

                            switch (hName)
                            {
                                case "wp:align":
                                    // In align form, the page and outsideMargin frames need
                                    // "center", while margin and column accept any alignment
                                    // value.
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "outsideMargin":
                                        case "page":
                                            if (hValue == "center") position_Hori = true;
                                            break;
                                        case "margin":
                                        case "column":
                                            position_Hori = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    // Offsets are in EMU and must lie within 80000 of the centre
                                    // chosen by the relativeFrom frame. For example, a page offset
                                    // of 1100000 differs from 1080135 by 19865 and passes.
                                    int HValInt_alignO = Convert.ToInt32(hValue);
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "margin":
                                        case "column":
                                            int int_A2 = 0;
                                            // For margin and column the centre is 0, so any offset
                                            // from -79999 to 79999 passes.
                                            if (Math.Abs(int_A2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "page":
                                        case "leftMargin":
                                        case "insideMargin":
                                            int int_B2 = 1080135;
                                            if (Math.Abs(int_B2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "character":
                                            int int_C2 = 1663700;
                                            if (Math.Abs(int_C2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            int int_D2 = -5400675;
                                            if (Math.Abs(int_D2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosHOffset":
                                    // Percentage offsets use their own centres and tolerances. The
                                    // side-margin frames allow 9999 either way, while page (around
                                    // 14000) and margin (around 0) allow 1499. Since the vertical
                                    // table marks 10000 as 10%, 1500 is 1.5%.
                                    int HValInt_alignPct = Convert.ToInt32(hValue);
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "leftMargin":
                                        case "insideMargin":
                                            int int_Left = 100000; // 在右方
                                            if (Math.Abs(int_Left - HValInt_alignPct) < 10000)
                                                position_Hori = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            int int_right = -500000; // 在左方
                                            if (Math.Abs(int_right - HValInt_alignPct) < 10000)
                                                position_Hori = true;
                                            break;
                                        case "page":
                                            int int_page = 14000;
                                            if (Math.Abs(int_page - HValInt_alignPct) < 1500)
                                                position_Hori = true;
                                            break;
                                        case "margin":
                                            int int_margin = 0;
                                            if (Math.Abs(int_margin - HValInt_alignPct) < 1500)
                                                position_Hori = true;
                                            break;
                                    }
                                    break;
                            }

                            switch (vName)
                            {
                                case "wp:align":
                                    // Vertically, align form is accepted only for the margin
                                    // frame, with "inside" or "top". Any other frame or value
                                    // leaves position_Vert false.
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "margin":
                                            if (vValue == "inside" || vValue == "top")
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    // Vertical offsets use a tolerance of 60000, widened to 100000
                                    // for the paragraph and line frames. For example, a margin
                                    // offset of 50000 passes and 70000 fails.
                                    int VValInt_offsetPct = Convert.ToInt32(vValue);
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "margin":
                                            int int_A1 = 0; // 距文件上方0
                                            if (Math.Abs(int_A1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                        case "page":
                                        case "topMargin":
                                        case "insideMargin":
                                            int int_B1 = 1080135; // 距文件上方1.2
                                            if (Math.Abs(int_B1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                        case "paragraph":
                                        case "line":
                                            int int_C1 = 540385; // 距文件上方0.6
                                            if (Math.Abs(int_C1 - VValInt_offsetPct) < 100000)
                                                position_Vert = true;
                                            break;
                                        case "bottomMargin":
                                        case "outsideMargin":
                                            int int_D1 = -8529320; // 距文件上方-9.3
                                            if (Math.Abs(int_D1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosVOffset":
                                    // Percentage offsets are compared with a tolerance of 10000
                                    // for the top, bottom, inside and outside frames, and 1500 for
                                    // page and margin. A page value of 11000 is 1000 from 10000
                                    // and passes.
                                    int VValInt_alignPct = Convert.ToInt32(vValue);
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "topMargin":
                                        case "insideMargin":
                                        case "outsideMargin":
                                            int int_top = 100000; // 在底部
                                            if (Math.Abs(int_top - VValInt_alignPct) < 10000)
                                                position_Vert = true;
                                            break;
                                        case "bottomMargin":
                                            int int_bottom = -790000; // 在頂部
                                            if (Math.Abs(int_bottom - VValInt_alignPct) < 10000)
                                                position_Vert = true;
                                            break;
                                        case "page":
                                            int int_page = 10000; // 偏移對齊距頁面10%
                                            if (Math.Abs(int_page - VValInt_alignPct) < 1500)
                                                position_Vert = true;
                                            break;
                                        case "margin":
                                            int int_margin = 0; // 偏移距容器0
                                            if (Math.Abs(int_margin - VValInt_alignPct) < 1500)
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                            }

                            // Leaves the header loop after the first text box, so later header
                            // boxes are never tested.
                            break;
                        }
                    }
                }

                // In the body fallback, searchTextCount counts every text box and each box can set
                // the flags. One box with good wrapping and another with good height therefore
                // pass together.
                if (searchTextCount == 0)
                {
                    List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                    for (int i = 0; i < searchResult.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            searchTextCount++;

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "wp:wrapSquare", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "wp:wrapTight", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(searchResult[i], "wp:wrapThrough", "wrapText", "bothSides") != null) boder_txt = true;

                            TORSALIOAttribute heightSize = TORSALIONodeHelper.SearchAttrByAttrName(searchResult[i], "wp:extent", "cy");
                            if (heightSize != null && Convert.ToInt32(heightSize.value) > 710000 && Convert.ToInt32(heightSize.value) < 730000) size_txt = true;


                            TORSALIONode tTORSALIONodeH = TORSALIONodeHelper.SearchNodeByName(searchResult[i], "wp:positionH");
                            TORSALIONode tTORSALIONodeV = TORSALIONodeHelper.SearchNodeByName(searchResult[i], "wp:positionV");
                            TORSALIOAttribute tTORSALIOAttributeH = tTORSALIONodeH.attributes.Find(tTORSALIONodeH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute tTORSALIOAttributeV = tTORSALIONodeV.attributes.Find(tTORSALIONodeV.ByAttrName("relativeFrom"));
                            string hName = tTORSALIONodeH.subnodes[0].name;
                            string hValue = tTORSALIONodeH.subnodes[0].value;
                            string vName = tTORSALIONodeV.subnodes[0].name;
                            string vValue = tTORSALIONodeV.subnodes[0].value;

                            switch (hName)
                            {
                                case "wp:align":
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "outsideMargin":
                                        case "page":
                                            if (hValue == "center") position_Hori = true;
                                            break;
                                        case "margin":
                                        case "column":
                                            position_Hori = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    int HValInt_alignO = Convert.ToInt32(hValue);
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "margin":
                                            int int_A2 = 0;
                                            if (Math.Abs(int_A2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "column":
                                            // The column frame has its own list in the body
                                            // branch. An offset passes within 80000 of -603250, or
                                            // anywhere strictly between -4000000 and 0 through the
                                            // second test, or within 80000 of one of the further
                                            // centres.
                                            int int_E2 = -603250;
                                            if (Math.Abs(int_E2 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-2000000 - HValInt_alignO) < 2000000) position_Hori = true;
                                            else if (Math.Abs(-1941830 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-2435225 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-1061085 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-382905 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-2642235 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-3784506 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-1741805 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-828040 - HValInt_alignO) < 80000) position_Hori = true;
                                            else if (Math.Abs(-1290320 - HValInt_alignO) < 80000) position_Hori = true;
                                            break;
                                        case "page":
                                        case "leftMargin":
                                        case "insideMargin":
                                            int int_B2 = 1080135;
                                            if (Math.Abs(int_B2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "character":
                                            int int_C2 = 1663700;
                                            if (Math.Abs(int_C2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            int int_D2 = -5400675;
                                            if (Math.Abs(int_D2 - HValInt_alignO) < 80000)
                                                position_Hori = true;
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosHOffset":
                                    int HValInt_alignPct = Convert.ToInt32(hValue);
                                    switch (tTORSALIOAttributeH.value)
                                    {
                                        case "leftMargin":
                                        case "insideMargin":
                                            int int_Left = 100000; // 在右方
                                            if (Math.Abs(int_Left - HValInt_alignPct) < 10000)
                                                position_Hori = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            int int_right = -500000; // 在左方
                                            if (Math.Abs(int_right - HValInt_alignPct) < 10000)
                                                position_Hori = true;
                                            break;
                                        case "page":
                                            int int_page = 14000;
                                            if (Math.Abs(int_page - HValInt_alignPct) < 1500)
                                                position_Hori = true;
                                            break;
                                        case "margin":
                                            int int_margin = 0;
                                            if (Math.Abs(int_margin - HValInt_alignPct) < 1500)
                                                position_Hori = true;
                                            break;
                                    }
                                    break;
                            }

                            switch (vName)
                            {
                                case "wp:align":
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "margin":
                                            if (vValue == "inside" || vValue == "top")
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    int VValInt_offsetPct = Convert.ToInt32(vValue);
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "margin":
                                            int int_A1 = 0; // 距文件上方0
                                            if (Math.Abs(int_A1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                        case "page":
                                        case "topMargin":
                                        case "insideMargin":
                                            int int_B1 = 1080135; // 距文件上方1.2
                                            if (Math.Abs(int_B1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                        case "paragraph":
                                        case "line":
                                            // Paragraph and line offsets pass within 100000 of 0
                                            // or of -2893060, unlike the single centre used in the
                                            // header branch.
                                            int int_C1 = 0;
                                            if (Math.Abs(int_C1 - VValInt_offsetPct) < 100000) position_Vert = true;
                                            else if (Math.Abs(-2893060 - VValInt_offsetPct) < 100000) position_Vert = true;
                                            break;
                                        case "bottomMargin":
                                        case "outsideMargin":
                                            int int_D1 = -8529320; // 距文件上方-9.3
                                            if (Math.Abs(int_D1 - VValInt_offsetPct) < 60000)
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosVOffset":
                                    int VValInt_alignPct = Convert.ToInt32(vValue);
                                    switch (tTORSALIOAttributeV.value)
                                    {
                                        case "topMargin":
                                        case "insideMargin":
                                        case "outsideMargin":
                                            int int_top = 100000; // 在底部
                                            if (Math.Abs(int_top - VValInt_alignPct) < 10000)
                                                position_Vert = true;
                                            break;
                                        case "bottomMargin":
                                            int int_bottom = -790000; // 在頂部
                                            if (Math.Abs(int_bottom - VValInt_alignPct) < 10000)
                                                position_Vert = true;
                                            break;
                                        case "page":
                                            int int_page = 10000; // 偏移對齊距頁面10%
                                            if (Math.Abs(int_page - VValInt_alignPct) < 1500)
                                                position_Vert = true;
                                            break;
                                        case "margin":
                                            int int_margin = 0; // 偏移距容器0
                                            if (Math.Abs(int_margin - VValInt_alignPct) < 1500)
                                                position_Vert = true;
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                }

                // The header branch sets searchTextCount to 2, and the body branch passes only
                // with exactly two text boxes. The deduction is waived when the body text, with
                // spaces removed, contains the fixed phrase in the condition.
                if (searchTextCount != 2 && TORSALIONodeHelper.getNodeText(StartNode).Replace(" ", "").Contains("面對辦公環境") == false)
                    myResults.Add(new ResultInfo("首頁標題之文字方塊 應設置兩個，以與報表內文，距文件上方5 公分", -10));
                // Position passes only when both the horizontal and the vertical test passed.
                if (!position_Hori || !position_Vert)
                    myResults.Add(new ResultInfo("首頁標題之文字方塊 應設定正確位置，以與頁首之下的橫線貼齊", -10));
                if (!boder_txt)
                    myResults.Add(new ResultInfo("首頁標題之文字方塊 應設定正確文繞圖方式，以與文書資料保持距離", -10));
                if (!size_txt)
                    myResults.Add(new ResultInfo("首頁標題之文字方塊 高度應為 2 公分，以頁首之下的橫線保持正確的距離", -10));
            }
            else
            {
                // With no document, returns a single -10 result.
                myResults.Add(new ResultInfo("找不到文件進行評分", -10));
            }

            return myResults;
        }

        /// <summary>
        /// Checks first-line indentation and blank paragraphs, each problem costing -10. The indent
        /// test needs a w:ind with w:firstLineChars="200". The blank-line test reports empty body
        /// paragraphs that are followed by more content.
        /// </summary>
        private static List<ResultInfo> d6501_09(TORSALIONode StartNode) // 檢查 - 分欗
        {
            List<ResultInfo> myResults = new List<ResultInfo>();

            // SearchNodesByName counts paragraphs at any depth. A body with one paragraph plus a
            // table containing paragraphs therefore takes the else branch.
            if (TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").Count < 2) // 只有一個段落
            {
                // firstLineChars is in hundredths of a character, so 200 means two characters.
                // With fewer than two paragraphs, one matching w:ind anywhere under StartNode is
                // enough. A failure is located at "para=1".
                TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:ind", "w:firstLineChars", "200");
                if (t1 == null)
                {
                    myResults.Add(new ResultInfo("請將段落縮排兩個中文字元", -10, "para=1"));
                }
            }
            else
            {
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    string Paragraghv = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    Paragraghv = Paragraghv.Replace(" ", "");
                    // Skips non-paragraphs, text of at most one character, and paragraphs that
                    // already open with two full-width spaces.
                    if (
                        Paragraghv.Length > 1
                        && StartNode.subnodes[i].name == "w:p"
                        && Paragraghv.Substring(0, 2) != "　　"
                        )
                    {
                        // Only the exact value "200" passes. An indent set as w:firstLine alone,
                        // or as "100", is reported.
                        TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:ind", "w:firstLineChars", "200");
                        if (t1 == null)
                        {
                            string dtv = "";
                            if (Paragraghv.Length > 16) dtv = Paragraghv.Substring(0, 15); else dtv = Paragraghv;

                            string paraNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                            myResults.Add(new ResultInfo("請將【" + dtv + "... 】段落縮排兩個中文字元", -10, paraNum));
                        }
                    }
                }
            }

            // paraNumberLoop counts body-level paragraphs for the message. paraTopNumber also
            // adds, for each table, its nested paragraph count plus its row count, and gives the
            // locator. For a paragraph, then a table of 2 rows with one paragraph in each of 4
            // cells, then a paragraph, the last paragraph is number 2 in the message and para=8 in
            // the locator.
            int paraNumberLoop = 0; int paraTopNumber = 0;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p")
                {
                    paraNumberLoop++;
                    paraTopNumber++;

                    string Paragraghv = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    Paragraghv = Paragraghv.Replace(" ", "");
                    string nextParagraghText = "";
                    if (StartNode.subnodes[i].NextNode != null) nextParagraghText = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i].NextNode);

                    // 檢查是否最後一段
                    bool flagLast = false;
                    // Scans every later sibling. flagLast ends true only when at least one sibling
                    // follows and all of them have empty text. Raw text is measured here, so a
                    // sibling holding only spaces counts as content. A paragraph with no next
                    // sibling keeps flagLast false.
                    TORSALIONode nowNode = StartNode.subnodes[i];
                    while (nowNode.NextNode != null)
                    {
                        nowNode = nowNode.NextNode;
                        string nowText = TORSALIONodeHelper.getNodeText(nowNode);
                        if (nowText.Length > 0)
                        {
                            flagLast = false;
                            break;
                        }

                        flagLast = true;
                    }

                    // 檢查空白行 
                    if (flagLast == false)
                    {
                        // An empty paragraph is reported unless it holds a section break, has no
                        // next sibling, or is directly followed by a table or a w:bookmarkEnd.
                        // Trailing blank paragraphs are exempt through flagLast.
                        if (Paragraghv.Length < 1 && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") == null && StartNode.subnodes[i].NextNode != null)
                        {
                            if (StartNode.subnodes[i].NextNode.name != "w:tbl" && StartNode.subnodes[i].NextNode.name != "w:bookmarkEnd")
                                myResults.Add(new ResultInfo("第" + paraNumberLoop + "段不應為空白列", -10, "para=" + paraTopNumber));
                        }
                    }
                }
                else if (StartNode.subnodes[i].name == "w:tbl")
                {
                    // Tables are not counted in paraNumberLoop but do advance paraTopNumber.
                    paraTopNumber += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:p").Count;
                    paraTopNumber += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:tr").Count;
                }
            }

            return myResults;
        }

        /// <summary>
        /// Requires every picture to carry an a:solidFill somewhere in its drawing. One -10 result
        /// is added when any picture lacks it or when no picture exists.
        /// </summary>
        private static List<ResultInfo> d6501_10(TORSALIONode StartNode) // 檢查 - 文書圖片外框
        {
            List<ResultInfo> myResults = new List<ResultInfo>();
            if (StartNode != null)
            {
                int pass1 = 0;
                int pass2 = 0;

                List<TORSALIONode> searchResult = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < searchResult.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes.Count > 0 && TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:graphicData").subnodes[0].name == "pic:pic")
                    {
                        pass2++;
                        if (TORSALIONodeHelper.SearchNodeByName(searchResult[i], "a:solidFill") != null) pass1++;
                    }
                }

                // With three pictures and two solid fills, 2 != 3 gives the deduction. Zero
                // pictures also give it, since 0 == 0 would otherwise pass.
                if (pass1 != pass2 || pass2 == 0)
                    myResults.Add(new ResultInfo("圖形應加外框", -10));

            }
            else
                myResults.Add(new ResultInfo("找不到圖表", -10));

            return myResults;
        }

        #region 圖片設定尺寸、位置

        /// <summary>
        /// Returns an empty string when the picture's size plus its anchor wrap distances lies
        /// within MinSize to MaxSize centimetres. Otherwise it returns a message quoting the set
        /// size. Lengths are in EMU and are divided by 360000 to get centimetres.
        /// </summary>
        private static string CheckImageSize(TORSALIONode StartNode, SizeType st, double MaxSize, double MinSize)
        {
            // Accepts either the w:drawing itself or an ancestor of it. For an ancestor, the first
            // w:drawing found beneath it is used.
            TORSALIONode tTORSALIONode = StartNode.name == "w:drawing" ? StartNode : TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing");
            switch (st)
            {
                case SizeType.Height:
                    // The distances come from wp:anchor, and a missing distance attribute counts
                    // as 0.
                    TORSALIOAttribute distT = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:anchor", "distT");
                    TORSALIOAttribute distB = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:anchor", "distB");
                    TORSALIOAttribute height = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:extent", "cy");
                    // A cy of 2520000 gives 7.0 cm, which lies within 6.5 to 8 for the height
                    // call.
                    double v_height = Convert.ToDouble(height.value) / 360000.0;
                    double v_distT = distT == null ? 0 : Convert.ToInt32(distT.value) / 360000;
                    double v_distB = distB == null ? 0 : Convert.ToInt32(distB.value) / 360000;

                    // The bounds are inclusive, so a total of exactly 8.0 passes. The message
                    // shows the extent alone, floored to two decimals, so 7.129 appears as 7.12.
                    if ((v_height + v_distT + v_distB) < MinSize || (v_height + v_distT + v_distB) > MaxSize)
                        return "圖形之高度應對齊欄高，您設置的高度為：" + Math.Floor(v_height * 100) / 100 + "，建議高度設置 " + MinSize + "~" + MaxSize + " 公分內";
                    break;
                case SizeType.Width:
                    TORSALIOAttribute distL = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:anchor", "distL");
                    TORSALIOAttribute distR = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:anchor", "distR");
                    TORSALIOAttribute width = TORSALIONodeHelper.SearchAttrByAttrName(tTORSALIONode, "wp:extent", "cx");
                    // Width uses the same computation with cx and the left and right distances. A
                    // cx of 1800000 gives 5.0 cm, which lies within 4.5 to 5.5.
                    double v_width = Convert.ToDouble(width.value) / 360000.0;
                    double v_distL = distL == null ? 0 : Convert.ToInt32(distL.value) / 360000;
                    double v_distR = distR == null ? 0 : Convert.ToInt32(distR.value) / 360000;

                    if ((v_width + v_distL + v_distR) < MinSize || (v_width + v_distL + v_distR) > MaxSize)
                        return "圖形之寬度應為左右各有七行資料，您設置的寬度為：" + Math.Floor(v_width * 100) / 100 + "，建議寬度設置 " + MinSize + "~" + MaxSize + " 公分內";
                    break;
            }

            return "";
        }
        #endregion

    }
}
