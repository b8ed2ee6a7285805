/*
 * Grades one exercise's word-processing document against its required layout and records each
 * problem found as a ResultInfo carrying a message, a negative score and, where one is known, a
 * location. Check picks a handler from the first six characters of the step ID: headers and
 * footers, body text fonts and paragraph formatting, the picture, or the table. Each handler then
 * switches on the full lower-cased ID and runs one check group. The checks read the parsed
 * document body passed in as rootNode, and TORSALIONodeHelper's static filePath and StepId, which
 * are never passed as arguments. Header, footer and style parts are loaded from files under
 * filePath, so these checks depend on the unpacked package being on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions; // 提供規則運算式的類別，表示 Regex 引擎中未經剖析及已編譯的規則運算式。
using TORSALIO.Core;

/// --------------------------------------------------------
/// <summary>
/// 檢查題組 W10 Check_W10
/// 代碼原始來源為 八十七年中區 12月27日縣市政府提供選手AS_11 法為 Check_11.cs 經修改為Check_W10
/// </summary>

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Stateless grader: every member is static, and each call builds a fresh result list, so no
    /// data carries over between checks.
    /// </summary>
    public class Check_W10
    {
        /// <summary>
        /// 依題號分配到各檢查函數
        /// </summary>
        /// <param name="StepDetailQuestionID">stepdetail ID</param>
        /// <param name="StartNode">檔案根節點</param>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // An empty list means no deduction was found. Unknown IDs return it unchanged, as do
            // IDs whose prefix matches but whose full ID matches no case in the handler.
            List<ResultInfo> ReturnValue = new List<ResultInfo>();

            // The ID is lower-cased before the prefix is taken, so "Q10C03-05" and "q10c03-05"
            // both route to q10c03. An ID shorter than six characters makes Substring throw an
            // ArgumentOutOfRangeException instead of reaching the default branch.
            string getQType = StepDetailQuestionID.ToLower().Substring(0, 6); 
            switch (getQType) 
            {
                case "q10c02":
                    ReturnValue = q10c02(StepDetailQuestionID, StartNode);  //頁首頁尾
                    break;
                case "q10c03":
                    ReturnValue = q10c03(StepDetailQuestionID, StartNode);  //字型字級
                    break;
                case "q10c04":
                    ReturnValue = q10c04(StepDetailQuestionID, StartNode);  //圖片
                    break;
                case "q10c05":
                    ReturnValue = q10c05(StepDetailQuestionID, StartNode);  //表格
                    break;
                // Prefixes with no handler fall through and return the empty list created above.
                default:
                    break;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 檢查頁首頁尾
        /// </summary>
        private static List<ResultInfo> q10c02(string scriptId, TORSALIONode rootNode)
        {
            // Like the other handlers, this switch lowers the ID's case before matching, so the
            // case labels must stay in lower case.
            List<ResultInfo> ReturnValue = new List<ResultInfo>();
            // Each case returns at its first fatal problem, so a missing part yields a single -10
            // entry and the remaining checks in that case are not run.
            switch (scriptId.ToLower())
            {
                // Checks the fonts of the header and footer text. It needs both footer1.xml and
                // header1.xml on disk before it loads anything.
                case "q10c02-01":
                    // Set only when at least one header part contains visible text; it decides
                    // whether "header not found" is reported after the loop.
                    bool HaveHeader = false;
                    //找檔案是否在資料夾中確保后面查找時不會有找不到的錯誤
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && 
                        File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml")) 
                    {
                        // The footer is read only from footer1.xml. If the part exists but has no
                        // w:ftr root, the result is a single -10 footer entry.
                        TORSALIONode Foot = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (Foot == null) 
                        {
                            ResultInfo r3 = new ResultInfo();
                            r3.TotalScores = -10;
                            r3.location = "footer";
                            r3.ErrMsg = "找不到頁尾";
                            ReturnValue.Add(r3);
                            return ReturnValue;
                        }
                        //選手若用分節功能時，頁首會分成多個檔
                        for (int i = 1; i <= 10; i++) 
                        {
                            // Probes header1.xml through header10.xml in turn, so a document split
                            // into sections with text in a later header part can still pass. A
                            // header part that yields no w:hdr node is skipped.
                            TORSALIONode Node = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header" + i.ToString() + ".xml", "w:hdr");
                            if (Node == null){continue;}
                            //沒有文字則先不檢查
                            if (TORSALIONodeHelper.getNodeText(Node).Trim() == ""){continue;}
                            
                            // Blank headers were skipped just above, so this flag means a header
                            // with text was actually found and checked.
                            HaveHeader = true;
                            //全部統一字型為： 中文「新細明體&細明體」
                            if (!TORSALIONodeHelper.CheckFont(Node, "w:ascii", "Times New Roman", 10) ||
                                !TORSALIONodeHelper.CheckFont(Node, "w:eastAsia", "新細明體&細明體", 10)) 
                            {
                                // The first header whose Latin or East Asian font (both checked at
                                // size 10) is off ends the check with a single -10; the remaining
                                // header parts are not examined.
                                ResultInfo ResultInfo_1 = new ResultInfo();
                                ResultInfo_1.TotalScores = -10;
                                ResultInfo_1.location = "header";
                                ResultInfo_1.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                                ReturnValue.Add(ResultInfo_1);
                                return ReturnValue;
                            }
                            // The footer font is checked inside the header loop, so it is
                            // evaluated only when some header has text. It is checked again for
                            // every such header, but the first failure returns, so it costs at
                            // most -10.
                            if (!TORSALIONodeHelper.CheckFont(Foot, "w:ascii", "Times New Roman", 10) ||
                                !TORSALIONodeHelper.CheckFont(Foot, "w:eastAsia", "新細明體&細明體", 10)) 
                            {
                                ResultInfo ResultInfo_2 = new ResultInfo();
                                ResultInfo_2.TotalScores = -10;
                                ResultInfo_2.location = "footer";
                                ResultInfo_2.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                                ReturnValue.Add(ResultInfo_2);
                                return ReturnValue;
                            }
                        }
                    }//if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    else 
                    {
                        // Reached when either footer1.xml or header1.xml is missing. Both
                        // situations report the footer message, even when only the header file is
                        // absent.
                        ResultInfo r3 = new ResultInfo();
                        r3.TotalScores = -10;
                        r3.location = "footer";
                        r3.ErrMsg = "找不到頁尾";
                        ReturnValue.Add(r3);
                        return ReturnValue;
                    }

                    // Both files existed but no header part had text (for example, header1.xml
                    // holding only an empty paragraph), so the header counts as missing.
                    if (!HaveHeader) 
                    {
                        ResultInfo ResultInfo_1 = new ResultInfo();
                        ResultInfo_1.TotalScores = -10;
                        ResultInfo_1.location = "header";
                        ResultInfo_1.ErrMsg = "找不到頁首";
                        ReturnValue.Add(ResultInfo_1);
                        return ReturnValue;
                    }
                    break;
                // Checks the contents of the header: the tester ID on the left and the class/seat
                // ID on the right.
                case "q10c02-02":
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // The node is used only to confirm that header1.xml parses.
                        // checkHeaderFooter takes no node and finds the header itself from the
                        // HeaderFooter argument.
                        TORSALIONode Node = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (Node == null) 
                        {
                            ResultInfo r3 = new ResultInfo();
                            r3.TotalScores = -10;
                            r3.location = "header";
                            r3.ErrMsg = "找不到頁首資料";
                            ReturnValue.Add(r3);
                            return ReturnValue;
                        }
                        // The two position checks are independent and both add to the list, so a
                        // header missing both items collects -20 in total.
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID, new object[0])) 
                        {
                            ReturnValue.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID, new object[0])) 
                        {
                            ReturnValue.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                        }
                    }
                    else 
                    {
                        ResultInfo ResultInfo = new ResultInfo();
                        ResultInfo.TotalScores = -10;
                        ResultInfo.location = "header";
                        ResultInfo.ErrMsg = "找不到頁首";
                        ReturnValue.Add(ResultInfo);
                        return ReturnValue;
                    }
                    break;
                case "q10c02-03":
                    //頁尾只有一個檔，可以確定找到的為頁尾
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml")) 
                    {
                        // The footer needs three items: a date in DateType.Type7 on the left, a
                        // page number in PageNumType.Type4 in the centre, and the tester's name on
                        // the right. Each missing item adds its own -10, up to -30.
                        TORSALIONode Node = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (Node == null) 
                        {
                            ResultInfo r3 = new ResultInfo();
                            r3.TotalScores = -10;
                            r3.location = "footer";
                            r3.ErrMsg = "找不到頁尾";
                            ReturnValue.Add(r3);
                            return ReturnValue;
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type7)) 
                        {
                            ReturnValue.Add(new ResultInfo("日期不正確，應為：格式為「yyy/mm/dd」，其中yyy為民國年，mm為月，dd為日", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type4)) 
                        {    
                            ReturnValue.Add(new ResultInfo("【頁碼】不正確，應為：Page.x", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.TesterName, new object[0])) 
                        {    
                            ReturnValue.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                        }
                    }//if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml")) 
                    else 
                    {
                        ResultInfo ResultInfo = new ResultInfo();
                        ResultInfo.TotalScores = -10;
                        ResultInfo.location = "footer";
                        ResultInfo.ErrMsg = "找不到頁尾";
                        ReturnValue.Add(ResultInfo);
                        return ReturnValue;
                    }
                    break;
            }//switch (scriptId)
            return ReturnValue;
        }

        /// <summary>
        /// 檢查文書內容字型字級
        /// </summary>
        private static List<ResultInfo> q10c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ReturnValue = new List<ResultInfo>();
            // Several cases here stop with return instead of break. Code added after the switch
            // would therefore run only for the cases that use break (11 and 12).
            switch (scriptId.ToLower())
            {
                // Checks the East Asian font, at size 12, of each body paragraph in reading order.
                // Each checkParagraphFont result is added to the list exactly as returned.
                case "q10c03-01":
                    ResultInfo r1 = TORSALIONodeHelper.checkParagraphFont(rootNode, "到了報稅的日子，隨著電腦科技的進步，報稅的方式也從傳統的表格到網路申請認證申報，尤其今年國稅局更在各媒體上宣導網路申報的好處，製作報稅軟體光碟免費贈送、網路報稅抽獎、配合HiNet贈送使用時數等各種方式，就是要吸引民眾使用此管道來完成報稅手續。直至3月31日止，完成網路報稅的民眾也已突破萬人次，對國稅局而言，此小小的成績算令人欣慰，不過在辦理認證的過程中，程序繁複，造成許多有心配合政府政策的民眾不小的困擾，如：若非HiNet的使用者申請認證，得跑中華電信窗口好幾次，既然要跑，乾脆填寫傳統表格算了。還有贈送的光碟中，內附的二維條碼程式所列印出的稅單申報報表，只能在北區國稅局使用，中區及南區不接受此報表格式，真可謂「一局兩制」！筆者雖是個每天活在網路上的人，但也受不了此一擾民程序，決定還是填寫傳統表格報稅，輕鬆完成此一年度大事。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ReturnValue.Add(r1);
                    // The second paragraph is checked differently. SearchParagraph, with its third
                    // argument set to true, locates this text, and CheckRunFont then tests only
                    // the runs that make up the match.
                    string FindStr = "話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙，可以為所欲為。";
                    ParaSourceData ParaData = TORSALIONodeHelper.SearchParagraph(rootNode, FindStr, true);
                    if (ParaData == null)
                    {
                        // When the text cannot be located, -5 is added and the remaining
                        // paragraphs are still checked.
                        ReturnValue.Add(new ResultInfo("檢查字型 - 找不到段落【話說在3月初報稅的時期，接到網路通訊...】", -5, ""));
                    }
                    else
                    {
                        string s = TORSALIONodeHelper.getNodeText(ParaData.ParaNode);
                        // A font failure here adds only -1 and returns immediately. The last three
                        // paragraphs are then not checked at all, so their -5 entries cannot
                        // appear.
                        if (!TORSALIONodeHelper.CheckRunFont(ParaData, "w:eastAsia", "細明體&新細明體", 12))
                        {
                            ReturnValue.Add(new ResultInfo("段落【話說在3月初報稅的時期，接到網路通訊...】中文字型格式不正確，正確：細明體或新細明體", -1, TORSALIONodeHelper.getParagraphNum(ParaData.ParaNode)));
                            return ReturnValue;
                        }
                    }

                    ResultInfo r2 = TORSALIONodeHelper.checkParagraphFont(rootNode, "民眾使用網路報稅的上網環境不外乎，在家中使用電話撥接至ISP，然後連至GCA認證中心的網址，此外就是使用公司或公眾區域網路，上線申請。現在我們假設一位守法納稅的民眾（我們就稱他為小張），在公司透過區域網路連上Internet，到GCA認證中心的網頁填寫資料，看看其取得憑證鑰匙的過程中會有什麼狀況。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ReturnValue.Add(r2);

                    ResultInfo r3 = TORSALIONodeHelper.checkParagraphFont(rootNode, "讓我們回到現實世界，Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。如Dan Farmer與Wietse Venema所設計之SATAN軟體，可以掃瞄電腦系統與網路的安全漏洞，發現可能遭人入侵的途徑，網管人員可以防堵此一安全弱點，不過對駭客而言，它是個能搜集偵查目標系統資料，用準備計畫來進行入侵的理想軟體。如果今天您有Sniffer類的軟體，只要您鎖定特定的IP位址及所要Listen的封包格式，然後像漁夫般的撒網出去，等待鎖定的目標完成整個填表註冊動作後，您就可以收網截取到這頁表格的資料。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ReturnValue.Add(r3);

                    ResultInfo r4 = TORSALIONodeHelper.checkParagraphFont(rootNode, "此外驗證身分過程還可透過HiNet來進行，也就是說若您是HiNet的使用者，那麼在填了帳號與密碼，GCA中心就會和HiNet連線，進行您的身分確認，在一個工作天後，便會以E-Mail通知您是否通過身分檢查，如此您就不用跑到中華電信窗口辦理身分驗證。雖然這是便民的措施，但好玩的漏洞就在這兒，您也可以看到HiNet的撥接識別碼變數isp_name為abcdefg，密碼isp_passwd為yesismee，電子郵件位址E-Mail為abcdefg@ms9.hinet.net，而這些封包資料，透過網路傳送給GCA認證中心的過程，很有可能會被有心人士從中截取，然後駭客就很高興的用您的HiNet帳號與密碼，準備下次的入侵行動，哪天您突然發現您HiNet的帳單費用高的離譜，這可不是HiNet記錯帳喔！或者調查局要求您到案說明，為何您的網路帳號侵入某家銀行系統，造成嚴重破壞，這時您才發現，原來您的網路鑰匙已被人複製一份了。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ReturnValue.Add(r4);

                    ResultInfo r5 = TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ReturnValue.Add(r5);
                    return ReturnValue;
                // Checks that Latin text in the body uses the required Latin font at size 12. Each
                // offending paragraph costs -5.
                case "q10c03-02":
                    //檢查英數字型字級為『Arial』
                    TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (Node1 == null) {
                        ResultInfo rLT = new ResultInfo("找不到段落", -10, "");
                        ReturnValue.Add(rLT);
                        return ReturnValue;
                    }

                    // Only direct w:p children of the body are taken. Paragraphs inside the
                    // table's cells are not part of this scan.
                    List<TORSALIONode> Pnodes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    string FindStr2_1 = "當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。";
                    string FindStr2_2 = "話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙";
                    // The search text is the first sentence of the merged second paragraph. psd
                    // records which runs (wtStart to wtEnd) hold that match.
                    ParaSourceData psd = TORSALIONodeHelper.SearchParagraph(rootNode, FindStr2_2, true);
                    int PNodeIndex = 0;

                    while (PNodeIndex < Pnodes.Count)
                    {
                        string Pnode_1 = TORSALIONodeHelper.getNodeText(Pnodes[PNodeIndex]);
                        // The heading line and empty paragraphs are passed over. The index must
                        // still advance before continue, or the while loop would never end.
                        if (Pnode_1.Contains("題組") || Pnode_1 == "")
                        {
                            ++PNodeIndex;
                            continue;
                        }

                        // For the paragraph that holds the located sentence, only the matched runs
                        // are judged. Other text in the same paragraph, which may carry a
                        // different required font, cannot trigger this deduction.
                        if ((Pnode_1.Contains("接到網路通訊編輯傳來的一篇傳真") || Pnode_1.Contains("該篇文章是另一名作者所寫有關此次網路")) && psd != null && psd.ParaNode != null)
                        {
                            //將段落中指定範圍的字元存出來
                            TORSALIONode PNode_CN = new TORSALIONode();
                            PNode_CN.name = "w:p";
                            List<TORSALIONode> runs_cn = TORSALIONodeHelper.SearchNodesByName(psd.ParaNode, "w:r");
                            // The range is inclusive at both ends. For example, wtStart 2 and
                            // wtEnd 5 copy runs 2, 3, 4 and 5 into the synthetic paragraph.
                            for (int x = psd.wtStart; x <= psd.wtEnd; ++x)
                            {
                                PNode_CN.subnodes.Add(runs_cn[x]);
                            }
                            FontError FontE_1 = TORSALIONodeHelper.CheckRunOneFont(PNode_CN, "w:ascii", "Arial", 12);
                            // A paragraph is a candidate when any of the three flags is false. A
                            // deduction is made only if NewCheckFont also returns a non-empty
                            // result, so both helpers must agree before points are taken.
                            if (!FontE_1.IsChineseFontCorrect || !(FontE_1.IsEnglishFontCorrect & FontE_1.IsFontSizeCorrent))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(PNode_CN, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    string s = TORSALIONodeHelper.getNodeText(PNode_CN);
                                    // The message quotes at most 17 characters. A 40-character
                                    // paragraph shows its first 17 followed by "...", and a
                                    // 9-character one shows all 9.
                                    ResultInfo ResultInfo_1 = new ResultInfo("【" + s.Substring(0, (17 > s.Length) ? s.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(Pnodes[PNodeIndex]));
                                    ReturnValue.Add(ResultInfo_1);
                                }
                            }
                        }
                        else
                        {
                            // Every other paragraph is judged as a whole. Paragraphs containing 又
                            // are exempt from this deduction, as is the heading.
                            FontError FontE_1 = TORSALIONodeHelper.CheckRunOneFont(Pnodes[PNodeIndex], "w:ascii", "Arial", 12);
                            if ((!FontE_1.IsChineseFontCorrect || !(FontE_1.IsEnglishFontCorrect & FontE_1.IsFontSizeCorrent)) && !Pnode_1.Contains("題組") && !Pnode_1.Contains("又"))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(Pnodes[PNodeIndex], "w:ascii", "Arial", 12).Length > 0 && !Pnode_1.Contains("題組") && !Pnode_1.Contains("又"))
                                {
                                    string s = Pnode_1;
                                    ResultInfo rlt4 = new ResultInfo("【" + s.Substring(0, (17 > s.Length) ? s.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(Pnodes[PNodeIndex]));
                                    ReturnValue.Add(rlt4);
                                }
                            }
                        }
                        ++PNodeIndex;
                    }
                    return ReturnValue;
                case "q10c03-03":
                    // These first three calls check the three sentences of the body's first
                    // paragraph separately; together they form the text that case 01 checks at
                    // once. The second sentence alone must be underlined and shaded ("underline",
                    // "charshad"). The other two must carry neither.
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "到了報稅的日子，隨著電腦科技的進步，報稅的方式也從傳統的表格到網路申請認證申報，尤其今年國稅局更在各媒體上宣導網路申報的好處，製作報稅軟體光碟免費贈送、網路報稅抽獎、配合HiNet贈送使用時數等各種方式，就是要吸引民眾使用此管道來完成報稅手續。", -5, "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "直至3月31日止，完成網路報稅的民眾也已突破萬人次，對國稅局而言，此小小的成績算令人欣慰，不過在辦理認證的過程中，程序繁複，造成許多有心配合政府政策的民眾不小的困擾，如：若非HiNet的使用者申請認證，得跑中華電信窗口好幾次，既然要跑，乾脆填寫傳統表格算了。", -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "charshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "還有贈送的光碟中，內附的二維條碼程式所列印出的稅單申報報表，只能在北區國稅局使用，中區及南區不接受此報表格式，真可謂「一局兩制」！筆者雖是個每天活在網路上的人，但也受不了此一擾民程序，決定還是填寫傳統表格報稅，輕鬆完成此一年度大事。", -5, "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // From here on each text is a whole paragraph passed to checkParagraphFormat.
                    // Where a flag omits the "no" prefix, that format is required: underline and
                    // italic for the next paragraph, and italic with a paragraph border for the
                    // one after the next.
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙，可以為所欲為。當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。", -5, "noleft", "noright", "nohanging", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "民眾使用網路報稅的上網環境不外乎，在家中使用電話撥接至ISP，然後連至GCA認證中心的網址，此外就是使用公司或公眾區域網路，上線申請。現在我們假設一位守法納稅的民眾（我們就稱他為小張），在公司透過區域網路連上Internet，到GCA認證中心的網頁填寫資料，看看其取得憑證鑰匙的過程中會有什麼狀況。", -5, "noleft", "noright", "nohanging", "underline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // This paragraph's option list has no paragraph border or paragraph shading
                    // flag, so those two properties are not checked for it.
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "讓我們回到現實世界，Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。如Dan Farmer與Wietse Venema所設計之SATAN軟體，可以掃瞄電腦系統與網路的安全漏洞，發現可能遭人入侵的途徑，網管人員可以防堵此一安全弱點，不過對駭客而言，它是個能搜集偵查目標系統資料，用準備計畫來進行入侵的理想軟體。如果今天您有Sniffer類的軟體，只要您鎖定特定的IP位址及所要Listen的封包格式，然後像漁夫般的撒網出去，等待鎖定的目標完成整個填表註冊動作後，您就可以收網截取到這頁表格的資料。", -5, "noleft", "noright", "nohanging", "nounderline", "noitalic", "nocharborder", "nocharshad", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "此外驗證身分過程還可透過HiNet來進行，也就是說若您是HiNet的使用者，那麼在填了帳號與密碼，GCA中心就會和HiNet連線，進行您的身分確認，在一個工作天後，便會以E-Mail通知您是否通過身分檢查，如此您就不用跑到中華電信窗口辦理身分驗證。雖然這是便民的措施，但好玩的漏洞就在這兒，您也可以看到HiNet的撥接識別碼變數isp_name為abcdefg，密碼isp_passwd為yesismee，電子郵件位址E-Mail為abcdefg@ms9.hinet.net，而這些封包資料，透過網路傳送給GCA認證中心的過程，很有可能會被有心人士從中截取，然後駭客就很高興的用您的HiNet帳號與密碼，準備下次的入侵行動，哪天您突然發現您HiNet的帳單費用高的離譜，這可不是HiNet記錯帳喔！或者調查局要求您到案說明，為何您的網路帳號侵入某家銀行系統，造成嚴重破壞，這時您才發現，原來您的網路鑰匙已被人複製一份了。", -5, "noleft", "noright", "nohanging", "nounderline", "italic", "nocharborder", "nocharshad", "paraborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", -5, "noleft", "noright", "nohanging", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    return ReturnValue;
            
                case "q10c03-04":
                    // 檢查段落數、表格數與圖片數

                    int tp4 = 0;
                    // Collects only the direct w:p children of the body, so paragraphs inside
                    // table cells are not counted.
                    List<TORSALIONode> tn4 = new List<TORSALIONode>();
                    while(tp4 < rootNode.subnodes.Count) 
                    {
                        if (rootNode.subnodes[tp4].name == "w:p") 
                        {
                            tn4.Add(rootNode.subnodes[tp4]);
                        }
                        tp4++;
                    }

                    int tp5 = 0, errp = 0, resp = 0;
                    // Counts paragraphs that have visible text and are not the heading.
                    // Whitespace-only paragraphs and any paragraph containing "題組" are left out.
                    for (int tp6 = 0; tp6 < tn4.Count; ++tp6) 
                    {
                        String strGetter = TORSALIONodeHelper.getNodeText(tn4[tp6]);
                        if (strGetter.Trim() == "") {continue;}
                        if (!strGetter.Contains("題組")) 
                        {
                            tp5 = tp5 + 1;
                        }
                    }
                    if (tp5 != 7) 
                    {
                        string f = "【段落數不正確】，應為：6個段落";
                        ResultInfo r = new ResultInfo(f, -10, "");
                        ReturnValue.Add(r);
                    }

                    // The table count is skipped whenever the step ID contains C01 in any letter
                    // case, because the comparison upper-cases StepId first.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01")) 
                    {
                        List<TORSALIONode> TblNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (TblNodes.Count != 1) 
                        {
                            string f = "【表格數不正確】，應為：1個表格，實際：" + TblNodes.Count.ToString() + "個表格";
                            ResultInfo r = new ResultInfo(f, -10, "");
                            ReturnValue.Add(r);
                        }
                    }
                    // Pictures are counted by a:graphic nodes, so zero pictures or two pictures
                    // each cost -10, and the message reports the actual count.
                    List<TORSALIONode> ls = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (ls.Count != 1) 
                    {
                        string f = "【圖片數不正確】，應為：1張圖片，實際：" + ls.Count.ToString() + "張圖片";
                        ResultInfo r = new ResultInfo(f, -10, "");
                        ReturnValue.Add(r);
                    }
                    return ReturnValue;

                case "q10c03-05":
                    //原文:題組十　參考答案
                    int diff = 0;
                    // This two-argument SearchParagraph overload returns the paragraph node itself
                    // rather than a ParaSourceData. A document with no "題組" heading loses a fixed
                    // -21.
                    TORSALIONode n = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (n == null) 
                    {
                        ResultInfo r = new ResultInfo("標題應為【題組十　參考答案】", -21, "");
                        ReturnValue.Add(r);
                        return ReturnValue;
                    }
                    // The heading text is rebuilt from every w:t under the paragraph, so a title
                    // split across several runs still compares as one string.
                    List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(n, "w:t");
                    string str = "";
                    for (int i = 0; i < nodes.Count; i++) 
                    {
                        str += nodes[i].value;
                    }
                    // compareText charges -3 per difference, so dividing the absolute score by 3
                    // recovers the number of differences. For example, a score of -9 gives a diff
                    // of 3. Integer division drops any remainder, so -4 would count as 1.
                    diff = Math.Abs(TORSALIONodeHelper.compareText(str, "題組十參考答案", -3).TotalScores) / 3;
                    if (diff > 0) 
                    {
                        // Each difference charges 3 points. A diff of 2 costs -6.
                        ResultInfo r = new ResultInfo("標題應為【題組十　參考答案】", -diff * 3, TORSALIONodeHelper.getParagraphNum(n));
                        ReturnValue.Add(r);
                    }
                    return ReturnValue;

                // Checks the heading's format: an East Asian font at size 16, a thick underline,
                // and the paragraph properties passed to checkParagraphFormat. All failures
                // accumulate.
                case "q10c03-06":
                    int err3 = 0;
                    TORSALIONode n1 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (n1 == null) 
                    {
                        ResultInfo r = new ResultInfo("檢查標題格式 -找不到標題【題組十　參考答案】", -10, "");
                        ReturnValue.Add(r);
                    }
                    else 
                    {
                        if (!TORSALIONodeHelper.CheckFont(n1, "w:eastAsia", "新細明體&細明體", 16)) 
                        {
                            ReturnValue.Add(new ResultInfo("標題【題組十　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(n1)));
                        }

                        // The underline must be exactly w:val="thick". A single or double
                        // underline leaves no matching w:u node and costs -10.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(n1, "w:u", "w:val", "thick") == null) 
                        {
                            ReturnValue.Add(new ResultInfo("標題【題組十　參考答案】格式不正確，正確：粗底線", -10, TORSALIONodeHelper.getParagraphNum(n1)));
                        }

                        // The heading is located by the text 題組十. It must be centred and italic,
                        // with no indents, borders or shading.
                        TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十", -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    }
                    return ReturnValue;

                // Checks that the second half of the merged paragraph was copied correctly, then
                // penalises any 【 or 】 left anywhere in the document.
                case "q10c03-07":
                    int err5 = 0;
                    string ec = "當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。";
                    ParaSourceData psdSrc = TORSALIONodeHelper.SearchParagraph(rootNode, ec, true);
                    if (psdSrc == null) 
                    {
                        // A missing sentence costs 3 points per expected character. For example, a
                        // 10-character text would cost -30, which matches what compareText would
                        // charge if every character were wrong.
                        ResultInfo r = new ResultInfo("【當然使用此一方式，需要天時、地利、人和的配合...】找不到段落", -ec.Length * 3, "");
                        ReturnValue.Add(r);
                    }
                    else 
                    {
                        // The whole paragraph text is read because this sentence sits in the same
                        // paragraph as the one ending 可以為所欲為。, as the single long texts checked in
                        // cases 03 and 10 show.
                        string s1 = TORSALIONodeHelper.getNodeText(psdSrc.ParaNode);
                        if (s1 == null) 
                        {
                            ResultInfo r = new ResultInfo("【當然使用此一方式，需要天時、地利、人和的配合...】找不到段落", -ec.Length * 3, "");
                            ReturnValue.Add(r);
                        }
                        else
                        {
                            // The comparison starts right after the previous paragraph's closing
                            // sentence. If that sentence is absent, the comparison begins from
                            // the paragraph's first character.
                            int prevEnd = s1.IndexOf("可以為所欲為。");
                            int start = prevEnd < 0 ? 0 : prevEnd + "可以為所欲為。".Length;
                            string part = s1.Substring(start, s1.Length - start);
                            // Only the text after the previous sentence is compared against ec, so
                            // mistakes in the first sentence do not count against this check.
                            ReturnValue.Add(TORSALIONodeHelper.compareText(part, ec, -3));
                        }
                    }

                    // Scans every paragraph that SearchNodesByName returns from the body, not only
                    // the direct children used by other cases.
                    List<TORSALIONode> pn = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int err6 = 0;
                    for (int i1 = 0; i1 < pn.Count; ++i1) 
                    {
                        string strTmp = "";
                        // Takes at most one w:t from each direct child of the paragraph, namely
                        // the one SearchNodeByName returns, and joins those into the paragraph's
                        // text.
                        for (int j = 0; j < pn[i1].subnodes.Count; ++j) 
                        {
                            TORSALIONode temp = TORSALIONodeHelper.SearchNodeByName(pn[i1].subnodes[j], "w:t");
                            if (temp != null)
                            {
                                strTmp += temp.value;
                            }
                        }
                        // Every bracket is charged separately. A paragraph still holding one 【...】
                        // pair costs -6, and two pairs cost -12.
                        for (int i = 0; i < strTmp.Length; i++) 
                        {
                            if (strTmp.Substring(i, 1) == "【" || strTmp.Substring(i, 1) == "】") 
                            {
                                err6 = err6 - 3;
                            }
                        }
                    }
                    if (err6 < 0)
                    {
                        ResultInfo r = new ResultInfo("未刪除【或】符號", err6, "");
                        ReturnValue.Add(r);
                    }
                    return ReturnValue;

                // Checks the fonts of the same sentence as case 07: one East Asian font, one Latin
                // font, and size 12, all tested together.
                case "q10c03-08":
                    int err7 = 0;
                    string ep8 = "當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。";
                    ParaSourceData psdSrc2 = TORSALIONodeHelper.SearchParagraph(rootNode, ep8, true);
                    if (psdSrc2 == null) 
                    {
                        ResultInfo r = new ResultInfo("檢查字型 - 找不到段落【當然使用此一方式，需要天時、地利、人和的配合...】", -10, "");
                        ReturnValue.Add(r);
                        return ReturnValue;
                    }

                    // The synthetic paragraph holds only the runs of the matched range, so the
                    // surrounding sentence in the same paragraph, which may need other fonts, does
                    // not affect this result.
                    TORSALIONode tn = new TORSALIONode();
                    tn.name = "w:p";
                    List<TORSALIONode> runs = TORSALIONodeHelper.SearchNodesByName(psdSrc2.ParaNode, "w:r");
                    // This loop stops before wtEnd, so the run at wtEnd itself is not added.
                    for (int j = psdSrc2.wtStart; j < psdSrc2.wtEnd; ++j) 
                    {
                        tn.subnodes.Add(runs[j]);
                    }
                    // 檢查字型為1.中文字型「標楷體」2.英文字母「Arial」3.字元大小為：12點
                    FontError fErr8 = TORSALIONodeHelper.CheckRunFont(tn, "標楷體", "Arial", 12);
                    if (!fErr8.IsChineseFontCorrect || !fErr8.IsEnglishFontCorrect || !fErr8.IsFontSizeCorrent) 
                    {
                        ResultInfo r = new ResultInfo("【當然使用此一方式，需要天時、地利、人和的配合...】中文字型應為標楷體，英文應為：Arial，字元大小為：12點", -10, TORSALIONodeHelper.getParagraphNum(psdSrc2.ParaNode));
                        ReturnValue.Add(r);
                    }
                    return ReturnValue;
                // Penalises half-width parentheses left in the text, reading each paragraph the
                // same way as case 07 (one w:t per direct child).
                case "q10c03-09":
                    int errD = 0;
                    List<TORSALIONode> pn2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int tmpD = 0; tmpD < pn2.Count; tmpD += 1) 
                    {
                        String newStrTemp = ""; //text subnode
                        for (int j = 0; j < pn2[tmpD].subnodes.Count; ++j) 
                        {
                            TORSALIONode temp = TORSALIONodeHelper.SearchNodeByName(pn2[tmpD].subnodes[j], "w:t");
                            if (temp != null) 
                            {
                                newStrTemp += temp.value; //paragraph text
                            }
                        }
                        for (int i = 0; i < newStrTemp.Length; ++i)
                        {
                            // Each character is compared one at a time, and 〈 and 〉 are charged as
                            // well as ( and ). For example, "(a)" costs -20, and "〈b〉" also costs
                            // -20.
                            if (newStrTemp.Substring(i, 1) == "(" || newStrTemp.Substring(i, 1) == ")" || newStrTemp.Substring(i, 1) == "〈" || newStrTemp.Substring(i, 1) == "〉") 
                            {
                                errD = errD - 10;
                            }
                        }
                    }
                    if (errD < 0) 
                    {
                        ResultInfo r = new ResultInfo("所有半形 () 應取代為全形（）", errD, "");
                        ReturnValue.Add(r);
                    }
                    return ReturnValue;
                case "q10c03-10":
                    // Finds the paragraph with the large first character 又. With the third
                    // argument false, the search does not use the run-range matching that the true
                    // calls use.
                    ParaSourceData p = TORSALIONodeHelper.SearchParagraph(rootNode, "又", false);
                    if (p == null) 
                    {
                        ReturnValue.Add(new ResultInfo("找不到第一段首字【又】", -10, ""));
                        return ReturnValue;
                    }
                    if (p.ParaNode == null) 
                    {
                        ReturnValue.Add(new ResultInfo("找不到第一段首字【又】", -10, ""));
                        return ReturnValue;
                    }
                    TORSALIOAttribute Attr2 = TORSALIONodeHelper.SearchAttrByAttrName(p.ParaNode, "w:ind", "w:firstLine");
                    // w:firstLine is in twentieths of a point, so 480 equals 24 points, two
                    // 12-point characters. Values from 181 to 779 pass. A missing attribute fails,
                    // and a value that is not numeric makes Convert.ToInt32 throw instead of
                    // scoring.
                    if ((Attr2 == null || !(Math.Abs(Convert.ToInt32(Attr2.value) - 480) < 300))) 
                    {
                        ReturnValue.Add(new ResultInfo("第一段未設定首行縮排", -10, ""));
                    }
                    // w:framePr with w:lines="2" is the drop-cap frame spanning two text lines.
                    // Any other height, or no frame at all, costs -10.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(p.ParaNode, "w:framePr", "w:lines", "2") == null)
                    {
                        ReturnValue.Add(new ResultInfo("第一段首字未放大兩行高度", -10, ""));
                    }

                    // Each following paragraph must have a two-character first-line indent. Each
                    // is checked separately at -5.
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙，可以為所欲為。當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。", -5, "firstline=2"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "民眾使用網路報稅的上網環境不外乎，在家中使用電話撥接至ISP，然後連至GCA認證中心的網址，此外就是使用公司或公眾區域網路，上線申請。現在我們假設一位守法納稅的民眾（我們就稱他為小張），在公司透過區域網路連上Internet，到GCA認證中心的網頁填寫資料，看看其取得憑證鑰匙的過程中會有什麼狀況。", -5, "firstline=2"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "讓我們回到現實世界，Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。如Dan Farmer與Wietse Venema所設計之SATAN軟體，可以掃瞄電腦系統與網路的安全漏洞，發現可能遭人入侵的途徑，網管人員可以防堵此一安全弱點，不過對駭客而言，它是個能搜集偵查目標系統資料，用準備計畫來進行入侵的理想軟體。如果今天您有Sniffer類的軟體，只要您鎖定特定的IP位址及所要Listen的封包格式，然後像漁夫般的撒網出去，等待鎖定的目標完成整個填表註冊動作後，您就可以收網截取到這頁表格的資料。", -5, "firstline=2"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "此外驗證身分過程還可透過HiNet來進行，也就是說若您是HiNet的使用者，那麼在填了帳號與密碼，GCA中心就會和HiNet連線，進行您的身分確認，在一個工作天後，便會以E-Mail通知您是否通過身分檢查，如此您就不用跑到中華電信窗口辦理身分驗證。雖然這是便民的措施，但好玩的漏洞就在這兒，您也可以看到HiNet的撥接識別碼變數isp_name為abcdefg，密碼isp_passwd為yesismee，電子郵件位址E-Mail為abcdefg@ms9.hinet.net，而這些封包資料，透過網路傳送給GCA認證中心的過程，很有可能會被有心人士從中截取，然後駭客就很高興的用您的HiNet帳號與密碼，準備下次的入侵行動，哪天您突然發現您HiNet的帳單費用高的離譜，這可不是HiNet記錯帳喔！或者調查局要求您到案說明，為何您的網路帳號侵入某家銀行系統，造成嚴重破壞，這時您才發現，原來您的網路鑰匙已被人複製一份了。", -5, "firstline=2"));
                    TORSALIONodeHelper.mergeResultList(ReturnValue, TORSALIONodeHelper.checkParagraphFormat(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", -5, "firstline=2"));
                    return ReturnValue;
                case "q10c03-11":
                    // Each checkColPages call receives a paragraph's text cut into consecutive
                    // fragments, in reading order, followed by a penalty and numeric settings. The
                    // two calls differ only in their second argument (2, then 3) and in the
                    // fragments they pass.
                    List<ResultInfo> ls1 = TORSALIONodeHelper.checkColPages(rootNode, -10, 2, 1, -1, "話說在3月初報稅的時期，接到網路通訊",
                        "編輯傳來的一篇傳真，希望筆者能提供些意見，",
                        "該篇文章是另一名作者所寫有關此次網路報稅安全",
                        "漏洞的探討，該作者提出一個很有趣的題目，假設有駭",
                        "客以假IP冒用使用者，取得其安全憑證資料，那駭客真",
                        "的是有如取得銀行金庫鑰匙，可以為所欲為。當然使用此一方",
                        "式，需要天時、地利、人和的配合，再加上駭客高超的技術",
                        "，缺一不可，但並非人人皆有此能力可以截取到資料",
                        "，因此筆者親自上網申請認證，在申請憑證的過程中",
                        "，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律",
                        "範圍（別因小小的好奇而讓您深陷囹圄，畢竟Ha",
                        "cker與Cracker只有一線之隔）",
                        "，所以只能以正常程序申請，填寫各",
                        "項資料，同時監控資料封包，這時發現了一個從以前就",
                        "存在的有趣議題，只是許多人會忽略了它，所",
                        "以在此提出與各位共同來討論。");
                    // The results are added as new ResultInfo objects built from message, score
                    // and location, not as the objects checkColPages returned.
                    for (int i = 0; i < ls1.Count; ++i) 
                    {
                        ReturnValue.Add(new ResultInfo(ls1[i].ErrMsg, ls1[i].TotalScores, ls1[i].location));
                    }
                    List<ResultInfo> ls2 = TORSALIONodeHelper.checkColPages(rootNode, -10, 3, 1, -1, "那若是在家中使用撥接的用戶上線申請，是否也",
                        "會遭到竊聽？理論上若您使用Modem撥接到ISP的",
                        "Terminal Server，那別擔心會受其他也是撥接",
                        "用戶的監視，因為Terminal Server會",
                        "過濾不該傳出的封包，但從ISP到GCA認證中心",
                        "這段的線路，可就不一定囉！假若有人是從ISP或GCA",
                        "認證中心的網路下手，突破安全系統，潛伏在這兩",
                        "段網路節點中攔截，資料同樣的也會落到他人口袋",
                        "，因此，還是「小心能駛萬年船」。");
                    for (int i = 0; i < ls2.Count; ++i) 
                    {
                        ReturnValue.Add(new ResultInfo(ls2[i].ErrMsg, ls2[i].TotalScores, ls2[i].location));
                    }
                    break;

                case "q10c03-12":
                    // As in case 02, the check runs only when a table exists. Without one it
                    // returns a single -10 whose message names a paragraph.
                    TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl == null) 
                    {
                        ResultInfo r = new ResultInfo("找不到段落", -10, "");
                        ReturnValue.Add(r);
                        return ReturnValue;
                    }

                    //檢查行距設定是否為18點
                    bool is18 = false;
                    // w:line="360" means 360 twentieths of a point, which is 18 points. When the
                    // document default in styles.xml carries it, is18 lets blank paragraphs with
                    // no spacing of their own inherit it and pass.
                    TORSALIONode st18 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (st18 != null) 
                    {
                        TORSALIONode node18 = TORSALIONodeHelper.SearchNodeByName(st18, "w:pPrDefault");
                        if (node18 != null) 
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node18, "w:spacing", "w:line", "360") != null) 
                            {
                                is18 = true;
                            }
                        }
                    }

                    // Only direct body paragraphs are considered, so blank paragraphs inside table
                    // cells are never flagged.
                    List<TORSALIONode> emptyN = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; ++i) 
                    {
                        if (rootNode.subnodes[i].name == "w:p") 
                        {
                            emptyN.Add(rootNode.subnodes[i]);
                        }
                    }

                    //處理空白段落檢查
                    for (int i = 0; i < emptyN.Count; i++) 
                    {
                        bool isPreNonEmpty = false, isPostNonEmpty = false;
                        string pre = "", post = "";
                        // Neighbours are read only when i is from 1 to Count-3. Otherwise pre and
                        // post stay empty and the paragraph cannot be flagged, so the first
                        // paragraph and the last two never are.
                        if (i > 0 && i < emptyN.Count - 2) 
                        {
                            pre = TORSALIONodeHelper.getNodeText(emptyN[i-1]).Trim();
                            post = TORSALIONodeHelper.getNodeText(emptyN[i+1]).Trim();
                        }
                        // Only a blank paragraph with text on both sides counts as a separator
                        // line. Two blank lines in a row both fail this test, because each has a
                        // blank neighbour.
                        if (TORSALIONodeHelper.getNodeText(emptyN[i]).Trim() == "" && pre != "" && post != "") 
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(emptyN[i], "w:spacing", "w:line", "360") == null) 
                            {
                                // A separator without line="360" is flagged in two cases: it sets
                                // some other line value of its own, or it sets none while the
                                // document default is not 18 points.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(emptyN[i], "w:spacing", "w:line") != null || !is18) 
                                {
                                    ResultInfo r = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(emptyN[i]));
                                    ReturnValue.Add(r);
                                }
                            }
                        }
                    }
                    break;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 檢查圖片
        /// </summary>
        private static List<ResultInfo> q10c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ReturnValue = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                // Checks that the picture wraps with the text, its size, and its horizontal and
                // vertical offsets. Each failure adds its own -10.
                case "q10c04-01":
                    //檢查繞圖方式、位置
                    bool hasPos = false;
                    // The wrap/position result is built in advance and added at most once, on
                    // whichever failure path is reached.
                    ResultInfo r = new ResultInfo("圖形未以「文繞圖」方式插入第二段第二欄第四列右側位置", -10, TORSALIONodeHelper.getPicture());
                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (node != null) 
                    {
                        // Climbs from the w:drawing to its enclosing paragraph. If there is none,
                        // node becomes null and the check after this block reports the failure.
                        node = TORSALIONodeHelper.SearchParentNodeByName(node, "w:p");
                        if (node != null) 
                        {
                            string str = TORSALIONodeHelper.getNodeText(node).Replace(" ", "");
                            // Spaces are removed before matching. An anchor in a paragraph
                            // containing neither fragment adds no wrap deduction here, and hasPos
                            // stays false, so the other vertical ranges are applied below.
                            if (str.Contains("話說在3月") || str.Contains("只能以正常程序")) 
                            {
                                hasPos = true;
                                if (node.NextNode != null) 
                                {
                                    string str1 = TORSALIONodeHelper.getNodeText(node.NextNode).Replace(" ", "");
                                    // One empty paragraph after the anchor is skipped, so a blank
                                    // line between the anchor and the text it belongs with still
                                    // passes.
                                    if (str1.Length == 0){if (node.NextNode.NextNode != null){str1 = TORSALIONodeHelper.getNodeText(node.NextNode.NextNode).Replace(" ", "");}}
                                    if (!str1.Contains("話說在3月") && !str1.Contains("只能以正常程序")) {ReturnValue.Add(r);}
                                }
                                else {ReturnValue.Add(r);}
                            }
                        }
                    }
                    if (node == null){ReturnValue.Add(r);}

                    // checkImageSize returns one result per call, and each is added as returned:
                    // the width must match 8 and the height 6, at -10 each.
                    ReturnValue.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 8, -10)); // vert
                    ReturnValue.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 6, -10));
                    // Each option string names a reference frame followed by two numbers, the
                    // smaller one first, so the picture passes if its offset fits any one of the
                    // listed frames. For example, "margin:11.4:12.0" and "page:14.4:15.0" are
                    // alternative descriptions of a similar position.
                    ReturnValue.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:posOffset:margin:11.4:12.0", 
                                                                                                                                            "position:posOffset:page:14.4:15.0",
                                                                                                                                            "position:posOffset:page:11.4:12.0", 
                                                                                                                                            "position:posOffset:character:10.6:11.2", 
                                                                                                                                            "position:posOffset:leftMargin:14.4:15.0", 
                                                                                                                                            "position:posOffset:rightMargin:-3.6:-3.0", 
                                                                                                                                            "position:posOffset:insideMargin:14.4:15.0", 
                                                                                                                                            "position:posOffset:outsideMargin:-3.6:-3.0", 
                                                                                                                                            "position:posOffset:column:11.55:11.95"));
                    // The two vertical lists differ only for the paragraph and line frames:
                    // 2.01–2.64 when the anchor paragraph did not match the expected text, and
                    // 2.65–3.27 when it did.
                    if (!hasPos)
                    {
                        ReturnValue.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:posOffset:margin:10.9:11.53", 
                                                                                                                                                "position:posOffset:page:13.9:14.53", 
                                                                                                                                                "position:posOffset:paragraph:2.01:2.64", 
                                                                                                                                                "position:posOffset:line:2.01:2.64", 
                                                                                                                                                "position:posOffset:topMargin:13.9:14.53", 
                                                                                                                                                "position:posOffset:bottomMargin:-12.8:-12.17", 
                                                                                                                                                "position:posOffset:insideMargin:13.9:14.53", 
                                                                                                                                                "position:posOffset:outsideMargin:13.9:14.53"));
                    }
                    else 
                    {
                        ReturnValue.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:posOffset:margin:10.9:11.53", 
                                                                                                                                                "position:posOffset:page:13.9:14.53",
                                                                                                                                                "position:posOffset:paragraph:2.65:3.27", 
                                                                                                                                                "position:posOffset:line:2.65:3.27", 
                                                                                                                                                "position:posOffset:topMargin:13.9:14.53", 
                                                                                                                                                "position:posOffset:bottomMargin:-12.8:-12.17", 
                                                                                                                                                "position:posOffset:insideMargin:13.9:14.53", 
                                                                                                                                                "position:posOffset:outsideMargin:13.9:14.53"));
                    }
                    return ReturnValue;
                
                // Checks that the picture has a border. Any a:solidFill found under the first
                // w:drawing is accepted as one.
                case "q10c04-02":
                    int err2 = 0;
                    TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (node1 == null) {
                        ResultInfo rlt = new ResultInfo("找不到圖片", -5, "");
                        ReturnValue.Add(rlt);
                        return ReturnValue;
                    }
                    if (TORSALIONodeHelper.SearchNodeByName(node1, "a:solidFill") == null) {
                        ResultInfo r1 = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        ReturnValue.Add(r1);
                        return ReturnValue;
                    }
                    return ReturnValue;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 檢查表格
        /// </summary>
        private static List<ResultInfo> q10c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> rltList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q10c05-01":
                    // Checks, in order, where the table sits, its column count, that every column
                    // has a width, and then checkTable's own checks. A missing grid or column
                    // width stops the case early.
                    TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl == null) 
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        rltList.Add(r); return rltList;
                    }
                    TORSALIONode pre = TORSALIONodeHelper.PreviousSibling(tbl, "w:p");
                    // Walks back over blank paragraphs before the table to find the nearest
                    // paragraph with text. Running out of paragraphs counts as a placement error.
                    while (TORSALIONodeHelper.getNodeText(pre).Trim() == "") 
                    {
                        pre = TORSALIONodeHelper.PreviousSibling(pre, "w:p");
                        if (pre == null) 
                        {
                            ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tbl));
                            rltList.Add(r); return rltList;
                        }
                    }
                    // The nearest text above must belong to the paragraph containing this
                    // fragment. If it does not, -10 is added and the column checks still run.
                    if (!TORSALIONodeHelper.getNodeText(pre).Contains("它是個能搜集偵查目標系統資料，用")) 
                    {
                        ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tbl));
                        rltList.Add(r);
                    }

                    TORSALIONode grid = TORSALIONodeHelper.SearchNodeByName(tbl, "w:tblGrid");
                    if (grid == null) {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tbl));
                        rltList.Add(r); return rltList;
                    }

                    List<TORSALIONode> gridCol = TORSALIONodeHelper.SearchNodesByName(grid, "w:gridCol");
                    // w:tblGrid must hold exactly four w:gridCol entries. Three or five columns
                    // stop the case with -10.
                    if (gridCol.Count != 4) {
                        ResultInfo r = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(tbl));
                        rltList.Add(r); return rltList;
                    }
                    float err = 0;
                    for (int i = 0; i < gridCol.Count; i++) {
                        // Every grid column must carry a w:w width. The first one without it ends
                        // the case before checkTable runs.
                        TORSALIOAttribute Attr = gridCol[i].attributes.Find(gridCol[i].ByAttrName("w:w"));
                        if (Attr == null) {
                            ResultInfo r = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tbl));
                            rltList.Add(r); return rltList;
                        }
                        err += Convert.ToInt32(Attr.value);

                    }
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTable(tbl, -10, "cm=8.225;1"));
                    return rltList;

                case "q10c05-02":
                    TORSALIONode tbl_1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl_1 == null) 
                    {
                        ResultInfo r3 = new ResultInfo("檢查表格縮排 - 找不到表格", -10, "");
                        rltList.Add(r3); return rltList;
                    }

                    // w:tblInd of 1920 twips equals 96 points, which is eight 12-point full-width
                    // characters, the required indent. An exact match passes at once.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(tbl_1, "w:tblInd", "w:w", "1920") == null)
                    {
                        // Without that exact indent, the table passes if its summed column widths
                        // imply the indent. Widths that are missing or not numeric are skipped,
                        // because the empty catch discards the conversion error.
                        List<TORSALIONode> gridCol_1 = TORSALIONodeHelper.SearchNodesByName(tbl_1, "w:gridCol");
                        int total = 0;
                        for (int s = 0; s < gridCol_1.Count; ++s) 
                        {
                            TORSALIOAttribute att = gridCol_1[s].attributes.Find(gridCol_1[s].ByAttrName("w:w"));
                            if (att != null)
                            {
                                try 
                                {
                                    total += Convert.ToInt32(att.value);
                                } 
                                catch { }
                            }
                        }
                        // The accepted total is 4500 to 4762 inclusive. For example, 4641 passes
                        // and 4400 fails with -10.
                        if (total < 4500 || total > 4762) 
                        { //16字元左右為 4641
                            ResultInfo rlt5 = new ResultInfo("表格左右應設定縮排「8個12點全形字」", -10, "");
                            rltList.Add(rlt5); return rltList;
                        }
                    }
                    return rltList;

                case "q10c05-03":
                    int err3 = 0;
                    TORSALIONode tbl1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl1 == null) {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        rltList.Add(r); return rltList;
                    }
                    // Walks rows 1–4 and columns 1–4 of the table. A missing or empty cell ends
                    // that row's inner loop, so any later cells in the same row are not checked.
                    // For example, blank merged continuation cells in row 3 mean its column 4 is
                    // skipped.
                    for (int j = 1; j <= 4; j += 1) {
                        for (int k = 1; k <= 4; k += 1) {
                            TORSALIONode cell = TORSALIONodeHelper.getTableCell(tbl1, j, k);
                            if (cell == null){break;}
                            if (TORSALIONodeHelper.getNodeText(cell) == ""){break;}
                            // As with the paragraph fonts, a cell is penalised only when
                            // checkCellFont fails and NewCheckFont also reports something. The
                            // East Asian and Latin fonts are judged separately, so one cell can
                            // cost -20.
                            if (!TORSALIONodeHelper.checkCellFont(cell, "w:eastAsia", "標楷體", 12))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(cell, "w:eastAsia", "標楷體", 12).Length > 0) {
                                    ResultInfo r1 = new ResultInfo("儲存格第" + j.ToString() + "列第" + k.ToString() + "欄中文字體應為標楷體", -10, TORSALIONodeHelper.getTableNum((TORSALIONodeHelper.getTableCell(tbl1, j, k))));
                                    rltList.Add(r1);
                                }
                            }

                            if (!TORSALIONodeHelper.checkCellFont(cell, "w:ascii", "Arial", 12)){
                                if (TORSALIONodeHelper.NewCheckFont(cell, "w:ascii", "Arial", 12).Length > 0) {
                                            ResultInfo r1 = new ResultInfo("儲存格第" + j.ToString() + "列第" + k.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum((TORSALIONodeHelper.getTableCell(tbl1, j, k))));
                                            rltList.Add(r1);
                                }
                            }
                        }
                    }
                    return rltList;

                case "q10c05-04":
                    // Checks each cell's merge state, shading, diagonal borders, alignment,
                    // left/right paragraph values and text direction against a per-cell spec
                    // string. Every mismatch found is added.
                    TORSALIONode tbl2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl2 == null)
                    {
                        rltList.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return rltList;
                    }

                    // Row 1 cells must be shaded with distributed alignment. The headers and the
                    // row 3 and row 4 left cells name their expected text with paragraph=, so that
                    // text is the paragraph the alignment and the left/right values of 113 are
                    // checked on.
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 1, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=說明,jc~distribute", "paragraph=說明,left~113", "paragraph=說明,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 1, 2, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=組織,jc~distribute", "paragraph=組織,left~113", "paragraph=組織,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 1, 3, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=組成,jc~distribute", "paragraph=組成,left~113", "paragraph=組成,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 1, 4, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=名稱,jc~distribute", "paragraph=名稱,left~113", "paragraph=名稱,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 2, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（無）,left~113", "paragraph=（無）,right~113", "textdirection=tbRlV"));
                    // Columns 2 and 3 start a vertical merge in row 2 (vmerge=restart), and rows 3
                    // and 4 of those columns must continue it (vmerge), so they have no text and
                    // carry no paragraph or direction checks.
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 2, 2, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=按學號遞增順序排列,left~113", "paragraph=按學號遞增順序排列,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 2, 3, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=學號+姓名+班別+學業成績+群育成績+德育成績,left~113", "paragraph=學號+姓名+班別+學業成績+群育成績+德育成績,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 2, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=學員基本資料檔,left~113", "paragraph=學員基本資料檔,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 3, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=備註,left~113", "paragraph=備註,right~113", "textdirection=tbRlV"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 3, 2, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 3, 3, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 3, 4, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=別名,left~113", "paragraph=別名,right~113", "textdirection=tbRlV"));
                    // Row 4 column 1 has only merge, shading and border checks. Row 4 column 4
                    // must be centred rather than distributed.
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 4, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 4, 2, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 4, 3, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl2, 4, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=學籍檔,jc~center", "paragraph=學籍檔,left~113", "paragraph=學籍檔,right~113", "textdirection=tbRlV"));
                    return rltList;

                case "q10c05-05":
                    // Counts rows and cells separately, and both counts can be reported. Cells
                    // continuing a vertical merge are still w:tc elements, so a correctly merged
                    // 4×4 table still has 16.
                    TORSALIONode tbl3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl3 == null) 
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        rltList.Add(r); return rltList;
                    }
                    List<TORSALIONode> tr = TORSALIONodeHelper.SearchNodesByName(tbl3, "w:tr");
                    if (tr.Count != 4) {
                        ResultInfo r = new ResultInfo("表格列數不正確，應為：4列", -10, TORSALIONodeHelper.getTableNum(tbl3));
                        rltList.Add(r);
                    }
                    List<TORSALIONode> tc = TORSALIONodeHelper.SearchNodesByName(tbl3, "w:tc");
                    if (tc.Count != 16) {
                        ResultInfo r = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(tbl3));
                        rltList.Add(r);
                    }
                    return rltList;

                case "q10c05-06":
                    TORSALIONode tbl4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl4 == null) 
                    {
                        // A missing table is charged as 59 missing characters at -3 each, which
                        // gives -177.
                        ResultInfo r = new ResultInfo("找不到表格，遺失59個字", -177, "");
                        rltList.Add(r); return rltList;
                    }
                    // Compares the text of each cell that should have content. The vertically
                    // merged continuation cells (row 3 columns 2–3 and row 4 columns 2–3) and row
                    // 4 column 1 have no text check.
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 1, 1, -10, "text=說明"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 1, 2, -10, "text=組織"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 1, 3, -10, "text=組成"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 1, 4, -10, "text=名稱檔案"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 2, 1, -10, "text=（無）"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 2, 2, -10, "text=按學號遞增順序排列"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 2, 3, -10, "text=學號+姓名+班別+學業成績+群育成績+德育成績"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 2, 4, -10, "text=學員基本資料檔"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 3, 1, -10, "text=備註"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 3, 4, -10, "text=別名"));
                    TORSALIONodeHelper.mergeResultList(rltList, TORSALIONodeHelper.checkTableCell(tbl4, 4, 4, -10, "text=學籍檔"));
                    return rltList;
            }
            return rltList;
        }


    }//class
}//namespace
