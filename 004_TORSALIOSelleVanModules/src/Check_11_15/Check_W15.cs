/*
 * Grades a saved word-processing document for question set 15 and returns the deductions as a list
 * of ResultInfo. Check reads the first six characters of a step ID to choose one of four group
 * methods. Each group method switches on the full lower-cased ID to run one sub-check, either on
 * the body node passed in or on XML parts it reads from disk under TORSALIONodeHelper.filePath.
 * Sub-checks add negative scores with a message and, where known, a paragraph, table or picture
 * location. The class keeps no state of its own, but it reads the static filePath and StepId on
 * TORSALIONodeHelper, so those must be set before Check runs.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// All members are static. Check is the only public one, and every private method returns a new
    /// list that the caller owns.
    /// </summary>
    public class Check_W15
    {
        /// <summary>
        /// Routes one step to its group. StepDetailQuestionID must have at least six characters, or
        /// Substring throws ArgumentOutOfRangeException; a null ID throws at ToLower. For example,
        /// "Q15C03-07" becomes "q15c03" and goes to q15c03 with StartNode unchanged. Any other
        /// prefix, "q15c01" included, matches no case and returns an empty list.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // This empty list is what the caller gets when no case below replaces it.
            List<ResultInfo> ResultList = new List<ResultInfo>();
            //考題編號 + 考題流程編號
            string StepProqs = StepDetailQuestionID.ToLower().Substring(0, 6);
            switch (StepProqs)
            {
                case "q15c02":
                    ResultList = q15c02(StepDetailQuestionID, StartNode);
                    break;

                case "q15c03":
                    ResultList = q15c03(StepDetailQuestionID, StartNode);
                    break;

                case "q15c04":
                    ResultList = q15c04(StepDetailQuestionID, StartNode);
                    break;

                case "q15c05":
                    ResultList = q15c05(StepDetailQuestionID, StartNode);
                    break;

            }
            return ResultList;
        }


        /// <summary>
        /// Checks the header and footer of the saved document in word\header1.xml and
        /// word\footer1.xml, found under TORSALIONodeHelper.filePath.
        /// </summary>
        private static List<ResultInfo> q15c02(string scriptId, TORSALIONode rootNode)
        {
            // The switch uses the whole lower-cased ID, so an ID with a known prefix but an
            // unknown suffix falls through and returns this empty list.
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                // At most one result comes out of this case, because every failure returns at
                // once. The order is: both parts exist, footer parses, header parses, header
                // fonts, footer fonts.
                case "q15c02-01"://頁尾是否有
                    // Both parts must exist. If either one is absent, the else branch below
                    // reports "找不到頁尾" (footer not found) under location "footer".
                    if ((File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml")) && (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml")))
                    {
                        // A null from getNode, meaning no w:ftr root was found in the part, is
                        // reported in the same way as a missing footer file.
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footerNode == null)
                        {
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "footer";
                            resultInfo.ErrMsg = "找不到頁尾";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (headerNode == null)
                        {
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "header";
                            resultInfo.ErrMsg = "找不到頁首";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                        // The ascii font must be Times New Roman and the eastAsia font the
                        // ampersand-joined value, both at size 10. Because of short-circuiting,
                        // the eastAsia test runs only when the ascii test passes, and either
                        // failure gives the same single -10 result.
                        if (!TORSALIONodeHelper.CheckFont(headerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(headerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "header";
                            resultInfo.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                        // The footer fonts are only tested after the header has passed both font
                        // tests, so a header failure hides any footer font problem.
                        if (!TORSALIONodeHelper.CheckFont(footerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "footer";
                            resultInfo.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                    }
                    else
                    {
                        ResultInfo resultInfo = new ResultInfo();
                        resultInfo.TotalScores = -10;
                        resultInfo.location = "footer";
                        resultInfo.ErrMsg = "找不到頁尾";
                        resultList.Add(resultInfo);
                        return resultList;
                    }
                    // Reached only when all four tests pass, so this step then returns an empty
                    // list.
                    break;

                // Header content. headerNode is only tested for null; checkHeaderFooter is not
                // given it and is called only with the header/footer choice, a position and a
                // check type. The three checks are independent, so up to three -10 results can
                // build up: tester ID on the left, name in the centre and class ID on the right.
                case "q15c02-02":
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (headerNode != null)
                        {
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                resultList.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                resultList.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                resultList.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            }
                        }
                        else
                        {
                            // The file exists but has no w:hdr root. This is reported separately
                            // from a missing file ("找不到頁首資料" rather than "找不到頁首").
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "header";
                            resultInfo.ErrMsg = "找不到頁首資料";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                    }
                    else
                    {
                        ResultInfo resultInfo = new ResultInfo();
                        resultInfo.TotalScores = -10;
                        resultInfo.location = "header";
                        resultInfo.ErrMsg = "找不到頁首";
                        resultList.Add(resultInfo);
                        return resultList;
                    }
                    break;

                // Footer content. The date is expected on the left in DateType.Type1 and the page
                // number in the centre in PageNumType.Type1. Each failure adds its own -10, so the
                // case gives zero to two results.
                case "q15c02-03":
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");

                        if (footerNode != null)
                        {
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
                            {
                                resultList.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            {
                                resultList.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                            }
                        }
                        else
                        {
                            // A footer part with no w:ftr root gets the same message and location
                            // as a missing footer file.
                            ResultInfo resultInfo = new ResultInfo();
                            resultInfo.TotalScores = -10;
                            resultInfo.location = "footer";
                            resultInfo.ErrMsg = "找不到頁尾";
                            resultList.Add(resultInfo);
                            return resultList;
                        }
                    }
                    else
                    {
                        ResultInfo resultInfo = new ResultInfo();
                        resultInfo.TotalScores = -10;
                        resultInfo.location = "footer";
                        resultInfo.ErrMsg = "找不到頁尾";
                        resultList.Add(resultInfo);
                        return resultList;
                    }
                    break;
            }
            return resultList;
        }

        /// <summary>
        /// Body-content checks for the q15c03 steps, run on rootNode. Some cases walk only
        /// rootNode.subnodes, the top-level paragraphs, while others use the SearchNodes helpers on
        /// the whole subtree. Each case returns its own list, and the final return covers IDs with
        /// no matching case.
        /// </summary>
        private static List<ResultInfo> q15c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                // Checks the eastAsia font of the body paragraphs, each found by its full text,
                // against the ampersand-joined font value at size 12 with -5. Every returned
                // ResultInfo is added whatever its outcome, so this case always gives exactly
                // eight entries, and any pass or fail is carried inside each entry.
                case "q15c03-01":
                    // temp is declared in this section. Because all switch sections share one
                    // scope, later cases assign and reuse the same variable.
                    ResultInfo temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "隨著微軟的桌面文書處理軟體及視窗作業系統的全面滲透下，企業內部乃自然浮現出NT網路的影子，從而進一步逐漸取代了原本以NetWare為主軸的網路應用和管理。在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬NT作為對微軟的攻擊主力不放。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "為什麼要把NT Server加到NetWare的網路環境中呢？NT Server到底提供了怎麼樣的吸引力，讓公司內部打算採用或測試使用NT網路呢？其理由不外乎是：", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "一、　結合各式功能強大的應用伺服器，而且可以很自然地把這些伺服器的安全、應用程式開發和管理等，透過NT管理工具來緊密結合，發揮網路的最大效益。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "二、　提供一致的登入及使用環境，讓目前各式的微軟桌面作業系統可以集中帳號管理、資源管理，並維持高安全性、高容錯性的網路基礎環境及一致的視窗操作模式，方便使用者使用網路資源及共享設備。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "三、　提供簡單方便的撥接網路功能，方便在外洽談商務。旅行者可隨時隨地經由電話網路，撥入公司網路或網際網路存取任何地方的訊息，而且Microsoft RAS NetBios Gateway的功能，讓使用者不必理會RAS Server所接之內部網路以何種傳輸協定（Transport Protocal）來相互溝通，依然可存取其上之任何資源，安全性自不在話下。其他如callback功能、加密的特性等，一般撥接網路該有的功能一應俱全，簡單方便的設定及操作方式更是令人讚賞。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "四、　延伸檔案及列印服務至二種作業平台，使得用戶端（client）可以方便地使用到NT網路及NetWare網路的檔案和列印服務，兼具二者的各自優點，同時也透通了二者的隔閤，共享資源。逐漸轉移至NT網路作業平台，讓用戶端不管是應用軟體、文書處理、系統管理等通通溶入同一家族的一致環境中，架構出共同的使用介面，以緊密結合視窗網路環境，充分利用其網路功能。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟的這三個階段及其搭配的產品，除DSMN和FPNW是ADD-ON外加須購買的軟體外，其餘都內含在NT Server的O. S. 軟體光碟裏，以下我們就針對這些產品的安裝、設定及使用一一說明。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    resultList.Add(temp);
                    return resultList;

                // Checks the ascii font (Arial, size 12) of the top-level paragraphs. A table must
                // exist first; without one, the case adds a single -10 and stops, and the table is
                // not otherwise used.
                case "q15c03-02"://需求檔案是否修改
                    TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode == null)
                    {
                        temp = new ResultInfo("找不到段落", -10, "");
                        resultList.Add(temp);
                        return resultList;
                    }
                    // FindAll runs over the direct children only, so paragraphs inside table
                    // cells, for example, are not checked here.
                    List<TORSALIONode> paragraphList = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));

                    string tempStr = "";
                    // The DSMN paragraph is left out through IsSimiliar below; its own fonts (標楷體
                    // and Arial) are checked in q15c03-08.
                    tempStr = @"Microsoft for NetWare目錄服務管理員是微軟NT Server上的外掛服務產品，它提供了NT網域上的主要網域去同步並管理NetWare 3.x Bindery為主的Server上的帳號資料庫，安裝後僅提供單向同步，也就是由PDC上去同步NetWare，在NetWare Server上所建的帳號並不會同步到NT來。安裝NT Server PDC上須有NWLink IPX/SPX傳輸協定和GSNW，且最好能安裝NT 4.0 Service Pack 2以上，安裝時出現的二個選項DSMN及DSMN的管理工具，說明了DSMN的管理工作可在網域的任一成員上安裝，而DSMN當然一定要在PDC上。";

                    for (int i = 0; i < paragraphList.Count; i++)
                    {
                        string pText = TORSALIONodeHelper.getNodeText(paragraphList[i]);
                        //如果不為空段落 如果不包含【題組】 檢查 不是原文
                        if (pText.Contains("題組") == false && pText != "" && TORSALIONodeHelper.IsSimiliar(pText, tempStr) == false)
                        {
                            // CheckRunOneFont gives three flags: Chinese font, English font and
                            // size. Any false flag leads to a second check, and a deduction is
                            // made only when NewCheckFont also returns a non-empty string.
                            FontError error = TORSALIONodeHelper.CheckRunOneFont(paragraphList[i], "w:ascii", "Arial", 12);
                            if (!error.IsChineseFontCorrect || !error.IsEnglishFontCorrect || !error.IsFontSizeCorrent)
                            {
                                if (TORSALIONodeHelper.NewCheckFont(paragraphList[i], "w:ascii", "Arial", 12).Length>0)
                                if (pText.Contains("題組") == false)
                                {
                                    string parastr = pText;
                                    // The message quotes at most the first 17 characters of the
                                    // paragraph. A 40-character paragraph shows 17 characters plus
                                    // "...", while a 10-character one is shown in full. Each
                                    // failing paragraph costs -5 and carries its paragraph number.
                                    temp = new ResultInfo("【" + parastr.Substring(0, parastr.Length < 17 ? parastr.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(paragraphList[i]));

                                    resultList.Add(temp);
                                }
                            }
                        }
                    }
                    return resultList;
                // Paragraph formats of four body paragraphs at -5 per problem. All four share no
                // left or right indent, no hanging indent and no character border or shading. They
                // differ in these ways: the first has firstline=2 and no paragraph border or
                // shading; the second requires paragraph border and shading; the third requires
                // italic; the fourth requires underline and no first-line indent.
                case "q15c03-03":
                    // mergeResultList adds the results from checkParagraphFormat into resultList,
                    // so the four calls build up one list in this order.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "隨著微軟的桌面文書處理軟體及視窗作業系統的全面滲透下，企業內部乃自然浮現出NT網路的影子，從而進一步逐漸取代了原本以NetWare為主軸的網路應用和管理。在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬NT作為對微軟的攻擊主力不放。", -5,
                        new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd","nobold","nocolor","nostrike","novertalign" }));

                    // This is the only paragraph of the four that must have a paragraph border
                    // ("paraborder") and paragraph shading ("parashd").
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                      "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", -5,
                      new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "paraborder", "parashd","nobold","nocolor","nostrike","novertalign" }));

                    // "italic" replaces "noitalic" here, so this question paragraph must be italic
                    // and otherwise plain.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "為什麼要把NT Server加到NetWare的網路環境中呢？NT Server到底提供了怎麼樣的吸引力，讓公司內部打算採用或測試使用NT網路呢？其理由不外乎是：", -5,
                        new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd" ,"nobold","nocolor","nostrike","novertalign"}));

                    // This closing paragraph must be underlined and have no first-line indent,
                    // unlike the three above.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                  "微軟的這三個階段及其搭配的產品，除DSMN和FPNW是ADD-ON外加須購買的軟體外，其餘都內含在NT Server的O. S. 軟體光碟裏，以下我們就針對這些產品的安裝、設定及使用一一說明。", -5,
                        new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" ,"nobold","nocolor","nostrike","novertalign"}));
                    return resultList;
                // Counts document parts: non-blank top-level paragraphs, tables and pictures. Each
                // count that is off adds -10, and all three counts can fail together.
                case "q15c03-04":
                    int sc = 0;
                    List<TORSALIONode> paragraphs = new List<TORSALIONode>();
                    for (sc = 0; sc < rootNode.subnodes.Count; sc++)
                    {
                        if (rootNode.subnodes[sc].name == "w:p")
                        {
                            paragraphs.Add(rootNode.subnodes[sc]);
                        }
                    }
                    int pcount = 0;
                    int ncount = 0;
                    int tc = 0;
                    for (int j = 0; j < paragraphs.Count; j++)
                    {
                        string t = TORSALIONodeHelper.getNodeText(paragraphs[j]);
                        // A paragraph counts only if it is non-blank after Trim and does not
                        // contain "題組". For example, a title, nine body paragraphs and any number
                        // of blank spacer paragraphs give pcount 9, which passes.
                        if (t.Trim() != "" && t.Contains("題組") == false)
                        {
                            pcount++;
                        }
                    }
                    if (pcount != 9)
                    {
                        ResultInfo reTemp = new ResultInfo("【段落數不正確】，應為：5個段落", -10, "");
                        resultList.Add(reTemp);
                    }
                    // The table count is skipped when the static TORSALIONodeHelper.StepId
                    // contains "C01" in any case. StepId is read from the helper and is separate
                    // from the scriptId argument.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> tableList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tableList.Count != 1)
                        {
                            ResultInfo reTemp = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tableList.Count + "個表格", -10, "");
                            resultList.Add(reTemp);
                        }
                    }

                    // a:graphic elements stand for pictures here, and exactly one must be present
                    // anywhere under rootNode.
                    List<TORSALIONode> pictures = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (pictures.Count != 1)
                    {
                        ResultInfo reTemp = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + pictures.Count + "張圖片", -10, "");
                        resultList.Add(reTemp);
                    }
                    return resultList;
                // Title text. The first paragraph containing "題組" is treated as the title; if
                // there is none, the case deducts -24, the same amount as eight differing
                // characters below.
                case "q15c03-05":
                    TORSALIONode title = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (title == null)
                    {
                        ResultInfo reTemp = new ResultInfo("標題應為【題組十五　參考答案】", -24, "");
                        resultList.Add(reTemp);
                    }
                    else
                    {
                        // The title text is built by joining the value of every w:t under the
                        // title paragraph.
                        List<TORSALIONode> titleRs = TORSALIONodeHelper.SearchNodesByName(title, "w:t");
                        string t = "";
                        for (int i = 0; i < titleRs.Count; i++)
                        {
                            t += titleRs[i].value;
                        }
                        // compareText charges -3 for each difference, so dividing its absolute
                        // score by 3 gives the number of differences. When there is any
                        // difference, the deduction is 3 per difference. For example, 8
                        // differences cost -24, the same as the -24 for a missing title, since the
                        // expected text "題組十五參考答案" is also 8 characters.
                        int count = Math.Abs(TORSALIONodeHelper.compareText(t, "題組十五參考答案", -3).TotalScores) / 3;
                        if (count > 0)
                        {
                            // The deduction uses count * 3 rather than the raw compareText score,
                            // and the location is the title's paragraph number.
                            ResultInfo reTemp = new ResultInfo("標題應為【題組十五　參考答案】", -count * 3, TORSALIONodeHelper.getParagraphNum(title));
                            resultList.Add(reTemp);
                        }
                    }
                    return resultList;
                // Title format. A missing title costs -10. Otherwise two checks follow: the
                // eastAsia font at size 16, and centred alignment with character border and
                // shading but no indents, underline, italic or paragraph border or shading.
                case "q15c03-06":
                    TORSALIONode title2 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (title2 == null)
                    {
                        ResultInfo reTemp = new ResultInfo("檢查標題格式 -找不到標題【題組十五　參考答案】", -10, "");
                        resultList.Add(reTemp);
                    }
                    else
                    {
                        // The two ifs without braces nest, so the -10 is added only when CheckFont
                        // fails and NewCheckFont also reports something.
                        if (!TORSALIONodeHelper.CheckFont(title2, "w:eastAsia", "新細明體&細明體", 16))
                        if (TORSALIONodeHelper.NewCheckFont(title2, "w:eastAsia", "新細明體&細明體", 16).Length > 0)//加這判斷為了避免重覆扣分
                        {
                            resultList.Add(new ResultInfo("標題【題組十五　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(title2)));
                        }

                        // checkParagraphFormat finds the paragraph again by the text "題組十五"
                        // instead of using title2, and charges -10 per problem.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十五", -10, new string[]{"jc=center","noleft","noright","nohanging","nofirstline",
                             "nounderline","noitalic","charborder","charshad","noparaborder","noparashd"}));
                    }
                    return resultList;
                // Has two independent parts. First, the DSMN paragraph's text is compared with the
                // expected text. Second, every 【 or 】 left anywhere in the document is counted.
                case "q15c03-07":
                    int u = 0;
                    // ss is the full expected paragraph. Its length times 3 is the deduction when
                    // the paragraph cannot be found, at 3 points per character.
                    string ss = @"Microsoft for NetWare目錄服務管理員是微軟NT Server上的外掛服務產品，它提供了NT網域上的主要網域去同步並管理NetWare 3.x Bindery為主的Server上的帳號資料庫，安裝後僅提供單向同步，也就是由PDC上去同步NetWare，在NetWare Server上所建的帳號並不會同步到NT來。安裝NT Server PDC上須有NWLink IPX/SPX傳輸協定和GSNW，且最好能安裝NT 4.0 Service Pack 2以上，安裝時出現的二個選項DSMN及DSMN的管理工具，說明了DSMN的管理工作可在網域的任一成員上安裝，而DSMN當然一定要在PDC上。";
                    // The expected text, split into eleven fragments, is passed to
                    // SearchParagraph, and a null result is treated as the paragraph not being
                    // found.
                    TORSALIONode testnode = TORSALIONodeHelper.SearchParagraph(rootNode, @"Microsoft for NetWare目錄服務管理員是微軟", @"NT Server上的外掛服務產品，它提供了NT網域上",
                        "的主要網域去同步並管理NetWare 3.x Bindery", "為主的Server上的帳號資料庫，安裝後僅提",
                        "供單向同步，也就是由PDC上去同步NetWare", "，在NetWare Server上所建的帳號並不會同步到",
                        "NT來。安裝NT Server PDC上須有NWLink IPX/SPX", "傳輸協定和GSNW，且最好能安裝NT 4.0 Service Pack 2", "以上，安裝時出現的二個選項DSMN及DSMN的管理", "工具，說明了DSMN的管理工作可在網域的任一成員上",
                        "安裝，而DSMN當然一定要在PDC上。");
                    if (testnode == null)
                    {
                        temp = new ResultInfo("【Microsoft for NetWare目錄服務管理員是微軟...】找不到段落", -ss.Length * 3, "");
                        resultList.Add(temp);
                    }
                    else
                    {
                        string pp = "";
                        List<TORSALIONode> runnodes = TORSALIONodeHelper.SearchNodesByName(testnode, "w:r");
                        for (int i = 0; i < runnodes.Count; i++)
                        {
                            pp += TORSALIONodeHelper.getNodeText(runnodes[i]);
                        }
                        string ttt = pp;
                        if (ttt == null)
                        {
                            temp = new ResultInfo("【Microsoft for NetWare目錄服務管理員是微軟...】找不到段落", -ss.Length * 3, "");
                            resultList.Add(temp);
                        }
                        else
                        {
                            // compareText is given the found node and charges -3 per difference;
                            // its result is added whatever the score.
                            resultList.Add(TORSALIONodeHelper.compareText(testnode, ss, -3));
                        }
                    }

                    // This part covers every w:p under rootNode, including paragraphs inside
                    // tables.
                    List<TORSALIONode> findStr = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int cm = 0;
                    for (int i = 0; i < findStr.Count; i++)
                    {
                        string pText = "";
                        // For each direct child of the paragraph, only the w:t that
                        // SearchNodeByName returns is appended, so the text is assembled one piece
                        // per child.
                        for (int j = 0; j < findStr[i].subnodes.Count; j++)
                        {
                            TORSALIONode tempNode = TORSALIONodeHelper.SearchNodeByName(findStr[i].subnodes[j], "w:t");
                            if (tempNode != null)
                            {
                                pText += tempNode.value;
                            }
                        }
                        // Each 【 or 】 costs 3, and cm is not reset between paragraphs, so one
                        // combined result is produced. For example, two paragraphs that each keep
                        // a pair of brackets give four characters and -12.
                        for (int j = 0; j < pText.Length; j++)
                        {
                            if ((pText.Substring(j, 1) == "【") || (pText.Substring(j, 1) == "】"))
                            {
                                cm -= 3;
                            }
                        }

                    }
                    if (cm < 0)
                    {
                        temp = new ResultInfo("未刪除【或】符號", cm, "");
                        resultList.Add(temp);
                    }
                    return resultList;
                // Fonts of the DSMN paragraph: the eastAsia font must be 標楷體 and the ascii font
                // Arial, both at size 12. The fragments here are split differently from those in
                // q15c03-07, but they are joined from the same paragraph text.
                case "q15c03-08":
                    //檢查英文字型 標楷體
                    TORSALIONode runnode = TORSALIONodeHelper.SearchParagraph(rootNode, @"Microsoft for NetWare目錄服務管理員是微軟", @"NT Server上的外掛服務產品，它提供了NT網域",
                        "上的主要網域去同步並管理NetWare 3.x Bindery", "為主的Server上的帳號資料庫，安裝後僅提供單向同步",
                        "，也就是由PDC上去同步NetWare，在NetWare Server", "上所建的帳號並不會同步到NT來。安裝NT Server PDC",
                        "上須有NWLink IPX/SPX傳輸協定和GSNW，且最好能安裝", "NT 4.0 Service Pack 2以上，安裝時出現的二個選項",
                        "DSMN及DSMN的管理工具，說明了DSMN的管理工作可在", "網域的任一成員上安裝，而DSMN當然一定要在PDC上。");
                    if (runnode == null)
                    {
                        resultList.Add(new ResultInfo("檢查字型 - 找不到段落【Microsoft for NetWare目錄服務管理員是微軟...】", -10, ""));
                    }
                    else
                    {
                        string return1 = TORSALIONodeHelper.NewCheckFont(runnode, "w:eastAsia", "標楷體", 12);
                        string return2 = TORSALIONodeHelper.NewCheckFont(runnode, "w:ascii", "Arial", 12);
                        string msg = "";
                        // The message starts with the quoted paragraph label only when either
                        // helper returned something; otherwise msg stays empty and nothing is
                        // deducted.
                        if ((return1.Length > 0) || (return2.Length > 0)) msg = "【Microsoft for NetWare目錄服務管理員是微軟...】";
                        // Only the words "中文", "英文" and "大小" in the helper strings pick which
                        // parts are appended, and size is only read from the ascii result.
                        if (return1.Contains("中文")) msg += "中文字型應為標楷體";
                        // A comma is added only when msg does not already end in 】, so the first
                        // appended part follows the label directly. For example, wrong English
                        // font and size give "【...】英文字型應為Arial，字元大小為：12點".
                        if (return2.Contains("英文")) msg += msg.Substring(msg.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (return2.Contains("大小")) msg += msg.Substring(msg.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        // A single -10 covers every problem found. A non-empty helper string
                        // without any of the three keywords still deducts -10, with the message
                        // showing only the label.
                        if (msg.Length > 0)
                        {
                            temp = new ResultInfo(msg, -10, TORSALIONodeHelper.getParagraphNum(runnode));
                            resultList.Add(temp);
                        }
                    }
                    return resultList;
                // Half-width brackets. Each "(" or ")" in a paragraph costs -10, and the paragraph
                // text is built in the same way as in q15c03-07.
                case "q15c03-09":
                    int diffCount = 0;
                    List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < ps.Count; i++)
                    {
                        diffCount = 0;
                        string pText = "";
                        for (int j = 0; j < ps[i].subnodes.Count; j++)
                        {
                            TORSALIONode tempNode = TORSALIONodeHelper.SearchNodeByName(ps[i].subnodes[j], "w:t");
                            if (tempNode != null)
                            {
                                pText += tempNode.value;
                            }
                        }
                        // Only half-width brackets are counted; full-width （） are allowed.
                        for (int j = 0; j < pText.Length; j++)
                        {
                            if ((pText.Substring(j, 1) == "(") || (pText.Substring(j, 1) == ")"))
                            {
                                diffCount -= 10;
                            }
                        }
                        // diffCount is reset for each paragraph. Each paragraph with a
                        // half-width bracket adds a result carrying its own count. For example,
                        // brackets in paragraph 2 (two of them, -20) give one -20 result for
                        // paragraph 2.
                        if (diffCount < 0)
                        {
                            temp = new ResultInfo("所有半形 () 應取代為全形（）", diffCount, TORSALIONodeHelper.getParagraphNum(ps[i]));
                            resultList.Add(temp);
                        }
                    }
                    return resultList;
                // The case replaces "nt" with "NT" and has two checks. The first is that item one
                // got the replacement. The second is that item four's "client" was left unchanged.
                case "q15c03-10":
                    TORSALIONode pNode1 = TORSALIONodeHelper.SearchParagraph(rootNode, @"結合各式功能強大的應用伺服器，而且可以很自然",
                    "地把這些伺服器的安全、應用程式開發和管理等，透過",
                    "NT管理工具來緊密結合，發揮網路的最大效益。");
                    if (pNode1 == null)
                    {
                        resultList.Add(new ResultInfo("找不到段落【結合各式功能強大的應用伺服器，而且可以...】", -10, ""));
                    }
                    else
                    {
                        // checkReplaceString gets the text just before and after the target, the
                        // old value "nt", the new value "NT" and -10. Its result is added whatever
                        // it holds, and nothing is added when the paragraph is missing beyond the
                        // -10 above.
                        ResultInfo temp1 = TORSALIONodeHelper.checkReplaceString(pNode1, "式開發和管理等，透過", "管理工具來緊密結合，發", "nt", "NT", -10);
                        resultList.Add(temp1);
                    }

                    // If this paragraph is not found, no result is added for it.
                    TORSALIONode pNode2 = TORSALIONodeHelper.SearchParagraph(rootNode, @"延伸檔案及列印服務至二種作業平台，使得用戶端",
                        "（client）可以方便地使用到NT網路及NetWare網路的檔案和列印服務",
                        "，兼具二者的各自優點，同時也透通了二者的隔閤，",
                        "共享資源。逐漸轉移至NT網路作業平台，讓用戶端",
                        "不管是應用軟體、文書處理、系統管理等通通溶入同一",
                        "家族的一致環境中，架構出共同的使用介面，以緊密結合視窗",
                        "網路環境，充分利用其網路功能。");
                    if (pNode2 != null)
                    {
                        string pText = TORSALIONodeHelper.getNodeText(pNode2);
                        // String.Contains is case-sensitive and ordinal, so only a "client" turned
                        // into "clieNT" matches and costs -10; the unchanged "client" passes.
                        if (pText.Contains("clieNT"))
                        {
                            temp = new ResultInfo("client中的 nt 不可替代為 NT", -10, TORSALIONodeHelper.getParagraphNum(pNode2));
                            resultList.Add(temp);
                        }
                    }

                    return resultList;


                // Hanging indent of the four numbered items. Each must have a left indent of 2
                // characters, a hanging indent of 3 and no first-line indent, at -5 per problem.
                // Unlike q15c03-03, there are no bold, colour, strike or vertical-alignment flags.
                case "q15c03-11":
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                       "一、　結合各式功能強大的應用伺服器，而且可以很自然地把這些伺服器的安全、應用程式開發和管理等，透過NT管理工具來緊密結合，發揮網路的最大效益。", -5,
                        new string[] { "leftchars=2", "noright", "hanging=3", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "二、　提供一致的登入及使用環境，讓目前各式的微軟桌面作業系統可以集中帳號管理、資源管理，並維持高安全性、高容錯性的網路基礎環境及一致的視窗操作模式，方便使用者使用網路資源及共享設備。", -5,
                     new string[] { "leftchars=2", "noright", "hanging=3", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                      "三、　提供簡單方便的撥接網路功能，方便在外洽談商務。旅行者可隨時隨地經由電話網路，撥入公司網路或網際網路存取任何地方的訊息，而且Microsoft RAS NetBios Gateway的功能，讓使用者不必理會RAS Server所接之內部網路以何種傳輸協定（Transport Protocal）來相互溝通，依然可存取其上之任何資源，安全性自不在話下。其他如callback功能、加密的特性等，一般撥接網路該有的功能一應俱全，簡單方便的設定及操作方式更是令人讚賞。", -5,
                      new string[] { "leftchars=2", "noright", "hanging=3", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                      "四、　延伸檔案及列印服務至二種作業平台，使得用戶端（client）可以方便地使用到NT網路及NetWare網路的檔案和列印服務，兼具二者的各自優點，同時也透通了二者的隔閤，共享資源。逐漸轉移至NT網路作業平台，讓用戶端不管是應用軟體、文書處理、系統管理等通通溶入同一家族的一致環境中，架構出共同的使用介面，以緊密結合視窗網路環境，充分利用其網路功能。", -5,
                      new string[] { "leftchars=2", "noright", "hanging=3", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    return resultList;
                // The separation check for the closing paragraph. The paragraph text and the -10
                // deduction are evident here; the other arguments are passed to checkHasSeperation
                // as they stand.
                case "q15c03-12":
                    string temp1X = "微軟的這三個階段及其搭配的產品，除DSMN和FPNW是ADD-ON外加須購買的軟體外，其餘都內含在NT Server的O. S. 軟體光碟裏，以下我們就針對這些產品的安裝、設定及使用一一說明。";
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkHasSeperation(rootNode, temp1X, 567, 2, true, -10));
                    return resultList;

                // Blank spacer lines. A table must exist first; a missing table gives a single -10
                // whose message says "段落" (paragraph), and the case stops.
                case "q15c03-13":
                    TORSALIONode tableNode1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode1 == null)
                    {
                        temp = new ResultInfo("找不到段落", -10, "");
                        resultList.Add(temp);
                        return resultList;
                    }

                    bool baseSpace18 = false;//判斷是否有預設為18點？如果有預設為18點，才檢查明細

                    // The document-wide paragraph default in word\styles.xml is read; a w:spacing
                    // with w:line="360" there sets baseSpace18. If styles.xml cannot be read as
                    // w:styles, baseSpace18 stays false.
                    TORSALIONode tempnode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (tempnode != null)
                    {
                        TORSALIONode styleNode = TORSALIONodeHelper.SearchNodeByName(tempnode, "w:pPrDefault");
                        if (styleNode != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:spacing", "w:line", "360") != null) baseSpace18 = true;
                        }
                    }

                    // Only top-level paragraphs are collected, so a table between two paragraphs
                    // does not count as a neighbour.
                    List<TORSALIONode> ps1 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            ps1.Add(rootNode.subnodes[i]);
                        }
                    }
                    
                    for (int i = 0; i < ps1.Count; i++)
                    {
                        bool isLine = false;
                        bool haveLast = false;
                        string beforP = "";
                        string afterP = "";
                        // Neighbour text is read only for index 1 through Count-3. For the first
                        // paragraph and the last two, beforP and afterP stay empty, so they are
                        // never flagged. For example, with 10 paragraphs only indexes 1 to 7 can
                        // be flagged.
                        if (i > 0 && i < ps1.Count - 2)
                        {
                            beforP = TORSALIONodeHelper.getNodeText(ps1[i - 1]).Trim();
                            afterP = TORSALIONodeHelper.getNodeText(ps1[i + 1]).Trim();
                        }
                        // A candidate is a blank paragraph whose previous and next paragraphs are
                        // both non-blank.
                        if (TORSALIONodeHelper.getNodeText(ps1[i]).Trim() == "" && beforP != "" && afterP != "")
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ps1[i], "w:spacing", "w:line", "360") == null)//如果不等於 純line space 有可能是 內距
                            {
                                if (TORSALIONodeHelper.SearchAttrByAttrName(ps1[i], "w:spacing", "w:line") != null || baseSpace18 == false)//有línespace沒有值才要扣 沒有預設
                                {
                                    // Each failing blank paragraph costs -10 at its own paragraph
                                    // number. It is flagged when it has a w:line other than 360,
                                    // or when it has no w:line and the style default does not
                                    // supply 360.
                                    ResultInfo reTemp = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(ps1[i]));
                                    resultList.Add(reTemp);
                                }
                            }
                        }
                    }
                    return resultList;
            }
            return resultList;
        }


        /// <summary>
        /// Picture checks: placement, size, position and border for the q15c04 steps.
        /// </summary>
        private static List<ResultInfo> q15c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q15c04-01":
                    // The first body paragraph, split into seven fragments, identifies the
                    // paragraph that the picture must sit in.
                    string[] ss ={"隨著微軟的桌面文書處理軟體及視窗作業系統的全面滲透",
							"下，企業內部乃自然浮現出NT網路的影子，從而進一步逐漸",
							"取代了原本以NetWare為主軸的網路應用和管理。在這個百",
							"家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路",
							"作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨",
							"平台網路作業開發；一個則盯住對手，緊咬",
							"NT作為對微軟的攻擊主力不放。"};

                    // All five results in this case are added whatever they hold, so the list
                    // always has five entries. The first covers wrap-around placement at the upper
                    // right of the first paragraph.
                    ResultInfo temp4 = TORSALIONodeHelper.checkParagraphImagePosition(rootNode,ss, "圖形未以「文繞圖」方式插入第一段右上側", -10);
                    resultList.Add(temp4);
                    // The width is checked against 3 * 2 = 6 and the height below against 2 * 2 =
                    // 4, both in PageDirection.Vertical and each with -10.
                    temp4 = TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 3 * 2, -10);
                    resultList.Add(temp4);
                    temp4 = TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 2 * 2, -10);
                    resultList.Add(temp4);
                    // Horizontal position. The ten accepted forms are passed together with -10.
                    // The vertical check below takes its own ten forms.
                    temp4 = TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:align:column:right", "position:align:margin:outside", "position:posOffset:margin:12.2:12.8", "position:posOffset:page:15.2:15.8", "position:posOffset:column:12.2:12.8", "position:posOffset:character:11.4:12.0", "position:posOffset:leftMargin:15.2:15.8", "position:posOffset:rightMargin:-2.8:-2.2", "position:posOffset:insideMargin:15.2:15.8", "position:posOffset:outsideMargin:-2.8:-2.2");
                    resultList.Add(temp4);
                    temp4 = TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:align:line:top", "position:align:line:inside", "position:posOffset:margin:1.4:1.6", "position:posOffset:page:4.4:4.6", "position:posOffset:paragraph:0.13:0.33", "position:posOffset:line:0.13:0.33", "position:posOffset:topMargin:4.4:4.6", "position:posOffset:bottomMargin:-22.3:-22.1", "position:posOffset:insideMargin:4.4:4.6", "position:posOffset:outsideMargin:4.4:4.6");
                    resultList.Add(temp4);
                    return resultList;

                // Picture border. Only the first w:drawing under rootNode is looked at, and a
                // missing picture or border costs -5.
                case "q15c04-02":
                    int Myvalue = 0;
                    TORSALIONode drawNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (drawNode == null)
                    {
                        ResultInfo temp9 = new ResultInfo("找不到圖片", -5, "");
                        resultList.Add(temp9);
                        return resultList;
                    }
                    // Any a:solidFill anywhere under that drawing counts as a border. Without one,
                    // the -5 is located by getPicture().
                    if (TORSALIONodeHelper.SearchNodeByName(drawNode, "a:solidFill") == null)
                    {
                        ResultInfo temp9 = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        resultList.Add(temp9);
                        return resultList;
                    }
                    return resultList;
            }
            return resultList;
        }
        /// <summary>
        /// Table checks for the q15c05 steps. Each case looks only at the first w:tbl found under
        /// rootNode.
        /// </summary>
        private static List<ResultInfo> q15c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q15c05-01":
                    TORSALIONode tableNode1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode1 == null)
                    {
                        ResultInfo temp = new ResultInfo("找不到表格", -10, "");
                        resultList.Add(temp);
                        return resultList;
                    }
                    // The nearest preceding non-blank paragraph must be the fourth numbered item.
                    // Blank paragraphs are skipped by walking back through earlier w:p siblings.
                    TORSALIONode previousNode = TORSALIONodeHelper.PreviousSibling(tableNode1, "w:p");
                    while (TORSALIONodeHelper.getNodeText(previousNode).Trim() == "")
                    {
                        // If the walk runs out of earlier paragraphs, the table is judged
                        // misplaced at -10 and the case stops there.
                        previousNode = TORSALIONodeHelper.PreviousSibling(previousNode, "w:p");
                        if (previousNode == null)
                        {
                            ResultInfo reTemp = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode1));
                            resultList.Add(reTemp);
                            return resultList;
                        }
                    }

                    // A wrong neighbour costs -10, but the case goes on to check the columns.
                    if (!TORSALIONodeHelper.getNodeText(previousNode).Contains("延伸檔案及列印服務至二種"))
                    {
                        ResultInfo reTemp = new ResultInfo("表格所在位置錯誤，應位於【四、　延伸檔案及列印服務至二種作業平台，使得用戶端...】段落後", -10, TORSALIONodeHelper.getTableNum(tableNode1));
                        resultList.Add(reTemp);
                    }

                    // Without w:tblGrid the column checks cannot run, so the case adds -10 and
                    // returns.
                    TORSALIONode gridNode = TORSALIONodeHelper.SearchNodeByName(tableNode1, "w:tblGrid");
                    if (gridNode == null)
                    {
                        ResultInfo reTemp = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode1));
                        resultList.Add(reTemp);
                        return resultList;
                    }
                    List<TORSALIONode> columnNodes = TORSALIONodeHelper.SearchNodesByName(gridNode, "w:gridCol");
                    // Exactly two w:gridCol entries are required; any other count costs -10 and
                    // checking continues.
                    if (columnNodes.Count != 2)
                    {
                        ResultInfo reTemp = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode1));
                        resultList.Add(reTemp);
                    }
                    float width = 0;
                    for (int i = 0; i < columnNodes.Count; i++)
                    {
                        // Each column without a w:w attribute adds its own -10. Convert.ToInt32
                        // throws FormatException when the value is not an integer.
                        TORSALIOAttribute attr = columnNodes[i].attributes.Find(columnNodes[i].ByAttrName("w:w"));
                        if (attr == null)
                        {
                            ResultInfo reTemp = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tableNode1));
                            resultList.Add(reTemp);
                        }
                        else
                        {
                            width += Convert.ToInt32(attr.value);
                        }
                    }
                    // checkTable is given the single rule "cm=15.01;1" with -10 per problem.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTable(tableNode1, -10,
                            new string[] { "cm=15.01;1" }));

                    return resultList;
                // Cell fonts for rows 1 to 6 and columns 1 to 2. A cell can cost -10 for a wrong
                // Arial ascii font and -10 for a wrong eastAsia font, so up to -20 per cell.
                case "q15c05-02":
                    int fontCount = 0;
                    TORSALIONode tableNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode2 == null)
                    {
                        ResultInfo temp = new ResultInfo("找不到表格", -10, "");
                        resultList.Add(temp);
                        return resultList;
                    }
                    for (int sc11 = 1; sc11 <= 6; sc11++)
                    {
                        for (int spc = 1; spc <= 2; spc++)
                        {
                            TORSALIONode cellNode = TORSALIONodeHelper.getTableCell(tableNode2, sc11, spc);
                            if (cellNode == null)
                            {
                                // The break leaves only the column loop, so a missing cell moves
                                // straight to the next row. For example, in a merged first row,
                                // cell (1,2) returns null and row 2 is checked next.
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(cellNode) == "")
                            {
                                // An empty cell also ends that row's scan, so any cell to its
                                // right is not checked.
                                break;
                            }
                            if (!TORSALIONodeHelper.checkCellFont(cellNode, "w:ascii", "Arial", 12))
                            {
                                // The location is the table number reported for the cell node,
                                // which is fetched again here.
                                ResultInfo temp = new ResultInfo("儲存格第" + sc11 + "列第" + spc + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode2, sc11, spc)));
                                resultList.Add(temp);
                            }
                            if (!TORSALIONodeHelper.checkCellFont(cellNode, "w:eastAsia", "細明體&新細明體", 12))
                            {
                                ResultInfo temp = new ResultInfo("儲存格第" + sc11 + "列第" + spc + "欄中文字體應為細明體或新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode2, sc11, spc)));
                                resultList.Add(temp);
                            }
                        }
                    }
                    return resultList;
                // Cell layout and alignment. Cell (1,1) must span two grid columns with shading
                // and centred "旅遊證件". Row 2 cells must be centred, and rows 3 to 6 left-aligned,
                // with no merges, shading or diagonal borders, at -10 per problem.
                case "q15c05-03":
                    TORSALIONode tableNode3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode3 == null)
                    {
                        resultList.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return resultList;
                    }
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 1, 1, -10, new string[]
                {"novmerge","gridspan=2","shd","notl2br","notr2bl","paragraph=旅遊證件,jc~center"}));
                    // Bold is judged only by a w:b element anywhere in the title paragraph inside
                    // the table.
                    TORSALIONode pNode = TORSALIONodeHelper.SearchParagraph(tableNode3, "旅遊證件");
                    if (pNode != null)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(pNode, "w:b") == null)
                        {
                            resultList.Add(new ResultInfo("表格標題【旅遊證件】應為：粗體", -10, TORSALIONodeHelper.getParagraphNum(pNode)));
                        }
                    }
                    else
                    {
                        // A missing "旅遊證件" paragraph costs -10 in addition to anything
                        // checkTableCell reported for cell (1,1).
                        resultList.Add(new ResultInfo("檢查格式 - 找不到段落【旅遊證件】", -10, TORSALIONodeHelper.getParagraphNum(pNode)));
                    }

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 2, 1, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=必備證件,jc~center" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 2, 2, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=申辦護照,jc~center" }));

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 3, 1, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=一、護照,jc~left" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 3, 2, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=一、身分證正本,jc~left" }));

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 4, 1, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=二、身分證影本,jc~left" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 4, 2, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=二、二吋近照三張,jc~left" }));

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 1, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=三、二吋近照一張,jc~left" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 2, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=三、戶口名簿,jc~left" }));

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 6, 1, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=四、公司及住家地址、電話,jc~left" }));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode3, 6, 2, -10, new string[]
                { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=四、男性需附退伍令,jc~left" }));
                    return resultList;


                // Row and cell counts. 6 w:tr and 11 w:tc are required, since 11 = 1 merged title
                // cell plus 5 rows of 2 cells. Each count that is off adds -10.
                case "q15c05-04":
                    TORSALIONode tableNode4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode4 == null)
                    {
                        ResultInfo temp = new ResultInfo("找不到表格", -10, "");
                        resultList.Add(temp);
                        return resultList;
                    }
                    List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tr");
                    if (rows.Count != 6)
                    {
                        ResultInfo reTemp = new ResultInfo("表格列數不正確，應為：3列", -10, TORSALIONodeHelper.getTableNum(tableNode4));
                        resultList.Add(reTemp);
                    }
                    List<TORSALIONode> cols = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tc");
                    if (cols.Count != 11)
                    {
                        ResultInfo reTemp = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(tableNode4));
                        resultList.Add(reTemp);
                    }

                    return resultList;


                // Cell text. A missing table costs -73 * 3 = -219, which is 3 points for each of
                // the 73 characters the message says are lost. Otherwise each of the eleven cells
                // is compared with its expected text at -10.
                case "q15c05-05":
                    TORSALIONode tableNode5 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode5 == null)
                    {
                        ResultInfo reTemp = new ResultInfo("找不到表格，遺失73個字", -73 * 3, "");
                        resultList.Add(reTemp);
                        return resultList;
                    }
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 1, 1, -10, new string[]
                       {"text=旅遊證件"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 2, 1, -10, new string[]
                       {"text=必備證件"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 2, 2, -10, new string[]
                       {"text=申辦護照"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 3, 1, -10, new string[]
                       {"text=一、護照"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 3, 2, -10, new string[]
                       {"text=一、身分證正本"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 4, 1, -10, new string[]
                       {"text=二、身分證影本"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 4, 2, -10, new string[]
                       {"text=二、二吋近照三張"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 5, 1, -10, new string[]
                       {"text=三、二吋近照一張"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 5, 2, -10, new string[]
                       {"text=三、戶口名簿"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 6, 1, -10, new string[]
                       {"text=四、公司及住家地址、電話"}));
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode5, 6, 2, -10, new string[]
                       {"text=四、男性需附退伍令"}));

                    return resultList;
            }
            return resultList;
        }


    }
}
