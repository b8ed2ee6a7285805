/*
 * Grades part of a Word document by reading its Office Open XML parts (body paragraphs `w:p`,
 * tables `w:tbl`, drawings, and the header, footer and styles files under the `word` folder) and
 * returning a list of `ResultInfo` entries whose negative scores are deductions. `Check` takes the
 * first six characters of the lowercased step ID and routes to one of four private methods. Each
 * of those switches on the full lowercased ID and runs a fixed set of checks through
 * `TORSALIONodeHelper`. The static `TORSALIONodeHelper.filePath` and `TORSALIONodeHelper.StepId`
 * are read here as shared state, so the caller must set them before calling `Check`. Every call
 * builds and returns a fresh list, and an empty list means nothing was deducted.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using TORSALIO.SelleVan.Modules.Check_06_10;


namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Stateless holder of the grading routines for one question group; every member is static and
    /// keeps no fields, so calls do not affect one another.
    /// </summary>
    public class Check_W07
    {
        /// <summary>
        ///  Service : M01WP002
        ///  Test : Check_W07
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        { 
            // Fallback result. It stays empty when the ID prefix matches none of the cases below.
            List<ResultInfo> i_Result = new List<ResultInfo>();
           
            // `ToLower` makes the match case-insensitive. `Substring(0, 6)` throws
            // `ArgumentOutOfRangeException` for IDs shorter than six characters, and a null ID
            // throws before that. For example, "Q07C03-05" routes on "q07c03".
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
               

                case "q07c02":
                    // The full original ID is passed on, so the called method can switch on its
                    // suffix as well.
                    return q07c02(StepDetailQuestionID, StartNode);
                case "q07c03":
                    return q07c03(StepDetailQuestionID, StartNode);
                case "q07c04":
                    return q07c04(StepDetailQuestionID, StartNode);
                case "q07c05":
                    return q07c05(StepDetailQuestionID, StartNode);
            }

            // Reached only for an unknown prefix. Callers get an empty list rather than an error.
            return i_Result;
        }

          /// <summary>
        /// 檢查頁首與頁尾
        /// </summary> 
        private static List<ResultInfo> q07c02(string scriptId, TORSALIONode rootNode)
        {
            // Each case of this method either returns early with a single error or falls through
            // to `break`. Case -01 therefore yields at most one entry, while cases -02 and -03 can
            // add one entry per failed check.
            List<ResultInfo> i_Result = new List<ResultInfo>();

            // Like the other groups, this switch lowercases the ID, so these cases match whatever
            // the case of the ID.
            switch (scriptId.ToLower())
            {
                case "q07c02-01":
                    // Both files must exist on disk under `filePath` before either is parsed. The
                    // separators are hard-coded backslashes, so the path is built in the Windows
                    // form.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // The footer is loaded and checked for its root element first, and the
                        // header second. The first failure returns immediately, so later problems
                        // in the other part are not reported.
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footerNode == null)
                        {
                            ResultInfo tempError = new ResultInfo();
                            tempError.TotalScores = -10;
                            tempError.location = "footer";
                            tempError.ErrMsg = "找不到頁尾";
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                        // Same null handling as the footer. A header file that exists but has no
                        // `w:hdr` root costs -10 with location "header".
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (headerNode == null)
                        {
                            ResultInfo tempError = new ResultInfo();
                            tempError.TotalScores = -10;
                            tempError.location = "header";
                            tempError.ErrMsg = "找不到頁首";
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                        // Both font slots must pass: the ASCII slot expects Times New Roman and
                        // the East Asian slot expects the combined name string, each at size 10.
                        // Failing either one yields the same single header message.
                        if (!TORSALIONodeHelper.CheckFont(headerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(headerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo tempError = new ResultInfo();
                            tempError.TotalScores = -10;
                            tempError.location = "header";
                            tempError.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                        // The footer is held to the same font rule as the header and reported
                        // separately, but only if the header already passed.
                        if (!TORSALIONodeHelper.CheckFont(footerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo tempError = new ResultInfo();
                            tempError.TotalScores = -10;
                            tempError.location = "footer";
                            tempError.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                    }
                    else
                    {
                        // This branch runs when either file is missing, yet it always reports the
                        // footer. A document with a footer but no header is therefore also charged
                        // as a missing footer.
                        ResultInfo tempError = new ResultInfo();
                        tempError.TotalScores = -10;
                        tempError.location = "footer";
                        tempError.ErrMsg = "找不到頁尾";
                        i_Result.Add(tempError);
                        return i_Result;
                    }


                    // Reaching here means all four checks passed, and the empty list is returned
                    // after the switch.
                    break;


                case "q07c02-02":
                    // The three header checks are independent and none of them returns early. A
                    // header with all three sections wrong collects three entries, for a total of
                    // -30.
                    if (!TORSALIONodeHelper.checkHeaderFooter(
                       TORSALIONodeHelper.HeaderFooter.Header,
                       TORSALIONodeHelper.HFPosition.Left,
                       TORSALIONodeHelper.HFCheckType.Date,
                       new object[] { TORSALIONodeHelper.DateType.Type1 }))
                    {
                        // The empty third argument gives this result no location.
                        i_Result.Add(new ResultInfo("【應檢日期】不正確", -10, "")); 
                    }

                    // The centre slot is checked for the tester ID with no extra argument array,
                    // unlike the date check above.
                    if (!TORSALIONodeHelper.checkHeaderFooter(
                        TORSALIONodeHelper.HeaderFooter.Header,
                        TORSALIONodeHelper.HFPosition.Center,
                        TORSALIONodeHelper.HFCheckType.TesterID))
                    {
                        i_Result.Add(new ResultInfo("找不到【您的准考證號碼】", -10, "")); 
                    }

                    if (!TORSALIONodeHelper.checkHeaderFooter(
                       TORSALIONodeHelper.HeaderFooter.Header,
                       TORSALIONodeHelper.HFPosition.Right,
                       TORSALIONodeHelper.HFCheckType.ClassID))
                    {
                        i_Result.Add(new ResultInfo("找不到【您的座號】", -10, "")); 
                    }
                    break;

                case "q07c02-03":
                    // The left footer slot is checked for a page number. `DateType.Type3` is
                    // passed as the extra argument, in the same slot the header date check uses
                    // for its `DateType.Type1`.
                    if (!TORSALIONodeHelper.checkHeaderFooter(
                      TORSALIONodeHelper.HeaderFooter.Footer,
                      TORSALIONodeHelper.HFPosition.Left,
                      TORSALIONodeHelper.HFCheckType.PageNum,
                      new object[] { TORSALIONodeHelper.DateType.Type3 }))
                    {
                        i_Result.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                    }

                    // The right footer slot must hold the tester name. Together with the
                    // page-number check, this case can deduct up to -20.
                    if (!TORSALIONodeHelper.checkHeaderFooter(
                       TORSALIONodeHelper.HeaderFooter.Footer,
                       TORSALIONodeHelper.HFPosition.Right,
                       TORSALIONodeHelper.HFCheckType.TesterName))
                    {
                        i_Result.Add(new ResultInfo("找不到【您的姓名】", -10, "")); 
                    }
                    break;
            }

            return i_Result;
        }

        private static List<ResultInfo> q07c03(string scriptId, TORSALIONode rootNode)
        {
            // Shared result list for all q07c03 cases. Every case returns it directly, so nothing
            // falls through to the final return except unknown IDs.
            List<ResultInfo> i_Result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q07c03-01":
                    {
                        // Each `checkParagraphFont` call returns a `ResultInfo` that is added
                        // unconditionally. This case therefore always returns eight entries, one
                        // per listed paragraph, each worth up to -5.
                        ResultInfo tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。目前為止媒介存取控制層（Media Access Control；MAC）的Frame架構大致完成，碰撞已有解決的方案，在實體層（Physical；PHY）的重要參數，如64QAM、QPSK、CRC以及Scrambler也擬訂好了。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "細明體&新細明體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "其中ATM Forum主導了MAC之Framing，DAVIC主導了PHY，IBM及Zenith主導MAC規格制定。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        i_Result.Add(tempError);

                        // The four bullet paragraphs are held to a different East Asian font than
                        // the body paragraphs around them. All eight checks use size 12.
                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "●　ATM Forum。", "w:eastAsia", "標楷體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "●　DAVIC（Digital Audio Visual Council），即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "●　MCNS（Multimedia Cable Network System），即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "●　SCTE（Society of Cable Telecommunications Engineers），即ANSI之標準。", "w:eastAsia", "標楷體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "另一個主要制定互通性標準的機構是MCNS，主要的成員多為有線電視廠商，有Comcast、Cox、TCI、CableLabs、Media One，Rogers Cable systems以及Time Warner。MCNS制訂的規格為DOCSIS（Data-Over-Cable Interface Specification），這套規格在今年六月已有草案，包含的項目有RF介面、資料介面、運作支援系統介面、電話線路返回介面（MCNS提供HFC或電話線兩種上行頻道介面）以及安全管理介面，預計今年年底可以完成全部草案。至於Continental公司主導的SCTE在這方面起步較晚，主要是安全系統方面。另一組織IETF（Internet Engineering Task Force）則專注於網路層，預計1997年12月完成IPCDN（IP over Cable Data Network）的規格製訂。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        i_Result.Add(tempError);

                        tempError = TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.14與MCNS訂定的規格基本上有三點差異：一是用戶端與頭端同步的方式，二是頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同，三是碰撞解決的方式不同。由於MCNS算是IEEE 802.14未完成之前的過渡時期，在有線電視數據廠商遵循的標準上，採用了許多簡單易行的機制，一方面使大眾能先享受到高速的有線電視數據機，一方面數據機廠商也能累積技術以利於未來開發互通性產品。依互通性規格推出符合MCNS要求的有線電視數據機，大約在1998年夏季左右會有一些實地測試的產品，因此消費者最快應該要到1998年底才會購買到此類商用化有線電視數據機。1999年至2000年將會是有線電視數據機快速起飛的時刻，樂觀估計，西元2000年全美將會有440萬有線電視數據機用戶。目前正致力於發展與互通性規格相容的有線電視數據機廠商有HP、LAN city、IBM、Motorola等。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        i_Result.Add(tempError);
                    }
                    return i_Result;

                case "q07c03-02":
                    {
                        // The paragraph scan below runs only when at least one table exists.
                        // Without one, a single -10 entry is returned.
                        TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                        if (table == null)
                        {
                            ResultInfo tempError = new ResultInfo("找不到段落", -10, "");
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                        // `FindAll` on `subnodes` collects only direct children of the root, so
                        // paragraphs inside tables or other containers are not scanned.
                        List<TORSALIONode> pList = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));

                        string checknote = "在全美各地大規模的測試實驗計畫中，有部分區域已進入商用階段，並且有巨額投資將現有網路升級成雙向HFC網路，用戶每月只要付US$40左右就可以快速連上網際網路。而在國內除了有寶福有線電視公司在台北萬華、中正區從事相關的實驗計畫，實驗規模為一百戶，採用的是3Com、Hybrid以及West End的有線電視數據機外，新竹的竹視有線電視公司在科學園區亦有實驗計畫，採用的是3Com、Hybrid以及LAN city的產品。這兩個實驗計畫都是由T1連上HiNet，以提供網際網路存取服務。";
                        for (int i = 0; i < pList.Count; i++)
                        {
                            string temp = TORSALIONodeHelper.getNodeText(pList[i]);
                            // Three kinds of paragraph are skipped: the title paragraph (it
                            // contains the group marker), empty paragraphs, and any paragraph
                            // similar to `checknote`. That last one has its own font checks in
                            // q07c03-08 and is left alone here.
                            if (temp.Contains("題組") || temp == "" || TORSALIONodeHelper.IsSimiliar(temp, checknote))
                            {
                                continue;
                            }

                            // `CheckRunOneFont` reports Chinese font, English font and size
                            // separately. Any one of the three being wrong sends the paragraph to
                            // the second check.
                            FontError status3 = TORSALIONodeHelper.CheckRunOneFont(pList[i], "w:ascii", "Arial", 12);

                            if (
                                (false == status3.IsChineseFontCorrect) ||
                                ((false == status3.IsEnglishFontCorrect) ||
                                (false == status3.IsFontSizeCorrent)))
                            {
                                // A deduction needs two failures: one of the `CheckRunOneFont`
                                // flags, then a non-empty string from `NewCheckFont` for the same
                                // Arial/12 rule. A paragraph passing either check is not charged.
                                if (TORSALIONodeHelper.NewCheckFont(pList[i], "w:ascii", "Arial", 12).Length > 0)
                                {
                                    string source = temp;

                                    // The message quotes at most the first 17 characters of the
                                    // paragraph. A 40-character paragraph shows its first 17
                                    // followed by "...", and a 10-character one is shown whole.
                                    // Each failing paragraph costs -5 and carries its paragraph
                                    // number.
                                    ResultInfo tempError = new ResultInfo("【" + source.Substring(0, source.Length > 17 ? 17 : source.Length) + "...】段落英文字型不正確，應為：Arial",
                                        -5 , TORSALIONodeHelper.getParagraphNum(pList[i]));
                                    i_Result.Add(tempError);

                                }

                            }
                        }


                        return i_Result;
                    }

                case "q07c03-04":
                    {
                        List<TORSALIONode> tempPList = new List<TORSALIONode>();

                        // Only direct children named `w:p` are collected, so paragraphs nested in
                        // tables do not affect the count.
                        for (int i = 0; i < rootNode.subnodes.Count; i++)
                        {
                            if (rootNode.subnodes[i].name == "w:p")
                            {
                                tempPList.Add(rootNode.subnodes[i]);
                            }
                        }

                        int paraCount = 0;

                        for (int i = 0; i < tempPList.Count; i++)
                        {
                            string temp = TORSALIONodeHelper.getNodeText(tempPList[i]);
                            // A paragraph counts only if it has non-whitespace text and does not
                            // contain the title marker. Blank spacer paragraphs and the title are
                            // excluded.
                            if (temp.Trim() != "" && !temp.Contains("題組"))
                            {
                                paraCount++;
                            }
                        }

                        // Exactly nine qualifying paragraphs are required. Any other count, higher
                        // or lower, costs a flat -10.
                        if (paraCount != 9)
                        {
                            ResultInfo tempError = new ResultInfo("【段落數不正確】，應為：4個段落", -10, "");
                            i_Result.Add(tempError);
                        }

                        // The table-count rule is skipped whenever the shared `StepId`,
                        // uppercased, contains "C01". This result therefore depends on state set
                        // outside this method.
                        if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                        {
                            // `SearchNodesByName` is used for the count. The document must have
                            // exactly one table, and the message reports the actual count found.
                            List<TORSALIONode> TList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                            if (TList.Count != 1)
                            {
                                ResultInfo tempError = new ResultInfo("【表格數不正確】，應為：1個表格，實際："
                                    + TList.Count + "個表格", -10, "");
                                i_Result.Add(tempError);
                            }
                        }

                        // Exactly one `a:graphic` node is required. Both zero and two or more
                        // graphics cost -10, and the message includes the count found.
                        List<TORSALIONode> GList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                        if (GList.Count != 1)
                        {
                            ResultInfo tempError = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際："
                                + GList.Count + "張圖片", -10, "");
                            i_Result.Add(tempError);
                        }

                        return i_Result;
                    }

                case "q07c03-05":
                    {

                        // The title paragraph is located by the marker text alone. A missing title
                        // costs -21 at once, and no text comparison is done.
                        TORSALIONode para = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");

                        if (para == null)
                        {
                            ResultInfo tempError = new ResultInfo("標題應為【題組七　參考答案】", -21, "");
                            i_Result.Add(tempError);
                        }
                        else
                        {

                            // The title text is rebuilt by joining the values of all `w:t` nodes
                            // under the paragraph in order, because the text may be split across
                            // several runs.
                            List<TORSALIONode> tList = TORSALIONodeHelper.SearchNodesByName(para, "w:t");

                            string paraText = "";
                            for (int i = 0; i < tList.Count; i++)
                            {
                                paraText += tList[i].value;
                            }

                            // The absolute deduction from `compareText` at -3 per difference is
                            // divided by 3 with integer division to get the number of changes. A
                            // score of -9 gives 3, and -10 also gives 3, so any remainder is
                            // dropped. A score of 0 gives 0 and adds no entry.
                            int replace = Math.Abs(TORSALIONodeHelper.compareText(paraText, "題組七參考答案", -3).TotalScores) / 3;

                            if (replace > 0)
                            {
                                // The deduction scales with the number of changes, 3 points each.
                                // 3 changes cost -9.
                                ResultInfo tempError = new ResultInfo("標題應為【題組七　參考答案】", -replace * 3, TORSALIONodeHelper.getParagraphNum(para));
                                i_Result.Add(tempError);
                            }

                           
                        }


                        return i_Result;
                    }


                case "q07c03-06":
                    {
                        // Without the title paragraph, none of the font, format or spacing checks
                        // can run, so a single -10 entry is all this case returns.
                        TORSALIONode para = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                        if (para == null)
                        {
                            ResultInfo tempError = new ResultInfo("找不到【題組七　參考答案】", -10, "");
                            i_Result.Add(tempError);
                        }
                        else
                        {
                            //====================字型檢查===============
                            if (!TORSALIONodeHelper.CheckFont(para, "w:eastAsia", "標楷體", 16))
                                if (TORSALIONodeHelper.NewCheckFont(para, "w:eastAsia", "標楷體", 16).Length > 0)
                                {
                                    // Reached only when `CheckFont` rejects the title and
                                    // `NewCheckFont` also returns non-empty text for the same
                                    // 16-point rule. Both checks must agree before the -10 is
                                    // charged.
                                    i_Result.Add(new ResultInfo("標題【題組七　參考答案】中文字型格式不正確，正確：標楷體且大小為16點", -10,
                                                        TORSALIONodeHelper.getParagraphNum(para)));
                                }

                            //====================段落檢查===============
                            TORSALIONodeHelper.mergeResultList(i_Result,
                                TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組七", -10,
                                new string[] { "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad",
                        "paraborder", "parashd" }));

                            {
                                // Any `w:line` attribute on the title's `w:spacing` counts as a
                                // failure, whatever its value. Only a title that leaves the line
                                // setting unset passes the single-spacing rule.
                                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(para, "w:spacing", "w:line");
                                if (attr != null)
                                {
                                    ResultInfo tempScore = new ResultInfo("標題【題組七　參考答案】行高應為單行間距", -10, TORSALIONodeHelper.getParagraphNum(para));
                                    i_Result.Add(tempScore);
                                }
                            }

                        
                           
                        }
                        return i_Result;
                    }

                case "q07c03-03":
                    {
                        // The four body paragraphs use near-identical option lists at -5 each. The
                        // first and third require "firstline=2", the second forbids a first-line
                        // indent, and the fourth forbids one while requiring "underline". All four
                        // also carry the "no…" character and paragraph options listed.
                        TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, 
                            "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。目前為止媒介存取控制層（Media Access Control；MAC）的Frame架構大致完成，碰撞已有解決的方案，在實體層（Physical；PHY）的重要參數，如64QAM、QPSK、CRC以及Scrambler也擬訂好了。基本上來說，IEEE 802.14受到四個標準單位影響：", -5, 
                            new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder",
                        "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                        TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "其中ATM Forum主導了MAC之Framing，DAVIC主導了PHY，IBM及Zenith主導MAC規格制定。",  -5,
                            new string[] { "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "nocharborder",
                        "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                        TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "另一個主要制定互通性標準的機構是MCNS，主要的成員多為有線電視廠商，有Comcast、Cox、TCI、CableLabs、Media One，Rogers Cable systems以及Time Warner。MCNS制訂的規格為DOCSIS（Data-Over-Cable Interface Specification），這套規格在今年六月已有草案，包含的項目有RF介面、資料介面、運作支援系統介面、電話線路返回介面（MCNS提供HFC或電話線兩種上行頻道介面）以及安全管理介面，預計今年年底可以完成全部草案。至於Continental公司主導的SCTE在這方面起步較晚，主要是安全系統方面。另一組織IETF（Internet Engineering Task Force）則專注於網路層，預計1997年12月完成IPCDN（IP over Cable Data Network）的規格製訂。", -5,
                            new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", 
                        "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                        TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "IEEE 802.14與MCNS訂定的規格基本上有三點差異：一是用戶端與頭端同步的方式，二是頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同，三是碰撞解決的方式不同。由於MCNS算是IEEE 802.14未完成之前的過渡時期，在有線電視數據廠商遵循的標準上，採用了許多簡單易行的機制，一方面使大眾能先享受到高速的有線電視數據機，一方面數據機廠商也能累積技術以利於未來開發互通性產品。依互通性規格推出符合MCNS要求的有線電視數據機，大約在1998年夏季左右會有一些實地測試的產品，因此消費者最快應該要到1998年底才會購買到此類商用化有線電視數據機。1999年至2000年將會是有線電視數據機快速起飛的時刻，樂觀估計，西元2000年全美將會有440萬有線電視數據機用戶。目前正致力於發展與互通性規格相容的有線電視數據機廠商有HP、LAN city、IBM、Motorola等。", -5,
                            new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", 
                        "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                        return i_Result;
                    }


                case "q07c03-07":
                    {
                        // The expected text of the paragraph. Its `Length` also sets the penalty
                        // when the paragraph is missing.
                        string check = "在全美各地大規模的測試實驗計畫中，有部分區域已進入商用階段，並且有巨額投資將現有網路升級成雙向HFC網路，用戶每月只要付US$40左右就可以快速連上網際網路。而在國內除了有寶福有線電視公司在台北萬華、中正區從事相關的實驗計畫，實驗規模為一百戶，採用的是3Com、Hybrid以及West End的有線電視數據機外，新竹的竹視有線電視公司在科學園區亦有實驗計畫，採用的是3Com、Hybrid以及LAN city的產品。這兩個實驗計畫都是由T1連上HiNet，以提供網際網路存取服務。";


                        // The paragraph is located from a list of fragments of the expected text
                        // rather than one whole string. The fragment split differs from the one
                        // used in q07c03-08.
                        TORSALIONode paragraph2 = TORSALIONodeHelper.SearchParagraph(rootNode,
                            "在全美各地大規模的測試實驗計畫中",
                            "，有部分區域已進入商用階段，並且有巨額投資",
                            "將現有網路升級成雙向",
                            "HFC網路，用戶每月只要付US$40",
                            "左右就可以快速連上網際網路。而在國內",
                            "除了有寶福有線電視公司在台北",
                            "萬華、中正區從事相關的實驗計畫，實驗規",
                            "模為一百戶，採用的是3Com、Hybrid以及West End",
                            "的有線電視數據機外，新竹的竹視有線電視公司在科",
                            "學園區亦有實驗計畫，採用的是3Com、Hybrid",
                            "以及LAN city的產品。這兩個實驗計畫都是由",
                            "T1連上HiNet，以提供網際網路存取服務。");

                        if (paragraph2 == null)
                        {
                            // A missing paragraph is charged at 3 points per expected character,
                            // using `check.Length` (UTF-16 units). A 10-character text would cost
                            // -30.
                            ResultInfo result = new ResultInfo("【在全美各地大規模的測試實驗計畫中，...】找不到段落", -check.Length * 3, "");
                            i_Result.Add(result);
                        }
                        else
                        {
                            string text = TORSALIONodeHelper.getNodeText(paragraph2);
                            // This guards against the paragraph being found while its text comes
                            // back null, and charges the same full penalty as a missing paragraph.
                            if (text == null)
                            {
                                ResultInfo result = new ResultInfo("【在全美各地大規模的測試實驗計畫中，...】找不到段落", -check.Length * 3, "");
                                i_Result.Add(result);
                            }
                            else
                            {
                                // The found paragraph is compared with `check` at -3 per
                                // difference, and the `ResultInfo` from `compareText` is added
                                // whatever its score.
                                ResultInfo result = TORSALIONodeHelper.compareText(paragraph2, check, -3);
                                i_Result.Add(result);
                            }
                        }

                        // The second check of this case scans every `w:p` found under the root and
                        // counts leftover brackets, separately from the text comparison above.
                        List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                        int changeSymbol = 0;

                        for (int i = 0; i < pList.Count; i++)
                        {
                            string paString = "";
                            for (int j = 0; j < pList[i].subnodes.Count; j++)
                            {
                                // For each direct child of the paragraph, only the single `w:t`
                                // returned by `SearchNodeByName` is appended. Text spread over
                                // several `w:t` nodes inside one child is not all collected.
                                TORSALIONode text = TORSALIONodeHelper.SearchNodeByName(pList[i].subnodes[j], "w:t");
                                if (text != null)
                                {
                                    paString += text.value;
                                }
                            }

                            for (int j = 0; j < paString.Length; j++)
                            {
                                if (paString.Substring(j, 1) == "【" || paString.Substring(j, 1) == "】")
                                {
                                    // Each opening or closing bracket costs 3. A paragraph still
                                    // holding one pair costs -6, and the costs add up across all
                                    // paragraphs.
                                    changeSymbol -= 3;
                                }
                            }
                        }

                        // All leftover brackets are reported as one combined entry with the summed
                        // deduction, rather than one entry per paragraph.
                        if (changeSymbol < 0)
                        {
                            ResultInfo result = new ResultInfo("未刪除【或】符號", changeSymbol, "");
                            i_Result.Add(result);
                        }

                        return i_Result;
                    }

                case "q07c03-08":
                    {
                        //英文字型格式檢查
                        TORSALIONode para = TORSALIONodeHelper.SearchParagraph(rootNode,
                            "在全美各地大規模的測試實驗計畫中，",
                            "有部分區域已進入商用階段，並且有巨額投資",
                            "將現有網路升級成雙向HFC網",
                            "路，用戶每月只要付US$40左右就可",
                            "以快速連上網際網路。而在國內除了有寶福有線電",
                            "視公司在台北萬華、中正區從事相關的實驗計畫，",
                            "實驗規模為一百戶，採用的是3Com、Hybrid",
                            "以及West End的有線電視數據機外，",
                            "新竹的竹視有線電視公司在科學園區亦有實驗計畫，",
                            "採用的是3Com、Hybrid以及LAN city的產品",
                            "。這兩個實驗計畫都是由T1連上HiNet，以提供網際網路存取服務。");

                        // When the paragraph is not found, a flat -10 is charged. This differs
                        // from the per-character penalty q07c03-07 uses for the same missing
                        // paragraph.
                        if (para == null)
                        {
                            ResultInfo result = new ResultInfo("【在全美各地大規模的測試實驗計畫中，...】找不到段落", -10, "");
                            i_Result.Add(result);
                        }
                        else
                        {
                            // `NewCheckFont` returns a non-empty string on failure. The text of
                            // that string is searched below to decide which parts of the message
                            // to include.
                            string zhFontStatus = TORSALIONodeHelper.NewCheckFont(para, "w:eastAsia", "標楷體", 12);
                            string enFontStatus = TORSALIONodeHelper.NewCheckFont(para, "w:ascii", "Arial", 12);

                            string tempStr = "";

                            // The quoted paragraph prefix is set whenever either check returned
                            // anything. This guarantees `tempStr` is non-empty before the
                            // `Substring(tempStr.Length - 1, 1)` calls below, so those calls never
                            // see an empty string.
                            if (zhFontStatus.Length > 0 || enFontStatus.Length > 0) tempStr = "【在全美各地大規模的測試實驗計畫中，...】";

                            if (zhFontStatus.Contains("中文")) tempStr += "中文字型應為標楷體";
                            // A comma is inserted only when something already follows the closing
                            // bracket. With only an English-font failure, the message is the
                            // prefix followed directly by the Arial text, with no comma.
                            if (enFontStatus.Contains("英文")) tempStr += (tempStr.Substring(tempStr.Length - 1, 1) == "】") ? "英文字型應為Arial" : "，英文字型應為Arial";
                            // The size rule is read only from the English check's string. A
                            // Chinese and a size failure together give the prefix, the Chinese
                            // text, a comma, then the size text.
                            if (enFontStatus.Contains("大小")) tempStr += (tempStr.Substring(tempStr.Length - 1, 1) == "】") ? "字元大小為：12點" : "，字元大小為：12點";

                            // The whole font result is a single -10 entry, however many parts the
                            // message lists. If a check returned text containing none of the
                            // searched words, the entry still appears with only the prefix.
                            if (tempStr.Length > 0)
                            {
                                ResultInfo result = new ResultInfo(tempStr, -10, TORSALIONodeHelper.getParagraphNum(para));
                                i_Result.Add(result);
                            }
                        }
                        return i_Result;
                    }
                case "q07c03-09":
                    {
                        // Running total of deductions for half-width parentheses across all
                        // paragraphs.
                        int st = 0;

                        // The same paragraph traversal as the bracket scan in q07c03-07: one `w:t`
                        // per direct child of each `w:p` found under the root.
                        List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                        for (int i = 0; i < pList.Count; i++)
                        {
                            string paString = "";
                            for (int j = 0; j < pList[i].subnodes.Count; j++)
                            {
                                TORSALIONode text = TORSALIONodeHelper.SearchNodeByName(pList[i].subnodes[j], "w:t");
                                if (text != null)
                                {
                                    paString += text.value;
                                }
                            }

                            for (int j = 0; j < paString.Length; j++)
                            {
                                if (paString.Substring(j, 1) == "(" || paString.Substring(j, 1) == ")")
                                {
                                    // Each half-width parenthesis costs 10. One unconverted pair
                                    // costs -20, and three pairs cost -60.
                                    st -= 10;
                                }
                            }

                        }

                        // All remaining parentheses are reported as one entry carrying the total,
                        // and nothing is added when none remain.
                        if (st < 0)
                        {
                            ResultInfo result = new ResultInfo("所有半形 () 應取代為全形（）", st, "");
                            i_Result.Add(result);
                        }

                        return i_Result;
                    }

                case "q07c03-10":
                    // Each of the four bullet paragraphs is checked only for the "firstline=2"
                    // option at -5. Their results are merged into the list, not added as single
                    // entries.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　ATM Forum。",  -5, new string[] { "firstline=2" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　DAVIC（Digital Audio Visual Council），即Set-Top-Box標準。", -5, new string[] { "firstline=2" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　MCNS（Multimedia Cable Network System），即CableLabs之建議標準。", -5, new string[] { "firstline=2" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　SCTE（Society of Cable Telecommunications Engineers），即ANSI之標準。", -5, new string[] { "firstline=2" }));

                    return i_Result;

                case "q07c03-11":
                    // A single helper call checks the spacing around the named paragraph. The
                    // numeric and boolean arguments are passed to `checkHasSeperation` unchanged,
                    // and the merged results make up the case's whole output.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkHasSeperation(rootNode,
                                                               "另一個主要制定互通性標準的機構是MCNS，主要的成員多為有線電視廠商，有Comcast、Cox、TCI、CableLabs、Media One，Rogers Cable systems以及Time Warner。MCNS制訂的規格為DOCSIS（Data-Over-Cable Interface Specification），這套規格在今年六月已有草案，包含的項目有RF介面、資料介面、運作支援系統介面、電話線路返回介面（MCNS提供HFC或電話線兩種上行頻道介面）以及安全管理介面，預計今年年底可以完成全部草案。至於Continental公司主導的SCTE在這方面起步較晚，主要是安全系統方面。另一組織IETF（Internet Engineering Task Force）則專注於網路層，預計1997年12月完成IPCDN（IP over Cable Data Network）的規格製訂。", 720, 2, false, -10));
                    return i_Result;

                case "q07c03-12":
                    {
                        // The blank-line check runs only when a table exists. Without one, a
                        // single -10 entry is returned.
                        TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                        if (tableNode == null)
                        {
                            ResultInfo tempError = new ResultInfo("找不到段落", -10, "");
                            i_Result.Add(tempError);
                            return i_Result;
                        }

                        // This flag records whether the document's default paragraph properties
                        // already supply the line value 360. When they do, blank paragraphs that
                        // leave the setting unset inherit it and pass.
                        bool isGlobalSpacing = false;

                        // `styles.xml` is read from disk under the shared `filePath`. If it is
                        // missing or has no `w:styles` root, the flag stays false and every blank
                        // separator must set the value itself.
                        TORSALIONode stylesNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                        if (stylesNode != null)
                        {
                            TORSALIONode pPrDefaultNode = TORSALIONodeHelper.SearchNodeByName(stylesNode, "w:pPrDefault");
                            if (pPrDefaultNode != null)
                            {
                                // Only a `w:spacing` node with `w:line` equal to "360" inside
                                // `w:pPrDefault` sets the flag. Any other default value leaves it
                                // false.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(pPrDefaultNode, "w:spacing", "w:line", "360") != null)
                                    isGlobalSpacing = true;
                            }
                        }


                        // As in q07c03-04, only direct children of the root are collected, so
                        // table paragraphs are not examined.
                        List<TORSALIONode> pList = new List<TORSALIONode>();

                        for (int i = 0; i < rootNode.subnodes.Count; i++)
                        {
                            if (rootNode.subnodes[i].name == "w:p")
                            {
                                pList.Add(rootNode.subnodes[i]);
                            }
                        }

                        for (int m = 0; m < pList.Count; m++)
                        {

                            string prevString = "";
                            string nextString = "";

                            // Neighbour text is read only for indexes from 1 to Count-3. For the
                            // first paragraph and the last two, both strings stay empty, so the
                            // check below cannot report them.
                            if (m > 0 && m < pList.Count - 2)
                            {
                                prevString = TORSALIONodeHelper.getNodeText(pList[m - 1]).Trim();
                                nextString = TORSALIONodeHelper.getNodeText(pList[m + 1]).Trim();
                            }

                            // A paragraph is treated as a separator only if it is blank itself and
                            // both neighbours have text. Two blank paragraphs in a row are not
                            // checked, because each has a blank neighbour.
                            if (TORSALIONodeHelper.getNodeText(pList[m]).Trim() == "" &&
                                prevString != "" && nextString != "")
                            {
                                // A separator that sets `w:line` to exactly "360" passes at once.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(pList[m],
                                    "w:spacing",
                                    "w:line",
                                    "360") == null)
                                {
                                    // Otherwise it fails in two cases: it sets `w:line` to some
                                    // other value, or it sets nothing and the document default is
                                    // not 360. Each failing separator costs -10 with its paragraph
                                    // number.
                                    if (TORSALIONodeHelper.SearchAttrByAttrName(
                                               pList[m], "w:spacing", "w:line") != null ||
                                               !isGlobalSpacing)

                                    {
                                        ResultInfo tempError = new ResultInfo  (
                                                               "找到段落與段落之間未以18點的空白列間隔",
                                                               -10,
                                                               TORSALIONodeHelper.getParagraphNum(pList[m]));

                                        i_Result.Add(tempError);

                                    }
                                }
                            }
                        }



                         return i_Result;
                    }
            }

            return i_Result;
        }


        private static List<ResultInfo> q07c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> i_Result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q07c04-01":

                    // Fragments of the first body paragraph, used by the helper to find the
                    // paragraph that the image position is checked against.
                    string[] paraList1 = new string[] {"目前有線電視數據機技術發展的重點仍在標",
                                      "準制定方面，其中以IEEE制定的802.14為主流",
                                      "，參與成員多為電腦及電話公司，協定的主體",
                                      "已經確立，預計在今年十一月完成標準草案的制定，",
                                      "1998年六月正式成為IEEE標準。目前為止媒介存取控制層",
                                      "（Media Access Control；MAC）的Frame",
                                      "架構大致完成，碰撞已有解決的方案，在實體層",
                                      "（Physical；PHY）的重要參數，如64QAM、QPSK、CRC以及Scrambler",
                                      "也擬訂好了。基本上來說，IEEE 802.14受到四個標準單位影響："};


                

                    // The five checks in this case each add the `ResultInfo` they return,
                    // unconditionally, so the list always ends with five entries, each worth up to
                    // -10.
                    i_Result.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode,
                                                                            paraList1,
                                                                            "圖形未以「文繞圖」方式插入第二段下方", -10));

                    // Width and height are checked separately at 4 and 6, so an image can lose -10
                    // for each dimension.
                    i_Result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Horizontal, SizeType.Width, 4, -10));
                    i_Result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Horizontal, SizeType.Height, 6, -10));

                    // The horizontal placement is accepted if it matches one of these strings. One
                    // is an alignment setting; the others are offset entries keyed by the
                    // reference the offset is measured from, such as margin, page or column, each
                    // followed by two numbers.
                    i_Result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10,
                    new string[] { "position:align:character:left",
                                       //============水平offset=========
                                       "position:posOffset:margin:7.1:7.7",
                                       "position:posOffset:page:10.1:10.7",
                                       "position:posOffset:column:-2.7:-2.1",
                                       "position:posOffset:character:-0.5:0.1",
                                       "position:posOffset:leftMargin:10.0:10.6",
                                       "position:posOffset:rightMargin:-8.0:-7.4",
                                       "position:posOffset:insideMargin:10.0:10.6",
                                       "position:posOffset:outsideMargin:-8.0:-7.4"
                    }));


                    // The vertical placement uses the same format, with two accepted alignment
                    // entries and offset entries for its own references, including paragraph and
                    // line.
                    i_Result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10,
                    new string[] { "position:align:margin:bottom",
                                       "position:align:margin:outside",
                                       //============垂直offset=========
                                       "position:posOffset:margin:21.03:21.23",
                                       "position:posOffset:page:24.03:24.23",
                                       "position:posOffset:paragraph:21.03:21.23",
                                       "position:posOffset:line:20.19:20.39",
                                       "position:posOffset:topMargin:24.03:24.23",
                                       "position:posOffset:bottomMargin:-2.45:-2.25",
                                       "position:posOffset:insideMargin:24.03:24.23",
                                       "position:posOffset:outsideMargin:24.03:24.23"
                    }));

                        

                    return i_Result;

                case "q07c04-02":

                    // Only the first `w:drawing` found is examined. A document without one gets a
                    // single -5 entry, and the border checks are skipped.
                    TORSALIONode drawing = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (drawing == null)
                    {
                        ResultInfo tempError = new ResultInfo("找不到圖片", -5, "");
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    // Two independent border checks follow, each -5: a `solidFill` must appear
                    // somewhere in the drawing, and an `a:ln` must carry width 19050 exactly. A
                    // border of any other width fails the second check even if the first passes.
                    if (TORSALIONodeHelper.SearchNodeByName(drawing, "a:solidFill") == null)
                    {
                        ResultInfo tempError = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        i_Result.Add(tempError);
                    }

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(drawing, "a:ln", "w", "19050") == null)
                    {
                        ResultInfo tempError = new ResultInfo("△圖形須加1.5點粗細的外框。", -5, TORSALIONodeHelper.getPicture());
                        i_Result.Add(tempError);
                    }

                    return i_Result;



            }

            return i_Result;
        }


        private static List<ResultInfo> q07c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> i_Result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q07c05-01":

                    // Only the first table found is graded. A missing table returns a single -10
                    // entry.
                    TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tNode == null)
                    {
                        ResultInfo tempError = new ResultInfo("找不到表格", -10, "");
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    // This walks back from the table over blank preceding paragraphs to find the
                    // nearest one with text. Running out of siblings means no text comes before
                    // the table, which is reported as a wrong position.
                    TORSALIONode sibling = TORSALIONodeHelper.PreviousSibling(tNode, "w:p");
                    while (TORSALIONodeHelper.getNodeText(sibling).Trim() == "")
                    {
                        sibling = TORSALIONodeHelper.PreviousSibling(sibling, "w:p");
                        if (sibling == null)
                        {
                            ResultInfo tempError = new ResultInfo("表格所在位置錯誤", -10,  TORSALIONodeHelper.getTableNum(tNode));
                            i_Result.Add(tempError);
                            return i_Result;
                        }
                    }

                    // The table must come right after one of two specific body paragraphs, and
                    // finding either phrase in the nearest non-blank paragraph is enough.
                    if (!TORSALIONodeHelper.getNodeText(sibling).Contains("訂定的規格基本上有三點差異：") &&
                            !TORSALIONodeHelper.getNodeText(sibling).Contains("另一個主要制定互通性標準的機構是"))
                    {
                        ResultInfo tempError = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tNode));
                        i_Result.Add(tempError);
                    }

                    // Without a `w:tblGrid` the column widths cannot be read, so the case returns
                    // here and `checkTable` is not reached.
                    TORSALIONode tblGrid = TORSALIONodeHelper.SearchNodeByName(tNode, "w:tblGrid");
                    if (tblGrid == null)
                    {
                        ResultInfo tempError = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tNode));
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    List<TORSALIONode> gridCol = TORSALIONodeHelper.SearchNodesByName(tblGrid, "w:gridCol");
                    float totalwidth = 0;

                    for (int i = 0; i < gridCol.Count; i++)
                    {
                        // Every grid column must have a `w:w` attribute. The first column without
                        // one returns a single -10, and the rest are skipped.
                        TORSALIOAttribute attr = gridCol[i].attributes.Find(gridCol[i].ByAttrName("w:w"));
                        if (attr == null)
                        {
                            ResultInfo tempError = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tNode));
                            i_Result.Add(tempError);
                            return i_Result;
                        }
                        // `Convert.ToInt32` throws `FormatException` if a width value is not an
                        // integer, and that exception escapes this method.
                        totalwidth += System.Convert.ToInt32(attr.value);
                    }

                    // The remaining table rules are passed to `checkTable` as a single option
                    // string, and its results are merged at -10 each.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTable(tNode, -10, new string[] { "cm=8;2" }));

                    return i_Result;

                case "q07c05-02":

                    TORSALIONode tbNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbNode != null)
                    {
                        // Cells are addressed 1-based as (row, column). The four header cells are
                        // checked one at a time, because the fourth expects a different Chinese
                        // font from the first three.
                        TORSALIONode cell = TORSALIONodeHelper.getTableCell(tbNode, 1, 1);
                        if (cell != null)
                        {
                            // As elsewhere, a font error is charged only when `checkCellFont`
                            // rejects the cell and `NewCheckFont` also returns text. Chinese and
                            // English failures are charged separately, so each cell can cost up to
                            // -20.
                            if (!TORSALIONodeHelper.checkCellFont(cell, "w:eastAsia", "標楷體", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell, "w:eastAsia", "標楷體", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第1欄字體應為標楷體", -10, TORSALIONodeHelper.getTableNum(cell));
                                    i_Result.Add(tempError);
                                }

                            if (!TORSALIONodeHelper.checkCellFont(cell, "w:ascii", "Arial", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第1欄，英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(cell));
                                    i_Result.Add(tempError);
                                }
                        }

                        TORSALIONode cell2 = TORSALIONodeHelper.getTableCell(tbNode, 1, 2);
                        if (cell2 != null)
                        {
                            if (!TORSALIONodeHelper.checkCellFont(cell2, "w:eastAsia", "標楷體", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell2, "w:eastAsia", "標楷體", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第2欄，中文字體應為標楷體", -10, TORSALIONodeHelper.getTableNum(cell2));
                                    i_Result.Add(tempError);
                                }

                            if (!TORSALIONodeHelper.checkCellFont(cell2, "w:ascii", "Arial", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell2, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第2欄，英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(cell2));
                                    i_Result.Add(tempError);
                                }

                        }

                        TORSALIONode cell3 = TORSALIONodeHelper.getTableCell(tbNode, 1, 3);
                        if (cell3 != null)
                        {
                            if (!TORSALIONodeHelper.checkCellFont(cell3, "w:eastAsia", "標楷體", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell3, "w:eastAsia", "標楷體", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第3欄，中文字體應為標楷體", -10, TORSALIONodeHelper.getTableNum(cell3));
                                    i_Result.Add(tempError);
                                }

                            if (!TORSALIONodeHelper.checkCellFont(cell3, "w:ascii", "Arial", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell3, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第3欄，英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(cell3));
                                    i_Result.Add(tempError);
                                }

                        }

                        TORSALIONode cell4 = TORSALIONodeHelper.getTableCell(tbNode, 1, 4);
                        if (cell4 != null)
                        {
                            // The fourth header cell takes the combined font name in both orders:
                            // one order for `checkCellFont` and the other for `NewCheckFont`.
                            if (!TORSALIONodeHelper.checkCellFont(cell4, "w:eastAsia", "細明體&新細明體", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell4, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第4欄，中文字體應為細明體或新細明體", -10, TORSALIONodeHelper.getTableNum(cell4));
                                    i_Result.Add(tempError);
                                }

                            if (!TORSALIONodeHelper.checkCellFont(cell4, "w:ascii", "Arial", 12))
                                if (TORSALIONodeHelper.NewCheckFont(cell4, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo tempError = new ResultInfo("儲存格第1列第4欄，英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(cell4));
                                    i_Result.Add(tempError);
                                }

                        }

                        List<TORSALIONode> rList = TORSALIONodeHelper.SearchNodesByName(tbNode, "w:tr");
                        // Starting at index 1 skips the first `w:tr`, which was handled by the
                        // explicit checks above. Each body cell then expects the combined Chinese
                        // font and Arial at size 12.
                        for (int i = 1; i < rList.Count; i++)
                        {
                            List<TORSALIONode> col = TORSALIONodeHelper.SearchNodesByName(rList[i], "w:tc");
                            for (int j = 0; j < col.Count; j++)
                            {
                                // The loop indexes are 0-based, while `getTableCell` is 1-based,
                                // hence the +1 on both. The messages use the same 1-based numbers.
                                TORSALIONode rowCell = TORSALIONodeHelper.getTableCell(tbNode, i + 1, j + 1);
                                if (rowCell == null)
                                {
                                    // A missing cell ends the scan of that row only, so rows
                                    // shorter than their `w:tc` count are still checked up to the
                                    // gap.
                                    break;
                                }
                                if (!TORSALIONodeHelper.checkCellFont(rowCell, "w:eastAsia", "細明體&新細明體", 12))
                                    if (TORSALIONodeHelper.NewCheckFont(rowCell, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                    {
                                        ResultInfo tempError = new ResultInfo("儲存格第" + (i + 1) + "列第" + (j + 1) + "欄，中文字體應為細明體或新細明體", -10, TORSALIONodeHelper.getTableNum(rowCell));
                                        i_Result.Add(tempError);
                                    }

                                if (!TORSALIONodeHelper.checkCellFont(rowCell, "w:ascii", "Arial", 12))
                                    if (TORSALIONodeHelper.NewCheckFont(rowCell, "w:ascii", "Arial", 12).Length > 0)
                                    {
                                        ResultInfo tempError = new ResultInfo("儲存格第" + (i + 1) + "列第" + (j + 1) + "欄，英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(rowCell));
                                        i_Result.Add(tempError);
                                    }
                            }
                        }

                    }
                    else
                    {
                        ResultInfo tempError = new ResultInfo("找不到表格", -10, "");
                        i_Result.Add(tempError);
                    }

                    return i_Result;

                case "q07c05-03":
                    // The whole case depends on the first table. Without it a single -10 entry is
                    // returned and no cells are checked.
                    TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (table == null)
                    {
                        ResultInfo tempError = new ResultInfo("找不到表格", -10, "");
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    // Each cell is checked against its own option list at -10 per failing item. In
                    // WordprocessingML, a vertical merge with value `restart` starts a merged
                    // block, and a bare `vMerge` continues the block above it.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 1, 5, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=資訊與電腦,jc~both" }));
                    // The first cell of the first row must span four grid columns and be shaded.
                    // Its "paragraph=…" options pair the expected text with a required
                    // justification.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "novmerge", "gridspan=4", "shd", "notl2br", "notr2bl", "paragraph=軟體設備,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=業務範圍,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=公司名稱,jc~distribute" }));
                    // This cell carries two "paragraph=" options for the same text, one for centre
                    // justification and one for italic, so each can fail on its own.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 1, 4, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=公司小檔案,jc~center", "paragraph=公司小檔案,italic" }));

                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=其他軟體,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 2, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=通訊軟體,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 3, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=網路軟體,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 4, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=辦公室軟體,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 5, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=應用軟體之銷售、推廣、研發,jc~both" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 6, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=臺灣微軟股份有限公司,jc~both" }));
                    // The cells that continue a vertical merge take no paragraph option; only
                    // their merge, span, shading and diagonal-border settings are checked.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 2, 7, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));

                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=Windows 95等,jc~both" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=MS-Mail 3.0,jc~both" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=Lan Manager,jc~both" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=MS-Office 4.3,jc~both" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 5, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 6, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(table, 3, 7, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));

                    return i_Result;
                case "q07c05-04":
                    TORSALIONode ttable = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (ttable == null)
                    {
                        ResultInfo tempError = new ResultInfo("找不到表格", -10, "");
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    List<TORSALIONode> ttr = TORSALIONodeHelper.SearchNodesByName(ttable, "w:tr");
                    // Row and cell counts are checked separately at -10 each. A table with the
                    // wrong row count and the wrong cell count collects two entries.
                    if (ttr.Count != 3)
                    {
                        ResultInfo tempError = new ResultInfo("表格列數不正確，應為：3列", -10, TORSALIONodeHelper.getTableNum(ttable));
                        i_Result.Add(tempError);
                    }

                    List<TORSALIONode> tc = TORSALIONodeHelper.SearchNodesByName(ttable, "w:tc");
                    // This counts every `w:tc` node found under the table, across all rows, and
                    // requires exactly 21 in total.
                    if (tc.Count != 21)
                    {
                        ResultInfo tempError = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(ttable));
                        i_Result.Add(tempError);
                    }

                    return i_Result;


                case "q07c05-05":
                    TORSALIONode tbb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbb == null)
                    {
                        // A missing table costs -333, which equals 3 points for each of the 111
                        // characters named in the message. That is the same per-character rate
                        // that q07c03-07 uses for missing text.
                        ResultInfo tempError = new ResultInfo("找不到表格，遺失111個字", -333, "");
                        i_Result.Add(tempError);
                        return i_Result;
                    }

                    
                   
                    // Only cell text is compared here, one cell at a time at -10 each. Formatting
                    // is left to q07c05-03, and the merged continuation cells are not checked.
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 1, 1, -10, new string[] { "text=軟體設備" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 1, 2, -10, new string[] { "text=業務範圍" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 1, 3, -10, new string[] { "text=公司名稱" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 1, 4, -10, new string[] { "text=公司小檔案" }));

                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 1, -10, new string[] { "text=其他軟體" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 2, -10, new string[] { "text=通訊軟體" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 3, -10, new string[] { "text=網路軟體" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 4, -10, new string[] { "text=辦公室軟體" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 5, -10, new string[] { "text=應用軟體之銷售、推廣、研發" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 2, 6, -10, new string[] { "text=臺灣微軟股份有限公司" }));

                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 3, 1, -10, new string[] { "text=Windows 95等" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 3, 2, -10, new string[] { "text=MS-Mail 3.0" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 3, 3, -10, new string[] { "text=Lan Manager" }));
                    TORSALIONodeHelper.mergeResultList(i_Result, TORSALIONodeHelper.checkTableCell(tbb, 3, 4, -10, new string[] { "text=MS-Office 4.3" }));

                    return i_Result;
                }

            // Reached only for an ID with no matching case, and returns the empty list.
            return i_Result;
        }




    }
}
