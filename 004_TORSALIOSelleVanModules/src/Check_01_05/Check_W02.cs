/*
 * Grades one question group of a word-processing document and returns findings as ResultInfo
 * entries, each carrying a message, a negative point value and a location string. Check picks one
 * of four group methods from the first six characters of the step id; each group method
 * lower-cases the full id and runs the single rule it names. Rules read the document body tree
 * passed in as the start node. Header, footer and styles rules instead read package parts from
 * disk under the static TORSALIONodeHelper.filePath, and one rule also reads the static StepId, so
 * both must be set before a call. An empty list means the rule found nothing to deduct; many rules
 * return right after their first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Xml.XPath;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// Holds no state of its own: every member is static and each call builds a new result list.
    /// Calls therefore affect one another only through the TORSALIONodeHelper static fields they
    /// read.
    /// </summary>
    public class Check_W02
    {
        /// <summary>
        /// Entry point. The step id decides both the group and, inside the group method, the rule.
        /// The start node is passed through unchanged as the body tree that rules search.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            // Only the lower-cased six-character prefix picks the group, so "Q02C03-07" routes to
            // q02c03. Ids shorter than six characters make Substring throw
            // ArgumentOutOfRangeException before any rule runs.
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q02c02":
                    return q02c02(StepDetailQuestionID, StartNode);
                case "q02c03":
                    return q02c03(StepDetailQuestionID, StartNode);
                case "q02c04":
                    return q02c04(StepDetailQuestionID, StartNode);
                case "q02c05":
                    return q02c05(StepDetailQuestionID, StartNode);
            }
            // A prefix that matches no group returns the empty list, which callers cannot tell
            // apart from a rule that passed.
            return list;
        }

        /// <summary>
        /// Like the other groups, this group lower-cases the id before matching it. An unknown id
        /// falls through and returns an empty list.
        /// </summary>
        private static List<ResultInfo> q02c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                /*
                 * 01-1	有設定頁首/頁尾
                 */
                case "q02c02-01":

                    // Both footer1.xml and header1.xml must exist under the word folder of
                    // filePath; if either is missing the else branch reports a missing footer,
                    // even when only the header part is absent.
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        // A null from getNode ends the rule at once with one footer finding, so
                        // the header part is not examined.
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            list.Add(new ResultInfo("找不到頁尾", -10, "footer"));
                            return list;
                        }
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (header == null)
                        {
                            list.Add(new ResultInfo("找不到頁首", -10, "header"));
                            return list;
                        }

                        // Header fonts are checked first, Latin (w:ascii) and East Asian
                        // (w:eastAsia) at size 10. The first failing part adds one -10 finding and
                        // returns, so this rule yields at most one entry and footer fonts are only
                        // checked when the header passes.
                        if (!TORSALIONodeHelper.CheckFont(header, "w:ascii", "Times New Roman", 10) ||
                            !TORSALIONodeHelper.CheckFont(header, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            list.Add(new ResultInfo("頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman", -10, "header"));
                            return list;
                        }

                        // Same two font tests as the header, on the footer. Reached only when both
                        // parts loaded and the header fonts passed.
                        if (!TORSALIONodeHelper.CheckFont(footer, "w:ascii", "Times New Roman", 10) ||
                            !TORSALIONodeHelper.CheckFont(footer, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            list.Add(new ResultInfo("頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman", -10, "footer"));
                            return list;
                        }
                    }
                    else
                    {
                        list.Add(new ResultInfo("找不到頁尾", -10, "footer"));
                        return list;
                    }

                    break;

                /*
                 * 01-2	設定頁首正確資料
                 */
                case "q02c02-02":
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        // The parsed header node is only tested for null. checkHeaderFooter takes
                        // no node argument and locates the header content itself.
                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (header != null)
                        {
                            // The date is expected at the left position and the page number at the
                            // right. Both checks always run, so a header failing both gets two -10
                            // entries with an empty location.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type2))
                            {
                                list.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                            }

                            // The page number check uses PageNumType.Type1, passed as given,
                            // alongside the date check's DateType.Type2.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            {
                                list.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                            }
                        }
                        else
                        {
                            list.Add(new ResultInfo("找不到頁首資料", -10, "header"));
                            return list;
                        }
                    }
                    else
                    {
                        list.Add(new ResultInfo("找不到頁首", -10, "header"));
                        return list;
                    }

                    break;

                /*
                 * 01-3	設定資料正確性
                 */
                case "q02c02-03":
                    // Only footer1.xml is needed here; unlike the first rule, header1.xml is not
                    // required.
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml"))
                    {
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");

                        if (footer != null)
                        {
                            // Three independent footer checks at left, center and right; each
                            // failure adds -10, so a footer with none of the three values costs
                            // -30.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                list.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }

                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                list.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                            }


                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                list.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                            }
                        }
                        else
                        {
                            list.Add(new ResultInfo("找不到頁尾", -10, "footer"));
                            return list;
                        }
                    }
                    else
                    {
                        list.Add(new ResultInfo("找不到頁尾", -10, "footer"));
                        return list;
                    }

                    break;
            }

            return list;
        }

        private static List<ResultInfo> q02c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            // Every case in this group either returns directly or breaks to the return at the end,
            // so no case falls into the next.
            switch (scriptId.ToLower())
            {
                /*
                 * 02-1-1 段落：文字全選取貼上
                 */
                case "q02c03-01":
                    //若說無線區域網路是明日之星，也許你會很納悶地跟我說「我並不需要它」。且慢，沒有任何事是完美的！雖然同軸電纜、雙絞線讓你成功地將數台、或數十台（這可能有點擁擠了）的電腦連接起來，
                    //而讓它們能夠互通訊息、分享資源，但是在有些情況下，這些「線」不僅礙眼，更是累贅，甚至不符合經濟效益，最糟的是並不是所有場合，都可以用這些「線」來解決一切問題。
                    //有了這樣的問題，自然就得有個像樣的辦法來解決它，最簡單的辦法是由人來扮演資料傳輸的媒介，將所要分享的資料放在磁片、硬碟上，然後將磁片、硬碟搬來搬去，這樣不但達到了資料傳輸的目的，
                    //也克服了不能用「線」來解決問題的場合。但這絕對不是個好辦法，聰明的人所想出來的聰明辦法，是無線區域網路。
                    ResultInfo re01 = TORSALIONodeHelper.checkParagraphFont(rootNode, "若說無線區域網路是明日之星，也許你會很納悶地跟我說「我並不需要它」。且慢，沒有任何事是完美的！雖然同軸電纜、雙絞線讓你成功地將數台、或數十台（這可能有點擁擠了）的電腦連接起來，而讓它們能夠互通訊息、分享資源，但是在有些情況下，這些「線」不僅礙眼，更是累贅，甚至不符合經濟效益，最糟的是並不是所有場合，都可以用這些「線」來解決一切問題。有了這樣的問題，自然就得有個像樣的辦法來解決它，最簡單的辦法是由人來扮演資料傳輸的媒介，將所要分享的資料放在磁片、硬碟上，然後將磁片、硬碟搬來搬去，這樣不但達到了資料傳輸的目的，也克服了不能用「線」來解決問題的場合。但這絕對不是個好辦法，聰明的人所想出來的聰明辦法，是無線區域網路。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    // Each of the five checkParagraphFont calls searches the whole tree for the
                    // given paragraph text, and every returned ResultInfo is appended without
                    // testing it, so this rule always returns five entries. The fourth paragraph
                    // expects 標楷體; the other four expect 細明體&新細明體, all at size 12 with -5 each.
                    list.Add(re01);

                    //目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電（Radio Frequency）來傳遞訊息，另外一種則是利用紅外線（Infrared）。不管無線電或是紅外線，
                    //它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變（Modulation）。
                    ResultInfo re02 = TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電（Radio Frequency）來傳遞訊息，另外一種則是利用紅外線（Infrared）。不管無線電或是紅外線，它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變（Modulation）。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    list.Add(re02);

                    //直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題（Near-Far Effect），也就是說，
                    //距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，
                    //而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。
                    ResultInfo re03 = TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題（Near-Far Effect），也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    list.Add(re03);

                    //談到這裡，相信你已經知道利用無線電當傳輸媒介的優點與缺點了，現在就讓我們換換口味，看看紅外線技術有啥特性。說到紅外線技術的原理，
                    //你可能會很陌生，不過說到看電視時，用來轉台、調整音量的遙控器，你一定不陌生。沒錯！用來控制電視的遙控器，就是利用紅外線來傳送你所要下達的命令，
                    //既然能傳送你所要下達的命令，那麼變化一下，顯然也是可以拿來傳送一般的資料。
                    ResultInfo re04 = TORSALIONodeHelper.checkParagraphFont(rootNode, "談到這裡，相信你已經知道利用無線電當傳輸媒介的優點與缺點了，現在就讓我們換換口味，看看紅外線技術有啥特性。說到紅外線技術的原理，你可能會很陌生，不過說到看電視時，用來轉台、調整音量的遙控器，你一定不陌生。沒錯！用來控制電視的遙控器，就是利用紅外線來傳送你所要下達的命令，既然能傳送你所要下達的命令，那麼變化一下，顯然也是可以拿來傳送一般的資料。", "w:eastAsia", "標楷體", 12, -5);
                    list.Add(re04);

                    //乍聽之下，這方式挺不錯的，而且比起無線電波有頻寬不足的窘境來說，紅外線還有不需要額外的展頻技巧的好處，然而紅外線卻有方向性限制的大包袱。
                    //想想看，當你要和鄰近的電腦分享檔案，你願意先用類似遙控器的東西瞄準對方一番，再開始傳送檔案嗎？瞄準一個不打緊，很多人一起分享資料的時候，
                    //你的手在資料傳完之前，大概就已經抽筋了。
                    ResultInfo re05 = TORSALIONodeHelper.checkParagraphFont(rootNode, "乍聽之下，這方式挺不錯的，而且比起無線電波有頻寬不足的窘境來說，紅外線還有不需要額外的展頻技巧的好處，然而紅外線卻有方向性限制的大包袱。想想看，當你要和鄰近的電腦分享檔案，你願意先用類似遙控器的東西瞄準對方一番，再開始傳送檔案嗎？瞄準一個不打緊，很多人一起分享資料的時候，你的手在資料傳完之前，大概就已經抽筋了。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    list.Add(re05);

                    return list;

                /*
                 * 02-1-2	段落：各段英文字型是否為Arial
                 */
                case "q02c03-02":
                    // A table must exist somewhere in the tree before any paragraph is examined;
                    // without one the rule returns a single -10 finding.
                    TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode == null)
                    {
                        list.Add(new ResultInfo("找不到段落", (-10), ""));
                        return list;
                    }
                    // FindAll over rootNode.subnodes collects only direct body paragraphs, so
                    // paragraphs inside table cells are not font-checked here.
                    List<TORSALIONode> pNodes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    // findIndex is the full text of the paragraph excluded below through
                    // IsSimiliar; rule q02c03-08 checks that paragraph's fonts separately.
                    string findIndex = "然而令人頭疼的是，如果你用無線電來當傳輸介質的話，單單利用基本的調變方式，是沒有辦法在目前受限的頻帶下傳遞大量的資料。當然事情也沒有這麼糟糕，為了解決在無線電環境下頻寬過小的窘境，展頻（Spread Spectrum）技術自然而然就被提出來了。展頻技術的方法有兩種，一種叫做直接序列（Direct Sequence），另外一種叫做跳頻（Frequency Hopping）。這兩種技巧都是利用一個虛擬雜訊碼產生器（Pseudo Noise Code Generator），來產生虛擬雜訊碼，利用這個特殊的虛擬雜訊碼與原調變後的訊號相結合而達到展頻的目的。";

                    for (int j = 0; j < pNodes.Count; j++)
                    {
                        string nodeString = TORSALIONodeHelper.getNodeText(pNodes[j]);
                        // The title paragraph containing 題組 and paragraphs whose text is exactly
                        // empty are skipped. A paragraph holding only spaces is not skipped here.
                        if (!nodeString.Contains("題組") && !(nodeString == ""))
                        {
                            if (!TORSALIONodeHelper.IsSimiliar(nodeString, findIndex))
                            {
                                // Two-stage test: CheckRunOneFont must report any of its three
                                // flags wrong, and NewCheckFont must also return a non-empty
                                // string. Only then is a finding recorded, so either check alone
                                // passing clears the paragraph.
                                FontError fontError = TORSALIONodeHelper.CheckRunOneFont(pNodes[j], "w:ascii", "Arial", 12);
                                if (!fontError.IsChineseFontCorrect || !fontError.IsEnglishFontCorrect || !fontError.IsFontSizeCorrent)
                                {
                                    if (TORSALIONodeHelper.NewCheckFont(pNodes[j], "w:ascii", "Arial", 12).Length > 0)
                                    {
                                        string NodeText = nodeString;
                                        // The message previews at most 17 characters: a
                                        // 10-character paragraph shows whole, a 40-character one
                                        // shows its first 17. Each failing paragraph adds its own
                                        // -5 entry, located by paragraph number.
                                        ResultInfo re07 = new ResultInfo("【" + NodeText.Substring(0, (17 > NodeText.Length ? NodeText.Length : 17)) + "...】段落英文字型不正確，應為：" + "Arial", (-5), TORSALIONodeHelper.getParagraphNum(pNodes[j]));
                                        list.Add(re07);

                                    }
                                }
                            }
                        }
                    }
                    break;

                /*
                 * 02-1-3	段落：各段落格式
                 */
                case "q02c03-03":
                    // Each call checks one paragraph, found by its full text, against a list of
                    // format flags, and mergeResultList adds whatever findings come back. This
                    // first paragraph expects no first-line indent and an underline; the next two
                    // expect firstline=2 and no underline.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "若說無線區域網路是明日之星，也許你會很納悶地跟我說「我並不需要它」。且慢，沒有任何事是完美的！雖然同軸電纜、雙絞線讓你成功地將數台、或數十台（這可能有點擁擠了）的電腦連接起來，而讓它們能夠互通訊息、分享資源，但是在有些情況下，這些「線」不僅礙眼，更是累贅，甚至不符合經濟效益，最糟的是並不是所有場合，都可以用這些「線」來解決一切問題。有了這樣的問題，自然就得有個像樣的辦法來解決它，最簡單的辦法是由人來扮演資料傳輸的媒介，將所要分享的資料放在磁片、硬碟上，然後將磁片、硬碟搬來搬去，這樣不但達到了資料傳輸的目的，也克服了不能用「線」來解決問題的場合。但這絕對不是個好辦法，聰明的人所想出來的聰明辦法，是無線區域網路。", (-5), new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // The deductions differ by paragraph: the first two use -5, the last three
                    // -10.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電（Radio Frequency）來傳遞訊息，另外一種則是利用紅外線（Infrared）。不管無線電或是紅外線，它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變（Modulation）。", (-5), new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題（Near-Far Effect），也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", (-10), new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // The fourth paragraph is the only one expecting underline, italic and
                    // paragraph shading (parashd) together, with no first-line indent.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "談到這裡，相信你已經知道利用無線電當傳輸媒介的優點與缺點了，現在就讓我們換換口味，看看紅外線技術有啥特性。說到紅外線技術的原理，你可能會很陌生，不過說到看電視時，用來轉台、調整音量的遙控器，你一定不陌生。沒錯！用來控制電視的遙控器，就是利用紅外線來傳送你所要下達的命令，既然能傳送你所要下達的命令，那麼變化一下，顯然也是可以拿來傳送一般的資料。", (-10), new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "italic", "nocharborder", "nocharshad", "noparaborder", "parashd", "nobold", "nocolor", "nostrike", "novertalign" }));

                    // The fifth paragraph's flag list has no noparaborder or noparashd entries, so
                    // paragraph border and shading are not among the flags passed for it.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "乍聽之下，這方式挺不錯的，而且比起無線電波有頻寬不足的窘境來說，紅外線還有不需要額外的展頻技巧的好處，然而紅外線卻有方向性限制的大包袱。想想看，當你要和鄰近的電腦分享檔案，你願意先用類似遙控器的東西瞄準對方一番，再開始傳送檔案嗎？瞄準一個不打緊，很多人一起分享資料的時候，你的手在資料傳完之前，大概就已經抽筋了。", (-10), new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "nobold", "nocolor", "nostrike", "novertalign" }));
                    return list;

                    /*
                     * 02-1-4	新的段落&表格數量：請檢查新的段落和原本題目無顯示出來的表格是否數量正確（段落6段、日期可變動表格數）
                     */
                case "q02c03-04":
                    // Only direct children of the body are counted, so paragraphs inside the table
                    // do not add to the count below.
                    List<TORSALIONode> pNodes01 = new List<TORSALIONode>();

                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            pNodes01.Add(rootNode.subnodes[i]);
                        }
                    }

                    int pc = 0;

                    for (int i = 0; i < pNodes01.Count; i++)
                    {
                        string nodeXml = TORSALIONodeHelper.getNodeText(pNodes01[i]);

                        // A paragraph counts when its trimmed text is non-empty and does not
                        // contain 題組, so blank separator paragraphs and the title are left out.
                        if (nodeXml.Trim() != "" && !nodeXml.Contains("題組"))
                        {
                            pc += 1;
                        }
                    }
                    // Exactly six counted paragraphs are required; for example seven reported
                    // paragraphs produce one -10 entry whose message gives the actual count 7.
                    if (pc != 6)
                    {
                        ResultInfo re = new ResultInfo("【段落數不正確】，應為：6個段落，實際：" + pc + "個段落", -10, "");
                        list.Add(re);
                    }
                    // The table-count check depends on the shared StepId: when its upper-cased
                    // form contains C01 the table count is not checked at all.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        // Unlike the paragraph count above, this uses SearchNodesByName on the
                        // whole tree; exactly one w:tbl is required.
                        List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tables.Count != 1)
                        {
                            ResultInfo re = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tables.Count + "個表格", -10, "");
                            list.Add(re);
                        }
                    }

                    // Pictures are counted by a:graphic nodes anywhere in the tree; anything other
                    // than one picture adds a single -10 entry.
                    List<TORSALIONode> pictures = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (pictures.Count != 1)
                    {
                        ResultInfo re = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + pictures.Count + "張圖片", -10, "");
                        list.Add(re);
                    }

                    return list;

                /*
                 * 02-1-5	段落：請檢查標題是否正確
                 */
                case "q02c03-05":
                    // The title is located as the paragraph that SearchParagraph matches on 題組; if
                    // none is found the whole title is treated as missing.
                    TORSALIONode n01 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (n01 == null)
                    {
                        // A missing title costs -3 for each of the seven characters of 題組二參考答案,
                        // that is -21.
                        ResultInfo re = new ResultInfo("標題應為【題組二　參考答案】", (-3) * 7, "");
                        list.Add(re);
                        return list;
                    }
                    //計算要檢查結果標題字數

                    List<TORSALIONode> nodes01 = TORSALIONodeHelper.SearchNodesByName(n01, "w:t");

                    // The title text is rebuilt by concatenating the values of every w:t node
                    // under the paragraph, so text split across runs compares as one string.
                    string str = "";
                    for (int i = 0; i < nodes01.Count; i++)
                    {
                        str += nodes01[i].value;
                    }
                    // compareText charges -3 per difference, so dividing the absolute total by 3
                    // recovers a difference count: a TotalScores of -6 gives count 2. The expected
                    // text has no full-width space between 二 and 參, while the message shows one.
                    int count = System.Math.Abs(TORSALIONodeHelper.compareText(str, "題組二參考答案", -3).TotalScores) / 3;


                    if (count > 0)
                    {
                        // If anything differs, the deduction is charged on count. A title with
                        // one missing character costs -3.
                        ResultInfo re = new ResultInfo("標題應為【題組二　參考答案】", (-3) * count, TORSALIONodeHelper.getParagraphNum(n01));
                        list.Add(re);
                    }
                    return list;

                    /*
                     * 02-1-6	段落：請檢查段落標題是否正確（中文應為：標楷體；大小應為：18點）
                     */
                    case "q02c03-06":
                    // Same 題組 lookup as the previous rule, but a missing title costs a flat -10
                    // here.
                    TORSALIONode n02 = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (n02 == null)
                    {
                        ResultInfo re = new ResultInfo("找不到【題組二　參考答案】", (-10), "");
                        list.Add(re);
                        return list;
                    }
                    // The two ifs nest without braces: the finding is added only when CheckFont
                    // fails and NewCheckFont also returns a non-empty string.
                    if (!TORSALIONodeHelper.CheckFont(n02, "w:eastAsia", "標楷體", 18))
                    if (TORSALIONodeHelper.NewCheckFont(n02, "w:eastAsia", "標楷體", 18).Length > 0)
                    {
                        list.Add(new ResultInfo("標題【題組二\u3000參考答案】中文字型格式不正確，正確：標楷體且大小為18點", -10, TORSALIONodeHelper.getParagraphNum(n02)));
                    }

                    // The format check runs even when the font check failed. It finds the title by
                    // the text 題組二 and expects it centered, italic and with a paragraph border,
                    // among the other flags.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組二", -10, new string[] { "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "paraborder", "noparashd" }));
                    return list;

                    /*
                   * 02-1-7	段落：刪除第三段結尾贅詞「目前無線區域路網路的產品，以傳輸介質來分，大抵可分為兩類。」
                   */
                    case "q02c03-07":
                    // noRedTxt collects the bracket deduction from the scan below; it stays 0 when
                    // no 【 or 】 is found.
                    int noRedTxt = 0;
                    string redText = "然而令人頭疼的是，如果你用無線電來當傳輸介質的話，單單利用基本的調變方式，是沒有辦法在目前受限的頻帶下傳遞大量的資料。當然事情也沒有這麼糟糕，為了解決在無線電環境下頻寬過小的窘境，展頻（Spread Spectrum）技術自然而然就被提出來了。展頻技術的方法有兩種，一種叫做直接序列（Direct Sequence），另外一種叫做跳頻（Frequency Hopping）。這兩種技巧都是利用一個虛擬雜訊碼產生器（Pseudo Noise Code Generator），來產生虛擬雜訊碼，利用這個特殊的虛擬雜訊碼與原調變後的訊號相結合而達到展頻的目的。";
                    // The paragraph is located by six text fragments passed to SearchParagraph
                    // rather than by its full text, so an edited paragraph can still be found.
                    TORSALIONode findNode = TORSALIONodeHelper.SearchParagraph(rootNode, @"然而令人頭疼的是，", @"介質的話，單單利", @"辦法在目前受限的", @"大量的資料。當", @"這麼糟糕，為了解決在無", @"小的窘境，展頻");
                    if (findNode == null)
                    {
                        // When the paragraph cannot be found, the deduction scales with the
                        // expected text: three points for every character of redText.
                        ResultInfo resultInfo = new ResultInfo("【然而令人頭疼的是，如果...】找不到段落", -redText.Length * 3, "");
                        list.Add(resultInfo);
                    }
                    else
                    {
                        string redSrting = TORSALIONodeHelper.getNodeText(findNode);
                        if (redSrting == null)
                        {
                            ResultInfo resultInfo = new ResultInfo("【然而令人頭疼的是，如果...】找不到段落", -redText.Length * 3, "");
                            list.Add(resultInfo);
                        }
                        else
                        {
                            // When the paragraph is found, compareText against redText at -3 per
                            // difference supplies the entry, and it is appended whatever its
                            // score.
                            list.Add(TORSALIONodeHelper.compareText(findNode, redText, -3));
                        }
                    }
                    // The bracket scan covers every w:p node that SearchNodesByName returns for
                    // the tree, not only the paragraph checked above.
                    List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    string nowText;

                    for (int j = 0; j < ps.Count; j++)
                    {
                        nowText = "";
                        // Text is rebuilt per paragraph from the single w:t node that
                        // SearchNodeByName returns for each child of the paragraph; children with
                        // none contribute nothing.
                        for (int k = 0; k < ps[j].subnodes.Count; k++)
                        {
                            TORSALIONode subText = TORSALIONodeHelper.SearchNodeByName(ps[j].subnodes[k], "w:t");
                            if (subText != null)
                            {
                                nowText += subText.value;
                            }
                        }
                        for (int k = 0; k < nowText.Length; k++)
                        {
                            // Each 【 or 】 character costs 3, so two leftover bracket pairs across
                            // the document give noRedTxt = -12.
                            if (nowText.Substring(k, 1) == "【" || nowText.Substring(k, 1) == "】")
                            {
                                noRedTxt -= 3;
                            }
                        }
                    }
                    if (noRedTxt < 0)
                    {
                        // The accumulated total becomes a single entry with that value, rather
                        // than one entry per bracket.
                        ResultInfo resultInfo = new ResultInfo("未刪除【或】符號", noRedTxt, "");
                        list.Add(resultInfo);
                    }
                    return list;

                    /*
                                       * 02-1-8	段落：請檢查第三段字型格式是否正確（中文應為：標楷體；英文應為：Arial）
                                       */
                    case "q02c03-08":
                    // Five fragments of the target paragraph identify it; a failed lookup costs a
                    // flat -10 with no paragraph number.
                    TORSALIONode n03 = TORSALIONodeHelper.SearchParagraph(rootNode, @"然而令人頭疼的是", @"如果你用無線電來當傳輸介", @"單單利用基本的調",
                                                                          @"是沒有辦法在目前受限的頻", @"為了解決在無線電環境下");
                    if (n03 == null)
                    {
                        ResultInfo re = new ResultInfo(@"【然而令人頭疼的是，如果你用無線電...】找不到段落", (-10), "");
                        list.Add(re);
                    }
                    else
                    {
                        // rs1 checks the East Asian font and rs2 the Latin font, both at size 12.
                        // Size problems are read only from rs2 when the message is built.
                        string rs1 = TORSALIONodeHelper.NewCheckFont(n03, "w:eastAsia", "標楷體", 12);
                        string rs2 = TORSALIONodeHelper.NewCheckFont(n03, "w:ascii", "Arial", 12);
                        string v = "";
                        // The bracketed prefix is set whenever either check returned text, so v is
                        // non-empty before any later line reads its last character.
                        if (rs1.Length > 0 || rs2.Length > 0) v = @"【然而令人頭疼的是，如果你用無線電...】";
                        if (rs1.Contains("中文")) v += "中文字型應為標楷體";
                        // The comma is added only when something already follows the prefix. With
                        // rs1 reporting 中文 and rs2 reporting 大小, v becomes the prefix, then
                        // 中文字型應為標楷體, then ，字元大小為：12點.
                        if (rs2.Contains("英文")) v += (v.Substring(v.Length - 1, 1) == "】") ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (rs2.Contains("大小")) v += (v.Substring(v.Length - 1, 1) == "】") ? "字元大小為：12點" : "，字元大小為：12點";
                        // A non-empty rs1 or rs2 sets the prefix, so even without any of the
                        // matched keywords one -10 entry with only the prefix is recorded.
                        if (v.Length > 0)
                        {
                            ResultInfo re = new ResultInfo(v, (-10), TORSALIONodeHelper.getParagraphNum(n03));
                            list.Add(re);
                        }
                    }
                    return list;
                /*
                 * 02-1-9	段落：刪除所有半形的左右小括弧( )，應取代為全形（ ）
                 */
                case "q02c03-09":
                    int no_ = 0;
                    // Like the bracket scan, text per paragraph comes from the single w:t node
                    // found under each child, and every paragraph SearchNodesByName returns is
                    // scanned.
                    List<TORSALIONode> pnodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < pnodes.Count; i++)
                    {
                        string currentText = "";
                        for (int j = 0; j < pnodes[i].subnodes.Count; j++)
                        {
                            TORSALIONode subt = TORSALIONodeHelper.SearchNodeByName(pnodes[i].subnodes[j], "w:t");
                            if (subt != null)
                            {
                                currentText += subt.value;
                            }
                        }
                        for (int j = 0; j < currentText.Length; j++)
                        {
                            // Each half-width parenthesis costs 10, so a leftover "(Infrared)"
                            // gives -20; full-width （） are not counted.
                            if (currentText.Substring(j, 1) == "(" || currentText.Substring(j, 1) == ")")
                            {
                                no_ -= 10;
                            }
                        }
                    }
                    if (no_ < 0)
                    {
                        // The rule returns one entry carrying the accumulated total, or an empty
                        // list when no half-width parenthesis is found.
                        ResultInfo resultInfo = new ResultInfo("所有半形 () 應取代為全形（）", no_, "");
                        list.Add(resultInfo);
                    }
                    return list;
                /*
                 * 02-1-10	段落：刪除刪除最後兩段空白段落
                 */
                case "q02c03-10":
                    // The paragraph is identified by its full text, and the numbers 567 and 2, the
                    // false flag and the -10 deduction are passed to checkHasSeperation as given;
                    // its findings are merged.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkHasSeperation(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題（Near-Far Effect），也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", 567, 2, false, -10));
                    return list;
                /*
                 *02-1-11	表格：位置正確、段落正確
                 */
                case "q02c03-11":
                    // The rule requires a table first; without one it returns a single -10 entry
                    // before any spacing is examined.
                    TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tNode == null)
                    {
                        ResultInfo resultInfo = new ResultInfo("找不到段落", -10, "");
                        list.Add(resultInfo);
                        return list;
                    }

                    // defaultLine is set when the styles part's paragraph defaults (w:pPrDefault)
                    // contain a w:spacing with w:line="360". It lets a blank paragraph with no
                    // line setting of its own pass.
                    bool defaultLine = false;
                    //檢查styles.xml是否有 w:spacing w:after line = 360
                    TORSALIONode sNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\styles.xml", "w:styles");

                    if (sNode != null)
                    {
                        TORSALIONode nodeValue = TORSALIONodeHelper.SearchNodeByName(sNode, "w:pPrDefault");
                        if (nodeValue != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeValue, "w:spacing", "w:line", "360") != null)
                                defaultLine = true;
                        }
                    }

                    List<TORSALIONode> allP = new List<TORSALIONode>();
                    // Only direct body paragraphs are compared, so blank paragraphs inside table
                    // cells are not examined.
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            allP.Add(rootNode.subnodes[i]);
                        }
                    }

                    for (int i = 0; i < allP.Count; i++)
                    {
                        string last = "";
                        string next1 = "";

                        // Neighbors are read only for indexes from 1 up to Count - 3. With five
                        // paragraphs only indexes 1 and 2 are tested; the first and last two keep
                        // empty neighbors and never match below.
                        if (i > 0 && i < allP.Count - 2)
                        {
                            last = TORSALIONodeHelper.getNodeText(allP[i - 1]).Trim();
                            next1 = TORSALIONodeHelper.getNodeText(allP[i + 1]).Trim();
                        }

                        // A candidate gap is a blank paragraph whose previous and next paragraphs
                        // both have non-blank trimmed text.
                        if (TORSALIONodeHelper.getNodeText(allP[i]).Trim() == "" && last != "" && next1 != "")
                        {
                            // A gap with its own w:line of 360 passes. Otherwise it is reported
                            // when it sets some other w:line value, or when it sets none and the
                            // style default is not 360, each costing -10 at that paragraph.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(allP[i], "w:spacing", "w:line", "360") == null)
                            {
                                if (TORSALIONodeHelper.SearchAttrByAttrName(allP[i], "w:spacing", "w:line") != null || !defaultLine)
                                {
                                    ResultInfo resultInfo = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", (-10), TORSALIONodeHelper.getParagraphNum(allP[i]));
                                    list.Add(resultInfo);
                                }
                            }
                        }
                    }
                    return list;
            }

            return list;
        }

        private static List<ResultInfo> q02c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                /*
                 * 03-1-1	圖片：請檢查圖片的位置是否正確（圖片位於第六段中間）
                 */
                case "q02c04-01":
                    // Six consecutive fragments of the sixth paragraph's text, used to find the
                    // paragraph the image must sit in.
                    string[] str = { @"乍聽之下，這方式挺不錯的，而且比起無線電波有頻寬不", @"足的窘境來說，紅外線還有不需要額外的展頻技巧的好處",
                @"，然而紅外線卻有方向性限制的大包袱。想想看，當你要和", @"鄰近的電腦分享檔案，你願意先用類似遙控器的東西瞄準對方", @"一番，再開始傳送檔案嗎？瞄準一個不打緊，很多人",
                @"一起分享資料的時候，你的手在資料傳完之前，大概就已經抽筋了。"};
                    // Five entries are appended whatever their outcome: the paragraph placement,
                    // width, height, and horizontal and vertical position.
                    list.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, str, "圖形未以「文繞圖」方式插入第六段左上側", -10));
                    // Width is checked against 10 and height against 7, both with
                    // PageDirection.Vertical and -10 each.
                    list.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 10, -10));
                    list.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 7, -10));
                    // Horizontal position accepts any of the listed specifications. The align
                    // forms name a reference and an alignment; the posOffset forms name a
                    // reference plus a lower and upper bound, such as margin between -0.3 and 0.3.
                    list.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:align:margin:left", "position:align:column:left", "position:align:margin:outside", "position:posOffset:margin:-0.3:0.3",
                        "position:posOffset:page:2.7:3.3", "position:posOffset:column:-0.3:0.3", "position:posOffset:character:-1.2:-0.6", "position:posOffset:leftMargin:2.7:3.3",
                        "position:posOffset:rightMargin:-15.3:-14.7", "position:posOffset:insideMargin:2.7:3.3", "position:posOffset:outsideMargin:-15.3:-14.7"));
                    // The vertical specifications follow the same pattern, for example paragraph
                    // or line offsets between 0.1 and 0.3.
                    list.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:align:line:top", "position:align:line:outside", "position:posOffset:margin:12.8:13", "position:posOffset:page:15.8:16",
                        "position:posOffset:paragraph:0.1:0.3", "position:posOffset:line:0.1:0.3", "position:posOffset:topMargin:15.8:16", "position:posOffset:bottomMargin:-10.9:-10.7",
                        "position:posOffset:insideMargin:-10.9:-10.7", "position:posOffset:outsideMargin:-10.9:-10.7"));
                    return list;

                /*
                 * 03-1-2	圖片：圖片是否設定外框及右下方陰影
                 */
                case "q02c04-02":
                    // Only the drawing that SearchNodeByName returns is examined, so when several
                    // drawings exist the border and shadow of the others are not checked.
                    TORSALIONode pic = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (pic == null)
                    {
                        ResultInfo re = new ResultInfo("找不到圖片", (-5), "");
                        list.Add(re);
                        return list;
                    }

                    // A border counts as present if the drawing has an a:solidFill anywhere inside
                    // it.
                    if (TORSALIONodeHelper.SearchNodeByName(pic, "a:solidFill") == null)
                    {
                        ResultInfo re = new ResultInfo("圖片未設定框線", (-5), TORSALIONodeHelper.getPicture());
                        list.Add(re);
                    }

                    // Missing a:outerShdw is one -5 finding; when present, the branch below
                    // decides whether it counts as a lower-right shadow.
                    if (TORSALIONodeHelper.SearchNodeByName(pic, "a:outerShdw") == null)
                    {
                        ResultInfo re = new ResultInfo("圖片未設定右下方陰影", (-5), TORSALIONodeHelper.getPicture());
                        list.Add(re);
                    }
                    else
                    {
                        TORSALIOAttribute x = TORSALIONodeHelper.SearchAttrByAttrName(pic, "a:outerShdw", "sx");
                        TORSALIOAttribute y = TORSALIONodeHelper.SearchAttrByAttrName(pic, "a:outerShdw", "sy");

                        // When sx or sy is absent, the shadow still passes if some a:outerShdw
                        // under the drawing has algn equal to tl.
                        if (x == null || y == null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pic, "a:outerShdw", "algn", "tl") == null)
                            {
                                ResultInfo re = new ResultInfo("圖片未設定右下方陰影", (-5), TORSALIONodeHelper.getPicture());
                                list.Add(re);
                            }
                        }
                        else
                        {
                            // When both attributes exist only sx is read: a value of 0 or below
                            // counts as no shadow. A non-numeric sx makes Convert.ToInt32 throw.
                            if (Convert.ToInt32(x.value) <= 0)
                            {
                                ResultInfo re = new ResultInfo("圖片未設定右下方陰影", (-5), TORSALIONodeHelper.getPicture());
                                list.Add(re);
                            }
                        }
                    }
                    return list;
            }

            return list;
        }

        private static List<ResultInfo> q02c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            switch (scriptId.ToLower())
            {
                /*
                 * 04-1-1	表格：寬度是否設為15.44公分，位置在第五段下方
                 */
                case "q02c05-01":
                    TORSALIONode tableNode01 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

                    if (tableNode01 == null)
                    {
                        ResultInfo re = new ResultInfo("找不到表格", (-10), "");
                        list.Add(re);
                        return list;
                    }

                    // Blank paragraphs after the table are skipped until the first paragraph with
                    // non-blank trimmed text; running out of paragraphs reports a misplaced table.
                    TORSALIONode nodeCurrent = TORSALIONodeHelper.NextSibling(tableNode01, "w:p");
                    while (TORSALIONodeHelper.getNodeText(nodeCurrent).Trim() == "")
                    {
                        nodeCurrent = TORSALIONodeHelper.NextSibling(nodeCurrent, "w:p");
                        if (nodeCurrent == null)
                        {
                            ResultInfo re = new ResultInfo("表格所在位置錯誤", (-10), TORSALIONodeHelper.getTableNum(tableNode01));
                            list.Add(re);
                            return list;
                        }
                    }

                    // The first non-blank paragraph after the table must contain the opening of
                    // the second paragraph's text, so only blank paragraphs may sit between the
                    // table and it.
                    if (!TORSALIONodeHelper.getNodeText(nodeCurrent).Contains("目前無線區域網路的產"))
                    {
                        ResultInfo re = new ResultInfo("表格所在位置錯誤", (-10), TORSALIONodeHelper.getTableNum(tableNode01));
                        list.Add(re);
                        return list;
                    }

                    // A table without w:tblGrid, or with fewer than four w:gridCol entries, is
                    // reported as a row or column error and the width is not checked.
                    TORSALIONode g1 = TORSALIONodeHelper.SearchNodeByName(tableNode01, "w:tblGrid");
                    if (g1 == null)
                    {
                        ResultInfo re = new ResultInfo("表格欄或列錯誤", (-10), TORSALIONodeHelper.getTableNum(tableNode01));
                        list.Add(re);
                        return list;
                    }


                    List<TORSALIONode> gCol = TORSALIONodeHelper.SearchNodesByName(g1, "w:gridCol");
                    if (gCol.Count < 4)
                    {
                        ResultInfo re = new ResultInfo("表格欄或列錯誤", (-10), TORSALIONodeHelper.getTableNum(tableNode01));
                        list.Add(re);
                        return list;
                    }
                    double g1Value = 0;
                    for (int i = 0; i < gCol.Count; i++)
                    {
                        // Every grid column must carry a w:w attribute; the first one without it
                        // ends the rule with one -10 entry.
                        TORSALIOAttribute widthAttr = gCol[i].attributes.Find(gCol[i].ByAttrName("w:w"));
                        if (widthAttr == null)
                        {
                            ResultInfo re = new ResultInfo("表格未設定寬度", (-10), TORSALIONodeHelper.getTableNum(tableNode01));
                            list.Add(re);
                            return list;
                        }
                        g1Value += (double)Convert.ToInt32(widthAttr.value);
                    }

                    // The table width check itself is delegated to checkTable with the
                    // specification string cm=15.44;1, and its findings are merged.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTable(tableNode01, -10, "cm=15.44;1"));
                    break;

                /*
                 * 04-1-2	表格：表格內文字型與字型大小是否正確（中文：新細明體或細明體；英文：Arial；大小：12點）
                 */
                case "q02c05-02":
                    TORSALIONode tableNode02 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode02 == null)
                    {
                        ResultInfo re = new ResultInfo("找不到表格", (-10), "");
                        list.Add(re);
                        return list;
                    }

                    // Every paragraph found under the table is checked. The one containing 上述範圍
                    // must use 標楷體 and all others 新細明體&細明體, each at size 12.
                    List<TORSALIONode> tPNodes = TORSALIONodeHelper.SearchNodesByName(tableNode02, "w:p");
                    for (int i = 0; i < tPNodes.Count; i++)
                    {
                        if (tPNodes[i] != null)
                        {
                            if (!TORSALIONodeHelper.getNodeText(tPNodes[i]).Contains("上述範圍"))
                            {
                                // Same two-stage pattern as elsewhere: a finding is added only
                                // when CheckFont fails and NewCheckFont returns text. Each failing
                                // cell paragraph adds its own -10 entry.
                                if (!TORSALIONodeHelper.CheckFont(tPNodes[i], "w:eastAsia", "新細明體&細明體", 12))
                                {
                                    if (TORSALIONodeHelper.NewCheckFont(tPNodes[i], "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                    {
                                        ResultInfo re = new ResultInfo("表格內中文字型應為：新細明體或細明體", (-10), TORSALIONodeHelper.getTableNum(tPNodes[i]));
                                        list.Add(re);
                                    }
                                }
                            }
                            else
                            {
                                if (!TORSALIONodeHelper.CheckFont(tPNodes[i], "w:eastAsia", "標楷體", 12))
                                {
                                    if (TORSALIONodeHelper.NewCheckFont(tPNodes[i], "w:eastAsia", "標楷體", 12).Length > 0)
                                    {
                                        ResultInfo re = new ResultInfo("表格內中文字型應為：標楷體", (-10), TORSALIONodeHelper.getTableNum(tPNodes[i]));
                                        list.Add(re);
                                    }
                                }
                            }

                            // The Latin font is checked on every paragraph, whichever East Asian
                            // font it needed.
                            FontError one = TORSALIONodeHelper.CheckRunOneFont(tPNodes[i], "w:ascii", "Arial", 12);
                            if (!one.IsChineseFontCorrect || !one.IsEnglishFontCorrect || !one.IsFontSizeCorrent)
                            {
                                if (TORSALIONodeHelper.NewCheckFont(tPNodes[i], "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo re = new ResultInfo("表格內英文字型應為：Arial", (-10), TORSALIONodeHelper.getTableNum(tPNodes[i]));
                                    list.Add(re);
                                    // This break leaves the for loop, not just the if, so at most
                                    // one English-font entry is recorded and paragraphs after it
                                    // receive no further checks.
                                    break;
                                }
                            }
                        }
                    }
                    break;


                /*
                 * 04-1-3	表格：各儲存格格式
                 */
                case "q02c05-03":
                    TORSALIONode tableNode03 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode03 == null)
                    {
                        ResultInfo re = new ResultInfo("找不到表格", (-10), "");
                        list.Add(re);
                        return list;
                    }

                    // Cells are addressed by row then column starting at 1, and each call passes
                    // its own flag list. A paragraph= flag gives the cell's expected text followed
                    // by comma-separated key~value settings.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 1, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=使用情形獲利能力,jc~center"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=一、企業或其負責人或負責人之配偶或由其擔任負責人之其他企業：使用票據於最近一年內有退票者。,hanging~2,jc~both"));

                    // Cell (1,3) is the only cell whose paragraph flags include italic.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=上述範圍，其使用票據於最近一年內有退票尚未註銷已達三張以上。,jc~both,italic"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 1, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=第四之一款之逾期如屬左列情形同時授信單位。,jc~both"));

                    // Cells (2,1) and (3,1) carry plain vmerge, while (1,1) carries
                    // vmerge=restart: in the document format a restart cell begins a vertical
                    // merge and cells below continue it.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 1, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=二、企業曾受拒絕往來處分，但在暫予恢復往來期間內者。,hanging~2,jc~both"));

                    // Cells 2,3 and 2,4 are checked with identical flags, both carrying the two
                    // diagonal borders.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 3, -10, "novmerge", "nogridspan", "noshd", "tl2br", "tr2bl"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 2, 4, -10, "novmerge", "nogridspan", "noshd", "tl2br", "tr2bl"));

                    // As with (2,1), this cell continues the vertical merge and is given no
                    // paragraph text to match.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 1, -10, "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=三、企業最近一年內變更負責人，原負責人於變更當時已受拒絕往來處分，但新任與原任負責人非二親等內血親者。,hanging~2,jc~both"));

                    // Rows 3 and 4 expect their third cell to span two grid columns, so those rows
                    // have three cells rather than four.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 3, 3, -10, "novmerge", "gridspan=2", "noshd", "notl2br", "notr2bl",
                        "paragraph=上述情形而新任與原任負責人為二親等內血親者。,jc~both"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 4, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=授信往來,jc~center"));

                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 4, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl",
                        "paragraph=四、依企業辦理營利事業所得稅結算申報書之「帳載結算金額」，最近三年連續虧損者。,hanging~2,jc~both"));

                    // The last cell spans two columns and, like (2,3) and (2,4), is expected to
                    // carry both diagonal borders.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tableNode03, 4, 3, -10, "novmerge", "gridspan=2", "noshd", "tl2br", "tr2bl"));
                    return list;

                /*
                 * 04-6	修改(X)：表格未依題意調整
                 */
                case "q02c05-04":
                    TORSALIONode tableNode4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode4 == null)
                    {
                        ResultInfo re = new ResultInfo("找不到表格", (-10), "");
                        list.Add(re);
                        return list;
                    }

                    // Rows are counted among all w:tr nodes found under the table; anything but 4
                    // adds one -10 entry showing the actual count.
                    List<TORSALIONode> tRows = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tr");
                    if (tRows.Count != 4)
                    {
                        ResultInfo re = new ResultInfo("表格列數不正確，應為：4列，實際：" + tRows.Count + "列", (-10), TORSALIONodeHelper.getTableNum(tableNode4));
                        list.Add(re);
                    }

                    List<TORSALIONode> tCol = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tc");
                    // Fourteen cells follows from the layout checked in q02c05-03: 4 cells in each
                    // of rows 1 and 2, and 3 in each of rows 3 and 4 where a cell spans two
                    // columns.
                    if (tCol.Count != 14)
                    {
                        ResultInfo re = new ResultInfo("表格欄數不正確", (-10), TORSALIONodeHelper.getTableNum(tableNode4));
                        list.Add(re);
                    }
                    return list;

                /*
                 * 04-7	修改(X)：表格內文字未依題意調整
                 */
                case "q02c05-05":
                    TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tNode == null)
                    {
                        // A missing table costs 5 points for each of 73 characters, -365 in one
                        // entry.
                        ResultInfo re = new ResultInfo("找不到表格，遺失73個字", (-5) * 73, "");
                        list.Add(re);
                        return list;
                    }

                    // Only cells that hold text are compared; the merged continuation cells and
                    // the diagonal-bordered cells get no text= check.
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 1, 1, -10, "text=使用情形獲利能力"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 1, 2, -10, "text=一、企業或其負責人或負責人之配偶或由其擔任負責人之其他企業：使用票據於最近一年內有退票者。"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 1, 3, -10, "text=上述範圍，其使用票據於最近一年內有退票尚未註銷已達三張以上。"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 1, 4, -10, "text=第四之一款之逾期如屬左列情形同時授信單位。"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 2, 2, -10, "text=二、企業曾受拒絕往來處分，但在暫予恢復往來期間內者。"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 3, 2, -10, "text=三、企業最近一年內變更負責人，原負責人於變更當時已受拒絕往來處分，但新任與原任負責人非二親等內血親者。"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 4, 1, -10, "text=授信往來"));
                    TORSALIONodeHelper.mergeResultList(list, TORSALIONodeHelper.checkTableCell(tNode, 4, 2, -10, "text=四、依企業辦理營利事業所得稅結算申報書之「帳載結算金額」，最近三年連續虧損者。"));
                    // Breaks to the shared return, so the list holds only what the eight text
                    // checks reported.
                    break;
            }

            return list;
        }
    }
}
