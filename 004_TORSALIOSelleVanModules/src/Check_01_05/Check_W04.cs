/*
 * Grades a Word answer document against the W04 exam items. Check takes a question id such as
 * q04c03-07 and routes on its first six characters to one of four group methods. Each group then
 * switches on the full lowercased id to run one item's checks. Checks either walk the node tree
 * passed in as StartNode, or read package parts such as word/header1.xml and word/styles.xml from
 * the folder in the static TORSALIONodeHelper.filePath. One q04c03 item also reads the static
 * StepId, so both must be set before Check runs. Each failed rule becomes a ResultInfo with a
 * negative score and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.IO;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 判斷Word檔的合法性
    /// 例如可以開啟Word檔：防呆等...
    /// </summary>
    public class Check_W04
    {
        /// <summary>
        /// 呼叫此物件進行檢查的工作，開始檢查【Word】...
        /// </summary>
        /// <param name="StepDetailQuestionID">test5-2,test5-3...</param>
        /// <param name="StartNode">可以指定檢查節點：若尚未指定檢查點的節點，就直接由根節點開始檢查</param>
        /// <returns>回傳檢查出來的結果清單(包含分數及訊息)</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // This list is returned only when the prefix matches none of the four groups, so an
            // unknown id yields an empty list rather than an error.
            List<ResultInfo> results = new List<ResultInfo>();
            // The first six characters of the lowercased id select the group. For example,
            // Q04C03-07 becomes q04c03-07 and picks q04c03, and that group then matches the whole
            // id. A null id throws on ToLower, and an id shorter than six characters makes
            // Substring throw ArgumentOutOfRangeException, so callers must pass at least the group
            // prefix.
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q04c02":
                    // StartNode is handed on unchanged as rootNode. The group methods search it
                    // for paragraphs, tables and drawings, and some of them read its direct w:p
                    // children as the body paragraphs.
                    return q04c02(StepDetailQuestionID, StartNode);
                case "q04c03":
                    return q04c03(StepDetailQuestionID, StartNode);
                case "q04c04":
                    return q04c04(StepDetailQuestionID, StartNode);
                case "q04c05":
                    return q04c05(StepDetailQuestionID, StartNode);
            }
            return results;
        }
        /// <summary>
        /// 1-05第1站/W04.港務公司-投標試題檔
        /// 本題主要測試 Word 的 基本操作及排版能力，包括：格式設定、段落設定，版面設定、頁首頁尾設定、字型設定、圖片插入與設定，插入符號與特殊字元等。
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q04c02(string scriptId, TORSALIONode rootNode)
        {
            #region 檢查結果結構
            // Each case appends to this list. Cases that stop early return it holding only the
            // entries gathered up to that point.
            List<ResultInfo> results = new List<ResultInfo>();
            #endregion
            // Like the other groups, this switch lowercases the id before matching the case labels.
            switch (scriptId.ToLower())
            {
                #region q04c02-01 查頁首、頁尾
                case "q04c02-01":
                    // Both part files must exist under the word folder of the extracted package.
                    // If either one is missing, the else branch reports 找不到頁尾 with location
                    // footer, and it does so even when only header1.xml is absent.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // getNode loads the footer part and looks for its w:ftr element. A null
                        // here means the file exists but that element was not found in it.
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footerNode == null)
                        {
                            ResultInfo finfo = new ResultInfo();
                            // Every failure in this item scores -10 and returns at once. The list
                            // therefore holds at most one entry, and any later header or font
                            // checks are skipped.
                            finfo.TotalScores = -10;
                            finfo.location = "footer";
                            finfo.ErrMsg = "找不到頁尾";
                            results.Add(finfo);
                            return results;
                        }
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (headerNode == null)
                        {
                            ResultInfo hinfo = new ResultInfo();
                            hinfo.TotalScores = -10;
                            hinfo.location = "header";
                            hinfo.ErrMsg = "找不到頁首";
                            results.Add(hinfo);
                            return results;
                        }
                        // Header fonts are checked twice, both at size 10: Latin text through
                        // w:ascii against Times New Roman, and East Asian text through w:eastAsia
                        // against the two names joined by &. Failing either one produces a single
                        // combined message.
                        if (!TORSALIONodeHelper.CheckFont(headerNode, "w:ascii", "Times New Roman", 10)
                            || !TORSALIONodeHelper.CheckFont(headerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo finfo = new ResultInfo();
                            finfo.TotalScores = -10;
                            finfo.location = "header";
                            finfo.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            results.Add(finfo);
                            return results;
                        }
                        // The footer uses the same two font rules as the header. This check is
                        // reached only when the header passed, because a header failure returns
                        // first.
                        if (!TORSALIONodeHelper.CheckFont(footerNode, "w:ascii", "Times New Roman", 10)
                            || !TORSALIONodeHelper.CheckFont(footerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo finfo = new ResultInfo();
                            finfo.TotalScores = -10;
                            finfo.location = "footer";
                            finfo.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            results.Add(finfo);
                            return results;
                        }
                    }
                    else
                    {
                        ResultInfo finfo = new ResultInfo();
                        finfo.TotalScores = -10;
                        finfo.location = "footer";
                        finfo.ErrMsg = "找不到頁尾";
                        results.Add(finfo);
                        return results;
                    }
                    // Reached only when every check above passed, so the list stays empty for this
                    // item.
                    break;
                #endregion
                #region q04c02-02 查頁首左邊
                case "q04c02-02":
                    //'自動更新日期'：使用者開啟檔案時，系統會自動抓取當時的日期存入頁首
                    //查頁首左邊【日期】
                    //前提：台灣時間
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header
                        , TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type4))
                    {
                        // The date and page-number checks are independent and neither returns
                        // early, so this item can add up to two -10 entries. The date rule checks
                        // the left header slot with DateType.Type4. The page-number rule checks
                        // the right header slot with PageNumType.Type1.
                        results.Add(new ResultInfo("【應檢日期】不正確", -10));
                    }
                    //查【頁碼】
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header
                        , TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                    {
                        // This entry is added whether or not the date check failed.
                        results.Add(new ResultInfo("【頁碼】不正確", -10));
                    }
                    break;
                #endregion
                #region q04c02-03 查頁尾三個欄位
                case "q04c02-03":
                    // Unlike q04c02-01, only the footer part is needed here. A missing file or a
                    // missing w:ftr element stops the item with one -10 entry before the three
                    // slot checks run.
                    if (!File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        ResultInfo finfo = new ResultInfo();
                        finfo.TotalScores = -10;
                        finfo.location = "footer";
                        finfo.ErrMsg = "找不到頁尾";
                        results.Add(finfo);
                        return results;
                    }
                    TORSALIONode footer03Node = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                    if (footer03Node == null)
                    {
                        ResultInfo finfo = new ResultInfo();
                        finfo.TotalScores = -10;
                        finfo.location = "footer";
                        finfo.ErrMsg = "找不到頁尾";
                        results.Add(finfo);
                        return results;
                    }
                    //★查頁尾左邊-【您的准考證號碼】
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer
                        , TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                    {
                        // Each footer slot check adds its own -10 entry: left for the tester id,
                        // center for the name, right for the seat number. A footer with all three
                        // wrong scores -30 in total.
                        results.Add(new ResultInfo("找不到【您的准考證號碼】", -10));
                    }
                    //★查頁尾中間-【您的姓名】
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer
                        , TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                    {
                        results.Add(new ResultInfo("找不到【您的姓名】", -10));
                    }
                    //★查頁尾右邊-【您的座號】
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer
                        , TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                    {
                        results.Add(new ResultInfo("找不到【您的座號】", -10));
                    }
                    break;
                #endregion
                default:
                    break;
            }
            // Ids in this group that have no case fall to default and return an empty list.
            return results;
        }
        /// <summary>
        /// 1-05第1站/W03.花蓮港務公司-投標試題檔
        /// 本題主要測試 Word 的 基本操作及排版能力，包括：格式設定、段落設定，版面設定、頁首頁尾設定、字型設定、圖片插入與設定，插入符號與特殊字元等。
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q04c03(string scriptId, TORSALIONode rootNode)
        {
            #region 檢查結果結構
            List<ResultInfo> results = new List<ResultInfo>();
            #endregion
            switch (scriptId.ToLower())
            {
                #region q04c03-01 查字型

                case "q04c03-01":
                    #region 查全文-檢查段落中文字型設定為細明體&新細明體, 文數12
                    // checkParagraphFont receives the paragraph text to locate, the w:eastAsia
                    // attribute, the expected font names joined by &, size 12 and the -5 penalty.
                    // Each of the seven returned ResultInfo objects is added as returned, whatever
                    // its score.
                    ResultInfo pinfo01 = TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo01);
                    ResultInfo pinfo02 = TORSALIONodeHelper.checkParagraphFont(rootNode, "一、安全性：根據Sterling Commerce公司的Johnny Long分析。電子商務安全性有十二個關鍵的因素必須考慮：", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo02);
                    ResultInfo pinfo03 = TORSALIONodeHelper.checkParagraphFont(rootNode, "二、開一個Web，no problem！開一個成功的Web，that's the problem！", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo03);
                    ResultInfo pinfo04 = TORSALIONodeHelper.checkParagraphFont(rootNode, "現在企業及個人掛一個web似乎已經是很常見的一件事，上HomePage成為一個Fashion。但是愈來愈明顯的一個事實是，所謂「死的網站」（Dead Web）卻正在以前所未有的速度成長，這些網站以WWW的型式存在，但是卻沒有發揮這個媒體的特色及作用，這個現象以後有可能和我們的太空軌道上的殘骸一樣令人慘不忍睹。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo04);
                    ResultInfo pinfo05 = TORSALIONodeHelper.checkParagraphFont(rootNode, "多媒體與網際網路的結合，導致網際網路的資料流量急速成長，網路塞車已是網路族的最大夢魘，全球資訊網（WWW）已成了「Wait Wait Wait」，網際網路面臨影響其未來能否繼續蓬勃發展的關鍵之一，即是使用者的接取速率能否再次地提升。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo05);
                    ResultInfo pinfo06 = TORSALIONodeHelper.checkParagraphFont(rootNode, "56 Kbps數據機的標準V.90甫於今年2月制定完成，但似乎並未替網路族帶來歡欣，究其原由，其所提升之速率仍有限，無法滿足現今網路族的傳輸需求，但其隨購即用，利用一般電話撥接，不須由專業技術人員安裝之便利性，受到網路族所肯定。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo06);
                    ResultInfo pinfo07 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL（非對稱數位用戶迴路）在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(pinfo07);
                    #endregion
                    break;
                #endregion

                #region q04c03-02 查段落內容
                case "q04c03-02":
                    #region 查本文段落內容-Arial/新細明體或細明體/12
                    // The body font scan runs only when a table exists somewhere under rootNode.
                    // Without one, the item stops with a single -10 entry.
                    var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("找不到段落", -10);
                        results.Add(tblInfo);
                        return results;
                    }
                    // FindAll over rootNode.subnodes keeps only direct children named w:p, so
                    // paragraphs nested inside the table are not part of this scan.
                    List<TORSALIONode> tempbodynodes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    // a1 and a2 are the two paragraphs that q04c03-08 checks for 標楷體. They are
                    // excluded below so that their different font does not count against the Arial
                    // rule here.
                    string a1 = "ANSI與ETSI已決定採用DMT（Discrete Multitone）為ADSL的調變方式，因此ANSIT 1.413的標準業已產生，各電話公司均已展開部署ADSL設備，唯恐在這場高速傳輸服務的競爭中缺席。";
                    string a2 = "ADSL的典型應用架構，由於同時提供語音與數據傳輸服務，須於用戶家中及電信機房中裝設分歧器（Splitter），將語音與數據傳輸信號分離，故導致ADSL設備成本上升，價格昂貴，且須由專業技術人員至用戶家中，將電話線重新佈線並裝置分歧器方可使用。在電話公司方面，亦須花費巨額投資。於各個電信機房加裝分歧器及DSLAM等設備。";
                    for (int tbn = 0; tbn < tempbodynodes.Count; tbn++)
                    {
                        // A paragraph is skipped if its text contains 題組, if its text is empty, or
                        // if IsSimiliar judges it close to a1 or a2. getNodeText is called afresh
                        // for each of these tests.
                        if (TORSALIONodeHelper.getNodeText(tempbodynodes[tbn]).Contains("題組") ||
                            TORSALIONodeHelper.getNodeText(tempbodynodes[tbn]) == "" ||
                            TORSALIONodeHelper.IsSimiliar(TORSALIONodeHelper.getNodeText(tempbodynodes[tbn]), a1) ||
                            TORSALIONodeHelper.IsSimiliar(TORSALIONodeHelper.getNodeText(tempbodynodes[tbn]), a2))
                        {
                            continue;
                        }
                        // A paragraph is reported only when two checks agree. First,
                        // CheckRunOneFont must flag the Chinese font, the English font or the size
                        // against Arial 12. Then NewCheckFont must return a non-empty message for
                        // the same rule; an empty string there counts as a pass even when the
                        // first check flagged a problem.
                        FontError rfone = TORSALIONodeHelper.CheckRunOneFont(tempbodynodes[tbn], "w:ascii", "Arial", 12);
                        if (!rfone.IsChineseFontCorrect
                            || !rfone.IsEnglishFontCorrect || !rfone.IsFontSizeCorrent)
                        {
                            if (TORSALIONodeHelper.NewCheckFont(tempbodynodes[tbn], "w:ascii", "Arial", 12).Length > 0)
                            {
                                string eIText = TORSALIONodeHelper.getNodeText(tempbodynodes[tbn]);
                                // The message quotes at most the first 17 characters of the
                                // paragraph. For example, a 40-character paragraph shows
                                // characters 0 to 16 followed by an ellipsis. Each failing
                                // paragraph adds its own -5 entry carrying its paragraph number.
                                ResultInfo einfo01 = new ResultInfo("【" + (eIText.Length >= 17 ? eIText.Substring(0, 17) : eIText) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(tempbodynodes[tbn]));
                                results.Add(einfo01);
                            }
                        }
                    }
                    #endregion
                    break;
                #endregion

                #region q04c03-03 查段落格式
                case "q04c03-03":
                    /*所有內文段落-格式屬性全文應為：左右縮排=0字元，[文繞圖]繞圖樣式為環繞	；換行與分頁:不採取任何選項
                        取消 酷異p屬性檢查：字型、是否有框線、陰影、字元間距、文繞圖、內文大綱階層、間距
                    */
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。",
                        -5, "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // Each call locates one paragraph by its full text and checks it against a
                    // list of format keywords. The returned entries are merged into results at -5
                    // each. The lists differ per paragraph: the two numbered paragraphs use
                    // leftchars=2, the first of them with hanging=2, while most others use
                    // firstline=2.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "一、安全性：根據Sterling Commerce公司的Johnny Long分析。電子商務安全性有十二個關鍵的因素必須考慮：",
                        -5, "leftchars=2", "noright", "hanging=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "二、開一個Web，no problem！開一個成功的Web，that's the problem！",
                        -5, "leftchars=2", "noright", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // This paragraph's list asks for parashd and omits noparaborder and noparashd,
                    // unlike its neighbours.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "現在企業及個人掛一個web似乎已經是很常見的一件事，上HomePage成為一個Fashion。但是愈來愈明顯的一個事實是，所謂「死的網站」（Dead Web）卻正在以前所未有的速度成長，這些網站以WWW的型式存在，但是卻沒有發揮這個媒體的特色及作用，這個現象以後有可能和我們的太空軌道上的殘骸一樣令人慘不忍睹。",
                        -5, "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "parashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "多媒體與網際網路的結合，導致網際網路的資料流量急速成長，網路塞車已是網路族的最大夢魘，全球資訊網（WWW）已成了「Wait Wait Wait」，網際網路面臨影響其未來能否繼續蓬勃發展的關鍵之一，即是使用者的接取速率能否再次地提升。",
                        -5, "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // This paragraph's list asks for underline and italic and for no left, hanging
                    // or first-line indent, the reverse of the other body paragraphs.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "56 Kbps數據機的標準V.90甫於今年2月制定完成，但似乎並未替網路族帶來歡欣，究其原由，其所提升之速率仍有限，無法滿足現今網路族的傳輸需求，但其隨購即用，利用一般電話撥接，不須由專業技術人員安裝之便利性，受到網路族所肯定。",
                        -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL（非對稱數位用戶迴路）在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。",
                        -5, "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // Returning here has the same effect as break followed by the final return.
                    return results;
                #endregion
                #region q04c03-04 查段落數
                case "q04c03-04":
                    #region 查全文段落數是否正確，應為18段
                    // Collects only direct children of rootNode named w:p, so paragraphs inside
                    // the table are not counted.
                    List<TORSALIONode> bodyNodes3 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            bodyNodes3.Add(rootNode.subnodes[i]);
                        }
                    }
                    int PCount3 = 0;
                    for (int j = 0; j < bodyNodes3.Count; j++)
                    {
                        string tempTORSALIONodeStr = TORSALIONodeHelper.getNodeText(bodyNodes3[j]);
                        // A paragraph counts when its trimmed text is non-empty and does not
                        // contain 題組, so blank spacer lines and the heading are ignored. For
                        // example, 20 direct paragraphs of which one is the heading and one is
                        // blank give PCount3 = 18, and no entry is added.
                        if (tempTORSALIONodeStr.Trim() != "" && !tempTORSALIONodeStr.Contains("題組"))
                        {
                            PCount3 += 1;
                        }
                    }
                    if (PCount3 != 18)
                    {
                        ResultInfo p1Info = new ResultInfo("【段落數不正確】，應為：7個段落", -10);
                        results.Add(p1Info);
                    }
                    #endregion
                    #region 表格檢查1個表
                    // The table count is skipped when the static TORSALIONodeHelper.StepId
                    // contains C01, compared in upper case. This item therefore depends on StepId
                    // being set before Check runs, and a null StepId throws on ToUpper.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> tab1TimesNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        // Exactly one w:tbl must be found under rootNode. Zero or two tables both
                        // give -10 and report the actual count.
                        if (tab1TimesNodes.Count != 1)
                        {
                            ResultInfo pc1Tab = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tab1TimesNodes.Count + "個表格", -10);
                            results.Add(pc1Tab);
                        }
                    }
                    #endregion
                    #region 圖片檢查1個圖片
                    // Pictures are counted by their a:graphic elements. Exactly one is required;
                    // any other count adds -10 with the actual count.
                    List<TORSALIONode> pc1Nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (pc1Nodes.Count != 1)
                    {
                        ResultInfo pc1Info = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + pc1Nodes.Count + "張圖片", -10);
                        results.Add(pc1Info);
                    }
                    #endregion
                    break;
                #endregion
                #region q04c03-05 查題組四的文字內容
                case "q04c03-05":
                    // The heading is found by the fragment 題組 alone. When no paragraph matches,
                    // the item adds -21 and breaks out of the switch, skipping the text
                    // comparison.
                    TORSALIONode st0501 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (st0501 == null)
                    {
                        ResultInfo rinfo = new ResultInfo("標題應為【題組四　參考答案】", -21);
                        results.Add(rinfo);
                        break;
                    }
                    // The heading text is rebuilt by joining the value of every w:t node under the
                    // paragraph, in order and without separators, so run boundaries do not affect
                    // the comparison.
                    List<TORSALIONode> tnodes = TORSALIONodeHelper.SearchNodesByName(st0501, "w:t");
                    string text = "";
                    for (int i = 0; i < tnodes.Count; i++)
                    {
                        text += tnodes[i].value;
                    }
                    // compareText is scored at -3 per unit. Its total is made positive and divided
                    // by 3 with integer division, then multiplied back by -3 for the entry. For
                    // example, a total of -9 gives int7 = 3 and an entry of -9; a total of -10
                    // also gives 3 and -9. A total of 0 adds nothing.
                    int int7 = Math.Abs(TORSALIONodeHelper.compareText(text, "題組四參考答案", -3).TotalScores) / 3;
                    if (int7 > 0)
                    {
                        ResultInfo rinfo = new ResultInfo("標題應為【題組四　參考答案】", -int7 * 3, TORSALIONodeHelper.getParagraphNum(st0501));
                        results.Add(rinfo);
                    }
                    break;
                #endregion
                #region q04c03-06 查題組四的字型設定
                case "q04c03-06":
                    // This item locates the heading by the longer fragment 題組四, so a heading that
                    // q04c03-05 finds with 題組 may still be missing here.
                    TORSALIONode st0601 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組四");
                    if (st0601 == null)
                    {
                        ResultInfo pinfo = new ResultInfo("找不到【題組四　參考答案】", -10);
                        results.Add(pinfo);
                    }
                    else
                    {
                        string checkMsg;
                        // As in q04c03-02, the font is reported only when CheckFont fails and
                        // NewCheckFont also returns a non-empty message. The expected setting is
                        // the two names joined by & at size 16.
                        if (!TORSALIONodeHelper.CheckFont(st0601, "w:eastAsia", "細明體&新細明體", 16))
                        {
                            checkMsg = TORSALIONodeHelper.NewCheckFont(st0601, "w:eastAsia", "細明體&新細明體", 16);
                            if (checkMsg.Length > 0)
                            {
                                results.Add(new ResultInfo("標題【題組四　參考答案】" +
                                    "中文字型格式不正確，正確：標楷體且大小為16點", -10,
                                    TORSALIONodeHelper.getParagraphNum(st0601)));
                            }
                        }
                        // Paragraph format is checked whether or not the font failed, at -10 per
                        // finding. The keyword list includes jc=center, italic and charborder, and
                        // all returned entries are merged.
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                            "題組四",
                            -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "charborder", "nocharshad", "noparaborder", "noparashd"));
                    }
                    break;
                #endregion
                #region q04c03-07 查本文-
                case "q04c03-07":
                    // Spaces are removed from the expected text, so the comparison and the size of
                    // the penalty both ignore spaces. The not-found penalty is three points per
                    // remaining character; for example, a 50-character text gives -150.
                    string s01 = "ANSI與ETSI已決定採用DMT（Discrete Multitone）為ADSL的調變方式，因此ANSIT 1.413的標準業已產生，各電話公司均已展開部署ADSL設備，唯恐在這場高速傳輸服務的競爭中缺席。".Replace(" ", "");
                    // The paragraph is located by several fragments of its text rather than by the
                    // full string. All fragments are passed together to SearchParagraph.
                    TORSALIONode node07_1 = TORSALIONodeHelper.SearchParagraph(rootNode,
                        "ANSI與ETSI已決定採用DMT", "（Discrete Multitone）為ADSL的調變方式", "，因此ANSIT 1.413的標準業已產生，", "各電話公司均已展開部署ADSL設備", "，唯恐在這場高速傳輸服務的競爭中缺席。");

                    if (node07_1 == null)
                    {
                        ResultInfo iinfo = new ResultInfo("【ANSI與ETSI已決定採用DMT...】找不到段落", -1 * s01.Length * 3);
                        results.Add(iinfo);
                    }
                    else
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(node07_1).Replace(" ", "");
                        if (nodeText == null)
                        {
                            ResultInfo iinfo = new ResultInfo("【ANSI與ETSI已決定採用DMT...】找不到段落", -1 * s01.Length * 3);
                            results.Add(iinfo);
                        }
                        else
                        {
                            // compareText receives the node, the space-free expected text and -3
                            // as the per-unit penalty. Its ResultInfo is added as returned.
                            ResultInfo pinfo7 = TORSALIONodeHelper.compareText(node07_1, s01, -3);
                            results.Add(pinfo7);
                        }
                    }

                    string s02 = "ADSL的典型應用架構，由於同時提供語音與數據傳輸服務，須於用戶家中及電信機房中裝設分歧器（Splitter），將語音與數據傳輸信號分離，故導致ADSL設備成本上升，價格昂貴，且須由專業技術人員至用戶家中，將電話線重新佈線並裝置分歧器方可使用。在電話公司方面，亦須花費巨額投資。於各個電信機房加裝分歧器及DSLAM等設備。".Replace(" ", "");
                    // The second paragraph is located the same way, by six fragments of its text,
                    // and is scored with the same per-character rules.
                    TORSALIONode node07_2 = TORSALIONodeHelper.SearchParagraph(rootNode,
                        "的典型應用架構，由於同時提供語",
                        "輸服務，須於用戶家中，是經過有效規",
                        "須於用戶家中及電信機房中裝設分歧器",
                        "傳輸信號分離，故導致",
                        "且須由專業技術人員至用戶家中",
                        "重新佈線並裝置分歧器方可使");
                    if (node07_2 == null)
                    {
                        ResultInfo iinfo = new ResultInfo("【ADSL的典型應用架構，由於同時提供語音...】找不到段落", -1 * s02.Length * 3);
                        results.Add(iinfo);
                    }
                    else
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(node07_2).Replace(" ", "");
                        if (nodeText == null)
                        {
                            ResultInfo iinfo = new ResultInfo("【ADSL的典型應用架構，由於同時提供語音...】找不到段落", -1 * s02.Length * 3);
                            results.Add(iinfo);
                        }
                        else
                        {
                            ResultInfo pinfo7 = TORSALIONodeHelper.compareText(node07_2, s02, -3);
                            results.Add(pinfo7);
                        }
                    }

                    //查本文中「【」與「】」，每找到一個扣分
                    List<TORSALIONode> tnodes7 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    // This is a running penalty across every paragraph found under rootNode, not a
                    // per-paragraph total. It only ever decreases.
                    int tempno7 = 0;
                    for (int i = 0; i < tnodes7.Count; i++)
                    {
                        string tempstr7 = "";
                        // Each child of the paragraph contributes the value of one w:t found
                        // beneath it, and the pieces are concatenated into the paragraph text.
                        for (int j = 0; j < tnodes7[i].subnodes.Count; j++)
                        {
                            TORSALIONode tempnode07 = TORSALIONodeHelper.SearchNodeByName(tnodes7[i].subnodes[j], "w:t");
                            if (tempnode07 != null)
                            {
                                tempstr7 += tempnode07.value;
                            }
                        }
                        for (int j = 0; j < tempstr7.Length; j++)
                        {
                            // Each 【 or 】 costs 3 points. A document still holding two pairs, four
                            // brackets in all, ends with tempno7 = -12.
                            if (tempstr7.Substring(j, 1) == "【" || tempstr7.Substring(j, 1) == "】")
                            {
                                tempno7 -= 3;
                            }
                        }
                    }
                    // A single combined entry is added, and only when at least one bracket was
                    // found.
                    if (tempno7 < 0)
                    {
                        ResultInfo bracketInfo = new ResultInfo("未刪除【或】符號", tempno7);
                        results.Add(bracketInfo);
                    }
                    break;
                #endregion
                #region q04c03-08 查本文-
                case "q04c03-08":
                    TORSALIONode node08_2 = TORSALIONodeHelper.SearchParagraph(rootNode,
                        "ANSI與ETSI已決定採用DMT",
                        "（Discrete Multitone）為ADSL的調變方式",
                        "，因此ANSIT 1.413的標準業已產生，",
                        "各電話公司均已展開部署ADSL設備",
                        "，唯恐在這場高速傳輸服務的競爭中缺席。");
                    if (node08_2 == null)
                    {
                        ResultInfo iinfo = new ResultInfo("【ANSI與ETSI已決定採用DMT...】找不到段落", -10);
                        results.Add(iinfo);
                    }
                    else
                    {
                        // Each paragraph gets the same two NewCheckFont calls at size 12:
                        // w:eastAsia against 標楷體 and w:ascii against Arial. An empty string from a
                        // call counts as a pass. A non-empty message is searched below for 中文, 英文
                        // and 大小.
                        string check12eastAsiaLog = TORSALIONodeHelper.NewCheckFont(node08_2, "w:eastAsia", "標楷體", 12);
                        string check12asciiLog = TORSALIONodeHelper.NewCheckFont(node08_2, "w:ascii", "Arial", 12);
                        string errorLog = "";
                        // The paragraph label is written only when at least one log is non-empty.
                        // Every later append requires a log to contain a keyword, which means that
                        // log is non-empty, so the label is already in place whenever an append
                        // runs. As a result, errorLog is never empty at the Substring calls.
                        if (check12eastAsiaLog.Length > 0 || check12asciiLog.Length > 0)
                            errorLog = "【ANSI與ETSI已決定採用DMT...】";
                        if (check12eastAsiaLog.Contains("中文"))
                            errorLog += "中文字型應為標楷體";
                        // A full-width comma is inserted only when something already follows the
                        // closing 】. With only the English font wrong, the message is the label
                        // then 英文字型應為Arial. With both Chinese and English wrong, the two parts are
                        // joined by ，.
                        if (check12asciiLog.Contains("英文"))
                            errorLog += errorLog.Substring(errorLog.Length - 1, 1) == "】"?"英文字型應為Arial":"，英文字型應為Arial";
                        // The size problem is read from the w:ascii log only, not from the
                        // w:eastAsia log.
                        if (check12asciiLog.Contains("大小"))
                            errorLog += errorLog.Substring(errorLog.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        // All problems for a paragraph end up in a single -10 entry carrying the
                        // paragraph number. This also happens when a log is non-empty but mentions
                        // none of the three keywords, giving a message that is only the label.
                        if (errorLog.Length > 0)
                        {
                            ResultInfo pinfo8 = new ResultInfo(errorLog, -10, TORSALIONodeHelper.getParagraphNum(node08_2));
                            results.Add(pinfo8);
                        }                            
                    }

                    // The second paragraph repeats the same steps with its own label and
                    // fragments.
                    TORSALIONode node08_3 = TORSALIONodeHelper.SearchParagraph(rootNode,
                        "的典型應用架構，由於同時提供語",
                        "輸服務，須於用戶家中，是經過有效規", 
                        "須於用戶家中及電信機房中裝設分歧器",
                        "傳輸信號分離，故導致",
                        "且須由專業技術人員至用戶家中",
                        "重新佈線並裝置分歧器方可使");
                    if (node08_3 == null)
                    {
                        ResultInfo iinfo = new ResultInfo("【ADSL的典型應用架構，由於同時...】找不到段落", -10);
                        results.Add(iinfo);
                    }
                    else
                    {
                        string check12eastAsiaLog = TORSALIONodeHelper.NewCheckFont(node08_3, "w:eastAsia", "標楷體", 12);
                        string check12asciiLog = TORSALIONodeHelper.NewCheckFont(node08_3, "w:ascii", "Arial", 12);
                        string errorLog = "";
                        if (check12eastAsiaLog.Length > 0 || check12asciiLog.Length > 0)
                            errorLog = "【ADSL的典型應用架構，由於同時...】";
                        if (check12eastAsiaLog.Contains("中文"))
                            errorLog += "中文字型應為標楷體";
                        if (check12asciiLog.Contains("英文"))
                            errorLog += errorLog.Substring(errorLog.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (check12asciiLog.Contains("大小"))
                            errorLog += errorLog.Substring(errorLog.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        if (errorLog.Length > 0)
                        {
                            ResultInfo pinfo8 = new ResultInfo(errorLog, -10, TORSALIONodeHelper.getParagraphNum(node08_3));
                            results.Add(pinfo8);
                        }
                    }
                    break;
                #endregion
                #region q04c03-09 查本文-
                case "q04c03-09":
                    // Text is rebuilt per paragraph exactly as in the bracket scan of q04c03-07,
                    // one w:t per child of each paragraph.
                    List<TORSALIONode> tnodes9 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int tempno9 = 0;
                    for (int i = 0; i < tnodes9.Count; i++) //全文
                    {
                        //查本文中「(」與「)」，每找到一個扣分
                        string tempstr9 = "";
                        for (int j = 0; j < tnodes9[i].subnodes.Count; j++)
                        {
                            TORSALIONode tempnode09 = TORSALIONodeHelper.SearchNodeByName(tnodes9[i].subnodes[j], "w:t");
                            if (tempnode09 != null)
                            {
                                tempstr9 += tempnode09.value;
                            }
                        }
                        for (int j = 0; j < tempstr9.Length; j++)
                        {
                            if (tempstr9.Substring(j, 1) == "(" || tempstr9.Substring(j, 1) == ")")
                            {
                                // Each half-width ( or ) costs 10 points. One unchanged pair gives
                                // tempno9 = -20, and one entry of -20 is added after the scan.
                                tempno9 -= 10;
                            }
                        }
                    }
                    if (tempno9 < 0)
                    {
                        ResultInfo pinfo9 = new ResultInfo("所有半形 () 應取代為全形（）", tempno9);
                        results.Add(pinfo9);
                    }
                    break;
                #endregion
                #region q04c03-10 查本文-
                case "q04c03-10":
                    // A table must exist for this item to run at all. Otherwise the item stops
                    // with one -10 entry.
                    TORSALIONode tbNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");    //取得表格節點

                    if (tbNode == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("找不到段落", -10);
                        results.Add(tblInfo);
                        return results;
                    }
                    bool isSpacingAutomatic = false;
                    // isSpacingAutomatic becomes true only when styles.xml has a w:styles element
                    // whose w:pPrDefault holds a w:spacing with w:line equal to 360. A missing
                    // styles part, or any missing element on that path, leaves it false.
                    TORSALIONode stelesNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (stelesNode != null)
                    {
                        TORSALIONode styleDefaults = TORSALIONodeHelper.SearchNodeByName(stelesNode, "w:pPrDefault");
                        if (styleDefaults != null)
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(styleDefaults, "w:spacing", "w:line", "360") != null) isSpacingAutomatic = true;
                    }

                    // These are the direct w:p children of rootNode in document order. Index
                    // neighbours in this list are used below to decide whether a blank paragraph
                    // sits between two text paragraphs.
                    List<TORSALIONode> gridSpace1Nodes = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            gridSpace1Nodes.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i = 0; i < gridSpace1Nodes.Count; i++)
                    {
                        string beforeline = "";
                        string lastline = "";
                        // Neighbour texts are read only for indices 1 through Count - 3. For the
                        // first paragraph and the last two, they stay empty, so those paragraphs
                        // are never checked. For example, with 6 paragraphs only indices 1, 2 and
                        // 3 can be reported.
                        if (i > 0 && i < gridSpace1Nodes.Count - 2)
                        {
                            beforeline = TORSALIONodeHelper.getNodeText(gridSpace1Nodes[i - 1]).Trim();
                            lastline = TORSALIONodeHelper.getNodeText(gridSpace1Nodes[i + 1]).Trim();
                        }
                        // A paragraph is checked when its own trimmed text is empty and both
                        // neighbours have text, that is, a single blank line separating two
                        // paragraphs.
                        if (TORSALIONodeHelper.getNodeText(gridSpace1Nodes[i]).Trim() == ""
                            && (beforeline != "" && lastline != ""))
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(gridSpace1Nodes[i], "w:spacing", "w:line", "360") == null)
                            {
                                if (TORSALIONodeHelper.SearchAttrByAttrName(gridSpace1Nodes[i], "w:spacing", "w:line") != null || !isSpacingAutomatic)
                                {
                                    // Each failing blank line adds its own -10 entry with its
                                    // paragraph number.
                                    ResultInfo rinfo = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(gridSpace1Nodes[i]));
                                    results.Add(rinfo);
                                }
                            }
                        }
                    }
                    break;
                #endregion
                #region q04c03-11 查本文-
                case "q04c03-11":
                    // Each of the nine list-item texts is checked with w:eastAsia against 標楷體 at
                    // size 12 and -10. Every returned entry is added.
                    ResultInfo pinfo04c0311_01 = TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_01);
                    ResultInfo pinfo04c0311_02 = TORSALIONodeHelper.checkParagraphFont(rootNode, "資料加密", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_02);
                    ResultInfo pinfo04c0311_03 = TORSALIONodeHelper.checkParagraphFont(rootNode, "認證及認證的管理", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_03);
                    ResultInfo pinfo04c0311_04 = TORSALIONodeHelper.checkParagraphFont(rootNode, "連線控制機制", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_04);
                    ResultInfo pinfo04c0311_05 = TORSALIONodeHelper.checkParagraphFont(rootNode, "防毒技術", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_05);
                    ResultInfo pinfo04c0311_06 = TORSALIONodeHelper.checkParagraphFont(rootNode, "電子商務管理工具", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_06);
                    ResultInfo pinfo04c0311_07 = TORSALIONodeHelper.checkParagraphFont(rootNode, "電子簽證", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_07);
                    ResultInfo pinfo04c0311_08 = TORSALIONodeHelper.checkParagraphFont(rootNode, "干擾偵測", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_08);
                    ResultInfo pinfo04c0311_09 = TORSALIONodeHelper.checkParagraphFont(rootNode, "Physical", "w:eastAsia", "標楷體", 12, -10);
                    results.Add(pinfo04c0311_09);

                    // SearchRuns returns the runs holding ●. A run with a w:i element beneath it
                    // is reported once per run, so a paragraph with two such runs adds two -10
                    // entries.
                    List<TORSALIONode> ens11 = TORSALIONodeHelper.SearchRuns(rootNode, "●");
                    if (ens11.Count > 0)
                    {
                        for (int i = 0; i < ens11.Count; i++)
                        {
                            if (TORSALIONodeHelper.SearchNodeByName(ens11[i], "w:i") != null)
                            {
                                TORSALIONode pnode = TORSALIONodeHelper.SearchParentNodeByName(ens11[i], "w:p");
                                string pstr = TORSALIONodeHelper.getNodeText(pnode);
                                // The message shows up to the first 10 characters of the enclosing
                                // paragraph; a 4-character paragraph, for example, is shown whole.
                                results.Add(new ResultInfo("段落【" + pstr.Substring(0, (pstr.Length > 10 ? 10 : pstr.Length)) + "】●符號不可設定為斜體", -10, TORSALIONodeHelper.getParagraphNum(pnode)));
                            }
                        }
                    }
                    // The ● paragraphs are given noitalic, while the item paragraphs below are
                    // given italic. All use leftchars=4 and -10 through checkSimParagraphFormat,
                    // and every finding is merged into results.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "●",
                        -10, "leftchars=4", "noright", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【防火牆】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "防火牆",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【資料加密】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "資料加密",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【認證及認證的管理】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "認證及認證的管理",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【連線控制機制】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "連線控制機制",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【防毒技術】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "防毒技術",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【電子商務管理工具】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "電子商務管理工具",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【電子簽證】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "電子簽證",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【干擾偵測】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "干擾偵測",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    //【Physical】
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode,
                        "Physical",
                        -10, "leftchars=4", "noright", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                    break;
                #endregion
                #region q04c03-12 拉大段落框線，確認拉大部分有刪除
                // Only the paraborder=double keyword is checked for this paragraph, at -5.
                case "q04c03-12":
                    //拉大段落框線，確認拉大部分有刪除
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "現在企業及個人掛一個web似乎已經是很常見的一件事，上HomePage成為一個Fashion。但是愈來愈明顯的一個事實是，所謂「死的網站」（Dead Web）卻正在以前所未有的速度成長，這些網站以WWW的型式存在，但是卻沒有發揮這個媒體的特色及作用，這個現象以後有可能和我們的太空軌道上的殘骸一樣令人慘不忍睹。",
                        -5, "paraborder=double"));
                    break;
                #endregion

                #region q04c03-13 查本文
                case "q04c03-13":
                    // checkHasSeperation is given the paragraph text, the numbers 567 and 2, true
                    // and -10 as they stand. Its entries are merged into results.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkHasSeperation(rootNode,
                        "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL（非對稱數位用戶迴路）在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", 567, 2, true, -10));
                    break;
                #endregion
                default:
                    break;
            }
            return results;

        }
        /// <summary>
        /// 1-05第1站/W03.花蓮港務公司-投標試題檔
        /// 本題主要測試 Word 的 基本操作及排版能力，包括：格式設定、段落設定，版面設定、頁首頁尾設定、字型設定、圖片插入與設定，插入符號與特殊字元等。
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q04c04(string scriptId, TORSALIONode rootNode)
        {
            #region 檢查結果結構
            List<ResultInfo> results = new List<ResultInfo>();
            #endregion
            switch (scriptId.ToLower())
            {
                #region q04c04-01 查放入圖片內容
                case "q04c04-01":
                    // The five strings are consecutive slices of the first body paragraph and are
                    // passed together to checkParagraphImagePosition. Its single ResultInfo is
                    // always added, before the picture itself is examined.
                    string[] q04c0401paras = new string[]{"現階段的電子商務發展，對大部分的企業而言，",
                            "仍處於起步的階段，可能並未真正掌握電子商務",
                            "發展的重點及基本精神，造成發展策略上產生不正",
                            "確的扭曲。在形成電子商務的發展策略之前",
                            "，有一些重要的因素必須先行關照。"};
                    results.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, q04c0401paras, "圖形未以「文繞圖」方式插入第一段右上側", -10));


                    int scoreq04c04010102 = -10;
                    // Only the first w:drawing found under rootNode is examined. If none exists,
                    // the item ends with -10, after the paragraph-position entry has already been
                    // added.
                    TORSALIONode imgNodeq04c0401 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (imgNodeq04c0401 == null) {
                        ResultInfo rinfoq04c04010102 = new ResultInfo("找不到圖片", scoreq04c04010102);
                        results.Add(rinfoq04c04010102);
                        return results;
                    }

                    // Text wrapping must appear as wp:wrapSquare or wp:wrapTight somewhere inside
                    // the drawing. With neither, one -10 entry tied to getPicture() is added and
                    // the position checks are skipped.
                    if (TORSALIONodeHelper.SearchNodeByName(imgNodeq04c0401, "wp:wrapSquare") == null
                        && TORSALIONodeHelper.SearchNodeByName(imgNodeq04c0401, "wp:wrapTight") == null)
                    {
                        ResultInfo rinfoq04c04010103 = new ResultInfo("圖片文繞圖設定錯誤", scoreq04c04010102, TORSALIONodeHelper.getPicture());
                        results.Add(rinfoq04c04010103);
                        return results;
                    }
                    else
                    {
                        TORSALIONode extent0 = TORSALIONodeHelper.SearchNodeByName(imgNodeq04c0401, "wp:extent");
                        if (extent0 == null)
                        {
                            ResultInfo rinfoq04c04010104 = new ResultInfo("圖片文繞圖設定錯誤", scoreq04c04010102, 
                                TORSALIONodeHelper.getPicture());
                            results.Add(rinfoq04c04010104);
                            return results;
                        }
                        // The wp:extent element must carry both cx and cy attributes. Only their
                        // presence is tested; their values are not compared.
                        TORSALIOAttribute sizeAttr0 = extent0.attributes.Find(extent0.ByAttrName("cx"));
                        TORSALIOAttribute sizeAttr1 = extent0.attributes.Find(extent0.ByAttrName("cy"));

                        if (sizeAttr0 == null || sizeAttr1 == null)
                        {
                            ResultInfo rinfoq04c04010105 = new ResultInfo("圖片寬度或高度設定錯誤", -10, 
                                TORSALIONodeHelper.getPicture());
                            results.Add(rinfoq04c04010105);
                            return results;
                        }

                        // Horizontal and vertical placement are checked separately, each adding
                        // one entry from checkImagePosition at -10. The descriptor strings are
                        // passed to it as they stand.
                        results.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, scoreq04c04010102,
                        "position:align:margin:right",
                        "position:align:column:right",
                        "position:align:margin:outside",
                        "position:posOffset:margin:20.0:20.8",
                        "position:posOffset:page:23.2:23.8",
                        "position:posOffset:column:20.2:20.8",
                        "position:posOffset:character:19.4:20.0",
                        "position:posOffset:leftMargin:23.2:23.8",
                        "position:posOffset:rightMargin:-3.5:-2.9",
                        "position:posOffset:insideMargin:23.2:23.8",
                        "position:posOffset:outsideMargin:-3.5:-2.9"));
                        results.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, scoreq04c04010102,
                        "position:align:line:top",
                        "position:align:line:inside",
                        "position:posOffset:margin:1.7:2.2",
                        "position:posOffset:page:3.9:4.1",
                        "position:posOffset:paragraph:0.13:0.46",
                        "position:posOffset:line:-0.37:-0.17",
                        "position:posOffset:topMargin:3.9:4.1",
                        "position:posOffset:bottomMargin:-14.1:-13.9",
                        "position:posOffset:insideMargin:3.9:4.1",
                        "position:posOffset:outsideMargin:3.9:4.1"));
                    }
                    break;
                #endregion
                #region q04c04-02 查圖片框線
                case "q04c04-02":
                    //圖片：依第一張圖指示放
                    int scoreq04c04010202 = -5;
                    // The two border checks below run independently, each adding -5, so a picture
                    // with no border settings at all loses 10.
                    TORSALIONode imgNodeq04c0402 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (imgNodeq04c0402 == null)
                    {
                        ResultInfo rinfoq04c04010201 = new ResultInfo("找不到圖片", scoreq04c04010202);
                        results.Add(rinfoq04c04010201);
                        return results;
                    }
                    // Any a:solidFill inside the first drawing satisfies the first check. The dash
                    // style is a separate check for an a:prstDash whose val attribute is dash.
                    if (TORSALIONodeHelper.SearchNodeByName(imgNodeq04c0402, "a:solidFill") == null)
                    {
                        ResultInfo rinfoq04c04010202 = new ResultInfo("圖片未設定框線", scoreq04c04010202, TORSALIONodeHelper.getPicture());
                        results.Add(rinfoq04c04010202);
                    }
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(imgNodeq04c0402, "a:prstDash", "val", "dash") == null)
                    {
                        ResultInfo rinfoq04c04010202 = new ResultInfo("圖片框線設定錯誤", scoreq04c04010202, TORSALIONodeHelper.getPicture());
                        results.Add(rinfoq04c04010202);
                    }
                    break;
                #endregion
                default:
                    break;
            }
            return results;
        }
        #region q04c05
        /// <summary>
        /// 1-05第1站/W04.港務公司-投標試題檔
        /// 本題主要測試 Word 的 基本操作及排版能力，包括：格式設定、段落設定，版面設定、頁

        /// 首頁尾設定、字型設定、圖片插入與設定，插入符號與特殊字元等。
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q04c05(string scriptId, TORSALIONode rootNode)
        {
            #region 檢查結果結構
            List<ResultInfo> results = new List<ResultInfo>();
            #endregion
            switch (scriptId.ToLower())
            {
                #region q04c05-01 查表格內容
                case "q04c05-01":
                    // The first table found under rootNode is used for every check in this item.
                    TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tblNode == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("找不到表格", -10);
                        results.Add(tblInfo);
                        return results;
                    }

                    // After skipping blank paragraphs, the next w:p sibling of the table must
                    // contain 數據機的標準. Otherwise the table is reported as misplaced, with its table
                    // number.
                    TORSALIONode bodyNode = TORSALIONodeHelper.NextSibling(tblNode, "w:p");

                    // Blank paragraphs are skipped one at a time. Running out of following
                    // paragraphs ends the item with -10.
                    while (TORSALIONodeHelper.getNodeText(bodyNode).Trim() == "")
                    {
                        bodyNode = TORSALIONodeHelper.NextSibling(bodyNode, "w:p");
                        if (bodyNode == null)
                        {
                            ResultInfo tblInfo = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tblNode));
                            results.Add(tblInfo);
                            return results;
                        }
                    }

                    if (!TORSALIONodeHelper.getNodeText(bodyNode).Contains("數據機的標準"))
                    {
                        ResultInfo tblInfo = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tblNode));
                        results.Add(tblInfo);
                        return results;
                    }

                    TORSALIONode tblGridNode = TORSALIONodeHelper.SearchNodeByName(tblNode, "w:tblGrid");
                    if (tblGridNode == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tblNode));
                        results.Add(tblInfo);
                        return results;
                    }
                    List<TORSALIONode> gridColNodes = TORSALIONodeHelper.SearchNodesByName(tblGridNode, "w:gridCol");
                    // w:tblGrid must declare exactly five w:gridCol entries. Any other count stops
                    // the item with one -10 entry.
                    if (gridColNodes.Count != 5)
                    {
                        ResultInfo tblInfo = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(tblNode));
                        results.Add(tblInfo);
                        return results;
                    }
                    float grids = 0.0f;
                    for (int i = 0; i < gridColNodes.Count; i++)
                    {
                        // Every grid column must carry a w:w width attribute, and the first column
                        // without one stops the item. Values are parsed with Convert.ToInt32, so a
                        // non-integer width throws FormatException.
                        TORSALIOAttribute gridColattr = gridColNodes[i].attributes.Find(gridColNodes[i].ByAttrName("w:w"));
                        if (gridColattr == null)
                        {
                            ResultInfo tblInfo = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tblNode));
                            results.Add(tblInfo);
                            return results;
                        }
                        grids += Convert.ToInt32(gridColattr.value);
                    }
                    // checkTable runs only after the position, column count and width presence
                    // have all passed. It is called with the cm=21.9;1 rule and -10, and its
                    // entries are merged.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTable(tblNode, -10, "cm=21.9;1"));
                    break;
                #endregion
                #region q04c05-02 查表格內文
                case "q04c05-02":
                    //csharp-check-Check_W01-Q1C4222-word-mtd8:Check表格內文
                    TORSALIONode tbNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbNode2 == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("找不到表格", -10);
                        results.Add(tblInfo);
                        return results;
                    }
                    // Every w:p beneath the table, in any cell, is scanned.
                    List<TORSALIONode> tempbodynodes2 = TORSALIONodeHelper.SearchNodesByName(tbNode2, "w:p");  //找的範圍(所有表格中的w:p)
                    for (int tbn2 = 0; tbn2 < tempbodynodes2.Count; tbn2++)
                    {
                        TORSALIONode nn = tempbodynodes2[tbn2]; 
                        if (nn != null)
                        {
                            //最後輸出為true or false，就是同表格內容                            
                            FontError rfone = TORSALIONodeHelper.CheckRunOneFont(nn, "w:eastAsia", "新細明體&細明體", 12);//中文
                            // As in the body scan, a paragraph fails only when CheckRunOneFont
                            // flags it and NewCheckFont also returns text. The East Asian rule is
                            // tested first, then the Arial rule.
                            if (!rfone.IsChineseFontCorrect || !rfone.IsEnglishFontCorrect || !rfone.IsFontSizeCorrent)
                            {
                                if (TORSALIONodeHelper.NewCheckFont(nn, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                {
                                    ResultInfo rfinfo = new ResultInfo("表格內中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(nn));                                   
                                    results.Add(rfinfo);
                                    // break leaves the for loop, not just this paragraph. The scan
                                    // therefore stops at the first paragraph with a reported font
                                    // problem, and this item adds at most one entry.
                                    break;
                                }
                            }
                            rfone = TORSALIONodeHelper.CheckRunOneFont(nn, "w:ascii", "Arial", 12);
                            if (!rfone.IsChineseFontCorrect || !rfone.IsEnglishFontCorrect || !rfone.IsFontSizeCorrent)
                            {
                                if (TORSALIONodeHelper.NewCheckFont(nn, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo rfinfo = new ResultInfo("表格內英文字型應為：Arial", -10, TORSALIONodeHelper.getTableNum(nn));
                                    results.Add(rfinfo); break;//找到就跳出換下一個
                                }
                            }
                        }
                    }
                    break;
                #endregion
                #region q04c05-03 查段落內容
                case "q04c05-03":
                    TORSALIONode tableNode03 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode03 == null)
                    {
                        ResultInfo tblInfo = new ResultInfo("找不到表格", -10);
                        results.Add(tblInfo);
                        return results;
                    }
                    // Each call names a cell by row, then column, and the calls cover rows 1 to 3
                    // by columns 1 to 5, the same shape counted in q04c05-04. The keyword strings
                    // are passed as they stand. Only row 1 column 1 lists tl2br, and shd appears
                    // only in row 1 and in column 1.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 1, -10, "novmerge", "nogridspan", "shd", "tl2br", "notr2bl", "paragraph=遲延時間,jc~right", "paragraph=張數,jc~left"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 2, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=下午,jc~distribute", "paragraph=六時,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 3, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=下午,jc~distribute", "paragraph=六時至七時,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 4, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=下午,jc~distribute", "paragraph=八時至九時,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 5, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=下午,jc~distribute", "paragraph=九時至十時,jc~distribute"));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=1-1999張,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1,500,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=25,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=35,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=45,000,jc~center"));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=2000張以上,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=3,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=40,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=50,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=60,000,jc~center"));
                    break;
                #endregion
                #region q04c05-04 查表格
                case "q04c05-04":
                    TORSALIONode tableNode05 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode05 == null)
                    {
                        ResultInfo rinfo = new ResultInfo("找不到表格", -10);
                        results.Add(rinfo);
                        return results;
                    }

                    // Rows are counted as w:tr elements under the table. Any count other than 3
                    // adds -10 with the actual count.
                    List<TORSALIONode> tempnodes = TORSALIONodeHelper.SearchNodesByName(tableNode05, "w:tr");

                    //表格的列數
                    if (tempnodes.Count != 3)
                    {
                        ResultInfo pinfo05_1 = new ResultInfo("表格列數不正確，應為：3列，實際：" + tempnodes.Count + "列", -10, TORSALIONodeHelper.getTableNum(tableNode05));
                        results.Add(pinfo05_1);
                    }

                    List<TORSALIONode> tempnodes2 = TORSALIONodeHelper.SearchNodesByName(tableNode05, "w:tc");

                    //表格的欄數
                    if (tempnodes2.Count != 15)
                    {
                        // Cells are counted as w:tc elements, and 15 are expected. The reported
                        // column number is the cell count divided by 3 with integer division; for
                        // example, 14 cells report 4.
                        ResultInfo pinfo05_2 = new ResultInfo("表格欄數不正確，應為：5欄，實際：" + (tempnodes2.Count/3) + "欄",-10,TORSALIONodeHelper.getTableNum(tableNode05));
                        results.Add(pinfo05_2);
                    }
                    break;
                #endregion
                #region q04c05-05 查表格儲存格
                case "q04c05-05":
                    TORSALIONode tableNode05_01 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode05_01 == null)
                    {
                        // A missing table costs -273 in a single entry.
                        ResultInfo rinfo = new ResultInfo("找不到表格，遺失91個字", -273);
                        results.Add(rinfo);
                        return results;
                    }

                    // This is the text-only counterpart of q04c05-03. Each cell gets text=
                    // keywords for the strings it must hold, at -10 each, over the same 3 by 5
                    // positions.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 1, 1, -10, "text=遲延時間", "text=張數"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 1, 2, -10, "text=下午", "text=六時"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 1, 3, -10, "text=下午", "text=六時至七時"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 1, 4, -10, "text=下午", "text=八時至九時"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 1, 5, -10, "text=下午", "text=九時至十時"));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 2, 1, -10, "text=1-1999張"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 2, 2, -10, "text=1,500"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 2, 3, -10, "text=25,000"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 2, 4, -10, "text=35,000"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01, 2, 5, -10, "text=45,000"));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01,3, 1, -10, "text=2000張以上"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01,3, 2, -10, "text=3,000"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01,3, 3, -10, "text=40,000"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01,3, 4, -10, "text=50,000"));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode05_01,3, 5, -10, "text=60,000"));
                    break;
                #endregion
                default:
                    break;
            }
            // Ids in this group that have no case return an empty list.
            return results;
        }
        #endregion
    }
}
