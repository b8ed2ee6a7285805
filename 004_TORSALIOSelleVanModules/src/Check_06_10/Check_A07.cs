/*
 * Grades a word-processing document against a fixed report exercise and returns penalty messages.
 * Check maps a question ID to one private rule method, and that method returns a list of
 * ResultInfo entries; an empty list is a pass. Each rule reads the WordprocessingML node tree
 * handed in as StartNode. It finds paragraphs (w:p) or runs (w:r) by position and by text. Several
 * rules also load styles.xml, header1.xml or footer parts from the unpacked package folder, whose
 * path comes from the static TORSALIONodeHelper.DocFileName. That name must be set, and the
 * package unpacked under the module temp directory, before those rules run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Holds no state: every member is static, and each call builds and returns its own results
    /// list.
    /// </summary>
    public class Check_A07
    {
        /// <summary>
        /// Lowercases the ID before matching, so "A07C01-03" and "a07c01-03" both route to
        /// a07c0103. An ID outside the switch returns the empty list, which callers cannot tell
        /// apart from a pass. Only StartNode is passed on to the rule methods.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // This empty list is what an unmatched question ID returns.
            List<ResultInfo> m_Results = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "a07c01-02": m_Results = a07c0102(StartNode); break;
                case "a07c01-03": m_Results = a07c0103(StartNode); break;
                case "a07c01-04": m_Results = a07c0104(StartNode); break;
                case "a07c01-05": m_Results = a07c0105(StartNode); break;
                case "a07c01-06": m_Results = a07c0106(StartNode); break;
                case "a07c01-07": m_Results = a07c0107(StartNode); break;
                case "a07c01-08": m_Results = a07c0108(StartNode); break;
                case "a07c01-09": m_Results = a07c0109(StartNode); break;
            }
            return m_Results;
        }
        /// <summary>
        /// Compares the mail-merge data source with the expected file name. Each missing link in
        /// the chain returns the same "not used" message with a penalty of 0: a null mergeMain, no
        /// w:query node, or no w:val attribute.
        /// </summary>
        private static List<ResultInfo> a07c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> m_Results = new List<ResultInfo>();
            if (mergeMain == null)
            {
                m_Results.Add(new ResultInfo("未使用資料檔案「920307c.odt」", 0));
                return m_Results;
            }
            // The first w:query node under the merge settings holds the data source query text in
            // its w:val attribute.
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || node == null)
            {
                m_Results.Add(new ResultInfo("未使用資料檔案「920307c.odt」",0));
                return m_Results;
            }
            TORSALIOAttribute attr = node.attributes.Find(node.ByAttrName("w:val"));
            if (attr == null)
            {
                m_Results.Add(new ResultInfo("未使用資料檔案「920307c.odt」", 0));
                return m_Results;
            }
            // Only the text that getSQLPart returns for the FROM clause is used. It is treated as
            // a file path.
            string SQLpart = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
            // FileInfo.Name keeps only the part after the last path separator, so any folder
            // prefix in the query is ignored.
            System.IO.FileInfo file = new System.IO.FileInfo(SQLpart);
            // ToUpper makes the comparison case-insensitive, so "920307C.ODT" and "920307c.odt"
            // both pass. A mismatch reports the name actually found, still with a penalty of 0.
            if (file.Name.ToUpper() != "920307C.ODT")
                m_Results.Add(new ResultInfo("應使用資料檔案「920307c.odt」，實際：" + file.Name, 0));
            return m_Results;
        }
        /// <summary>
        /// Cover-page check. A document with fewer than 60 paragraphs fails at once. Otherwise it
        /// passes if at least one rendered page break marker appears anywhere under rootNode.
        /// </summary>
        private static List<ResultInfo> a07c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> m_Results = new List<ResultInfo>();
            // Collects every w:p under the root. The count of this list is the size test used here
            // and by several later rules.
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int count = ps.Count;
            // Example: 45 paragraphs skip the page-break search and go straight to the penalty. 60
            // or more paragraphs lead to the marker search.
            if (ps.Count >= 60)
            {
                // w:lastRenderedPageBreak is written by the word processor where a page ended when
                // the file was last laid out. A document that has never been laid out can lack it
                // even when it has several pages.
                List<TORSALIONode> nodeList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // SearchNodesByName returns a list. The penalty here is given when that list is
                // null or empty.
                if (nodeList == null || nodeList.Count == 0)
                {
                    m_Results.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
            }
            else
            {
                m_Results.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            return m_Results;
        }
        /// <summary>
        /// Looks for the "目錄" and "圖目錄" headings among paragraphs 1 to 24. Only paragraphs that
        /// exist are read. s counts the headings found. count
        /// counts the headings that carry centring, the 標楷體 font or size 32 (16 pt). Only one of
        /// these three is needed.
        /// </summary>
        private static List<ResultInfo> a07c0103(TORSALIONode rootNode)
        {
            // Both the heading count s and the formatting count count start at zero. The final
            // test needs each of them to be exactly 2.
            List<ResultInfo> m_Results = new List<ResultInfo>();
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                
            int count = 0,s=0;
            // Starts at index 1, so paragraph 0 is never read. For a 10-paragraph document the
            // loop reads indexes 1 to 9. For a long document it reads 1 to 24.
            for(int i=1;i<25 && i<ps.Count;i++)
            {
                string getT = TORSALIONodeHelper.getNodeText(ps[i]);
                if (getT.Contains("目錄"))
                {
                    s++;
                    // Each search looks anywhere inside the paragraph, in its properties or in any
                    // run, for the given element and attribute value.
                    TORSALIONode catonode= TORSALIONodeHelper.SearchNodeByAttrVal(ps[i],"w:jc","w:val","center");
                    TORSALIONode fontnode = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode sznode = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:sz", "w:val", "32");
                    // Example: a heading that is centred but uses another font and size still adds
                    // 1 to count.
                    if (catonode != null || fontnode != null || sznode != null)
                    {
                        count++;
                    }
                }
                else if (getT.Contains("圖目錄"))
                {
                    s++;
                    TORSALIONode catonode = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:jc", "w:val", "center");
                    TORSALIONode fontnode = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode sznode = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:sz", "w:val", "32");
                    if (catonode != null || fontnode != null || sznode != null)
                    {
                        count++;
                    }
                }
            }
            // The styles part gives a second chance only in this case: exactly two headings were
            // found and exactly one had direct formatting.
            if (count == 1 && s == 2)
            {
                string DocFileName="";
                DocFileName = TORSALIONodeHelper.DocFileName;
                TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();
                // The unpacked package lives in a folder named by the MD5 of DocFileName under the
                // module temp directory. The standard package layout keeps styles.xml in its word
                // subfolder.
                string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
                // GetFiles with an exact file name returns either one path or none.
                string[] filenames = System.IO.Directory.GetFiles(dir + @"word", "styles.xml");
                TORSALIONode node = TORSALIONodeHelper.getNode(filenames[0], "w:styles");
                // The style is found by its w:styleId value "af1".
                TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "af1");
                TORSALIONode pn = TORSALIONodeHelper.SearchNodeByAttrVal(node1,"w:rFonts","w:eastAsia","標楷體");
                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(node1, "w:rFonts", "w:ascii");
                // The style counts as correct if it names the required East Asian font, or if it
                // has no w:ascii font attribute at all. Example: count 1, s 2, and a style with
                // the East Asian font gives count 2, so no penalty.
                if (pn != null || attr == null)
                    count++;
            }
            // Example: s 3, when three paragraphs mention the heading word, fails even if all
            // three are formatted. s 2 with count 1 fails unless the style check above raised
            // count to 2.
            if (count != 2 || s !=2)
            {
                m_Results.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            return m_Results;
        }
        /// <summary>
        /// Page-number checks in four parts: the number of footer parts, a Roman-numeral section
        /// after paragraph 20, the format of the final section, and the alignment, font and size in
        /// the first footer. Each failing part adds its own PENALTY_10 message.
        /// </summary>
        private static List<ResultInfo> a07c0104(TORSALIONode rootNode)
        {
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();

            List<ResultInfo> m_Results = new List<ResultInfo>();
            string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
            // The pattern matches every footer part, such as footer1.xml and footer2.xml.
            string[] filenames = System.IO.Directory.GetFiles(dir + @"word", "footer*.xml");
            // Six or more footer parts add the cover-page message. Five or fewer pass this part.
            if (filenames.Length > 5)
            {
                m_Results.Add(new ResultInfo("封面頁不加頁碼", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode chN = null;
            // Section properties inside a paragraph's properties mark a section break. The first
            // one from paragraph 20 onward whose page-number format is upperRoman ends the search.
            for(int i = 20; i < ps.Count; i++)
            {
                chN = TORSALIONodeHelper.SearchNodeByAttrVal(ps[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (chN != null)
                    break;
            }
            // chN stays null when no such section is found, including when the document has 20 or
            // fewer paragraphs and the loop never runs.
            if (chN == null)
            {
                m_Results.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            // subnodes counts only the root's direct children, not every nested paragraph, so this
            // threshold is not the same as the paragraph counts used elsewhere.
            if(rootNode.subnodes.Count >= 60)
            {
                // Reads the root's last child, the body's section properties.
                TORSALIONode chPg = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode chPgN = TORSALIONodeHelper.SearchNodeByName(chPg, "w:pgNumType");
                // Any explicit w:fmt on the final section's page-number settings adds the
                // body-number message. When the attribute is absent, the format falls back to the
                // standard decimal default and passes.
                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(chPg, "w:pgNumType", "w:fmt");
                if(attr!=null)//暫時無法偵測
                {
                    m_Results.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
            }
            else
            {
                // A root with fewer than 60 direct children gets the body-number message without
                // its sections being read.
                m_Results.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            TORSALIONode node = null, node1 = null;
            // Only the first footer file that GetFiles returns is inspected. An empty footer list
            // gets the footer message at once.
            if (filenames.Length == 0)
            {
                m_Results.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                return m_Results;
            }
            // Loads the footer part and returns its w:ftr root node.
            node = TORSALIONodeHelper.getNode(filenames[0], "w:ftr");
            // Only the first paragraph-properties node in the footer is tested for centring.
            // Alignment set on later footer paragraphs is not seen.
            List<TORSALIONode> fnodes = TORSALIONodeHelper.SearchNodesByName(node, "w:pPr");
            node1 = TORSALIONodeHelper.SearchNodeByAttrVal(fnodes[0], "w:jc", "w:val", "center");
            // attr2 is any w:ascii font attribute in the footer. tnr is an rFonts node whose
            // w:ascii equals the required Latin font.
            TORSALIOAttribute attr2 = TORSALIONodeHelper.SearchAttrByAttrName(node, "w:rFonts", "w:ascii");
            TORSALIONode tnr = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:rFonts", "w:ascii", "Times New Roman");
            // w:sz counts half-points, so "28" means 14 pt.
            TORSALIONode fn = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:sz", "w:val", "28");
            // To pass, the footer needs three things: centred alignment in its first paragraph
            // properties, no explicit w:ascii font other than Times New Roman, and a size of 28.
            // The empty branch means pass.
            if(node1 != null && (attr2 == null || tnr != null) && fn != null)
            {

            }
            else
            {
                m_Results.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }

            return m_Results;
        }
        /// <summary>
        /// Header checks in two parts. The first looks for a centred header paragraph with text.
        /// The second requires header1.xml to use the required East Asian font, to have no w:hAnsi
        /// attribute and to have size 28.
        /// </summary>
        private static List<ResultInfo> a07c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> m_Results = new List<ResultInfo>();
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();
            // Takes the w:jc node that SearchHeaderNode returns for the header content. A null
            // result means no alignment was found, and the first message is added.
            TORSALIONode hf = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            
            if (hf == null)
            {
                m_Results.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            else
            {                            
                // The parent of the w:jc node is the paragraph-properties node. Centring is
                // checked there, not in the whole header.
                TORSALIONode pn = hf.ParentNode;
                TORSALIONode cen = TORSALIONodeHelper.SearchNodeByAttrVal(pn,"w:jc","w:val","center");
                TORSALIONode headp = TORSALIONodeHelper.SearchParentNodeByName(hf, "w:p");
                // The nearest w:p above the w:jc node must have non-empty text. Example: an empty
                // centred paragraph still fails.
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(hf, "w:p"))) || cen == null)
                {
                    m_Results.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
            }
            string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
            // Only header1.xml is read. Other header parts, such as header2.xml, do not affect
            // this part.
            string[] filenames = System.IO.Directory.GetFiles(dir + @"word", "header1.xml");
            if (filenames.Length >= 1)
            {
                TORSALIONode node = TORSALIONodeHelper.getNode(filenames[0], "w:hdr");
                TORSALIONode pj = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:rFonts", "w:eastAsia", "標楷體");
                // Any w:hAnsi attribute in the header fails the font rule, whatever font it names.
                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(node, "w:rFonts", "w:hAnsi");
                TORSALIONode num = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:sz", "w:val", "28");//字體大小為標楷版 14 點
                // All three conditions must hold, so a header with the right East Asian font and
                // size but an explicit w:hAnsi still gets the font message.
                if (pj != null && attr == null && num != null)
                {

                }
                else
                {
                    m_Results.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
            }
            else
            {
                // When the package has no header1.xml, the font message is added directly.
                m_Results.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            return m_Results;
        }
        /// <summary>
        /// Figure-caption checks that run only for documents with at least 60 paragraphs. Shorter
        /// documents receive one combined caption message.
        /// </summary>
        private static List<ResultInfo> a07c0106(TORSALIONode rootNode)
        {
            //辨別圖片、設定註釋文字、對齊
            List<ResultInfo> m_Results = new List<ResultInfo>();
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if(ps.Count >= 60)
            {
                int chF = 0;
                // Reads ps[i - 1], so the paragraphs checked are indexes 49 up to the
                // second-to-last. The final paragraph is never read here.
                for (int i = 50; i < ps.Count; i++)
                {
                    string chT = TORSALIONodeHelper.getNodeText(ps[i - 1]);
                    // The match needs the whole caption text, including the full-width colon and
                    // the reference mark, as one substring of the paragraph text.
                    if (chT.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        chF++;
                    }
                    else if (chT.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                    {
                        chF++;
                    }
                }
                // Exactly two matches pass. Example: one caption missing gives chF 1. The same
                // caption text in two paragraphs plus the other gives chF 3. Both fail.
                if (chF != 2)
                {
                    m_Results.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
                //-------------------opeNFile-----------------------
                string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
                string[] filenames = System.IO.Directory.GetFiles(dir + @"word", "styles.xml");
                // Loads styles.xml and looks up the style with styleId "a4".
                TORSALIONode node = TORSALIONodeHelper.getNode(filenames[0], "w:styles");
                TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "a4");
                TORSALIONode pj = TORSALIONodeHelper.SearchNodeByAttrVal(node1, "w:rFonts", "w:eastAsia", "標楷體");
                // The style-level italic and size elements are found by name alone, whatever their
                // values.
                TORSALIONode Nit = TORSALIONodeHelper.SearchNodeByName(node1, "w:i"); //設定標號字元格式為斜體
                TORSALIONode Nsz = TORSALIONodeHelper.SearchNodeByName(node1, "w:sz");
                //註解對齊
                TORSALIONode pj2=null, Nit2 = null, Nsz2 = null;
                TORSALIONode pj3 = null, Nit3 = null, Nsz3 = null;
                if (ps.Count >= 60)
                {
                    // This second pass starts at index 50 and reads ps[i], unlike the count loop
                    // above. If a caption appears more than once, the later match overwrites the
                    // earlier values.
                    for(int i=50; i < ps.Count; i++)
                    {
                        string chT = TORSALIONodeHelper.getNodeText(ps[i]);
                        if (chT.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            // Only the last w:r run of the caption paragraph is inspected, for its
                            // font and size. For caption 2 it is also inspected for italics.
                            List<TORSALIONode> chNodes = TORSALIONodeHelper.SearchNodesByName(ps[i], "w:r");
                            int chC= chNodes.Count;
                            pj2 = TORSALIONodeHelper.SearchNodeByAttrVal(chNodes[chC-1], "w:rFonts", "w:eastAsia", "標楷體");
                            Nsz2 = TORSALIONodeHelper.SearchNodeByName(chNodes[chC - 1], "w:sz");
                        }
                        else if (chT.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            List<TORSALIONode> chNodes2 = TORSALIONodeHelper.SearchNodesByName(ps[i], "w:r");
                            int chC2 = chNodes2.Count;
                            pj3 = TORSALIONodeHelper.SearchNodeByAttrVal(chNodes2[chC2 - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            Nit3 = TORSALIONodeHelper.SearchNodeByName(chNodes2[chC2 - 1], "w:i");
                            Nsz3 = TORSALIONodeHelper.SearchNodeByName(chNodes2[chC2 - 1], "w:sz");
                        }
                    }
                }

                // Collects up to three failures: font, italics and size. Any non-zero total adds
                // one message.
                int CK1124 = 0;
                //設定標號字元格式為標楷體
                if (pj == null)
                {
                    // The font rule fails only when the style lacks the East Asian font and at
                    // least one caption's last run also lacks it. Example: style without the font
                    // and caption 2's run without it gives +1.
                    if(pj2 == null || pj3 == null)
                    {
                        CK1124++;
                    }
                }
                //設定標號字元格式為非斜體
                if (Nit != null)
                {
                    // Italics fail only when the style itself has w:i and at least one caption's
                    // last run also carries w:i. Nit2 is never assigned above, so only caption 2's
                    // run decides here.
                    if(Nit2 != null || Nit3 != null)
                    {
                        CK1124++;
                    }
                }
                //設定標號字型大小為 12 點
                if (Nsz != null || Nsz2 != null || Nsz3 != null)
                {
                    CK1124++;
                }
                if (CK1124 != 0)
                {
                    m_Results.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }

            }
            else
            {
                m_Results.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            return m_Results;
        }
        /// <summary>
        /// Checks the contents and the figure list. ps here holds w:r runs, not paragraphs, so all
        /// the indexes below count runs. The loop from 120 to 299 stops at the last run when there
        /// are fewer runs.
        /// </summary>
        private static List<ResultInfo> a07c0107(TORSALIONode rootNode)
        {
            //樣式製作目錄
            List<ResultInfo> m_Results = new List<ResultInfo>();
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool idn= false;
            // Scans runs from index 120 for the first run whose text holds "ranking". idn records
            // whether that run has its own rFonts. The loop stops at that first match either way.
            for (int i=120;i<ps.Count;i++)
            {
                string ch = TORSALIONodeHelper.getNodeText(ps[i]);
                if (ch.Contains("ranking"))
                {
                    if ( TORSALIONodeHelper.SearchNodeByName(ps[i], "w:rFonts") != null)
                    {
                        idn = true;
                    }
                    break;
                }
            }
            int c = 0;
            
            // Walks runs 120 to 299 and stops at the first run that decides the result, so at most
            // one run adds to c.
            for (int j = 120; j < 300 && j < ps.Count; j++)
            {
                string ch = TORSALIONodeHelper.getNodeText(ps[j]);
                if(idn==false)
                {
                    // Contains is an ordinal, case-sensitive match. "PECTRUM" or "RANKING" means
                    // the letters themselves were typed in capitals, which adds 1. "Ranking"
                    // matches neither test.
                    if (ch.Contains("PECTRUM") || ch.Contains("RANKING"))
                    {
                        c++;
                        break;
                    }
                    else if (ch.Contains("ranking"))
                    {
                        List<TORSALIONode> idn1 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:rFonts");
                        List<TORSALIONode> cap1 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:caps");
                        List<TORSALIONode> small1 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:smallCaps");

                        // Without idn: a run carrying w:caps or w:smallCaps adds 1, unless one of
                        // them is switched off with w:val "0".
                        if (cap1.Count > 0 || small1.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:caps", "w:val", "0") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:smallCaps", "w:val", "0") == null)
                                c++;
                        }
                        break;
                    }
                }
                else
                {
                    if (ch.Contains("PECTRUM") || ch.Contains("RANKING"))
                    {
                        c++;
                        break;
                    }
                    else if (ch.Contains("ranking")==true)
                    {
                        List<TORSALIONode> idn2 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:rFonts");
                        List<TORSALIONode> cap2 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:caps");
                        List<TORSALIONode> small2 = TORSALIONodeHelper.SearchNodesByName(ps[j], "w:smallCaps");
                        // cE becomes 1 when the run's first rFonts has exactly two attributes and
                        // the first one is w:ascii.
                        int cE = 0;
                        if (idn2 != null)
                        {
                            if (idn2[0].attributes.Count == 2 && idn2[0].attributes[0].name == "w:ascii")
                                cE++;
                        }
                        // Caps or small caps present, or cE set, leads to the stricter branch.
                        // There an effect switched off with val "0" may still pass if the fonts
                        // match. An effect left on adds 1 directly.
                        if (!(cap2.Count <= 0 && small2.Count <= 0) || cE != 0)
                        {
                            TORSALIONode count1 = TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:eastAsia", "標楷體");
                            TORSALIONode count2 = TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:cs", "Times New Roman");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:smallCaps", "w:val", "0")!=null)
                            {
                                // Passes when the first rFonts has exactly two attributes and the
                                // run has both the East Asian font and the w:cs Latin font.
                                // Otherwise only a w:ascii Latin font saves it from adding 1.
                                if (idn2[0].attributes.Count == 2 && count1 != null && count2 != null)
                                {

                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        c++;
                                    }
                                }
                            }
                            else
                                c++;
                        }
                        else
                        {
                            // No caps effect and cE zero: the same font test applies. A run with
                            // other fonts adds 1 unless its w:ascii names the required Latin font.
                            if (idn2[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(ps[j], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    c++;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            if (c != 0)
            {
                m_Results.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            int cLP1 = 0, cLP2 = 0;
            // Counts runs before the first run that holds "近年", the opening words of the body
            // text. "前言" runs feed cLP1 and "月報" runs feed cLP2. The else-if order means a run
            // holding both words counts only toward cLP1.
            for(int i = 0; i < ps.Count; i++)
            {
                string getTx = TORSALIONodeHelper.getNodeText(ps[i]);
                if (getTx.Contains("近年"))
                {
                    break;
                }
                else if (getTx.Contains("前言"))
                {
                    cLP1++;
                }
                else if (getTx.Contains("月報"))
                {
                    cLP2++;
                }
            }
            // The contents needs at least two "前言" runs and the figure list at least one "月報" run.
            // Example: cLP1 1 and cLP2 0 gives the combined message. cLP1 2 and cLP2 0 gives only
            // the figure-list message.
            if (cLP1 < 2 && cLP2 < 1)//目錄及圖目錄皆未製作的情況
            {
                m_Results.Add(new ResultInfo("目錄及圖目錄未製作完整", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            else
            {
                if (cLP1 < 2)
                {
                    m_Results.Add(new ResultInfo("目錄未製作完整", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
                else if (cLP2 < 1)
                {
                    m_Results.Add(new ResultInfo("圖目錄未製作完整", TORSALIO.Buffer.BufferDefine.PENALTY_10));
                }
            }
            //opennnnnnFile---------------------------------------
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();
            string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
            string[] filenames = System.IO.Directory.GetFiles(dir + @"word", "styles.xml");
            // Loads styles.xml again, from the same per-document folder used by the earlier rules.
            TORSALIONode node = TORSALIONodeHelper.getNode(filenames[0], "w:styles");
            int CK1123 = 0;
            int F=0, L=0, P=0;

            TORSALIONode sn1 = null;
            TORSALIOAttribute attr1 = null;
            TORSALIONode sn2 = null;
            TORSALIOAttribute attr2 = null;
            TORSALIONode node3 = null, node4 = null;
            // Looks up the style by its display name "toc 1". The w:name node's parent is the
            // w:style element whose fonts are then read.
            sn1 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "toc 1");//目錄 1
            if (sn1 != null)
            {
                sn1 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "toc 1").ParentNode;
                node3 = TORSALIONodeHelper.SearchNodeByAttrVal(sn1, "w:rFonts", "w:eastAsia", "標楷體");
                attr1 = TORSALIONodeHelper.SearchAttrByAttrName(sn1, "w:rFonts", "w:ascii");
                // F is set when the style is missing, lacks the East Asian font, or has any
                // w:ascii attribute. L is set the same way for "toc 2", and P for styleId "af1".
                if (node3 == null || attr1 != null)
                {
                    F++;
                }
            }
            else
            {
                F++;
            }
            sn2 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "toc 2");//目錄 2
            if (sn2 != null)
            {
                sn2 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "toc 2").ParentNode;
                node3 = TORSALIONodeHelper.SearchNodeByAttrVal(sn2, "w:rFonts", "w:eastAsia", "標楷體");
                attr1 = TORSALIONodeHelper.SearchAttrByAttrName(sn2, "w:rFonts", "w:ascii");
                if (node3 == null || attr1 != null)
                {
                    L++;
                }
            }
            else
            {
                L++;
            }
            TORSALIONode sn3 = null;
            sn3 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "af1");//圖目錄
            node3 = TORSALIONodeHelper.SearchNodeByAttrVal(sn3, "w:rFonts", "w:eastAsia", "標楷體");
            attr2 = TORSALIONodeHelper.SearchAttrByAttrName(sn3, "w:rFonts", "w:ascii");
            if (node3 == null || attr2 != null)
            {
                P++;
            }
            int CG = 0, CL = 0, CP = 0;
            List<TORSALIONode> spNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            
            int[] pCK1 = new int[] { 5, 9, 10, 13, 14, 15, 16, 17 };
            // When a style fails, each heading entry in paragraphs 3 to 19 must carry the fonts
            // directly. CK1123 grows only when both the style and the direct formatting fail.
            for(int i = 3; i < 20; i++)
            {
                // These loops index spNodes directly up to index 19, and a later loop up to 25.
                // The document needs at least 26 paragraphs to reach them.
                string ch = TORSALIONodeHelper.getNodeText(spNodes[i]);
                // A heading entry needs both the East Asian font and the w:cs Latin font inside
                // the paragraph. Missing either adds to CG. Second-level entries add to CL in the
                // same way.
                if (ch.Contains("壹、前言"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode pn2 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (pn1 == null || pn2 == null)
                    {
                        CG++;
                    }
                }
                else if (ch.Contains("貳、無線區域網路"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode pn2 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (pn1 == null || pn2 == null)
                    {
                        CG++;
                    }
                }
            }
            int[] ppCK1 = new int[] { 6, 7, 8, 11, 12 };
            for (int i = 3; i < 20; i++)
            {
                string ch = TORSALIONodeHelper.getNodeText(spNodes[i]);
                if (ch.Contains("一、傳統網路書店"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode pn2 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (pn1 == null || pn2 == null)
                    {
                        CL++;
                    }
                }
                else if (ch.Contains("二、無線電波"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode pn2 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (pn1 == null || pn2 == null)
                    {
                        CL++;
                    }
                }
            }
            for (int i = 18; i <= 25; i++)
            {
                string ch = TORSALIONodeHelper.getNodeText(spNodes[i]);
                // The text must hold the caption followed directly by "3". Other matching caption
                // lines, such as the body captions, do not count.
                if (ch.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pn1 == null)
                    {
                        CP++;
                    }
                }
                else if (ch.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]3"))
                {
                    TORSALIONode pn1 = TORSALIONodeHelper.SearchNodeByAttrVal(spNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pn1 == null)
                    {
                        CP++;
                    }
                }
            }
            var yn = 0;
            // Paragraphs 1 to 24 that mention the heading word are counted. yn must be exactly 2,
            // so a third match, or only one, adds the same-page message.
            for(int i = 1; i < 25; i++)
            {
                string ch = TORSALIONodeHelper.getNodeText(spNodes[i]);
                if (ch.Contains("目錄"))
                {
                    yn++;
                }
                else if (ch.Contains("圖目錄"))
                {
                    yn++;
                }
            }
            // Example: toc 1 style without the East Asian font (F 1) and one first-level entry
            // missing a direct font (CG 1) add 1 to CK1123. F 1 with CG 0 adds nothing.
            if (F != 0)
            {
                if (CG != 0)
                {
                    CK1123++;
                }
            }
            if (L != 0)
            {
                if (CL != 0)
                {
                    CK1123++;
                }
            }
            if (P != 0)
            {
                if (CP != 0)
                {
                    CK1123++;
                }
            }
            // The heading-level checks below run whether or not this message is added.
            if (CK1123 != 0 || yn != 2)
            {
                m_Results.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            //13-------------------------
            int po = 0;
            // spp holds the same paragraph sequence as spNodes, found again from rootNode.
            List<TORSALIONode> spp = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool d = false;
            bool c1= false;
            // Searches the whole document for both first-level headings and stops once both are
            // seen. d and c1 stay false when a heading text is absent.
            for (int s = 0; s < spp.Count; s++)
            {
                if (d==true && c1 == true)
                    break;
                string ch = TORSALIONodeHelper.getNodeText(spp[s]);
                if (ch.Contains("壹、前言"))
                {
                    d = true;
                }
                else if (ch.Contains("貳、無線區域網路"))
                {
                    c1= true;
                }
            }
            // Style "13" passes the size test if it holds sz 32 (16 pt). Otherwise paragraphs 4
            // and 8 must both carry sz 32 directly.
            node3 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "13");
            node4 = TORSALIONodeHelper.SearchNodeByAttrVal(node3, "w:sz", "w:val", "32");
            TORSALIONode xc = TORSALIONodeHelper.SearchNodeByAttrVal(spp[4], "w:sz", "w:val", "32");
            TORSALIONode snxc = TORSALIONodeHelper.SearchNodeByAttrVal(spp[8], "w:sz", "w:val", "32");
            // Example: the style has no sz 32, paragraph 4 has it and paragraph 8 does not, so po
            // becomes 1.
            if (node4 == null)
            {
                if (xc == null || snxc ==null)
                {
                    po++;
                }
            }
            // A missing first-level heading adds to po even when all sizes are correct.
            if ((d == false || c1==false))
            {
                po++;
            }

            if (po != 0)
            {
                m_Results.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            //14--------------------------------
            int CK1126 = 0;
            TORSALIONode node5 = null, node6 = null;
            // Style "23" must indent its left margin by 640. w:ind counts twentieths of a point,
            // so 640 is 32 pt. Without it CK1126 grows by 1.
            node5 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "23");
            node6 = TORSALIONodeHelper.SearchNodeByAttrVal(node5, "w:ind", "w:left", "640");
            if (node6 == null)
            {
                CK1126++;
            }
            bool c2 = false, c3 = false, c4 = false;
            // All three second-level heading texts must appear somewhere in the document. Missing
            // any one adds 1.
            for (int d1 = 0; d1 < spp.Count; d1++)
            {
                if (c2 == true && c3 == true && c4 == true)
                    break;
                string ch = TORSALIONodeHelper.getNodeText(spp[d1]);
                if (ch.Contains("一、傳統網路書店"))
                {
                    c2 = true;
                }
                else if (ch.Contains("二、無線電波"))
                {
                    c3 = true;
                }
                else if (ch.Contains("三、傳送技術"))
                {
                    c4 = true;
                }
            }
            if (c2 == false || c3 == false || c4==false)
            {
                CK1126++;
            }
            TORSALIONode snx = null, x = null, snx1 = null;
            // Size 28 (14 pt) in style "23" passes. Otherwise paragraphs 5 and 6 must both carry
            // sz 28 directly.
            snx = TORSALIONodeHelper.SearchNodeByAttrVal(node5, "w:sz", "w:val", "28");
            x = TORSALIONodeHelper.SearchNodeByAttrVal(spp[5], "w:sz", "w:val", "28");
            snx1 = TORSALIONodeHelper.SearchNodeByAttrVal(spp[6], "w:sz", "w:val", "28");
            if (snx == null)
            {
                if (x == null || snx1 == null)
                {
                    CK1126++;
                }
            }
            bool co5 = false, co6 = false;
            // Only paragraphs 19 and 20 are checked. Each must hold one of the two figure-list
            // labels, in either order.
            for (int e = 19; e < 21; e++)
            {
                if (co5 == true && co6 == true)
                    break;
                string chx = TORSALIONodeHelper.getNodeText(spp[e]);
                if (chx.Contains("圖 1："))
                {
                    co5 = true;
                }
                else if (chx.Contains("圖 2："))
                {
                    co6 = true;
                }
            }
            if (co5 == false || co6 == false)
            {
                CK1126++;
            }
            TORSALIONode node9 = null, node10 = null, node11 = null, node12 = null;
            // If style "af1" sets any w:sz, paragraphs 19 and 20 must both carry sz 24 (12 pt)
            // directly. If the style has no sz, this test passes.
            node9 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "af1");
            node10 = TORSALIONodeHelper.SearchNodeByName(node9, "w:sz");
            node11 = TORSALIONodeHelper.SearchNodeByAttrVal(spp[19], "w:sz", "w:val", "24");
            
            node12= TORSALIONodeHelper.SearchNodeByAttrVal(spp[20], "w:sz", "w:val", "24");
            if(node10 != null)
            {
                if (node11 == null || node12 == null)
                {
                    CK1126++;
                }
            }
            // CK1126 gathers indent, heading, size and figure-list failures into one message.
            if (CK1126 != 0)
            {
                m_Results.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }
            return m_Results;
        }
        private static List<ResultInfo> a07c0108(TORSALIONode rootNode)
        {
            //內容無調整
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            TORSALIO.Buffer.BufferManager buffer = new TORSALIO.Buffer.BufferManager();
            List<TORSALIONode> ps = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> m_Results = new List<ResultInfo>();
            // k becomes 1 when any of the twenty expected body texts below cannot be found.
            int k = 0;
            TORSALIONode pa = null;
            TORSALIONode pa1 = null;
            // Each call gets the exact expected paragraph text. A null result means SearchSubTitle
            // did not find that text in the document.
            pa = TORSALIONodeHelper.SearchSubTitle(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。");
            pa1 = TORSALIONodeHelper.SearchSubTitle(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。");
            TORSALIONode pa2 = TORSALIONodeHelper.SearchSubTitle(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。");
            TORSALIONode pa3 = TORSALIONodeHelper.SearchSubTitle(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。");
            TORSALIONode pa4 = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。不管無線電或是紅外線，它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變(Modulation)。");
            TORSALIONode pa5 = TORSALIONodeHelper.SearchSubTitle(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。");
            TORSALIONode pa6 = TORSALIONodeHelper.SearchSubTitle(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。");
            TORSALIONode pa7 = TORSALIONodeHelper.SearchSubTitle(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。");
            TORSALIONode pa8 = TORSALIONodeHelper.SearchSubTitle(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。");
            TORSALIONode pa9 = TORSALIONodeHelper.SearchSubTitle(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。");
            TORSALIONode pa10 = TORSALIONodeHelper.SearchSubTitle(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。");
            TORSALIONode pa11 = TORSALIONodeHelper.SearchSubTitle(rootNode, "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。");
            TORSALIONode pa12 = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：");
            TORSALIONode pa13 = TORSALIONodeHelper.SearchSubTitle(rootNode, "ATM Forum。");
            TORSALIONode pa14 = TORSALIONodeHelper.SearchSubTitle(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。");
            TORSALIONode pa15 = TORSALIONodeHelper.SearchSubTitle(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。");
            TORSALIONode pa16 = TORSALIONodeHelper.SearchSubTitle(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。");
            TORSALIONode pa17 = TORSALIONodeHelper.SearchSubTitle(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。");
            TORSALIONode pa18 = TORSALIONodeHelper.SearchSubTitle(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。");
            TORSALIONode pa19 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。");
            // All twenty must be found. One changed or missing paragraph sends the method to the
            // else branch.
            if (pa != null &&
                pa1 != null &&
                pa2 != null &&
                pa3 != null &&
                pa4 != null &&
                pa5 != null &&
                pa6 != null &&
                pa7 != null &&
                pa8 != null &&
                pa9 != null &&
                pa10 != null &&
                pa11 != null &&
                pa12 != null &&
                pa13 != null &&
                pa14 != null &&
                pa15 != null &&
                pa16 != null &&
                pa17 != null &&
                pa18 != null &&
                pa19 != null)
            {

            }
            else
            {
                k++;
            }
            
            //內容無調整---段落樣式
            string dir = buffer.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFileName) + "\\";
            string[] filenames = System.IO.Directory.GetFiles(dir+@"word", "styles.xml");
            TORSALIONode node = TORSALIONodeHelper.getNode(filenames[0], "w:styles");
            
            TORSALIONode Good = null,Good2=null, Good3=null;
            TORSALIONode Good4 = null, Good5 = null;
            int c = 0;
            int ss = 0;
            // Looks up "heading 1" by display name. Its w:style parent must have the East Asian
            // font and sz 32. "heading 2" needs sz 28.
            Good = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "heading 1");
            // A styles.xml without a "heading 1" or "heading 2" name counts as a failed style.
            Good2= Good != null ? Good.ParentNode : null;
            Good3 = TORSALIONodeHelper.SearchNodeByAttrVal(Good2, "w:rFonts", "w:eastAsia", "標楷體");
            Good4 = TORSALIONodeHelper.SearchNodeByAttrVal(Good2, "w:sz", "w:val", "32");
            if(Good3==null || Good4 == null)
            {
                c++;
            }
            Good = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:name", "w:val", "heading 2");
            Good2 = Good != null ? Good.ParentNode : null;
            Good3 = TORSALIONodeHelper.SearchNodeByAttrVal(Good2, "w:rFonts", "w:eastAsia", "標楷體");
            Good5 = TORSALIONodeHelper.SearchNodeByAttrVal(Good2, "w:sz", "w:val", "28");
            if (Good3 == null || Good5 == null)
            {
                c++;
            }
            TORSALIONode Go2 = null, Go3 = null;
            TORSALIONode Go4 = null;
            // Style "PreformattedText" must name its own East Asian font and sz 20 (10 pt). c
            // counts failing styles, from 0 to 3.
            Go2 = TORSALIONodeHelper.SearchNodeByAttrVal(node, "w:style", "w:styleId", "PreformattedText");
            Go3 = TORSALIONodeHelper.SearchNodeByAttrVal(Go2, "w:rFonts", "w:eastAsia", "細明體");
            Go4 = TORSALIONodeHelper.SearchNodeByAttrVal(Go2, "w:sz", "w:val", "20");
            if (Go3 == null||Go4==null)
            {
                c++;
            }
            int d = 0;
            List<TORSALIONode> cn = null;
            cn = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode Go6 = TORSALIONodeHelper.SearchNodeByAttrVal(cn[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 onward, each listed heading or body opening without an East Asian
            // rFonts value of the required font adds to d.
            for (int i = 24; i < cn.Count; i++)
            {
                string gp = TORSALIONodeHelper.getNodeText(cn[i]);

                // Matching is by substring, so a paragraph that starts with one of these openings
                // counts even if its text goes on.
                if (gp.Contains("壹、前言") || gp.Contains("貳、無線區域網路") || gp.Contains("参、電子商務") || gp.Contains("肆、防火牆") || gp.Contains("伍、瀏覽器安全") || gp.Contains("陸、電視數據機") || gp.Contains("柒、程式語言趨向") || gp.Contains("捌、電信服務"))
                {
                    TORSALIONode pxn=TORSALIONodeHelper.SearchNodeByAttrVal(cn[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if(pxn==null)
                        d++;
                }
                else if (gp.Contains("一、傳統網路書店")|| gp.Contains("二、無線電波") || gp.Contains("三、傳送技術") || gp.Contains("一、電子商務重要因素") || gp.Contains("二、寬頻服務"))
                {
                    TORSALIONode pxn = TORSALIONodeHelper.SearchNodeByAttrVal(cn[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pxn == null)
                        d++;
                }
                else if (gp.Contains("近年來資") || gp.Contains("傳統圖書業") || gp.Contains("相對於無線電波") || gp.Contains("故針對純散射式") || gp.Contains("目前無線區域網路") || gp.Contains("以電子商務") || gp.Contains("現階段的電子商務"))
                {
                    TORSALIONode pxn = TORSALIONodeHelper.SearchNodeByAttrVal(cn[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pxn == null)
                        d++;
                }
            }

            // A style failure counts only when some listed paragraph also lacks the font. Example:
            // c 2 and d 0 give c 0, and no message from styles. c 1 and d 3 give c 1.
            if (c != 0)
            {
                if (d != 0)
                {
                    c = 1;
                }
                else
                {
                    c = 0;
                }
            }
            // One message covers both missing text and formatting failures.
            if (k != 0 || c != 0)
            {
                m_Results.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", TORSALIO.Buffer.BufferDefine.PENALTY_10));
            }

            // Each of these forty calls appends whatever checkParagraphFont returns. Every listed
            // paragraph is checked twice, once for the East Asian font and once for the w:ascii
            // font. The list length here does not by itself show a failure.
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，中文為標楷體，扣 10 分
            m_Results.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, TORSALIO.Buffer.BufferDefine.PENALTY_10)); //12 為段落設定字型，英文為 Times New Roman，扣 10 分
            return m_Results;
        }
        /// <summary>
        /// Always returns one entry with PENALTY_0, stating that printed output is not graded by
        /// the system.
        /// </summary>
        private static List<ResultInfo> a07c0109(TORSALIONode rootNode)
        {
            //列印
            List<ResultInfo> m_Results = new List<ResultInfo>();
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            m_Results.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", TORSALIO.Buffer.BufferDefine.PENALTY_0));
            return m_Results;
        }
    }
}
