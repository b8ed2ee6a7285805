/*
 * Scores one question group of a document-formatting exercise by reading an unpacked
 * WordprocessingML document and returning deductions. Check takes a sub-question id and routes it
 * by its first six characters to one of four private graders. Each grader then switches on the
 * full id to run a single check. The graders read the body tree passed in as rootNode, and some of
 * them also open header, footer or style part files under the shared TORSALIONodeHelper.filePath.
 * Each finding becomes a ResultInfo holding a message, a negative score and usually a paragraph,
 * table or picture location. Many cases return as soon as a required element is missing, so the
 * later checks in that case are skipped.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;
namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// 4.1.1-1檢查五[題組十二\u3000全職編輯群]應用程式功能-進行封面頁首尾設定及檢查 2013/08/16
    /// </summary>
    public class Check_W12
    {
        /// <summary>
        /// 4.1.1 應用程式功能-進行封面頁首尾設定及檢查 2013/08/16
        /// </summary>
        /// <param name="StepDetailQuestionID">小題題號</param>
        /// <param name="StartNode">XML檔案的root節點</param>
        /// <returns>檢查結果</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Returned unchanged when the id's prefix matches none of the four graders, so an id
            // such as "q12c01-01" yields an empty list rather than an error.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // Only the first six characters are lower-cased for routing, so the id must be at
            // least six characters long or Substring throws ArgumentOutOfRangeException. For
            // example, "Q12C03-07" routes as "q12c03".
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q12c02":
                    // The untouched full id is passed on, not the lowered prefix. Each grader does
                    // its own case handling when it matches the sub-case.
                    return q12c02(StepDetailQuestionID, StartNode);
                case "q12c03":
                    return q12c03(StepDetailQuestionID, StartNode);
                case "q12c04":
                    return q12c04(StepDetailQuestionID, StartNode);
                case "q12c05":
                    return q12c05(StepDetailQuestionID, StartNode);
            }

            return checkResult;
        }

        /// <summary>
        /// 4.1.1 應用程式功能-進行頁首尾設定及檢查 2013/08/16
        /// </summary>
        /// <param name="scriptId">小題題號</param>
        /// <param name="rootNode">xml檔案的root節點</param>
        /// <returns>檢查結果</returns>
        private static List<ResultInfo> q12c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Unlike the other graders, this switch matches scriptId exactly as given, with no
            // ToLower. An id such as "Q12C02-01" reaches this method through Check but matches no
            // case here, so it returns an empty list.
            switch (scriptId)
            {
                case "q12c02-01":
                    // Both the footer and the header part must exist before anything is checked.
                    // If either file is absent, control goes to the else branch, which records a
                    // single -10 under the footer location whichever file was missing.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // getNode loads the part file and returns its w:ftr root, or null when
                        // that element is not found. A present but unusable part is therefore
                        // reported the same way as a missing one.
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            ResultInfo getfooter= new ResultInfo();
                            getfooter.TotalScores = -10;
                            getfooter.location = "footer";
                            getfooter.ErrMsg = "找不到頁尾";
                            result.Add(getfooter);
                            // Each failure in this case returns at once, so a call yields at most
                            // one -10. Later checks, such as the header fonts, are not evaluated
                            // once an earlier one fails.
                            return result;
                        }
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (header == null)
                        {
                            ResultInfo getheader = new ResultInfo();
                            getheader.TotalScores = -10;
                            getheader.location = "header";
                            getheader.ErrMsg = "找不到頁首";
                            result.Add(getheader);
                            return result;
                        }
                        // Both the Latin (w:ascii) and East Asian (w:eastAsia) font attributes
                        // must match at size 10. The East Asian expectation is passed as one
                        // string that joins two font names with "&", and CheckFont decides how
                        // those alternatives are matched.
                        if (!TORSALIONodeHelper.CheckFont(header, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(header, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo headerFormat = new ResultInfo();
                            headerFormat.TotalScores = -10;
                            headerFormat.location = "header";
                            headerFormat.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(headerFormat);
                            return result;
                        }
                        // The footer fonts are only examined after the header fonts have passed. A
                        // document with both header and footer fonts wrong therefore gets only the
                        // header message.
                        if (!TORSALIONodeHelper.CheckFont(footer, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footer, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo headerFormat = new ResultInfo();
                            headerFormat.TotalScores = -10;
                            headerFormat.location = "footer";
                            headerFormat.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(headerFormat);
                            return result;
                        }
                    }
                    else
                    {
                        ResultInfo getFooter = new ResultInfo();
                        getFooter.TotalScores = -10;
                        getFooter.location = "footer";
                        getFooter.ErrMsg = "找不到頁尾";
                        result.Add(getFooter);
                        return result;
                    }
                    // Reached only when every check above passed, so this case then returns an
                    // empty list.
                    break;  
                case "q12c02-02":
                    //4.1.1-2	檢查二、[頁首內容]：
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // The loaded header node is used only to confirm the part can be read.
                        // checkHeaderFooter below takes no node argument and is told which part to
                        // inspect through its HeaderFooter enum value.
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (header == null)
                        {
                            ResultInfo noheader = new ResultInfo();
                            noheader.TotalScores = -10;
                            noheader.location = "header";
                            noheader.ErrMsg = "找不到頁首資料";
                            result.Add(noheader);
                            return result;
                        }
                        // The date check on the left and the page-number check on the right are
                        // independent, so this case can add two -10 entries (-20 in total). Their
                        // locations are left empty.
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type2))
                        {
                            // This ResultInfo constructor takes the message, the score and then
                            // the location, in that order, as used throughout this file.
                            result.Add(new ResultInfo("找不到【日期】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                        {
                            result.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                        }
                       

                    }
                    else {
                        ResultInfo getheader = new ResultInfo();
                        getheader.TotalScores = -10;
                        getheader.location = "header";
                        getheader.ErrMsg = "找不到頁首";
                        result.Add(getheader);
                        return result;
                    }
                    break;
                case "q12c02-03":
                    // Only the footer part is needed for this case. Its absence gives one -10 and
                    // skips all three field checks.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            ResultInfo noheader = new ResultInfo();
                            noheader.TotalScores = -10;
                            noheader.location = "footer";
                            noheader.ErrMsg = "找不到頁尾";
                            result.Add(noheader);
                            return result;
                        }
                        // The exam-number (left), name (center) and seat-number (right) checks are
                        // independent, so a footer missing all three receives -30 across three
                        // entries.
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                        {
                            result.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                        {
                            result.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                        {
                            result.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                        }
                       
                    }
                    else
                    {
                        // Missing footer file: a single deduction, returned before the break.
                        ResultInfo getfoot = new ResultInfo();
                        getfoot.TotalScores = -10;
                        getfoot.location = "footer";
                        getfoot.ErrMsg = "找不到頁尾";
                        result.Add(getfoot);
                        return result;
                    }
                    break;            
            }

            return result;
        }

        /// <summary>
        /// 4.1.2 文章輸入及編輯、格式設定章節 2013/08
        /// </summary>
        /// <param name="scriptId">小題題號</param>
        /// <param name="rootNode">xml檔案的root節點</param>
        /// <returns>檢查結果</returns>
        private static List<ResultInfo> q12c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // The sub-case id is lower-cased here, so "Q12C03-01" and "q12c03-01" behave the same.
            switch (scriptId.ToLower())
            {
                case "q12c03-01":
                    // 一、檢查各段落中文字型
                    ResultInfo UntiF1 = TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬（bandwidth）的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。而水管之於水流就誠如頻寬之於資料流量一般。當然，現在所謂的資料流，除了資料（data）以外，往往還有語音（voice）型態的「資料」，以及影像（image）型態的「資料」。網路本身的型態也有區域性及廣域性的以及混合型式的拓樸（topology）。本文即針對各式型態的頻寬做基本的分析與規劃，並對頻寬的管理做一說明。","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF1);
                    ResultInfo UntiF2 = TORSALIONodeHelper.checkParagraphFont(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑（multiple paths）連線，以尋求更高的頻寬輸出（bandwidth throughput）。然而集中式與分散式主機的頻寬需求程度並不相同，例如在集中存取於台北主機和分散在台北、台中的主機存取所需的頻寬就不相同。當然，分散的主機必須也能「分擔」一些存取資料的負載。在應用上，台中的主機可以利用昂貴的頻寬在離峰時間更新台北主機的資料庫（如果有必要的話）。","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF2);
                    ResultInfo UntiF3 = TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF3);
                    ResultInfo UntiF4 = TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。WAN的頻寬需求就複雜多了，除了區域網路所考慮的因素之外，還有幾個問題需釐清：","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF4);
                    // The lettered items (甲, 乙, 丙) and the numbered items (一 to 十) expect a single
                    // different East Asian font. The body paragraphs above and below expect the
                    // two-name "&" pair.
                    ResultInfo UntiF5 = TORSALIONodeHelper.checkParagraphFont(rootNode, "甲、語音、影像是否整合，其彼此之間的運作關係及優先次序如何", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF5);
                    ResultInfo UntiF6 = TORSALIONodeHelper.checkParagraphFont(rootNode, "乙、應用程度、時間如何", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF6);
                    ResultInfo UntiF7 = TORSALIONodeHelper.checkParagraphFont(rootNode, "丙、資料流的整合狀況如何", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF7);
                    ResultInfo UntiF8 = TORSALIONodeHelper.checkParagraphFont(rootNode, "這幾個問題除了牽涉到公司政策的取向還包括通訊設備容量、希望達到的通訊品質等考慮因素。例如有些視訊需有384K以上頻寬才有30個Frame per second的品質，又例如點對點、點對多點、多點對多點的頻寬亦有不同，以及是否需特定人物或AP進入優先權最高等考慮。而語音規劃則牽涉到路數以及品質等考慮，當這幾種因素加進來時，網路的規劃的複雜性及選擇性勢必增加。","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF8);
                    ResultInfo UntiF9 = TORSALIONodeHelper.checkParagraphFont(rootNode, "一般而言，在頻寬的管理上以Lan Probe架在區域網路上的區段上，而在WAN上則以Wan Probe架在Wan Link上，經由網管系統即可監管至頻寬的資源。頻寬的管理可以透過適當的網管工具看到：","w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(UntiF9);
                    ResultInfo UntiF10 = TORSALIONodeHelper.checkParagraphFont(rootNode, "一、通訊協定的分析（使用率）", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF10);
                    ResultInfo UntiF11 = TORSALIONodeHelper.checkParagraphFont(rootNode, "二、統計報表", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF11);
                    ResultInfo UntiF12 = TORSALIONodeHelper.checkParagraphFont(rootNode, "三、事件分析", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF12);
                    ResultInfo UntiF13 = TORSALIONodeHelper.checkParagraphFont(rootNode, "四、效能監控", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF13);
                    ResultInfo UntiF14 = TORSALIONodeHelper.checkParagraphFont(rootNode, "五、錯誤事件分析", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF14);
                    ResultInfo UntiF15 = TORSALIONodeHelper.checkParagraphFont(rootNode, "六、頻寬容量分析", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF15);
                    ResultInfo UntiF16 = TORSALIONodeHelper.checkParagraphFont(rootNode, "七、專線（如64K、T1）錯誤秒數", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF16);
                    ResultInfo UntiF17 = TORSALIONodeHelper.checkParagraphFont(rootNode, "八、頻道使用率", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF17);
                    ResultInfo UntiF18 = TORSALIONodeHelper.checkParagraphFont(rootNode, "九、PVC使用狀況", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF18);
                    ResultInfo UntiF19 = TORSALIONodeHelper.checkParagraphFont(rootNode, "十、例外報表警示", "w:eastAsia", "標楷體", 12, -5);
                    result.Add(UntiF19);
                    break;

                case "q12c03-02":
                    
                    // 二、段落英文字型應為Arial
                    TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    // A table must exist before the paragraph font scan runs. Without one the case
                    // returns at once with a single -10 and checks no fonts.
                    if (tb == null)
                    {
                        ResultInfo missingtabl = new ResultInfo("找不到段落", -10, "");
                        result.Add(missingtabl);
                        return result;
                    }
                    // Only the direct children of rootNode named w:p are scanned. Paragraphs
                    // nested inside table cells are not visited by this loop.
                    List<TORSALIONode> pa1 = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    // This is the one body paragraph that q12c03-08 checks separately with its own
                    // fonts. It is excluded from this scan through the IsSimiliar test below, so a
                    // loosely matching copy is skipped too.
                    string compareStr = "一般而言，一個區域內所需考慮的頻寬需求有幾類。" +
                    "以下將從問題考量為出發點，再針對問題做分析與解答，以進一步有效的規劃出頻寬的需求與擴充" +
                "的能量。特殊與一般的應用程式：一般的文字、檔案的更新、刪除、增加並不需要特別的頻寬" +
                "，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘" +
                "，只要在一個網路區段的node數不要太多（一般以不超過30個node" +
                "為限）。然而特殊應用的軟體，如汽車風動、航太工業" +
                "、氣象預報等則很有可能在一個網路" +
                "區段中只有一到二個nodes。";
                    for (int i = 0; i < pa1.Count; i++)
                    {
                        string pText = TORSALIONodeHelper.getNodeText(pa1[i]);
                        // The skip rule drops title paragraphs that contain the group marker,
                        // paragraphs with empty text, and the paragraph similar to compareStr.
                        // Every other paragraph must use the required Latin font at 12 points.
                        if (!pText.Contains("題組") && pText != "" && !TORSALIONodeHelper.IsSimiliar(pText, compareStr))
                        {
                            // FontError carries three flags. The paragraph fails this first stage
                            // when its Chinese font is wrong, or when its English font and size
                            // are not both correct.
                            FontError mw2 = TORSALIONodeHelper.CheckRunOneFont(pa1[i], "w:ascii", "Arial", 12);
                            if (!mw2.IsChineseFontCorrect || !(mw2.IsEnglishFontCorrect && mw2.IsFontSizeCorrent))
                            {
                                // A second check must also report a problem, through a non-empty
                                // NewCheckFont string, before anything is recorded. A paragraph is
                                // only penalised when both checks flag it.
                                if (TORSALIONodeHelper.NewCheckFont(pa1[i], "w:ascii", "Arial", 12).Length > 0 && !pText.Contains("題組"))
                                {
                                    string newPText = pText;
                                    // The message quotes at most the first 17 characters of the
                                    // paragraph. A 10-character paragraph is quoted whole, and a
                                    // 40-character one is cut to 17 plus "...". Each failing
                                    // paragraph adds its own -5 with its paragraph number as the
                                    // location.
                                    ResultInfo r252533 = new ResultInfo("【" + newPText.Substring(0, 17 > newPText.Length ? newPText.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(pa1[i]));
                                    result.Add(r252533);
                                }
                            }
                        }
                    }
                    break;
                case "q12c03-03":

                    // 三、檢查各段落縮排及字元格式
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "網路的規劃在頻寬（bandwidth）的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。而水管之於水流就誠如頻寬之於資料流量一般。當然，現在所謂的資料流，除了資料（data）以外，往往還有語音（voice）型態的「資料」，以及影像（image）型態的「資料」。網路本身的型態也有區域性及廣域性的以及混合型式的拓樸（topology）。本文即針對各式型態的頻寬做基本的分析與規劃，並對頻寬的管理做一說明。", -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑（multiple paths）連線，以尋求更高的頻寬輸出（bandwidth throughput）。然而集中式與分散式主機的頻寬需求程度並不相同，例如在集中存取於台北主機和分散在台北、台中的主機存取所需的頻寬就不相同。當然，分散的主機必須也能「分擔」一些存取資料的負載。在應用上，台中的主機可以利用昂貴的頻寬在離峰時間更新台北主機的資料庫（如果有必要的話）。", -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    
                    // This paragraph differs from the other body paragraphs: it expects
                    // "underline" and "italic" where they expect "nounderline" and "noitalic".
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", -5, "noleft", "noright", "nohanging", "firstline=2", "underline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。WAN的頻寬需求就複雜多了，除了區域網路所考慮的因素之外，還有幾個問題需釐清：", -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));

                    // The three lettered items share one profile: a left indent token
                    // "leftChars=2", a hanging indent of 2, no first-line indent, and italic.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "甲、語音、影像是否整合，其彼此之間的運作關係及優先次序如何", -5, "leftChars=2", "noright", "hanging=2", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "乙、應用程度、時間如何", -5, "leftChars=2", "noright", "hanging=2", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "丙、資料流的整合狀況如何", -5, "leftChars=2", "noright", "hanging=2", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "這幾個問題除了牽涉到公司政策的取向還包括通訊設備容量、希望達到的通訊品質等考慮因素。例如有些視訊需有384K以上頻寬才有30個Frame per second的品質，又例如點對點、點對多點、多點對多點的頻寬亦有不同，以及是否需特定人物或AP進入優先權最高等考慮。而語音規劃則牽涉到路數以及品質等考慮，當這幾種因素加進來時，網路的規劃的複雜性及選擇性勢必增加。", -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一般而言，在頻寬的管理上以Lan Probe架在區域網路上的區段上，而在WAN上則以Wan Probe架在Wan Link上，經由網管系統即可監管至頻寬的資源。頻寬的管理可以透過適當的網管工具看到：", -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // The numbered items pass fewer tokens, with no "noleft" or "nohanging". Their
                    // left and hanging indents are therefore not constrained here, only the
                    // first-line indent of 2 and italic.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一、通訊協定的分析（使用率）", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "二、統計報表", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "三、事件分析", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "四、效能監控", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "五、錯誤事件分析", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "六、頻寬容量分析", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "七、專線（如64K、T1）錯誤秒數", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "八、頻道使用率", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "九、PVC使用狀況", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "十、例外報表警示", -5, "noright", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    break;
                case "q12c03-04":
                    //四、檢查段落數、表格數及圖片數
                    List<TORSALIONode> numList = new List<TORSALIONode>();
                    // Only top-level paragraphs are counted. Paragraphs inside the table are
                    // excluded, as in the q12c03-02 scan.
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            numList.Add(rootNode.subnodes[i]);
                        }
                    }
                    int totalnumber = 0;

                    for (int i = 0; i < numList.Count; i++)
                    {
                        string nowstring = TORSALIONodeHelper.getNodeText(numList[i]);
                        // A paragraph counts only if it has non-whitespace text and does not
                        // contain the group marker. Blank spacer paragraphs and the title
                        // therefore do not add to the total.
                        if (nowstring.Trim() != "" && !nowstring.Contains("題組"))
                        {
                            totalnumber++;
                        }
                    }
               
                    // The check passes only at exactly 20 counted paragraphs. Both 19 and 21 give
                    // the same single -10, and the message does not carry the actual count.
                    if (totalnumber != 20)
                    {
                        ResultInfo totalnum = new ResultInfo("【段落數不正確】，應為：7個段落", -10, "");
                        result.Add(totalnum);
                    }
                    // StepId is shared helper state set outside this method. When it contains
                    // "C01" (compared upper-cased), the table-count check is skipped and only the
                    // picture count is checked.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        // Exactly one w:tbl must be found. The actual count is written into the
                        // message, for example "實際：2個表格" for two tables.
                        List<TORSALIONode> tableList_04 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tableList_04.Count != 1)
                        {
                            ResultInfo tablenum = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tableList_04.Count.ToString() + "個表格", -10, "");
                            result.Add(tablenum);
                        }
                    }
                    // Pictures are counted as a:graphic elements. Exactly one is required, with
                    // the actual count in the message.
                    List<TORSALIONode> graphicList_04 = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (graphicList_04.Count != 1)
                    {
                        ResultInfo graphicnum = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + graphicList_04.Count.ToString() + "張圖片", -10, "");
                        result.Add(graphicnum);
                    }
                    break;       
                case "q12c03-05":
                    //五、在本大題最後【段落編號段落】輸入段落編號文字為【題組十二\u3000參考答案】
                    TORSALIONode node_03 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");

                    if (node_03 == null)
                    {
                        // A missing title costs -21 and ends the case, because there is no text to
                        // compare.
                        ResultInfo r20 = new ResultInfo("標題應為【題組十二\u3000參考答案】", -21, "");
                        result.Add(r20);
                        return result;
                    }
                    
                    // The title text is rebuilt by joining the value of every w:t found under the
                    // paragraph, so text split across several runs compares as one string.
                    List<TORSALIONode> nd = TORSALIONodeHelper.SearchNodesByName(node_03, "w:t");
                    string node_text_03 = "";
                    for (int i = 0; i < nd.Count; i++)
                    {
                        node_text_03 += nd[i].value;
                    }
                    // compareText charges -3 per difference, and taking the absolute value divided
                    // by 3 recovers the number of differences. For example, a score of -6 gives 2,
                    // which is recorded again as -6. Integer division drops any remainder that is
                    // not a multiple of 3.
                    int a_count_03 = Math.Abs(TORSALIONodeHelper.compareText(node_text_03, "題組十二參考答案", -3).TotalScores) / 3;
                    if (a_count_03 > 0)
                    {
                        // Each difference charges three points. A title with one missing
                        // character costs -3.
                        ResultInfo r27 = new ResultInfo("標題應為【題組十二\u3000參考答案】", -a_count_03 * 3, TORSALIONodeHelper.getParagraphNum(node_03));
                        result.Add(r27);
                    }
                    
                    break;

                case "q12c03-06":
                    //六、用[新細明體&細明體][16點]設定本大題標題【題組十二\u3000參考答案】文字，
                    TORSALIO.Core.TORSALIONode ts_03ject_Check = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (ts_03ject_Check == null)
                    {

                        // When no title is found, only this -10 is recorded and no font or format
                        // checks run.
                        ResultInfo rndt_02_q4 = new ResultInfo("檢查標題格式 -找不到標題【題組十二\u3000參考答案】", -10, "");
                        result.Add(rndt_02_q4);
                    }
                    else
                    {
                        
                            // The same two-stage pattern as above: a -10 is recorded only when
                            // CheckFont fails and NewCheckFont also returns a non-empty string.
                            // The required size here is 16 points.
                            if (!TORSALIONodeHelper.CheckFont(ts_03ject_Check, "w:eastAsia", "新細明體&細明體", 16))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(ts_03ject_Check, "w:eastAsia", "新細明體&細明體", 16).Length > 0)
                                {
                                    result.Add(new ResultInfo("標題【題組十二\u3000參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(ts_03ject_Check)));
                                }
                            }
                            // The paragraph-format check searches rootNode again by the text
                            // "題組十二", not by the node found above. It expects centered alignment,
                            // italic and character shading ("charshad"), with score -10.
                            TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十二", -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd"));
                        
                    }
                    break;
                case "q12c03-07":
                    //七、檢查【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】段落文字，並檢查文章中不可有【或】符號
                    string str20071 = "一般而言，一個區域內所需考慮的頻寬需求有幾類。以下將從問題考量為出發點，再針對問題做分析與解答，以進一步有效的規劃出頻寬的需求與擴充的能量。特殊與一般的應用程式：一般的文字、檔案的更新、刪除、增加並不需要特別的頻寬，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘，只要在一個網路區段的node數不要太多（一般以不超過30個node為限）。然而特殊應用的軟體，如汽車風動、航太工業、氣象預報等則很有可能在一個網路區段中只有一到二個nodes。";
                    // The paragraph is looked up by several text fragments rather than by one full
                    // string. A null result means SearchParagraph did not locate it.
                    TORSALIONode sd007 = TORSALIONodeHelper.SearchParagraph(rootNode, "一般而言，一個區域內所需考慮的頻寬需求有幾類。", "以下將從問題考量為出發點，再針對問題做分", "析與解答，以進一步有效的規劃出頻寬的需求與擴充",
           "的能量。特殊與一般的應用程式：一般的文字、", "檔案的更新、刪除、增加並不需要特別的頻寬", "，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘", "，只要在一個網路區段的node數不要太多（一般以不超過30個node", "為限）。然而特殊應用的軟體，如汽車風動、航太工業", "、氣象預報等則很有可能在一個網路", "區段中只有一到二個nodes。");
                    if (sd007 == null)
                    {
                        // The whole paragraph is charged as missing at -3 per character. For
                        // example, a 200-character expected text would give -600.
                        ResultInfo miss2071 = new ResultInfo("【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】找不到段落", -str20071.Length * 3, "");
                        result.Add(miss2071);
                    }
                    else
                    {
                        string item2071 = "";
                        // The text is gathered from every w:r run under the paragraph.
                        List<TORSALIONode> rn2071 = TORSALIONodeHelper.SearchNodesByName(sd007, "w:r");
                        for (int i = 0; i < rn2071.Count; i++)
                        {
                            item2071 += TORSALIONodeHelper.getNodeText(rn2071[i]);
                        }
                        string item20071 = item2071;
                        if (item20071 == null)
                        {
                            ResultInfo miss2071_q7 = new ResultInfo("【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】找不到段落", -str20071.Length * 3, "");
                            result.Add(miss2071_q7);
                        }
                        else
                        {
                            // compareText compares the paragraph node with the expected text at -3
                            // per difference. Its ResultInfo is added whether or not any
                            // difference was found.
                            result.Add(TORSALIONodeHelper.compareText(sd007, str20071, -3));
                        }

                    }
                    // Separately from the text comparison, every paragraph in the document is
                    // scanned for leftover 【 or 】 brackets.
                    List<TORSALIONode> nodeList_3107 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int Maxscore_3107 = 0;
                    for (int i = 0; i < nodeList_3107.Count; i++)
                    {
                        string paragraphstext_3107 = "";
                        // For each direct child of the paragraph, only the first w:t that
                        // SearchNodeByName finds is appended. A run with several w:t children
                        // contributes only its first one.
                        for (int j = 0; j < nodeList_3107[i].subnodes.Count; j++)
                        {
                            TORSALIONode wT_3107 = TORSALIONodeHelper.SearchNodeByName(nodeList_3107[i].subnodes[j], "w:t");
                            if (wT_3107 != null)
                            {
                                paragraphstext_3107 += wT_3107.value;
                            }
                        }
                        for (int j = 0; j < paragraphstext_3107.Length; j++)
                        {
                            // Each bracket character costs 3. Two leftover 【】 pairs anywhere give
                            // 4 characters, so -12.
                            if (paragraphstext_3107.Substring(j, 1) == "【" || paragraphstext_3107.Substring(j, 1) == "】")
                            {
                                Maxscore_3107 = Maxscore_3107 - 3;
                            }
                        }
                    }
                    // The bracket deductions from all paragraphs are summed into one entry with no
                    // location.
                    if (Maxscore_3107 < 0)
                    {
                        ResultInfo r_3107 = new ResultInfo("未刪除【或】符號", Maxscore_3107, "");
                        result.Add(r_3107);
                    }
                    break;

                case "q12c03-08":
                    //八、【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】段落中文字型為標楷體、英文字型為Arial，大小12點
                    TORSALIONode sd007_q8 = TORSALIONodeHelper.SearchParagraph(rootNode, "一般而言，一個區域內所需考慮的頻寬需求有幾類。以下將從問題考量為出發點，再針對問題做分析與解答，以進一步有效的規劃出頻寬的需求與擴充的能量。特殊與一般的應用程式：一般的文字、檔案的更新、刪除、增加並不需要特別的頻寬，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘，只要在一個網路區段的node數不要太多（一般以不超過30個node為限）。然而特殊應用的軟體，如汽車風動、航太工業、氣象預報等則很有可能在一個網路區段中只有一到二個nodes。");

                    if (sd007_q8 == null)
                    {
                        result.Add(new ResultInfo("檢查字型 - 找不到段落【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】", -10, ""));
                    }
                    else
                    {
                        // The East Asian and Latin checks return message strings. Below, those
                        // strings are searched for the keywords 中文, 英文 and 大小 to decide which
                        // parts of the combined message to include.
                        string newFormatError = TORSALIONodeHelper.NewCheckFont(sd007_q8, "w:eastAsia", "標楷體", 12);
                        string newFormatEnglishError = TORSALIONodeHelper.NewCheckFont(sd007_q8, "w:ascii", "Arial", 12);
                        // The message starts with the quoted paragraph name whenever either check
                        // returned anything. For example, wrong Chinese and wrong English fonts
                        // give the name, then 中文字型應為標楷體, then "，英文字型應為Arial".
                        string addFontString = "";
                        if (newFormatError.Length > 0 || newFormatEnglishError.Length > 0)
                            addFontString = "【一般而言，一個區域內所需考慮的頻寬需求有幾類。...】";
                        if (newFormatError.Contains("中文"))
                            addFontString = addFontString + "中文字型應為標楷體";
                        // A comma is inserted only if something already follows the closing 】.
                        // When only the English font is wrong, the text is appended directly after
                        // the paragraph name.
                        if (newFormatEnglishError.Contains("英文"))
                            addFontString = addFontString + (addFontString.Substring((addFontString.Length - 1), 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial");
                        // The size is judged only from the Latin-font check's string. A size
                        // keyword in the East Asian check's string is not used.
                        if (newFormatEnglishError.Contains("大小"))
                            addFontString = addFontString + (addFontString.Substring((addFontString.Length - 1), 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點");
                        // One -10 entry is recorded however many problems were found. If a check
                        // returned text without any of the keywords, the message is just the
                        // paragraph name.
                        if (addFontString.Length > 0)
                        {
                            ResultInfo r101 = new ResultInfo(addFontString, -10, TORSALIONodeHelper.getParagraphNum(sd007_q8));
                            result.Add(r101);
                        }

                    }
                    break;

                case "q12c03-09":
                    
                    // 九、本大題[全文]範圍內是否所有半形的(及)已取代為全形的（及）？
                    int listlvl_4010 = 0;
                    // The running deduction is reset for each paragraph, so each entry carries
                    // only that paragraph's deduction.
                    int Maxscore_4010 = 0;
                    // Every w:p found under the body is checked, and each paragraph's deductions
                    // are recorded separately.
                    List<TORSALIONode> nodeList_4010 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    
                        while(listlvl_4010 < nodeList_4010.Count) {
                       
                            Maxscore_4010 = 0;
                            string paragraphstext_4010 = "";
                            for (int j = 0; j < nodeList_4010[listlvl_4010].subnodes.Count; j++)
                            {
                               
                                    // As in q12c03-07, only the first w:t under each direct child
                                    // of the paragraph contributes text.
                                    TORSALIONode wT_4010 = TORSALIONodeHelper.SearchNodeByName(nodeList_4010[listlvl_4010].subnodes[j], "w:t");
                                    if (wT_4010 != null)
                                    {
                                        paragraphstext_4010 += wT_4010.value;
                                    }
                                
                            }
                             for (int j = 0; j < paragraphstext_4010.Length; ++j)
                                {
                                  // Each half-width "(" or ")" costs 10. A paragraph containing
                                  // "(a) and (b)" has four such characters and gets one entry of
                                  // -40.
                                  if ("(" == paragraphstext_4010.Substring(j, 1) || ")" == paragraphstext_4010.Substring(j, 1))
                                      {
                                           Maxscore_4010 = Maxscore_4010 - 10;
                                      }
                                }
                            if (Maxscore_4010 < 0)
                            {
                                // One entry is added per offending paragraph, located by that
                                // paragraph's number. Clean paragraphs add nothing.
                                ResultInfo r_10 = new ResultInfo("所有半形 () 應取代為全形（）", (Maxscore_4010), TORSALIONodeHelper.getParagraphNum(nodeList_4010[listlvl_4010]));
                                result.Add(r_10);
                            }


                            listlvl_4010++;
                    }
                    break;

                case "q12c03-10":
                    //十、【通訊軟體、協定支援的最大頻寬...】與【一般而言，在頻寬的管理上以Lan Probe...】兩段前後須空一整行
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkHasSeperation(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。WAN的頻寬需求就複雜多了，除了區域網路所考慮的因素之外，還有幾個問題需釐清：", -1, 2, true, -10));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkHasSeperation(rootNode, "一般而言，在頻寬的管理上以Lan Probe架在區域網路上的區段上，而在WAN上則以Wan Probe架在Wan Link上，經由網管系統即可監管至頻寬的資源。頻寬的管理可以透過適當的網管工具看到：", -1, 2, true, -10));
                    break;

                case "q12c03-11":
                    // 十一、段落與段落之間的空白列應為18點行高
                    TORSALIONode tb3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    // A table must exist before blank-line spacing is checked. Without one the
                    // case returns with a single -10.
                    if (tb3 == null)
                    {
                        ResultInfo missingtable = new ResultInfo("找不到段落", -10, "");
                        result.Add(missingtable);
                        return result;
                    }
                    
                    bool needSearch_q3 = false;
                    // The style part is read to see whether the document-wide default paragraph
                    // spacing already sets the line value that blank lines need.
                    TORSALIONode chekNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath +"\\word\\" + "styles.xml", "w:styles");
                    // 檢查文件預設段落格式 
                    if (chekNode!=null) {
                     
                        TORSALIONode stylepPrDefaultNode = TORSALIONodeHelper.SearchNodeByName(chekNode, "w:pPrDefault");
                       
                        if (stylepPrDefaultNode != null)
                        {
                         
                            // WordprocessingML gives w:line in twentieths of a point when the line
                            // rule is exact or at-least, so "360" corresponds to the 18 points
                            // named in this step. When the default carries it, blank lines may
                            // inherit it.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(stylepPrDefaultNode, "w:spacing", "w:line", "360") != null)
                            {
                                needSearch_q3 = true;
                            }
                        }

                    }
                    // Only top-level paragraphs are considered, as in q12c03-04.
                    List<TORSALIONode> pas_3 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            pas_3.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i_q13 = 0; i_q13 < pas_3.Count; i_q13++)
                    {
                        string ss = "";
                        string sa = "";
                        // Neighbours are read only for indices 1 through Count-3. Outside that
                        // range ss and sa stay empty and the paragraph is never flagged. With 10
                        // paragraphs, only indices 1 to 7 are examined.
                        if (i_q13 > 0 && i_q13 < pas_3.Count - 2)
                        {
                            ss = TORSALIONodeHelper.getNodeText(pas_3[i_q13 - 1]).Trim();
                            sa = TORSALIONodeHelper.getNodeText(pas_3[i_q13 + 1]).Trim();
                        }
                        // Only a blank paragraph that sits between two non-blank paragraphs is
                        // treated as a separator line.
                        if (TORSALIONodeHelper.getNodeText(pas_3[i_q13]).Trim() == "" && ss != "" && sa != "")
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pas_3[i_q13], "w:spacing", "w:line", "360") == null)
                            {
                                // A separator without w:line="360" is flagged when it sets some
                                // other w:line of its own, or when the style default does not
                                // supply 360. A blank line with no spacing of its own passes when
                                // the default is 360.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(pas_3[i_q13], "w:spacing", "w:line") != null || !needSearch_q3)
                                {
                                    // Each failing separator adds its own -10, located by
                                    // paragraph number.
                                    ResultInfo rspe = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(pas_3[i_q13]));
                                    result.Add(rspe);
                                }

                            }
                        }
                    }

                    break;

            }

            return result;
        }

        /// <summary>
        /// Checks the single inserted picture: its wrapping paragraph, size and position in one
        /// case, and its border in the other. Each check is matched on the lower-cased sub-case id.
        /// </summary>
        private static List<ResultInfo> q12c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // q12c04為圖一
            switch (scriptId.ToLower())
            {
                case "q12c04-01":
                    
                    // 一、於第二段以「文繞圖」方式插入圖片，寬度7公分、高度5公分，並檢查水平及垂直位置
                    string[] imageParagraph = new string[] { "一般而言，一個區域內所需考慮的頻寬需求有幾類。以下將從問題考量為出發點，再針對問題做分析與解答，以進一步有效的規劃出頻寬的需求與擴充的能量。特殊與一般的應用程式：一般的文字、檔案的更新、刪除、增加並不需要特別的頻寬，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘，只要在一個網路區段的node數不要太多（一般以不超過30個node為限）。然而特殊應用的軟體，如汽車風動、航太工業、氣象預報等則很有可能在一個網路區段中只有一到二個nodes。" };

                    // The placement, width and height checks each return one ResultInfo that is
                    // added unconditionally. This case therefore always adds five entries, some
                    // possibly with no deduction.
                    result.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, imageParagraph, "圖形未以「文繞圖」方式插入第二段", -10));
                    // Width 7 and height 5 are checked against the picture found from rootNode.
                    // Each mismatch is scored -10.
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 7, -10));
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 5, -10));
                    
                    // The horizontal position accepts several alternative tokens, one per
                    // reference frame named in the token (margin, page, column, character and the
                    // margin variants). Each frame has its own pair of numbers, and
                    // checkImagePosition decides which token applies to the picture.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:posOffset:margin:3.0:3.6", "position:posOffset:page:6.0:6.6", "position:posOffset:column:3.0:3.6", "position:posOffset:character:2.2:2.8"
                        ,"position:posOffset:leftMargin:6.0:6.6","position:posOffset:rightMargin:-20.7:-20.1"
                        ,"position:posOffset:insideMargin:6.0:6.6","position:posOffset:insideMargin:-20.7:-20.1"));
                    // The vertical position can also be met by an alignment token
                    // ("align:line:inside") instead of an offset. The offset alternatives again
                    // carry one pair of numbers per reference frame.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:align:line:inside",
                        "position:posOffset:margin:5.26:5.46","position:posOffset:page:8.26:8.46","position:posOffset:paragraph:0.18:0.38",
                        "position:posOffset:line:0.18:0.38","position:posOffset:topMargin:8.26:8.46","position:posOffset:bottomMargin:-9.74:-9.54",
                        "position:posOffset:insideMargin:8.26:8.46","position:posOffset:outsideMargin:8.26:8.46"));
 
                    break;

                case "q12c04-02":
                    // Only the first w:drawing in the body is examined. If there is none, the case
                    // ends with -5.
                    TORSALIONode sn_5_2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (sn_5_2 ==null){
                        ResultInfo r=  new ResultInfo("找不到圖片",-5,"");
                        result.Add(r);
                        return result;
                    }
                    

                    // A border is detected only by the presence of an a:solidFill element anywhere
                    // inside the drawing. The location of a missing border comes from
                    // getPicture().
                    if (TORSALIONodeHelper.SearchNodeByName(sn_5_2, "a:solidFill") == null)
                    {
                        ResultInfo r = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        result.Add(r);
                        return result;
                    }
                    
                    break;
            }

            return result;
        }

        /// <summary>
        /// 進行表格輸入及編輯作業 2013/09
        /// </summary>
        /// <param name="scriptId">小題題號</param>
        /// <param name="rootNode">xml檔案的root節點</param>
        /// <returns>檢查結果</returns>
        private static List<ResultInfo> q12c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q12c05-01":
                    
                    //一、檢查表格位置、欄數、寬度及文繞圖位置
                    TORSALIONode tb_19 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tb_19 == null)
                    {
                        ResultInfo r15 = new ResultInfo("找不到表格", -10, "");
                        result.Add(r15);
                        return result;
                    }
                    // Blank paragraphs that follow the table are skipped until the first one with
                    // text is reached. Running out of following paragraphs counts as a position
                    // error and ends the case.
                    TORSALIONode subTable_04 = TORSALIONodeHelper.NextSibling(tb_19, "w:p");
                    while (TORSALIONodeHelper.getNodeText(subTable_04).Trim() == "")
                    {
                        subTable_04 = TORSALIONodeHelper.NextSibling(subTable_04, "w:p");
                        if (subTable_04 == null)
                        {
                            ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tb_19));
                            result.Add(r);
                            return result;
                        }
                    }
                    // The first non-blank paragraph after the table must contain this fragment,
                    // placing the table just before that paragraph. Failing this adds -10, but the
                    // remaining checks still run.
                    if (!TORSALIONodeHelper.getNodeText(subTable_04).Contains("這幾個問題除了牽涉到公司政"))
                    {
                        ResultInfo r = new ResultInfo("表格所在位置錯誤，應位於【這幾個問題除了牽涉到公司政...】段落內", -10, TORSALIONodeHelper.getTableNum(tb_19));
                        result.Add(r);
                    }
                    // The column grid must exist for the column and width checks. Without it the
                    // case returns with -10.
                    TORSALIONode subTable_06 = TORSALIONodeHelper.SearchNodeByName(tb_19, "w:tblGrid");
                    if (subTable_06 == null)
                    {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tb_19));
                        result.Add(r);
                        return result;
                    }
                    List<TORSALIONode> subNodes_07 = TORSALIONodeHelper.SearchNodesByName(subTable_06, "w:gridCol");
                    // Exactly five w:gridCol entries are required. A different count adds -10 but
                    // does not stop the checks.
                    if (subNodes_07.Count != 5)
                    {
                        ResultInfo r = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(tb_19));
                        result.Add(r);
                    }
                    float sum_08 = 0.0f;
                    for (int i = 0; i < subNodes_07.Count; i++)
                    {
                        // Each grid column needs a w:w width. Every column without one adds its
                        // own -10, so two unset columns give -20. A present value must parse as an
                        // integer, or Convert.ToInt32 throws.
                        TORSALIOAttribute attr_09 = subNodes_07[i].attributes.Find(subNodes_07[i].ByAttrName("w:w"));
                        if (attr_09 == null)
                        {
                            ResultInfo r = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tb_19));
                            result.Add(r);
                            continue;
                        }
                        else
                        {
                            sum_08 = sum_08 + Convert.ToInt32(attr_09.value);
                        }
                    }
                    // checkTable receives its expectation as one token string, "cm=14.22;1", and
                    // its findings are merged at -10 each.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTable(tb_19, -10, "cm=14.22;1"));
                    // A floating table needs w:tblpPr with w:tblpXSpec="right". Any other
                    // horizontal setting, or a table with no w:tblpPr, adds -10.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(tb_19, "w:tblpPr", "w:tblpXSpec", "right") == null)
                    {
                        ResultInfo r = new ResultInfo("表格水平位置錯誤，右邊界未與文字切齊。", -10, TORSALIONodeHelper.getTableNum(tb_19));
                        result.Add(r);
                    }
                    // Without a w:tblpY attribute on w:tblpPr, the vertical position is reported
                    // as wrong at once.
                    TORSALIOAttribute tblpYAttr = TORSALIONodeHelper.SearchAttrByAttrName(tb_19, "w:tblpPr", "w:tblpY");
                    if (tblpYAttr == null)
                    {
                        ResultInfo r = new ResultInfo("表格垂直位置錯誤，表格上邊界未與段落上邊界切齊。", -10, TORSALIONodeHelper.getTableNum(tb_19));
                        result.Add(r);
                    }
                    else
                    {
                        int tablpYAttrValue = Convert.ToInt32(tblpYAttr.value);
                        TORSALIOAttribute vertAnchor = TORSALIONodeHelper.SearchAttrByAttrName(tb_19, "w:tblpPr", "w:vertAnchor");
                        // The tolerance depends on the anchor. With vertAnchor "text", w:tblpY
                        // must lie within 40 of 88 (48 to 128); with any other or no anchor, it
                        // must lie within 240 of 4720 (4480 to 4960). For example, a value of 100
                        // passes with a text anchor but fails otherwise.
                        if (vertAnchor != null && vertAnchor.value == "text")
                        {
                            if (Math.Abs(tablpYAttrValue - 88) > 40)
                            {
                                ResultInfo r = new ResultInfo("表格垂直位置錯誤，表格上邊界未與段落上邊界切齊。", -10, TORSALIONodeHelper.getTableNum(tb_19));
                                result.Add(r);
                            }
                        }
                        else
                        {
                            if (Math.Abs(tablpYAttrValue - 4720) > 240)
                            {
                                ResultInfo r = new ResultInfo("表格垂直位置錯誤，表格上邊界未與段落上邊界切齊。", -10, TORSALIONodeHelper.getTableNum(tb_19));
                                result.Add(r);
                            }
                        }
                    }
                    break;
                
                case "q12c05-02":
                    //二、表格中文字型為標楷體，第3至5列英文字型為Arial，大小均為12點
                    TORSALIONode tbl_dds = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tbl_dds != null)
                    {
                        // Row 1 has only four cells because cell (1,2) spans two grid columns.
                        // Each row loop stops at the first missing or empty cell, except that
                        // row 2 skips its empty merged cells.
                        for (int i = 1; i <= 4; i++)
                        {
                            // getTableCell takes (row, column) counted from 1 in cell order, so
                            // (1,4) is the fourth cell of the row and not the fourth grid column.
                            TORSALIONode o3tb4l = TORSALIONodeHelper.getTableCell(tbl_dds, 1, i);
                            if (o3tb4l == null)
                            {
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(o3tb4l) == "")
                            {
                                break;
                            }
                            // The nested if has no braces, so the second if is the body of the
                            // first. A -10 is recorded only when checkCellFont fails and
                            // NewCheckFont also returns a non-empty string.
                            if (!TORSALIONodeHelper.checkCellFont(o3tb4l, "w:eastAsia", "標楷體", 12))
                            if (TORSALIONodeHelper.NewCheckFont(o3tb4l, "w:eastAsia", "標楷體", 12).Length > 0)
                            {
                                ResultInfo r = new ResultInfo("儲存格第1列第" + i.ToString() + "欄中文字體應為標楷體",
                                    -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl_dds, 1, i)));
                                result.Add(r);
                            }
                        }
                        for (int i = 1; i <= 5; i++)
                        {
                            TORSALIONode tb1l = TORSALIONodeHelper.getTableCell(tbl_dds, 2, i);
                            if (tb1l == null)
                            {
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(tb1l) == "")
                            {
                                // In row 2 an empty cell is skipped with continue instead of
                                // ending the loop, so text cells after the merged ones are still
                                // checked.
                                continue;
                            }
                            if (!TORSALIONodeHelper.checkCellFont(tb1l, "w:eastAsia", "標楷體", 12))
                            if (TORSALIONodeHelper.NewCheckFont(tb1l, "w:eastAsia", "標楷體", 12).Length > 0)
                            {
                                ResultInfo r = new ResultInfo("儲存格第2列第" + i.ToString() + "欄中文字體應為標楷體",
                                    -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl_dds, 2, i)));
                                result.Add(r);
                            }
                        }
                        // Rows 3 to 5 are checked for both the Latin and the East Asian font. One
                        // cell can therefore add two -10 entries, and each row stops at its first
                        // missing or empty cell.
                        for (int i = 3; i <= 5; i++)
                        {
                            for (int j = 1; j <= 5; j++)
                            {
                                TORSALIONode celll_02 = TORSALIONodeHelper.getTableCell(tbl_dds, i, j);
                                if (celll_02 == null)
                                {
                                    break;
                                }
                                if (TORSALIONodeHelper.getNodeText(celll_02) == "")
                                {
                                    break;
                                }
                                if (!TORSALIONodeHelper.checkCellFont(celll_02, "w:ascii", "Arial", 12))
                                if (TORSALIONodeHelper.NewCheckFont(celll_02, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo r = new ResultInfo("儲存格第" + i.ToString() + "列第"
                                        + j.ToString() + "欄英文字體應為Arial",
                                       -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl_dds, i, j)));
                                    result.Add(r);
                                }
                                if (!TORSALIONodeHelper.checkCellFont(celll_02, "w:eastAsia", "標楷體", 12))
                                if (TORSALIONodeHelper.NewCheckFont(celll_02, "w:eastAsia", "標楷體", 12).Length > 0)
                                {
                                    ResultInfo r = new ResultInfo("儲存格第" + i.ToString() + "列第"
                                        + j.ToString() + "欄中文字體應為標楷體",
                                        -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl_dds, i, j)));
                                    result.Add(r);
                                }
                            }


                        }

                    }
                    else
                    {
                        // With no table present, only this single -10 is recorded for the font
                        // case.
                        ResultInfo r203 = new ResultInfo("找不到表格", -10, "");
                        result.Add(r203);
                    }
                    
                    break;
                
                case "q12c05-03":
                    //三、檢查合併儲存格及儲存格文字對齊方式
                    TORSALIONode tb1_c05 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    
                    // Every cell check below needs the table, so a missing table ends the case
                    // with one -10.
                    if (tb1_c05 == null)
                    {
                        ResultInfo missingTable = new ResultInfo("檢查表格格式 - 找不到表格", -10, "");
                        result.Add(missingTable);
                        return result;
                    }
                    // Each call checks one cell by (row, cell-in-row) with score -10, using
                    // property tokens. "vmerge=restart" marks the cell that starts a vertical
                    // merge, and "paragraph=text,jc~value" names the cell text together with its
                    // expected alignment.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 1, 1, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=期\u3000數,jc~center"));
                    // Cell (1,2) must span grid columns ("gridspan") and must not be vertically
                    // merged. This is why row 1 has four cells while the other rows have five.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 1, 2, -10, "novmerge", "gridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=訂\u3000戶,jc~center")); 
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 1, 3, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=單期售零價,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 1, 4, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=備\u3000註,jc~center"));
                    // Cells (2,1), (2,4) and (2,5) are the continuation halves of the vertical
                    // merges started in row 1. They are given only the bare "vmerge" token and no
                    // paragraph text or alignment.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 2, 1, -10,"vmerge","nogridspan", "noshd", "notl2br", "notr2bl"));
                    // The two header cells of row 2 expect distributed alignment
                    // ("jc~distribute"), while every other text cell expects centered alignment.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 2, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                    "paragraph=新訂戶,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 2, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=續訂戶,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 2, 4, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 2, 5, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 3, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=一年12期,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$1,800,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=980,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 3, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$180,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 3, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=平\u3000寄,jc~center"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 4, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=二年24期,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 4, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$3,500,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 4, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$1,500,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 4, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$180,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 4, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=平\u3000寄,jc~center"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 5, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=三年36期,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 5, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$5,000,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 5, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$2,200,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 5, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=NT$180,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tb1_c05, 5, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=平\u3000寄,jc~center"));
                    break;
                case "q12c05-04":
                    //四、檢查表格列數及儲存格數
                    TORSALIONode a4_c05 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    
                    if (a4_c05 == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        result.Add(r);
                        return result;
                    }
                    // Exactly five w:tr rows are required.
                    List<TORSALIONode> a5_c05 = TORSALIONodeHelper.SearchNodesByName(a4_c05, "w:tr");
                    if (a5_c05.Count != 5)
                    {
                        ResultInfo r = new ResultInfo("表格列數不正確，應為：5列", -10, TORSALIONodeHelper.getTableNum(a4_c05));
                        result.Add(r);
                    }
                    List<TORSALIONode> a6_c05 = TORSALIONodeHelper.SearchNodesByName(a4_c05, "w:tc");
                    // The cell total follows from the merges: 4 cells in row 1 (because of the
                    // span) plus 5 in each of rows 2 to 5 gives 24. The message does not include
                    // the actual count.
                    if (a6_c05.Count != 24)
                    {
                        ResultInfo r = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(a4_c05));
                        result.Add(r);
                    }
                break;
                case "q12c05-05":
                    //五、檢查表格儲存格文字內容
                    TORSALIONode tab5 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tab5 == null)
                    {
                        // The missing-table charge is 110 characters at 3 points each: 110 × 3 =
                        // 330.
                        ResultInfo r = new ResultInfo("找不到表格，遺失110個字", -330, "");
                        result.Add(r);
                        return result;
                    }
                    // Only the text of each cell is checked here, with "text=" tokens at -10 per
                    // finding. Alignment and merging are left to q12c05-03.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 1, 1, -10, "text=期\u3000數"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 1, 2, -10, "text=訂\u3000戶"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 1, 3, -10, "text=單期售零價"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 1, 4, -10, "text=備\u3000註"));
                    // Cells (2,1), (2,4) and (2,5) hold no text of their own because they continue
                    // the row 1 merges, so row 2 checks only cells 2 and 3.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 2, 2, -10, "text=新訂戶"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 2, 3, -10, "text=續訂戶"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 3, 1, -10, "text=一年12期"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 3, 2, -10, "text=NT$1,800"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 3, 3, -10, "text=NT$  980"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 3, 4, -10, "text=NT$180"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 3, 5, -10, "text=平\u3000寄"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 4, 1, -10, "text=二年24期"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 4, 2, -10, "text=NT$3,500"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 4, 3, -10, "text=NT$1,500"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 4, 4, -10, "text=NT$180"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 4, 5, -10, "text=平\u3000寄"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 5, 1, -10, "text=三年36期"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 5, 2, -10, "text=NT$5,000"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 5, 3, -10, "text=NT$2,200"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 5, 4, -10, "text=NT$180"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tab5, 5, 5, -10, "text=平\u3000寄"));
                    break;
               

            }

            // Returned as built. For an id that matches no case, such as "q12c05-09", this is an
            // empty list.
            return result;
        }




    }
} 
