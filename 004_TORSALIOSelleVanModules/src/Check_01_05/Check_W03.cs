/*
 * Scores one exercise group of a Word document by turning a step ID into a list of ResultInfo
 * deductions. Check lower-cases the ID and uses its first six characters to pick one of four group
 * methods. Each group method then switches on the full lower-cased ID to run a single check step.
 * The checks mostly read the parsed node tree passed in. Some also load parts from disk through
 * the shared static TORSALIONodeHelper.filePath, or read TORSALIONodeHelper.StepId, so those must
 * be set before a call. An ID that matches no group or no step yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.Buffer;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; every call builds a new result
    /// list.
    /// </summary>
    public class Check_W03
    {
        /// <summary>
        /// 依主幹節點分析，進行各種項目檢測，並回傳錯誤訊息
        /// </summary>
        /// <param name="StepDetailQuestionID">評分標準之作法小題ID</param>
        /// <param name="StartNode">解析後的節點資訊(一般為DocExtBuffer)</param>
        /// <returns>回傳節點內所有錯誤資訊之表列</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Returned as it is when the prefix matches none of the four groups, so an unknown
            // group gives an empty list rather than an error.
            List<ResultInfo> result = new List<ResultInfo>();
            // Precondition: StepDetailQuestionID must be non-null and at least six characters
            // long, or ToLower or Substring throws. For example, "Q03C03-07" becomes "q03c03",
            // which selects q03c03.
            string subId = StepDetailQuestionID.ToLower().Substring(0, 6);
            // Only these four prefixes are handled; each case passes on the original, un-lowered
            // ID, and the group methods lower-case it again to match the step.
            switch (subId)
            {
                case "q03c02":
                    return q03c02(StepDetailQuestionID, StartNode);
                case "q03c03":
                    return q03c03(StepDetailQuestionID, StartNode);
                case "q03c04":
                    return q03c04(StepDetailQuestionID, StartNode);
                case "q03c05":
                    return q03c05(StepDetailQuestionID, StartNode);
            }
            return result;
        }

        ///<pid>q03c02</pid>
        ///<Create_Date>20130521</Create_Date>
        #region q03c02-頁首頁尾格式設定
        /// <summary>
        /// q03c02
        /// 頁首頁尾格式設定
        /// </summary>
        /// <param name="scriptId">步驟編號</param>
        /// <param name="rootNode">節點資訊</param>
        /// <returns>錯誤訊息</returns>
        private static List<ResultInfo> q03c02(string scriptId, TORSALIONode rootNode)
        {
            // Shared by all steps of this group; a step that stops early returns it holding
            // exactly one entry.
            List<ResultInfo> result = new List<ResultInfo>();

            // As in the other groups, this switch compares the lower-cased ID, so an upper-case
            // step ID matches its case.
            switch (scriptId.ToLower())
            {
                // Step 01 requires both header1.xml and footer1.xml under the word folder of
                // TORSALIONodeHelper.filePath; only these two part names are looked at.
                case "q03c02-01":          //檢查是否有頁首及頁尾
                    if ((File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") &&
                                       File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml")))
                    {
                        // getNode is given the expected root element name, w:ftr for a footer
                        // part; a null return is reported the same way as a missing footer.
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            // Every failure in this step returns at once, so at most one -10 entry
                            // is produced. The order is footer node, header node, header font,
                            // then footer font, and that order decides which message is reported.
                            ResultInfo RInfofooter = new ResultInfo();
                            RInfofooter.TotalScores = -10;
                            RInfofooter.location = "footer";
                            RInfofooter.ErrMsg = "找不到頁尾";
                            result.Add(RInfofooter);
                            return result;
                        }

                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");

                        if (header == null)
                        {
                            ResultInfo RInfoheader = new ResultInfo();
                            RInfoheader.TotalScores = -10;
                            RInfoheader.location = "header";
                            RInfoheader.ErrMsg = "找不到頁首";
                            result.Add(RInfoheader);
                            return result;
                        }

                        // The ascii font must be Times New Roman and the eastAsia font must match
                        // the given name string, both at size 10; either failing gives the header
                        // font message.
                        if (!TORSALIONodeHelper.CheckFont(header, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(header, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo RInfoheaderFont = new ResultInfo();
                            RInfoheaderFont.TotalScores = -10;
                            RInfoheaderFont.location = "header";
                            RInfoheaderFont.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(RInfoheaderFont);
                            return result;
                        }

                        // Reached only after the header fonts passed, so when both parts have
                        // wrong fonts only the header is reported.
                        if (!TORSALIONodeHelper.CheckFont(footer, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footer, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo RInfofooterFont = new ResultInfo();
                            RInfofooterFont.TotalScores = -10;
                            RInfofooterFont.location = "footer";
                            RInfofooterFont.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            result.Add(RInfofooterFont);
                            return result;
                        }
                    }
                    else
                    {
                        // Reached when either file is missing, including when only header1.xml is
                        // absent; the message and location name the footer in both cases.
                        ResultInfo RInfofooter = new ResultInfo();
                        RInfofooter.TotalScores = -10;
                        RInfofooter.location = "footer";
                        RInfofooter.ErrMsg = "找不到頁尾";
                        result.Add(RInfofooter);
                        return result;
                    }
                    // Reached only when every check above passed, which leaves result empty.
                    break;
                //檢查頁首
                case "q03c02-02":
                    // Only header1.xml is loaded here. The loaded node decides whether the checks
                    // run, but checkHeaderFooter is not handed it; it gets only the part, the
                    // position and the content type.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (header != null)
                        {
                            // The two position checks are independent and neither returns early,
                            // so both can fail and the step can cost up to -20.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                result.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                result.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            }
                        }
                        else
                        {
                            // Only these missing-part entries set location. The content-check
                            // entries above use the three-argument constructor with an empty third
                            // argument.
                            ResultInfo RInfoheader = new ResultInfo();
                            RInfoheader.TotalScores = -10;
                            RInfoheader.location = "header";
                            RInfoheader.ErrMsg = "找不到頁首資料";
                            result.Add(RInfoheader);
                            return result;
                        }
                    }
                    else
                    {
                        ResultInfo RInfoheader = new ResultInfo();
                        RInfoheader.TotalScores = -10;
                        RInfoheader.location = "header";
                        RInfoheader.ErrMsg = "找不到頁首";
                        result.Add(RInfoheader);
                        return result;
                    }
                    break;
                //檢查頁尾
                case "q03c02-03":
                    // Same shape as step 02, but for footer1.xml and with three independent
                    // checks, so up to -30 can add up.
                    if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");

                        if (footer != null)
                        {
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                result.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            }
                            // The date check takes an extra DateType argument and the page-number
                            // check an extra PageNumType argument, which choose the expected form
                            // inside the helper.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type3))
                            {
                                result.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type2))
                            {
                                result.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                            }
                        }
                        else
                        {
                            // This entry and the one in the else branch carry the same message, so
                            // a missing file and a part without a w:ftr root are reported alike.
                            ResultInfo RInfofooter = new ResultInfo();
                            RInfofooter.TotalScores = -10;
                            RInfofooter.location = "footer";
                            RInfofooter.ErrMsg = "找不到頁尾";
                            result.Add(RInfofooter);
                            return result;
                        }

                    }
                    else
                    {
                        ResultInfo RInfofooter = new ResultInfo();
                        RInfofooter.TotalScores = -10;
                        RInfofooter.location = "footer";
                        RInfofooter.ErrMsg = "找不到頁尾";
                        result.Add(RInfofooter);
                        return result;
                    }
                    break;
            }
            return result;
        }
        #endregion

        ///<pid>q03c03</pid>
        ///<Create_Date>20130521</Create_Date>
        #region q03c03-內容檢查
        /// <summary>
        /// q03c03
        /// 內容檢查
        /// </summary>
        /// <param name="scriptId">步驟編號</param>
        /// <param name="rootNode">節點資訊</param>
        /// <returns>錯誤訊息</returns>
        private static List<ResultInfo> q03c03(string scriptId, TORSALIONode rootNode)
        {
            // Every case ends in its own return, so the final return is reached only for an
            // unknown step ID.
            List<ResultInfo> result = new List<ResultInfo>();

            // Each case below is one scoring step. Most steps report problems as -5 or -10
            // entries, but steps 07, 09 and 10 sum a per-character deduction into one entry.
            switch (scriptId.ToLower())
            {
                case "q03c03-01":
                    // Each known paragraph is found by its full text and its eastAsia font is
                    // checked at 12 points, costing -5 per paragraph. The expected font differs by
                    // paragraph: the fifth and sixth calls expect 標楷體.
                    ResultInfo eClass = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                           "以電子商務的價值鏈或是供應鏈（Supply Chain）加以分析，除了中游的企業用戶及終端的用戶之外，上游的solution供應者也是群雄並起摩拳擦掌的局面，就電子商務的應用軟體發展而言，國內外都有各式產品不斷推出，國外大廠如IBM、Microsoft及Netscape，國內有英特連等，都在電子商務軟體取得了初步的成果，近來更有包括Oracle等重量級大廠持續投入，而HP總裁Lewis Platt也在這次春季Internet World正式揭櫫HP在電子商務的全盤發展策略：Electronic World strategy。HP的子公司VeriFone正是電子商務安全交易方案的專業廠商。在這個策略的宣示中，Lewis Platt也試圖勾勒出下一階段電子商務的可能發展，而將產品策略定位於提供更好的電子商務管理及安全交易方案。",
                                                                           "w:eastAsia", "細明體&新細明體", 12, -5);
                    // Each call's ResultInfo is added without being inspected, so this step always
                    // returns seven entries, one per checked paragraph.
                    result.Add(eClass);
                    ResultInfo eClass1 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                            "對企業內負責採購的單位來說，其採購對象同樣變成全球性的，如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶，將無法作生意。",
                                                                            "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(eClass1);
                    ResultInfo eClass2 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                            "儘管國際電信聯盟（ITU）對於ADSL的標準V. adsl已接受採納參照ANSIT1.413的標準，但仍存有G. lite與G. dmt兩種版本在討論中，因此在ITU尚未制定出正式標準前，各電信公司為考慮未來不同廠牌產品之互通性問題，均不敢貿然全面投資佈署ADSL設備，以避免日後為符合ITU標準，尚需投入巨額資金更新設備。",
                                                                            "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(eClass2);
                    ResultInfo eClass3 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                            "如此一來，ADSL想推廣普及化，實非易事，尤其在現今強調便利實用的潮流下，唯有隨購隨裝即用（Buy & Plug & Play）的特性，方有可能成為普及化的主流產品，為扭轉此一市場情勢，終致另一ADSL版本的出現。",
                                                                            "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(eClass3);
                    ResultInfo eClass4 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                            "此外，消費者追求自我實現的傾向產生多元化的需求，個性化商品將越來越受各種不同消費者的喜愛。過去因為資訊的侷限性，這種多元化、個性化的需求不容易被發現，也不容易被滿足，如今由於網路傳播，將使得更多「小眾化」的需求者與供應者出現，形成一個個的供需群體。譬如喜愛台灣古老火車的團體、喜愛吃辣味的嗜辣族、職棒球迷、偶像歌手追星族，網路讓他們聚在一起、互相交流或提供給他們特殊的商品，無形中更鼓勵消費形態改變。",
                                                                            "w:eastAsia", "標楷體", 12, -5);
                    result.Add(eClass4);
                    ResultInfo eClass5 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                            "另一方面，Internet造就新興的行業。若仔細檢討Amazon的經營形態，會發現他不出版（他結盟的8000家出版社出版）、不配送（交由快遞公司配送）、沒有庫存，純粹是一個資訊處理、管理、創造需求的中間服務者，以傳統的眼光來看，其形同虛擬，卻創造了讀者認同的高附加價值。",
                                                                            "w:eastAsia", "標楷體", 12, -5);
                    result.Add(eClass5);
                    ResultInfo eClass11 = TORSALIONodeHelper.checkParagraphFont(rootNode,
                                                                             "我們看到許多以資訊處理的新行業興起，這些行業外在的表現形形色色，諸如做股票仲介的E*Trade、寶來證券；做介紹Venture Capital的Cap Ex；提供旅遊服務的Travel Web、Traveloxity；販賣鮮花的Flower Shop與FTD；做視聽娛樂的Sony與CD Now；做媒體的CNN、Wall Street Journal、中時電子報等。這些公司均有滿足客戶需求、創造獨特的價值、非常資訊導向、縮短供應鏈整體時間，加速滿足消費者需求的特色。",
                                                                             "w:eastAsia", "細明體&新細明體", 12, -5);
                    result.Add(eClass11);
                    return result;
                case "q03c03-02":
                    // The table must exist before any font check runs, even though the paragraphs
                    // checked afterwards come from rootNode and not from the table.
                    TORSALIONode fClass = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (fClass == null)
                    {
                        ResultInfo RInfofClass = new ResultInfo("找不到段落", -10, "");
                        result.Add(RInfofClass);
                        return result;
                    }
                    // FindAll over rootNode.subnodes keeps only paragraphs that are direct
                    // children of the root, so paragraphs inside the table are not in this list.
                    List<TORSALIONode> fclassList = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    // Paragraphs that IsSimiliar matches against this text are left out of the
                    // Arial check below; step 08 checks the same paragraph's fonts with its own
                    // message.
                    string parag0 = "「行業萎縮」的效應若再加上我國加入WTO組織、市場開放的因素，便是加乘的效應，這些效應在過去可以看到的例子是保險業，外國的保險商在我國市場開放之後，這幾年挾其服務的效率與品質已搶佔了頗大的市場版圖。其他諸如貨運、金融、食品等行業不可避免地將迎戰另一波衝擊。跨國性的公司本來就有獨特的行業經營模式，若搭配Internet為工具，便更容易接觸到終端客戶，國內廠商若不能妥善因應，將可能出現我國中小廠商直接迎戰裝備優良的跨國企業的局面。";
                    for (int i = 0; i < fclassList.Count; i++)
                    {
                        string text = TORSALIONodeHelper.getNodeText(fclassList[i]);

                        // Paragraphs containing 題組 and empty paragraphs are skipped, along with
                        // the exempt paragraph.
                        if ((text.Contains("題組") || text == "") ||
                            TORSALIONodeHelper.IsSimiliar(text, parag0))
                            continue;

                        // First stage of a two-stage test: after this check finds a problem,
                        // NewCheckFont must also return a non-empty string before the paragraph is
                        // reported.
                        FontError font = TORSALIONodeHelper.CheckRunOneFont(fclassList[i], "w:ascii", "Arial", 12);

                        // A paragraph moves on to NewCheckFont when its Chinese font is wrong, or
                        // when its English font or its size is wrong.
                        if (!font.IsChineseFontCorrect || !(font.IsEnglishFontCorrect && font.IsFontSizeCorrent))
                            if (TORSALIONodeHelper.NewCheckFont(fclassList[i], "w:ascii", "Arial", 12).Length > 0)
                                if (!text.Contains("題組"))
                                {
                                    // The message quotes at most the first 17 characters. A
                                    // 40-character paragraph shows characters 0 to 16 followed by
                                    // "...", while a 10-character paragraph is shown whole.
                                    string tmpText = text;
                                    ResultInfo RInfofClass1 =
                                         new ResultInfo("【" + tmpText.Substring(0, tmpText.Length >= 17 ? 17 : tmpText.Length) +
                                             "...】段落英文字型不正確，應為：Arial", -5,
                                                        TORSALIONodeHelper.getParagraphNum(fclassList[i]));
                                    // Each failing paragraph adds its own -5 entry, located by
                                    // getParagraphNum, so the deduction grows with the number of
                                    // wrong paragraphs.
                                    result.Add(RInfofClass1);
                                }
                    }
                    return result;
                case "q03c03-03":
                    // Each call names a paragraph by its full text and lists the expected
                    // properties as string flags such as firstline=2 or nounderline.
                    // mergeResultList adds whatever entries the call returns to result.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "以電子商務的價值鏈或是供應鏈（Supply Chain）加以分析，除了中游的企業用戶及終端的用戶之外，上游的solution供應者也是群雄並起摩拳擦掌的局面，就電子商務的應用軟體發展而言，國內外都有各式產品不斷推出，國外大廠如IBM、Microsoft及Netscape，國內有英特連等，都在電子商務軟體取得了初步的成果，近來更有包括Oracle等重量級大廠持續投入，而HP總裁Lewis Platt也在這次春季Internet World正式揭櫫HP在電子商務的全盤發展策略：Electronic World strategy。HP的子公司VeriFone正是電子商務安全交易方案的專業廠商。在這個策略的宣示中，Lewis Platt也試圖勾勒出下一階段電子商務的可能發展，而將產品策略定位於提供更好的電子商務管理及安全交易方案。",
                                                                         -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic",
                                                                         "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));

                    // The flags differ per paragraph. The first and third expect firstline=2, and
                    // the third also expects paraborder and parashd. The second and sixth expect
                    // underline, and the fourth and fifth expect both underline and italic.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "對企業內負責採購的單位來說，其採購對象同樣變成全球性的，如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶，將無法作生意。",
                                                                         -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic",
                                                                         "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "儘管國際電信聯盟（ITU）對於ADSL的標準V. adsl已接受採納參照ANSIT1.413的標準，但仍存有G. lite與G. dmt兩種版本在討論中，因此在ITU尚未制定出正式標準前，各電信公司為考慮未來不同廠牌產品之互通性問題，均不敢貿然全面投資佈署ADSL設備，以避免日後為符合ITU標準，尚需投入巨額資金更新設備。",
                                                                         -5, "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic",
                                                                         "nocharborder", "nocharshad", "paraborder", "parashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "如此一來，ADSL想推廣普及化，實非易事，尤其在現今強調便利實用的潮流下，唯有隨購隨裝即用（Buy & Plug & Play）的特性，方有可能成為普及化的主流產品，為扭轉此一市場情勢，終致另一ADSL版本的出現。",
                                                                         -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "italic",
                                                                         "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "此外，消費者追求自我實現的傾向產生多元化的需求，個性化商品將越來越受各種不同消費者的喜愛。過去因為資訊的侷限性，這種多元化、個性化的需求不容易被發現，也不容易被滿足，如今由於網路傳播，將使得更多「小眾化」的需求者與供應者出現，形成一個個的供需群體。譬如喜愛台灣古老火車的團體、喜愛吃辣味的嗜辣族、職棒球迷、偶像歌手追星族，網路讓他們聚在一起、互相交流或提供給他們特殊的商品，無形中更鼓勵消費形態改變。", -5,
                                                                         "noleft", "noright", "nohanging", "nofirstline", "underline", "italic",
                                                                         "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode,
                                                                         "另一方面，Internet造就新興的行業。若仔細檢討Amazon的經營形態，會發現他不出版（他結盟的8000家出版社出版）、不配送（交由快遞公司配送）、沒有庫存，純粹是一個資訊處理、管理、創造需求的中間服務者，以傳統的眼光來看，其形同虛擬，卻創造了讀者認同的高附加價值。",
                                                                         -5, "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic",
                                                                         "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
                    return result;
                case "q03c03-04":
                    // Counts paragraphs taken only from the direct children of rootNode.
                    int nowSpaceCount = 0;
                    List<TORSALIONode> wpclassList1 = new List<TORSALIONode>();

                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                        if (rootNode.subnodes[i].name == "w:p")
                            wpclassList1.Add(rootNode.subnodes[i]);

                    //檢查段落數量
                    for (int i = 0; i < wpclassList1.Count; i++)
                    {
                        string paraText = TORSALIONodeHelper.getNodeText(wpclassList1[i]);
                        // Whitespace-only paragraphs and paragraphs containing 題組 are not counted,
                        // so blank spacer lines do not change the total.
                        if (paraText.Trim() != "" && !paraText.Contains("題組"))
                        {
                            nowSpaceCount++;
                        }
                    }
                    // Exactly 8 counted paragraphs are required; 7 and 9 each give one -10 entry
                    // whose message states the actual count.
                    if (nowSpaceCount != 8)
                    {
                        ResultInfo RInfoSpaceLevel = new ResultInfo("【段落數不正確】，應為：8個段落，實際：" + nowSpaceCount.ToString() + "個段落", -10, "");
                        result.Add(RInfoSpaceLevel);
                    }

                    // This reads the shared static TORSALIONodeHelper.StepId, not the scriptId
                    // argument. When StepId contains C01 in any letter case, the table count is
                    // skipped.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        //檢查表格數量
                        List<TORSALIONode> classList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        // SearchNodesByName returns every w:tbl the helper finds under rootNode;
                        // zero tables and two tables both fail.
                        if (classList.Count != 1)
                        {
                            result.Add(new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + classList.Count.ToString() + "個表格", -10, ""));
                        }
                    }

                    //檢查圖片數量
                    List<TORSALIONode> wtblclassList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic"); //<a:graphic
                    // Images are counted by their a:graphic elements, so exactly one is expected.
                    if (wtblclassList.Count != 1)
                    {
                        result.Add(new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + wtblclassList.Count.ToString() + "張圖片", -10, ""));
                    }
                    return result;
                case "q03c03-05":
                    //檢查標題文字
                    TORSALIONode titleNode = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    // SearchParagraph is given only 題組 here. When no paragraph is found, a fixed
                    // -21 is applied and the text comparison is skipped.
                    if (titleNode == null)
                    {
                        ResultInfo RInfoTitle = new ResultInfo("標題應為【題組三　參考答案】", -21, "");
                        result.Add(RInfoTitle);
                        return result;
                    }
                    // The title is rebuilt by joining every w:t value under the paragraph with no
                    // separator, so text split across several runs is compared as one string.
                    List<TORSALIONode> titleTextList = TORSALIONodeHelper.SearchNodesByName(titleNode, "w:t");
                    string titleText = "";
                    for (int i = 0; i < titleTextList.Count; i++)
                        titleText += titleTextList[i].value;
                    // compareText is given -3 as its rate. The absolute TotalScores is divided by
                    // 3 with integer division, so -9 gives 3 and -4 gives 1.
                    int titleDiffCount = Math.Abs(TORSALIONodeHelper.compareText(titleText, "題組三參考答案", -3).TotalScores) / 3;
                    if (titleDiffCount > 0)
                    {
                        // The deduction scales with the number of differences, 3 points per
                        // difference. For example, 2 differences cost 6.
                        ResultInfo RInfoTitleText = new ResultInfo("標題應為【題組三　參考答案】", -titleDiffCount * 3, TORSALIONodeHelper.getParagraphNum(titleNode));
                        result.Add(RInfoTitleText);
                    }
                    return result;
                case "q03c03-06":
                    // SearchParagraph is given 題組三 here; when it finds nothing, the step adds one
                    // -10 entry and skips every other check.
                    TORSALIONode nClass = TORSALIONodeHelper.SearchParagraph(rootNode, "題組三");
                    if (nClass == null)
                    {
                        ResultInfo RInfonClass = new ResultInfo("找不到【題組三　參考答案】", -10, "");
                        result.Add(RInfonClass);
                    }
                    else
                    {
                        // Two-stage test: CheckFont must fail and NewCheckFont must also return a
                        // non-empty string before the font entry is added.
                        if (!TORSALIONodeHelper.CheckFont(nClass, "w:eastAsia", "細明體&新細明體", 18))
                            if (TORSALIONodeHelper.NewCheckFont(nClass, "w:eastAsia", "細明體&新細明體", 18).Length > 0)
                            {
                                result.Add(new ResultInfo("標題【題組三　參考答案】中文字型格式不正確，正確：標楷體且大小為18點", -10,
                                                          TORSALIONodeHelper.getParagraphNum(nClass)));
                            }
                        // Runs even when the font check failed, so this step can return several
                        // entries. It finds the paragraph by its 題組三 text and expects jc=center,
                        // italic and charshad among its flags.
                        TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組三",
                                                                             -10, "jc=center", "noleft", "noright",
                                                                             "nohanging", "nofirstline", "nounderline",
                                                                             "italic", "nocharborder", "charshad", "noparaborder",
                                                                             "noparashd"));
                    }
                    return result;
                //檢查新增「行業萎縮」...，並判斷「...」刪除
                case "q03c03-07":
                    //檢查新增「行業萎縮」...    
                    int nWarningLevel = 0;
                    // Its length sets the deduction when the paragraph is missing, at 3 points per
                    // character of this text.
                    string parag = "「行業萎縮」的效應若再加上我國加入WTO組織、市場開放的因素，便是加乘的效應，這些效應在過去可以看到的例子是保險業，外國的保險商在我國市場開放之後，這幾年挾其服務的效率與品質已搶佔了頗大的市場版圖。其他諸如貨運、金融、食品等行業不可避免地將迎戰另一波衝擊。跨國性的公司本來就有獨特的行業經營模式，若搭配Internet為工具，便更容易接觸到終端客戶，國內廠商若不能妥善因應，將可能出現我國中小廠商直接迎戰裝備優良的跨國企業的局面。";

                    // The paragraph is found by seven fragments of its text; step 08 passes the
                    // same fragments, so both steps look for the same paragraph.
                    TORSALIONode p1 = TORSALIONodeHelper.SearchParagraph(rootNode, "的效應若再加上我國加入", "組織、市場開放的因素", "這些效應在過去可以看到的例子是保險業", "挾其服務的效率與品質已",
                                                          "業不可避免地將迎戰", "國性的公司本來就有獨", "可能出現我國中小廠商直接迎戰裝");
                    if (p1 == null)
                    {
                        ResultInfo RInfo0p1 = new ResultInfo("【「行業萎縮」的效應若再加上我國加入...】找不到段落", -parag.Length * 3, "");
                        result.Add(RInfo0p1);
                    }
                    else
                    {
                        string pText = TORSALIONodeHelper.getNodeText(p1);
                        // A found paragraph whose text comes back null is scored the same as a
                        // missing one.
                        if (pText == null)
                        {
                            ResultInfo RInfo0p2 = new ResultInfo("【「行業萎縮」的效應若再加上我國加入...】找不到段落", -parag.Length * 3, "");
                            result.Add(RInfo0p2);
                        }
                        else
                        {
                            // compareText is given the node, the expected text and -3 as the rate,
                            // and the ResultInfo it returns is added as it is.
                            result.Add(TORSALIONodeHelper.compareText(p1, parag, -3));
                        }
                    }

                    //判斷「...」刪除
                    int nWarningLevel0 = 0;
                    // The bracket scan covers the paragraphs returned by SearchNodesByName, not
                    // only the direct children used in step 04.
                    List<TORSALIONode> wpclassList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < wpclassList.Count; i++)
                    {
                        // From each child of the paragraph, only the single w:t returned by
                        // SearchNodeByName is used, and these are joined in child order.
                        string nodeText = "";
                        for (int j = 0; j < wpclassList[i].subnodes.Count; j++)
                        {
                            TORSALIONode ResultClass0 = TORSALIONodeHelper.SearchNodeByName(wpclassList[i].subnodes[j], "w:t");
                            if (ResultClass0 != null)
                            {
                                nodeText += ResultClass0.value;
                            }
                        }
                        // Every 【 and every 】 costs 3 points. For example, one leftover pair gives
                        // -6, and all finds are reported together in one entry.
                        for (int s = 0; s < nodeText.Length; s++)
                            if (nodeText.Substring(s, 1) == "【" || nodeText.Substring(s, 1) == "】")
                            {
                                nWarningLevel0 -= 3;
                            }


                    }

                    // No entry is added when no bracket was found in any paragraph.
                    if (nWarningLevel0 < 0)
                    {
                        ResultInfo RInfo0Level01 = new ResultInfo("未刪除【或】符號", nWarningLevel0, "");
                        result.Add(RInfo0Level01);
                    }
                    return result;
                case "q03c03-08":
                    int nWarningLevel1 = 0;
                    TORSALIONode farTextCheck = TORSALIONodeHelper.SearchParagraph(rootNode, "的效應若再加上我國加入", "組織、市場開放的因素", "這些效應在過去可以看到的例子是保險業", "挾其服務的效率與品質已",
                                                               "業不可避免地將迎戰", "國性的公司本來就有獨", "可能出現我國中小廠商直接迎戰裝");
                    // When the paragraph cannot be found, this step costs a flat -10, unlike step
                    // 07, which charges per character.
                    if (farTextCheck == null)
                    {
                        ResultInfo RInfoTextLevel = new ResultInfo("【「行業萎縮」的效應若再加上我國加入...】找不到段落", -10, "");
                        result.Add(RInfoTextLevel);
                    }
                    else
                    {
                        // Two separate checks run, both at 12 points: the eastAsia font against
                        // 標楷體 and the ascii font against Arial. Their returned strings are
                        // searched for 中文, 英文 and 大小 below.
                        string nFontChecker = TORSALIONodeHelper.NewCheckFont(farTextCheck, "w:eastAsia", "標楷體", 12);
                        string eFontChecker = TORSALIONodeHelper.NewCheckFont(farTextCheck, "w:ascii", "Arial", 12);
                        string faultMsg = "";
                        // The prefix is set whenever either check returned text. This guarantees
                        // faultMsg is non-empty before the Substring calls below read its last
                        // character.
                        if (nFontChecker.Length > 0 || eFontChecker.Length > 0)
                            faultMsg = "【「行業萎縮」的效應若再加上我國加入...】";
                        if (nFontChecker.Contains("中文"))
                            faultMsg += "中文字型應為標楷體";
                        // A comma is added only when something already follows the closing 】. For
                        // example, with both fonts wrong the message reads the prefix, then
                        // 中文字型應為標楷體, then ，英文字型應為Arial.
                        if (eFontChecker.Contains("英文"))
                            faultMsg += faultMsg.Substring(faultMsg.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        // Only the English check's string is searched for the size keyword.
                        if (eFontChecker.Contains("大小"))
                            faultMsg += faultMsg.Substring(faultMsg.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        // A non-empty checker result that contains none of the keywords still
                        // produces an entry holding only the prefix. Any problem found costs -10
                        // once, however many parts the message lists.
                        if (faultMsg.Length > 0)
                        {
                            ResultInfo RInfoText = new ResultInfo(faultMsg, -10, TORSALIONodeHelper.getParagraphNum(farTextCheck));
                            result.Add(RInfoText);
                        }
                    }
                    return result;
                case "q03c03-09":     //檢查所有半形()應改為全形（）
                    // Starts at zero and falls by 10 for every half-width parenthesis found in any
                    // paragraph.
                    int nWarningLevel2 = 0;
                    List<TORSALIONode> wpclassList2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < wpclassList2.Count; i++)
                    {
                        string nodeText = "";
                        for (int j = 0; j < wpclassList2[i].subnodes.Count; j++)
                        {
                            TORSALIONode ResultClass0 = TORSALIONodeHelper.SearchNodeByName(wpclassList2[i].subnodes[j], "w:t");
                            if (ResultClass0 != null)
                            {
                                nodeText += ResultClass0.value;
                            }
                        }
                        // Each ( and each ) counts separately, so a single "(ITU)" costs -20;
                        // full-width （ and ） are not matched.
                        for (int s = 0; s < nodeText.Length; s++)
                            if (nodeText.Substring(s, 1) == "(" || nodeText.Substring(s, 1) == ")")
                            {
                                nWarningLevel2 -= 10;
                            }
                    }
                    // All finds are summed into one entry with no lower limit, so five pairs give
                    // -100.
                    if (nWarningLevel2 < 0)
                    {
                        ResultInfo RInfo4level3 = new ResultInfo("所有半形 () 應取代為全形（）", nWarningLevel2, "");
                        result.Add(RInfo4level3);
                    }
                    return result;
                case "q03c03-10":
                    int nWarningLevel4 = 0;
                    // As in step 02, a table must exist before the scan; with no table the step
                    // returns one -10 entry and counts no commas.
                    TORSALIONode chTableCheck = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (chTableCheck == null)
                    {
                        ResultInfo numTableLevel = new ResultInfo("找不到段落", -10, "");
                        result.Add(numTableLevel);
                        return result;
                    }
                    List<TORSALIONode> wpclassList4 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < wpclassList4.Count; i++)
                    {
                        string nodeText = "";
                        for (int j = 0; j < wpclassList4[i].subnodes.Count; j++)
                        {
                            TORSALIONode ResultClass0 = TORSALIONodeHelper.SearchNodeByName(wpclassList4[i].subnodes[j], "w:t");
                            if (ResultClass0 != null)
                            {
                                nodeText += ResultClass0.value;
                            }
                        }
                        // Only the half-width comma is matched and each costs 10, so three commas
                        // give one entry of -30.
                        for (int s = 0; s < nodeText.Length; s++)
                            if (nodeText.Substring(s, 1) == ",")
                            {
                                nWarningLevel4 -= 10;
                            }
                    }
                    if (nWarningLevel4 < 0)
                    {
                        ResultInfo RInfo3Level2 = new ResultInfo("文中所有的半型「,」必須以全型「，」取代。", nWarningLevel4, "");
                        result.Add(RInfo3Level2);
                    }
                    return result;
                case "q03c03-11":
                    // Finds the first paragraph by six fragments of its text, only to confirm it
                    // exists and to supply its paragraph number to the messages.
                    TORSALIONode fClass1 = TORSALIONodeHelper.SearchParagraph(rootNode, "以電子商務的價值鏈或是", "的企業用戶及終端的用戶之外，", "供應者也是群雄並起摩拳擦", "就電子商務的應用軟體發展", "國內有英特連等，都在電子商務軟體",
                                                          "子商務的可能發展，而將產品策略定位");
                    if (fClass1 == null)
                    {
                        ResultInfo RInfofClass10 = new ResultInfo("第一段分成兩欄，欄間距為1公分：找不到第一段", -10, "");
                        result.Add(RInfofClass10);
                        return result;
                    }
                    // The two-column setting is searched anywhere under rootNode, as a w:cols
                    // element with w:num equal to 2, and not inside the first paragraph itself.
                    TORSALIONode colNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:cols", "w:num", "2");
                    if (colNode == null)
                    {
                        ResultInfo RInfofClass21 = new ResultInfo("第一段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(fClass1));
                        result.Add(RInfofClass21);
                    }
                    else
                    {
                        // A w:cols without a w:space attribute fails with the same message as a
                        // missing w:cols.
                        TORSALIOAttribute attr = colNode.attributes.Find(colNode.ByAttrName("w:space"));
                        if (attr == null)
                        {
                            ResultInfo RInfofClass22 = new ResultInfo("第一段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(fClass1));
                            result.Add(RInfofClass22);
                        }
                        else
                        {
                            // Spacing within 5 of 567 is accepted, so values 562 to 572 pass. In
                            // Word markup w:space is in twentieths of a point, and 567 is about
                            // one centimetre. A non-numeric value makes Convert.ToInt32 throw.
                            if (Math.Abs(Convert.ToInt32(attr.value) - 567) > 5)
                            {
                                ResultInfo RInfofClass23 = new ResultInfo("第一段未分成兩欄或欄間距不是1公分", -10, TORSALIONodeHelper.getParagraphNum(fClass1));
                                result.Add(RInfofClass23);
                            }
                        }
                    }
                    return result;
                case "q03c03-12":
                    // A table must exist before the spacing check, although the table is not
                    // otherwise used in this step.
                    TORSALIONode tblClass12 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tblClass12 == null)
                    {
                        ResultInfo RInfoeClass = new ResultInfo("找不到段落", -10, "");
                        result.Add(RInfoeClass);
                        return result;
                    }
                    bool findSpaceAt43 = false;
                    // styles.xml is read from disk through the shared filePath. findSpaceAt43
                    // becomes true only when the default paragraph properties have a w:spacing
                    // whose w:line is exactly 360.
                    TORSALIONode resultStyle = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (resultStyle != null)
                    {
                        TORSALIONode resultDfPr = TORSALIONodeHelper.SearchNodeByName(resultStyle, "w:pPrDefault");
                        if (resultDfPr != null)
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(resultDfPr, "w:spacing", "w:line", "360") != null)
                                findSpaceAt43 = true;
                    }

                    List<TORSALIONode> wpclassList5 = new List<TORSALIONode>();
                    // Only paragraphs that are direct children of rootNode are considered.
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                        if (rootNode.subnodes[i].name == "w:p")
                            wpclassList5.Add(rootNode.subnodes[i]);
                    for (int i = 0; i < wpclassList5.Count; i++)
                    {
                        bool nowSpaceLevel = false;
                        bool exSpaceLevel = false;
                        string prevItemText5 = "";
                        string nextItemText5 = "";
                        // Neighbour texts are read only for indices 1 to Count-3. Outside that
                        // range they stay empty, so the first paragraph and the last two are never
                        // treated as spacer lines.
                        if (i > 0 && i < wpclassList5.Count - 2)
                        {
                            prevItemText5 = TORSALIONodeHelper.getNodeText(wpclassList5[i - 1]).Trim();
                            nextItemText5 = TORSALIONodeHelper.getNodeText(wpclassList5[i + 1]).Trim();
                        }
                        // A spacer line is a whitespace-only paragraph that sits between two
                        // non-blank paragraphs.
                        if (TORSALIONodeHelper.getNodeText(wpclassList5[i]).Trim() == "" && prevItemText5 != "" && nextItemText5 != "")
                        {
                            // A spacer passes when it sets w:line to 360 itself.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(wpclassList5[i], "w:spacing", "w:line", "360") == null)
                            {
                                // Otherwise the spacer fails when it sets some other w:line value,
                                // or when it sets none and the style default lacks 360. A spacer
                                // with no spacing of its own passes when findSpaceAt43 is true.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(wpclassList5[i], "w:spacing", "w:line") != null || !findSpaceAt43)
                                {
                                    // Each failing spacer adds its own -10 entry, located by its
                                    // paragraph number.
                                    ResultInfo RInfofClass21 = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(wpclassList5[i]));
                                    result.Add(RInfofClass21);
                                }
                            }
                        }
                    }
                    return result;
            }
            return result;
        }
        #endregion

        ///<pid>q03c04</pid>
        ///<Create_Date>20130521</Create_Date>
        #region q03c04-圖形編輯
        /// <summary>
        /// q03c04
        /// 圖形編輯
        /// </summary>
        /// <param name="scriptId">步驟編號</param>
        /// <param name="rootNode">節點資訊</param>
        /// <returns>錯誤訊息</returns>
        private static List<ResultInfo> q03c04(string scriptId, TORSALIONode rootNode)
        {
            // An unknown step ID in this group falls through to an empty list.
            List<ResultInfo> result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q03c04-01":
                    // The eighth paragraph is identified by these seven pieces of its text, in
                    // order, passed as one array to the image-placement check.
                    string[] par01 = { "我們看到許多以資訊處理的新行業興起，這些", "行業外在的表現形形色色，諸如做股票仲介的", "E*Trade、寶來證券；做介紹Venture Capital的Cap Ex；",
                                       "提供旅遊服務的Travel Web、Traveloxity；販賣鮮花的Flower Shop", "與FTD；做視聽娛樂的Sony與CD Now；做媒體的CNN、Wall Street Journal、",
                                       "中時電子報等。這些公司均有滿足客戶需求、創造獨特的價值、", "非常資訊導向、縮短供應鏈整體時間，加速滿足消費者需求的特色。" };

                    // The five checks in this step never return early and every ResultInfo they
                    // return is added, so the step always returns five entries.
                    result.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, par01, "圖形未以「文繞圖」方式插入第八段右上側", -10));
                    // Width and height are checked separately, with expected values 10 and 8, each
                    // worth -10.
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 10, -10));
                    result.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 8, -10));
                    // Each string is one alternative horizontal placement. It uses either align
                    // with a reference and a value, or posOffset with a reference and two bounds
                    // such as 10.7:11.3.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:align:margin:right", "position:align:column:right", "position:align:margin:inside", "position:posOffset:margin:10.7:11.3", "position:posOffset:page:13.7:14.3", "position:posOffset:column:10.7:11.3", "position:posOffset:character:9.9:10.5", "position:posOffset:leftMargin:13.7:14.3", "position:posOffset:rightMargin:-4.3:-3.7", "position:posOffset:insideMargin:-4.3:-3.7", "position:posOffset:outsideMargin:13.7:14.3"));
                    // The vertical check uses the same string form; several references, such as
                    // bottomMargin, are given negative ranges.
                    result.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:align:line:top", "position:align:line:outside", "position:posOffset:margin:15.44:15.64", "position:posOffset:margin:18.44:18.64", "position:posOffset:paragraph:0.1:0.3", "position:posOffset:line:0.1:0.3", "position:posOffset:topMargin:18.44:18.64", "position:posOffset:bottomMargin:-8.26:-8.06", "position:posOffset:insideMargin:-8.26:-8.06", "position:posOffset:outsideMargin:-8.26:-8.06"));
                    return result;
                case "q03c04-02":
                    int lineWidth = 0;

                    // Only the first w:drawing found is examined.
                    TORSALIONode iClass = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (iClass == null)
                    {
                        // With no drawing, the step gives a single -5 entry and skips the border
                        // check.
                        ResultInfo RInfoiClass = new ResultInfo("找不到圖片", -5, "");
                        result.Add(RInfoiClass);
                        return result;
                    }

                    //線寬
                    if (TORSALIONodeHelper.SearchNodeByName(iClass, "a:solidFill") == null)
                    {
                        // A border is taken to exist when any a:solidFill appears under the
                        // drawing; getPicture supplies the location for the message.
                        ResultInfo RInfoiClass1 = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        result.Add(RInfoiClass1);
                        return result;
                    }
                    return result;
            }
            return result;
        }
        #endregion

        ///<pid>q03c05</pid>
        ///<Create_Date>20130521</Create_Date>
        #region q03c05-表格繪製/q03c05-表格填值
        /// <summary>
        /// q03c05
        /// 表格繪製/q03c05-表格填值
        /// </summary>
        /// <param name="scriptId">步驟編號</param>
        /// <param name="rootNode">節點資訊</param>
        /// <returns>錯誤訊息</returns>
        private static List<ResultInfo> q03c05(string scriptId, TORSALIONode rootNode)
        {
            // An unknown step ID in this group returns an empty list.
            List<ResultInfo> result = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                case "q03c05-01":
                    //表格名稱、位置、總列數、總欄數
                    TORSALIONode pClass = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (pClass == null)
                    {
                        ResultInfo RInfopClass = new ResultInfo("找不到表格", -10, "");
                        result.Add(RInfopClass);
                        return result;
                    }

                    //表格之後的第一個非空白段落
                    TORSALIONode tblClass = TORSALIONodeHelper.NextSibling(pClass, "w:p");
                    // When the siblings run out before a non-blank paragraph is found, the table
                    // is reported as misplaced and the step stops.
                    while (TORSALIONodeHelper.getNodeText(tblClass).Trim() == "")
                    {
                        tblClass = TORSALIONodeHelper.NextSibling(tblClass, "w:p");
                        if (tblClass == null)
                        {
                            ResultInfo RInfotblClass = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(pClass));
                            result.Add(RInfotblClass);
                            return result;
                        }
                    }

                    // The first non-blank paragraph after the table must contain 「行業萎縮」的效應, which
                    // ties the table's position to that paragraph.
                    if (!TORSALIONodeHelper.getNodeText(tblClass).Contains("「行業萎縮」的效應"))
                    {
                        ResultInfo RInfotblClass1 = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(pClass));
                        result.Add(RInfotblClass1);
                        return result;
                    }

                    //欄數及列數
                    TORSALIONode gridCol = TORSALIONodeHelper.SearchNodeByName(pClass, "w:tblGrid");

                    // Columns are counted from the w:gridCol entries of w:tblGrid; a missing grid
                    // and a wrong count give the same message.
                    if (gridCol == null)
                    {
                        ResultInfo RInfoTableNode = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(pClass));
                        result.Add(RInfoTableNode);
                        return result;
                    }

                    List<TORSALIONode> gridColList = TORSALIONodeHelper.SearchNodesByName(gridCol, "w:gridCol");

                    // Exactly four grid columns are required before the width check runs.
                    if (gridColList.Count != 4)
                    {
                        ResultInfo RInfogridColList = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(pClass));
                        result.Add(RInfogridColList);
                        return result;
                    }

                    //表格寬度      
                    string number = "cm=15.33;1";
                    // checkTable is given this size string and -10, and its entries are merged
                    // into result; how the string is read is up to checkTable.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTable(pClass, -10, number));
                    return result;
                case "q03c05-02":
                    //判斷字型
                    int nWarningLevel = 0;

                    // This step reports at most one problem in total, because either break below
                    // leaves the whole paragraph loop.
                    TORSALIONode tblClass10 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

                    if (tblClass10 != null)
                    {
                        List<TORSALIONode> wpclassList = TORSALIONodeHelper.SearchNodesByName(tblClass10, "w:p");
                        for (int i = 0; i < wpclassList.Count; i++)
                        {
                            TORSALIONode aNode = wpclassList[i];
                            if (aNode != null)
                            {
                                // Two-stage test again. The first paragraph that fails its Chinese
                                // font ends the loop before its English font is checked.
                                if (!TORSALIONodeHelper.CheckFont(aNode, "w:eastAsia", "新細明體&細明體", 12))
                                    if (TORSALIONodeHelper.NewCheckFont(aNode, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                    {
                                        ResultInfo RInfoWarningLevel = new ResultInfo("表格內中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(aNode));
                                        result.Add(RInfoWarningLevel);
                                        break;
                                    }

                                // The English entry is added when the Chinese or English font flag
                                // is false or the size flag is false, and NewCheckFont confirms
                                // it.
                                FontError chker = TORSALIONodeHelper.CheckRunOneFont(aNode, "w:ascii", "Arial", 12);
                                if (!(chker.IsChineseFontCorrect && chker.IsEnglishFontCorrect) || !chker.IsFontSizeCorrent)
                                    if (TORSALIONodeHelper.NewCheckFont(aNode, "w:ascii", "Arial", 12).Length > 0)
                                    {
                                        ResultInfo RInfoWarningLevel1 = new ResultInfo("表格內英文字型應為：Arial", -10, TORSALIONodeHelper.getTableNum(aNode));
                                        result.Add(RInfoWarningLevel1);
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        // With no table, a single -10 entry is returned.
                        ResultInfo RInfonWarningLevel = new ResultInfo("找不到表格", -10, "");
                        result.Add(RInfonWarningLevel);
                    }
                    return result;
                case "q03c05-03":
                    //檢查底色，欄/列如下:                
                    TORSALIONode wClass = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (wClass == null)
                    {
                        result.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return result;
                    }
                    //欄1
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 1, 1, -10, "novmerge", "gridspan=3", "shd", "notl2br", "notr2bl", "paragraph=增修訂科目,jc~distribute"));
                    // Each call names a cell by two indices and a list of expected properties:
                    // merge, span, shading and diagonal flags, then the paragraph text with its
                    // alignment after jc~. Here cell 1,1 expects gridspan=3 and cell 1,2 expects
                    // vmerge=restart.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 1, 2, -10, "vmerge=restart", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=說明,jc~center"));

                    //欄2
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 2, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=編號檢查,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 2, 2, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=號碼,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 2, 3, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=科目名稱及定義說明,jc~distribute"));

                    //欄3
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 3, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1501,jc~center"));
                    // Cells given index 3 or 4 first expect noshd, while those given 1 or 2 first
                    // expect shd.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=7,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    // Cell 3,3 is checked twice: once with only its flags, and once with the
                    // expected paragraph text added.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=凡各種基地用地成本及其永久性之土地改良屬之。買入成本、永久性改良支出或受贈之數售出或減少之數，記入貸方。,jc~both"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 3, 4, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=依據本處85年6月25日台（85）處孝五字第06288號函分行之「現行國營事業會計處理之改進研討會」討論結論,jc~both"));

                    //欄4
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 4, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=1502,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 4, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=3,jc~center"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 4, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(wClass, 4, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=凡土地依有關規定辦理重估增值之數屬之。重估增加之數，記入借方；售出或減少等沖銷重估增值之數，記入貸方。,jc~both"));
                    return result;
                case "q03c05-04":
                    //判斷行列數 4行 14 列
                    TORSALIONode thClass = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (thClass == null)
                    {
                        ResultInfo RInfothClass = new ResultInfo("找不到表格", -10, "");
                        result.Add(RInfothClass);
                        return result;
                    }
                    // The w:tr elements under the table must number exactly 4.
                    List<TORSALIONode> thTrclassList = TORSALIONodeHelper.SearchNodesByName(thClass, "w:tr");
                    if (thTrclassList.Count != 4)
                    {
                        ResultInfo RInfothTrclassList = new ResultInfo("表格列數不正確", -10, TORSALIONodeHelper.getTableNum(thClass));
                        result.Add(RInfothTrclassList);
                    }

                    // The w:tc elements are counted across the whole table, so 14 is the total
                    // number of cells, not the width of one row. A wrong row count and a wrong
                    // cell count give separate -10 entries.
                    List<TORSALIONode> thTcclassList = TORSALIONodeHelper.SearchNodesByName(thClass, "w:tc");
                    if (thTcclassList.Count != 14)
                    {
                        ResultInfo RInfothTcclassList = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(thClass));
                        result.Add(RInfothTcclassList);
                    }
                    return result;
                case "q03c05-05":
                    //欄1
                    TORSALIONode pClass10 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

                    if (pClass10 == null)
                    {
                        // With no table, every text check below is skipped and a single -219 is
                        // applied, which equals the 73 characters in the message at 3 points each.
                        ResultInfo RInfoTableNode = new ResultInfo("找不到表格，遺失73個字", -219, "");
                        result.Add(RInfoTableNode);

                        return result;
                    }

                    // Each cell's text is checked with a text= flag at -10 per call; cells 3,3 and
                    // 4,3 are each checked against two texts.
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 1, 1, -10, "text=增修訂科目"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 1, 2, -10, "text=說明"));

                    //欄2
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 2, 1, -10, "text=編號檢查"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 2, 2, -10, "text=號碼"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 2, 3, -10, "text=科目名稱及定義說明"));

                    //欄3
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 3, 1, -10, "text=1501"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 3, 2, -10, "text=7"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 3, 3, -10, "text=土地"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 3, 3, -10, "text=凡各種基地用地成本及其永久性之土地改良屬之。買入成本、永久性改良支出或受贈之數售出或減少之數，記入貸方。"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 3, 4, -10, "text=依據本處85年6月25日台（85）處孝五字第06288號函分行之「現行國營事業會計處理之改進研討會」討論結論"));

                    //欄4
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 4, 1, -10, "text=1502"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 4, 2, -10, "text=3"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 4, 3, -10, "text=重估增值─土地"));
                    TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(pClass10, 4, 3, -10, "text=凡土地依有關規定辦理重估增值之數屬之。重估增加之數，記入借方；售出或減少等沖銷重估增值之數，記入貸方。"));

                    //「」內容不可更動                    
                    List<TORSALIONode> tableRuns = TORSALIONodeHelper.SearchNodesByName(pClass10, "w:r");

                    // QuotesCnt counts runs, not quote marks, so a run holding both 「 and 」 counts
                    // once.
                    int QuotesCnt = 0;
                    //比對「、」次數
                    for (int i = 0; i < tableRuns.Count; i++)
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(tableRuns[i]);

                        if (nodeText.Contains("「") || nodeText.Contains("」"))
                        {
                            QuotesCnt++;
                        }
                    }

                    // Only a table with no 「 or 」 in any run is penalised, at -6; any count above
                    // zero passes.
                    if (QuotesCnt == 0)
                    {
                        result.Add(new ResultInfo("第3列第4欄中找不到 「 」 ", -6, ""));
                    }

                    return result;
            }
            return result;
        }
        #endregion
    }
}
