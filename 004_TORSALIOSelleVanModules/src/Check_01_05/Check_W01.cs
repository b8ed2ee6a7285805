/*
 * Scores a word-processing document against fixed text and formatting rules and reports each
 * failure as a ResultInfo with a negative score, a message and a location that is a paragraph or
 * table number or empty. Check picks one of four private methods from the first six characters of
 * the question id. That method then picks a rule set from the full id. Most rules read the node
 * tree passed in as StartNode, whose direct w:p children are treated as the body's top-level
 * paragraphs. Header, footer and style rules instead read XML files under the static
 * TORSALIONodeHelper.filePath, and one rule reads the static StepId, so both must be set before
 * Check is called. The class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    public class Check_W01
    {
        /// <summary>
        /// The id must be non-null and at least six characters long, because ToLower and
        /// Substring(0, 6) throw otherwise. For example, "Q01C03-07" lowers to the prefix "q01c03",
        /// goes to q01c03, and there matches the full lowered id "q01c03-07". StartNode is handed
        /// on unchanged as each method's rootNode.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q01c02": return q01c02(StepDetailQuestionID, StartNode);
                case "q01c03": return q01c03(StepDetailQuestionID, StartNode);
                case "q01c04": return q01c04(StepDetailQuestionID, StartNode);
                case "q01c05": return q01c05(StepDetailQuestionID, StartNode);
            }

            // Reached only when no prefix matches, such as "q01c06-01", and the caller then gets
            // an empty list.
            return result;
        }
        /// <summary>
        /// Header and footer checks. This switch lower-cases scriptId before matching, so ids in
        /// any case match a case here. An unknown id falls through and returns an
        /// empty list.
        /// </summary>
        private static List<ResultInfo> q01c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q01c02-01":
                    // Both part files must be present before either is parsed. Only header1.xml
                    // and footer1.xml are looked at, and their paths are built on filePath, so
                    // filePath must name the folder that holds the document's word directory.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml")
                        && System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        // getNode receives the file path and the expected root element name. A
                        // null return is reported as a missing footer and ends the case before the
                        // header file is opened.
                        TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");
                        if (footerNode == null)
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "footer";
                            ri.ErrMsg = "找不到頁尾";
                            result.Add(ri);
                            return result;
                        }
                        // The header is parsed only after the footer has been found. A failure
                        // here therefore reports the header, and the footer has already been
                        // confirmed present.
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (headerNode == null)
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "header";
                            ri.ErrMsg = "找不到頁首";
                            result.Add(ri);
                            return result;
                        }

                        // The header and the footer below are each checked for both their ASCII
                        // and East Asian fonts. Each failure returns at
                        // once, so this case deducts at most -10.
                        if (!TORSALIONodeHelper.CheckFont(headerNode, "w:ascii", "Times New Roman", 10)
                            || !TORSALIONodeHelper.CheckFont(headerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "header";
                            ri.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(ri);
                            return result;
                        }
                        if (!TORSALIONodeHelper.CheckFont(footerNode, "w:ascii", "Times New Roman", 10)
                            || !TORSALIONodeHelper.CheckFont(footerNode, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "footer";
                            ri.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(ri);
                            return result;
                        }
                    }
                    else
                    {
                        // Reached when either part file is absent, so a missing header1.xml alone
                        // also ends here with this single -10 entry.
                        ResultInfo ri = new ResultInfo();
                        ri.TotalScores = -10;
                        ri.location = "footer";
                        ri.ErrMsg = "找不到頁尾";
                        result.Add(ri);
                        return result;
                    }
                    // Falling out of the case with no entry added means both parts were found and
                    // every font check passed.
                    break;
                case "q01c02-02":
                    // Only the header part is needed for this case. A missing header file gives
                    // one -10 entry and returns before the three position checks run.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (headerNode == null)
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "header";
                            ri.ErrMsg = "找不到頁首資料";
                            result.Add(ri);
                            return result;
                        }
                        // None of the three checkHeaderFooter calls receives headerNode, so the
                        // node loaded above only decides whether the checks run at all. No call
                        // returns early, so a header missing all three items collects three -10
                        // entries, -30 in total.
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                        {
                            // The three arguments are the message, the deduction and a location
                            // string, which is left empty here because no paragraph number applies
                            // to a header.
                            result.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                        {
                            result.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                        {
                            result.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                        }
                    }
                    else
                    {
                        ResultInfo ri = new ResultInfo();
                        ri.TotalScores = -10;
                        ri.location = "header";
                        ri.ErrMsg = "找不到頁首";
                        result.Add(ri);
                        return result;
                    }
                    break;
                case "q01c02-03":
                    // Unlike the two cases above, this one does not test whether footer1.xml
                    // exists. It relies entirely on checkHeaderFooter. The date and the page
                    // number are judged independently, so the case yields 0, -10 or -20.
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
                    {
                        result.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                    }
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                    {
                        result.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                    }
                    break;
            }
            return result;
        }
        private static List<ResultInfo> q01c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // Variables declared directly inside a case section share one scope across the whole
            // switch. That is why names such as PTemp2, NodeList2 and pNode3 differ from case to
            // case, and a new case must not reuse an existing name.
            switch (scriptId.ToLower())
            {
                case "q01c03-01":
                    // Each call finds its paragraph by the full expected text and checks its East
                    // Asian font at size 12, with a -5 deduction. The returned ResultInfo is added
                    // without looking at its score, so this case always appends eight entries.
                    ResultInfo ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。"
                    , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "Dell仗持原本直銷業務形態與線上銷售近似，既有的配送系統、售後服務體系足以支持線上銷售跨地域之特性，也不須煩惱一般PC大廠可能面臨的通路衝突問題，故Dell舉足跨入線上購物市場。"
                        , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);

                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。因此，誰先達到經濟規模，誰就有更強的議價力可以向供應商要求延長票期、提升送貨效率以及提供聯合促銷價格。"
                    , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);
                    // This paragraph expects 標楷體 instead of the 細明體 pair used for most of the
                    // others. It is one of only two paragraphs in this case that do so.
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "然而，光是達到經濟規模是不夠的，B&N挾其豐厚財力、知名度，以低價策略正面攻擊1997年5月才由股票上市取得5,400萬美元資本的亞瑪森。雖然亞瑪森未被打垮，反而躍升為全美第五大書店（依據年營業額排名），但亞瑪森行銷支出越來越多，1997年第二季營收較去年同期成長11.6倍，虧損卻增加了670萬美元。顯見 B&N 縱使沒有達成摧毀亞瑪森招牌的心願，至少也延遲了亞瑪森達到損益平衡點的時間。若亞瑪森集資行動稍有閃失，無法撐至達到損益平衡點的那一天，那麼B&N便有機會取而代之，接手亞瑪森前幾年打下的江山。"
                    , "w:eastAsia", "標楷體", 12, -5);
                    result.Add(ri);
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資（比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈），所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。"
                    , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式（Pure Diffuse），另外一種則叫做半散射式（Quasidiffuse）。什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。不過只要目的地能收到，又何必在乎它是怎麼到達的呢？一開始大家都是這麼認為，然而事情沒有想像中這麼簡單，因為訊息的方向沒有加以控制，所以有可能一道訊息經由許多條路徑到達目的地，造成目的地的接收器不容易判斷出正確的訊息，這樣的問題就是專家口中所謂的多重路徑分散（Multipath Dispersion）。"
                    , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);
                    // This is the second of the two paragraphs in this case that expect 標楷體.
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。"
                    , "w:eastAsia", "標楷體", 12, -5);
                    result.Add(ri);
                    ri = TORSALIONodeHelper.checkParagraphFont(rootNode,
                    "如果你不知道ISO的OSI架構，趕快去找一本有關數據通信或是電腦網路的書籍，那裡面一定會提到這個架構。如果你知道這個架構，相信你一定知道剛剛我們所介紹的東西都是圍繞在實體層方面的，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？換言之，就是我們能不能保留原本有線網路上面存取傳輸介質的辦法？"
                    , "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri);
                    break;
                case "q01c03-02":
                    // A document without any table ends this case with -10, although the font
                    // check that follows only reads body paragraphs.
                    TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode == null)
                    {
                        ResultInfo RI = new ResultInfo("找不到段落", -10, "");
                        result.Add(RI);
                        return result;
                    }
                    // FindAll with ByName keeps only the direct w:p children of rootNode.
                    // Paragraphs inside table cells are therefore never checked here; q01c05-02
                    // judges those.
                    List<TORSALIONode> Notes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    // These two paragraphs are left out of this check, so their fonts are judged
                    // only by q01c03-08, which expects 標楷體 for their East Asian text. The texts
                    // are matched with IsSimiliar rather than by equality.
                    string skipText1 =
                    "由此可知，Dell經營線上購物成功，是經過有效規劃，善用企業原本的優勢，契合市場機會，而非人云亦云、盲目上網。國內業者企圖經營線上購物業務時，不妨考慮是否也有相類似的條件或是其他利基";
                    string skipText2 =
                    "由藍色巨人IBM、媒體巨擘Time Warner集團與軟體霸主Microsoft經營線上購物中心Avenue、DreamShop與線上服務業務MSN的前例來看，僅憑藉大量資金、專業技術便想在線上購物市場大小通吃的作法不切實際，缺乏本業專門領域知識（Know-how）往往遭致失敗命運。";
                    for (int i = 0; i < Notes.Count; i++)
                    {
                        string strNode = TORSALIONodeHelper.getNodeText(Notes[i]);
                        // Title paragraphs containing 題組 and paragraphs with no text are skipped
                        // along with the two texts above.
                        if (!strNode.Contains("題組")
                            && strNode != ""
                            && !TORSALIONodeHelper.IsSimiliar(strNode, skipText1)
                            && !TORSALIONodeHelper.IsSimiliar(strNode, skipText2))
                        {
                            // A deduction needs two checks to agree. First, one of the three flags
                            // from CheckRunOneFont must be false. Only then is NewCheckFont run,
                            // and it must also return a non-empty message.
                            FontError fontE = TORSALIONodeHelper.CheckRunOneFont(Notes[i], "w:ascii", "Arial", 12);
                            if (!fontE.IsChineseFontCorrect || !fontE.IsEnglishFontCorrect || !fontE.IsFontSizeCorrent)
                                if (TORSALIONodeHelper.NewCheckFont(Notes[i], "w:ascii", "Arial", 12).Length > 0)
                                {
                                    string s = strNode;
                                    // The message quotes at most the first 17 characters of the
                                    // paragraph. A 40-character paragraph shows Substring(0, 17),
                                    // and a 10-character one is quoted whole. Each failing
                                    // paragraph costs -5 at its own paragraph number.
                                    ResultInfo RI = new ResultInfo("【" + s.Substring(0, (17 > s.Length ? s.Length : 17)) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(Notes[i]));
                                    result.Add(RI);
                                }
                        }
                    }
                    break;
                case "q01c03-03":
                    // Each checkParagraphFormat call locates its paragraph by the full text and
                    // tests it against the listed property tokens. The second argument is that
                    // paragraph's deduction, -5 or -10. mergeResultList folds the returned entries
                    // into result.
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。"
                    , -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // Compared with the first list, this one swaps nofirstline for firstline=2,
                    // underline for nounderline and noitalic for italic.
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "Dell仗持原本直銷業務形態與線上銷售近似，既有的配送系統、售後服務體系足以支持線上銷售跨地域之特性，也不須煩惱一般PC大廠可能面臨的通路衝突問題，故Dell舉足跨入線上購物市場。"
                    , -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "由此可知，Dell經營線上購物成功，是經過有效規劃，善用企業原本的優勢，契合市場機會，而非人云亦云、盲目上網。國內業者企圖經營線上購物業務時，不妨考慮是否也有相類似的條件或是其他利基。"
                    , -10, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "由藍色巨人IBM、媒體巨擘Time Warner集團與軟體霸主Microsoft經營線上購物中心Avenue、DreamShop與線上服務業務MSN的前例來看，僅憑藉大量資金、專業技術便想在線上購物市場大小通吃的作法不切實際，缺乏本業專門領域知識（Know-how）往往遭致失敗命運。"
                    , -10, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // This list has no noparaborder or noparashd tokens, so paragraph borders and
                    // shading are not tested either way for this paragraph.
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。因此，誰先達到經濟規模，誰就有更強的議價力可以向供應商要求延長票期、提升送貨效率以及提供聯合促銷價格。"
                    , -10, "noleft", "noright", "nohanging", "nofirstline", "underline", "italic", "nocharborder", "nocharshad", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資（比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈），所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。"
                    , -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式（Pure Diffuse），另外一種則叫做半散射式（Quasidiffuse）。什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。不過只要目的地能收到，又何必在乎它是怎麼到達的呢？一開始大家都是這麼認為，然而事情沒有想像中這麼簡單，因為訊息的方向沒有加以控制，所以有可能一道訊息經由許多條路徑到達目的地，造成目的地的接收器不容易判斷出正確的訊息，這樣的問題就是專家口中所謂的多重路徑分散（Multipath Dispersion）。"
                    , -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。"
                    , -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // This is the only list in this case that asks for paraborder and parashd
                    // instead of their no forms.
                    TORSALIONodeHelper.mergeResultList(result,
                    TORSALIONodeHelper.checkParagraphFormat(rootNode,
                    "如果你不知道ISO的OSI架構，趕快去找一本有關數據通信或是電腦網路的書籍，那裡面一定會提到這個架構。如果你知道這個架構，相信你一定知道剛剛我們所介紹的東西都是圍繞在實體層方面的，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？換言之，就是我們能不能保留原本有線網路上面存取傳輸介質的辦法？"
                    , -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "paraborder", "parashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    // These fragments locate the paragraph in which every occurrence of 亞瑪森, and
                    // nothing else, must be underlined. If no paragraph is found, the whole
                    // underline check is skipped and no entry is added.
                    string[] key = new string[]{"光是達到經濟規模是不夠的"
                        ,"面攻擊"
                        ,"反而躍升為全美第五大書店"
                        ,"第二季營收較去年"
                        ,"縱使沒有達成摧毀"
                        ,"無法撐至達到損益平衡點"
                    };
                    TORSALIONode p = TORSALIONodeHelper.SearchParagraph(rootNode, key);
                    if (p != null)
                    {
                        int iAmazonCorrect = 0;//「亞瑪森」底線數
                        int iAmazonError = 0;//非「亞瑪森」底線數
                        // The check works on the individual w:t nodes. A word split across several
                        // runs appears as pieces, which is why the test below also accepts single
                        // characters and two-character pieces of the word.
                        List<TORSALIONode> nodeRun = TORSALIONodeHelper.SearchNodesByName(p, "w:t");
                        for (int i = 0; i < nodeRun.Count; i++)
                        {
                            // For a run whose text is the word or a piece of it, the node just
                            // before the w:t is searched for w:u. In a run, that node is normally
                            // the run's w:rPr. No w:u adds to iAmazonCorrect, so despite its name
                            // that counter counts missing underlines.
                            if (nodeRun[i].value == "亞瑪森" || nodeRun[i].value == "亞" || nodeRun[i].value == "瑪" || nodeRun[i].value == "森"
                                || nodeRun[i].value == "亞瑪" || nodeRun[i].value == "瑪森")
                            {
                                //「亞瑪森」應加底線
                                if (TORSALIONodeHelper.SearchNodeByName(nodeRun[i].PreviousNode, "w:u") == null)
                                    iAmazonCorrect++;
                            }
                            else if (nodeRun[i].value.Contains("亞") || nodeRun[i].value.Contains("瑪") || nodeRun[i].value.Contains("森"))
                            {
                                // A run that mixes part of the word with other text moves exactly
                                // one counter. Without an underline it counts as missing; with one
                                // it counts as underlining something other than the word.
                                if (TORSALIONodeHelper.SearchNodeByName(nodeRun[i].PreviousNode, "w:u") == null)
                                    iAmazonCorrect++;
                                else
                                    iAmazonError++;
                            }
                            else
                            {
                                //非「亞瑪森」不應加底線
                                if (nodeRun[i].value != "亞" && nodeRun[i].value != "瑪" && nodeRun[i].value != "森"
                                    && nodeRun[i].value != "亞瑪" && nodeRun[i].value != "瑪森")
                                    if (TORSALIONodeHelper.SearchNodeByName(nodeRun[i].PreviousNode, "w:u") != null)
                                        iAmazonError++;
                            }
                        }
                        // Each counter produces at most one -5 entry however large it grows. For
                        // example, three bare occurrences and two wrongly underlined runs give one
                        // -5 and another -5, -10 in total.
                        if (iAmazonCorrect > 0)
                            result.Add(new ResultInfo("所有【亞瑪森】應加入底線", -5, TORSALIONodeHelper.getParagraphNum(p)));
                        if (iAmazonError > 0)
                            result.Add(new ResultInfo("非【亞瑪森】不應加入底線", -5, TORSALIONodeHelper.getParagraphNum(p)));
                    }

                    break;
                case "q01c03-04":
                    List<TORSALIONode> PList = new List<TORSALIONode>();
                    // Only direct w:p children of rootNode are collected, so text inside table
                    // cells does not add to the count.
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            PList.Add(rootNode.subnodes[i]);
                        }
                    }
                    int iCorrect = 0;
                    for (int i = 0; i < PList.Count; i++)
                    {
                        string nodeTxt = TORSALIONodeHelper.getNodeText(PList[i]);
                        // Blank paragraphs and the title containing 題組 are not counted. For
                        // example, eleven counted paragraphs produce the message with 11 and a -10
                        // deduction.
                        if (nodeTxt.Trim() != "" && !nodeTxt.Contains("題組"))
                        {
                            iCorrect++;
                        }
                    }
                    if (iCorrect != 10)
                    {
                        ResultInfo RI = new ResultInfo("【段落數不正確】，應為：10個段落，實際：" + iCorrect.ToString() + "個段落", -10, "");
                        result.Add(RI);
                    }
                    // StepId is shared static state. When its upper-cased value contains "C01",
                    // the table count check is skipped.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> TableList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (TableList.Count != 1)
                        {
                            ResultInfo RI = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + TableList.Count.ToString() + "個表格", -10, "");
                            result.Add(RI);
                        }
                    }
                    // Images are counted by their a:graphic elements. The paragraph, table and
                    // image checks are independent, so this case can deduct up to -30.
                    List<TORSALIONode> PictureList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (PictureList.Count != 1)
                    {
                        ResultInfo RI = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + PictureList.Count.ToString() + "張圖片", -10, "");
                        result.Add(RI);
                    }
                    break;
                case "q01c03-05":
                    // The title is the paragraph whose text contains 題組. If there is none, the -21
                    // equals seven characters at -3 each, seven being the length of the comparison
                    // text 題組一參考答案.
                    TORSALIONode PTemp = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
                    if (PTemp == null)
                    {
                        ResultInfo RI3 = new ResultInfo("標題應為【題組一\u3000參考答案】", -21, "");
                        result.Add(RI3);
                    }
                    else
                    {
                        // All w:t values are joined first, so the title is compared as a whole
                        // even when it is split across runs.
                        List<TORSALIONode> nodeRun = TORSALIONodeHelper.SearchNodesByName(PTemp, "w:t");
                        string strText = "";
                        for (int i = 0; i < nodeRun.Count; i++)
                        {
                            strText += nodeRun[i].value;
                        }
                        // Only the size of compareText's score is used, divided by 3 with integer
                        // truncation. A score of -6 gives 2 and a -6 entry; a score of -7 also
                        // gives 2, since 7 / 3 is 2, and likewise a -6 entry. The entry is rebuilt
                        // with the title's paragraph number instead of adding compareText's result
                        // directly.
                        int wrongCount = Math.Abs(TORSALIONodeHelper.compareText(strText, "題組一參考答案", -3).TotalScores) / 3;
                        if (wrongCount > 0)
                        {
                            // Each difference costs -3. For example, one missing character costs
                            // -3.
                            ResultInfo RI = new ResultInfo("標題應為【題組一\u3000參考答案】", (-wrongCount) * 3, TORSALIONodeHelper.getParagraphNum(PTemp));
                            result.Add(RI);
                        }
                    }
                    break;
                case "q01c03-06":
                    TORSALIONode PTemp2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
                    if (PTemp2 == null)
                    {
                        ResultInfo RI = new ResultInfo("檢查標題格式 -找不到標題【題組一\u3000參考答案】", -10, "");
                        result.Add(RI);
                    }
                    else
                    {
                        // This is the same two-stage check as the body fonts, at size 16.
                        // CheckFont must fail and NewCheckFont must return a non-empty message
                        // before -10 is deducted.
                        if (!TORSALIONodeHelper.CheckFont(PTemp2, "w:eastAsia", "新細明體&細明體", 16))
                            if (TORSALIONodeHelper.NewCheckFont(PTemp2, "w:eastAsia", "新細明體&細明體", 16) != "")
                            {
                                result.Add(new ResultInfo("標題【題組一\u3000參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, (TORSALIONodeHelper.getParagraphNum(PTemp2))));
                            }
                        // This format check finds the title itself by the text 題組一, searching from
                        // rootNode rather than PTemp2. Unlike the body lists, it asks for
                        // centering, a character border and character shading, and has no bold,
                        // color, strike or vertical-align tokens.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組一"
                            , -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "charborder", "charshad", "noparaborder", "noparashd"));
                    }
                    break;
                case "q01c03-07":
                    // msgText1 first holds the paragraph that opens 由此可知. It is reassigned below
                    // to the second paragraph, so the two checks run strictly one after the other.
                    string msgText1 =
                    "由此可知，Dell經營線上購物成功，是經過有效規劃，善用企業原本的優勢，契合市場機會，而非人云亦云、盲目上網。國內業者企圖經營線上購物業務時，不妨考慮是否也有相類似的條件或是其他利基。";
                    // The paragraph is found by several fragments. If it is missing, every
                    // character of the expected text is charged -3, so a 10-character text would
                    // cost -30.
                    TORSALIONode pNode1 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "Dell經營線上", "上購物成功，是經過有效規", "市場機會，而非", "亦云、盲目上網。", "業者企圖經營線", "是否也有相似的條" });
                    if (pNode1 == null)
                    {
                        ResultInfo RI = new ResultInfo("【由此可知，Dell經營線上購物成功...】找不到段落", -msgText1.Length * 3, "");
                        result.Add(RI);
                    }
                    else
                    {
                        string strT = TORSALIONodeHelper.getNodeText(pNode1);
                        // A paragraph whose text comes back null is charged the same full amount
                        // as one that was not found.
                        if (strT == null)
                        {
                            ResultInfo RI = new ResultInfo("【由此可知，Dell經營線上購物成功...】找不到段落", -msgText1.Length * 3, "");
                            result.Add(RI);
                        }
                        else
                        {
                            // compareText receives the paragraph node and -3 per difference, and
                            // its ResultInfo is added as returned.
                            result.Add(TORSALIONodeHelper.compareText(pNode1, msgText1, -3));
                        }
                    }
                    msgText1 =
                    "由藍色巨人IBM、媒體巨擘Time Warner集團與軟體霸主Microsoft經營線上購物中心Avenue、DreamShop與線上服務業務MSN的前例來看，僅憑藉大量資金、專業技術便想在線上購物市場大小通吃的作法不切實際，缺乏本業專門領域知識（Know-how）往往遭致失敗命運。";
                    // The second paragraph is found in the same way. Unlike the first, it has no
                    // null-text guard before compareText.
                    pNode1 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "由藍色巨人", "藍色巨人IBM、媒", "團與軟體霸", "線上服務業務", "來看，僅憑藉大", "專業技術便想在線上購", "大小通吃的作法不", "實際，缺乏本業專", "往會遭致失敗命運" });
                    if (pNode1 == null)
                    {
                        ResultInfo RI = new ResultInfo("【由藍色巨人IBM、媒體巨擘Time Warner集團與...】找不到段落", -msgText1.Length * 3, "");
                        result.Add(RI);
                    }
                    else
                    {
                        result.Add(TORSALIONodeHelper.compareText(pNode1, msgText1, -3));
                    }
                    // The bracket scan covers every w:p that SearchNodesByName returns, not only
                    // the top-level list used by other cases.
                    List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int iWrong = 0;
                    for (int j = 0; j < NodeList.Count; j++)
                    {
                        string strOut = "";
                        // For each direct child of the paragraph, only the first w:t found in that
                        // child is appended. A child that holds several text nodes therefore
                        // contributes only its first.
                        for (int k = 0; k < NodeList[j].subnodes.Count; k++)
                        {
                            TORSALIONode pTemp = TORSALIONodeHelper.SearchNodeByName(NodeList[j].subnodes[k], "w:t");
                            if (pTemp != null)
                            {
                                strOut += pTemp.value;
                            }
                        }
                        for (int i = 0; i < strOut.Length; i++)
                        {
                            // Every remaining full-width 【 or 】 costs -3, and all of them are
                            // summed into one entry. For example, two pairs left anywhere give
                            // -12.
                            if (strOut.Substring(i, 1) == "【" || strOut.Substring(i, 1) == "】")
                            {
                                iWrong += -3;
                            }
                        }
                    }
                    if (iWrong < 0)
                    {
                        ResultInfo RI = new ResultInfo("未刪除【或】符號", iWrong, "");
                        result.Add(RI);
                    }
                    break;
                case "q01c03-08":
                    // The paragraph is found by its entire text used as a single key.
                    TORSALIONode pNodeDell = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "由此可知，Dell經營線上購物成功，是經過有效規劃，善用企業原本的優勢，契合市場機會，而非人云亦云、盲目上網。國內業者企圖經營線上購物業務時，不妨考慮是否也有相類似的條件或是其他利基。" });
                    if (pNodeDell == null)
                    {
                        ResultInfo RI = new ResultInfo("【由此可知，Dell經營線上購物成功...】找不到段落", -10, "");
                        result.Add(RI);
                    }
                    else
                    {
                        // Only the wording of the two NewCheckFont messages is used. The East
                        // Asian message is searched for 中文, and the ASCII message for 英文 and 大小.
                        string msg1 = TORSALIONodeHelper.NewCheckFont(pNodeDell, "w:eastAsia", "標楷體", 12);
                        string msg2 = TORSALIONodeHelper.NewCheckFont(pNodeDell, "w:ascii", "Arial", 12);
                        string S = "";
                        // The label is set whenever either message is non-empty. Each clause after
                        // the first gets a leading comma, because S then no longer ends with 】.
                        // For example, a wrong Chinese font plus a wrong size gives the label,
                        // then 中文字型應為標楷體, then ，字元大小為：12點.
                        if (msg1.Length > 0 || msg2.Length > 0) S = "【由此可知，Dell經營線上購物成功...】";
                        if (msg1.Contains("中文")) S += "中文字型應為標楷體";
                        if (msg2.Contains("英文")) S += (S.Substring(S.Length - 1, 1) == "】") ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (msg2.Contains("大小")) S += (S.Substring(S.Length - 1, 1) == "】") ? "字元大小為：12點" : "，字元大小為：12點";

                        // Any non-empty message deducts one -10 for the paragraph, however many
                        // clauses were built. If no keyword matched, S is just the label and the
                        // deduction still applies.
                        if (S.Length > 0)
                        {
                            ResultInfo RI = new ResultInfo(S, -10, TORSALIONodeHelper.getParagraphNum(pNodeDell));
                            result.Add(RI);
                        }

                    }
                    // The second paragraph gets the identical treatment, so the two paragraphs can
                    // cost at most -20 together.
                    TORSALIONode pNodeIbm = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "由藍色巨人IBM、媒體巨擘Time Warner集團與軟體霸主Microsoft經營線上購物中心Avenue、DreamShop與線上服務業務MSN的前例來看，僅憑藉大量資金、專業技術便想在線上購物市場大小通吃的作法不切實際，缺乏本業專門領域知識（Know-how）往往遭致失敗命運。" });
                    if (pNodeIbm == null)
                    {
                        ResultInfo RI = new ResultInfo("【由藍色巨人IBM、媒體...】找不到段落", -10, "");
                        result.Add(RI);
                    }
                    else
                    {
                        string msg1 = TORSALIONodeHelper.NewCheckFont(pNodeIbm, "w:eastAsia", "標楷體", 12);
                        string msg2 = TORSALIONodeHelper.NewCheckFont(pNodeIbm, "w:ascii", "Arial", 12);
                        string S = "";
                        if (msg1.Length > 0 || msg2.Length > 0) S = "【由藍色巨人IBM、媒體...】";
                        if (msg1.Contains("中文")) S += "中文字型應為標楷體";
                        if (msg2.Contains("英文")) S += (S.Substring(S.Length - 1, 1) == "】") ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (msg2.Contains("大小")) S += (S.Substring(S.Length - 1, 1) == "】") ? "字元大小為：12點" : "，字元大小為：12點";

                        if (S.Length > 0)
                        {
                            ResultInfo RI = new ResultInfo(S, -10, TORSALIONodeHelper.getParagraphNum(pNodeIbm));
                            result.Add(RI);
                        }
                    }
                    break;
                case "q01c03-09":
                    // This is the same run-by-run join as the bracket scan. Each half-width ( or )
                    // costs -10, so a single "(x)" left in the document costs -20, all reported in
                    // one entry.
                    int iDelet2 = 0;
                    List<TORSALIONode> NodeList2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int j = 0; j < NodeList2.Count; j++)
                    {
                        string strOut = "";
                        for (int k = 0; k < NodeList2[j].subnodes.Count; k++)
                        {
                            TORSALIONode pTemp = TORSALIONodeHelper.SearchNodeByName(NodeList2[j].subnodes[k], "w:t");
                            if (pTemp != null)
                            {
                                strOut += pTemp.value;
                            }
                        }
                        for (int i = 0; i < strOut.Length; i++)
                        {
                            if (strOut.Substring(i, 1) == "(" || strOut.Substring(i, 1) == ")")
                            {
                                iDelet2 += -10;
                            }
                        }
                    }
                    if (iDelet2 < 0)
                    {
                        ResultInfo RI = new ResultInfo("所有半形 () 應取代為全形（）", iDelet2, "");
                        result.Add(RI);
                    }
                    break;
                case "q01c03-10":
                    // Several fragments locate the paragraph. One fragment uses 亞馬森 rather than
                    // 亞瑪森, which SearchParagraph must accept for this paragraph to be found.
                    TORSALIONode pNode = TORSALIONodeHelper.SearchParagraph(rootNode,
                        new string[] { 
                            "然而，光是達到經濟規模是不夠的，B&N挾其豐",
                            "厚財力、知名度，以低價策略正面攻擊1997年5月才由股",
                            "票上市取得5,400萬美元資本的",
                            "亞瑪森。雖然亞瑪森",
                            "未被打垮，反而躍升為全美第五大書店（依據年營業",
                            "額排名），但亞瑪森行銷支出越來越多，1997年第二季營收較",
                            "去年同期成長11.6倍，虧損卻增加了670萬美元",
                            "。顯見B&N縱使沒有達成摧毀亞瑪森招牌的心願，",
                            "至少也延遲了亞馬森達到損益平衡點的時間。若亞瑪森集資行動稍有閃失",
                            "，無法撐至達到損益平衡點的那一天，那麼B&N便有機會取而代之，",
                            "接手亞瑪森前幾年打下的江山。"});
                    if (pNode == null)
                    {
                        result.Add(new ResultInfo("找不到段落【然而，光是達到經濟規模是不夠的...】", -10, ""));
                    }
                    else
                    {
                        // checkReplaceString looks at the text between the anchor strings
                        // "，至少也延遲了" and "達到損益平衡點的時間。" in this paragraph and compares it against
                        // the two given words, with -10 as the deduction.
                        ResultInfo RI = TORSALIONodeHelper.checkReplaceString(pNode, "，至少也延遲了", "達到損益平衡點的時間。", "Amazon", "亞瑪森", -10);
                        result.Add(RI);
                    }
                    break;
                case "q01c03-11":
                    // A missing paragraph ends the case with -10 before the column settings are
                    // read.
                    TORSALIONode pNode3 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "故針對純散射式的缺點" });
                    if (pNode3 == null)
                    {
                        ResultInfo RI = new ResultInfo("找不到第八段或第九段", -10, "");
                        result.Add(RI);
                        return result;
                    }
                    // The two-column w:cols element is searched for across the whole rootNode, not
                    // only near pNode3. pNode3 only supplies the paragraph number for the message.
                    TORSALIONode pNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:cols", "w:num", "2");
                    if (pNode2 == null)
                    {
                        ResultInfo RI = new ResultInfo("第八、九段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(pNode3));
                        result.Add(RI);
                    }
                    else
                    {
                        // A w:cols element without a w:space attribute is treated the same as
                        // having no two-column setting.
                        TORSALIOAttribute pAttr = pNode2.attributes.Find(pNode2.ByAttrName("w:space"));
                        if (pAttr == null)
                        {
                            ResultInfo RI = new ResultInfo("第八、九段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(pNode3));
                            result.Add(RI);
                        }
                        else
                        {
                            // w:space is measured in twips. 567 twips is about 1 cm (1440 per inch
                            // divided by 2.54 gives about 566.9), and the ±5 tolerance accepts 562
                            // to 572. So 570 passes and 600 fails. A non-numeric value makes
                            // Convert.ToInt32 throw a FormatException.
                            if (Math.Abs(Convert.ToInt32(pAttr.value) - 567) > 5)
                            {
                                ResultInfo RI = new ResultInfo("第八、九段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(pNode3));
                                result.Add(RI);
                            }
                        }
                    }
                    break;
                case "q01c03-12":
                    // A document without a table ends the case with -10, skipping every spacing
                    // check below.
                    TORSALIONode pTable = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (pTable == null)
                    {
                        ResultInfo RI = new ResultInfo("找不到段落", -10, "");
                        result.Add(RI);
                        return result;
                    }
                    // When styles.xml gives paragraphs a default w:line of 360, a paragraph that
                    // sets no w:line of its own inherits that default. It is then counted as
                    // correct. 360 is the value this code accepts as the 18-point spacing named in
                    // its messages.
                    bool SkipDefaultCheck = false;
                    TORSALIONode pStyle = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\styles.xml", "w:styles");
                    if (pStyle != null)
                    {
                        TORSALIONode pDefault = TORSALIONodeHelper.SearchNodeByName(pStyle, "w:pPrDefault");
                        if (pDefault != null)
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pDefault, "w:spacing", "w:line", "360") != null)
                                SkipDefaultCheck = true;
                    }
                    List<TORSALIONode> nodeList = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            nodeList.Add(rootNode.subnodes[i]);
                        }
                    }

                    // Each blank top-level paragraph lying between two paragraphs with text is a
                    // spacer and must carry the required spacing. Every failing spacer costs its
                    // own -10.
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        string Before = "";
                        string After = "";
                        // Neighbours are read only for 0 < i < Count - 2. Otherwise Before and
                        // After stay empty and the paragraph never qualifies. With 12 paragraphs,
                        // only indices 1 to 9 are tested.
                        if (i > 0 && i < nodeList.Count - 2)
                        {
                            Before = TORSALIONodeHelper.getNodeText(nodeList[i - 1]).Trim();
                            After = TORSALIONodeHelper.getNodeText(nodeList[i + 1]).Trim();
                        }
                        if (TORSALIONodeHelper.getNodeText(nodeList[i]).Trim() == "" && Before != "" && After != "")
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeList[i], "w:spacing", "w:line", "360") == null)
                            {
                                if (TORSALIONodeHelper.SearchAttrByAttrName(nodeList[i], "w:spacing", "w:line") != null || !SkipDefaultCheck)
                                {
                                    ResultInfo RI = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(nodeList[i]));
                                    result.Add(RI);
                                }
                            }
                        }
                    }
                    // These fragments locate the paragraph after which at least one correctly
                    // spaced node must follow.
                    TORSALIONode pNodeSearch = TORSALIONodeHelper.SearchParagraph(rootNode,
                        new string[] {"故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。",
                                                 "半散射式的做法是每台電腦的發射端以及接收端都對準天花板",
                                                 "上某個定點，這個定點通常放置一台類似衛星的機器，有很多",
                                                 "個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉",
                                                 "送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？",
                                                 "談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。"});
                    int Count = 0;
                    if (pNodeSearch != null)
                    {
                        // Nodes are counted from the next one onward while they meet the spacing
                        // rule. The walk stops at the first node that fails, or once the node just
                        // moved to has text. The very first node is not tested for blankness, so
                        // Count stays 0 only when it fails the spacing rule.
                        TORSALIONode node = pNodeSearch.NextNode;
                        while (node != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:spacing", "w:line", "360") == null && (TORSALIONodeHelper.SearchAttrByAttrName(node, "w:spacing", "w:line") != null || !SkipDefaultCheck))
                                break;
                            Count++;
                            node = node.NextNode;
                            if (TORSALIONodeHelper.getNodeText(node) != "")
                                break;
                        }
                        if (Count == 0)
                        {
                            ResultInfo RI = new ResultInfo("段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(pNodeSearch));
                            result.Add(RI);
                        }
                    }
                    if (pTable != null)
                    {
                        if (pTable != null)
                        {
                            // Only the single node directly after the table is examined, and each
                            // deduction below ends the case at once.
                            TORSALIONode nodeTmp = pTable.NextNode;
                            if (nodeTmp != null)
                            {
                                // A paragraph with text directly after the table means there is no
                                // blank spacer. It is charged unless it sets no w:line of its own
                                // and the style default is 360.
                                if (TORSALIONodeHelper.getNodeText(nodeTmp) != "")
                                {
                                    if (TORSALIONodeHelper.SearchAttrByAttrName(nodeTmp, "w:spacing", "w:line") != null || !SkipDefaultCheck)
                                    {
                                        ResultInfo RI = new ResultInfo("段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getTableNum(pTable));
                                        result.Add(RI);
                                        return result;
                                    }
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTmp, "w:spacing", "w:line", "360") == null)
                                {
                                    if (TORSALIONodeHelper.SearchAttrByAttrName(nodeTmp, "w:spacing", "w:line") != null || !SkipDefaultCheck)
                                    {
                                        ResultInfo RI = new ResultInfo("段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getTableNum(pTable));
                                        result.Add(RI);
                                        return result;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return result;
        }
        private static List<ResultInfo> q01c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q01c04-01":
                    // These fragments locate the paragraph that the picture must sit beside with
                    // text wrapping, according to the message passed below.
                    string[] key = new string[]{
                    "然而，光是達到經濟規模是不夠的，B&N挾其豐",
                    "厚財力、知名度，以低價策略正面攻擊1997年5月才",
                    "由股票上市取得5,400萬美元資本的亞瑪森。雖然亞",
                    "瑪森未被打垮，反而躍升為全美第五大書店（依據年",
                    "營業額排名），但亞瑪森行銷支出越來越多，1997年第",
                    "二季營收較去年同期成長11.6倍，虧損",
                    "卻增加了670萬美元。顯見 B&N ",
                    "縱使沒有達成摧毀亞瑪森招牌的心願，至少也延遲了亞瑪森",
                    "達到損益平衡點的時間。若亞瑪森集資行動稍有閃失，",
                    "無法撐至達到損益平衡點的那一天，那麼B&N便有機會取而代之",
                    "，接手亞瑪森前幾年打下的江山。"};
                    // Five results are added in every run of this case: wrap placement, width,
                    // height, and horizontal and vertical position. Each carries -10 as its
                    // deduction.
                    result.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode,
                    key, "圖形未以「文繞圖」方式插入第六段左上側", -10));
                    // The expected width is 10 and the height 6, in whatever unit checkImageSize
                    // measures.
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 10, -10));
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 6, -10));
                    // Each string is one accepted placement: either align, reference and value, or
                    // posOffset, reference and a minimum and maximum. In this list the page,
                    // leftMargin, insideMargin and column-based ranges are the margin range -0.3
                    // to 0.3 shifted by 3 or 0, and the rightMargin and outsideMargin ranges are
                    // that range shifted by -15.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10,
                        new string[]{"position:align:margin:left",
                            "position:align:column:left",
                            "position:align:margin:inside",
                            "position:posOffset:margin:-0.3:0.3",
                            "position:posOffset:page:2.7:3.3",
                            "position:posOffset:column:-0.3:0.3",
                            "position:posOffset:character:-1.2:-0.6",
                            "position:posOffset:leftMargin:2.7:3.3",
                            "position:posOffset:rightMargin:-15.3:-14.7",
                            "position:posOffset:insideMargin:2.7:3.3",
                            "position:posOffset:outsideMargin:-15.3:-14.7"}));
                    // Vertical placements follow the same format. The page, topMargin,
                    // insideMargin and outsideMargin ranges are the margin range 15.97 to 16.17
                    // shifted by 3, and paragraph and line offsets must fall between 0.1 and 0.3.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10,
                        new string[]{"position:align:line:top",
                            "position:align:line:inside",
                            "position:posOffset:margin:15.97:16.17",
                            "position:posOffset:page:18.97:19.17",
                            "position:posOffset:paragraph:0.1:0.3",
                            "position:posOffset:line:0.1:0.3",
                            "position:posOffset:topMargin:18.97:19.17",
                            "position:posOffset:bottomMargin:-7.73:-7.53",
                            "position:posOffset:insideMargin:18.97:19.17",
                            "position:posOffset:outsideMargin:18.97:19.17"}));
                    break;
                case "q01c04-02":
                    // Only the first w:drawing in the document is checked. Without one, the case
                    // ends with -5.
                    TORSALIONode pNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (pNode == null)
                    {
                        result.Add(new ResultInfo("找不到圖片", -5, ""));
                        return result;
                    }
                    else
                    {
                        // Any a:solidFill anywhere under the drawing satisfies this check,
                        // wherever in the drawing it appears.
                        if (TORSALIONodeHelper.SearchNodeByName(pNode, "a:solidFill") == null)
                        {
                            result.Add(new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture()));
                            return result;
                        }
                    }
                    break;
            }
            return result;
        }//end q01c04
        private static List<ResultInfo> q01c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q01c05-01":
                    // The first table found is the one checked. Its position, grid and width
                    // checks each end the case at the first failure, so at most one -10 from them
                    // is reported before checkTable runs.
                    TORSALIONode pNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (pNode == null)
                    {
                        ResultInfo RI = new ResultInfo("找不到表格", -10, "");
                        result.Add(RI); return result;
                    }
                    // Starting after the table, blank paragraphs are skipped until one with text
                    // is reached. Running out of paragraphs is reported as a wrong table position.
                    TORSALIONode pNode2 = TORSALIONodeHelper.NextSibling(pNode, "w:p");
                    while (TORSALIONodeHelper.getNodeText(pNode2).Trim() == "")
                    {
                        pNode2 = TORSALIONodeHelper.NextSibling(pNode2, "w:p");
                        if (pNode2 == null)
                        {
                            //表格應該安排在「如果你不知道...」的段落後面
                            ResultInfo RI = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(pNode));
                            result.Add(RI);
                            return result;
                        }
                    }
                    // The first non-blank paragraph reached after the table must contain 如果你不知道,
                    // or the position is reported as wrong.
                    if (!TORSALIONodeHelper.getNodeText(pNode2).Contains("如果你不知道"))
                    {
                        //表格應該安排在「如果你不知道...」的段落後面
                        ResultInfo RI = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(pNode));
                        result.Add(RI);
                        return result;
                    }

                    TORSALIONode pNode3 = TORSALIONodeHelper.SearchNodeByName(pNode, "w:tblGrid");
                    if (pNode3 == null)
                    {
                        ResultInfo RI = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(pNode));
                        result.Add(RI);
                        return result;
                    }

                    // The grid must define exactly four columns. A table with three or five
                    // w:gridCol entries ends the case with -10.
                    List<TORSALIONode> gridCol = TORSALIONodeHelper.SearchNodesByName(pNode3, "w:gridCol");
                    if (gridCol.Count != 4)
                    {
                        ResultInfo RI = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(pNode));
                        result.Add(RI);
                        return result;
                    }
                    // Only after position and grid pass does checkTable test the table against the
                    // spec string "cm=15.33;1", with -10 as its deduction.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTable(pNode, -10, "cm=15.33;1"));
                    break;
                case "q01c05-02":
                    TORSALIONode pNode01 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (pNode01 != null)
                    {
                        // Every paragraph inside the table is tested, including paragraphs in all
                        // cells. The case returns at the first failing paragraph, so it deducts at
                        // most -10.
                        List<TORSALIONode> list = TORSALIONodeHelper.SearchNodesByName(pNode01, "w:p");
                        for (int i = 0; i < list.Count; i++)
                        {
                            TORSALIONode tblNode = list[i];
                            if (tblNode != null)
                            {
                                // East Asian text is checked before ASCII text. Each uses the same
                                // two stages: a false flag from CheckRunOneFont, then a non-empty
                                // NewCheckFont message.
                                FontError fe = TORSALIONodeHelper.CheckRunOneFont(tblNode, "w:eastAsia", "新細明體&細明體", 12);
                                if (!fe.IsChineseFontCorrect || !fe.IsEnglishFontCorrect || !fe.IsFontSizeCorrent)
                                    if (TORSALIONodeHelper.NewCheckFont(tblNode, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                    {
                                        ResultInfo r = new ResultInfo("表格內中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(tblNode));
                                        result.Add(r);
                                        return result;
                                    }

                                fe = TORSALIONodeHelper.CheckRunOneFont(tblNode, "w:ascii", "Arial", 12);
                                if (!fe.IsChineseFontCorrect || !fe.IsEnglishFontCorrect || !fe.IsFontSizeCorrent)
                                    if (TORSALIONodeHelper.NewCheckFont(tblNode, "w:ascii", "Arial", 12).Length > 0)
                                    {
                                        ResultInfo rr = new ResultInfo("表格內英文字型應為：Arial", -10, TORSALIONodeHelper.getTableNum(tblNode));
                                        result.Add(rr);
                                        return result;
                                    }
                            }
                        }
                    }
                    else
                    {
                        ResultInfo RI = new ResultInfo("找不到表格", -10, "");
                        result.Add(RI); return result;
                    }
                    break;
                case "q01c05-03":
                    TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode == null)
                    {
                        result.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return result;
                    }
                    // Rows and columns are 1-based, so (1, 1) is the top-left cell. The paragraph=
                    // token holds the expected cell text followed by comma-separated sub-checks
                    // written with ~. Each cell reports its own failures at -10.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 1, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=時間,jc~center,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 1, 2, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=研討會名稱,jc~distribute,range~l!0.8-1.2|lc!1-2,range~r!0.8-1.2|rc!1-2,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 1, 3, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=負責人,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 1, 4, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=洽詢電話,jc~distribute,nounderline"));

                    // vmerge=restart opens a vertically merged block in column 1 that continues
                    // through rows 3 and 4. Row 5 starts a second block that covers row 6.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 2, 1, -10, "vmerge=restart", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=5月,jc~center,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 2, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=地理資訊系統入門,jc~left,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 2, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=王明德,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 2, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（02）555-0100,jc~left,nounderline"));

                    // Continuation cells of a merged block get only merge, span and diagonal
                    // tokens, with no text, paragraph or shading check.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 3, 1, -10, "vmerge", "nogridspan", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=GIS輸入輸出技術理論架構,jc~left,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=林志豪,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 3, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（02）555-0100,jc~left,nounderline"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 4, 1, -10, "vmerge", "nogridspan", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 4, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=GIS輸入工具介紹,jc~left,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 4, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=黃信宏,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 4, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（02）555-0100,jc~left,nounderline"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 5, 1, -10, "vmerge=restart", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=6月,jc~center,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 5, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=GIS資料管理與應用系統開發,jc~left,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 5, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=吳俊賢,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 5, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（02）555-0100,jc~left,nounderline"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 6, 1, -10, "vmerge", "nogridspan", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 6, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=GIS資料管理與應用系統開發工具介紹,jc~left,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 6, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=鄭家瑋,jc~distribute,nounderline"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tableNode, 6, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（02）555-0100,jc~left,nounderline"));

                    break;
                case "q01c05-04":
                    TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tabNode == null)
                    {
                        ResultInfo RI = new ResultInfo("找不到表格", -10, "");
                        result.Add(RI); return result;
                    }
                    // Rows are counted by w:tr. The row and cell counts are reported
                    // independently, so a wrong table can lose -20 here.
                    List<TORSALIONode> rowList = TORSALIONodeHelper.SearchNodesByName(tabNode, "w:tr");
                    if (rowList.Count != 6)
                    {
                        ResultInfo RI = new ResultInfo("表格列數不正確，應為：6列，實際：" + rowList.Count.ToString() + "列", -10, TORSALIONodeHelper.getTableNum(tabNode));
                        result.Add(RI);
                    }
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(tabNode, "w:tc");
                    // Vertically merged cells still keep a w:tc in every row they span, so the
                    // merged 6 × 4 table must hold 24 cells. The column count in the message is
                    // the cell count divided by 6 with truncation, so 30 cells is reported as 5
                    // columns.
                    if (cellList.Count != 4 * 6)
                    {
                        ResultInfo RI = new ResultInfo("表格欄數不正確，應為：4欄，實際：" + (cellList.Count / 6).ToString() + "欄", -10, TORSALIONodeHelper.getTableNum(tabNode));
                        result.Add(RI);
                    }
                    break;
                case "q01c05-05":
                    TORSALIONode tabNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tabNode2 == null)
                    {
                        // A missing table is charged as 157 lost characters at -3 each, -471 in
                        // total, and the case ends.
                        ResultInfo RI = new ResultInfo("找不到表格，遺失157個字", -3 * 157, "");
                        result.Add(RI); return result;
                    }

                    // Only the cell text is compared here, for 21 cells. The merged continuation
                    // cells (3, 1), (4, 1) and (6, 1) are skipped, since they carry no text of
                    // their own. Each wrong cell costs -10.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 1, 1, -10, "text=時間"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 1, 2, -10, "text=研討會名稱"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 1, 3, -10, "text=負責人"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 1, 4, -10, "text=洽詢電話"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 2, 1, -10, "text=5月"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 2, 2, -10, "text=地理資訊系統入門"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 2, 3, -10, "text=王明德"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 2, 4, -10, "text=（02）555-0100"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 3, 2, -10, "text=GIS輸入輸出技術理論架構"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 3, 3, -10, "text=林志豪"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 3, 4, -10, "text=（02）555-0100"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 4, 2, -10, "text=GIS輸入工具介紹"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 4, 3, -10, "text=黃信宏"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 4, 4, -10, "text=（02）555-0100"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 5, 1, -10, "text=6月"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 5, 2, -10, "text=GIS資料管理與應用系統開發"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 5, 3, -10, "text=吳俊賢"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 5, 4, -10, "text=（02）555-0100"));

                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 6, 2, -10, "text=GIS資料管理與應用系統開發工具介紹"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 6, 3, -10, "text=鄭家瑋"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tabNode2, 6, 4, -10, "text=（02）555-0100"));
                    break;
            }
            return result;
        }
    }
}
