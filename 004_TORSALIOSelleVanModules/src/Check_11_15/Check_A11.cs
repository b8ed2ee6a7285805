/*
 * Grades one word-processing exercise by walking a parsed WordprocessingML node tree (names such
 * as w:p, w:r, w:rFonts, w:sz) and returning ResultInfo entries that carry a message and a score
 * change. Check routes a step ID to one private checker. Each checker builds a fresh list and adds
 * an entry, mostly -10, for each requirement it finds unmet, so an empty list means no deduction.
 * Several checkers also read styles.xml, header1.xml or footer*.xml from a per-document temp
 * folder, so that folder must be filled before Check runs. Many tests use fixed positions in the
 * list that SearchNodesByName returns, so they depend on the submitted layout matching the
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Buffer;
using System.IO;
using TORSALIO.Security;
using TORSALIO.Core;
using System.Drawing.Printing;


namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds no instance state and all members are static. Every checker depends only on its node
    /// argument, the static TORSALIONodeHelper.DocFileName and the temp folder derived from that
    /// name.
    /// </summary>
    public class Check_A11
    {
        /// <summary>
        /// 主要檢查及給分函數。
        /// </summary>
        /// <param name="StepDetailQuestionID">步驟子題號</param>
        /// <param name="StartNode">節點樹</param>
        /// <param name="MergeNode">合併列印節點樹</param>
        /// <returns>檢查結果說明及扣分</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts empty, so an ID that matches no case returns an empty list, which reads as no
            // deduction.
            List<ResultInfo> retInfos = new List<ResultInfo>();

            // Lower-casing makes the match case-insensitive, so "A11C01-05" reaches a11c0105.
            // StepDetailQuestionID must not be null, because ToLower would throw. Each case passes
            // only StartNode to its checker.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a11c01-02":
                    retInfos = a11c0102(StartNode);
                    break;
                case "a11c01-03":
                    retInfos = a11c0103(StartNode);
                    break;
                case "a11c01-04":
                    retInfos = a11c0104(StartNode);
                    break;
                case "a11c01-05":
                    retInfos = a11c0105(StartNode);
                    break;
                case "a11c01-06":
                    retInfos = a11c0106(StartNode);
                    break;
                case "a11c01-07":
                    retInfos = a11c0107(StartNode);
                    break;
                case "a11c01-08":
                    retInfos = a11c0108(StartNode);
                    break;
                case "a11c01-09":
                    retInfos = a11c0109(StartNode);
                    break;
            }

            return retInfos;
        }

        /// <summary>
        /// 函數：a11c0101，「12-1-01」檢查函數
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <param name="mergeMain">合併列印主文件節點樹</param>
        /// <returns>檢查結果文字資料
        /// -20：未使用資料檔案「920311c.odt」
        /// </returns>
        private static List<ResultInfo> a11c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // The three failure branches add the same -20 message. Only one is reached per call,
            // so the list holds at most one entry.
            List<ResultInfo> infos = new List<ResultInfo>();

            // A null merge tree means the document has no mail-merge main-document data, so the
            // data-source check cannot pass.
            if (mergeMain == null)
            {
                infos.Add(new ResultInfo("未使用資料檔案「920311c.odt」", -20, ""));
            }
            else
            {
                // Takes the first w:query node in the merge tree. In mail-merge settings, that
                // node's w:val holds the query text that names the data source.
                TORSALIONode datasourceNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || datasourceNode == null)
                {
                    infos.Add(new ResultInfo("未使用資料檔案「920311c.odt」", -20, ""));
                }
                else
                {
                    // Find with the ByAttrName predicate returns the first attribute named w:val,
                    // or null when there is none. A w:query without w:val is treated the same as
                    // no data source.
                    TORSALIOAttribute attr = datasourceNode.attributes.Find(datasourceNode.ByAttrName("w:val"));
                    if (attr == null)
                    {
                        infos.Add(new ResultInfo("未使用資料檔案「920311c.odt」", -20, ""));
                    }
                    else
                    {
                        // Takes the FROM part of the query through getSQLPart. FileInfo is used
                        // only to split off the directory, so only the bare file name is compared.
                        string tablename = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
                        FileInfo fi = new FileInfo(tablename);

                        // Both sides are upper-cased, so the test ignores case. For example, a
                        // FROM part ending in \data\920311C.odt gives Name "920311C.odt", which
                        // passes. A different name adds a -20 entry that quotes the name actually
                        // found.
                        if (fi.Name.ToUpper() != "920311C.ODT")
                        {
                            infos.Add(new ResultInfo("應使用資料檔案「920311c.odt」，實際：" + fi.Name, -20, ""));
                        }
                    }
                }
            }
            return infos;
        }

        /// <summary>
        /// 函式：a11c0102，「12-1-02」封面頁
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // Collects all w:p paragraph nodes. Their count is the only thing this check reads
            // from them.
            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int count = nds.Count;

            // A document with fewer than 60 paragraphs fails outright. With 60 or more, it also
            // needs at least one rendered page break. Both paths add the same -10 message, so the
            // list holds at most one entry.
            if (nds.Count >= 60)
            {
                // w:lastRenderedPageBreak marks where the editor last broke a page. Finding at
                // least one anywhere shows the content was laid out over more than one page.
                List<TORSALIONode> lrpb = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // The check treats a null result and an empty list alike, so either return style
                // from the helper counts as no page break.
                if (lrpb == null || lrpb.Count == 0)
                {
                    infos.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
                }
            }
            else
            {
                infos.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
            }

            return infos;
        }

        /// <summary>
        /// 函式：a11c0103，「12-1-03」目錄標題
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            // score counts title paragraphs that pass a format test. total counts paragraphs whose
            // text contains 目錄. The final test needs exactly 2 of each.
            int score = 0;
            int total = 0;
            // Only paragraphs 1 to 24 are scanned for the titles, so titles that fall after the
            // 25th paragraph are not seen. A shorter document is scanned up to its last paragraph.
            for (int i = 1; i < 25 && i < nds.Count; i++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nds[i]);
                // Any scanned paragraph whose text contains 目錄 adds to total, whether or not its
                // format passes.
                if (xy.Contains("目錄"))
                {
                    total += 1;
                    TORSALIONode nd = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:jc", "w:val", "center");
                    TORSALIONode nd_font = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:rFonts", "w:eastAsia", "標楷體");
                    // w:sz values are in half-points, so "32" means 16 pt.
                    TORSALIONode nd_size = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:sz", "w:val", "32");
                    // The non-short-circuit | runs all three lookups. One hit is enough to score:
                    // centered alignment, the expected East Asian font, or 16-pt size.
                    if (nd != null | nd_font != null | nd_size != null)
                    {
                        score++;
                    }
                }
                else if (xy.Contains("圖目錄"))
                {
                    total += 1;
                    TORSALIONode nd = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:jc", "w:val", "center");
                    TORSALIONode nd_font = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode nd_size = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:sz", "w:val", "32");
                    if (nd != null | nd_font != null | nd_size != null)
                    {

                        score++;
                    }
                }
            }

            // This branch runs only when two titles were found but just one scored. The style with
            // id af1 in styles.xml can then supply the missing point. For example, total 2 and
            // score 1 with a passing af1 style gives score 2, and no deduction is added.
            if (score == 1 && total == 2)
            {
                string tmpFile = "";
                tmpFile = TORSALIONodeHelper.DocFileName;
                BufferManager bm = new BufferManager();
                // The temp folder is the module temp directory plus DataCryptor.getMD5 of
                // DocFileName plus a backslash. Its word subfolder must already exist, or
                // Directory.GetFiles throws.
                string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
                string[] styleFiles = Directory.GetFiles(tmpFolder + "word", "styles.xml");
                // styleFiles[0] assumes styles.xml was found. getNode then loads that file and
                // returns its w:styles root.
                TORSALIONode regstyles = TORSALIONodeHelper.getNode(styleFiles[0], "w:styles");
                TORSALIONode ndt = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "af1");
                TORSALIONode ndf = TORSALIONodeHelper.SearchNodeByAttrVal(ndt, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrs = TORSALIONodeHelper.SearchAttrByAttrName(ndt, "w:rFonts", "w:ascii");
                // The af1 style passes if it sets the expected East Asian font or has no w:ascii
                // font attribute at all.
                if (ndf != null || attrs == null)
                {
                    score++;
                }
            }

            // Both counts must be exactly 2. For example, three paragraphs containing 目錄 give
            // total 3, which fails even if every one of them scored.
            if (score != 2 || total != 2)
            {
                infos.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, ""));
            }

            return infos;
        }

        /// <summary>
        /// 函式：a11c0104，「12-1-04」目錄頁碼
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0104(TORSALIONode rootNode)
        {
            string tmpFile = "";
            tmpFile = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<ResultInfo> infos = new List<ResultInfo>();

            //檢查封面頁未加頁碼
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
            // Lists every footer part in the word folder. The count and the first entry are used
            // again further down for the footer format checks.
            string[] numfiles = Directory.GetFiles(tmpFolder + "word", "footer*.xml");
            // More than five footer parts triggers the cover-page deduction. Five or fewer passes
            // this part.
            if (numfiles.Length > 5)
            {
                infos.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
            }

            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            //尋找節點
            TORSALIONode nd = null;
            // Starting at paragraph 20, this finds the first paragraph holding a w:pgNumType with
            // upper-Roman format. Such a section-properties element closes the section before the
            // main text. The loop stops at the first hit. If there are 20 or fewer paragraphs, or
            // no hit, nd stays null and the Roman-numeral deduction is added.
            for (int p = 20; p < nds.Count; p++)
            {
                nd = TORSALIONodeHelper.SearchNodeByAttrVal(nds[p], "w:pgNumType", "w:fmt", "upperRoman");

                if (nd != null)
                {
                    break;
                }
            }

            if (nd == null)
            {
                infos.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)", -10, ""));
            }

            //檢查頁碼格式

            if (rootNode.subnodes.Count >= 60)
            {
                // Takes the root's last direct child. In a document body, that child holds the
                // properties of the final section, whose page numbering applies to the main text.
                TORSALIONode get_title_page_node = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode get_page_node = TORSALIONodeHelper.SearchNodeByName(get_title_page_node, "w:pgNumType");
                TORSALIOAttribute get_page_attr = TORSALIONodeHelper.SearchAttrByAttrName(get_title_page_node, "w:pgNumType", "w:fmt");
                // Any w:fmt on that section's w:pgNumType counts as a non-decimal format and
                // deducts. When w:fmt is absent, numbering falls back to decimal, which passes.
                // The 60 threshold counts the root's direct children, not all paragraphs.
                if (get_page_attr != null)
                {
                    infos.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));

                }
            }
            else
            {
                infos.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
            }


            //檢查頁尾頁碼置左
            TORSALIONode footerndc = null;
            TORSALIONode jcndc = null;
            // Footer formatting is read only when at least two footer parts exist, and only from
            // numfiles[0]. Otherwise footerndc and jcndc stay null for the tests below.
            if (numfiles.Length > 1)
            {
                footerndc = TORSALIONodeHelper.getNode(numfiles[0], "w:ftr");
                List<TORSALIONode> pprndcs = TORSALIONodeHelper.SearchNodesByName(footerndc, "w:pPr");
                // Reads w:jc from the footer's first w:pPr. No w:jc there means default start
                // alignment, which the final test counts as left.
                jcndc = TORSALIONodeHelper.SearchNodeByName(pprndcs[0], "w:jc");
            }

            //檢查頁碼格式
            TORSALIOAttribute formatattr = TORSALIONodeHelper.SearchAttrByAttrName(footerndc, "w:rFonts", "w:ascii");
            // w:sz "28" is 28 half-points, which is 14 pt.
            TORSALIONode sz14 = TORSALIONodeHelper.SearchNodeByAttrVal(footerndc, "w:sz", "w:val", "28");
            //檢查頁碼格式半形空白及減號
            List<TORSALIONode> ts = TORSALIONodeHelper.SearchNodesByName(footerndc, "w:t");
            TORSALIONode pace = TORSALIONodeHelper.SearchNodeByAttrVal(footerndc, "w:t", "xml:space", "preserve");
            string check = null;
            int checkminus = 0;
            // Counts w:t texts that are exactly "-" once spaces are removed. For example, texts "-
            // ", a page field and " -" give checkminus 2. With a single w:t, nothing is counted
            // and the test fails.
            if (ts.Count > 1)
            {
                for (int i = 0; i < ts.Count; i++)
                {
                    check = ts[i].value.Replace(" ", "");
                    if (check == "-") checkminus += 1;
                }
            }

            // Passes only when all of these hold: no w:jc in the first footer paragraph, no
            // w:ascii font attribute in the footer, a 14-pt size, and exactly two dash texts. Any
            // miss adds the single -10 message.
            if (!(jcndc == null && formatattr == null && sz14 != null) | !(checkminus == 2))
            {
                infos.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10, ""));
            }

            return infos;
        }

        /// <summary>
        /// 函式：a11c0105，「12-1-05」頁首
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            string tmpFile = "";
            tmpFile = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();

            //檢查座號姓名
            TORSALIONode nd = TORSALIONodeHelper.SearchHeaderNode("w:p");
            if (nd == null)
            {
                infos.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, ""));
            }
            // Any w:jc in that header paragraph deducts, whatever its value. Only a paragraph with
            // no w:jc, which is default start alignment, counts as left-aligned.
            TORSALIONode jc = TORSALIONodeHelper.SearchNodeByName(nd, "w:jc");
            if (jc != null)
            {
                infos.Add(new ResultInfo("未將頁首以靠左方式，輸入「您的座號」及「您的姓名」", -10, ""));
            }

            //檢查座號姓名格式
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
            // Only header1.xml is examined for the font and size tests. The header paragraph above
            // comes from SearchHeaderNode instead.
            string[] numfiles = Directory.GetFiles(tmpFolder + "word", "header1.xml");

            if (numfiles.Length >= 1)
            {
                TORSALIONode regHeader1 = TORSALIONodeHelper.getNode(numfiles[0], "w:hdr");
                TORSALIONode ndf = TORSALIONodeHelper.SearchNodeByAttrVal(regHeader1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrs = TORSALIONodeHelper.SearchAttrByAttrName(regHeader1, "w:rFonts", "w:hAnsi");
                TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(regHeader1, "w:sz", "w:val", "28");
                // Passes when the header sets the expected East Asian font, has no w:hAnsi font
                // attribute, and has some w:sz of 28 (14 pt). Missing header1.xml adds the same
                // message through the else branch.
                if (!(ndf != null && attrs == null) | size == null)
                {
                    infos.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10, ""));
                }
            }
            else
            {
                infos.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10, ""));
            }

            return infos;
        }

        /// <summary>
        /// 函式：a11c0106，「12-1-06」圖片標號
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            string tmpFile = "";
            tmpFile = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();

            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Fewer than 63 paragraphs skips every detailed test and adds one combined -10
            // message.
            if (nds.Count >= 63)
            {
                int count = 0;
                // Reads nds[t - 1], so paragraphs 49 through Count - 2 are examined. Exactly two
                // matching caption paragraphs are required. A repeated caption makes count 3 and
                // fails.
                for (int t = 50; t < nds.Count; t++)
                {
                    string ts = TORSALIONodeHelper.getNodeText(nds[t - 1]);
                    if (ts.Contains("圖 1：IEEE Spectrum ranking [1]")) { count++; }
                    else if (ts.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]")) { count++; }
                }
                if (count != 2)
                {
                    infos.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, ""));
                }

                //styles.xml檢查標號字元格式
                string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
                string[] styleFiles = Directory.GetFiles(tmpFolder + "word", "styles.xml");
                TORSALIONode regstyles = TORSALIONodeHelper.getNode(styleFiles[0], "w:styles");
                // Reads the style with id a4 from styles.xml: its East Asian font, its w:i italic
                // flag and whether it has any w:sz. These style values decide which run-level
                // tests below apply.
                TORSALIONode ndt = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "a4");
                TORSALIONode ndf = TORSALIONodeHelper.SearchNodeByAttrVal(ndt, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode col = TORSALIONodeHelper.SearchNodeByName(ndt, "w:i");
                TORSALIONode size = TORSALIONodeHelper.SearchNodeByName(ndt, "w:sz");

                //document.xml檢查
                TORSALIONode nd1 = null;
                TORSALIONode nd2 = null;
                TORSALIONode nd3 = null;
                TORSALIONode nd7 = null;
                TORSALIONode nd8 = null;
                TORSALIONode nd9 = null;

                if (nds.Count >= 60)
                {
                    // Scans paragraphs 50 to the end. When a caption appears more than once, the
                    // later paragraph's values overwrite the earlier ones.
                    for (int p = 50; p < nds.Count; p++)
                    {
                        string ts = TORSALIONodeHelper.getNodeText(nds[p]);
                        if (ts.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> style = TORSALIONodeHelper.SearchNodesByName(nds[p], "w:r");
                            int res = style.Count;
                            // Only the last w:r run of the caption paragraph is examined.
                            // style[res - 1] needs the paragraph to have at least one run.
                            nd1 = TORSALIONodeHelper.SearchNodeByAttrVal(style[res - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            nd3 = TORSALIONodeHelper.SearchNodeByName(style[res - 1], "w:sz");
                        }
                        else if (ts.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            List<TORSALIONode> style = TORSALIONodeHelper.SearchNodesByName(nds[p], "w:r");
                            int res = style.Count;
                            nd7 = TORSALIONodeHelper.SearchNodeByAttrVal(style[res - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            nd8 = TORSALIONodeHelper.SearchNodeByName(style[res - 1], "w:i");
                            nd9 = TORSALIONodeHelper.SearchNodeByName(style[res - 1], "w:sz");
                        }
                    }
                }

                // colu counts failed format groups (font, italics, size). Any non-zero value adds
                // one -10 entry.
                int colu = 0;

                // The font group applies only when the a4 style lacks the East Asian font. Then
                // either caption's last run lacking that font fails the group.
                if (ndf == null)
                {
                    if (nd1 == null | nd7 == null)
                    {
                        colu += 1;
                    }
                }
                // When the a4 style is italic, a w:i on the second caption's last run fails this
                // group.
                if (col != null)
                {
                    if (nd2 != null | nd8 != null)
                    {
                        colu += 1;
                    }
                }
                // Fails when any of these has a w:sz: the a4 style, the first caption's last run,
                // or the second caption's last run. For example, no w:sz anywhere gives !(true) |
                // false, which passes.
                if (!(size == null && nd3 == null) | nd9 != null)
                {
                    colu += 1;
                }

                if (colu != 0)
                {
                    infos.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
                }
            }
            else
            {
                infos.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
            }

            return infos;
        }

        /// <summary>
        /// 函式：a11c0107，「12-1-07」目錄及圖目錄
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // Unlike the other checks, nds here holds w:r runs. It is replaced by paragraphs
            // further down.
            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            #region 檢查內容
            //檢查目錄及圖目錄字型是否完全一致
            bool tag = false;
            // From run 120, finds the first run whose text contains "ranking" and notes whether it
            // carries w:rFonts. If no such run exists, tag stays false.
            for (int n = 120; n < nds.Count; n++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nds[n]);
                if (xy.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(nds[n], "w:rFonts") != null)
                    {
                        tag = true;
                    }
                    break;
                }
            }

            int count = 0;
            // The scan stops at run 300 or at the last run, whichever comes first.
            for (int n = 120; n < 300 && n < nds.Count; n++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nds[n]);
                // Upper-case PECTRUM or RANKING in any run within range fails at once and ends the
                // scan.
                if (xy.Contains("PECTRUM") | xy.Contains("RANKING"))
                {
                    count++;
                    break;
                }
                else if (xy.Contains("ranking"))
                {
                    List<TORSALIONode> sn = TORSALIONodeHelper.SearchNodesByName(nds[n], "w:rFonts");
                    List<TORSALIONode> big = TORSALIONodeHelper.SearchNodesByName(nds[n], "w:caps");
                    List<TORSALIONode> small = TORSALIONodeHelper.SearchNodesByName(nds[n], "w:smallCaps");
                    if (tag)
                    {
                        int ba_ch = 0;
                        // ba_ch is set when the run's first w:rFonts has exactly two attributes
                        // and w:ascii is the first of them. Together with caps or smallCaps, this
                        // sends the run through the explicit-off test below.
                        if (sn != null) if (sn[0].attributes.Count == 2 && sn[0].attributes[0].name == "w:ascii") ba_ch += 1;
                        if (big.Count > 0 | small.Count > 0 | ba_ch != 0)
                        {
                            // A w:caps or w:smallCaps with w:val "0" turns the effect off
                            // explicitly. That passes the effect test and leads on to the font
                            // test.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The empty branch accepts a w:rFonts of exactly two attributes
                                // setting the expected East Asian and complex-script fonts.
                                // Otherwise the run must set w:ascii to the expected Latin font,
                                // or count rises.
                                if (sn[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        count += 1;
                                    }
                                }
                            }
                            else
                                count += 1;
                        }
                        else
                        {
                            if (sn[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    count += 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the first "ranking" run had no w:rFonts, only the caps effects are
                        // judged. A caps or smallCaps element passes only if it is switched off
                        // with w:val "0".
                        if (big.Count > 0 | small.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(nds[n], "w:smallCaps", "w:val", "0") != null)
                            { }
                            else
                                count += 1;
                        }
                    }

                    // Only the first lower-case "ranking" run in range is judged. The loop ends
                    // after it whatever the result.
                    break;
                }
            }

            if (count != 0)
            {
                infos.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
            }

            //檢查目錄及圖目錄起始
            int a = 0;
            int b = 0;
            // Scans runs from the start until the first one containing 近年. a counts runs
            // containing 前言 and b counts runs containing 月報 before that point.
            for (int n = 0; n < nds.Count; n++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nds[n]);
                if (xy.Contains("近年"))
                {
                    break;
                }
                else
                {
                    if (xy.Contains("前言"))
                    {
                        a++;
                    }
                    else if (xy.Contains("月報"))

                        b++;
                }
            }
            // The table of contents needs a of at least 2 and the figure table needs b of at least
            // 1. For example, a = 1 and b = 1 adds only "目錄未製作完整". Exactly one of the three
            // messages is added, or none.
            if (a < 2 && b < 1)
            {
                infos.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
            }

            else if (a < 2)
            {
                infos.Add(new ResultInfo("目錄未製作完整", -10, ""));
            }

            else if (b < 1)
            {
                infos.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
            }
            #endregion

            #region 檢查格式
            //檢查目錄第一層
            string tmpFile = "";
            tmpFile = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
            string[] styleFiles = Directory.GetFiles(tmpFolder + "word", "styles.xml");
            TORSALIONode regstyles = TORSALIONodeHelper.getNode(styleFiles[0], "w:styles");
            int tocf = 0;

            // TOC styles are found by their w:name display value. ParentNode then steps up to the
            // w:style element that holds their run properties.
            TORSALIONode tp1 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "toc 1");
            int colu2 = 0;
            int colu3 = 0;
            int colu4 = 0;

            if (tp1 != null)
            {
                tp1 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode ndf = TORSALIONodeHelper.SearchNodeByAttrVal(tp1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrs = TORSALIONodeHelper.SearchAttrByAttrName(tp1, "w:rFonts", "w:ascii");
                // A TOC style fails if it lacks the expected East Asian font or has a w:ascii font
                // attribute. A style that cannot be found fails too, through the else branch.
                if (ndf == null || attrs != null)
                {
                    colu2 += 1;
                }
            }
            else { colu2 += 1; }

            TORSALIONode tp2 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "toc 2");
            if (tp2 != null)
            {
                tp2 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode ndf = TORSALIONodeHelper.SearchNodeByAttrVal(tp2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrs = TORSALIONodeHelper.SearchAttrByAttrName(tp2, "w:rFonts", "w:ascii");
                if (ndf == null || attrs != null)
                {
                    colu3 += 1;
                }
            }
            else { colu3 += 1; }

            TORSALIONode ndto = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "af1");
            TORSALIONode ndfo = TORSALIONodeHelper.SearchNodeByAttrVal(ndto, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute attrso = TORSALIONodeHelper.SearchAttrByAttrName(ndto, "w:rFonts", "w:ascii");
            // The style with id af1 uses the same rule. Its failure feeds colu4, which is weighed
            // against the figure-entry paragraphs.
            if (ndfo == null || attrso != null)
            {
                colu4 += 1;
            }
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;
            List<TORSALIONode> nd = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            int[] num = new int[] { 5, 9, 10, 13, 14, 15, 16, 17 };

            //檢查部份目錄項目
            for (int n = 2; n < 30; n++)
            {
                string ab = TORSALIONodeHelper.getNodeText(nd[n]);
                // The font is read from the paragraph holding the entry text, n.
                if (ab.Contains("壹、前言"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode ns = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:cs", "Times New Roman");
                    if (eat == null || ns == null)
                    {
                        // An entry fails unless it carries both the expected East Asian font and
                        // the expected complex-script font.
                        count1 += 1;
                    }
                }
                else if (ab.Contains("貳、無線區域網路"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode ns = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:cs", "Times New Roman");
                    if (eat == null || ns == null)
                    {
                        count1 += 1;
                    }
                }
            }

            int[] num2 = new int[] { 6, 7, 8, 11, 12 };

            //檢查部份圖目錄項目
            for (int n = 2; n < 20; n++)
            {
                string ab = TORSALIONodeHelper.getNodeText(nd[n]);
                if (ab.Contains("一、傳統網路書店"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode ns = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:cs", "Times New Roman");
                    if (eat == null || ns == null)
                    {
                        count2 += 1;
                    }
                }
                else if (ab.Contains("二、無線電波"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode ns = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:cs", "Times New Roman");
                    if (eat == null || ns == null)
                    {
                        count2 += 1;
                    }
                }
            }

            //檢查部份圖目錄中文字型
            for (int n = 15; n <= 25; n++)
            {
                string ab = TORSALIONodeHelper.getNodeText(nd[n]);
                // The match includes the 3 that follows the caption text in the entry. A
                // figure-table entry without it is not judged at all.
                if (ab.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    if (eat == null)
                    {
                        count3 += 1;
                    }
                }
                else if (ab.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]3"))
                {
                    TORSALIONode eat = TORSALIONodeHelper.SearchNodeByAttrVal(nd[n], "w:rFonts", "w:eastAsia", "標楷體");
                    if (eat == null)
                    {
                        count3 += 1;
                    }
                }
            }

            // tocs counts paragraphs 1 to 24 whose text contains 目錄. Anything but exactly 2 adds
            // the same-page deduction below.
            int tocs = 0;
            for (int n = 1; n < 25; n++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nd[n]);

                if (xy.Contains("目錄"))
                {
                    tocs++;

                }
                else if (xy.Contains("圖目錄"))
                {
                    tocs++;
                }
            }

            // A failed TOC style counts only when its entry paragraphs also fail. Either a correct
            // style or correct direct formatting on the entries is enough. For example, colu2 = 1
            // with count1 = 0 adds nothing.
            if (colu2 != 0)
            {
                if (count1 != 0)
                {
                    tocf++;
                }
            }
            if (colu3 != 0)
            {
                if (count2 != 0)
                {
                    tocf++;
                }
            }

            if (colu4 != 0)
            {
                if (count3 != 0)
                {
                    tocf++;
                }
            }

            if (tocf != 0 | tocs != 2) { infos.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, "")); }

            //檢查目錄第一層編號
            int count4 = 0;

            // nds now holds paragraphs instead of runs, so the fixed indexes below refer to
            // paragraph positions.
            nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            bool f1 = false;
            bool f2 = false;
            // Searches the whole document for both first-level heading texts. The loop stops once
            // both flags are set.
            for (int i = 0; i < nds.Count; i++)
            {
                if (f1 & f2)
                {
                    break;
                }
                else
                {
                    string ab = TORSALIONodeHelper.getNodeText(nds[i]);
                    if (ab.Contains("壹、前言"))
                    {
                        f1 = true;
                    }
                    else if (ab.Contains("貳、無線區域網路"))
                    {
                        f2 = true;
                    }
                }
            }

            TORSALIONode s = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "13");
            // Reads the style with id 13 at size 32 half-points (16 pt). When that style lacks it,
            // paragraphs 4 and 7 must each carry a direct 16-pt size.
            TORSALIONode regfont = TORSALIONodeHelper.SearchNodeByAttrVal(s, "w:sz", "w:val", "32");
            TORSALIONode regcolor1 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[4], "w:sz", "w:val", "32");
            TORSALIONode regcolor2 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[7], "w:sz", "w:val", "32");
            if (regfont == null)
            {
                if (regcolor1 == null || regcolor2 == null)
                {
                    count4 += 1;
                }
            }
            if (f1 == false || f2 == false)
            {
                count4 += 1;
            }

            if (count4 != 0) { infos.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10, "")); }

            //檢查目錄第二層編號
            int count5 = 0;
            TORSALIONode regs = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "23");
            // w:ind w:left is measured in twentieths of a point, so 640 means a 32-pt left indent
            // on the style with id 23.
            TORSALIONode regind = TORSALIONodeHelper.SearchNodeByAttrVal(regs, "w:ind", "w:left", "640");
            if (regind == null)
            {
                count5++;
            }
            bool f3 = false;
            bool f4 = false;
            bool f5 = false;
            // All three second-level entry texts must appear somewhere in the document.
            for (int i = 0; i < nds.Count; i++)
            {
                if (f3 & f4 & f5)
                {
                    break;
                }
                else
                {
                    string ab = TORSALIONodeHelper.getNodeText(nds[i]);
                    if (ab.Contains("一、傳統網路書店"))
                    {
                        f3 = true;
                    }
                    else if (ab.Contains("二、無線電波"))
                    {
                        f4 = true;
                    }
                    else if (ab.Contains("三、傳送技術"))
                    {
                        f5 = true;
                    }
                }
            }
            if (f3 == false || f4 == false || f5 == false)
            {
                count5++;
            }
            // 28 half-points is 14 pt. When style 23 lacks that size, paragraphs 5 and 6 must each
            // carry it directly.
            TORSALIONode regfont2 = TORSALIONodeHelper.SearchNodeByAttrVal(regs, "w:sz", "w:val", "28");
            TORSALIONode regcolor3 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[5], "w:sz", "w:val", "28");
            TORSALIONode regcolor4 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[6], "w:sz", "w:val", "28");
            if (regfont2 == null)
            {
                if (regcolor3 == null || regcolor4 == null)
                {
                    count5++;
                }
            }
            bool f6 = false;
            bool f7 = false;
            // Only paragraphs 21 and 22 are examined, so both figure entries must sit exactly
            // there.
            for (int i = 21; i < 23; i++)
            {
                if (f6 & f7)
                {
                    break;
                }
                else
                {
                    string ab = TORSALIONodeHelper.getNodeText(nds[i]);
                    if (ab.Contains("圖 1："))
                    {
                        f6 = true;
                    }
                    else if (ab.Contains("圖 2："))
                    {
                        f7 = true;
                    }
                }
            }
            if (f6 == false || f7 == false)
            {
                count5++;
            }

            //檢查圖目錄字體大小
            TORSALIONode regfig = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "af1");
            TORSALIONode regfigsize = TORSALIONodeHelper.SearchNodeByName(regfig, "w:sz");
            TORSALIONode regcolor5 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[19], "w:sz", "w:val", "24");
            TORSALIONode regcolor6 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[20], "w:sz", "w:val", "24");
            // When the af1 style has any w:sz, paragraphs 19 and 20 must each carry a 24
            // half-point (12 pt) size directly.
            if (regfigsize != null)
            {
                if (regcolor5 == null || regcolor6 == null)
                {
                    count5++;
                }
            }

            // All second-level and figure-table failures share one -10 entry, however many were
            // counted.
            if (count5 != 0) { infos.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, "")); }

            #endregion
            return infos;
        }

        /// <summary>
        /// 函式：a11c0108，「12-1-08」內容格式
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0108(TORSALIONode rootNode)
        {
            string tmpFile = "";
            tmpFile = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();

            //檢查內容
            List<TORSALIONode> nds = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            List<ResultInfo> infos = new List<ResultInfo>();

            int count = 0;

            // Each SearchSubTitle call looks for one fixed body paragraph text. The null test
            // below reads a null result as text that is missing or altered.
            TORSALIONode sn_11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。" });
            TORSALIONode sn_21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。" });
            TORSALIONode sn_22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。" });
            TORSALIONode sn_23 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。" });
            TORSALIONode sn_31 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。" });
            TORSALIONode sn_33 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。" });
            TORSALIONode sn_34 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。" });
            TORSALIONode sn_41 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。" });
            TORSALIONode sn_42 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。" });
            TORSALIONode sn_43 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。" });
            TORSALIONode sn_44 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。" });
            TORSALIONode sn_51 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。" });
            TORSALIONode sn_61 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：" });
            TORSALIONode sn_63 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "ATM Forum。" });
            TORSALIONode sn_64 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。" });
            TORSALIONode sn_65 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。" });
            TORSALIONode sn_66 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。" });
            TORSALIONode sn_71 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode sn_81 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });
            TORSALIONode sn_82 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。" });

            // Any one missing body paragraph sets count, so this part deducts once, not per
            // paragraph.
            if (sn_11 == null || sn_21 == null || sn_22 == null || sn_23 == null || sn_31 == null || sn_33 == null || sn_34 == null || sn_41 == null || sn_42 == null || sn_43 == null || sn_44 == null || sn_51 == null || sn_61 == null || sn_63 == null || sn_64 == null || sn_65 == null || sn_66 == null || sn_71 == null || sn_81 == null || sn_82 == null)
            {
                count += 1;
            }

            //檢查格式
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(tmpFile) + "\\";
            string[] styleFiles = Directory.GetFiles(tmpFolder + "word", "styles.xml");
            TORSALIONode regstyles = TORSALIONodeHelper.getNode(styleFiles[0], "w:styles");

            int count2 = 0;
            int count3 = 0;

            // The heading styles are found by display name; a missing style leaves the node null
            // and counts as a style failure.
            TORSALIONode nd1 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "heading 1");
            if (nd1 != null) nd1 = nd1.ParentNode;
            // Heading 1 must set the expected East Asian font and size 32 half-points (16 pt).
            TORSALIONode ndh1 = TORSALIONodeHelper.SearchNodeByAttrVal(nd1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode ndh2 = TORSALIONodeHelper.SearchNodeByAttrVal(nd1, "w:sz", "w:val", "32");
            if (ndh1 == null || ndh2 == null)
            {
                count2 += 1;
            }

            TORSALIONode nd2 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:name", "w:val", "heading 2");
            if (nd2 != null) nd2 = nd2.ParentNode;
            TORSALIONode ndh3 = TORSALIONodeHelper.SearchNodeByAttrVal(nd2, "w:rFonts", "w:eastAsia", "標楷體");
            // Heading 2 must set the expected East Asian font and size 28 half-points (14 pt).
            TORSALIONode ndh4 = TORSALIONodeHelper.SearchNodeByAttrVal(nd2, "w:sz", "w:val", "28");
            if (ndh3 == null || ndh4 == null)
            {
                count2 += 1;
            }

            // This style is found by its styleId, not its display name. It must set its own East
            // Asian font value and size 20 half-points (10 pt).
            TORSALIONode nd3 = TORSALIONodeHelper.SearchNodeByAttrVal(regstyles, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode ndh5 = TORSALIONodeHelper.SearchNodeByAttrVal(nd3, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode ndh6 = TORSALIONodeHelper.SearchNodeByAttrVal(nd3, "w:sz", "w:val", "20");
            if (ndh5 == null || ndh6 == null)
            {
                count2 += 1;
            }

            int counting = 0;
            TORSALIONode c1 = TORSALIONodeHelper.SearchNodeByAttrVal(nds[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 on, this counts heading and body paragraphs with the listed
            // openings that lack a direct East Asian font setting. Paragraphs that match no listed
            // text are skipped.
            for (int i = 24; i < nds.Count; i++)
            {
                string xy = TORSALIONodeHelper.getNodeText(nds[i]);
                if (xy.Contains("壹、前言") || xy.Contains("貳、無線區域網路") || xy.Contains("参、電子商務") || xy.Contains("肆、防火牆") || xy.Contains("伍、瀏覽器安全") || xy.Contains("陸、電視數據機") || xy.Contains("柒、電信服務") || xy.Contains("捌、程式語言趨向"))
                {
                    TORSALIONode cl = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (cl == null) counting += 1;
                }
                else if (xy.Contains("一、傳統網路書店") || xy.Contains("二、無線電波") || xy.Contains("三、傳送技術") || xy.Contains("一、電子商務因素") || xy.Contains("二、寬頻服務"))
                {
                    TORSALIONode cl = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (cl == null) counting += 1;
                }
                else if (xy.Contains("近年來") || xy.Contains("傳統圖書業") || xy.Contains("相對於") || xy.Contains("故針對") || xy.Contains("目前無線") || xy.Contains("以電子商務") || xy.Contains("現階段的"))
                {
                    TORSALIONode cl = TORSALIONodeHelper.SearchNodeByAttrVal(nds[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (cl == null) counting += 1;
                }
                continue;
            }
            // Style failures stand only when paragraphs also lack direct fonts, so count2 ends as
            // 0 or 1. For example, two failed styles with counting 0 give count2 = 0 and no
            // deduction.
            if (count2 != 0)
            {
                if (counting != 0)
                {
                    count2 = 1;
                }
                else
                    count2 = 0;
            }
            // Missing text and font failures share one -10 entry.
            if (count != 0 || count2 != 0)
            {
                infos.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10, ""));
            }
            // The checkParagraphFont calls below cover 20 body paragraphs, each checked twice:
            // once for the East Asian font and once for the w:ascii font, both at 12 pt with -10.
            // Whatever ResultInfo each call returns is added, whatever the result of the checks
            // above.
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            infos.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));
            return infos;
        }

        /// <summary>
        /// 函式：a11c0109，「12-1-09」報表列印
        /// </summary>
        /// <param name="rootNode">解析後節點樹物件</param>
        /// <returns>檢查結果文字資料</returns>
        private static List<ResultInfo> a11c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> retInfos = new List<ResultInfo>();
            PrintDocument pd = new PrintDocument();
            // Always returns one zero-score entry saying printing is not graded, so this step
            // never deducts.
            retInfos.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));
            return retInfos;
        }
    }
}
