/*
 * Grades a submitted word-processing document, stored as Office Open XML parts, against the fixed
 * answer for question group 11. Check takes a step ID and routes on its first six characters to
 * one of four group methods. Each group method then switches on the full ID to run a single rule.
 * A rule reads the parsed document body passed in as a node tree, or opens the header, footer and
 * styles parts from disk under TORSALIONodeHelper.filePath. It returns ResultInfo items whose
 * negative scores are deductions, and an empty list means the rule found nothing to deduct.
 * Several rules read the helper's static filePath and StepId rather than their parameters, so
 * their outcome depends on what those statics hold at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds no state of its own; every method is static and builds a fresh result list on each
    /// call.
    /// </summary>
    public class Check_W11
    {
        /// <summary>
        /// StartNode is the root of the document body and is handed unchanged to the group method.
        /// Rules that read other parts (header, footer, styles) ignore it and go to disk instead.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            // The prefix is lower-cased before matching, so "Q11C03-01" and "q11c03-01" reach the
            // same group. An ID shorter than six characters makes Substring throw before any group
            // is chosen.
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))//WordW11-01--1094001-A01
            {//----------------基本------------------
                case "q11c02":
                    return q11c02(StepDetailQuestionID, StartNode);
                case "q11c03":
                    return q11c03(StepDetailQuestionID, StartNode);
                case "q11c04":
                    return q11c04(StepDetailQuestionID, StartNode);
                case "q11c05":
                    return q11c05(StepDetailQuestionID, StartNode);
            }
            // Reached only when the prefix matches no group; the caller then gets an empty list,
            // which reads the same as a passing check.
            return ret;
        }
        /// <summary>
        /// Covers the header and footer rules. Unlike the other groups, the switch compares
        /// scriptId without lower-casing it, so only the exact lower-case spelling selects a case.
        /// Any other ID falls through to an empty list.
        /// </summary>
        private static List<ResultInfo> q11c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (scriptId)
            {
                case "q11c02-02":  //第二階段頁首
                    // The header is read from the unpacked part header1.xml beside the main
                    // document, not from rootNode. A document without that part loses 10 and stops
                    // here.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // The loaded node is only tested for null here. The three position checks
                        // below receive no node and locate the header content through the helper
                        // itself.
                        TORSALIONode FooterNode1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (FooterNode1 == null) results.Add(new ResultInfo { TotalScores = -10, location = "header", ErrMsg = "找不到頁首資料" });
                        else
                        {
                            // Each missing header slot (left, centre, right) is a separate -10
                            // item, so a blank header that was still found costs 30 in total.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.ClassID)) results.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName)) results.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.TesterID)) results.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                        }
                    }
                    else
                    {
                        // Returning early keeps this path to a single deduction, marked with
                        // location "header".
                        results.Add(new ResultInfo { TotalScores = -10, location = "header", ErrMsg = "找不到頁首" });
                        return results;
                    }
                    break;
                case "q11c02-03":  //第二階段02-1格式
                    // Same pattern as the header rule, but reads footer1.xml with root element
                    // w:ftr.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode FooterNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (FooterNode == null) results.Add(new ResultInfo { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                        else
                        {
                            // The page number must sit in the centre slot in the helper's Type5
                            // form, which the message shows as the number between dashes. The date
                            // must sit in the right slot in Type6 form, and each of the two
                            // failures costs 10 on its own.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type5)) results.Add(new ResultInfo("【頁碼】不正確，應為：-x-", -10, ""));
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type6)) results.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                        }
                    }
                    else
                    {
                        results.Add(new ResultInfo { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                        return results;
                    }
                    break;
                case "q11c02-01":
                    // Both parts must exist before any font is checked. If either one is absent,
                    // the else branch reports a missing footer even when the header is the one
                    // that is gone.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        TORSALIONode FooterNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (FooterNode == null)
                        {
                            results.Add(new ResultInfo { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                            return results;
                        }
                        // The header is loaded only after the footer succeeds, so a document
                        // missing both reports only the footer.
                        TORSALIONode FooterNode1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (FooterNode1 == null)
                        {
                            results.Add(new ResultInfo { TotalScores = -10, location = "header", ErrMsg = "找不到頁首" });
                            return results;
                        }

                        // The header must pass both the Latin (w:ascii) and the East Asian
                        // (w:eastAsia) font checks at size 10. The "&" in the expected name joins
                        // two acceptable East Asian fonts as the helper reads them.
                        if (!TORSALIONodeHelper.CheckFont(FooterNode1, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(FooterNode1, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            results.Add(new ResultInfo { TotalScores = -10, location = "header", ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman" });
                            // The rule returns on its first failure, so header and footer font
                            // errors are never reported together. The list never holds more than
                            // one item.
                            return results;
                        }
                        // Reached only when the header fonts passed. It applies the same two-font,
                        // size-10 test to the footer.
                        if (!TORSALIONodeHelper.CheckFont(FooterNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(FooterNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            results.Add(new ResultInfo { TotalScores = -10, location = "footer", ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman" });
                            return results;
                        }
                    }
                    else
                    {
                        // Covers a missing header1.xml as well as a missing footer1.xml, so a
                        // missing header is also labelled "footer" here.
                        results.Add(new ResultInfo { TotalScores = -10, location = "footer", ErrMsg = "找不到頁尾" });
                        return results;
                    }
                    break;
            }
            return results;
        }
        /// <summary>
        /// Covers the body text rules: fonts, paragraph formats, counts, title, punctuation,
        /// indents and blank-line spacing. The ID is lower-cased before matching. Each case returns
        /// its own list, or breaks to the shared return at the end.
        /// </summary>
        private static List<ResultInfo> q11c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q11c03-01":   //第一階段六段比對
                    // Each of the eight expected first-stage paragraphs is checked for its East
                    // Asian font at size 12, with -5 as the penalty. Every returned item is
                    // appended as is, so this case always yields exactly eight entries.
                    ResultInfo temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "在展開討論前，我們先來點輕鬆的開胃小菜。不知道是哪個擅長行銷宣傳的公司先帶頭，資訊界總喜歡把研發中的產品取個奇特的代號，然後讓一堆死忠的「專家」互相以這些代號來溝通。好像武俠小說中的「切口」、「暗語」一樣，以凸顯其「專業」性。你想的是不是和我一樣？沒錯，就是Microsoft；從Chicago→Windows95、Memphis→Windows98、Carlo→Windows NT 5.0等等，讓一堆人滿口行話，好像非這樣不足以顯示功力深厚一樣。在此風氣之下，筆者總不能讓人小看，於是搜尋了一下，找出RRAS的代號，咦？真好玩，這的代號竟然叫做「鐵頭」？不曉得是筆者才疏學淺還是孤陋寡聞，硬是覺得這個代號實在是好笑。如果有讀者大人知道這代號的來由，還望請不吝賜告。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "這個鐵頭據說是Microsoft和網路設備大廠Cisco合作的計畫，要讓Windows NT 4.0能夠具有更進階的軟體路由器功能，能提供更進階的路由選擇能力。透過RRAS，可讓執行Windows NT 4.0的機器也具有路由器的功能。但這可不是Microsoft獨創而獲見的構想，其實在Novell Intranet Ware中早已內含這項功能，稱之為MPR，而且已經發展到3.X版了。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "RRAS的系統要求是Windows NT 4.0版以上，且必須安裝Service Pack 3。可以從Microsoft網站中下載，檔案大約是5 MB左右。安裝之前會先檢查有沒有Service Pack 3存在，安裝完後會取代原有的RAS服務。在使用RRAS時的架構，連接兩個網路的步驟如下：", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "一、安裝數據機提供WAN連結介面：這個步驟和以往的RAS類似，是在控制台→網路→服務→Routing And Remote Access Service中設定。要注意的是如果需要較大的頻寬，可以在Network選項中選擇Multi Link選項。Multi Link可以把多個不同的通訊埠視為一個邏輯上的硬體通訊埠，目前的個人電腦或是所謂的PC Server大都有兩個序列埠，這樣就可以同時連接兩個數據機提供33.6 Kbps*2的頻寬。另外如果對於路由觀念還不清楚的，建議一開始通訊協定只選用IPX或IP一項就好，先選擇一個自己比較熟悉的通訊協定，才不會被一堆名詞搞的昏頭轉向。因為筆者的環境是使用TCP/IP通訊堆疊，所以在安裝數據機時就只選擇了TCP/IP這個通訊協定。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "二、在Routing and Remote Access Service中新增介面供路由器使用：在RRAS中已經有一個現成的動態撥接精靈（Demand-Dial Wizard）方便使用者設定介面給路由器使用。在NT Router中要注意連線的兩端各需要有所謂的印信（Credentials），也就是使用者名稱和密碼。NT Router規定，如果撥號端連接到撥入端（例如由WINNT1撥號到WINNT2），則撥號端印信的使用者名稱要和撥入端的介面名稱相同。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "三、在每個NT Router中增加靜態路由（Static Routes）：在我們的例子中，由於只在兩個網路間互通有無，兩個網路也各只有一個對外的窗口，所以不需要動用到NT Router中的動態路由選擇能力，只要使用靜態路由表（Add Static Router）即可。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "四、安裝並設定DHCP Relay Agent，安裝WINS或DNS Server：這些步驟是為了在兩個網路連接之後，提供動態位址分派（DHCP）及名稱解析（WINS，DNS）之用，詳細的設定及作用請參考相關的文獻，筆者在此不多贅言。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    temp = TORSALIONodeHelper.checkParagraphFont(rootNode, "經過以上四個步驟，在我們的例子裡就算是將RRAS設定完成了。接下來在安裝設定完RRAS之後，只要在設定好的介面上按右鍵，選擇Connect，經過數據機的連接，就可以讓兩個網路由老死不相往來變成雞犬相聞。您可以選擇需要時才動態撥接兩端，也可以透過電話線作固態的連接。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    results.Add(temp);
                    return results;
                case "q11c03-02":
                    // A missing table here is read as the document not having the expected layout,
                    // and the rule stops at one -10 item.
                    TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl == null)
                    {
                        results.Add(new ResultInfo("找不到段落", -10, ""));
                        return results;
                    }
                    // Only the direct children of the body are taken. Paragraphs inside table
                    // cells are not w:p children of rootNode, so the table text escapes this font
                    // rule.
                    List<TORSALIONode> paras = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    string compare = "隨著公司業務的成長，辦公室擴張，公司內部的網路系統也像小樹苗漸漸成長茁壯一樣越來越大，到了一定的程度後，還會開花結果，分株形成另外一棵樹，也就是產生了分枝辦公室（Branch Office）。兩個辦公室相隔了一段距離，分屬兩棟辦公大樓，如何讓兩個辦公室內的網路互通有無，就是隨之而來的挑戰。經過一段時間的嘗試後，筆者在此提供一個花費不多的方式，讓您不用購買昂貴的路由器，大費周章地再佈線連結兩個辦公室。如果您用的網路作業系統是Windows NT的話，只要使用數據機，透過電話線，就可以連接兩個網路。";
                    for (int i = 0; i < paras.Count; i++)
                    {
                        string text = TORSALIONodeHelper.getNodeText(paras[i]);
                        // Three kinds of paragraph are skipped: the title (contains "題組"), empty
                        // paragraphs, and any paragraph the helper judges similar to the long body
                        // paragraph held in compare. That body paragraph has its own font rule in
                        // q11c03-08.
                        if (!text.Contains("題組") && text != "" && !TORSALIONodeHelper.IsSimiliar(text, compare))
                        {
                            // A paragraph is reported only when CheckRunOneFont finds a font or
                            // size problem and NewCheckFont also returns a non-empty description.
                            // The caption containing "佔有率" is exempt. The message quotes up to 17
                            // characters of the paragraph: a 40-character text shows its first 17,
                            // and a 10-character text shows all 10.
                            FontError fontError = TORSALIONodeHelper.CheckRunOneFont(paras[i], "w:ascii", "Arial", 12);
                            if ((!fontError.IsChineseFontCorrect || !fontError.IsEnglishFontCorrect || !fontError.IsFontSizeCorrent) && !text.Contains("題組") && !text.Contains("佔有率"))
                                if (TORSALIONodeHelper.NewCheckFont(paras[i], "w:ascii", "Arial", 12).Length > 0 && !text.Contains("題組") && !text.Contains("佔有率")) results.Add(new ResultInfo("【" + text.Substring(0, 17 > text.Length ? text.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(paras[i])));
                        }
                    }
                    return results;
                case "q11c03-03":  //第一階段兩段
                    // The three opening paragraphs share one flag set: a first-line indent of 2
                    // and none of the listed character or paragraph decorations. Each call returns
                    // a list, and mergeResultList folds it into results, which is the list finally
                    // returned.
                    List<ResultInfo> temps = TORSALIONodeHelper.checkParagraphFormat(rootNode, "在展開討論前，我們先來點輕鬆的開胃小菜。不知道是哪個擅長行銷宣傳的公司先帶頭，資訊界總喜歡把研發中的產品取個奇特的代號，然後讓一堆死忠的「專家」互相以這些代號來溝通。好像武俠小說中的「切口」、「暗語」一樣，以凸顯其「專業」性。你想的是不是和我一樣？沒錯，就是Microsoft；從Chicago→Windows95、Memphis→Windows98、Carlo→Windows NT 5.0等等，讓一堆人滿口行話，好像非這樣不足以顯示功力深厚一樣。在此風氣之下，筆者總不能讓人小看，於是搜尋了一下，找出RRAS的代號，咦？真好玩，這的代號竟然叫做「鐵頭」？不曉得是筆者才疏學淺還是孤陋寡聞，硬是覺得這個代號實在是好笑。如果有讀者大人知道這代號的來由，還望請不吝賜告。", -5, new string[]{ "noleft","noright","nohanging","firstline=2","nounderline","noitalic","nocharborder","nocharshad","noparaborder","noparashd","nobold","nocolor","nostrike","novertalign"});
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkParagraphFormat(rootNode, "這個鐵頭據說是Microsoft和網路設備大廠Cisco合作的計畫，要讓Windows NT 4.0能夠具有更進階的軟體路由器功能，能提供更進階的路由選擇能力。透過RRAS，可讓執行Windows NT 4.0的機器也具有路由器的功能。但這可不是Microsoft獨創而獲見的構想，其實在Novell Intranet Ware中早已內含這項功能，稱之為MPR，而且已經發展到3.X版了。", -5, new string[]{ "noleft","noright","nohanging","firstline=2","nounderline","noitalic","nocharborder","nocharshad","noparaborder","noparashd","nobold","nocolor","nostrike","novertalign"});
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkParagraphFormat(rootNode, "RRAS的系統要求是Windows NT 4.0版以上，且必須安裝Service Pack 3。可以從Microsoft網站中下載，檔案大約是5 MB左右。安裝之前會先檢查有沒有Service Pack 3存在，安裝完後會取代原有的RAS服務。在使用RRAS時的架構，連接兩個網路的步驟如下：", -5, new string[]{ "noleft","noright","nohanging","firstline=2","nounderline","noitalic","nocharborder","nocharshad","noparaborder","noparashd","nobold","nocolor","nostrike","novertalign"});
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    // The four step headings are matched by short fragments through
                    // checkSimParagraphFormat. They share a flag set that asks for underline,
                    // italic and character shading, and forbids a first-line indent.
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "安裝數據機提供WAN連結介面", -5, new string[] { "nofirstline", "underline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "在Routing and Remote Access Service中新增介面供路由器使用", -5, new string[] { "nofirstline", "underline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "在每個NT Router中增加靜態路由（Static Routes）", -5, new string[] { "nofirstline", "underline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "安裝並設定DHCP Relay Agent，安裝WINS或DNS Server", -5, new string[] { "nofirstline", "underline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    // The numeral prefixes "一、" to "四、" and the step bodies that begin with "："
                    // use a plain flag set with no decoration at all. Their format rules therefore
                    // differ from those of the heading text that lies between them.
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "一、", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "二、", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "三、", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "四、", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：這個步驟和以往的RAS類似，是在控制台→網路→服務→Routing And Remote Access Service中設定。要注意的是如果需要較大的頻寬，可以在Network選項中選擇Multi Link選項。Multi Link可以把多個不同的通訊埠視為一個邏輯上的硬體通訊埠，目前的個人電腦或是所謂的PC Server大都有兩個序列埠，這樣就可以同時連接兩個數據機提供33.6 Kbps*2的頻寬。另外如果對於路由觀念還不清楚的，建議一開始通訊協定只選用IPX或IP一項就好，先選擇一個自己比較熟悉的通訊協定，才不會被一堆名詞搞的昏頭轉向。因為筆者的環境是使用TCP/IP通訊堆疊，所以在安裝數據機時就只選擇了TCP/IP這個通訊協定。", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：在RRAS中已經有一個現成的動態撥接精靈（Demand-Dial Wizard）方便使用者設定介面給路由器使用。在NT Router中要注意連線的兩端各需要有所謂的印信（Credentials），也就是使用者名稱和密碼。NT Router規定，如果撥號端連接到撥入端（例如由WINNT1撥號到WINNT2），則撥號端印信的使用者名稱要和撥入端的介面名稱相同。", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：在我們的例子中，由於只在兩個網路間互通有無，兩個網路也各只有一個對外的窗口，所以不需要動用到NT Router中的動態路由選擇能力，只要使用靜態路由表（Add Static Router）即可。", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    temps = TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：這些步驟是為了在兩個網路連接之後，提供動態位址分派（DHCP）及名稱解析（WINS，DNS）之用，詳細的設定及作用請參考相關的文獻，筆者在此不多贅言。", -5, new string[] { "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    // The table caption, with a full-width space between its two words, must be
                    // centred and underlined. It is matched with checkParagraphFormat rather than
                    // the fragment-based call used for the headings.
                    temps = TORSALIONodeHelper.checkParagraphFormat(rootNode, "表一\u3000佔有率", -5, new string[] { "jc=center","nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" });
                    TORSALIONodeHelper.mergeResultList(results, temps);
                    return results;
                case "q11c03-04":  //第二階段五個段落、一張圖片
                    // Only direct body paragraphs are counted, so paragraphs inside the table are
                    // not included in pNum.
                    int pNum = 0;
                    List<TORSALIONode> ParaNodes = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            ParaNodes.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i = 0; i < ParaNodes.Count; i++)
                    {
                        string text = TORSALIONodeHelper.getNodeText(ParaNodes[i]);
                        // Whitespace-only paragraphs and the title paragraph do not count toward
                        // the total.
                        if (text.Trim() != "" && !text.Contains("題組")) pNum++;
                    }
                    // The check accepts a count of 9 or 10 non-empty top-level paragraphs. Any
                    // other count costs 10.
                    if (pNum != 10 && pNum != 9) results.Add(new ResultInfo("【段落數不正確】，應為：5個段落", -10, ""));
                    // The table-count rule is skipped whenever the helper's current StepId
                    // contains "C01", whatever the case of the letters. Other steps require
                    // exactly one w:tbl anywhere under the body.
                    if(!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> tabs = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tabs.Count!=1) results.Add(new ResultInfo("【表格數不正確】，應為：1個表格，實際："+tabs.Count+"個表格", -10, ""));
                    }
                    // Pictures are counted by their DrawingML a:graphic elements. Exactly one must
                    // be present, and the message reports the actual count.
                    List<TORSALIONode> pics = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (pics.Count != 1) results.Add(new ResultInfo("【圖片數不正確】，應為：1張圖片，實際："+pics.Count +"張圖片", -10, ""));
                    return results;
                case "q11c03-05":  //第二階段標題
                    string strB = "";
                    // The title is the first paragraph the helper finds containing "題組". If none
                    // is found, a fixed -21 is reported.
                    TORSALIONode oNode10 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (oNode10 == null)
                    {
                        results.Add(new ResultInfo("標題應為【題組十一　參考答案】", -21, ""));
                    }
                    else
                    {
                        // The text of every w:t under the title is concatenated, so a title split
                        // across several runs is compared as a single string.
                        List<TORSALIONode> nodes10 = TORSALIONodeHelper.SearchNodesByName(oNode10, "w:t");
                        for (int k = 0; k < nodes10.Count; k++)
                        {
                            strB += nodes10[k].value;
                        }
                        // The expected text leaves out the full-width space that appears in the
                        // message, so that space is not part of the comparison. Taking the
                        // absolute value, dividing by 3 and multiplying back rounds the deduction
                        // down to a multiple of 3: a score of -7 becomes 7/3 = 2, which is
                        // reported as -6.
                        int score = Math.Abs(TORSALIONodeHelper.compareText(strB, "題組十一參考答案", -3).TotalScores) / 3;
                        // Each difference costs 3. A title with one missing character loses -3.
                        if (score > 0) results.Add(new ResultInfo("標題應為【題組十一　參考答案】", -score * 3, TORSALIONodeHelper.getParagraphNum(oNode10)));
                    }
                    return results;
                case "q11c03-06":  //標題格式
                    // Uses the same "題組" search as the title text rule, so both rules look at the
                    // same paragraph.
                    TORSALIONode TitleNode1 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (TitleNode1 == null) results.Add(new ResultInfo("檢查標題格式 -找不到標題【題組十一　參考答案】", -10, ""));
                    else
                    {
                        // Both font checks must fail before the -10 is added. A paragraph that
                        // CheckFont rejects but NewCheckFont describes with an empty string
                        // passes.
                        if (!TORSALIONodeHelper.CheckFont(TitleNode1, "w:eastAsia", "新細明體&細明體", 16)) if(TORSALIONodeHelper.NewCheckFont(TitleNode1, "w:eastAsia", "新細明體&細明體", 16).Length>0) results.Add(new ResultInfo("標題【題組十一　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(TitleNode1)));
                        
                        // The format rule finds the title again by "題組十一" across the whole body.
                        // Its flags ask for centring, italics and a paragraph border, and forbid
                        // indents and underline.
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十一", -10, new string[] { "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "paraborder", "noparashd" }));
                    }
                    return results;
                case "q11c03-07":  //第二階段17字比對
                    string paraText = "隨著公司業務的成長，辦公室擴張，公司內部的網路系統也像小樹苗漸漸成長茁壯一樣越來越大，到了一定的程度後，還會開花結果，分株形成另外一棵樹，也就是產生了分枝辦公室（Branch Office）。兩個辦公室相隔了一段距離，分屬兩棟辦公大樓，如何讓兩個辦公室內的網路互通有無，就是隨之而來的挑戰。經過一段時間的嘗試後，筆者在此提供一個花費不多的方式，讓您不用購買昂貴的路由器，大費周章地再佈線連結兩個辦公室。如果您用的網路作業系統是Windows NT的話，只要使用數據機，透過電話線，就可以連接兩個網路。";
                    // The body paragraph is located by a list of consecutive fragments rather than
                    // the full text, so a paragraph that has been reflowed or partly edited can
                    // still be found.
                    TORSALIONode oNode = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "隨著公司業務的成長，辦公室擴張，公司內部的", "網路系統也像小樹苗漸漸成長茁壯一樣越來越大，到了", "一定的程度後，還會開花結果，分株形成另外一棵樹，", "也就是產生了分枝辦公室（Branch Office）", "。兩個辦公室相隔了一段距離，分屬兩棟辦公大樓，如何", "讓兩個辦公室內的網路互通有無，就是隨之而來", "的挑戰。經過一段時間的嘗試後，筆者在此提供一", "個花費不多的方式，讓您不用購買昂貴的路由器，大費周章地再", "佈線連結兩個辦公室。如果您用的網路作業系統是", "Windows NT的話，只要使用數據機，透過電話線，", "就可以連接兩個網路。" });
                    if (oNode == null)
                    {
                        // If the paragraph is absent entirely, the deduction is 3 for each
                        // character of the expected text: a 150-character paragraph costs -450.
                        results.Add(new ResultInfo("【隨著公司業務的成長，辦公室擴張，公司內部的網路...】找不到段落", -paraText.Length * 3, ""));
                    }
                    else
                    {
                        string paraText1 = "";
                        // The runs' texts are concatenated before comparing. A later branch
                        // compares the node itself, and this string serves only the null test.
                        List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(oNode, "w:r");
                        for (int k = 0; k < nodes.Count; k++)
                        {
                            paraText1 += TORSALIONodeHelper.getNodeText(nodes[k]);
                        }
                        string strA = paraText1;
                        if (strA == null) results.Add(new ResultInfo("【隨著公司業務的成長，辦公室擴張，公司內部的網路...】找不到段落", -paraText.Length * 3, ""));
                        else results.Add(TORSALIONodeHelper.compareText(oNode, paraText, -3));
                    }
                    // Every paragraph under the body is scanned, including table cells. The
                    // bracket count accumulates across all of them into one result.
                    List<TORSALIONode> bracketParas = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int bracketScore = 0;
                    for (int i = 0; i < bracketParas.Count; i++)
                    {
                        string paraString = "";
                        for (int j = 0; j < bracketParas[i].subnodes.Count; j++)
                        {
                            // Only the first w:t found under each direct child of the paragraph
                            // contributes to paraString.
                            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(bracketParas[i].subnodes[j], "w:t");
                            if (node != null)
                            {
                                paraString = paraString + node.value;
                            }
                        }
                        for (int k = 0; k < paraString.Length; k++)
                        {
                            // Each remaining "【" or "】" costs 3. For example, one leftover pair in
                            // one paragraph and a single bracket in another gives -9.
                            if (paraString.Substring(k, 1) == "【" || paraString.Substring(k, 1) == "】") bracketScore = bracketScore - 3;
                        }
                    }
                    if (bracketScore < 0) results.Add(new ResultInfo("未刪除【或】符號", bracketScore, ""));
                    return results;
                case "q11c03-08":  //第二階段段落字型
                    // This fragment list splits the same paragraph at different points from the
                    // list used in q11c03-07. It locates the paragraph whose fonts are checked.
                    TORSALIONode oNode2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "隨著公司業務的成長，辦公室擴張，公司內部", "的網路系統也像小樹苗漸漸成長茁壯一樣越來越大，", "到了一定的程度後，還會開花結果，分株形成另外",  "一棵樹，也就是產生了分枝辦公室",  "（Branch Office）。兩個辦公室相隔了一段距離，分屬",  "兩棟辦公大樓，如何讓兩個辦公室內的網路互通有無，", "就是隨之而來的挑戰。經過一段時間的嘗試後，筆者在此提供一個花", "費不多的方式，讓您不用購買昂貴的路由器，大費周章地再佈", "線連結兩個辦公室。如果您用的網路作業系統是Windows NT", "的話，只要使用數據機，透過電話線，就可以連接兩個網路。" });
                    if (oNode2 == null)
                    {
                        results.Add(new ResultInfo("檢查字型 - 找不到段落【隨著公司業務的成長，辦公室擴張，公司內部...】", -10, ""));
                        break;
                    }
                    // NewCheckFont returns a description string that is empty when the font is
                    // correct. The code looks for the words for Chinese, English and size in it to
                    // build one combined message.
                    var temp1 = TORSALIONodeHelper.NewCheckFont(oNode2, "w:eastAsia", "標楷體", 12);
                    var temp2 = TORSALIONodeHelper.NewCheckFont(oNode2, "w:ascii", "Arial", 12);
                    string strCheckTemp1 = "";
                    // The quoted prefix is set whenever either description is non-empty. Because
                    // of this, strCheckTemp1 already has content whenever temp2 contains anything,
                    // and the last-character lookups below stay in range.
                    if (temp1.Length>0 || temp2.Length>0) strCheckTemp1 = "【隨著公司業務的成長，辦公室擴張，公司內部...】";
                    if (temp1.Contains("中文")) strCheckTemp1 = strCheckTemp1 + "中文字型應為標楷體";
                    // A comma separator is added only when the message still ends with the closing
                    // bracket of the prefix. For example, a wrong Latin font and a wrong size give
                    // prefix + Latin phrase + "，" + size phrase.
                    if (temp2.Contains("英文")) if (strCheckTemp1.Substring(strCheckTemp1.Length-1, 1) == "】")  strCheckTemp1 = strCheckTemp1 + "英文字型應為Arial";else strCheckTemp1 = strCheckTemp1 + "，英文字型應為Arial";
                    if (temp2.Contains("大小"))  if (strCheckTemp1.Substring(strCheckTemp1.Length - 1, 1) == "】")  strCheckTemp1 = strCheckTemp1 + "字元大小為：12點"; else strCheckTemp1 = strCheckTemp1 + "，字元大小為：12點";
                    // All problems in this paragraph become a single -10 item, however many of the
                    // three phrases were added.
                    if (strCheckTemp1.Length>0)
                    {
                        ResultInfo result3 = new ResultInfo(strCheckTemp1, -10, TORSALIONodeHelper.getParagraphNum(oNode2));
                        results.Add(result3);
                    }
                    break;
                case "q11c03-09":  //，、()為半形符號
                    int Score2 = 0;
                    // All w:p nodes under the body are scanned, including those inside the table.
                    // Like the bracket rule, this reads only the first w:t under each direct
                    // child.
                    List<TORSALIONode> oNodes1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < oNodes1.Count; i++)
                    {
                        string strA = "";
                        Score2 = 0;
                        for (int j = 0; j < oNodes1[i].subnodes.Count; j++)
                        {
                            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(oNodes1[i].subnodes[j], "w:t");
                            if (node != null)
                            {
                                strA = strA + node.value;

                            }
                        }
                        for (int k = 0; k < strA.Length; k++)
                        {
                            // Each half-width parenthesis costs -10. Score2 is reset for each
                            // paragraph, so every paragraph is reported with its own count.
                            if (strA.Substring(k, 1) == "(" || strA.Substring(k, 1) == ")") Score2 = Score2 - 10;
                        }
                        // Each offending paragraph is reported with its own paragraph number. Two
                        // parentheses in one paragraph give a single -20 item.
                        if (Score2 < 0) results.Add(new ResultInfo("所有半形 () 應取代為全形（）",  Score2, TORSALIONodeHelper.getParagraphNum(oNodes1[i])));
                    }
                    return results;
                case "q11c03-10":  //，、()為半形符號
                    int Score3 = 0;
                    // The table must exist before commas are checked. Without one, the rule stops
                    // with a single -10.
                    TORSALIONode oNodes2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (oNodes2 == null)
                    {
                        results.Add(new ResultInfo("找不到段落", -10, ""));
                        return results;
                    }
                    // Uses the same per-paragraph text assembly as the parenthesis rule, first w:t
                    // under each direct child.
                    List<TORSALIONode> oNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < oNodes.Count; i++)
                    {
                        string strA = "";
                        Score3 = 0;
                        for (int j = 0; j < oNodes[i].subnodes.Count; j++)
                        {
                            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(oNodes[i].subnodes[j], "w:t");
                            if (node != null)
                            {
                                strA = strA + node.value;

                            }
                        }
                        for (int k = 0; k < strA.Length; k++)
                        {
                            // Each half-width comma costs -10. Score3 is reset for each paragraph
                            // in the same way as in the parenthesis check.
                            if (strA.Substring(k, 1) == ",") Score3 = Score3 - 10;
                        }
                        // For example, three half-width commas in one paragraph give a single -30
                        // item for that paragraph.
                        if (Score3 < 0) results.Add(new ResultInfo("所有半形, 應取代為全形，", Score3, TORSALIONodeHelper.getParagraphNum(oNodes[i])));
                    }
                    return results;
                case "q11c03-11":  //第一階段段落縮排
                    // Each of the four step bodies is located by its text and must have a left
                    // indent of 2 characters, no right indent, and a hanging indent of 2. Each
                    // failure carries -5.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：這個步驟和以往的RAS類似，是在控制台→網路→服務→Routing And Remote Access Service中設定。要注意的是如果需要較大的頻寬，可以在Network選項中選擇Multi Link選項。Multi Link可以把多個不同的通訊埠視為一個邏輯上的硬體通訊埠，目前的個人電腦或是所謂的PC Server大都有兩個序列埠，這樣就可以同時連接兩個數據機提供33.6 Kbps*2的頻寬。另外如果對於路由觀念還不清楚的，建議一開始通訊協定只選用IPX或IP一項就好，先選擇一個自己比較熟悉的通訊協定，才不會被一堆名詞搞的昏頭轉向。因為筆者的環境是使用TCP/IP通訊堆疊，所以在安裝數據機時就只選擇了TCP/IP這個通訊協定。", -5, new string[] { "leftChars=2", "noright", "hanging=2" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：在RRAS中已經有一個現成的動態撥接精靈（Demand-Dial Wizard）方便使用者設定介面給路由器使用。在NT Router中要注意連線的兩端各需要有所謂的印信（Credentials），也就是使用者名稱和密碼。NT Router規定，如果撥號端連接到撥入端（例如由WINNT1撥號到WINNT2），則撥號端印信的使用者名稱要和撥入端的介面名稱相同。", -5, new string[] { "leftChars=2", "noright", "hanging=2" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：在我們的例子中，由於只在兩個網路間互通有無，兩個網路也各只有一個對外的窗口，所以不需要動用到NT Router中的動態路由選擇能力，只要使用靜態路由表（Add Static Router）即可。", -5, new string[] { "leftChars=2", "noright", "hanging=2" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "：這些步驟是為了在兩個網路連接之後，提供動態位址分派（DHCP）及名稱解析（WINS，DNS）之用，詳細的設定及作用請參考相關的文獻，筆者在此不多贅言。", -5, new string[] { "leftChars=2", "noright", "hanging=2" }));
                    return results;
                case "q11c03-12": //第一階段段落間距18點空行
                    // A missing table ends the rule with a single -10 before any spacing is
                    // examined.
                    TORSALIONode tbl1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl1 == null)
                    {
                        results.Add(new ResultInfo("找不到段落", -10, ""));
                        return results;
                    }
                    bool BeneathLine = false;
                    // Reads the styles part from disk to learn the document-wide default paragraph
                    // spacing. A blank paragraph that sets no spacing of its own inherits this
                    // default.
                    TORSALIONode oStylesNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (oStylesNode != null)
                    {
                        TORSALIONode oDocDefNode = TORSALIONodeHelper.SearchNodeByName(oStylesNode, "w:pPrDefault");
                        // BeneathLine is true only when the default paragraph properties contain a
                        // w:spacing whose w:line is "360". Read in twentieths of a point, 360 is
                        // 18 points.
                        if (oDocDefNode != null) if (TORSALIONodeHelper.SearchNodeByAttrVal(oDocDefNode, "w:spacing", "w:line", "360") != null) BeneathLine = true;
                    }
                    List<TORSALIONode> ParaNodes1 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            ParaNodes1.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i = 0; i < ParaNodes1.Count; i++)
                    {
                        string BeforeStr = "";
                        string AfterStr = "";
                        // Neighbours are read only for paragraphs from the second up to the third
                        // from last. For the first and the last two paragraphs both strings stay
                        // empty, so they are never flagged.
                        if ((i>0) && (i < (ParaNodes1.Count-2)))
                        {
                            BeforeStr = TORSALIONodeHelper.getNodeText(ParaNodes1[i - 1]).Trim();
                            AfterStr = TORSALIONodeHelper.getNodeText(ParaNodes1[i + 1]).Trim();
                        }
                        // A blank separator is judged only when it lies between two paragraphs
                        // that both have text.
                        if (TORSALIONodeHelper.getNodeText(ParaNodes1[i]).Trim() == "" && BeforeStr != "" && AfterStr != "")
                        {
                            // A blank line with line="360" passes. One with no spacing of its own
                            // passes only when the style default is 360. One with any other own
                            // w:line value fails even if the default is 360: with a default of
                            // 360, a blank line setting 240 is flagged and a blank line setting
                            // nothing is not.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ParaNodes1[i], "w:spacing", "w:line", "360") == null && (TORSALIONodeHelper.SearchAttrByAttrName(ParaNodes1[i], "w:spacing", "w:line") != null || !BeneathLine))
                            {
                                ResultInfo result3 = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(ParaNodes1[i]));
                                    results.Add(result3);
                             }
                        }
                    }
                    return results;
            }
            return results;
        }
        /// <summary>
        /// Covers the picture rules, placement, size and border. The ID is lower-cased before
        /// matching.
        /// </summary>
        private static List<ResultInfo> q11c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q11c04-01":  //第一階段繞圖
                    // Consecutive fragments of the second paragraph let the helper find the
                    // paragraph the picture must be anchored beside.
                    string[] contain = {
                        "在展開討論前，我們先來點輕鬆的開胃小菜。不知道",
                        "是哪個擅長行銷宣傳的公司先帶頭，資訊",
                        "界總喜歡把研發中的產品取個奇特的代號，然後讓一堆",
                        "死忠的「專家」互相以這些代號來溝通。好像武俠小說",
                        "中的「切口」、「暗語」一樣，以凸顯其「專業」性",
                        "。你想的是不是和我一樣？沒錯，就是Microsoft；",
                        "從Chicago→Windows95、Memphis→Windows98、Carlo→Windows NT 5.0",
                        "等等，讓一堆人滿口行話，好像非這樣不足以顯示功力深厚一樣。",
                        "在此風氣之下，筆者總不能讓人小看，於是搜尋了一下，",
                        "找出RRAS的代號，咦？真好玩，這的代號竟然叫做「鐵頭」",
                        "？不曉得是筆者才疏學淺還是孤陋寡聞，硬是",
                        "覺得這個代號實在是好笑。如果有讀者大人",
                        "知道這代號的來由，還望請不吝賜告。"
                    };
                    //繞排在右上方：右邊邊界：3.5公分(偏移12.1) ，上方邊界：6.4公分(偏移6.83)，區域大約是8公分到16.3公分之間縱橫46行(會以相對座標標出)
                    results.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, contain, "圖形未以「文繞圖」方式插入第二段右上側", -10));
                    // Width and height are checked against 8 and 6 on a portrait page. Each
                    // mismatch adds its own -10 item.
                    results.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 8, -10));
                    results.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 6, -10));
                    // Horizontal placement is accepted from several anchor references. Each string
                    // names a mode, the reference the offset is measured from, and a min:max
                    // window; every window here is 0.6 wide.
                    results.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, new string[] {
                        "position:posOffset:margin:11.5:12.1",//以邊界為準
                        "position:posOffset:page:14.5:15.1",
                        "position:posOffset:column:11.5:12.1",
                        "position:posOffset:character:10.6:11.2",
                        "position:posOffset:leftMargin:14.5:15.1",//14.63公分 15 (以左邊界為準)
                        "position:posOffset:rightMargin:-3.5:-2.9",
                        "position:posOffset:insideMargin:14.5:15.1",
                        "position:posOffset:outsideMargin:-3.5:-2.9"
                    }));
                    // Vertical placement accepts alignment to the top or inside of the line, or an
                    // offset inside one of the listed windows. Each offset window here is 0.2
                    // wide.
                    results.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, new string[] {
                        "position:align:line:top",

                        "position:align:line:inside",
                        "position:posOffset:margin:6.63:6.83",
                        "position:posOffset:page:9.63:9.83",
                        "position:posOffset:paragraph:0.18:0.38",
                        "position:posOffset:line:0.18:0.38",
                        "position:posOffset:topMargin:9.63:9.83",
                        "position:posOffset:topMargin:-17.07:-16.87",
                        "position:posOffset:insideMargin:9.63:9.83",
                        "position:posOffset:outsideMargin:9.63:9.83"
                    }));
                    return results;
                case "q11c04-02": //圖形有框線
                    // Only the first w:drawing in the body is examined. A document with no drawing
                    // loses 5 and the border is not checked.
                    TORSALIONode oNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (oNode == null)
                    {
                        ResultInfo result2 = new ResultInfo("找不到圖片", -5, "");
                        results.Add(result2);
                        return results;
                    }
                    // The border counts as set when an a:solidFill appears anywhere under that
                    // drawing. The location comes from getPicture rather than from a paragraph
                    // number.
                    if (TORSALIONodeHelper.SearchNodeByName(oNode, "a:solidFill")==null)
                    {    
                        ResultInfo result2 = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        results.Add(result2);
                        return results;
                    }

                    return results;
            }
            return results;
        }
        /// <summary>
        /// Covers the table rules: position, grid, indent, fonts, cell properties, size and text.
        /// Each case uses the first w:tbl found under the body.
        /// </summary>
        private static List<ResultInfo> q11c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q11c05-01":   //第三階段儲存格文字
                    TORSALIONode tbl1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl1 == null)
                    {
                        results.Add(new ResultInfo("找不到表格", -10, ""));
                        break;
                    }
                    // Walks forward from the table over empty sibling paragraphs to the first one
                    // with text.
                    TORSALIONode nx = TORSALIONodeHelper.NextSibling(tbl1, "w:p");
                    while (TORSALIONodeHelper.getNodeText(nx).Trim() == "")
                    {
                        nx = TORSALIONodeHelper.NextSibling(nx, "w:p");
                        // Running out of siblings means no text follows the table, which counts as
                        // a wrong position and ends the rule.
                        if (nx == null)
                        {
                            results.Add(new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tbl1)));
                            return results;
                        }
                    }
                    // The first text after the table must belong to the paragraph that starts with
                    // "這個鐵頭據說是". Otherwise the table is reported in the wrong place, but the grid
                    // checks still run.
                    if (!TORSALIONodeHelper.getNodeText(nx).Contains("這個鐵頭據說是"))
                    {
                        results.Add(new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tbl1)));
                    }
                    // Without a w:tblGrid the column definitions cannot be read, so the rule ends
                    // with one -10.
                    TORSALIONode grid = TORSALIONodeHelper.SearchNodeByName(tbl1, "w:tblGrid");
                    if (grid == null)
                    {
                        results.Add(new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tbl1)));
                        return results;
                    }
                    List<TORSALIONode> gridCols = TORSALIONodeHelper.SearchNodesByName(grid, "w:gridCol");
                    // Exactly four w:gridCol entries are required. Any other count ends the rule
                    // before widths are read.
                    if (gridCols.Count != 4)
                    {
                        results.Add(new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(tbl1)));
                        return results;
                    }
                    float totalLength = 0;
                    for (int i = 0; i < gridCols.Count; i++)
                    {
                        // Each column must carry a w:w width. The first one without it ends the
                        // rule with a single -10.
                        TORSALIOAttribute attr = gridCols[i].attributes.Find(gridCols[i].ByAttrName("w:w"));
                        if (attr == null)
                        {
                            results.Add(new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tbl1)));
                            return results;
                        }
                        totalLength = totalLength + Convert.ToInt32(attr.value);
                    }

                    // The final size check is delegated to checkTable with a single spec string
                    // and -10 as its penalty.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTable(tbl1, -10, new string[] { "cm=13.28;1" }));
                    break;
                case "q11c05-02": //表格縮排
                    // When no table is found, the null table is still passed to getTableNum for
                    // the location.
                    TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl == null)
                    {
                        results.Add(new ResultInfo("檢查表格縮排 - 找不到表格", -10, TORSALIONodeHelper.getTableNum(tbl)));
                        break;
                    }
                    // Reads the w:w of the table's w:tblInd, its left indent.
                    TORSALIOAttribute oTblLeftInd = TORSALIONodeHelper.SearchAttrByAttrName(tbl, "w:tblInd", "w:w");
                    if (oTblLeftInd == null)
                    {
                        results.Add(new ResultInfo("表格左右應設定縮排「2個12點全形字」", -10, TORSALIONodeHelper.getTableNum(tbl)));
                        break;
                    }
                    // WordprocessingML measures this in twentieths of a point, so 480 is 24
                    // points, the width of two 12-point full-width characters. Values from 470 to
                    // 490 pass.
                    if (Math.Abs(Convert.ToInt32(oTblLeftInd.value) - 480)>10)
                    {
                        results.Add(new ResultInfo("表格左右應設定縮排「2個12點全形字」", -10, TORSALIONodeHelper.getTableNum(tbl)));
                        break;
                    }  
                    break;
                case "q11c05-03": //第三階段表格格式
                    // Header and body rows get different font rules. In both, a missing or empty
                    // cell stops the scan of that row.
                    TORSALIONode tbl11 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl11 == null)
                    {
                        results.Add(new ResultInfo("找不到表格", -10, ""));
                        break;
                    }
                    // Row 1, columns 1 to 4, must use the expected East Asian font at 12 points.
                    // An empty header cell ends this loop, so the cells after it are not checked.
                    for (int i = 1; i <= 4; i++)
                    {
                        TORSALIONode tc1 = TORSALIONodeHelper.getTableCell(tbl11, 1, i);
                        if (tc1 == null)
                        {
                            break;
                        }
                        // Empty cells are skipped by leaving the loop, not by continuing past
                        // them.
                        if (TORSALIONodeHelper.getNodeText(tc1) == "")
                        {
                            break;
                        }
                        // A cell is reported only when checkCellFont fails and NewCheckFont also
                        // returns a non-empty description.
                        if (!TORSALIONodeHelper.checkCellFont(tc1, "w:eastAsia", "標楷體", 12)) if (TORSALIONodeHelper.NewCheckFont(tc1, "w:eastAsia", "標楷體", 12).Length > 0) results.Add(new ResultInfo("儲存格第1列第" + i + "欄中文字體應為標楷體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl11, 1, i))));
                    }
                    // Rows 2 to 6 are checked for the Latin font at 12 points. A break here leaves
                    // only the inner loop, so the next row is still scanned.
                    for (int i = 2; i <= 6; i++)
                    {
                        for (int j = 1; j <= 4; j++)
                        {
                            TORSALIONode tc = TORSALIONodeHelper.getTableCell(tbl11, i, j);
                            if (tc == null)
                            {
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(tc) == "")
                            {
                                break;
                            }
                            // The cell is looked up again to get its location. The message names
                            // the row and the column.
                            if (!TORSALIONodeHelper.checkCellFont(tc, "w:ascii", "Arial", 12)) if (TORSALIONodeHelper.NewCheckFont(tc, "w:ascii", "Arial", 12).Length > 0) results.Add(new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl11, i, j))));
                        }
                    }
                    return results;
                case "q11c05-04":  //第三階段表格
                    // Each of the 24 cells is checked against its own list of required properties,
                    // and each failing cell merges its own items at -10.
                    TORSALIONode tbl2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl2 == null)
                    {
                        results.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return results;
                    }
                    // The top-left cell must have shading and a top-left to bottom-right diagonal.
                    // It must hold two paragraphs, the first right-aligned and the second
                    // left-aligned, one on each side of the diagonal.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 1, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "tl2br", "notr2bl", "paragraph=產品區隔,jc~right", "paragraph=廠商,jc~left" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 1, 2, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=大型會議室,jc~center", "paragraph=系統,jc~center" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 1, 3, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=小型移動式,jc~center", "paragraph=系統,jc~center" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 1, 4, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=桌上型系統,jc~center" }));

                    // First-column data cells carry only the merge, span, shading and diagonal
                    // flags, with no paragraph or range spec.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 2, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"}));
                    // The value cells in columns 2 to 4 add a paragraph spec naming the expected
                    // text together with the same range spec string.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 2, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=49%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 2, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=35%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 2, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=36%,range~rc!1.7-2.1" }));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 3, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"}));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 3, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=23%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 3, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=45%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 3, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=55%,range~rc!1.7-2.1" }));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 4, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"}));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 4, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=5%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 4, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=7%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 4, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=─,range~rc!1.7-2.1" }));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 5, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"}));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 5, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=11%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 5, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=5%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 5, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=─,range~rc!1.7-2.1" }));

                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 6, 1, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"}));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 6, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=12%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 6, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=8%,range~rc!1.7-2.1" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl2, 6, 4, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=9%,range~rc!1.7-2.1" }));
                    break;
                case "q11c05-05":  //第三階段列數
                    // Counts the rows and cells of the first table, with a separate -10 for each
                    // count that is wrong.
                    TORSALIONode tbl3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl3 == null)
                    {
                        results.Add(new ResultInfo("找不到表格", -10, ""));
                        return results;
                    }
                    // Exactly six w:tr rows are required.
                    List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(tbl3, "w:tr");
                    if (pNodes.Count != 6) results.Add(new ResultInfo("表格列數不正確，應為：6列", -10, TORSALIONodeHelper.getTableNum(tbl3)));
                    List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(tbl3, "w:tc");
                    // 24 cells is 6 rows × 4 columns. A merged or split cell changes the total and
                    // costs 10.
                    if (nodes.Count != 24) results.Add(new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(tbl3)));
                    break;
                case "q11c05-06":  //第三階段字數
                    // Each expected cell text is checked on its own, so each wrong or missing text
                    // adds its own -10.
                    TORSALIONode tbl4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl4 == null)
                    {
                        // With no table, the whole table text is treated as lost at once: the
                        // message counts 100 characters, and -300 is 3 per character.
                        results.Add(new ResultInfo("找不到表格，遺失100個字", -300, ""));
                        return results;
                    }
                    // Header cells that hold two lines get one call per line, so row 1 has seven
                    // text checks across four cells. Together with 20 checks for rows 2 to 6, that
                    // makes 27 in total.
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 1, -10, new string[] { "text=產品區隔" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 1, -10, new string[] { "text=廠商" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 2, -10, new string[] { "text=大型會議室" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 2, -10, new string[] { "text=系統" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 3, -10, new string[] { "text=小型移動式" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 3, -10, new string[] { "text=系統" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 1, 4, -10, new string[] { "text=桌上型系統" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 2, 1, -10, new string[] { "text=CompressionLab." }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 2, 2, -10, new string[] { "text=49%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 2, 3, -10, new string[] { "text=35%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 2, 4, -10, new string[] { "text=36%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 3, 1, -10, new string[] { "text=PictureTel" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 3, 2, -10, new string[] { "text=23%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 3, 3, -10, new string[] { "text=45%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 3, 4, -10, new string[] { "text=55%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 4, 1, -10, new string[] { "text=VTEL" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 4, 2, -10, new string[] { "text=5%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 4, 3, -10, new string[] { "text=7%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 4, 4, -10, new string[] { "text=─" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 5, 1, -10, new string[] { "text=GPT" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 5, 2, -10, new string[] { "text=11%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 5, 3, -10, new string[] { "text=5%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 5, 4, -10, new string[] { "text=─" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 6, 1, -10, new string[] { "text=Others" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 6, 2, -10, new string[] { "text=12%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 6, 3, -10, new string[] { "text=8%" }));
                    TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tbl4, 6, 4, -10, new string[] { "text=9%" }));
                    break;
            }
            return results;
        }
    }
}
