/*
 * Scores one exam question group against an unpacked word-processing answer document and returns
 * ResultInfo entries that carry a negative score, an error message and a location. Check cuts the
 * lower-cased step ID to its first six characters to pick one of four group methods, and each
 * group method switches again on the whole lower-cased ID to run one scripted check against
 * StartNode. Header, footer and style checks read XML parts from disk under the shared static
 * TORSALIONodeHelper.filePath, and one check reads the shared StepId, so both must be set before
 * Check is called. An empty list means nothing was deducted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.SelleVan.Detail;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Holds only static methods and no fields; all shared state the checks read lives on
    /// TORSALIONodeHelper.
    /// </summary>
    public class Check_W08
    {
        /// <summary>
        /// StepDetailQuestionID selects the check and StartNode is the root whose direct children
        /// include the body paragraphs. The list built by the chosen group method is returned as it
        /// is, so callers see the deductions in the order that method ran its checks.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> res = new List<ResultInfo>();
            // The ID must be at least six characters long, otherwise Substring throws
            // ArgumentOutOfRangeException before any check runs; a null ID throws at ToLower. For
            // "Q08C03-07" the prefix is "q08c03", so the call goes to q08c03, which is handed the
            // full, untouched ID.
            string sq = StepDetailQuestionID.ToLower().Substring(0, 6);
            switch (sq)
            {
                case "q08c02":
                    return q08c02(StepDetailQuestionID, StartNode);
                case "q08c03":
                    return q08c03(StepDetailQuestionID, StartNode);
                case "q08c04":
                    return q08c04(StepDetailQuestionID, StartNode);
                case "q08c05":
                    return q08c05(StepDetailQuestionID, StartNode);
            }
            // Reached only for a prefix with no case. res is never filled, so an unrecognised
            // group returns an empty list, which a caller cannot tell apart from a passing result.
            return res;
        }

        /// <summary>
        ///檢查預設版型
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q08c02(string scriptId, TORSALIONode rootNode)
        {
            // Each q08c02 case ends in one of three ways: an early return after the first failure,
            // a break with zero or more deductions added, or the default branch, which adds
            // nothing for an unknown ID.
            List<ResultInfo> resList = new List<ResultInfo>();

            // Like the other groups, this switch lower-cases scriptId before comparing, so its
            // cases match whatever the case of the ID.
            switch (scriptId.ToLower())
            {
                // Both the first footer part and the first header part must exist in the word
                // folder of the unpacked package; only footer1.xml and header1.xml are looked at,
                // so header or footer parts stored under other names are not examined. If either
                // file is missing the else branch below records a single -10.
                case "q08c02-01":
                    //01-01.請檢查是否啟用頁首頁尾
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml") && System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        // getNode parses the part and returns the node named by its second
                        // argument, here the footer root; a null result stops the case at -10
                        // before the header is even read.
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");//讀取頁尾內容
                        if (footerNode == null)
                        {
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                            return resList;
                        }

                        // The header root is read only after the footer root succeeded, so a
                        // document lacking both reports just the footer.
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");//讀取頁首內容
                        if (headerNode == null)
                        {
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "header", ErrMsg = "找不到頁首" });
                            return resList;
                        }

                        // Each test runs the ASCII font check first and the East Asian check only
                        // if that passes, because || short-circuits; both ask for size 10 and the
                        // face names given here. One -10 covers any failure, and the return means
                        // the footer fonts are then not tested, so this case yields at most one
                        // deduction.
                        if (!TORSALIONodeHelper.CheckFont(headerNode, XmlNS.ascii, "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(headerNode, XmlNS.eastAsia, "新細明體&細明體", 10))
                        {
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "header", ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman" });
                            return resList;
                        }

                        // Reached only when the header fonts passed, so a document with wrong
                        // fonts in both parts is reported for the header alone.
                        if (!TORSALIONodeHelper.CheckFont(footerNode, XmlNS.ascii, "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footerNode, XmlNS.eastAsia, "新細明體&細明體", 10))
                        {
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "footer", ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman" });
                            return resList;
                        }
                    }
                    else
                    {
                        // The same footer location and message are used whichever of the two files
                        // is missing.
                        resList.Add(new ResultInfo() { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                        return resList;
                    }
                    // Reaching this break means all four font checks passed and resList is still
                    // empty.
                    break;
                case "q08c02-02":
                    // Unlike the -01 case, the three position checks here do not return early:
                    // each failure adds its own -10, so a header missing all three items scores
                    // -30 in three separate entries.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        // headerrootNode is used only to prove the header part parses; the
                        // checkHeaderFooter calls below take no node argument and locate the
                        // header content themselves.
                        TORSALIONode headerrootNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");//讀取頁首內容
                        if (headerrootNode != null)
                        {
                            // The left position must hold the tester ID, the centre the page
                            // number in the form chosen by PageNumType.Type1, and the right the
                            // class ID; the message strings describe each expected item to the
                            // examinee.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left,
                                TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                resList.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center,
                                TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            {
                                resList.Add(new ResultInfo("【頁碼】不正確，應為：第x頁", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right,
                                TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                resList.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            }
                        }
                        else
                        {
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "header", ErrMsg = "找不到頁首資料" });
                            return resList;
                        }
                    }
                    else
                    {
                        resList.Add(new ResultInfo() { TotalScores = -10, location = "header", ErrMsg = "找不到頁首" });
                        return resList;
                    }
                    break;
                case "q08c02-03":
                    // Same pattern as the header case, for the footer: the name is expected at the
                    // left and the date, in the form chosen by DateType.Type1, at the right,
                    // giving up to two independent -10 entries.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml"))
                    {
                        TORSALIONode footerrootNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");//讀取頁尾內容
                        if (footerrootNode != null)
                        {
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left,
                                TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                resList.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right,
                                TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
                            {
                                resList.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                            }
                        }
                        else
                        {
                            // A footer part that exists but yields no w:ftr root gets the same
                            // message and location as a missing file.
                            resList.Add(new ResultInfo() { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                            return resList;
                        }
                    }
                    else
                    {
                        resList.Add(new ResultInfo() { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                        return resList;
                    }
                    break;
                default:
                    break;
            }
            // Also reached through the default branch, so an unknown q08c02 ID returns an empty
            // list.
            return resList;
        }

        /// <summary>
        /// Fifteen scripted checks on body text fonts, paragraph formats, counts of paragraphs,
        /// tables and pictures, the title, bracket and parenthesis clean-up, blank-line spacing and
        /// the column layout of the fourth paragraph. Checks that find a paragraph by its exact
        /// text only succeed once the examinee has typed and merged it as expected, so one text
        /// error can also cost points in font and format checks that search for the same paragraph.
        /// There is no default branch; an unknown ID falls through to the final return with an
        /// empty list.
        /// </summary>
        private static List<ResultInfo> q08c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resList = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                //格式檢查
                case "q08c03-01":
                    // Each checkParagraphFont call is handed the paragraph text, the East Asian
                    // font attribute, the accepted face names, size 12 and a -5 deduction, and its
                    // one returned ResultInfo is added directly. Unlike the mergeResultList calls
                    // in later cases, this adds an entry per paragraph whatever its outcome, so
                    // this case always yields at least ten entries.
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路〈Internet〉的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP〈Internet Service Provider〉業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。本文即是針對有線電視數據機的原理、標準、產品市場概況以及未來發展策略一一作說明。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "就目前浮現出來的服務型態來看，有線電視數據機至少可應用於下列四個層面：", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "●　網際網路存取：如電子郵件、檔案傳輸以及全球資訊網〈WWW〉。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "●　資訊服務：如線上購物、Internet Fax、網路銀行等。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "●　工作：如視訊會議。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "●　教育：如遠距教學。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "首先有線電視數據機必須搭配有線電纜網路系統，我們來看看這套網路系統，並檢視有線電視數據機如何達成上述的資訊服務。有線電纜網路系統包含三個部分：", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    // Only the first sentence of this paragraph is searched; the -03 case shows
                    // the expected paragraph continuing past it, and runs beyond the found range
                    // are not font-checked here. With true as the last argument, SearchParagraph
                    // returns a ParaSourceData whose ParaNode is the containing paragraph and
                    // whose wtStart and wtEnd mark the runs holding the searched text.
                    ParaSourceData pFirst = TORSALIONodeHelper.SearchParagraph(rootNode, "一、頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。", true);
                    // FontName is set once and not reassigned in this case, so the label in the
                    // message below always comes out as the Chinese-font wording.
                    string FontName = XmlNS.eastAsia;
                    if (pFirst != null)
                    {
                        // The run list holds every w:r under the found paragraph, and wtStart and
                        // wtEnd are used as indices into it; the loop checks runs wtStart through
                        // wtEnd - 1. Each failing run adds its own -5, so a sentence spread over
                        // three wrongly formatted runs costs -15 in three entries with the same
                        // message and paragraph number.
                        List<TORSALIONode> FirstttNodeList = TORSALIONodeHelper.SearchNodesByName(pFirst.ParaNode, "w:r");
                        for (int i = pFirst.wtStart; i < pFirst.wtEnd; i++)
                        {
                            if (!TORSALIONodeHelper.CheckFont(FirstttNodeList[i], XmlNS.eastAsia, "細明體&新細明體", 12))
                            {
                                resList.Add(new ResultInfo("段落【一、頭端：傳統有線電視系統的頭端部分只提供單..."
                                        + "】" + ((FontName == XmlNS.eastAsia) ? "中文" : "英文") + "字型格式不正確", -5, TORSALIONodeHelper.getParagraphNum(pFirst.ParaNode)));
                            }
                        }
                    }
                    else
                    {
                        // A missing first sentence costs a flat -5, the same as one bad run.
                        resList.Add(new ResultInfo("找不到段落【一、頭端：傳統有線電視系統的頭端部分只提供單...】", -5, ""));
                    }

                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "二、網路：傳輸系統所採用的雙向HFC網路是指雙向混合式光纖同軸電纜〈Hybrid Fiber Coax：HFC〉。簡單來說，它的網路拓蹼呈樹狀分支，頭端位於根部、用戶端大部分分佈在末端，而其上的放大器及光電轉換器都是雙向的，所以能支援雙向傳輸。採用這種傳輸系統主要是因為上行頻道上的雜訊會累積，若以光纖做為長距離主軸，能減低雜訊的影響。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "三、用戶端：再來看看用戶端設備，其中包含了有線電視數據機以及個人電腦。有線電視數據機的傳輸速度，在下行頻道可高達30 Mbps〈64QAM〉，在上行方面亦可達到10 Mbps〈QPSK〉。目前的設計以非對稱設計比較符合時宜，因為目前網際網路存取多半是下載的資料量較大，而上行回傳資料通常只是一些控制指令或存取要求。不過對稱式的設計也有其市場需求，例如視訊會議。在此情況下，與有線電視數據機相連的是一部電腦，採用的介面一端是10 Base-T連接電腦，目前大部分的產品都採用IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以在相同的HFC網路中，有線電視數據機可以相互連結，只是必須上行至頭端，再下行至其他數據機。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    resList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是Mbps，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 Mbps、上行頻道頻寬為2.56 Mbps，其餘依此類推。如前段所描述，非對稱式適用於一般網際網路存取，對稱式數據機則適用於視訊會議這類雙向資料量相當的服務。由表可知，採用64QAM作為上行傳輸的調變方式可以說是一個共識，各產品的頻譜配置也相去不遠。目前，日本大廠正積極研發此產品，約落後美國廠商兩季左右。國內則已經有交通大學電信工程系開發出雛型機。此外新竹科學園區的力宜科技〈前東怡科技〉及工研院電通所也正遵循MCNS所訂的規格開發數據機。", XmlNS.eastAsia, "細明體&新細明體", 12, -5));
                    break;
                case "q08c03-02":
                    // The whole case depends on a table being present under rootNode; without one
                    // it returns at once with -10, so no paragraph fonts are checked for that
                    // document.
                    TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (tbl == null)
                    {
                        ResultInfo res = new ResultInfo("找不到段落", -10, "");
                        resList.Add(res);
                        return resList;
                    }

                    // FindAll with the ByName predicate keeps only direct children of rootNode
                    // named w:p, so paragraphs inside table cells are never visited by the loop
                    // below.
                    List<TORSALIONode> NodeList = rootNode.subnodes.FindAll(rootNode.ByName(XmlNS.p));
                    string TestText = @"有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。";

                    // This search omits the "一、" prefix used in the first case; its match and run
                    // range are consulted only for the paragraph that also holds the continuation
                    // sentence.
                    ParaSourceData p = TORSALIONodeHelper.SearchParagraph(rootNode, "頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。", true);
                    int i2 = 0;
                    while (i2 < NodeList.Count)
                    {
                        string currentText = TORSALIONodeHelper.getNodeText(NodeList[i2]);
                        // Paragraphs containing "題組" are the title, which the -05 and -06 cases
                        // find the same way, and empty paragraphs are blank spacer lines; both are
                        // skipped with no deduction.
                        if (currentText.Contains("題組")||currentText=="") 
                        {
                            i2++;
                            continue;
                        }

                        // Either half of the opening words of the continuation sentence identifies
                        // the paragraph where it meets the 頭端 sentence. For that paragraph only
                        // the runs of the searched sentence are checked, and the loop moves on
                        // without the whole-paragraph check; if p or its ParaNode is null, control
                        // falls through to the general check below instead.
                        if (currentText.Contains("有線電纜網路系統就是提供頭端與用戶") || 
                                currentText.Contains("端之間雙向傳輸的功能，並將數位資料經過調變"))
                        {
                            if (p != null)
                            {
                                if (p.ParaNode != null)
                                {
                                    // nodeP is a temporary paragraph node that is never inserted
                                    // into the document; it exists so the font checkers, which
                                    // take a paragraph, see only runs wtStart through wtEnd
                                    // inclusive.
                                    TORSALIONode nodeP = new TORSALIONode();
                                    nodeP.name = XmlNS.p;

                                    List<TORSALIONode> nodeR = TORSALIONodeHelper.SearchNodesByName(p.ParaNode, XmlNS.r);
                                    for (int iR = p.wtStart; iR <= p.wtEnd; iR++)
                                    {
                                        nodeP.subnodes.Add(nodeR[iR]);
                                    }
                                    FontError fe = TORSALIONodeHelper.CheckRunOneFont(nodeP, XmlNS.ascii, "Arial", 12);
                                    // Two-stage test: CheckRunOneFont returns flags for the East
                                    // Asian font, the English font and the size, and only when
                                    // some flag is false is NewCheckFont run; a non-empty string
                                    // from it confirms the error and adds -5. A paragraph is
                                    // deducted only when both checkers report a problem.
                                    if (!fe.IsChineseFontCorrect || !(fe.IsEnglishFontCorrect && fe.IsFontSizeCorrent))
                                    {
                                        if (TORSALIONodeHelper.NewCheckFont(nodeP, XmlNS.ascii, "Arial", 12).Length > 0)
                                        {
                                            string strTmp = TORSALIONodeHelper.getNodeText(nodeP);
                                            // The message quotes at most the first 17 characters:
                                            // a 40-character text shows characters 0 to 16
                                            // followed by "...", a 10-character one shows all 10.
                                            // The location comes from NodeList[i2], the real
                                            // paragraph, because nodeP has no place in the
                                            // document.
                                            ResultInfo res = new ResultInfo("【" + strTmp.Substring(0, (17 > strTmp.Length) ? strTmp.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(NodeList[i2]));
                                            resList.Add(res);
                                        }
                                    }
                                    i2++;
                                    continue;
                                }
                            }
                        }

                        // Every other non-empty, non-title body paragraph gets the same two-stage
                        // test on the whole paragraph, expecting the ASCII font given here at size
                        // 12; each failing paragraph costs -5, so the total grows with the number
                        // of bad paragraphs.
                        FontError fe2 = TORSALIONodeHelper.CheckRunOneFont(NodeList[i2], XmlNS.ascii, "Arial", 12);
                        if (!fe2.IsChineseFontCorrect || !(fe2.IsEnglishFontCorrect && fe2.IsFontSizeCorrent))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(NodeList[i2], XmlNS.ascii, "Arial", 12).Length > 0)
                            {
                                string strTmp = currentText;
                                ResultInfo res = new ResultInfo("【" + strTmp.Substring(0, (17 > strTmp.Length) ? strTmp.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(NodeList[i2]));
                                resList.Add(res);
                            }
                        }
                        // The index advances on every path through the loop body, here or before a
                        // continue, so the loop always ends after NodeList.Count passes.
                        i2++;
                    }
                    break;
                case "q08c03-03":
                    // Each checkParagraphFormat call takes a paragraph's text, a deduction and a
                    // list of rule tokens, and mergeResultList merges its returned entries into
                    // resList. The first, second and seventh paragraphs share one token set with
                    // "firstline=2" and -5; the four bullet items use "italic" and -10; the three
                    // numbered paragraphs use "nofirstline" and leave out the indent and border
                    // tokens, which the -13 and -14 cases check.
                    TORSALIONodeHelper.mergeResultList(resList,  TORSALIONodeHelper.checkParagraphFormat(rootNode, "近幾年來網際網路〈Internet〉的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP〈Internet Service Provider〉業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。本文即是針對有線電視數據機的原理、標準、產品市場概況以及未來發展策略一一作說明。"
                                                                                                                        , -5,new string[]{"noleft", "noright", "nohanging", "firstline=2", 
                                                                                                                        "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                                                                                        "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "就目前浮現出來的服務型態來看，有線電視數據機至少可應用於下列四個層面："
                                                                                                                        , -5, new string[]{"noleft", "noright", "nohanging", "firstline=2", 
                                                                                                                        "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                                                                                        "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    // The bullet items carry no first-line token here; their indent is checked in
                    // the -12 case by text without the bullet.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　網際網路存取：如電子郵件、檔案傳輸以及全球資訊網〈WWW〉。"
                                                                                                                        , -10, new string[]{"noleft", "noright", "nohanging", 
                                                                                                                        "nounderline", "italic", "nocharborder", "nocharshad",
                                                                                                                        "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　資訊服務：如線上購物、Internet Fax、網路銀行等。"
                                                                                                                        , -10, new string[]{"noleft", "noright", "nohanging", 
                                                                                                                        "nounderline", "italic", "nocharborder", "nocharshad",
                                                                                                                        "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　工作：如視訊會議。"
                                , -10, new string[]{"noleft", "noright", "nohanging", 
                                                    "nounderline", "italic", "nocharborder", "nocharshad",
                                                    "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●　教育：如遠距教學。"
                                , -10, new string[]{"noleft", "noright", "nohanging", 
                                                    "nounderline", "italic", "nocharborder", "nocharshad",
                                                    "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "首先有線電視數據機必須搭配有線電纜網路系統，我們來看看這套網路系統，並檢視有線電視數據機如何達成上述的資訊服務。有線電纜網路系統包含三個部分："
                                                                                                                        , -5, new string[]{"noleft", "noright", "nohanging", "firstline=2", 
                                                                                                                        "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                                                                                        "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    // The expected text is the 頭端 sentence and the continuation sentence together,
                    // so this check can only find the paragraph once both form one paragraph. The
                    // token set leaves out left, right, hanging, paragraph border and paragraph
                    // shading.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一、頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。"
                    , -5, new string[]{"nofirstline", 
                                                    "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                    "nobold", "nocolor", "nostrike", "novertalign"}));
                    // The second numbered paragraph is checked in two pieces through
                    // checkSimParagraphFormat: the heading "二、網路：" with "noitalic" and the body
                    // text with "italic", each at -5, so heading and body are expected to differ
                    // in italics.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "二、網路：", -5, new string[]{"nofirstline", 
                                                    "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                    "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "傳輸系統所採用的雙向HFC網路是指雙向混合式光纖同軸電纜〈Hybrid Fiber Coax：HFC〉。簡單來說，它的網路拓蹼呈樹狀分支，頭端位於根部、用戶端大部分分佈在末端，而其上的放大器及光電轉換器都是雙向的，所以能支援雙向傳輸。採用這種傳輸系統主要是因為上行頻道上的雜訊會累積，若以光纖做為長距離主軸，能減低雜訊的影響。", -5, new string[]{"nofirstline", 
                                                    "nounderline", "italic", "nocharborder", "nocharshad",
                                                    "nobold", "nocolor", "nostrike", "novertalign"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "三、用戶端：再來看看用戶端設備，其中包含了有線電視數據機以及個人電腦。有線電視數據機的傳輸速度，在下行頻道可高達30 Mbps〈64QAM〉，在上行方面亦可達到10 Mbps〈QPSK〉。目前的設計以非對稱設計比較符合時宜，因為目前網際網路存取多半是下載的資料量較大，而上行回傳資料通常只是一些控制指令或存取要求。不過對稱式的設計也有其市場需求，例如視訊會議。在此情況下，與有線電視數據機相連的是一部電腦，採用的介面一端是10 Base-T連接電腦，目前大部分的產品都採用IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以在相同的HFC網路中，有線電視數據機可以相互連結，只是必須上行至頭端，再下行至其他數據機。"
                                                                                                                        , -5, new string[]{"nofirstline", 
                                                    "nounderline", "noitalic", "nocharborder", "nocharshad",
                                                    "nobold", "nocolor", "nostrike", "novertalign"}));
                    // The fourth paragraph is the only one in this case whose tokens ask for
                    // "underline", together with "nofirstline" and -5.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode
                        , "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是Mbps，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 Mbps、上行頻道頻寬為2.56 Mbps，其餘依此類推。如前段所描述，非對稱式適用於一般網際網路存取，對稱式數據機則適用於視訊會議這類雙向資料量相當的服務。由表可知，採用64QAM作為上行傳輸的調變方式可以說是一個共識，各產品的頻譜配置也相去不遠。目前，日本大廠正積極研發此產品，約落後美國廠商兩季左右。國內則已經有交通大學電信工程系開發出雛型機。此外新竹科學園區的力宜科技〈前東怡科技〉及工研院電通所也正遵循MCNS所訂的規格開發數據機。"
                                                                                                                        , -5, new string[]{"noleft", "noright", "nohanging", 
                                                                "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad",
                                                                "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"}));
                    break;
                //段落、表格與圖片數量檢查
                case "q08c03-04":
                    // Collects only direct-child w:p nodes of rootNode, so paragraphs inside the
                    // table are left out of the count.
                    List<TORSALIONode> paraList = new List<TORSALIONode>();
                    for (int subIdx = 0; subIdx < rootNode.subnodes.Count; subIdx++)
                    {
                        if (rootNode.subnodes[subIdx].name == XmlNS.p)
                            paraList.Add(rootNode.subnodes[subIdx]);
                    }

                    // Blank paragraphs (whitespace only after Trim) and the title paragraph,
                    // recognised by "題組", are not counted. With fifteen direct-child paragraphs of
                    // which three are blank spacers and one is the title, the count is 11.
                    int paraCount = 0;
                    for (int paraIdx = 0; paraIdx < paraList.Count; paraIdx++)
                    {
                        string paraText = TORSALIONodeHelper.getNodeText(paraList[paraIdx]);
                        if (paraText.Trim() != "" && !paraText.Contains("題組"))
                            paraCount++;
                    }

                    // Exactly 11 counted paragraphs pass; any other count, 10 or 12 alike, gives
                    // one -10 whose message carries no actual count.
                    if (paraCount != 11)
                    {
                        resList.Add(new ResultInfo("【段落數不正確】，應為：4個段落", -10, ""));
                    }

                    // StepId is shared static state on TORSALIONodeHelper; when it contains "C01"
                    // in any letter case the table count is skipped. Otherwise exactly one w:tbl
                    // must be found, and the message includes the number found, for example two
                    // tables give "實際：2個表格".
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> tblList = TORSALIONodeHelper.SearchNodesByName(rootNode, XmlNS.tbl);
                        if (tblList.Count != 1)
                        {
                            resList.Add(new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tblList.Count.ToString() + "個表格", -10, ""));
                        }
                    }

                    // Counts a:graphic nodes and requires exactly one; zero or two pictures each
                    // cost a single -10, and the message states the number found.
                    List<TORSALIONode> graphicList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (graphicList.Count != 1)
                    {
                        resList.Add(new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + graphicList.Count.ToString() + "張圖片", -10, ""));
                    }
                    break;
                case "q08c03-05":
                    // This overload takes a string array and returns the paragraph node itself
                    // rather than a ParaSourceData; the title is recognised only by containing
                    // "題組".
                    TORSALIONode title = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
                    #region testrule 屬性值需為：正規()題組八\u3000參考答案

                    // A missing title costs -21 and the break skips the text comparison.
                    if (title == null)
                    {
                        resList.Add(new ResultInfo(@"標題應為【題組八　參考答案】", -21, ""));
                        break;
                    }
                    //標題完全符合 題組八\u3000參考答案
                    List<TORSALIONode> titlenodes = TORSALIONodeHelper.SearchNodesByName(title, XmlNS.t);
                    // The title text is rebuilt by concatenating every w:t value in the paragraph
                    // in order, so a title split across several runs still compares as one string.
                    string ttext = string.Empty;
                    for (int i = 0; i < titlenodes.Count; i++)
                    {
                        ttext += titlenodes[i].value;
                    }

                    // compareText scores -3 per differing character, so dividing by 3 gives a
                    // difference count, and any difference fails the title. The deduction is then
                    // 3 per difference. 7 differences cost -21, the same as a missing title.
                    int wordcount3 = Math.Abs(TORSALIONodeHelper.compareText(ttext, "題組八參考答案", -3).TotalScores) / 3;
                    if (wordcount3 > 0)
                    {
                        // The entry's score is minus three times the difference count and its
                        // location is the title paragraph; two differing characters give
                        // wordcount3 of 2 and an entry of -6.
                        ResultInfo res2 = new ResultInfo("標題應為【題組八　參考答案】", -(wordcount3 * 3), TORSALIONodeHelper.getParagraphNum(title));
                        resList.Add(res2);
                    }

                    #endregion

                    break;
                #region testrule 字型格式檢查

                case "q08c03-06":
                    // The title's East Asian font must be one of the accepted faces at size 16;
                    // the same two-stage test as elsewhere adds -10 only when CheckFont fails and
                    // NewCheckFont also returns a non-empty string.
                    TORSALIONode titless = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
                    if (titless == null)
                    {
                        resList.Add(new ResultInfo(@"找不到【題組八　參考答案】", -10, ""));
                    }
                    else 
                    {
                        if (!TORSALIONodeHelper.CheckFont(titless, XmlNS.eastAsia, "細明體&新細明體", 16))
                        {
                            string strRes = TORSALIONodeHelper.NewCheckFont(titless, XmlNS.eastAsia, "細明體&新細明體", 16);

                            if (strRes.Length > 0)
                            {
                                resList.Add(new ResultInfo("標題【題組八　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(titless)));
                            }
                        }

                        #region testrule 格式 jc=center noleft noright nohanging nofirstline nounderline italic charborder nocharshad noparaborder noparashd
                        // This format check finds the title by the text "題組八" rather than through
                        // titless, and asks for centring, italics and a character border with no
                        // indents, underline, character shading, paragraph border or paragraph
                        // shading. It runs only when the title was found, because it sits in the
                        // else branch.
                        TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組八", -10, new string[]{"jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "charborder", "nocharshad", "noparaborder", "noparashd"}));
                        #endregion
                    }
                    break;
                #endregion
                case "q08c03-07":
                    // txtrightt is the expected continuation sentence. When the merged paragraph
                    // cannot be found, the deduction is three points per character of that
                    // sentence, the same -3 rate that is passed to compareText below.
                    string txtrightt = "有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。";
                    
                    // The fragments, read in order, spell the whole merged paragraph, from "一、頭端"
                    // through the end of the continuation; the search returns the paragraph node
                    // itself.
                    TORSALIONode sh1 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "一、頭端：傳統有線電視系統的頭端部分只",  "提供單向RF〈Radio Frequency〉模組，也就是只能由",  "頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存",  "取。有線電纜網路系統就是提供頭端與用戶端之間雙向傳",  "輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。",  "為了在此系統中提供雙向的資訊存取服務，頭端除了",  "要配備光訊號接收器以接收用戶端在上行〈由用戶端",  "至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，",  "同時須具備解決碰撞的機制，並將相關控制資訊由下行",  "〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路",  "由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視",  "數據機進行網際網路存取，無需打電話撥", "接，也無連線時間過長的顧忌。"});
                    if (sh1 == null)
                    {
                        ResultInfo rr = new ResultInfo("【有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能...】找不到段落", -(txtrightt.Length * 3), "");
                        resList.Add(rr);
                    }
                    else
                    {
                        // A null text gets the same deduction as a missing paragraph.
                        string currentParagraphStr = TORSALIONodeHelper.getNodeText(sh1);

                        if (currentParagraphStr == null)
                        {
                            ResultInfo rr = new ResultInfo("【有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能...】找不到段落", -(txtrightt.Length * 3), "");
                            resList.Add(rr);
                        }
                        else
                        {
                            // The text after the marker "雙向的資訊存取。", which is 8 characters long, is
                            // compared with the expected sentence. If the marker starts at index
                            // 60, idx is 68 and the tail from 68 is compared. If the marker is
                            // absent, IndexOf gives -1 and idx is 7, so the comparison starts at
                            // the eighth character of the paragraph.
                            int idx = currentParagraphStr.IndexOf("雙向的資訊存取。") + "雙向的資訊存取。".Length;
                            string txt = currentParagraphStr.Substring(idx, currentParagraphStr.Length - idx);
                            resList.Add(TORSALIONodeHelper.compareText(txt, txtrightt, -3));
                        }
                    }

                    // This bracket scan runs whether or not the paragraph above was found.
                    // SearchNodesByName collects the paragraphs under rootNode, and for each child
                    // of a paragraph only the one w:t that SearchNodeByName returns is added to
                    // the text.
                    List<TORSALIONode> shP = TORSALIONodeHelper.SearchNodesByName(rootNode, XmlNS.p);
                    int simwordcount3 = 0;
                    int simhack = 0;
                    for (; simhack < shP.Count; simhack++)
                    {
                        string simtxT = string.Empty;
                        for (int simhack1 = 0; simhack1 < shP[simhack].subnodes.Count; simhack1++)
                        {
                            TORSALIONode nt = TORSALIONodeHelper.SearchNodeByName(shP[simhack].subnodes[simhack1], XmlNS.t);
                            if (nt != null)
                            {
                                simtxT += nt.value;
                            }
                        }

                        // Each 【 or 】 left anywhere costs -3: one forgotten pair costs -6, and all
                        // bracket characters across the document are summed into a single entry.
                        for (int charIdx = 0; charIdx < simtxT.Length; charIdx++)
                        {
                            if (simtxT.Substring(charIdx, 1) == "【" || simtxT.Substring(charIdx, 1) == "】")
                            {
                                simwordcount3 -= 3;
                            }
                        }
                    }

                    if (simwordcount3 < 0)
                    {
                        ResultInfo r3 = new ResultInfo(@"未刪除【或】符號", simwordcount3, "");
                        resList.Add(r3);
                    }
                    break;
                case "q08c03-08":
                    // The continuation sentence is searched on its own with true, giving the
                    // containing paragraph and the range of runs holding this text; a miss costs
                    // -10 and ends the case.
                    ParaSourceData sh = TORSALIONodeHelper.SearchParagraph(rootNode, "有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。", true);
                    if (sh == null)
                    {
                        ResultInfo r = new ResultInfo("【有線電纜網路系統就是提供頭端與用戶端之間雙向傳...】找不到段落", -10, "");
                        resList.Add(r);
                        break;
                    }
                    TORSALIONode shNew = new TORSALIONode();
                    shNew.name = XmlNS.p;
                    List<TORSALIONode> shR = TORSALIONodeHelper.SearchNodesByName(sh.ParaNode, XmlNS.r);
                    // Runs wtStart through wtEnd - 1 are kept only if their text is a substring of
                    // the expected sentence, so a run that also carries text from the preceding 頭端
                    // sentence is left out of the font check. A run with empty text is always
                    // kept, since every string contains the empty string. shNew is a temporary
                    // paragraph that is not part of the document.
                    for (int wtind = sh.wtStart; wtind < sh.wtEnd; wtind++)
                    {
                        if ("有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。".Contains(TORSALIONodeHelper.getNodeText(shR[wtind])))
                            shNew.subnodes.Add(shR[wtind]);
                    }
                    // The East Asian attribute is passed here as the literal "w:eastAsia" and the
                    // ASCII one as "w:ascii", not through XmlNS. The returned strings matter only
                    // through their length and the words 中文, 英文 and 大小 tested below.
                    string CheckResult1 = TORSALIONodeHelper.NewCheckFont(shNew, "w:eastAsia", @"標楷體", 12);
                    string CheckResult2 = TORSALIONodeHelper.NewCheckFont(shNew, "w:ascii", @"Arial", 12);
                    string ResultStr1 = "";
                    // The message is built from the parts that apply: the bracketed excerpt first,
                    // then each wrong item, with a full-width comma before an item unless the text
                    // so far ends in 】. For a wrong English font and size only, it reads excerpt,
                    // then the English-font item, then "，" and the size item. If a result string
                    // is non-empty but holds none of the three words, the message is just the
                    // excerpt.
                    if (CheckResult1.Length > 0 || CheckResult2.Length > 0)
                        ResultStr1 = "【有線電纜網路系統就是提供頭端與用戶端之間雙向傳...】";
                    if (CheckResult1.Contains("中文"))
                        ResultStr1 = ResultStr1 + "中文字型應為標楷體";
                    if (CheckResult2.Contains("英文"))
                        ResultStr1 = ResultStr1 + ((ResultStr1.Substring(ResultStr1.Length - 1, 1) == "】") ? "英文字型應為Arial" : "，英文字型應為Arial");
                    if (CheckResult2.Contains("大小"))
                        ResultStr1 = ResultStr1 + ((ResultStr1.Substring(ResultStr1.Length - 1, 1) == "】") ? "字元大小為：12點" : "，字元大小為：12點");

                    // Any number of wrong items still gives a single -10.
                    if (ResultStr1.Length > 0)
                    {
                        ResultInfo r = new ResultInfo(ResultStr1, -10, TORSALIONodeHelper.getParagraphNum(shNew));
                        resList.Add(r);
                    }
                    break;
                case "q08c03-09":
                    // Same text extraction as the bracket scan in -07, and every half-width ( or )
                    // costs -10: one "(WWW)" left unconverted costs -20, reported in one entry
                    // whose score is the running total.
                    int paraTitle = 0;
                    int paraTitle1 = 0;
                    List<TORSALIONode> p1 = TORSALIONodeHelper.SearchNodesByName(rootNode, XmlNS.p);
                    for (; paraTitle1 < p1.Count; paraTitle1++)
                    {
                        string txt1 = string.Empty;
                        for (int k = 0; k < p1[paraTitle1].subnodes.Count; k++)
                        {
                            TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(p1[paraTitle1].subnodes[k], XmlNS.t);
                            if (tNode == null)
                                continue;
                            txt1 += tNode.value;
                        }

                        for (int i3 = 0; i3 < txt1.Length; i3++)
                        {
                            if (txt1.Substring(i3, 1) == "(" || txt1.Substring(i3, 1) == ")")
                            {
                                paraTitle -= 10;
                            }
                        }
                    }

                    if (paraTitle < 0)
                    {
                        ResultInfo r = new ResultInfo("所有半形 () 應取代為全形（）", paraTitle, "");
                        resList.Add(r);
                    }
                    break;
                case "q08c03-10":
                    // The fragments in order spell the fourth paragraph; the last one ends with a
                    // space.
                    TORSALIONode shMbps = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提", "供了市場發展的利基，因此僅管互通性標準尚未制定，卻", "仍有相當多的業者推出適用的產品。這些規格不盡相同的商品", "，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是", "Mbps，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 Mbps", "、上行頻道頻寬為2.56 Mbps，其餘依此類推。如前段所描述", "，非對稱式適用於一般網際網路存取，對稱式數據機則適", "用於視訊會議這類雙向資料量相當的服務。由表可知，", "採用64QAM作為上行傳輸的調變方式可以說是一個共識", "，各產品的頻譜配置也相去不遠。目前，日本大廠", "正積極研發此產品，約落後美國廠商兩季左右。", "國內則已經有交通大學電信工程系開發出雛型機。", "此外新竹科學園區的力宜科技〈前東怡科技〉及工研院", "電通所也正遵循MCNS所訂的規格開發數據機。 " });
                    if (shMbps == null)
                    {
                        resList.Add(new ResultInfo("找不到段落【寬頻服務需求的大量增加，為有線...】", -10, ""));
                    }
                    else
                    {
                        // checkReplaceString is given the text just before and just after the
                        // unit, the wrong form "MBPS", the expected "Mbps" and -10, and its one
                        // returned entry is added directly.
                        resList.Add(TORSALIONodeHelper.checkReplaceString(shMbps, "兩類，其中頻寬的單位是", "，頻譜配置單位是", "MBPS", "Mbps", -10));
                    }
                    break;
                case "q08c03-11":
                    // A table must be present; otherwise the case returns at once with -10 and no
                    // spacing is checked.
                    TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (tblNode == null)
                    {
                        ResultInfo r = new ResultInfo("找不到段落", -10, "");
                        resList.Add(r);
                        return resList;
                    }

                    bool IsSpacingRight = false;
                    // The default paragraph properties in styles.xml count as correct only when
                    // they hold a spacing element with line="360"; a missing styles part, missing
                    // defaults or any other value leave IsSpacingRight false.
                    TORSALIONode styleNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\styles.xml", "w:styles");
                    if (styleNode != null)
                    {
                        TORSALIONode pDef = TORSALIONodeHelper.SearchNodeByName(styleNode, XmlNS.pPrDefault);
                        if (pDef != null)
                        {
                            TORSALIONode spacingAttriNode = TORSALIONodeHelper.SearchNodeByAttrVal(pDef, XmlNS.spacing, XmlNS.line, "360");
                            if (spacingAttriNode != null)
                                IsSpacingRight = true;
                        }
                    }

                    // Only direct-child w:p nodes are gathered, in document order, so blank lines
                    // inside the table are ignored.
                    List<TORSALIONode> plist = new List<TORSALIONode>();

                    for (int noneBoldL2 = 0; noneBoldL2 < rootNode.subnodes.Count; noneBoldL2++)
                    {
                        if (rootNode.subnodes[noneBoldL2].name == "w:p")
                            plist.Add(rootNode.subnodes[noneBoldL2]);
                    }

                    for (int empI = 0; empI < plist.Count; empI++)
                    {
                        string prepara = ""; 
                        string postpara = "";
                        // Neighbours are read only when 0 < empI < Count - 2; otherwise prepara
                        // and postpara stay empty and the paragraph cannot be flagged. With 5
                        // paragraphs only indices 1 and 2 are tested, so a blank paragraph first
                        // or in the last two positions is never checked.
                        if (empI > 0 && empI < plist.Count - 2)
                        {
                            prepara=TORSALIONodeHelper.getNodeText(plist[empI - 1]).Trim();
                            postpara=TORSALIONodeHelper.getNodeText(plist[empI + 1]).Trim();
                        }
                        // A candidate is a blank paragraph with non-blank paragraphs on both
                        // sides, a single spacer line between two text paragraphs; two blank lines
                        // in a row are not candidates, because each has a blank neighbour.
                        if (TORSALIONodeHelper.getNodeText(plist[empI]).Trim() == "" && prepara != "" && postpara != "")
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(plist[empI], XmlNS.spacing, XmlNS.line, "360") == null)
                            {
                                // The spacer passes if it sets line="360" itself. Otherwise it
                                // fails when it sets some other line value, or when it sets none
                                // and the style default is not 360; when it sets none and the
                                // default is 360 it passes by inheritance. Each failing spacer
                                // adds its own -10.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(plist[empI], XmlNS.spacing, XmlNS.line) != null || !IsSpacingRight)
                                {
                                    ResultInfo r = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(plist[empI]));
                                    resList.Add(r);
                                }
                            }
                        }
                    }
                    break; 
                case "q08c03-12":
                    // The four bullet items are handled alike: a first-line indent check on the
                    // text without the bullet, then a search for the paragraph and a test that its
                    // text holds ● followed by a full-width space or by two ASCII spaces. If any
                    // item's paragraph is not found the case returns at once, so later items are
                    // neither checked nor deducted.
                    TORSALIONodeHelper.mergeResultList(resList,TORSALIONodeHelper.checkParagraphFormat(rootNode, "網際網路存取：如電子郵件、檔案傳輸以及全球資訊網〈WWW〉。", -10, new string[] { "firstline=2" }));
                    TORSALIONode hackNode1 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] {"網際網路存取：如電子郵件、檔案", "傳輸以及全球資訊網〈WWW〉。"});
                    if (hackNode1 == null)
                    {
                        resList.Add(new ResultInfo("找不到段落【網際網路存取：如電子郵件、檔案...】", -10, ""));
                        return resList;
                    }
                    if(!TORSALIONodeHelper.getNodeText(hackNode1).Contains("●　")&&!TORSALIONodeHelper.getNodeText(hackNode1).Contains("●  "))
                        resList.Add(new ResultInfo("段落【●　網際網路存取：如電子郵件...】項目內容未設定左邊編排「4個12點全形字」", -10, TORSALIONodeHelper.getParagraphNum(hackNode1)));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "資訊服務：如線上購物、Internet Fax、網路銀行等。", -10, new string[] { "firstline=2" }));
                    TORSALIONode hackNode2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "資訊服務：如線上購物、Internet Fax、網路銀行等。"});
                    if (hackNode2 == null)
                    {
                        resList.Add(new ResultInfo("找不到段落【資訊服務：如線上購物、Internet Fax、網路銀行等。...】", -10, ""));
                        return resList;
                    }
                    if (!TORSALIONodeHelper.getNodeText(hackNode2).Contains("●　") && !TORSALIONodeHelper.getNodeText(hackNode2).Contains("●  "))
                        resList.Add(new ResultInfo("段落【●　資訊服務：如線上購物...】項目內容未設定左邊編排「4個12點全形字」", -10, TORSALIONodeHelper.getParagraphNum(hackNode2)));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "工作：如視訊會議。", -10, new string[] { "firstline=2" }));
                    TORSALIONode hackNode3 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "工作：如視訊會議。" });
                    if (hackNode3 == null)
                    {
                        resList.Add(new ResultInfo("找不到段落【工作：如視訊會議。...】", -10, ""));
                        return resList;
                    }
                    if (!TORSALIONodeHelper.getNodeText(hackNode3).Contains("●　") && !TORSALIONodeHelper.getNodeText(hackNode3).Contains("●  "))
                        resList.Add(new ResultInfo("段落【●　工作：如視訊會議。】項目內容未設定左邊編排「4個12點全形字」", -10, TORSALIONodeHelper.getParagraphNum(hackNode3)));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "教育：如遠距教學。", -10, new string[] { "firstline=2" }));
                    TORSALIONode hackNode4 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "教育：如遠距教學。" });
                    if (hackNode4 == null)
                    {
                        resList.Add(new ResultInfo("找不到段落【教育：如遠距教學。...】", -10, ""));
                        return resList;
                    }
                    if (!TORSALIONodeHelper.getNodeText(hackNode4).Contains("●　") && !TORSALIONodeHelper.getNodeText(hackNode4).Contains("●  "))
                        resList.Add(new ResultInfo("段落【●　教育：如遠距教學。】項目內容未設定左邊編排「4個12點全形字」", -10, TORSALIONodeHelper.getParagraphNum(hackNode4)));
                    break;
                case "q08c03-13":
                    // The three numbered paragraphs are found by their full expected text and
                    // checked with the tokens "leftchars=2", "rightchars=3" and "hanging=2", each
                    // call merging its entries at -10.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一、頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。"
                                                                                                                        , -10, new string[]{"leftchars=2", "rightchars=3", "hanging=2"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "二、網路：傳輸系統所採用的雙向HFC網路是指雙向混合式光纖同軸電纜〈Hybrid Fiber Coax：HFC〉。簡單來說，它的網路拓蹼呈樹狀分支，頭端位於根部、用戶端大部分分佈在末端，而其上的放大器及光電轉換器都是雙向的，所以能支援雙向傳輸。採用這種傳輸系統主要是因為上行頻道上的雜訊會累積，若以光纖做為長距離主軸，能減低雜訊的影響。", -10, new string[]{"leftchars=2", "rightchars=3", "hanging=2"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "三、用戶端：再來看看用戶端設備，其中包含了有線電視數據機以及個人電腦。有線電視數據機的傳輸速度，在下行頻道可高達30 Mbps〈64QAM〉，在上行方面亦可達到10 Mbps〈QPSK〉。目前的設計以非對稱設計比較符合時宜，因為目前網際網路存取多半是下載的資料量較大，而上行回傳資料通常只是一些控制指令或存取要求。不過對稱式的設計也有其市場需求，例如視訊會議。在此情況下，與有線電視數據機相連的是一部電腦，採用的介面一端是10 Base-T連接電腦，目前大部分的產品都採用IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以在相同的HFC網路中，有線電視數據機可以相互連結，只是必須上行至頭端，再下行至其他數據機。"
                                                                                                                        , -10, new string[]{"leftchars=2", "rightchars=3", "hanging=2"}));
                    break;
                case "q08c03-14":
                    // The same three paragraphs must carry a paragraph border and paragraph
                    // shading; the -03 token sets for these paragraphs do not include
                    // "noparaborder" or "noparashd", so the two cases do not contradict each
                    // other.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一、頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。", -10, new string[]{"paraborder", "parashd"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "二、網路：傳輸系統所採用的雙向HFC網路是指雙向混合式光纖同軸電纜〈Hybrid Fiber Coax：HFC〉。簡單來說，它的網路拓蹼呈樹狀分支，頭端位於根部、用戶端大部分分佈在末端，而其上的放大器及光電轉換器都是雙向的，所以能支援雙向傳輸。採用這種傳輸系統主要是因為上行頻道上的雜訊會累積，若以光纖做為長距離主軸，能減低雜訊的影響。", -10, new string[]{"paraborder", "parashd"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "三、用戶端：再來看看用戶端設備，其中包含了有線電視數據機以及個人電腦。有線電視數據機的傳輸速度，在下行頻道可高達30 Mbps〈64QAM〉，在上行方面亦可達到10 Mbps〈QPSK〉。目前的設計以非對稱設計比較符合時宜，因為目前網際網路存取多半是下載的資料量較大，而上行回傳資料通常只是一些控制指令或存取要求。不過對稱式的設計也有其市場需求，例如視訊會議。在此情況下，與有線電視數據機相連的是一部電腦，採用的介面一端是10 Base-T連接電腦，目前大部分的產品都採用IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以在相同的HFC網路中，有線電視數據機可以相互連結，只是必須上行至頭端，再下行至其他數據機。", -10, new string[]{"paraborder", "parashd"}));
                    break;
                case "q08c03-15":
                    // The fourth paragraph is located from fragments that spell it in order; if it
                    // is missing the case records -10 and stops before looking at columns.
                    TORSALIONode sh4th = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]{"寬頻服務需求的大量增加，為有線電視", "數據機製造商提供了市場發展的利基，因此僅", "管互通性標準尚未制定，卻仍有", "相當多的業者推出適用的產品。這些規", "格不盡相同的商品，大致可歸為非對", "稱式及對稱式兩類，其中頻寬的單位是Mbps", "，頻譜配置單位是MHz，30/2.56表示下行頻", "道頻寬為30 Mbps、上行頻道頻寬為2.5", "6 Mbps，其餘依此類推。如前段所描述，非對稱式適用於一", "般網際網路存取，對稱式數據機則適用於視訊", "會議這類雙向資料量相當的服務。由", "表可知，採用64QAM作為上行傳輸的調變方式", "可以說是一個共識，各產品的頻譜配置也相去不遠。目前，日本大", "廠正積極研發此產品，約落後美國廠商兩季左", "右。國內則已經有交通大學電信工程系開發出", "雛型機。此外新竹科學園區的力宜科技〈前東怡科技〉", "及工研院電通所也正遵循MCNS", "所訂的規格開發數據機。"});
                    if (sh4th == null)
                    {
                        ResultInfo r = new ResultInfo("找不到第四段", -10, "");
                        resList.Add(r);
                        break;
                    }
                    // The search for a w:cols node with num="2" runs over the whole of rootNode,
                    // not over the located paragraph, so any two-column section satisfies it. A
                    // missing one costs -10 and skips the spacing and separator checks.
                    TORSALIONode shcol = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, XmlNS.cols, XmlNS.num, "2");
                    if (shcol == null)
                    {
                        ResultInfo r = new ResultInfo("第四段未分成兩欄", -10, TORSALIONodeHelper.getParagraphNum(sh4th));
                        resList.Add(r);
                    }
                    else
                    {
                        // w:space must be present and within 5 of 480: 477 and 485 pass, 474 and
                        // 486 fail. A non-numeric value makes Convert.ToInt32 throw
                        // FormatException. A missing attribute and an out-of-range value give the
                        // same message.
                        TORSALIOAttribute colspacing = shcol.attributes.Find(shcol.ByAttrName("w:space"));
                        if (colspacing == null)
                        {
                            ResultInfo r = new ResultInfo("第四段欄間距不是2字元", -10, TORSALIONodeHelper.getParagraphNum(sh4th));
                            resList.Add(r);
                        }
                        else
                        {
                            if (Math.Abs(Convert.ToInt32(colspacing.value) - 480) > 5)
                            {
                                ResultInfo r = new ResultInfo("第四段欄間距不是2字元", -10, TORSALIONodeHelper.getParagraphNum(sh4th));
                                resList.Add(r);
                            }
                        }
                        // Only the presence of w:sep is tested; its value is not read.
                        TORSALIOAttribute colspace = shcol.attributes.Find(shcol.ByAttrName("w:sep"));
                        if (colspace == null)
                        {
                            ResultInfo r = new ResultInfo("第四段未加分隔線", -10, TORSALIONodeHelper.getParagraphNum(sh4th));
                            resList.Add(r);
                        }
                    }
                    break;
            }
            return resList;
        }

        /// <summary>
        /// 圖片格式檢查
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q08c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resList = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                //圖片位置及尺寸大小
                case "q08c04-01":
                    // Line-sized fragments of the third numbered paragraph, in order;
                    // checkParagraphImagePosition takes them to find that paragraph and tests the
                    // picture's placement against it, adding one entry with -10.
                    string[] thirdParaLines = new string[] {@"三、用戶端：再來看看用戶端設備，其中包含了有線電", 
                                                                                                                "視數據機以及個人電腦。有線電視數據機的傳輸速度，在下", 
                                                                                                                "行頻道可高達30 Mbps〈64QAM〉，在上行方", 
                                                                                                                "面亦可達到10 Mbps〈QPSK〉。目前的設計以非對", 
                                                                                                                "稱設計比較符合時宜，因為目前網際網路存取多半是", 
                                                                                                                "下載的資料量較大，而上行回傳資料通常只是一些控制指令或", 
                                                                                                                "存取要求。不過對稱式的設計也有其市場需求，例如視訊會", 
                                                                                                                "議。在此情況下，與有線電視數據機相連的是一部電腦，採用的", 
                                                                                                                "介面一端是10 Base-T連接電腦，目前大部分的產品都採用", 
                                                                                                                "IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由", 
                                                                                                                "器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以", 
                                                                                                                "在相同的HFC網路中，有線電視數據機可以相互連結，只", 
                                                                                                                "是必須上行至頭端，再下行至其他數據機。" };
                    resList.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, thirdParaLines, @"圖形未以「文繞圖」方式插入第三段第三個項目編號第三行下面", -10));
                    // Width and height are checked in separate calls with targets 8 and 5, each
                    // adding one entry with -10.
                    resList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 8, -10));
                    resList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 5, -10));
                    //單位:cm
                    double imgcx = 3.03;
                    // imgcx starts at 3.03 cm and is replaced by the width from the wp:extent node
                    // found here when its cx attribute exists. cx is in OOXML English Metric
                    // Units; dividing by 567 and then by 635 divides by 360000, the count of these
                    // units per centimetre, so cx 1080000 gives 3.0. Math.Abs keeps the width
                    // positive.
                    TORSALIONode ndcx = TORSALIONodeHelper.SearchNodeByName(rootNode, "wp:extent");
                    if (ndcx != null)
                    {
                        TORSALIOAttribute atcx = ndcx.attributes.Find(ndcx.ByAttrName("cx"));
                        if (atcx != null)
                            imgcx = Math.Abs((Convert.ToDouble(atcx.value) / 567) / 635);
                    }
                    // The accepted horizontal offset from the margin or the column is 8.83 to 9.43
                    // minus the image width, rounded to one decimal. With the default 3.03 cm,
                    // left is 5.80 and right 6.40, giving "5.8" and "6.4"; a 4.0 cm image gives
                    // "4.8" and "5.4". ToString uses the current culture, so the decimal separator
                    // in these strings follows it.
                    double left = 8.83 - imgcx;
                    String strleft = left.ToString("0.0");

                    double right = 9.43 - imgcx;
                    String strright = right.ToString("0.0");

                    // Each string names a position kind, a reference and either an alignment or a
                    // low:high pair; only the margin and column offsets depend on the image width,
                    // while the page, character and margin-side offsets use fixed ranges. All
                    // alternatives go to one checkImagePosition call, which adds one entry with
                    // -10.
                    resList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, 
                                                                                        new string[]{"position:align:margin:center",
                                                                                                                "position:align:page:center",
                                                                                                                "position:align:column:center",
                                                                                                                "position:posOffset:margin:"+strleft+":"+strright,
                                                                                                                "position:posOffset:page:8.8:9.4",
                                                                                                                "position:posOffset:column:"+strleft+":"+strright,
                                                                                                                "position:posOffset:character:5.0:5.6",
                                                                                                                "position:posOffset:leftMargin:8.8:9.4",
                                                                                                                "position:posOffset:rightMargin:-9.2:-8.6",
                                                                                                                "position:posOffset:insideMargin:-9.2:-8.6",
                                                                                                                "position:posOffset:outsideMargin:8.8:9.4"}));

                    // The vertical alternatives are all fixed ranges; the negative ranges are the
                    // ones given for the bottom, inside and outside margin references.
                    resList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, 
                                                                                        new string[] {
                                                                                                                "position:posOffset:margin:2.11:2.31",
                                                                                                                "position:posOffset:page:5.11:5.31",
                                                                                                                "position:posOffset:paragraph:2.11:2.31",
                                                                                                                "position:posOffset:line:2.11:2.31",
                                                                                                                "position:posOffset:topMargin:5.11:5.31",
                                                                                                                "position:posOffset:bottomMargin:-21.59:-21.39",
                                                                                                                "position:posOffset:insideMargin:-21.59:-21.39",
                                                                                                                "position:posOffset:outsideMargin:-21.59:-21.39"}));
                    break;
                //圖片邊框線
                case "q08c04-02":
                    // Only the w:drawing node returned by SearchNodeByName is examined. Without
                    // one, -5 is recorded and the break skips all border checks.
                    TORSALIONode img = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (img == null)
                    {
                        ResultInfo res = new ResultInfo("找不到圖片", -5, "");
                        resList.Add(res);
                        break;
                    }
                    // The border needs an a:solidFill somewhere under the drawing; without it one
                    // -5 is recorded and the dash and width checks are skipped. After that, the
                    // dash must be "lgDash" or "dash", and an a:ln must have w exactly 12700,
                    // which in OOXML units is one point, the width the message names; each of
                    // these two misses adds its own -5.
                    if (TORSALIONodeHelper.SearchNodeByName(img, "a:solidFill") == null)
                    {
                        ResultInfo res = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        resList.Add(res);
                        break;
                    }

                    //圖片框線虛線
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(img, "a:prstDash", "val", "lgDash") == null &&
                        TORSALIONodeHelper.SearchNodeByAttrVal(img, "a:prstDash", "val", "dash") == null)
                    {
                        ResultInfo res = new ResultInfo("圖片框線須設定為虛線外框", -5, TORSALIONodeHelper.getPicture());
                        resList.Add(res);
                    }

                    //圖片框線1點粗細
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(img, "a:ln", "w", "12700") == null)
                    {
                        ResultInfo res = new ResultInfo("圖片框線須設定為1點粗細", -5, TORSALIONodeHelper.getPicture());
                        resList.Add(res);
                    }
                    break;
                default:
                    break;
            }
            return resList;
        }

        /// <summary>
        /// Five table checks: position and column widths, cell fonts, cell merging with shading and
        /// alignment, row and cell counts, and cell text. Each case takes the table that
        /// SearchNodeByName returns for w:tbl under rootNode and judges that one table only.
        /// </summary>
        private static List<ResultInfo> q08c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> resList = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                //表格位置與欄寬檢查
                case "q08c05-01":
                    TORSALIONode selftbl = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (selftbl == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        resList.Add(r);
                        break;
                    }

                    // Walks back over blank paragraphs to the nearest non-blank paragraph before
                    // the table; if the walk runs out of paragraphs, -10 is recorded and the case
                    // returns.
                    TORSALIONode prePara = TORSALIONodeHelper.PreviousSibling(selftbl, XmlNS.p);
                    while (TORSALIONodeHelper.getNodeText(prePara).Trim() == "")
                    {
                        prePara = TORSALIONodeHelper.PreviousSibling(prePara, XmlNS.p);
                        if (prePara == null)
                        {
                            ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(selftbl));
                            resList.Add(r);
                            return resList;
                        }
                    }
                    // The table must follow the paragraph containing this phrase from the end of
                    // the third numbered paragraph; any other neighbour costs -10, and the grid
                    // checks still run.
                    if (!TORSALIONodeHelper.getNodeText(prePara).Contains("數據機可以相互連結，只是必須上行至頭端，"))
                    {
                        ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(selftbl));
                        resList.Add(r);
                    }

                    // The grid must exist and define exactly 6 columns; either failure returns
                    // with -10 before any width is read.
                    TORSALIONode tblGrid = TORSALIONodeHelper.SearchNodeByName(selftbl, "w:tblGrid");
                    if (tblGrid == null)
                    {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(selftbl));
                        resList.Add(r);
                        return resList;
                    }

                    List<TORSALIONode> gridCols = TORSALIONodeHelper.SearchNodesByName(tblGrid, "w:gridCol");
                    if (gridCols.Count != 6)
                    {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(selftbl));
                        resList.Add(r);
                        return resList;
                    }

                    // Each gridCol must carry w:w; the first one without it returns with -10.
                    // Convert.ToInt32 throws FormatException on a non-integer width.
                    float tblWidth = 0f;
                    for (int colIdx = 0; colIdx < gridCols.Count; colIdx++)
                    {
                        TORSALIOAttribute colWidth = gridCols[colIdx].attributes.Find(gridCols[colIdx].ByAttrName("w:w"));
                        if (colWidth == null)
                        {
                            ResultInfo r = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(selftbl));
                            resList.Add(r);
                            return resList;
                        }
                        tblWidth += Convert.ToInt32(colWidth.value);
                    }

                    // The width rule is handed to checkTable as the token "cm=15.1;1", and its
                    // entries are merged into the result.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTable(selftbl, -10, new string[] { "cm=15.1;1" }));
                    break;
                case "q08c05-02":
                    // Fonts are checked cell by cell with the same two-stage test as the body
                    // text: checkCellFont first, and only if it fails must NewCheckFont return a
                    // non-empty string before -10 is added, so each wrong cell is its own entry.
                    TORSALIONode fontsmbtbl = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (fontsmbtbl == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        resList.Add(r);
                    }
                    else
                    {
                        // Column 1 of rows 3 to 7 must use the East Asian face given here at size
                        // 12; a null cell ends this loop, so later rows are not checked.
                        for (int i = 3; i <= 7; i++)
                        {
                            TORSALIONode cellNode = TORSALIONodeHelper.getTableCell(fontsmbtbl, i, 1);
                            if (cellNode == null)
                            {
                                break;
                            }
                            if (!TORSALIONodeHelper.checkCellFont(cellNode, XmlNS.eastAsia, "標楷體", 12))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(cellNode, XmlNS.eastAsia, "標楷體", 12).Length > 0)
                                {
                                    ResultInfo r = new ResultInfo("儲存格第" + (i - 1) + "列第1欄字體應為標楷體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(fontsmbtbl, i, 1)));
                                    resList.Add(r);
                                }
                            }
                        }
                        // The header cells in columns 2 to 5 of rows 1 and 2 are checked. The
                        // break leaves only the inner loop, so a missing cell in row 1 stops row 1
                        // while row 2 is still checked.
                        for (int i = 1; i <= 2; i++)
                        {
                            for (int j = 2; j <= 5; j++)
                            {
                                TORSALIONode cellNode = TORSALIONodeHelper.getTableCell(fontsmbtbl, i, j);
                                if (cellNode == null)
                                {
                                    break;
                                }
                                if (!TORSALIONodeHelper.checkCellFont(cellNode, XmlNS.eastAsia, "細明體&新細明體", 12))
                                {
                                    if (TORSALIONodeHelper.NewCheckFont(cellNode, XmlNS.eastAsia, "新細明體&細明體", 12).Length > 0)
                                    {
                                        ResultInfo r = new ResultInfo("儲存格第" + i + "列第" + j + "欄字體應為細明體或新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(fontsmbtbl, i, j)));
                                        resList.Add(r);
                                    }
                                }

                            }
                        }
                        // Rows 3 to 7, columns 2 to 5 hold the numbers and must use the ASCII face
                        // given here at size 12.
                        for (int i = 3; i <= 7; i++)
                        {
                            for (int j = 2; j <= 5; j++)
                            {
                                TORSALIONode cellNode = TORSALIONodeHelper.getTableCell(fontsmbtbl, i, j);
                                if (cellNode == null)
                                {
                                    break;
                                }
                                if (!TORSALIONodeHelper.checkCellFont(cellNode, XmlNS.ascii, "Arial", 12))
                                {
                                    if (TORSALIONodeHelper.NewCheckFont(cellNode, XmlNS.ascii, "Arial", 12).Length > 0)
                                    {
                                        ResultInfo r = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為 Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(fontsmbtbl, i, j)));
                                        resList.Add(r);
                                    }
                                }

                            }
                        }
                        // Cell (3, 6) is checked on its own, outside the loops, with the same
                        // ASCII rule.
                        if (!TORSALIONodeHelper.checkCellFont(TORSALIONodeHelper.getTableCell(fontsmbtbl, 3, 6), XmlNS.ascii, "Arial", 12))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(TORSALIONodeHelper.getTableCell(fontsmbtbl, 3, 6), XmlNS.ascii, "Arial", 12).Length > 0)
                            {
                                ResultInfo r = new ResultInfo("儲存格第3列第6欄英文字體應為 Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(fontsmbtbl, 3, 6)));
                                resList.Add(r);
                            }
                        }
                    }

                    break;
                case "q08c05-03":
                    TORSALIONode bdyNode = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (bdyNode == null)
                    {
                        resList.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return resList;
                    }

                    // Cells are addressed by row and cell index, not by grid column. Row 1 has
                    // four cells: the first and last start vertical merges and the middle two span
                    // two grid columns each; rows 2 to 7 have six cells. Row 2 cells 1 and 6 must
                    // continue the merges from row 1, and row 1 cell 1 must hold no text.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 1, 1, -10, new string[]{"vmerge=restart", 
                                                                                                                           "nogridspan", 
                                                                                                                           "noshd", "notl2br", "notr2bl", "notext"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 1, 2, -10, new string[]{"novmerge", 
                                                                                                                           "gridspan=2", 
                                                                                                                           "noshd", "notl2br", "notr2bl", 
                                                                                                                           "paragraph=匯入,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 1, 3, -10, new string[]{"novmerge", 
                                                                                                                           "gridspan=2", 
                                                                                                                           "noshd", "notl2br", "notr2bl", 
                                                                                                                           "paragraph=匯出,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 1, 4, -10, new string[]{"vmerge=restart", 
                                                                                                                           "nogridspan",    
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=備註,jc~distribute"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 1, -10, new string[]{"vmerge"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=筆數,jc~distribute"}));
                    // In rows 2 to 7 the third and fifth cells must be shaded and the others not.
                    // Every cell given a full token list must lack both diagonal borders; label
                    // cells ask for distributed alignment and number cells for right alignment,
                    // each cell in one call at -10.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=金額,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=筆數,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=金額,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 2, 6, -10, new string[]{"vmerge"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 1, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=個人,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=500,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=50000,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=350,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=175000,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 3, 6, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=198000,jc~right"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 1, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=廠商,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=250,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=37500,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=765000,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=153,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 4, 6, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl"}));


                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 1, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=團體,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=179,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=80550,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=458,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=250700,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 5, 6, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "notext"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 1, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=其他機構,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=35,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=15750,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=127,jc~right"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=98900,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 6, 6, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 1, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=合計,jc~distribute"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 2, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                           "noshd", "notl2br", "notr2bl", 
                                                                                                                           "paragraph=564,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 3, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=183800,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 4, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "noshd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=1088,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 5, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                          "shd", "notl2br", "notr2bl", 
                                                                                                                          "paragraph=1289600,jc~right"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(bdyNode, 7, 6, -10, new string[]{"novmerge", 
                                                                                                                           "nogridspan", 
                                                                                                                           "noshd", "notl2br", "notr2bl"}));
                    break;
                case "q08c05-04":
                    // Exactly 7 w:tr rows and 40 w:tc cells are required, checked independently at
                    // -10 each. 40 matches the layout checked in -03: 4 cells in row 1 plus 6 in
                    // each of the six other rows, 4 + 36.
                    TORSALIONode gbdyNode = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (gbdyNode == null)
                    {
                        ResultInfo res = new ResultInfo("找不到表格", -10, "");
                        resList.Add(res);
                        break;
                    }

                    // A wrong row count does not stop the cell count, so a table wrong in both
                    // gets two entries.
                    List<TORSALIONode> bodynodes = TORSALIONodeHelper.SearchNodesByName(gbdyNode, XmlNS.tr);
                    if (bodynodes.Count != 7)
                    {
                        ResultInfo res = new ResultInfo("表格列數不正確，應為：7列", -10, TORSALIONodeHelper.getTableNum(gbdyNode));
                        resList.Add(res);
                    }
                    List<TORSALIONode> tclist = TORSALIONodeHelper.SearchNodesByName(gbdyNode, XmlNS.tc);
                    if (tclist.Count != 40)
                    {
                        ResultInfo res = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(gbdyNode));
                        resList.Add(res);
                    }
                    break;
                case "q08c05-05":
                    // The missing-table deduction is 118 × 3 = -354. 118 is the number of
                    // characters in the cell texts checked below: 6 in row 1, 8 in row 2, 25 in
                    // row 3, 19 in each of rows 4 to 6 and 22 in row 7.
                    TORSALIONode pBdyNode = TORSALIONodeHelper.SearchNodeByName(rootNode, XmlNS.tbl);
                    if (pBdyNode == null)
                    {
                        ResultInfo res = new ResultInfo("找不到表格，遺失118個字", -118 * 3, "");
                        resList.Add(res);
                        break;
                    }

                    #region //首列"匯入"及"匯出"欄位
                    // Each cell is checked for exact text with a "text=" token or for emptiness
                    // with "notext", each call at -10. Row 2 cells 1 and 6, the continuations of
                    // the vertical merges, are not checked here.
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 1, 1, -10, new string[]{"notext"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 1, 2, -10, new string[]{"text=匯入"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 1, 3, -10, new string[]{"text=匯出"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 1, 4, -10, new string[]{"text=備註"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 2, 2, -10, new string[]{"text=筆數"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 2, 3, -10, new string[]{"text=金額"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 2, 4, -10, new string[]{"text=筆數"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 2, 5, -10, new string[]{"text=金額"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 1, -10, new string[]{"text=個人"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 2, -10, new string[]{"text=500"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 3, -10, new string[]{"text=50000"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 4, -10, new string[]{"text=350"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 5, -10, new string[]{"text=175000"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 3, 6, -10, new string[]{"text=198000"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 1, -10, new string[]{"text=廠商"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 2, -10, new string[]{"text=250"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 3, -10, new string[]{"text=37500"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 4, -10, new string[] { "text=765000" }));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 5, -10, new string[]{"text=153"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 4, 6, -10, new string[]{"notext"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 1, -10, new string[]{"text=團體"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 2, -10, new string[]{"text=179"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 3, -10, new string[]{"text=80550"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 4, -10, new string[]{"text=458"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 5, -10, new string[]{"text=250700"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 5, 6, -10, new string[]{"notext"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 1, -10, new string[]{"text=其他機構"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 2, -10, new string[]{"text=35"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 3, -10, new string[]{"text=15750"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 4, -10, new string[]{"text=127"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 5, -10, new string[]{"text=98900"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 6, 6, -10, new string[]{"notext"}));

                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 1, -10, new string[]{"text=合計"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 2, -10, new string[]{"text=564"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 3, -10, new string[]{"text=183800"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 4, -10, new string[]{"text=1088"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 5, -10, new string[]{"text=1289600"}));
                    TORSALIONodeHelper.mergeResultList(resList, TORSALIONodeHelper.checkTableCell(pBdyNode, 7, 6, -10, new string[]{"notext"}));

                    #endregion

                    break;
                default:
                    break;
            }
            return resList;
        }
    }
}
