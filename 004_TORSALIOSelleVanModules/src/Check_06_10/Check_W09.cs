/*
 * Grades a submitted word-processor document against the expected layout for exercise group nine.
 * Check picks one of four private graders by the first six characters of the step id, and that
 * grader switches on the full lowercased id to run a single item. Most items search the body tree
 * passed in as StartNode. Some items read the header, footer or styles part straight from the
 * folder in TORSALIONodeHelper.filePath, and one reads TORSALIONodeHelper.StepId, so that shared
 * helper state must be set for the current document before any call. Every item returns a list of
 * ResultInfo findings, each with a message, a score (negative in every failure branch written
 * here) and a location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Web;
using System.IO;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Holds only static graders and no fields, so the only state shared between calls is what
    /// TORSALIONodeHelper keeps, such as filePath and StepId.
    /// </summary>
    public class Check_W09
    {
        /// <summary>
        /// Picks a grader from the first six characters of the lowercased id: "Q09C03-07" becomes
        /// "q09c03", goes to q09c03, and that grader then matches the whole lowercased id
        /// "q09c03-07". An id shorter than six characters makes Substring throw
        /// ArgumentOutOfRangeException, and a null id throws NullReferenceException. StartNode is
        /// passed through unchanged as the root that the graders search.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q09c02": return q09c02(StepDetailQuestionID, StartNode);
                case "q09c03": return q09c03(StepDetailQuestionID, StartNode);
                case "q09c04": return q09c04(StepDetailQuestionID, StartNode);
                case "q09c05": return q09c05(StepDetailQuestionID, StartNode);
            }

            // Reached only when the prefix matches no case. A group-nine prefix not listed above,
            // such as q09c01, therefore yields an empty list rather than an error.
            return result;
        }

        /// <summary>
        /// Header and footer checks. The id is lower-cased before it is compared, like in the other
        /// groups.
        /// </summary>
        private static List<ResultInfo> q09c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            #region 3 Items
            // Matching uses the full lowercased id, so an id with a known prefix but an unknown
            // suffix, such as q09c02-04, hits no case and ends with an empty list.
            switch (scriptId.ToLower())
            {
                case "q09c02-01":
                    #region 頁尾與頁首檢查
                    // 比對頁尾與頁首字型
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // Each part path is filePath plus a backslash-separated relative path.
                        // getNode is given the expected root element name, and a null return is
                        // handled like an absent file.
                        TORSALIONode rootFooter = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        // Every failure branch in this item returns at once, so it produces at
                        // most one entry. Because the footer is checked before the header and
                        // header fonts before footer fonts, that order decides which single
                        // message is shown when several things are wrong.
                        if (rootFooter == null)
                        {
                            ResultInfo rit = new ResultInfo();
                            // TotalScores carries the deduction, and location names the part the
                            // finding concerns. The object initialiser style here is equivalent to
                            // the three-argument constructor used in later items.
                            rit.TotalScores = -10;
                            rit.location = "footer";
                            rit.ErrMsg = "找不到頁尾";
                            result.Add(rit);
                            return result;
                        }

                        TORSALIONode rootHeader = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (rootHeader == null)
                        {
                            ResultInfo rit = new ResultInfo();
                            rit.TotalScores = -10;
                            rit.location = "header";
                            rit.ErrMsg = "找不到頁首";
                            result.Add(rit);
                            return result;
                        }

                        // The Latin (w:ascii) and East Asian (w:eastAsia) font settings must both
                        // pass at size 10. Because || short-circuits, the East Asian check is
                        // skipped once the Latin one fails. The expected East Asian value is two
                        // font names joined by &, handed to CheckFont as one string.
                        if (!TORSALIONodeHelper.CheckFont(rootHeader, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(rootHeader, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo rit = new ResultInfo();
                            rit.TotalScores = -10;
                            rit.location = "header";
                            rit.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(rit);
                            return result;
                        }

                        if (!TORSALIONodeHelper.CheckFont(rootFooter, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(rootFooter, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo rit = new ResultInfo();
                            rit.TotalScores = -10;
                            rit.location = "footer";
                            rit.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(rit);
                            return result;
                        }
                    }
                    else
                    {
                        // Reached when either part file is absent, so a missing header file alone
                        // is also reported with location footer and the footer message.
                        ResultInfo rit = new ResultInfo();
                        rit.TotalScores = -10;
                        rit.location = "footer";
                        rit.ErrMsg = "找不到頁尾";
                        result.Add(rit);
                        return result;
                    }
                    #endregion
                    // Reaching break means every check passed, and the empty list goes to the
                    // shared return.
                    break;

                case "q09c02-02":
                    #region 頁首
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // header is used only for the null test. The three position checks below
                        // receive enums and no node, so what they inspect is located by the helper
                        // itself.
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (header == null)
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "header";
                            ri.ErrMsg = "找不到頁首資料";
                            result.Add(ri);
                            return result;
                        }
                        else
                        {
                            // Unlike the font item, these checks do not return early. Each failing
                            // slot adds its own -10 entry, so a header with all three slots wrong
                            // yields three entries totalling -30. The constructor arguments are
                            // message, score and location, with an empty location when no
                            // paragraph applies.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                result.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                result.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }

                            // Only the date check takes a fourth argument, DateType.Type5, which
                            // selects the accepted date pattern.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type5))
                            {
                                result.Add(new ResultInfo("日期格式不正確", -10, ""));
                            }
                        }
                    }
                    else
                    {
                        // A missing header file returns one -10 entry before any position is
                        // checked.
                        ResultInfo ri = new ResultInfo();
                        ri.TotalScores = -10;
                        ri.location = "header";
                        ri.ErrMsg = "找不到頁首";
                        result.Add(ri);
                        return result;
                    }
                    #endregion
                    break;

                case "q09c02-03":
                    #region 頁尾
                    // Same shape as the header item: an absent file or a null w:ftr root returns
                    // one -10 entry. Otherwise the left and right footer slots are checked
                    // independently, so up to two entries totalling -20 can result.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            ResultInfo ri = new ResultInfo();
                            ri.TotalScores = -10;
                            ri.location = "footer";
                            ri.ErrMsg = "找不到頁尾";
                            result.Add(ri);
                            return result;
                        }
                        else
                        {
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                result.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            }

                            // PageNumType.Type1 selects the page-number pattern that the message
                            // spells out.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            {
                                result.Add(new ResultInfo("【頁碼】不正確，應為：第x頁", -10, ""));
                            }
                        }
                    }
                    else
                    {
                        ResultInfo ri = new ResultInfo();
                        ri.TotalScores = -10;
                        ri.location = "footer";
                        ri.ErrMsg = "找不到頁尾";
                        result.Add(ri);
                        return result;
                    }
                    #endregion
                    break;

            }
            #endregion

            return result;
        }

        /// <summary>
        /// Grades fifteen body items, each keyed by its full lowercased id. Most items find a
        /// paragraph by its exact reference text, pass it to a TORSALIONodeHelper check, and append
        /// that check's findings to result through mergeResultList. Some cases return inside the
        /// switch and the rest break to the shared return; the caller gets result either way.
        /// </summary>
        private static List<ResultInfo> q09c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            #region 15 Items
            switch (scriptId.ToLower())
            {
                case "q09c03-01":
                    #region 檢查字型與大小
                    // 搜尋第一段之字型
                    ResultInfo ri01 = TORSALIONodeHelper.checkParagraphFont(rootNode, 
                        "隨著個人電腦的處理速度進步神速，個人電腦已經足以做為通訊工具，只要具備一台數據機，電腦就可以透過電信網路與遠端連線。而網際網路的興起，藉由網網相連的方式，我們可以很容易地透過網際網路來連接到世界各個角落。個人電腦具備通訊能力加上網際網路就能輕易連接世界各地的特性，開啟了一個新的應用領域，即網路電信。事實上，用電腦來傳送或接收傳真的技術早就發展出來了，但是並沒有為電信產業帶來很大的影響，原因很簡單，因為電腦只是取代了傳真機，基本上兩端還是透過電信網路來傳送傳真，對使用者而言並沒有明顯的好處，而且對不熟悉電腦的人而言，他一定認為還是原來的傳真機好用。然而網際網路的出現還是對電信服務產生了重大的影響，有人開始考慮透過網際網路來省去原本昂貴的長途通信費用，結合之前電腦已經發展出來的通訊技術，使得這個構想成為可行。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    // The ResultInfo is added whether or not the paragraph passed, so this item
                    // always yields exactly eight entries, one per reference paragraph. Pass or
                    // fail is carried by each entry's own score. Every call passes the full
                    // paragraph text, the East Asian attribute name, the expected font, size 12
                    // and a penalty of -5.
                    result.Add(ri01);

                    // 搜尋第二段之字型
                    ResultInfo ri02 = TORSALIONodeHelper.checkParagraphFont(rootNode, 
                        "在網路上提供的電信服務可以依其性質分成兩類：非即時性〈Non-Realtime〉和即時性〈Realtime〉。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri02);

                    // 搜尋第三段之字型
                    ResultInfo ri03 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置〈電話、傳真機〉的人，也能輕易地跟使用電腦的使用者溝通。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri03);

                    // 搜尋第四段之字型
                    ResultInfo ri04 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "由以上新的溝通模式可以發現網路正走向整合的趨勢，包括有線電視網路都將整合成為單一網路，而分別屬於不同網路的通訊服務其交集區域將越來越大，使用者不會再感受到不同的服務是分屬於不同的網路，所有的服務都是由一個單一網路所提供，不會有溝通上的問題。", 
                        "w:eastAsia", "標楷體", 12, -5);
                    // Only this fourth paragraph expects a different East Asian font from the
                    // other seven.
                    result.Add(ri04);

                    // 搜尋第五段之字型
                    ResultInfo ri05 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "近來許多原本各自在不同網路提供服務的企業，都感受到將來三大網路必定走向整合的趨勢，紛紛透過聯合、兼併等策略來跨足這三大市場，希望將來能透過單一網路來提供所有的服務，以因應消費者對這種整合式服務所衍生的需求，因此許多通路商也開始建立所謂3C的據點。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri05);

                    // 搜尋第六段之字型
                    ResultInfo ri06 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。因此，企業通訊家提供了以下的二大服務：", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri06);

                    // 搜尋第七段之字型
                    ResultInfo ri07 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "壹、電子郵件傳真服務：允許BBS/Web使用者以E-Mail的方式傳送訊息到遠端的傳真機。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri07);

                    // 搜尋第八段之字型
                    ResultInfo ri08 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "貳、電子郵件傳呼服務：允許BBS/Web使用者以E-Mail的方式呼叫遠端的呼叫器。", 
                        "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(ri08);
                    #endregion
                    break;
                case "q09c03-02":
                    #region 檢查英文字型
                    // The table lookup is only a guard. If no w:tbl exists anywhere under
                    // rootNode, the item stops with one -10 entry even though it grades paragraph
                    // fonts.
                    TORSALIONode curNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

                    if (curNode == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到段落", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    // FindAll over rootNode.subnodes sees only direct children, so paragraphs
                    // inside table cells or other containers are not examined by this item.
                    List<TORSALIONode> pList = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));

                    // Paragraphs that IsSimiliar judges close to this reference text are left out
                    // of this check; q09c03-08 grades that paragraph's fonts on its own.
                    string word = "Internet Phone的出現可以說是真正開始讓人感受到網際網路也可以提供原本通信網路的服務，而且成本低廉。比如在學術網路上的兩個使用者只要透過兩台連接於網際網路的電腦就可以進行交談，不論相隔多遠都只要付市內電話的錢即可，如果電腦是直接連上網際網路，而不是撥接上網，則連一毛錢都不用付，想聊多久就聊多久！這種利用分封技術為基礎的網路電話目前雖受限於頻寬的不足而影響語音的品質，但是網路技術的進步終將會克服這項瓶頸。目前許多廠商已看好這個新興的市場，而紛紛投入發展網路電信的相關技術。";

                    for (int i = 0; i < pList.Count; i++)
                    {
                        string pText = TORSALIONodeHelper.getNodeText(pList[i]);

                        // Also skipped are empty paragraphs and any paragraph whose text contains
                        // the group-title marker 題組.
                        if (!pText.Contains("題組") && pText != "" && !TORSALIONodeHelper.IsSimiliar(pText, word))
                        {
                            // A paragraph moves on to the second test if the East Asian flag is
                            // false, or if either the Latin-font flag or the size flag is false.
                            // Only a paragraph with all three flags true is passed over here.
                            FontError fe01 = TORSALIONodeHelper.CheckRunOneFont(pList[i], "w:ascii", "Arial", 12);

                            if (!fe01.IsChineseFontCorrect || !(fe01.IsEnglishFontCorrect && fe01.IsFontSizeCorrent))
                            {
                                // A paragraph containing the table caption words is exempt, and
                                // the inner condition repeats the same exemption.
                                if (!TORSALIONodeHelper.getNodeText(pList[i]).Contains("硬碟機發展歷程"))
                                {
                                    // Throughout this file, an empty string from NewCheckFont
                                    // means no problem was found. Only a non-empty result here
                                    // costs -5.
                                    if (TORSALIONodeHelper.NewCheckFont(pList[i], "w:ascii", "Arial", 12).Length > 0 && !TORSALIONodeHelper.getNodeText(pList[i]).Contains("硬碟機發展歷程"))
                                    {
                                        string s = pText;
                                        // The message quotes at most the first 17 characters of
                                        // the paragraph. A 40-character paragraph shows characters
                                        // 0 to 16 followed by an ellipsis, and a 10-character one
                                        // shows all 10. getParagraphNum supplies the location.
                                        ResultInfo ri = new ResultInfo("【" + s.Substring(0, Math.Min(17, s.Length)) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(pList[i]));
                                        result.Add(ri);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    break;

                case "q09c03-03": //檢查第一段（第一段格式不是數數學位）
                    #region 檢查各段落格式
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "隨著個人電腦的處理速度進步神速，個人電腦已經足以做為通訊工具，只要具備一台數據機，電腦就可以透過電信網路與遠端連線。而網際網路的興起，藉由網網相連的方式，我們可以很容易地透過網際網路來連接到世界各個角落。個人電腦具備通訊能力加上網際網路就能輕易連接世界各地的特性，開啟了一個新的應用領域，即網路電信。事實上，用電腦來傳送或接收傳真的技術早就發展出來了，但是並沒有為電信產業帶來很大的影響，原因很簡單，因為電腦只是取代了傳真機，基本上兩端還是透過電信網路來傳送傳真，對使用者而言並沒有明顯的好處，而且對不熟悉電腦的人而言，他一定認為還是原來的傳真機好用。然而網際網路的出現還是對電信服務產生了重大的影響，有人開始考慮透過網際網路來省去原本昂貴的長途通信費用，結合之前電腦已經發展出來的通訊技術，使得這個構想成為可行。", 
                        -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第二段（第二段格式不是數數學位）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "在網路上提供的電信服務可以依其性質分成兩類：非即時性〈Non-Realtime〉和即時性〈Realtime〉。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。", 
                        -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第三段（第三段格式不是數數學位）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置〈電話、傳真機〉的人，也能輕易地跟使用電腦的使用者溝通。", 
                        -10, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第四段
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "由以上新的溝通模式可以發現網路正走向整合的趨勢，包括有線電視網路都將整合成為單一網路，而分別屬於不同網路的通訊服務其交集區域將越來越大，使用者不會再感受到不同的服務是分屬於不同的網路，所有的服務都是由一個單一網路所提供，不會有溝通上的問題。", 
                        -10, new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第五段（第五段格式不是數數學位）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "近來許多原本各自在不同網路提供服務的企業，都感受到將來三大網路必定走向整合的趨勢，紛紛透過聯合、兼併等策略來跨足這三大市場，希望將來能透過單一網路來提供所有的服務，以因應消費者對這種整合式服務所衍生的需求，因此許多通路商也開始建立所謂3C的據點。", 
                        -10, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第六段（表格前的文字）（第六段格式錯誤）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "表一\u3000硬碟機發展歷程", -10, new string[] { "noleft", "noright", "nohanging", "nounderline", "noitalic", "charborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第七段（第七段格式錯誤）
                    ParaSourceData psd07 = TORSALIONodeHelper.SearchParagraph(rootNode, "因此，企業通訊家提供了以下的二大服務：", true);
                    // The seventh paragraph is checked by hand instead of through
                    // checkParagraphFormat. The overload taking true returns a ParaSourceData
                    // whose ParaNode is the matched paragraph and whose wtStart and wtEnd serve as
                    // run indices below. A null result gives one -5 entry and skips the indent and
                    // underline checks.
                    if (psd07 == null)
                    {
                        ResultInfo ri = new ResultInfo("【因此，企業通訊家提供了以下的二大服務...】段落格式不正確，找不到段落", -5, "");
                        result.Add(ri);
                    }
                    else
                    {
                        // The first-line indent must appear as w:firstLineChars equal to the text
                        // "200" on a w:ind node. OOXML counts this attribute in hundredths of a
                        // character, which makes it the two characters the message asks for. An
                        // indent given in other units fails.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(psd07.ParaNode, "w:ind", "w:firstLineChars", "200") == null)
                        {
                            ResultInfo ri = new ResultInfo("【因此，企業通訊家提供了以下的二大服務...】段落應設定首行縮排2字元", -5, "");
                            result.Add(ri);
                        }

                        // nodeList01 holds the paragraph's w:r runs at any depth, in document
                        // order.
                        List<TORSALIONode> nodeList01 = TORSALIONodeHelper.SearchNodesByName(psd07.ParaNode, "w:r");
                        // Runs from wtStart up to, but not including, wtEnd are tested. Each run
                        // with no w:u child adds its own -5, so three plain runs cost -15 through
                        // three identical messages. If wtEnd is larger than the run count, the
                        // list indexer throws ArgumentOutOfRangeException.
                        for (int i = psd07.wtStart; i < psd07.wtEnd; i++)
                        {
                            if (TORSALIONodeHelper.SearchNodeByName(nodeList01[i], "w:u") == null) // 尋找下底線
                            {
                                ResultInfo ri = new ResultInfo("【因此，企業通訊家提供了以下的二大服務...】段落格式不正確，應為：底線", -5, "");
                                result.Add(ri);
                            }
                        }
                    }

                    // 檢查第八段（第八段格式錯誤）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "壹、電子郵件傳真服務：允許BBS/Web使用者以E-Mail的方式傳送訊息到遠端的傳真機。", 
                        -5, new string[] { "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // 檢查第九段（第九段格式錯誤）
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "貳、電子郵件傳呼服務：允許BBS/Web使用者以E-Mail的方式呼叫遠端的呼叫器。", 
                        -5, new string[] { "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    #endregion
                    // The eighth and ninth paragraphs carry no indent tokens in this item; their
                    // indents are graded in q09c03-15.
                    break;

                case "q09c03-04":
                    #region 檢查段落數
                    // 檢查段落數
                    List<TORSALIONode> pParaList = new List<TORSALIONode>();

                    // Only direct w:p children of rootNode are collected, so paragraphs inside
                    // table cells are not counted.
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            pParaList.Add(rootNode.subnodes[i]);
                        }
                    }

                    int count = 0;
                    int pItems = 0;
                    int TableItems = 0;
                    int pTextItems = 0;

                    for (int i = 0; i < pParaList.Count; i++)
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(pParaList[i]);
                        // A paragraph counts when its trimmed text is non-empty and does not
                        // contain 題組. Blank spacer paragraphs and the title paragraph are
                        // therefore excluded.
                        if (nodeText.Trim() != "" && !nodeText.Contains("題組"))
                        {
                            count++;
                        }
                    }
                    // The accepted counts are exactly 9 or 10. For example, 11 non-blank
                    // paragraphs add one -10 entry.
                    if (count != 10 && count != 9)
                    {
                        ResultInfo ri = new ResultInfo("【段落數不正確】，應為：7個段落", -10, "");
                        result.Add(ri);
                    }

                    // 檢查表格數
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        // This table count runs only when the shared StepId, upper-cased, does not
                        // contain C01, so it depends on StepId having been set for the current
                        // step. When it runs, exactly one w:tbl at any depth is required, and the
                        // message reports the actual count.
                        List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tables.Count != 1)
                        {
                            ResultInfo ri = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tables.Count + "個表格", -10, "");
                            result.Add(ri);
                        }
                    }

                    // 檢查圖片數
                    List<TORSALIONode> graphics = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    // Pictures are counted by a:graphic elements at any depth. Zero pictures and
                    // two pictures both cost -10, and the message gives the actual number.
                    if (graphics.Count != 1)
                    {
                        ResultInfo ri = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + graphics.Count + "張圖片", -10, "");
                        result.Add(ri);
                    }

                    // Returns directly. The three counts are independent, so up to three -10
                    // entries, totalling -30, can result.
                    return result;
                    #endregion

                case "q09c03-05":
                    #region 檢查 參考答案 須符合題組九之標題設定
                    int IndentationError = 0; // 錯誤的符號計算權重
                    // This SearchParagraph overload takes an array of fragments and returns the
                    // paragraph node itself. A missing title costs -21, which is -3 for each of
                    // the seven characters of the expected title text compared below.
                    TORSALIONode sdp = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });

                    if (sdp == null)
                    {
                        ResultInfo ri = new ResultInfo("標題應為【題組九\u3000參考答案】", -21, "");
                        result.Add(ri);
                    }
                    else
                    {
                        // The title is rebuilt by joining the value of every w:t in the paragraph,
                        // so text split across several runs is compared as one string.
                        List<TORSALIONode> tList = TORSALIONodeHelper.SearchNodesByName(sdp, "w:t"); // 搜尋w:t
                        string theTitle = "";

                        for (int i = 0; i < tList.Count; i++)
                        {
                            theTitle += tList[i].value;
                        }

                        // Only the TotalScores of compareText is used; it is turned into an error
                        // count by taking its absolute value and dividing by 3. For example, -9
                        // gives 3. Integer division drops any remainder, so -10 would also give 3.
                        IndentationError = Math.Abs(TORSALIONodeHelper.compareText(theTitle, "題組九參考答案", -3).TotalScores) / 3;
                        if (IndentationError > 0)
                        {
                            // Once any character differs, the deduction is the number of errors ×
                            // 3. Two wrong characters cost -6.
                            ResultInfo ri = new ResultInfo("標題應為【題組九\u3000參考答案】", -IndentationError * 3, TORSALIONodeHelper.getParagraphNum(sdp));
                            result.Add(ri);
                        }
                    }
                    #endregion
                    break;

                case "q09c03-06":
                    #region 檢查【題組九 參考答案】之標題格式
                    // 檢查【題組九 參考答案】之標題格式
                    int IndentationError1 = 0; // 錯誤的符號計算權重
                    // Finds the title by the same 題組 fragment as the previous item. If it is
                    // absent, the item returns one -10 entry and skips both the font and the
                    // format checks.
                    TORSALIONode sdp1 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });

                    if (sdp1 == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到【題組九\u3000參考答案】", -10, "");
                        result.Add(ri);
                        return result;
                    }
                    else
                    {

                        // This is the two-stage font test used across this file: CheckFont runs
                        // first, and only if it fails is NewCheckFont asked. A non-empty answer
                        // from NewCheckFont adds the -10 entry for the size-16 title font.
                        if (!TORSALIONodeHelper.CheckFont(sdp1, "w:eastAsia", "細明體&新細明體", 16))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(sdp1, "w:eastAsia", "細明體&新細明體", 16).Length > 0)
                            {
                                result.Add(new ResultInfo("標題【題組九\u3000參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(sdp1)));
                            }
                        }

                        // 檢查 【題組九 參考答案】 不等於數數學位之格式 
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                            "題組九", -10, new string[] { "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "charborder", "charshad", "noparaborder", "noparashd" }));
                    }
                    // The format check finds the title again through checkParagraphFormat using
                    // only the text 題組九. The token list asks for jc=center and keeps charborder
                    // and charshad without the no prefix, while noparaborder and noparashd keep
                    // it.
                    return result;
                    #endregion

                case "q09c03-07":
                    #region 進行文字精確度檢查
                    int IndentationError2 = 0;
                    string pWord = "Internet Phone的出現可以說是真正開始讓人感受到網際網路也可以提供原本通信網路的服務，而且成本低廉。比如在學術網路上的兩個使用者只要透過兩台連接於網際網路的電腦就可以進行交談，不論相隔多遠都只要付市內電話的錢即可，如果電腦是直接連上網際網路，而不是撥接上網，則連一毛錢都不用付，想聊多久就聊多久！這種利用分封技術為基礎的網路電話目前雖受限於頻寬的不足而影響語音的品質，但是網路技術的進步終將會克服這項瓶頸。目前許多廠商已看好這個新興的市場，而紛紛投入發展網路電信的相關技術。";
                    // The paragraph is located through ten fragments of the reference text, while
                    // pWord, the whole text, is what gets scored.
                    TORSALIONode paraNode07 =  TORSALIONodeHelper.SearchParagraph(rootNode, new string[] {
                        "Internet Phone的出現可以說是真正開始讓人","感受到網際網路也可以提供原本通信網路的服務，",
                        "而且成本低廉。比如在學術網路上的兩個使用者只","要透過兩台連接於網際網路的電腦就可以進行交談，不論相",
                        "隔多遠都只要付市內電話的錢即可，如果電腦是直接連上","網際網路，而不是撥接上網，則連一毛錢都不用付，想聊",
                        "多久就聊多久！這種利用分封技術為基礎的網路電話目前雖","受限於頻寬的不足而影響語音的品質，但是網路技術的進步終",
                        "將會克服這項瓶頸。目前許多廠商已看好這個新興的市場","，而紛紛投入發展網路電信的相關技術。"});

                    // A missing paragraph costs 3 points per reference character: a 100-character
                    // reference would give -300. This matches the -3 per character passed to
                    // compareText below.
                    if (paraNode07 == null)
                    {
                        ResultInfo ri = new ResultInfo("【Internet Phone的出現可以說是真正開始讓人感受到網際網路...】找不到段落", -pWord.Length * 3, "");
                        result.Add(ri);
                    }
                    else
                    {
                        string theText = TORSALIONodeHelper.getNodeText(paraNode07);
                        // A null paragraph text is charged the same way as a missing paragraph.
                        if (theText == null)
                        {
                            ResultInfo ri = new ResultInfo("【Internet Phone的出現可以說是真正開始讓人感受到網際網路...】找不到段落", -pWord.Length * 3, "");
                            result.Add(ri);
                        }
                        else
                        {
                            // The entry compareText builds from the node, the reference and -3 per
                            // difference is added whether or not any difference was found.
                            result.Add(TORSALIONodeHelper.compareText(paraNode07, pWord, -3));
                        }
                    }

                    // 檢查全形符號（含有多餘的【或】符號）
                    List<TORSALIONode> pTagList1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    // Every w:p at any depth, including paragraphs in table cells, is scanned for
                    // leftover full-width brackets 【 and 】.
                    for (int i = 0; i < pTagList1.Count; i++)
                    {
                        string theText1 = "";
                        for (int j = 0; j < pTagList1[i].subnodes.Count; j++)
                        {
                            // SearchNodeByName returns a single node, so each direct child of the
                            // paragraph contributes at most one w:t value to the text being
                            // scanned.
                            TORSALIONode wwtNode = TORSALIONodeHelper.SearchNodeByName(pTagList1[i].subnodes[j], "w:t");

                            if (wwtNode != null)
                            {
                                theText1 += wwtNode.value;
                            }
                        }

                        for (int r = 0; r < theText1.Length; r++)
                        {
                            // Each bracket costs 3, and the total runs across the whole document.
                            // For example, one 【…】 pair in one paragraph and a stray 】 in another
                            // gives -9, which is reported as a single entry.
                            if (theText1.Substring(r, 1) == "【" || theText1.Substring(r, 1) == "】")
                            {
                                IndentationError2 = IndentationError2 - 3;
                            }
                        }
                    }

                    if (IndentationError2 < 0)
                    {
                        ResultInfo ri = new ResultInfo("未刪除【或】符號", IndentationError2, "");
                        result.Add(ri);
                    }
                    return result;
                    #endregion

                case "q09c03-08":
                    #region 進行字型檢查
                    int IndentationError3 = 0;

                    // Located with its own set of ten fragments of the same paragraph that
                    // q09c03-07 scores for accuracy.
                    TORSALIONode psd08 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] {
                        "Internet Phone的出現可以說是真正", "開始讓人感受到網際網路也可以提供原本通信網路" ,
                        "的服務，而且成本低廉。比如在學術網路上", "的兩個使用者只要透過兩台連接於網際網路的",
                        "電腦就可以進行交談，不論相隔多遠都只要付市內", "電話的錢即可，如果電腦是直接連上網際網路，而不是撥接上網",
                        "，則連一毛錢都不用付，想聊多久就聊多久！這種", "利用分封技術為基礎的網路電話目前雖受限於頻寬的不",
                        "足而影響語音的品質，但是網路技術的進步終將會克服這項瓶頸。目前", "許多廠商已看好這個新興的市場，而紛紛投入發展網路電信的相關技術。"});

                    if (psd08 == null)
                    {
                        ResultInfo ri = new ResultInfo("【Internet Phone的出現可以說是真正開始...】找不到段落", -10, "");
                        result.Add(ri);
                    }
                    else
                    {
                        // The two NewCheckFont results are read as free text. In the East Asian
                        // result, 中文 flags the font; in the Latin result, 英文 flags the font and 大小
                        // flags the size. The East Asian result's size wording is never consulted.
                        string chFont = TORSALIONodeHelper.NewCheckFont(psd08, "w:eastAsia", "標楷體", 12);
                        string enFont = TORSALIONodeHelper.NewCheckFont(psd08, "w:ascii", "Arial", 12);
                        string msg = "";

                        // The prefix quoting the paragraph is set whenever either result is
                        // non-empty. If a result is non-empty but contains none of the keywords,
                        // msg is just the prefix and still yields a -10 entry.
                        if (chFont.Length > 0 || enFont.Length > 0)
                        {
                            msg = "【Internet Phone的出現可以說是真正開始...】";
                        }

                        if (chFont.Contains("中文"))
                        {
                            msg += "中文字型應為標楷體";
                        }

                        if (enFont.Contains("英文"))
                        {
                            // The separator is chosen by whether msg still ends with the closing
                            // bracket of the prefix. The first appended part follows the bracket
                            // directly, and later parts get a full-width comma. For example, a
                            // wrong Latin font plus a wrong size gives prefix, font text, comma,
                            // size text.
                            msg += (msg.Substring(msg.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial");
                        }

                        if (enFont.Contains("大小"))
                        {
                            msg += (msg.Substring(msg.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點");
                        }

                        if (msg.Length > 0)
                        {
                            // All problems found here are combined into one -10 entry, however
                            // many there are.
                            ResultInfo ri = new ResultInfo(msg, -10, TORSALIONodeHelper.getParagraphNum(psd08));
                            result.Add(ri);
                        }
                    }
                    return result;
                    #endregion

                case "q09c03-09":
                    #region 數字檢查
                    // 檢查是否仍有半形括號
                    int IndentationError4 = 0;
                    List<TORSALIONode> pTagList2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    // Paragraphs at any depth are scanned in document order. The running total is
                    // never reset between paragraphs.
                    for (int i = 0; i < pTagList2.Count; i++)
                    {
                        string theText2 = "";
                        for (int j = 0; j < pTagList2[i].subnodes.Count; j++)
                        {
                            TORSALIONode wwtNode = TORSALIONodeHelper.SearchNodeByName(pTagList2[i].subnodes[j], "w:t");

                            if (wwtNode != null)
                            {
                                theText2 += wwtNode.value;
                            }
                        }

                        for (int r = 0; r < theText2.Length; r++)
                        {
                            if (theText2.Substring(r, 1) == "(" || theText2.Substring(r, 1) == ")")
                            {
                                // Each half-width parenthesis costs 10. For example, a paragraph
                                // containing (x) brings the total to -20.
                                IndentationError4 = IndentationError4 - 10;
                            }
                        }

                        if (IndentationError4 < 0)
                        {
                            ResultInfo ri09 = new ResultInfo("所有半形 () 應取代為全形（）", IndentationError4, TORSALIONodeHelper.getParagraphNum(pTagList2[i]));
                            result.Add(ri09);
                            // The scan stops at the first paragraph where the total has gone
                            // negative. Only one entry results, it names that paragraph, and
                            // parentheses in later paragraphs are never counted.
                            break;
                        }
                    }
                    return result;
                    #endregion

                case "q09c03-10":
                    #region 檢查段落間空白列
                    TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

                    // Without a table the item stops with one -10 entry before any spacing is
                    // examined.
                    if (tblNode == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到段落", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    bool IsDefaultLineChar = false;
                    // styles.xml is read to see whether the document's default paragraph
                    // properties already set w:spacing with w:line equal to "360". If they do,
                    // blank paragraphs that set no w:line of their own inherit that default and
                    // are accepted.
                    TORSALIONode sNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (sNode != null)
                    {
                        TORSALIONode dNode = TORSALIONodeHelper.SearchNodeByName(sNode, "w:pPrDefault");
                        if (dNode != null)
                        {
                            TORSALIONode spacingNode = TORSALIONodeHelper.SearchNodeByAttrVal(dNode, "w:spacing", "w:line", "360");
                            if (spacingNode != null)
                                IsDefaultLineChar = true;
                        }
                    }

                    // 檢查所有的 p tag 
                    List<TORSALIONode> pTagList = new List<TORSALIONode>();

                    // 檢查所有的 p tag 
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            pTagList.Add(rootNode.subnodes[i]);
                        }
                    }

                    // 檢查 p tag 間行距
                    for (int i = 0; i < pTagList.Count; i++)
                    {
                        bool IsblankLine = false;
                        bool rPrSz22 = false;
                        string PrePara = "";
                        string NextPara = "";

                        // Neighbour text is filled only for indices 1 through Count-3. For the
                        // first paragraph and the last two, PrePara and NextPara stay empty, so a
                        // blank paragraph in those positions is never flagged.
                        if (i > 0 && i < pTagList.Count - 2)
                        {
                            PrePara = TORSALIONodeHelper.getNodeText(pTagList[i - 1]).Trim();
                            NextPara = TORSALIONodeHelper.getNodeText(pTagList[i + 1]).Trim();                            
                        }

                        if (TORSALIONodeHelper.getNodeText(pTagList[i]).Trim() == "")
                        {
                            // Only a blank paragraph standing between two non-blank ones is
                            // examined.
                            if (PrePara != "" && NextPara != "")
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(pTagList[i], "w:spacing", "w:line", "360") == null)
                                {
                                    // The blank paragraph fails when it lacks w:line="360" and
                                    // either sets some other w:line itself or the styles default
                                    // is not 360. With a default of 360, a blank paragraph with no
                                    // spacing passes; one with w:line="240" fails either way.
                                    if (TORSALIONodeHelper.SearchAttrByAttrName(pTagList[i], "w:spacing", "w:line") != null || !IsDefaultLineChar)
                                    {
                                        ResultInfo ri = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(pTagList[i]));
                                        result.Add(ri);
                                        // The loop stops at the first offending blank paragraph,
                                        // so this item adds at most one -10 entry.
                                        break;
                                    }
                                }
 
                            }
                        
                        }
                    }
                    return result;
                    #endregion

                case "q09c03-11":
                    #region 檢查頁面框線
                    // Uses the first w:pgBorders found anywhere. All four sides must carry
                    // w:val="double"; a missing side, or a side with any other style, gives the
                    // same single -10 entry as having no borders at all.
                    TORSALIONode bordersNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:pgBorders");

                    if (bordersNode == null)
                    {
                        result.Add(new ResultInfo("頁面未加雙框線", -10, ""));
                    }
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(bordersNode, "w:top", "w:val", "double") == null ||
                            TORSALIONodeHelper.SearchNodeByAttrVal(bordersNode, "w:left", "w:val", "double") == null ||
                            TORSALIONodeHelper.SearchNodeByAttrVal(bordersNode, "w:bottom", "w:val", "double") == null ||
                            TORSALIONodeHelper.SearchNodeByAttrVal(bordersNode, "w:right", "w:val", "double") == null)
                        {
                            result.Add(new ResultInfo("頁面未加雙框線", -10, ""));
                        }
                    }
                    #endregion
                    break;

                case "q09c03-12":
                    #region 檢查兩欄
                    TORSALIONode firstPara = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] {
                        "隨著個人電腦的處理速度進步神速，個人電腦已", "經足以做為通訊工具，只要具備一台數據",
                        "機，電腦就可以透過電信網路與遠端", "連線。而網際網路的興起，藉由網網相連的方式，我們",
                        "可以很容易地透過網際網路來連接到世界各個", "角落。個人電腦具備通訊能力加上網際網路就能輕",
                        "易連接世界各地的特性，開啟了一個新的應用領域，即", "網路電信。事實上，用電腦來傳送或接收傳真的技術早就發展出",
                        "來了，但是並沒有為電信產業帶來很大的影響，原因", "很簡單，因為電腦只是取代了傳真機，基本上兩端還是",
                        "透過電信網路來傳送傳真，對使用者而言並沒有明顯的好處，", "而且對不熟悉電腦的人而言，他一定認為還是原來的傳真機好用",
                        "。然而網際網路的出現還是對電信服務產生了重大的影響，", "有人開始考慮透過網際網路來省去原本昂貴的長途通信費用",
                        "，結合之前電腦已經發展出來的通訊技術，使得這個構想成為可行。"});

                    // Finds the first body paragraph by fragments; when it is missing the item
                    // returns one -10 entry without checking columns.
                    if (firstPara == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到第一段", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    // The two-column setting is searched anywhere under rootNode, not inside the
                    // paragraph found above. Any w:cols with w:num="2" in the document satisfies
                    // it, and firstPara only supplies the location.
                    TORSALIONode curNode01 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:cols", "w:num", "2");

                    if (curNode01 == null)
                    {
                        ResultInfo ri = new ResultInfo("第一段未分成兩欄", -10, TORSALIONodeHelper.getParagraphNum(firstPara));
                        result.Add(ri);
                    }
                    else
                    {
                        TORSALIOAttribute sp = curNode01.attributes.Find(curNode01.ByAttrName("w:space"));

                        if (sp == null)
                        {
                            ResultInfo ri = new ResultInfo("第一段欄間距不是2字元", -10, TORSALIONodeHelper.getParagraphNum(firstPara));
                            result.Add(ri);
                        }
                        else
                        {
                            // The column spacing passes within 5 of 480: 475 and 485 pass, 486
                            // fails. Non-numeric text in w:space makes Convert.ToInt32 throw
                            // FormatException.
                            if (Math.Abs(Convert.ToInt32(sp.value) - 480) > 5)
                            {
                                ResultInfo ri = new ResultInfo("第一段欄間距不是2字元", -10, TORSALIONodeHelper.getParagraphNum(firstPara));
                                result.Add(ri);
                            }
                        }

                        // The separator counts as present when a w:sep attribute exists, whatever
                        // its value. A missing spacing and a missing separator each add -10, for
                        // up to -20.
                        if (curNode01.attributes.Find(curNode01.ByAttrName("w:sep")) == null)
                        {
                            ResultInfo ri = new ResultInfo("第一段未加分隔線", -10, TORSALIONodeHelper.getParagraphNum(firstPara));
                            result.Add(ri);
                        }
                    }
                    return result;
                    #endregion

                case "q09c03-13":
                    #region 檢查 Internet Phone 段落縮排
                    // Asks the accuracy-graded paragraph for left, first-line and right indents,
                    // each with the value 2 in character units.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "Internet Phone的出現可以說是真正開始讓人感受到網際網路也可以提供原本通信網路的服務，而且成本低廉。比如在學術網路上的兩個使用者只要透過兩台連接於網際網路的電腦就可以進行交談，不論相隔多遠都只要付市內電話的錢即可，如果電腦是直接連上網際網路，而不是撥接上網，則連一毛錢都不用付，想聊多久就聊多久！這種利用分封技術為基礎的網路電話目前雖受限於頻寬的不足而影響語音的品質，但是網路技術的進步終將會克服這項瓶頸。目前許多廠商已看好這個新興的市場，而紛紛投入發展網路電信的相關技術。",
                        -10, new string[] { "leftchars=2", "firstlinechars=2", "rightchars=2" }));
                    #endregion
                    break;

                case "q09c03-14":
                    #region 檢查第五段框線與網底
                    // Only paragraph border and shading presence are graded here; the other
                    // formatting of this fifth paragraph is graded in q09c03-03.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "近來許多原本各自在不同網路提供服務的企業，都感受到將來三大網路必定走向整合的趨勢，紛紛透過聯合、兼併等策略來跨足這三大市場，希望將來能透過單一網路來提供所有的服務，以因應消費者對這種整合式服務所衍生的需求，因此許多通路商也開始建立所謂3C的據點。",
                        -10, new string[] { "paraborder", "parashd" }));
                    #endregion
                    break;

                case "q09c03-15":
                    #region 數數學位檢查
                    // 壹、電子郵件傳真服務：允許BBS/Web使用者以E-Mail的方式傳送訊息到遠端的傳真機。
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "壹、電子郵件傳真服務：允許BBS/Web使用者以E-Mail的方式傳送訊息到遠端的傳真機。", -10, new string[] { "leftchars=2", "rightchars=3", "hanging=2" }));
                    // 貳、電子郵件傳呼服務：允許BBS/Web使用者以E-Mail的方式呼叫遠端的呼叫器。
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                        "貳、電子郵件傳呼服務：允許BBS/Web使用者以E-Mail的方式呼叫遠端的呼叫器。", -5, new string[] { "leftchars=2", "rightchars=3", "hanging=2" }));
                    #endregion
                    break;
            }
            #endregion

            return result;
        }
        /// <summary>
        /// Grades the inserted picture. The first item checks wrap placement, size and position,
        /// and the second checks the picture outline. Both items return from inside their case.
        /// </summary>
        private static List<ResultInfo> q09c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            #region 2 Items
            switch (scriptId.ToLower())
            {
                case "q09c04-01":
                    // Fragments of the paragraph the picture must be anchored beside, passed to
                    // checkParagraphImagePosition. Each helper call in this item returns one
                    // ResultInfo that is added unconditionally, so the item always yields exactly
                    // five entries.
                    string[] p = new string[]{
                        "在網路上提供的電信服務可以依其性質分成兩類",
                        "：非即時性〈Non-Realtime〉和即時性〈Realtime〉。",
                        "非即時性的服務就如同傳真，對方並不需要立即接收到訊息",
                        "並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電",
                        "話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，",
                        "且真正具有實用性，尤其是對跨國的企業而言，所節省的",
                        "成本非常可觀。隨著頻寬的增加，相信即時性的服務很快",
                        "地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語",
                        "音抱有很大的期望而且深具信心，IBM、網景、",
                        "微軟等公司也都陸續發表了具有網路電話功能的軟體。"};

                    result.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, p, "圖形未以「文繞圖」插入第三段之左上側", -10));

                    // Width and height are checked for a vertical page, with 10 and 5 passed as
                    // the size argument and -10 as the penalty; units and comparison happen inside
                    // checkImageSize.
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 10, -10));
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 5, -10));

                    // Offset specs share a colon-separated shape: the word position, the kind
                    // posOffset, an anchor such as margin, page or column, then two numbers with
                    // the lower one first. For example, margin spans -0.2 to 0.4. One spec is
                    // listed for each anchor the helper may meet.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10,
                        "position:posOffset:margin:-0.2:0.4",
                        "position:posOffset:page:2.8:3.4",
                        "position:posOffset:column:-0.2:0.4",
                        "position:posOffset:character:-1.0:0.4",
                        "position:posOffset:leftMargin:2.8:3.4",
                        "position:posOffset:rightMargin:-15.2:-14.6",
                        "position:posOffset:insideMargin:-15.2:-14.6",
                        "position:posOffset:outsideMargin:-15.2:-14.6"
                        ));

                    // Vertical specs mix align entries, which name an anchor and an alignment word
                    // (top or inside against line), with posOffset entries. Each posOffset window
                    // is 0.2 wide; for example, paragraph and line run from 0.11 to 0.31.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10,
                        "position:align:line:top",
                        "position:align:line:inside",
                        "position:posOffset:margin:14.71:14.91",
                        "position:posOffset:page:17.71:17.91",
                        "position:posOffset:paragraph:0.11:0.31",
                        "position:posOffset:line:0.11:0.31",
                        "position:posOffset:topMargin:17.71:17.91",
                        "position:posOffset:bottomMargin:-8.99:-8.79",
                        "position:posOffset:insideMargin:17.71:17.91",
                        "position:posOffset:outsideMargin:17.71:17.91"
                        ));
                    return result;
                case "q09c04-02":
                    #region 檢查框線
                    int IndentationError = 0;
                    // Only the first w:drawing is inspected. When there is none, the item returns
                    // one -5 entry.
                    TORSALIONode graphicNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");

                    if (graphicNode == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到圖片", -5, "");
                        result.Add(ri);
                        return result;
                    }

                    // With no a:solidFill anywhere in the drawing, the item stops after one entry,
                    // so dash style and width are not graded. getPicture supplies the location for
                    // this and later entries.
                    if (TORSALIONodeHelper.SearchNodeByName(graphicNode, "a:solidFill") == null)
                    {
                        ResultInfo ri = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        result.Add(ri);
                        return result;
                    }

                    // The dash test looks for an a:prstDash element whose unprefixed val attribute
                    // equals "dash".
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(graphicNode, "a:prstDash", "val", "dash") == null &&
                        TORSALIONodeHelper.SearchNodeByAttrVal(graphicNode, "a:prstDash", "val", "dash") == null)
                    {
                        ResultInfo ri = new ResultInfo("圖片框線須設定為虛線外框", -5, TORSALIONodeHelper.getPicture());
                        result.Add(ri);
                    }

                    // The outline must be an a:ln whose w attribute is the exact text "25400". The
                    // match is on the string, so 25401 fails.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(graphicNode, "a:ln", "w", "25400") == null)
                    {
                        ResultInfo ri = new ResultInfo("圖片框線須設定為2點粗細", -5, TORSALIONodeHelper.getPicture());
                        result.Add(ri);
                    }

                    return result;
                    #endregion
            }
            #endregion

            return result;
        }
        /// <summary>
        /// Grades the table: position and width, equal widths of the second and third columns,
        /// fonts, cell formats, row and cell counts, and cell text. Each item first takes the
        /// single w:tbl node SearchNodeByName returns under rootNode, so only that table is graded.
        /// </summary>
        private static List<ResultInfo> q09c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            #region 6 Items
            switch (scriptId.ToLower())
            {
                case "q09c05-01":
                    #region 檢查表格位置
                    TORSALIONode curNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (curNode == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到表格", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    // Walks forward through w:p siblings after the table, skipping blank ones.
                    // Running out of siblings reports a wrong table position and ends the item.
                    TORSALIONode sNode = TORSALIONodeHelper.NextSibling(curNode, "w:p");
                    while (TORSALIONodeHelper.getNodeText(sNode).Trim() == "")
                    {
                        sNode = TORSALIONodeHelper.NextSibling(sNode, "w:p");
                        if (sNode == null)
                        {
                            ResultInfo ri = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(curNode));
                            result.Add(ri);
                            return result;
                        }
                    }

                    // The first non-blank paragraph after the table must contain the opening words
                    // of the sixth body paragraph. A mismatch adds -10 but does not stop the item,
                    // so the width checks still run.
                    if (!TORSALIONodeHelper.getNodeText(sNode).Contains("為了因應三大網路整合的趨勢"))
                    {
                        ResultInfo ri = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(curNode));
                        result.Add(ri);
                    }
                    #endregion

                    #region 設定欄寬
                    TORSALIONode tblGridNode = TORSALIONodeHelper.SearchNodeByName(curNode, "w:tblGrid");
                    if (tblGridNode == null)
                    {
                        ResultInfo ri = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(curNode));
                        result.Add(ri);
                        return result;
                    }

                    List<TORSALIONode> gridColList = TORSALIONodeHelper.SearchNodesByName(tblGridNode, "w:gridCol");
                    // Exactly three w:gridCol entries are required; any other count ends the item
                    // with one -10 entry.
                    if (gridColList.Count != 3)
                    {
                        ResultInfo ri = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(curNode));
                        result.Add(ri);
                        return result;
                    }

                    float width = 0.0f;
                    for (int i = 0; i < gridColList.Count; i++)
                    {
                        // Every column needs a w:w attribute. The first column without one ends
                        // the item with -10, and non-numeric widths make Convert.ToInt32 throw
                        // FormatException.
                        TORSALIOAttribute attr = gridColList[i].attributes.Find(gridColList[i].ByAttrName("w:w"));
                        if (attr == null)
                        {
                            ResultInfo ri = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(curNode));
                            result.Add(ri);
                            return result;
                        }
                        else
                            width += Convert.ToInt32(attr.value);
                    }

                    // checkTable is given the spec "cm=15;1" with a penalty of -10, and its
                    // findings are merged into result.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTable(curNode, -10,
                            "cm=15;1"));
                    #endregion
                    break;
                case "q09c05-02":
                    #region 檢查欄寬
                    TORSALIONode curNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (curNode2 == null)
                    {
                        ResultInfo ri = new ResultInfo("檢查欄寬 - 找不到表格", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    // 檢查 行與行欄寬是否都符合
                    List<TORSALIONode> gridColList1 = TORSALIONodeHelper.SearchNodesByName(curNode2, "w:gridCol");

                    // Fewer than three grid columns gives one entry. More than three is allowed
                    // here because only the second and third are compared.
                    if (gridColList1.Count < 3)
                    {
                        result.Add(new ResultInfo("表格找不到第二或第三欄", -10, TORSALIONodeHelper.getTableNum(curNode2)));
                    }
                    else
                    {
                        TORSALIOAttribute attrGridCol02 = gridColList1[1].attributes.Find(gridColList1[1].ByAttrName("w:w"));
                        TORSALIOAttribute attrGridCol03 = gridColList1[2].attributes.Find(gridColList1[2].ByAttrName("w:w"));

                        // If either column lacks w:w, the comparison is skipped and nothing is
                        // added.
                        if ((attrGridCol02 != null) && (attrGridCol03 != null))
                        {
                            // Widths within 10 of each other count as evenly split: 2400 and 2410
                            // pass, 2400 and 2411 fail.
                            if (Math.Abs(Convert.ToInt32(attrGridCol02.value) - Convert.ToInt32(attrGridCol03.value)) > 10)
                            {
                                result.Add(new ResultInfo("第二欄與第三欄欄寬未平均分配", -10, TORSALIONodeHelper.getTableNum(curNode2)));
                            }
                        }
                    }
                    #endregion
                    break;
                case "q09c05-03":
                    #region 檢查統一的字體
                    TORSALIONode tblNodeF = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    int errorCount = 0;
                    if (tblNodeF == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到表格", -10, "");
                        result.Add(ri);
                        return result;
                    }
                    else
                    {
                        List<TORSALIONode> rpList = TORSALIONodeHelper.SearchNodesByName(tblNodeF, "w:rPr");

                        // Any w:i inside any run properties in the table counts as italic. The
                        // loop stops at the first one, so errorCount is at most 1 and the penalty
                        // is a flat -60 however many italic runs exist.
                        for (int item001 = 0; item001 < rpList.Count; item001++)
                        {
                            TORSALIONode rnode = TORSALIONodeHelper.SearchNodeByName(rpList[item001], "w:i");
                            if (rnode != null)
                            {
                                errorCount++;
                                break;
                            }
                        }

                        if (errorCount != 0)
                        {
                            result.Add(new ResultInfo("儲存格內的字體皆不可為斜體", -60, ""));
                        }
                    }

                    // Rows 1 to 7 of the first column are checked in turn, and a missing cell ends
                    // that column's loop early. Each failing cell adds its own -10 entry.
                    for (int i = 1; i <= 7; i++)
                    {
                        TORSALIONode datac = TORSALIONodeHelper.getTableCell(tblNodeF, i, 1);

                        if (datac == null)
                        {
                            break;
                        }

                        if (!TORSALIONodeHelper.checkCellFont(datac, "w:eastAsia", "新細明體", 12))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(datac, "w:eastAsia", "新細明體", 12).Length > 0)
                            {
                                ResultInfo item111 = new ResultInfo("儲存格第" + i.ToString() + "列第1欄字體應為新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNodeF, i, 1)));
                                result.Add(item111);
                            }
                        }
                    }

                    for (int i = 1; i <= 7; i++)
                    {
                        if (!TORSALIONodeHelper.checkCellFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, 2), "w:eastAsia", "新細明體", 12))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, 2), "w:eastAsia", "新細明體", 12).Length > 0)
                            {
                                ResultInfo rit = new ResultInfo("儲存格第" + i.ToString() + "列第2欄字體應為新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNodeF, i, 2)));
                                result.Add(rit);
                            }
                        }
                    }

                    for (int i = 1; i <= 7; i++)
                    {
                        if (!TORSALIONodeHelper.checkCellFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, 3), "w:eastAsia", "新細明體", 12))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, 3), "w:eastAsia", "新細明體", 12).Length > 0)
                            {
                                ResultInfo item111 = new ResultInfo("儲存格第" + i.ToString() + "列第3欄字體應為新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNodeF, i, 3)));
                                result.Add(item111);
                            }
                        }
                    }

                    // The Latin font is checked in all 21 positions, 7 rows by 3 columns, each
                    // failing cell adding -10. For example, a whole row in the wrong font costs
                    // -30.
                    for (int i = 1; i <= 7; i++)
                    {
                        for (int j = 1; j <= 3; j++)
                        {
                            if (!TORSALIONodeHelper.checkCellFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, j), "w:ascii", "Arial", 12))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(TORSALIONodeHelper.getTableCell(tblNodeF, i, j), "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo item111 = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字體應為 Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNodeF, i, j)));
                                    result.Add(item111);
                                }
                            }
                        }
                    }
                    #endregion
                    break;

                case "q09c05-04":
                    #region 檢查表格格式
                    TORSALIONode tblNode1 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tblNode1 == null)
                    {
                        result.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return result;
                    }
                    else
                    {
                        // Each call names one cell by row and column, both starting at 1, and
                        // passes rule tokens with -10 per finding. Row 1 cells ask for shd and
                        // distributed alignment, and column 1 cells below it ask for noshd and
                        // centred alignment. Column 2 and column 3 text cells ask for
                        // both-justified alignment, and each paragraph token includes the cell's
                        // exact text.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 1, 1, -10,
                        "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph =西元,jc~distribute"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 1, 2, -10,
                        "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=產品發表,jc~distribute"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 1, 3, -10,
                        "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=紀事,jc~distribute"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 2, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1956,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 2, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=IBM首次推出第一部硬式磁碟機RAM-AC 350，記憶容量4.4 MB。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 2, 3, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=首次利用磁頭飛行技術及硬式磁碟片所發展的磁性記憶裝置。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 3, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1971,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 3, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=IBM推出軟式磁碟機。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 3, 3, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=Memorex Cop.等相繼推出軟式磁碟機。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 4, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1973,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 4, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=IBM正式推出第一部14吋密封型磁碟機3340型，記憶容量35 MB。,jc~both"));
                        // The cells in column 3 of rows 4 and 5 ask for both diagonal borders
                        // (tl2br, tr2bl) and carry no paragraph rule.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 4, 3, -10,
                        "novmerge", "nogridspan", "noshd", "tl2br", "tr2bl"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 5, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1976,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 5, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=IBM推出較成熟之14吋密封型磁碟機3350型，記憶容量317.5 MB。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 5, 3, -10,
                        "novmerge", "nogridspan", "noshd", "tl2br", "tr2bl"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 6, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1979,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 6, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=IBM首次推出八吋之密封型磁碟機。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 6, 3, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=Memorex Cop.等相繼推出八吋之密封型磁碟機。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 7, 1, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1980-,jc~center"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 7, 2, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=Seagate Technology首次推出5.25吋密封型磁碟機。,jc~both"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode1, 7, 3, -10,
                        "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=硬碟機廠家群雄並起，爾後陸續往更小尺寸及更高容量之硬碟機發展。,jc~both"));
                    }
                    #endregion
                    break;

                case "q09c05-05":
                    #region 檢查表格列數與欄數
                    TORSALIONode tblNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tblNode2 == null)
                    {
                        ResultInfo ri = new ResultInfo("找不到表格", -10, "");
                        result.Add(ri);
                        return result;
                    }

                    // 檢查表格列數
                    List<TORSALIONode> nodeList1 = TORSALIONodeHelper.SearchNodesByName(tblNode2, "w:tr");
                    // Rows are counted as w:tr elements at any depth under the table; exactly 7
                    // are required.
                    if (nodeList1.Count != 7)
                    {
                        ResultInfo ri = new ResultInfo("表格列數不正確，應為：7列", -10, TORSALIONodeHelper.getTableNum(tblNode2));
                        result.Add(ri);
                    }

                    // 檢查表格欄數
                    List<TORSALIONode> nodeList2 = TORSALIONodeHelper.SearchNodesByName(tblNode2, "w:tc");
                    // Columns are checked through the total of w:tc cells, which must be 21. Seven
                    // rows of three cells pass, while a merged cell, which is a single w:tc,
                    // lowers the total and fails.
                    if (nodeList2.Count != 21)
                    {
                        ResultInfo ri = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(tblNode2));
                        result.Add(ri);
                    }

                    return result;
                    #endregion

                case "q09c05-06":
                    #region 檢查表格內文字
                    TORSALIONode tblNode3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tblNode3 == null)
                    {
                        // Without a table the whole table's text is charged at once: -933 is -3
                        // for each of the 311 characters named in the message.
                        ResultInfo ri = new ResultInfo("找不到表格，遺失311個字", -933, "");
                        result.Add(ri);
                        return result;
                    }
                    else
                    {
                        // Each cell gets a text= rule with its exact expected content and -10 per
                        // finding.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 1, 1, -10,
                        "text=西元"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 1, 2, -10,
                        "text=產品發表"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 1, 3, -10,
                        "text=紀事"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 2, 1, -10,
                        "text=1956"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 2, 2, -10,
                        "text=IBM首次推出第一部硬式磁碟機RAM-AC 350，記憶容量4.4 MB。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 2, 3, -10,
                        "text=首次利用磁頭飛行技術及硬式磁碟片所發展的磁性記憶裝置。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 3, 1, -10,
                        "text=1971"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 3, 2, -10,
                        "text=IBM推出軟式磁碟機。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 3, 3, -10,
                        "text=Memorex Cop.等相繼推出軟式磁碟機。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 4, 1, -10,
                        "text=1973"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 4, 2, -10,
                        "text=IBM正式推出第一部14吋密封型磁碟機3340型，記憶容量35 MB。"));
                        // The two cells in column 3 of rows 4 and 5 must hold no text, matching
                        // the diagonal-border cells graded in q09c05-04.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 4, 3, -10,
                        "notext"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 5, 1, -10,
                        "text=1976"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 5, 2, -10,
                        "text=IBM推出較成熟之14吋密封型磁碟機3350型，記憶容量317.5 MB。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 5, 3, -10,
                        "notext"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 6, 1, -10,
                        "text=1979"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 6, 2, -10,
                        "text=IBM首次推出八吋之密封型磁碟機。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 6, 3, -10,
                        "text=Memorex Cop.等相繼推出八吋之密封型磁碟機。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 7, 1, -10,
                        "text=1980-"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 7, 2, -10,
                        "text=Seagate Technology首次推出5.25吋密封型磁碟機。"));
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(tblNode3, 7, 3, -10,
                        "text=硬碟機廠家群雄並起，爾後陸續往更小尺寸及更高容量之硬碟機發展。"));
                    }
                    return result;
                    #endregion
            }
            #endregion

            // Reached by items that break out of the switch and by ids that match no case, which
            // get an empty list.
            return result;
        }
    }
}
