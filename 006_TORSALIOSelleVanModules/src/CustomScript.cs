/*
 * Grades a WordprocessingML document tree against a fixed set of formatting tasks, each picked by
 * a script id such as "q01-1". A caller first passes the parsed tree and a category index through
 * setRootNode. It then calls CheckCustomScript with a script id and the document's file name. That
 * call records the file name, including in the static TORSALIONodeHelper.DocFileName, builds
 * temporary paths, and routes on the id's first three characters to the method of that name. q01
 * picks its exact sub-check, runs node searches and TORSALIONodeHelper checks over rootNode, and
 * collects one ResultInfo for each broken rule.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using TORSALIO.Buffer;
using System.IO;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        private ExamChecker ec = null;

        /// <summary>
        /// Reassigned on every CheckCustomScript call to the module temporary directory, plus the
        /// value DataCryptor.getMD5 returns for the file name, plus a trailing backslash; it holds
        /// an empty string until the first call.
        /// </summary>
        private string DecompressedRoot = "";
        /// <summary>
        /// Static, so a value stored through setRootNode on any instance is seen by every instance
        /// and is replaced by the next setRootNode call on any of them.
        /// </summary>
        private static int CategoryIndex;
        /// <summary>
        /// This is the tree that every q01 sub-check searches; it stays null until setRootNode
        /// runs, and nothing else here assigns it.
        /// </summary>
        private TORSALIONode rootNode = null;
        private BufferManager bm = new BufferManager();
        /// <summary>
        /// File name from the latest CheckCustomScript call; the existence test there reads this
        /// copy rather than the parameter.
        /// </summary>
        private string DocFileName;

        public CustomScript(ExamChecker ec)
        { this.ec = ec; }

        /// <summary>
        /// Keeps the tree per instance but writes the category index into the shared static field;
        /// call it for each document before CheckCustomScript, since the checks read rootNode.
        /// </summary>
        public void setRootNode(TORSALIONode rootNode, int CategoryIndex)
        {
            this.rootNode = rootNode;
            CustomScript.CategoryIndex = CategoryIndex;
        }

        /// <summary>
        /// Sets up per-document state, then dispatches on the lower-cased first three characters of
        /// fullScriptId while passing the unchanged id onward. For example, "Q01-3" lowers to
        /// "q01-3", its prefix "q01" selects q01, and q01 receives "Q01-3" as given.
        /// </summary>
        public List<ResultInfo> CheckCustomScript(string fullScriptId, string DocFileName)
        {
            // TORSALIONodeHelper.DocFileName is static. It must be set before any helper check
            // runs, and it stays shared across instances until the next call.
            TORSALIONodeHelper.DocFileName = DocFileName;
            this.DocFileName = DocFileName;
            // The trailing backslash makes this a directory path, and deriving the folder name
            // from the file name means the same file name always maps to the same folder under the
            // module temporary directory.
            DecompressedRoot = bm.getModuleTmpDirectory()
                             + DataCryptor.getMD5(DocFileName) + @"\";
            // When the named file does not exist, the path falls back to the same hashed name
            // under the temporary directory, without the trailing backslash.
            string OOXMLFile = File.Exists(this.DocFileName) ?
                 this.DocFileName : bm.getModuleTmpDirectory()
                             + DataCryptor.getMD5(DocFileName);

            // Precondition: fullScriptId must be non-null and at least three characters long, or
            // ToLower or Substring throws before any check runs; this method has no try block of
            // its own.
            switch (fullScriptId.ToLower().Substring(0, 3))
            {
                // Each recognised prefix hands the full, original-case id to the method of the
                // same name, which chooses its own sub-case.
                case "q01": return q01(fullScriptId);
                case "q02": return q02(fullScriptId);
                case "m01": return m01(fullScriptId);
                case "m02": return m02(fullScriptId);
                case "t01": return t01(fullScriptId);
                case "t02": return t02(fullScriptId);
                // Any other prefix returns a new empty list, which the caller cannot tell apart
                // from a recognised script that found nothing to report.
                default: return new List<ResultInfo>();
            }
        }

        /// <summary>
        /// Runs one sub-check of the q01 set, chosen by the exact id, and returns an entry for each
        /// rule the document breaks. Every entry built here carries -35, plus either an empty
        /// string or the paragraph number from getParagraphNum.
        /// </summary>
        private List<ResultInfo> q01(string scriptId)
        {
            // Cases append to this one list and then either break or return it early; both paths
            // hand back the same list.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            // The match below is exact and case-sensitive. An id such as "Q01-1", which reached
            // q01 through the lower-cased prefix, matches no case and returns an empty list.
            string cmd = scriptId;
            // An exception from any case lands in the catch at the end. The catch appends one
            // generic error entry after whatever entries that case had already added.
            try
            {
                switch (cmd)
                {
                    #region q01-1
                    // The header needs the title text on the left as a plain string, a page number
                    // of PageNumType.Type1 in the centre and a date of DateType.Type7 on the
                    // right. Each failed position adds its own entry, so up to three come before
                    // the checkHeader results.
                    case "q01-1":
                        if (!TORSALIONodeHelper
                             .checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header,
                             TORSALIONodeHelper.HFPosition.Left,
                             TORSALIONodeHelper.HFCheckType.String,
                             new Object[] { "北京紫禁城" }))
                        { retResultInfos.Add(new ResultInfo("頁首左邊應為【北京紫禁城】", -35, "")); }

                        if (!TORSALIONodeHelper
                                 .checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header,
                                 TORSALIONodeHelper.HFPosition.Center,
                                 TORSALIONodeHelper.HFCheckType.PageNum,
                                 new Object[] { TORSALIONodeHelper
                                 .PageNumType.Type1 }))
                        { retResultInfos.Add(new ResultInfo(@"【頁碼】格式不正確", -35, "")); }

                        if (!TORSALIONodeHelper
                                  .checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header,
                                  TORSALIONodeHelper.HFPosition.Right,
                                  TORSALIONodeHelper.HFCheckType.Date,
                                  new Object[] { TORSALIONodeHelper
                                  .DateType.Type7 }))
                        { retResultInfos.Add(new ResultInfo("【日期】格式不正確", -35, "")); }

                        // checkHeader returns a list, so it is merged in rather than added as one
                        // entry; it receives the same East Asian font name the body checks below
                        // expect.
                        TORSALIONodeHelper.mergeResultList(retResultInfos,
                            checkHeader("標楷體"));
                        break;
                    #endregion q01-1
                    #region q01-2
                    // Every non-empty paragraph except the title must be justified. Then the title
                    // is font-checked with size -1, and each of the nine body paragraphs twice,
                    // for w:eastAsia and for w:ascii at 12, nineteen font calls in all, each
                    // adding its result as one entry. Last come the blank separator rows.
                    case "q01-2":
                        // Gathers every w:p under the tree, including empty paragraphs and the
                        // title, so the filters below decide which ones count.
                        List<TORSALIONode> pNodes = SearchNodesByName(rootNode,
                                                                @"w:p");
                        for (int i = 0; i < pNodes.Count; i++)
                        {
                            //取出段落特性屬性
                            TORSALIONode pPr = SearchNodeByName(pNodes[i],
                                                                    @"w:pPr");
                            // The paragraph text drives the exemptions: empty paragraphs and the
                            // paragraph whose text is exactly the title skip the justification
                            // rule.
                            string pText = getNodeText(pNodes[i]);
                            // A paragraph without w:pPr cannot hold a w:jc, so it is reported at
                            // once. The continue skips the second test, which would otherwise add
                            // a second entry for the same paragraph.
                            if (pPr == null && pText.Length > 0
                                && pText != "北京紫禁城")
                            {
                                // The message quotes at most ten characters: a 25-character
                                // paragraph shows characters 0 to 9 followed by "...", and a
                                // 4-character one shows all four.
                                ResultInfo R = new ResultInfo("【" + pText
                                     .Substring(0, pText.Length > 10 ?
                                                10 : pText.Length)
                                     + "...】段落未設定左右對齊", -35, "");
                                retResultInfos.Add(R);
                                continue;
                            }

                            // Looks inside the paragraph properties for a w:jc whose w:val is
                            // "both"; a w:jc with any other value counts the same as having none.
                            TORSALIONode paraJc = SearchNodeByAttrVal(pPr,
                                             @"w:jc", "w:val", "both");

                            // Same exemptions as the first test. This one catches paragraphs that
                            // do have properties but lack justified alignment.
                            if (paraJc == null && pText != "北京紫禁城"
                                && pText.Length > 0)
                            {
                                ResultInfo R = new ResultInfo("【" + pText
                              .Substring(0, pText.Length > 10 ? 10 : pText.Length)
                              + "...】段落未設定左右對齊", -35, "");
                                retResultInfos.Add(R);
                            }
                        }

                        /*段落文字格式*/
                        retResultInfos.Add(TORSALIONodeHelper
                               .checkParagraphFont(rootNode,
                               "北京紫禁城",
                               "w:eastAsia", "標楷體", -1, -35));
                        //內文:中文
                        retResultInfos
                             .Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                             "紫禁城（Forbidden City）是中國明、清兩代24個皇帝的皇宮。明朝第三位皇" +
                                 "帝朱棣在奪取帝位後，決定遷都北京，即開始營造紫禁城宮殿，至明永樂十八年（1420年）落成。依照中國" +
                                 "古代星象學，紫微垣位於中天，乃天帝所居，天人對應，是以皇帝的居所又稱紫禁城。",
                             "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                        "紫禁城（Forbidden City）是中國明、清兩代24個皇帝的皇宮。明朝第三位皇帝朱棣在奪取帝" +
                            "位後，決定遷都北京，即開始營造紫禁城宮殿，至明永樂十八年（1420年）落成。依照中國古代星象學，" +
                            "紫微垣位於中天，乃天帝所居，天人對應，是以皇帝的居所又稱紫禁城。",
                        "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode,
                                "紫禁城位於北京市中心。它是明、清兩代的皇宮，也是當今世界上現存規模最大、" +
                                    "建築最雄偉、保存最完整的皇家建築群，堪稱國寶級文物，由大約870餘座建築和8700餘間房屋組成。其中" +
                                    "太和殿最為高大、輝煌，皇帝登基、大婚、冊封、命將、出征等都在此舉行盛大儀式。內廷中最著名的是養心" +
                                    "殿。明朝所建紫禁城有三座，一在北京，一在南京，一在鳳陽。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "紫禁城位於北京市中心。它是明、清兩代的皇宮，" +
                                    "也是當今世界上現存規模最大、建築最雄偉、保存最完整的皇家建築群，堪稱國寶級文物，由大約870餘座" +
                                    "建築和8700餘間房屋組成。其中太和殿最為高大、輝煌，皇帝登基、大婚、冊封、命將、出征等都在此舉" +
                                    "行盛大儀式。內廷中最著名的是養心殿。明朝所建紫禁城有三座，一在北京，一在南京，一在鳳陽。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                            "紫禁城南北長961m，東西寬753m，占地面積達720,000㎡。有房屋890座，共計" +
                            "8707間。四面環有高10m的城牆和寬52m的護城河。城牆四面各設城門一座，其中南面的午門和北面的神武門現" +
                            "專供參觀者遊覽出入。城內宮殿建築佈局沿中軸線向東西兩側展開。紅牆黃瓦，畫棟雕樑，金碧輝煌。殿宇樓" +
                            "臺，高低錯落，壯觀雄偉。朝暾夕曛中，仿若人間仙境。城之南半部以太和殿、中和殿、保和殿三大殿為中" +
                            "心，兩側輔以文華殿、武英殿兩殿，是皇帝舉行朝會的地方，稱為“前朝”。北半部則以乾清宮、交泰殿、坤" +
                            "甯宮三宮及東西六宮和御花園為中心，其外東側有奉先、皇極等殿，西側有養心殿、雨花閣、慈甯宮等，是皇" +
                            "帝和後妃們居住、舉行祭祀和宗教活動以及處理日常政務的地方，稱為“後寢”。此外還有齋宮、毓慶宮，重" +
                            "華宮等等，前後兩部分宮殿建築總面積達163,000㎡。整組宮殿建築佈局謹嚴，秩序井然，寸磚片瓦皆遵循" +
                            "著封建等級禮制，映現出帝王至高無上的權威。在封建帝制時代，普通的人民群眾是不能也不敢靠近一步的。",
                            "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                            "紫禁城南北長961m，東西寬753m，占地面積達720,000㎡。有房屋890座，共計" +
                            "8707間。四面環有高10m的城牆和寬52m的護城河。城牆四面各設城門一座，其中南面的午門和北面的神武門現" +
                            "專供參觀者遊覽出入。城內宮殿建築佈局沿中軸線向東西兩側展開。紅牆黃瓦，畫棟雕樑，金碧輝煌。殿宇樓" +
                            "臺，高低錯落，壯觀雄偉。朝暾夕曛中，仿若人間仙境。城之南半部以太和殿、中和殿、保和殿三大殿為中" +
                            "心，兩側輔以文華殿、武英殿兩殿，是皇帝舉行朝會的地方，稱為“前朝”。北半部則以乾清宮、交泰殿、坤" +
                            "甯宮三宮及東西六宮和御花園為中心，其外東側有奉先、皇極等殿，西側有養心殿、雨花閣、慈甯宮等，是皇" +
                            "帝和後妃們居住、舉行祭祀和宗教活動以及處理日常政務的地方，稱為“後寢”。此外還有齋宮、毓慶宮，重" +
                            "華宮等等，前後兩部分宮殿建築總面積達163,000㎡。整組宮殿建築佈局謹嚴，秩序井然，寸磚片瓦皆遵循" +
                            "著封建等級禮制，映現出帝王至高無上的權威。在封建帝制時代，普通的人民群眾是不能也不敢靠近一步的。",
                           "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "明清兩代的皇帝，出於維護他們自己的權威和尊嚴以及" +
                                    "考慮自身的安全，所修建的皇宮，既富麗堂皇，又森嚴壁壘。這座城池，不僅宮殿重重，樓閣櫛比，並圍以10米多" +
                                    "高的城牆和52米寬的護城河，而且哨崗林立，戒備森嚴。平民百姓不用說觀賞一下樓臺殿閣，就是靠近一些，也" +
                                    "是絕對不允許的。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "明清兩代的皇帝，出於維護他們自己的權威和尊嚴以及" +
                                    "考慮自身的安全，所修建的皇宮，既富麗堂皇，又森嚴壁壘。這座城池，不僅宮殿重重，樓閣櫛比，並圍以10米多" +
                                    "高的城牆和52米寬的護城河，而且哨崗林立，戒備森嚴。平民百姓不用說觀賞一下樓臺殿閣，就是靠近一些，也" +
                                    "是絕對不允許的。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "明王朝的皇帝及其眷屬居住的皇宮，除了為他們服務的宮女" +
                                    "、太監、侍衛之外，只有被召見的官員以及被特許的人員才能進入，這裡是外人不能逾越雷池一步的地方。因此" +
                                    "，明代的皇宮，既喻為紫宮，又是禁地，故舊稱“紫禁城”。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "明王朝的皇帝及其眷屬居住的皇宮，除了為他們服務的宮女" +
                                    "、太監、侍衛之外，只有被召見的官員以及被特許的人員才能進入，這裡是外人不能逾越雷池一步的地方。因此" +
                                    "，明代的皇宮，既喻為紫宮，又是禁地，故舊稱“紫禁城”。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "北京紫禁城占地面積724250平方米，還沒把護城河與城牆" +
                                    "的綠化帶計算在內。宮殿建築總面積達163,000㎡。紫禁城是一座長方形的城池，南北長961米，東西寬" +
                                    "753米，四周有高10米多的城牆圍繞，城牆的外沿周長為3428米，城牆外有寬52米的護城河，是護衛紫禁城的" +
                                    "重要設施。城牆四邊各有一門，南為午門，北為神武門，東為東華門，西為西華門。城牆的四角有四座設計精巧的角樓。" +
                                    "紫禁城宮殿都是木結構、黃琉璃瓦頂、青白石底座，飾以金碧輝煌的彩畫。其平面佈局，立體效果，以及形式上的雄偉、" +
                                    "堂皇、莊嚴、和諧，都可以說世上罕見的。集中國古代建築藝術之大成，是中國二千多年專制社會皇權思想的集中體現" +
                                    "。與中國歷代皇宮一樣，紫禁城的總體規劃和建築形制完全服從並體現了古代宗法禮制的要求，突出了至高無上的帝王" +
                                    "權威。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "北京紫禁城占地面積724250平方米，還沒把護城河與城牆" +
                                    "的綠化帶計算在內。宮殿建築總面積達163,000㎡。紫禁城是一座長方形的城池，南北長961米，東西寬" +
                                    "753米，四周有高10米多的城牆圍繞，城牆的外沿周長為3428米，城牆外有寬52米的護城河，是護衛紫禁城的" +
                                    "重要設施。城牆四邊各有一門，南為午門，北為神武門，東為東華門，西為西華門。城牆的四角有四座設計精巧的角樓。" +
                                    "紫禁城宮殿都是木結構、黃琉璃瓦頂、青白石底座，飾以金碧輝煌的彩畫。其平面佈局，立體效果，以及形式上的雄偉、" +
                                    "堂皇、莊嚴、和諧，都可以說世上罕見的。集中國古代建築藝術之大成，是中國二千多年專制社會皇權思想的集中體現" +
                                    "。與中國歷代皇宮一樣，紫禁城的總體規劃和建築形制完全服從並體現了古代宗法禮制的要求，突出了至高無上的帝王" +
                                    "權威。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "北京紫禁城籌建於明成祖永樂（西元1404年～西元1424年" +
                                    "）五年，興建於永樂十五年至十八年。整個營造工程由侯爵陳圭督造，具體負責是規劃師吳中。從明永樂" +
                                    "五年（西元1407）年起，明成祖集中全國匠師，徵調了二、三十萬民工和軍工，經過14年的時間，建成" +
                                    "了這組規模宏大的宮殿組群。清朝沿用以後，只是部分經過重建和改建，總體佈局基本上沒有變動。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "北京紫禁城籌建於明成祖永樂（西元1404年～西元1424年" +
                                    "）五年，興建於永樂十五年至十八年。整個營造工程由侯爵陳圭督造，具體負責是規劃師吳中。從明永樂" +
                                    "五年（西元1407）年起，明成祖集中全國匠師，徵調了二、三十萬民工和軍工，經過14年的時間，建成" +
                                    "了這組規模宏大的宮殿組群。清朝沿用以後，只是部分經過重建和改建，總體佈局基本上沒有變動。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "如同古埃及神秘的金字塔，紫禁城建築中也暗藏著許多數字" +
                                    "，學者們力圖從數位中解讀紫禁城營建者設置的密碼，探討隱藏在這些數字背後的神秘法則。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文
                        retResultInfos.Add(TORSALIONodeHelper
                                .checkParagraphFont(rootNode, "如同古埃及神秘的金字塔，紫禁城建築中也暗藏著許多數字" +
                                    "，學者們力圖從數位中解讀紫禁城營建者設置的密碼，探討隱藏在這些數字背後的神秘法則。",
                                "w:ascii", "Times New Roman", 12, -35));
                        //內文:中文 
                        retResultInfos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "後寢二宮乾清宮和坤" +
                                "甯宮組成的院落，南北長度為218米，東西寬度為118米，兩者之比為6:11；前朝三大殿太和殿、中和" +
                                "殿、保和殿組成的院落，南北長度為437米，東西寬度為234米，二者之比也是6:11。同時前朝院落的" +
                                "長、寬幾乎是後寢院落的兩倍，前朝的院落面積就是後寢的四倍。後宮部分的東西六宮和東西五所，長寬" +
                                "尺度與後寢院落基本吻合。中國古代皇帝有“化家為國”的觀念，所以建造皇宮時以皇帝的家，也就是後" +
                                "寢為模數，按比例規劃前朝與其他建築群落。",
                                "w:eastAsia", "標楷體", 12, -35));
                        //內文:英文    
                        retResultInfos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "後寢二宮乾清宮和坤" +
                               "甯宮組成的院落，南北長度為218米，東西寬度為118米，兩者之比為6:11；前朝三大殿太和殿、中和" +
                                       "殿、保和殿組成的院落，南北長度為437米，東西寬度為234米，二者之比也是6:11。同時前朝院落的" +
                                       "長、寬幾乎是後寢院落的兩倍，前朝的院落面積就是後寢的四倍。後宮部分的東西六宮和東西五所，長寬" +
                                       "尺度與後寢院落基本吻合。中國古代皇帝有“化家為國”的觀念，所以建造皇宮時以皇帝的家，也就是後" +
                                       "寢為模數，按比例規劃前朝與其他建築群落。",
                                       "w:ascii", "Times New Roman", 12, -35));

                        /*檢測段落之間，是否皆以行距為「單行間距」的空白列間隔。*/
                        // The blank rows between text paragraphs are found and measured by
                        // checkEmptyHeight; any such row with a line spacing of its own, or no
                        // such row at all, gives this one deduction.
                        if (TORSALIONodeHelper.checkEmptyHeight(rootNode,
                                TORSALIONodeHelper.EmptyHeightType.HEIGHT_SINGLELINE).Count > 0)
                        {
                            // One entry covers the whole document, whether checkEmptyHeight
                            // returns one offending row or many.
                            retResultInfos.Add(new ResultInfo(
                                "未設定所有段落之間皆以行距為「單行間距」的空白列間隔", -35, ""));
                        }
                        break;
                    #endregion q01-2
                    #region q01-3
                    // Finds the title paragraph by its text. If it is missing, one entry is added
                    // and break skips both the size and format checks, since both need that
                    // paragraph. The format tokens that follow go to checkParagraphFormat as plain
                    // strings: "no" tokens sit beside plain ones such as "charborder" and
                    // "charshad".
                    case "q01-3":
                        //檢測【北京紫禁城】是否為置中對齊，段落和文字
                        TORSALIONode titleParaText = SearchParagraph(rootNode,
                                                        new string[] { "北京紫禁城" });
                        if (titleParaText == null)
                        {
                            ResultInfo R = new ResultInfo(
                                "檢查標題格式-找不到第一段文字【北京紫禁城】", -35, "");
                            retResultInfos.Add(R);
                            break;
                        }
                        //檢測【北京紫禁城】文字大小是否為20pt
                        if (!CheckFont(titleParaText, "w:eastAsia",
                                   "NOFONT", 20))
                        {
                            // CheckFont was given "NOFONT" as the font name and 20 as the size;
                            // the code comment and this message both name only the 20pt size, and
                            // the entry carries the title's paragraph number.
                            retResultInfos.Add(new ResultInfo("【北京紫禁城】中文字型" +
                                "格式不正確，正確：大小為20pt", -35,
                                getParagraphNum(titleParaText)));
                        }
                        //檢測標題段落格式
                        TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper
                            .checkParagraphFormat(rootNode, "北京紫禁城", -35, new string[] {
                             "jc=center",   //置中對齊
                             "noleft",  //左縮排為0字元
                             "noright",     //右縮排為0字元
                             "nohanging",   //文字為特殊:無
                             "nofirstline", //文字為特殊:無
                             "nounderline",
                             "noitalic",
                             "charborder",
                             "charshad",
                             "noparaborder",
                             "noparashd"
                            }));
                        break;
                    #endregion q01-3
                    #region q01-4
                    // The first body paragraph is checked with "firstline=2" and "italic". It is
                    // the only q01 token list that asks for "italic" without the "no" prefix.
                    // Because the result is merged, several entries can come back from this one
                    // call.
                    case "q01-4":
                        //檢測內文段落格式
                        TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper
                           .checkParagraphFormat(rootNode, "紫禁城（Forbidden City）是" +
                            "中國明、清兩代24個皇帝的皇宮。明朝第三位皇帝朱棣在奪取帝位後，決定遷都北京，即開始營造紫禁城宮殿，至明永樂十八年（1420年）" +
                            "落成。依照中國古代星象學，紫微垣位於中天，乃天帝所居，天人對應，是以皇帝的居所又稱紫禁城。", -35, new string[] {
                             "firstline=2", //首行縮排2字元
                             "nounderline",
                             "italic",
                             "nocharborder",
                             "nocharshad",
                             "noparaborder",
                             "noparashd"
                            }));
                        break;
                    #endregion q01-4
                    #region q01-5
                    // The second body paragraph gets three spacing tokens, "chargap=2",
                    // "leftchars=2" and "rightchars=2", along with "nofirstline" and the usual
                    // underline, italic, border and shading tokens.
                    case "q01-5":
                        TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper
                           .checkParagraphFormat(rootNode, "紫禁城位於北京市中心。它是明、清兩代的皇宮" +
                            "，也是當今世界上現存規模最大、建築最雄偉、保存最完整的皇家建築群，堪稱國寶級文物，由大約870餘座建築和8700餘間房屋組成。" +
                         "其中太和殿最為高大、輝煌，皇帝登基、大婚、冊封、命將、出征等都在此舉行盛大儀式。內廷中最著名的是養心殿。明朝所建紫禁城有三座，一在北京" +
                         "，一在南京，一在鳳陽。", -35, new string[] {
                             "chargap=2", //文字縮排2字元
                             "leftchars=2", //左側縮排2字元
                             "rightchars=2", //右側縮排2字元
                             "nofirstline",
                             "nounderline",
                             "noitalic",
                             "nocharborder",
                             "nocharshad",
                             "noparaborder",
                             "noparashd"
                            }));
                        break;
                    #endregion q01-5
                    #region q01-6
                    // The image checks are anchored on the third body paragraph, found by its full
                    // text; the drawing has to sit inside that paragraph for any later check to
                    // run.
                    case "q01-6":
                        //檢測文繞圖圖片的大小設定為寬度：5.2公分、高度：3.3公分
                        TORSALIONode picNode = SearchParagraph(rootNode,
                        new string[] { "紫禁城南北長961m，東西寬753m，占地面積達720,000㎡。有房屋890座，" +
                            "共計8707間。四面環有高10m的城牆和寬52m的護城河。城牆四面各設城門一座，其中南面的午門和北面的神武門現專供參觀者遊覽出" +
                            "入。城內宮殿建築佈局沿中軸線向東西兩側展開。紅牆黃瓦，畫棟雕樑，金碧輝煌。殿宇樓臺，高低錯落，壯觀雄偉。朝暾夕曛中，仿若" +
                            "人間仙境。城之南半部以太和殿、中和殿、保和殿三大殿為中心，兩側輔以文華殿、武英殿兩殿，是皇帝舉行朝會的地方，稱為“前朝”。" +
                            "北半部則以乾清宮、交泰殿、坤甯宮三宮及東西六宮和御花園為中心，其外東側有奉先、皇極等殿，西側有養心殿、雨花閣、慈甯宮" +
                            "等，是皇帝和後妃們居住、舉行祭祀和宗教活動以及處理日常政務的地方，稱為“後寢”。此外還有齋宮、毓慶宮，重華宮等等，前後兩部" +
                            "分宮殿建築總面積達163,000㎡。整組宮殿建築佈局謹嚴，秩序井然，寸磚片瓦皆遵循著封建等級禮制，映現出帝王至高無上的權威" +
                            "。在封建帝制時代，普通的人民群眾是不能也不敢靠近一步的。" });
                        // A missing paragraph returns the list straight away, which has the same
                        // effect as break, since only the return follows the switch.
                        if (picNode == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "圖片應插入於第四段右上側", -35, ""));
                            return retResultInfos;
                        }
                        // Every later image check searches under this w:drawing node rather than
                        // the whole document.
                        TORSALIONode tmp = SearchNodeByName(picNode, "w:drawing");
                        if (tmp == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "找不到圖片", -35, "")); break;
                        }

                        // Size is compared with 5.2 by 3.3, which the code comment gives as width
                        // and height in centimetres.
                        TORSALIONodeHelper.mergeResultList(retResultInfos,
                                       TORSALIONodeHelper.checkPictureSize(tmp,
                                       5.2, 3.3));
                        //檢測文繞圖圖片的位置-設定為「右上」
                        TORSALIONodeHelper.mergeResultList(retResultInfos,
                                                        TORSALIONodeHelper
                                       .checkPicturePosition(tmp,
                                       "水平位置設定錯誤，應設定水平位置靠右對齊相對於欄", -35, "H",
                                       new string[] { "align:column=right" }));
                        // Horizontal ("H") and vertical ("V") positions are separate calls with
                        // separate messages, so each can fail on its own.
                        TORSALIONodeHelper.mergeResultList(retResultInfos,
                                                        TORSALIONodeHelper
                                       .checkPicturePosition(tmp,
                                       "垂直位置設定錯誤，應設定垂直絕對位置為段落之下0公分", -35, "V",
                                       new string[] { "paragraph=0" }));

                        //文繞圖圖片的四周
                        if (SearchNodeByName(tmp, "wp:wrapSquare") == null)
                        {
                            // Only a wp:wrapSquare element under the drawing satisfies this test;
                            // any other wrap element is reported the same as no wrap setting.
                            retResultInfos.Add(new ResultInfo(
                                "圖片未設定文繞圖方式", -35, ""));
                        }

                        // The colour is matched as the literal a:srgbClr value "7030A0", which the
                        // message calls purple; a colour set through another element type does not
                        // match.
                        TORSALIONode colorNode = SearchNodeByAttrVal(tmp,
                                      @"a:srgbClr", "val", "7030A0");
                        /*檢測圖片是否見紫色*/
                        if (colorNode == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "圖片需設定紫色", -35, ""));
                        }

                        // colorNode is reused for the outline tests; here it must find an
                        // a:prstDash with val "sysDot".
                        colorNode = SearchNodeByAttrVal(tmp,
                                      @"a:prstDash", "val", "sysDot");
                        /*檢測圖片是否見點圖案外框*/
                        if (colorNode == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "圖片需設定圓點外框", -35, ""));
                        }
                        // DrawingML line widths are in EMUs, 12700 per point, so w="38100" is 3 ×
                        // 12700, the 3pt the message asks for. Any other width, such as 44450 for
                        // 3.5pt, fails.
                        colorNode = SearchNodeByAttrVal(tmp,
                                      @"a:ln", "w", "38100");
                        /*檢測圖片外框是否為3pt*/
                        if (colorNode == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "圖片需設定3pt圓點外框", -35, ""));
                        }
                        break;
                    #endregion q01-6
                    #region q01-7
                    // Hands checkColPages the fifth body paragraph's text, -35, 2, 0 and 1701; the
                    // code comment above reads the 2 as two columns.
                    case "q01-7":
                        //檢查是否將段落分設兩欄
                        TORSALIONodeHelper.mergeResultList(retResultInfos,
                            TORSALIONodeHelper.checkColPages(rootNode, -35, 2, 0, 1701,
                            new string[] { "明王朝的皇帝及其眷屬居住的皇宮，除了為他們服務的宮女、太監、侍衛之外，" +
                                "只有被召見的官員以及被特許的人員才能進入，這裡是外人不能逾越雷池一步的地方。因此，明代的皇宮，既喻為紫宮，又是禁地，故舊稱“紫禁城”。" }));
                        break;
                    #endregion q01-7
                    #region q01-8
                    // Targets the sixth body paragraph, which the trailing code comment counts as
                    // paragraph 7 because the title is counted first.
                    case "q01-8":
                        //檢查字元間距是否設為加寬2pt
                        TORSALIONode pNode7 = SearchParagraph(rootNode, new string[] { "北京紫禁城占地面積724250平方米，" +
                            "還沒把護城河與城牆的綠化帶計算在內。宮殿建築總面積達163,000㎡。紫禁城是一座長方形" +
                            "的城池，南北長961米，東西寬753米，四周有高10米多的城牆圍繞，城牆的外沿周長為3428米，" +
                            "城牆外有寬52米的護城河，是護衛紫禁城的重要設施。城牆四邊各有一門，南為午門，北為神武門，東為東華門，" +
                            "西為西華門。城牆的四角有四座設計精巧的角樓。紫禁城宮殿都是木結構、黃琉璃瓦頂、青白石底座，飾以金碧輝煌" +
                            "的彩畫。其平面佈局，立體效果，以及形式上的雄偉、堂皇、莊嚴、和諧，都可以說世上罕見的。集中國古代建築藝術之大成" +
                            "，是中國二千多年專制社會皇權思想的集中體現。與中國歷代皇宮一樣，紫禁城的總體規劃和建築形制完全服從並體現了古代宗法禮制的" +
                            "要求，突出了至高無上的帝王權威。" }); //表示找到第7段
                        // When the paragraph is missing, one entry is added and the page-break and
                        // spacing tests are skipped.
                        if (pNode7 == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "找不到第7段段落", -35,
                                getParagraphNum(pNode7)));
                            break;
                        }

                        // The test only needs a w:pageBreakBefore element somewhere under the
                        // paragraph; its w:val is not read.
                        if (SearchNodeByName(pNode7, "w:pageBreakBefore") == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "未將第7段文字設定段落前分頁", -35,
                                getParagraphNum(pNode7)));
                        }

                        // In WordprocessingML, w:line="240" with w:lineRule="atLeast" means at
                        // least 240 twentieths of a point, which is the 12pt in the message. The
                        // two attributes are looked up by separate calls, and either one missing
                        // adds the entry.
                        if (SearchNodeByAttrVal(pNode7, "w:spacing", "w:lineRule",
                            "atLeast") == null ||
                            SearchNodeByAttrVal(pNode7, "w:spacing", "w:line",
                            "240") == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "未設定第7段文字行距為「最小行高」12pt", -35,
                                getParagraphNum(pNode7)));
                        }
                        break;
                    #endregion q01-8
                    #region q01-9
                    // The seventh body paragraph (paragraph 8 counting the title) needs a w:u with
                    // w:val "double" and w:color "0070C0"; each attribute is found by its own
                    // search.
                    case "q01-9":
                        //檢查是否將底線改為雙底線，顏色為藍色【0070C0】
                        TORSALIONode pNode8 = SearchParagraph(rootNode, new string[] { "北京紫禁城籌建於明成祖永樂（西元1404年～西元1424年" +
                            "）五年，興建於永樂十五年至十八年。整個營造工程由侯爵陳圭督造，具體負責是規劃師吳中。從明永樂" +
                            "五年（西元1407）年起，明成祖集中全國匠師，徵調了二、三十萬民工和軍工，經過14年的時間，建成" +
                            "了這組規模宏大的宮殿組群。清朝沿用以後，只是部分經過重建和改建，總體佈局基本上沒有變動。" }); //表示找到第8段
                        // A missing paragraph gets its own message and skips only the underline
                        // test; the neighbour checks below still run.
                        if (pNode8 == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "找不到第8段段落", -35,
                                getParagraphNum(pNode8)));
                        }
                        else if (SearchNodeByAttrVal(pNode8, "w:u",
                            "w:val", "double") == null ||
                            SearchNodeByAttrVal(pNode8, "w:u",
                            "w:color", "0070C0") == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "未將第8段文字加上藍色雙底線", -35,
                                getParagraphNum(pNode8)));
                        }

                        // pNode9 is found by the same text as pNode7 in q01-8, the paragraph just
                        // before paragraph 8; pNode9End is the paragraph just after it.
                        TORSALIONode pNode9 = SearchParagraph(rootNode, new string[] { "北京紫禁城占地面積724250平方米，" +
                            "還沒把護城河與城牆的綠化帶計算在內。宮殿建築總面積達163,000㎡。紫禁城是一座長方形" +
                            "的城池，南北長961米，東西寬753米，四周有高10米多的城牆圍繞，城牆的外沿周長為3428米，" +
                            "城牆外有寬52米的護城河，是護衛紫禁城的重要設施。城牆四邊各有一門，南為午門，北為神武門，東為東華門，" +
                            "西為西華門。城牆的四角有四座設計精巧的角樓。紫禁城宮殿都是木結構、黃琉璃瓦頂、青白石底座，飾以金碧輝煌" +
                            "的彩畫。其平面佈局，立體效果，以及形式上的雄偉、堂皇、莊嚴、和諧，都可以說世上罕見的。集中國古代建築藝術之大成" +
                            "，是中國二千多年專制社會皇權思想的集中體現。與中國歷代皇宮一樣，紫禁城的總體規劃和建築形制完全服從並體現了古代宗法禮制的" +
                            "要求，突出了至高無上的帝王權威。" });   //表示找到第7段
                        TORSALIONode pNode9End = SearchParagraph(rootNode,
                            new string[] { "如同古埃及神秘的金字塔，紫禁城建築中也暗" +
                                    "藏著許多數字，學者們力圖從數位中解讀紫禁城營建者設置的密碼，探討隱藏在這些數字背後的神秘法則。" });
                        // A double underline or a 0070C0 underline colour on either neighbour adds
                        // one entry, whichever neighbour carries it; that entry uses paragraph 8's
                        // number.
                        if (SearchNodeByAttrVal(pNode9, "w:u",
                            "w:val", "double") != null ||
                            SearchNodeByAttrVal(pNode9, "w:u",
                            "w:color", "0070C0") != null ||
                            SearchNodeByAttrVal(pNode9End, "w:u",
                            "w:val", "double") != null ||
                            SearchNodeByAttrVal(pNode9End, "w:u",
                            "w:color", "0070C0") != null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "只需將第8段文字加上藍色雙底線", -35,
                                getParagraphNum(pNode8)));
                        }


                        break;
                    #endregion q01-9
                    #region q01-10
                    // The frame is taken to be the first mc:AlternateContent in the whole tree.
                    // Its a:lnRef must hold an a:schemeClr of lt1, and its a:fillRef and
                    // a:effectRef each an a:schemeClr of accent4.
                    case "q01-10":
                        //檢查是否套用「淺色 1 外框, 色彩填滿-紫色, 輔色 4」的樣式
                        TORSALIONode pNode10 = SearchNodeByName(rootNode,
                                                "mc:AlternateContent");
                        if (pNode10 == null)
                        {
                            retResultInfos.Add(new ResultInfo("未將第9、" +
                                "10段文字套用圓角矩形圖框，套用「淺色 1 外框, 色彩填滿-紫色, 輔色" +
                                " 4」圖案樣式", -35, ""));
                            // Each failure returns at once, so this case yields at most one entry,
                            // for the first rule that fails, and the later references are never
                            // examined.
                            return retResultInfos;
                        }
                        TORSALIONode pNode10styleBorder = SearchNodeByName(pNode10,
                                                "a:lnRef"); //外框線條樣式
                        if (pNode10styleBorder == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】的樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }

                        // Each scheme colour is searched only inside its own reference element, so
                        // an accent4 under a:lnRef does not satisfy the fill or effect test.
                        TORSALIONode pNode10styleBorder1 = SearchNodeByAttrVal(
                            pNode10styleBorder,
                            "a:schemeClr", "val", "lt1");//外框線條S1
                        if (pNode10styleBorder1 == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }

                        TORSALIONode pNode10styleFill = SearchNodeByName(pNode10,
                                                        "a:fillRef"); //填滿樣式
                        if (pNode10styleFill == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }
                        TORSALIONode pNode10styleFill1 = SearchNodeByAttrVal(
                            pNode10styleFill, "a:schemeClr", "val", "accent4");
                        if (pNode10styleFill1 == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }

                        TORSALIONode pNode10styleEffect = SearchNodeByName(pNode10,
                                                    "a:effectRef"); //效果樣式
                        if (pNode10styleEffect == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }
                        TORSALIONode pNode10styleEffect1 = SearchNodeByAttrVal(
                            pNode10styleEffect, "a:schemeClr", "val", "accent4");
                        if (pNode10styleEffect1 == null)
                        {
                            retResultInfos.Add(new ResultInfo(
                                "文字的【圓角矩形圖框】樣式設定錯誤", -35, ""));
                            return retResultInfos;
                        }
                        break;
                        #endregion q01-10
                }
            }
            catch { retResultInfos.Add(new ResultInfo("結果錯誤*", -35, "")); }
            return retResultInfos;
        }
    }
}
