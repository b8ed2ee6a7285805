/*
 * Grades a student's word-processing document by inspecting its parsed XML trees. Check maps a
 * question ID to one of nine private checks, and each check returns a list of ResultInfo entries
 * that pair a Chinese message with a number, 0 or -10 here; an empty list means nothing was
 * flagged. Most checks walk the main document tree passed as StartNode and find content by
 * hard-coded paragraph or run indices and by text matches. Several also reopen styles.xml, footer
 * or header parts from a temporary folder named by the MD5 of TORSALIONodeHelper.DocFileName. That
 * static file name and the extracted package must therefore be in place before Check runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using TORSALIO.Buffer;
using System.Drawing.Printing;
using TORSALIO.Security;
using TORSALIO.Core;
using TORSALIO.SelleVan;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// Holds only static members and no state. Besides the arguments, the only shared input is the
    /// static TORSALIONodeHelper.DocFileName, which is used to find the extracted parts.
    /// </summary>
    public class Check_A01
    {
        /// <summary>
        /// StepDetailQuestionID is lowercased before matching, so "A01C01-03" and "a01c01-03"
        /// select the same check. An ID that matches no case returns the empty list created here,
        /// which is the same value a check returns when it flags nothing. MergeNode goes only to
        /// the first check; the others get StartNode alone.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // ToLower is called on the ID directly, so a null ID throws NullReferenceException
            // instead of falling through to the empty result.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a01c01-01":
                    result = a01c0101(StartNode, MergeNode);
                    break;
                case "a01c01-02":
                    result = a01c0102(StartNode);
                    break;
                case "a01c01-03":
                    result = a01c0103(StartNode);
                    break;
                case "a01c01-04":
                    result = a01c0104(StartNode);
                    break;
                case "a01c01-05":
                    result = a01c0105(StartNode);
                    break;
                case "a01c01-06":
                    result = a01c0106(StartNode);
                    break;
                case "a01c01-07":
                    result = a01c0107(StartNode);
                    break;
                case "a01c01-08":
                    result = a01c0108(StartNode);
                    break;
                case "a01c01-09":
                    result = a01c0109(StartNode);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Reads the mail-merge data source from mergeMain. The first w:query node's w:val holds a
        /// query string, getSQLPart takes its FROM part, and FileInfo turns that into a file name.
        /// The three missing-piece cases (no merge tree, no w:query, no w:val) share one message. A
        /// different file name gets a second message that quotes the name found. Both messages
        /// carry 0 rather than -10.
        /// </summary>
        private static List<ResultInfo> a01c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            // A null merge tree gets the same 0-valued message as a missing query or attribute, so
            // callers cannot tell these cases apart from the result.
            if (mergeMain == null)
            {
                innerErrorMsgs.Add(new ResultInfo("未使用資料檔案「920301c.odt」", 0));
            }
            else
            {
                // Only the first w:query in the merge tree is examined; any later ones are
                // ignored.
                TORSALIONode firefoxConfigNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

                if (mergeMain == null || firefoxConfigNode == null)
                {
                    innerErrorMsgs.Add(new ResultInfo("未使用資料檔案「920301c.odt」", 0));
                }
                else
                {
                    TORSALIOAttribute attrNode = firefoxConfigNode.attributes.Find(firefoxConfigNode.ByAttrName("w:val"));

                    if (attrNode == null)
                    {
                        innerErrorMsgs.Add(new ResultInfo("未使用資料檔案「920301c.odt」", 0));
                    }
                    else
                    {
                        String fromSub = TORSALIONodeHelper.getSQLPart(attrNode.value, "FROM");
                        // FileInfo.Name keeps only the last path segment. A FROM part such as
                        // C:\data\920301c.odt yields 920301c.odt, so the folder it points to never
                        // affects the result.
                        FileInfo fileInfo = new FileInfo(fromSub);

                        // Uppercasing the actual name makes the comparison case-insensitive:
                        // 920301c.odt, 920301C.odt and 920301c.ODT all become 920301C.ODT and
                        // pass.
                        if (fileInfo.Name.ToUpper() != "920301C.ODT")
                        {
                            innerErrorMsgs.Add(new ResultInfo("應使用資料檔案「920301c.odt」，實際：" + fileInfo.Name, 0));
                        }
                    }
                }
            }
            return innerErrorMsgs;
        }

        /// <summary>
        /// Judges the cover page by two proxies. The document must have at least 60 w:p paragraphs,
        /// and at least one w:lastRenderedPageBreak must exist. Either failure adds the same -10
        /// message, so the list holds at most one entry. Example: 59 paragraphs fail at once
        /// without any search for page breaks; 60 paragraphs with one rendered break pass.
        /// </summary>
        private static List<ResultInfo> a01c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            List<TORSALIONode> p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int entries_qty = p_entries.Count;

            // The threshold is inclusive, so exactly 60 paragraphs is enough to reach the
            // page-break search.
            if (p_entries.Count >= 60)
            {
                //取得lastRenderedPageBreak節點
                List<TORSALIONode> lastRenderedPageBreakNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");

                // A null list and an empty list are treated alike, so either return shape from the
                // search fails the check.
                if (lastRenderedPageBreakNodes == null || lastRenderedPageBreakNodes.Count == 0)
                {
                    innerErrorMsgs.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            }
            else
            {
                innerErrorMsgs.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }

            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks that the table-of-contents page has its two headings with their formatting set.
        /// It scans paragraphs 1 through 24 (index 0 is skipped), so the document must have at
        /// least 25 w:p nodes or the indexing throws ArgumentOutOfRangeException. p_t counts
        /// heading paragraphs found, and t counts those carrying direct formatting; the styles part
        /// can supply one missing point. The check passes only when t and p_t both equal 2.
        /// </summary>
        private static List<ResultInfo> a01c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            //抓取所有段落節點
            List<TORSALIONode> p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            // t and p_t are compared as exact values at the end. A third matching heading in the
            // scanned range makes p_t 3 and fails the check just as a missing one does.
            int t = 0;
            int p_t = 0;


            // 檢查「目錄」標題對齊、字型或大小是否有被調整過
            for (int i = 1; i < 25; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i]);

                // Contains tests for a substring, so a paragraph reading 目錄 and one reading 圖目錄
                // both satisfy this test, and each adds one to p_t.
                if (nodeText.Contains("目錄"))
                {
                    p_t++;

                    //檢查目錄「對齊、字型或大小」
                    TORSALIONode jc_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:jc", "w:val", "center");
                    TORSALIONode rFonts_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:rFonts", "w:eastAsia", "標楷體");
                    // In WordprocessingML, w:sz is measured in half-points, so the value 32 means
                    // 16 pt. Any one of three properties is enough to count the heading in t:
                    // centered alignment, 標楷體 as the East Asian font, or size 32.
                    TORSALIONode sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:sz", "w:val", "32");

                    // 檢查 "center"、"標楷體"、"32"、位置
                    if (jc_node != null || rFonts_node != null || sz_node != null)
                    {
                        t++;
                    }
                }
                else if (nodeText.Contains("圖目錄"))
                {
                    p_t++;

                    //檢查「圖目錄」對齊、字型或大小
                    TORSALIONode jc_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:jc", "w:val", "center");
                    TORSALIONode rFonts_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:sz", "w:val", "32");

                    // 檢查 "center"、"標楷體"、"32"、位置
                    if (jc_node != null || rFonts_node != null || sz_node != null)
                    {
                        t++;
                    }
                }
            }

            //判斷目錄對齊、字型或大小 and 圖目錄對齊、字型或大小 是否有被調整過
            if (t == 1 && p_t == 2)
            {
                string DocFileName = "";
                DocFileName = TORSALIONodeHelper.DocFileName;
                BufferManager bm = new BufferManager();
                // The extracted package lives under the module temp directory, in a folder named
                // by the MD5 of DocFileName, and styles.xml is expected in its word subfolder. A
                // missing folder makes Directory.GetFiles throw. A missing styles.xml leaves the
                // array empty, so stylesFiles[0] throws.
                string tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
                string[] stylesFiles = Directory.GetFiles(tmpDirFull + "word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");

                TORSALIONode af1_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
                TORSALIONode af1_node_rFont = TORSALIONodeHelper.SearchNodeByAttrVal(af1_node, "w:rFonts", "w:eastAsia", "標楷體");
                // Only the w:ascii attribute of the first w:rFonts inside af1 is fetched. af1
                // passes when it names 標楷體 for East Asian text or sets no ASCII font at all.
                TORSALIOAttribute af1_node_rFont_attr = TORSALIONodeHelper.SearchAttrByAttrName(af1_node, "w:rFonts", "w:ascii");

                if (af1_node_rFont != null || af1_node_rFont_attr == null)
                {
                    t++;
                }
            }

            //判斷以上兩個條件的最後結果
            if (t != 2 || p_t != 2)
            {
                // One -10 message covers every failure mode, whether a heading was missing or its
                // formatting did not qualify.
                innerErrorMsgs.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks page numbering in four independent parts, and each can add its own -10 message.
        /// The parts are: how many footer parts exist; a lower-Roman number format somewhere from
        /// paragraph 20 on; the format on the body's final section; and the position, font and size
        /// of the page number in the first footer part. Up to four messages can therefore be
        /// returned.
        /// </summary>
        private static List<ResultInfo> a01c0104(TORSALIONode rootNode)
        {
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;

            BufferManager bm = new BufferManager();

            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            String tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
            // The pattern footer*.xml matches every footer part in the word folder, for example
            // footer1.xml through footer3.xml.
            string[] xmlFiles = Directory.GetFiles(tmpDirFull + "word", "footer*.xml");

            // More than five footer parts raises the cover-page message: six files fail, five or
            // fewer do not. Nothing else about the footers is used for this decision.
            if (xmlFiles.Length > 5)
            {
                innerErrorMsgs.Add(new ResultInfo("封面頁不加頁碼", -10));
            }

            TORSALIONode pgNumTypeNode = null;
            // 從第20個段落開始搜尋
            List<TORSALIONode> p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Section properties for a section break sit inside the paragraph that ends the
            // section, so w:pgNumType is searched within paragraphs. The loop starts at index 20
            // and stops at the first paragraph whose subtree has w:fmt set to lowerRoman.
            // Documents with 20 or fewer paragraphs skip the loop entirely and fail.
            for (int i = 20; i < p_entries.Count; i++)
            {
                pgNumTypeNode = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:pgNumType", "w:fmt", "lowerRoman");
                if (pgNumTypeNode != null)
                {
                    break;
                }
            }

            if (pgNumTypeNode == null)
            {
                innerErrorMsgs.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)", -10));
            }



            Int32 c = p_entries.Count;

            // The test here is strictly greater than 60, unlike the >= 60 used in other checks. A
            // document with exactly 60 paragraphs gets the Arabic-numbering message without its
            // last section being read.
            if (c > 60)
            {
                // Reads the w:pgNumType of the last root child, the body's section properties. Any
                // w:fmt attribute there is penalized, because only a missing format counts as
                // plain Arabic numbering.
                TORSALIONode sectPrNode1 = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgNumTypeNode1 = TORSALIONodeHelper.SearchNodeByName(sectPrNode1, "w:pgNumType");
                TORSALIOAttribute pgNumTypeNode1_attr = TORSALIONodeHelper.SearchAttrByAttrName(sectPrNode1, "w:pgNumType", "w:fmt");

                if (pgNumTypeNode1_attr != null)
                {
                    innerErrorMsgs.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
                }
            }
            else
            {
                innerErrorMsgs.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }


            TORSALIONode footerNode = null;
            TORSALIONode jcNode = null;
            TORSALIONode rFontsNode = null;
            TORSALIONode szNode = null;

            // Footer alignment is only read when a footer part exists. The first file returned by
            // the directory listing is the one parsed. With no footer file, footerNode stays null
            // and so does jcNode.
            if (xmlFiles.Length > 0)
            {
                // Only the first path returned for footer*.xml is parsed. With several footers,
                // the result depends on the order in which Directory.GetFiles returns them.
                footerNode = TORSALIONodeHelper.getNode(xmlFiles[0], "w:ftr");

                // 從 footer 節點向下直接搜尋第一個符合條件的 w:sdtContent 節點
                TORSALIONode found_w_sdtContent = TORSALIONodeHelper.SearchNodeByName(footerNode, "w:sdtContent");

                // 找到低 2 層的 "w:jc" 節點並且屬性 w:val 等於 "right"
                jcNode = TORSALIONodeHelper.SearchNodeByName(found_w_sdtContent, "w:jc");

                // 檢查這個節點是否包含符合指定條件的 w:jc 子節點
                if (jcNode != null)
                {
                    // The first w:jc found only gates this second search. jcNode ends as a w:jc
                    // whose w:val is right, or null when the content control holds none.
                    jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(found_w_sdtContent, "w:jc", "w:val", "right");
                }
            }

            rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:rFonts", "w:ascii", "Arial");
            // Arial must appear as the ASCII font, and w:sz must be 28, which is 14 pt in
            // half-points and matches the size named in the message.
            szNode = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:sz", "w:val", "28");

            // A w:footerReference of type first marks a separate first-page footer, and its
            // presence decides how strict the footer test below is.
            TORSALIONode foooterReferenceNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:footerReference", "w:type", "first");

            // Without a first-page footer, only font and size are required and alignment is not
            // checked. With one, right alignment is required as well. Example: a footer with Arial
            // and size 28 but left-aligned passes here, yet fails in the else branch.
            if (foooterReferenceNode == null)
            {
                if (rFontsNode == null || szNode == null)
                {
                    innerErrorMsgs.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10));
                }
            }
            else
            {
                if (jcNode != null && rFontsNode != null && szNode != null)
                {

                }
                else
                {
                    innerErrorMsgs.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10));
                }
            }

            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks the page header. A w:jc node from SearchHeaderNode must sit under a parent that
        /// also holds a right-aligned w:jc, inside a paragraph whose text is not null. In addition,
        /// header1.xml must use 標楷體 for East Asian text, Arial for w:hAnsi and size 28. Alignment
        /// and fonts add separate -10 messages, so at most two entries are returned.
        /// </summary>
        private static List<ResultInfo> a01c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();


            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;


            BufferManager bm = new BufferManager();

            var jcNode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (jcNode == null)
            {
                innerErrorMsgs.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10));
            }
            else
            {
                // Searching from the parent rather than from jcNode itself means a right-aligned
                // w:jc anywhere under the same parent satisfies the test, not only the node found
                // first.
                TORSALIONode vNode = jcNode.ParentNode;
                // 檢查最低層級的屬性 "w:val" 是否等於 "right"
                TORSALIONode jcValue = TORSALIONodeHelper.SearchNodeByAttrVal(vNode, "w:jc", "w:val", "right");

                //找出p_node
                TORSALIONode p_node = TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p");

                // The enclosing w:p is looked up again here, and only a null text from it fails
                // this part of the check.
                if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p")) == null || jcValue == null)
                {
                    innerErrorMsgs.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10));
                }
            }

            //檢查字型字體
            String tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
            // Only header1.xml is read for fonts; other header parts are not consulted. When it is
            // absent, the same font message is added as when its properties are wrong.
            string[] xmlFiles = Directory.GetFiles(tmpDirFull + "word", "header1.xml");

            if (xmlFiles.Length >= 1)
            {
                TORSALIONode header1Node = TORSALIONodeHelper.getNode(xmlFiles[0], "w:hdr");

                // 檢查第一個找到的 w:rFonts 是否具有指定屬性
                var rFonts_1 = TORSALIONodeHelper.SearchNodeByAttrVal(header1Node, "w:rFonts", "w:eastAsia", "標楷體");
                // The Latin font is checked through w:hAnsi here, whereas the footer and body
                // checks use w:ascii. A header that sets Arial only for w:ascii therefore fails.
                var rFonts_2 = TORSALIONodeHelper.SearchNodeByAttrVal(header1Node, "w:rFonts", "w:hAnsi", "Arial");
                var sz = TORSALIONodeHelper.SearchNodeByAttrVal(header1Node, "w:sz", "w:val", "28");

                if (rFonts_1 != null && rFonts_2 != null && sz != null)
                {

                }
                else
                {
                    innerErrorMsgs.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                innerErrorMsgs.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10));
            }

            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks figure captions. With fewer than 60 paragraphs it adds one combined message and
        /// returns. Otherwise it counts caption paragraphs, then judges caption formatting from
        /// style a4 in styles.xml and from the last run of each caption paragraph. Each of these
        /// two parts adds its own message, so there are two entries at most.
        /// </summary>
        private static List<ResultInfo> a01c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;

            BufferManager bm = new BufferManager();

            List<TORSALIONode> p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Below 60 paragraphs the detailed checks are skipped, because they read paragraphs
            // from index 49 upward. One combined message is added instead.
            if (p_entries.Count >= 60)
            {
                //「圖說明」添加 
                int p_fig_t = 0;
                // Because the text is read from p_entries[i - 1], this loop covers indexes 49
                // through Count - 2. p_fig_t must end at exactly 2. One paragraph per caption text
                // passes; a missing caption gives 1 and an extra copy gives 3.
                for (int i = 50; i < p_entries.Count; i++)
                {
                    string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i - 1]);

                    if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        p_fig_t++;
                    }
                    else if (nodeText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                    {
                        p_fig_t++;
                    }
                }

                if (p_fig_t != 2)
                {
                    innerErrorMsgs.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }

                String tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
                string[] stylesFiles = Directory.GetFiles(tmpDirFull + "word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");

                // Style a4 is found by w:styleId. Its East Asian font, italic flag and size are
                // then read as three separate nodes for the scoring below.
                TORSALIONode a4_def_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "a4");

                TORSALIONode a4_node_1 = TORSALIONodeHelper.SearchNodeByAttrVal(a4_def_node, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode a4_node_2 = TORSALIONodeHelper.SearchNodeByName(a4_def_node, "w:i");
                TORSALIONode a4_node_3 = TORSALIONodeHelper.SearchNodeByName(a4_def_node, "w:sz");

                TORSALIONode obj1 = null;
                TORSALIONode obj1_2 = null;
                TORSALIONode obj1_3 = null;
                TORSALIONode obj2 = null;
                TORSALIONode obj2_2 = null;
                TORSALIONode obj2_3 = null;
                if (p_entries.Count > 42)
                {
                    // Uses the same starting index as the counting loop but reads p_entries[i]
                    // directly. When a caption text occurs more than once, the last matching
                    // paragraph decides the values kept.
                    for (int i = 50; i < p_entries.Count; i++)
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i]);

                        // 查找包含特定文字的段落節點
                        if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            // 獲取當前段落節點的所有子節點
                            List<TORSALIONode> childNodes = TORSALIONodeHelper.SearchNodesByName(p_entries[i], "w:r");
                            int tmp_num = childNodes.Count;

                            // 檢查最後一個 w:r 節點的字型及字體大小
                            obj1 = TORSALIONodeHelper.SearchNodeByAttrVal(childNodes[tmp_num - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            obj1_3 = TORSALIONodeHelper.SearchNodeByName(childNodes[tmp_num - 1], "w:sz");
                        }
                        else if (nodeText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            // 獲取當前段落節點的所有子節點
                            List<TORSALIONode> childNodes = TORSALIONodeHelper.SearchNodesByName(p_entries[i], "w:r");
                            int tmp_num = childNodes.Count;

                            // 檢查最後一個 w:r 節點的字型、斜體及字體大小
                            obj2 = TORSALIONodeHelper.SearchNodeByAttrVal(childNodes[tmp_num - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            obj2_2 = TORSALIONodeHelper.SearchNodeByName(childNodes[tmp_num - 1], "w:i");
                            obj2_3 = TORSALIONodeHelper.SearchNodeByName(childNodes[tmp_num - 1], "w:sz");
                        }
                    }
                }

                // count2 collects three independent faults, each adding at most 1: East Asian
                // font, italics and size.
                int count2 = 0;

                // A font fault needs both the style and at least one caption run to lack 標楷體.
                // Example: if a4 names 標楷體, the captions pass whatever their runs hold. If a4 does
                // not and caption 2's last run lacks 標楷體, count2 rises.
                if (a4_node_1 == null)
                {
                    if (obj1 == null || obj2 == null)
                    {
                        count2++;
                    }
                }

                // Italics count as a fault only when style a4 has a w:i and a w:i is also found on
                // a caption run. Without w:i in the style, this part never adds to count2.
                if (a4_node_2 != null)
                {
                    if (obj1_2 != null || obj2_2 != null)
                    {
                        count2++;
                    }
                }

                // Any w:sz at all, in the style or on either caption run, adds 1 whatever its
                // value. Passing requires no explicit size in any of the three places.
                if (a4_node_3 != null || obj1_3 != null || obj2_3 != null)
                {
                    count2++;
                }

                if (count2 != 0)
                {
                    innerErrorMsgs.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }

            }
            else
            {
                innerErrorMsgs.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }


            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks the tables of contents in five stages, and each stage can add its own -10
        /// message. The stages are: font and effects of the TOC run containing ranking;
        /// completeness of both tables; toc 1, toc 2 and af1 styles weighed against entry
        /// paragraphs; first-level entries and their size; and second-level and figure entries with
        /// indent and size. Paragraph indices up to 24 are read directly, so at least 25 w:p nodes
        /// are needed.
        /// </summary>
        private static List<ResultInfo> a01c0107(TORSALIONode rootNode)
        {

            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();
            // This stage works on w:r runs rather than paragraphs, so positions such as 120 and
            // 300 are run indices.
            List<TORSALIONode> wrList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");

            // i records whether the first run at or after index 120 whose text contains ranking
            // has a w:rFonts node. Only that first run is examined.
            bool i = false;
            for (int p = 120; p < wrList.Count; p++)
            {
                string nodeText1 = TORSALIONodeHelper.getNodeText(wrList[p]);
                if (nodeText1.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(wrList[p], "w:rFonts") != null)
                    {
                        i = true;
                    }
                    break;
                }
            }

            int j = 0;
            // The second scan covers runs 120 to 299. It stops at the first run containing
            // uppercase PECTRUM or RANKING, which counts one fault, or at the first lowercase
            // ranking run, which is then judged. When that run is reached it is the same run the
            // first scan found, so whenever i is true, wrFonts1 has at least one element.
            for (int p = 120; p < 300 && p < wrList.Count; p++)
            {
                string nodeText1 = TORSALIONodeHelper.getNodeText(wrList[p]);
                if (nodeText1.Contains("PECTRUM") || nodeText1.Contains("RANKING"))
                {
                    j++;
                    break;
                }
                else if (nodeText1.Contains("ranking"))
                {
                    List<TORSALIONode> wrFonts1 = TORSALIONodeHelper.SearchNodesByName(wrList[p], "w:rFonts");
                    List<TORSALIONode> wrFonts2 = TORSALIONodeHelper.SearchNodesByName(wrList[p], "w:caps");
                    List<TORSALIONode> wrFonts3 = TORSALIONodeHelper.SearchNodesByName(wrList[p], "w:smallCaps");
                    if (i)
                    {
                        // z is 1 when the first w:rFonts has exactly two attributes and the first
                        // of them is w:ascii. Any of z, w:caps or w:smallCaps sends the run to the
                        // stricter branch.
                        int z = 0;
                        if (wrFonts1 != null)
                            if (wrFonts1[0].attributes.Count == 2 && wrFonts1[0].attributes[0].name == "w:ascii")
                                z++;
                        if (wrFonts2.Count > 0 || wrFonts3.Count > 0 || z != 0)
                        {
                            // A capitals or small-capitals element is accepted only when switched
                            // off with w:val 0. Example: <w:caps w:val="0"/> moves on to the font
                            // test, while a bare <w:caps/> means capitals are on and adds a fault.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The font passes when w:rFonts has exactly two attributes that
                                // name 標楷體 for East Asian text and Times New Roman for complex
                                // script. Otherwise an ASCII font of Times New Roman is also
                                // accepted. A fault is counted only when both tests fail.
                                if (wrFonts1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {

                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        j++;
                                    }
                                }
                            }
                            else
                                j++;

                        }
                        else
                        {
                            if (wrFonts1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    j++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the run has no w:rFonts, fonts are not judged; only capitals
                        // effects that are not switched off count.
                        if (wrFonts2.Count > 0 || wrFonts3.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(wrList[p], "w:smallCaps", "w:val", "0") != null)
                            {

                            }
                            else
                                j++;
                        }
                    }
                    // Only the first lowercase ranking run is judged, and the scan ends here
                    // whatever the outcome.
                    break;
                }
            }

            if (j != 0)
            {
                innerErrorMsgs.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }



            // Counts runs before the first run containing 近年, which ends the scan. zz counts runs
            // containing 前言, and zzz counts runs containing 月報 but not 前言. Each run's text is
            // tested on its own, so a word split across two runs is not matched.
            int zz = 0;
            int zzz = 0;
            for (int p = 0; p < wrList.Count; p++)
            {
                string nodeText1 = TORSALIONodeHelper.getNodeText(wrList[p]);
                if (nodeText1.Contains("近年"))
                {
                    break;
                }
                else if (nodeText1.Contains("前言"))
                {
                    zz++;
                }
                else if (nodeText1.Contains("月報"))
                {
                    zzz++;
                }
            }

            // At least two 前言 runs and one 月報 run are needed. Example: zz=2 with zzz=0 gives only
            // the figure-table message; zz=1 with zzz=0 gives the combined message.
            if (zz < 2 && zzz < 1)
            {
                innerErrorMsgs.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (zz < 2)
            {
                innerErrorMsgs.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (zzz < 1)
            {
                innerErrorMsgs.Add(new ResultInfo("圖目錄未製作完整", -10));
            }






            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;

            BufferManager bm = new BufferManager();

            // styles.xml is loaded the same way as in the earlier checks, so a missing folder or
            // file throws here too.
            String tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
            string[] stylesFiles = Directory.GetFiles(tmpDirFull + "word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");


            int target1_t = 0;

            int target2_t = 0;

            int target3_t = 0;

            int target4_t = 0;

            // toc 1 is found by its w:name value, then ParentNode moves up to the enclosing
            // w:style so its run properties can be searched. A missing style sets target2_t just
            // as a wrong font does.
            TORSALIONode targetNode4_1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1");
            if (targetNode4_1 != null)
            {
                targetNode4_1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode word_express1 = TORSALIONodeHelper.SearchNodeByAttrVal(targetNode4_1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute word_express_attr1 = TORSALIONodeHelper.SearchAttrByAttrName(targetNode4_1, "w:rFonts", "w:ascii");

                // The style passes only when it names 標楷體 for East Asian text and sets no ASCII
                // font at all; any w:ascii value fails it.
                if (word_express1 == null || word_express_attr1 != null)
                {
                    target2_t++;
                }
            }
            else
            {
                target2_t++;
            }


            TORSALIONode targetNode4_2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2");

            if (targetNode4_2 != null)
            {
                targetNode4_2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode word_express2 = TORSALIONodeHelper.SearchNodeByAttrVal(targetNode4_2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute word_express_attr2 = TORSALIONodeHelper.SearchAttrByAttrName(targetNode4_2, "w:rFonts", "w:ascii");

                if (word_express2 == null || word_express_attr2 != null)
                {
                    target3_t++;
                }
            }
            else
            {
                target3_t++;
            }



            // af1 is found by styleId rather than by name, and it feeds target4_t, which pairs
            // with the figure-entry checks below.
            TORSALIONode af1_def_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");

            TORSALIONode af1_node = TORSALIONodeHelper.SearchNodeByAttrVal(af1_def_node, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute af1_node_attr = TORSALIONodeHelper.SearchAttrByAttrName(af1_def_node, "w:rFonts", "w:ascii");

            if (af1_node == null || af1_node_attr != null)
            {
                target4_t++;
            }


            //檢查目錄各項目的字型
            int p_font1_t = 0;
            int p_font2_t = 0;
            int p_font3_t = 0;
            List<TORSALIONode> toc_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            // Entry fonts are read from the paragraph that matched the entry text.
            // These per-entry checks only matter when the matching style check failed.
            for (int i1 = 3; i1 < 20; i1++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(toc_entries[i1]);

                if (nodeText.Contains("壹、前言"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:cs", "Times New Roman");
                    if (eastAsia_node == null || cs_node == null)
                    {
                        p_font1_t++;
                    }
                }
                else if (nodeText.Contains("貳、無線區域網路"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:cs", "Times New Roman");
                    if (eastAsia_node == null || cs_node == null)
                    {
                        p_font1_t++;
                    }
                }
            }

            for (int i1 = 3; i1 < 20; i1++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(toc_entries[i1]);

                if (nodeText.Contains("一、傳統網路書店"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:cs", "Times New Roman");
                    if (eastAsia_node == null || cs_node == null)
                    {
                        p_font2_t++;
                    }
                }
                else if (nodeText.Contains("二、無線電波"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:cs", "Times New Roman");
                    if (eastAsia_node == null || cs_node == null)
                    {
                        p_font2_t++;
                    }
                }
            }

            // Figure entries are searched only in paragraphs 18 through 23. The expected text
            // includes a trailing 3 right after the reference mark, so an entry whose text
            // continues differently after [1] or [2] is not matched and cannot add a fault.
            for (int i1 = 18; i1 < 24; i1++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(toc_entries[i1]);

                if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    if (eastAsia_node == null)
                    {
                        p_font3_t++;
                    }
                }
                else if (nodeText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]3"))
                {
                    TORSALIONode eastAsia_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_entries[i1], "w:rFonts", "w:eastAsia", "標楷體");
                    if (eastAsia_node == null)
                    {
                        p_font3_t++;
                    }
                }
            }

            //計算「目錄」及「圖目錄」標題數量
            int toc_title_t = 0;
            // Counts paragraphs 1 through 24 containing 目錄, a test that the 圖目錄 heading also
            // meets. Exactly 2 is required below.
            for (int i1 = 1; i1 < 25; i1++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(toc_entries[i1]);

                if (nodeText.Contains("目錄"))
                {
                    toc_title_t++;
                }
                else if (nodeText.Contains("圖目錄"))
                {
                    toc_title_t++;
                }
            }


            // u counts levels where both the style and the matching entry paragraphs fail.
            // Example: toc 1 lacks 標楷體 (target2_t=1) and the 壹、前言 entry lacks a Times New Roman
            // complex-script font (p_font1_t=1), so u=1. Had the entry been correct, the style
            // fault alone would not count.
            int u = 0;
            if (target2_t != 0)
            {
                if (p_font1_t != 0)
                {
                    u++;
                }
            }
            if (target3_t != 0)
            {
                if (p_font2_t != 0)
                {
                    u++;
                }
            }
            if (target4_t != 0)
            {
                if (p_font3_t != 0)
                {
                    u++;
                }
            }


            // Failing here adds the message, and either way the heading checks below run.
            if (u != 0 || toc_title_t != 2)
            {
                innerErrorMsgs.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }




            //先把兩個大標題找出來，要確保大小對的上
            List<TORSALIONode> p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool j1 = false;
            bool j2 = false;

            // j1 and j2 only record that the texts appear in some paragraph, whether in the TOC or
            // the body. The loop ends once both have been seen.
            for (int i1 = 0; i1 < p_entries.Count; i1++)
            {
                if (j1 && j2)
                {
                    break;
                }

                string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i1]);

                if (nodeText.Contains("壹、前言"))
                {
                    j1 = true;
                }
                else if (nodeText.Contains("貳、無線區域網路"))
                {
                    j2 = true;
                }
            }


            // Size comes from style 13 when it has w:sz 32 (16 pt). Otherwise paragraphs 4 and 8
            // must both carry size 32 directly, so the first-level entries are expected at those
            // fixed positions.
            TORSALIONode target1_def_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "13");
            TORSALIONode target1_node = TORSALIONodeHelper.SearchNodeByAttrVal(target1_def_node, "w:sz", "w:val", "32");

            TORSALIONode target11_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[4], "w:sz", "w:val", "32");
            TORSALIONode target11_node2 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[8], "w:sz", "w:val", "32");
            if (target1_node == null)
            {
                if (target11_node1 == null || target11_node2 == null)
                {
                    target1_t++;
                }
            }

            if (j1 != true || j2 != true)
            {
                target1_t++;
            }

            if (target1_t != 0)
            {
                innerErrorMsgs.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }




            //檢查第二層標題及圖目錄
            int indentErrors = 0;
            // target1_t is reset here and reused as the fault counter for the second-level and
            // figure-table stage.
            target1_t = 0;

            TORSALIONode I0001_def_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "23");
            // w:ind values are in twentieths of a point, so w:left 640 is 640 / 20 = 32 pt, the
            // indent named in the message. Unlike the size tests, this one has no paragraph-level
            // fallback: a style 23 without this indent always fails the stage.
            TORSALIONode I0001_width_node = TORSALIONodeHelper.SearchNodeByAttrVal(I0001_def_node, "w:ind", "w:left", "640");

            if (I0001_width_node == null)
            {
                indentErrors++;
            }

            bool j5 = false;
            bool j6 = false;
            bool j7 = false;

            for (int i1 = 0; i1 < p_entries.Count; i1++)
            {
                if (j5 && j6 && j7)
                {
                    break;
                }

                string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i1]);

                if (nodeText.Contains("一、傳統網路書店"))
                {
                    j5 = true;
                }
                else if (nodeText.Contains("二、無線電波"))
                {
                    j6 = true;
                }
                else if (nodeText.Contains("三、傳送技術"))
                {
                    j7 = true;
                }
            }

            if (j5 != true || j6 != true || j7 != true)
            {
                target1_t++;
            }


            // Size 28 (14 pt) must come from style 23, or else be set directly on both paragraphs
            // 6 and 7.
            TORSALIONode target2_node = TORSALIONodeHelper.SearchNodeByAttrVal(I0001_def_node, "w:sz", "w:val", "28");
            TORSALIONode target22_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[6], "w:sz", "w:val", "28");
            TORSALIONode target22_node2 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[7], "w:sz", "w:val", "28");


            if (target2_node == null)
            {
                if (target22_node1 == null || target22_node2 == null)
                {
                    target1_t++;
                }
            }



            bool j16 = false;
            bool j17 = false;

            // Only paragraphs 19 and 20 are searched for the figure entries, so both entries must
            // sit exactly there.
            for (int i1 = 19; i1 < 21; i1++)
            {
                if (j16 && j17)
                {
                    break;
                }

                string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i1]);

                if (nodeText.Contains("圖 1："))
                {
                    j16 = true;
                }
                else if (nodeText.Contains("圖 2："))
                {
                    j17 = true;
                }
            }

            if (j16 != true || j17 != true)
            {
                target1_t++;
            }


            TORSALIONode target3_def_node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");

            TORSALIONode target3_node = TORSALIONodeHelper.SearchNodeByName(target3_def_node, "w:sz");

            TORSALIONode target33_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[19], "w:sz", "w:val", "24");
            TORSALIONode target33_node2 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[20], "w:sz", "w:val", "24");


            // The 12 pt size (24 half-points) is demanded on paragraphs 19 and 20 only when style
            // af1 sets some w:sz. An af1 with no size passes this part.
            if (target3_node != null)
            {
                if (target33_node1 == null || target33_node2 == null)
                {
                    target1_t++;
                }
            }

            if (target1_t != 0 || indentErrors != 0)
            {
                innerErrorMsgs.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }

            return innerErrorMsgs;
        }

        /// <summary>
        /// Checks that the body text is unchanged and correctly formatted. It looks up 23 expected
        /// paragraphs by exact text through SearchSubTitle. It judges heading fonts from the
        /// heading 1, heading 2 and PreformattedText styles, falling back to direct fonts on
        /// heading paragraphs, and adds one message when text is missing or fonts fail. It then
        /// appends one checkParagraphFont result for each of 42 font checks, two per body
        /// paragraph.
        /// </summary>
        private static List<ResultInfo> a01c0108(TORSALIONode rootNode)
        {
            //檢查「標楷體、字體大小12」是否有被改
            //新增完整度balance_t，如果題目少改任何提示，將會被fail

            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;

            BufferManager bm = new BufferManager();
            var p_entries = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();
            int balance_t = 0;
            var a1_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。");
            var a2_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。");
            var a3_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。");
            var a4_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。");
            var a5_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。");
            var a6_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。");
            var a7_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。");
            var a8_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。");
            var a9_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。");
            var a10_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。");
            var a11_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。");
            var a12_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。");
            var a13_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：");
            var a14_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "ATM Forum。");
            var a15_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。");
            var a16_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。");
            var a17_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。");
            var a18_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。");
            var a19_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。");
            var a20_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。");
            var a21_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "上述內容及圖形參考來源如下：");
            var a22_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "2016 IEEE Spectrum ranking, http://spectrum.ieee.org/static/interactive-the-top-programming-languages-2016");
            var a23_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "TIOBE Index, https://www.tiobe.com/tiobe-index/");
            // If any one of the 23 texts is not found, balance_t is set, so a single edited
            // sentence is enough to raise the message.
            if (a1_node != null && a2_node != null && a3_node != null && a4_node != null && a5_node != null && a6_node != null && a7_node != null && a8_node != null &&
                a9_node != null && a10_node != null && a11_node != null && a12_node != null && a13_node != null && a14_node != null && a15_node != null && a16_node != null
                && a17_node != null && a18_node != null && a19_node != null && a20_node != null && a21_node != null && a22_node != null && a23_node != null)
            {
                //pass
            }
            else
            {
                balance_t++;
            }


            String tmpDirFull = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
            string[] stylesFiles = Directory.GetFiles(tmpDirFull + "word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");

            int q = 0;

            int count_non_font = 0;//檢查「中文字型」

            int target1_t = 0;

            int target2_t = 0;

            int target3_t = 0;

            // ParentNode is taken only when the name is found, so a styles part without heading 1
            // or heading 2 leaves the node null and counts as a failure.
            TORSALIONode target1_node_1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 1");
            if (target1_node_1 != null) target1_node_1 = target1_node_1.ParentNode;
            TORSALIONode target12_node = TORSALIONodeHelper.SearchNodeByAttrVal(target1_node_1, "w:rFonts", "w:eastAsia", "標楷體");
            // Heading 1 must name 標楷體 with size 32 (16 pt); heading 2 below needs size 28 (14 pt).
            TORSALIONode target1_node_2 = TORSALIONodeHelper.SearchNodeByAttrVal(target1_node_1, "w:sz", "w:val", "32");


            //新增中文字型
            if (target12_node == null || target1_node_2 == null)
            {
                target1_t++;
            }


            TORSALIONode target2_node_1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 2");
            if (target2_node_1 != null) target2_node_1 = target2_node_1.ParentNode;
            TORSALIONode target22_node = TORSALIONodeHelper.SearchNodeByAttrVal(target2_node_1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode target2_node_2 = TORSALIONodeHelper.SearchNodeByAttrVal(target2_node_1, "w:sz", "w:val", "28");

            if (target22_node == null || target2_node_2 == null)
            {
                target2_t++;
            }


            //注意新增此條件
            TORSALIONode target3_node_1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "PreformattedText");
            // PreformattedText is found by styleId and must use 細明體 with size 20, which is 10 pt.
            TORSALIONode target32_node = TORSALIONodeHelper.SearchNodeByAttrVal(target3_node_1, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode target3_node_2 = TORSALIONodeHelper.SearchNodeByAttrVal(target3_node_1, "w:sz", "w:val", "20");

            if (target32_node == null || target3_node_2 == null)
            {
                target3_t++;
            }

            // q is 1 when any of the three styles fails. It matters only in combination with the
            // direct-font count below.
            if (target1_t != 0 || target2_t != 0 || target3_t != 0)
            {
                q++;
            }


            int count_des1 = 0;//「本文屬性」
            // Starts at paragraph 24, so the TOC entries at lower indexes that share these heading
            // texts are not counted. Each listed heading paragraph without 標楷體 somewhere in its
            // subtree adds to count_des1.
            for (int i = 24; i < p_entries.Count; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(p_entries[i]);

                if (nodeText.Contains("壹、前言") || nodeText.Contains("貳、無線區域網路") || nodeText.Contains("参、電子商務") || nodeText.Contains("肆、防火牆") || nodeText.Contains("伍、瀏覽器安全") || nodeText.Contains("陸、電視數據機") || nodeText.Contains("柒、電信服務") || nodeText.Contains("捌、程式語言趨向"))
                {
                    TORSALIONode expected_value_4 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (expected_value_4 == null)
                        count_des1++;
                }
                else if (nodeText.Contains("一、傳統網路書店") || nodeText.Contains("二、無線電波") || nodeText.Contains("三、傳送技術") || nodeText.Contains("一、電子商務因素") || nodeText.Contains("二、寬頻服務"))
                {
                    TORSALIONode expected_value_5 = TORSALIONodeHelper.SearchNodeByAttrVal(p_entries[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (expected_value_5 == null)
                        count_des1++;
                }
            }

            // A font fault needs both a failing style and a failing heading paragraph. Example:
            // heading 2 lacks 標楷體 (q=1) but every listed heading paragraph has it directly
            // (count_des1=0), so count_non_font stays 0.
            if (q != 0)
            {
                if (count_des1 != 0)
                {
                    count_non_font = 1;
                }
                else
                {
                    count_non_font = 0;
                }
            }



            // Text completeness and fonts share one message, so this part contributes at most one
            // entry.
            if (balance_t != 0 || count_non_font != 0)
            {
                innerErrorMsgs.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }


            //逐段檢查字型及字體大小
            //檢查：標楷體************************
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));
            // The list of font checks stops at the sentence introducing the sources. The two
            // reference paragraphs after it are tested for completeness above but get no font
            // checks.
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "上述內容及圖形參考來源如下：", "w:eastAsia", "標楷體", 12, -10));
            innerErrorMsgs.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "上述內容及圖形參考來源如下：", "w:ascii", "Times New Roman", 12, -10));

            return innerErrorMsgs;
        }

        /// <summary>
        /// Returns one fixed message with the number 0, saying that printing was not carried out
        /// and the item is not graded by the system. No part of the document is inspected.
        /// </summary>
        private static List<ResultInfo> a01c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> innerErrorMsgs = new List<ResultInfo>();

            PrintDocument pDoc = new PrintDocument();

            // 本題目禁止使用系統列印功能，故評分時無法得知文件列印結果，本題不進行系統評分
            innerErrorMsgs.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));

            return innerErrorMsgs;
        }
    }
}
