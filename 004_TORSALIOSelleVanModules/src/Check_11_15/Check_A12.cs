/*
 * Grades a Word document's XML against one exercise's formatting rules, one check per question ID,
 * and returns the findings as ResultInfo entries that pair a message with a score such as -10 or
 * -20. Check lowercases the ID and hands the parsed document tree to the matching private method.
 * Most methods walk that tree by element name, often at fixed paragraph or run indexes taken from
 * the expected layout. Some also parse package parts (word\styles.xml, header1.xml, footer*.xml)
 * from a temporary folder named after the MD5 of the static TORSALIONodeHelper.DocFileName. An
 * empty returned list means nothing was deducted.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds no fields; every method is static and builds a fresh result list, so calls do not
    /// affect one another.
    /// </summary>
    public class Check_A12
    {
        /// <summary>
        /// Only StartNode reaches the check methods, and each ID selects exactly one of them. Sizes
        /// below come from WordprocessingML w:sz values, which are half-points: 32 is 16 pt, 28 is
        /// 14 pt, 24 is 12 pt and 20 is 10 pt.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            // The comparison ignores case, so "A12C01-04" and "a12c01-04" run the same check; an
            // ID that matches no case returns the empty list created above.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a12c01-02":
                    finalResult = a12c0102(StartNode);
                    break;
                case "a12c01-03":
                    finalResult = a12c0103(StartNode);
                    break;
                case "a12c01-04":
                    finalResult = a12c0104(StartNode);
                    break;
                case "a12c01-05":
                    finalResult = a12c0105(StartNode);
                    break;
                case "a12c01-06":
                    finalResult = a12c0106(StartNode);
                    break;
                case "a12c01-07":
                    finalResult = a12c0107(StartNode);
                    break;
                case "a12c01-08":
                    finalResult = a12c0108(StartNode);
                    break;
                case "a12c01-09":
                    finalResult = a12c0109(StartNode);
                    break;
            }

            return finalResult;
        }

        /// <summary>
        /// Reads a w:query element under mergeMain and requires its FROM source to have the file
        /// name 920312c.odt, adding one -20 entry and returning at the first failure.
        /// </summary>
        private static List<ResultInfo> a12c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            if (mergeMain == null)
            {
                finalResult.Add(new ResultInfo("未使用資料檔案「920312c.odt」", -20));
                return finalResult;
            }

            // A missing query element gets the same -20 message as a missing merge node.
            TORSALIONode queryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

            if (mergeMain == null || queryNode == null)
            {
                finalResult.Add(new ResultInfo("未使用資料檔案「920312c.odt」", -20));
                return finalResult;
            }

            // The w:val attribute holds the query text; without it there is nothing to take a
            // source path from.
            TORSALIOAttribute attr = queryNode.attributes.Find(queryNode.ByAttrName("w:val"));
            if (attr == null)
            {
                finalResult.Add(new ResultInfo("未使用資料檔案「920312c.odt」", -20));
                return finalResult;
            }

            // getSQLPart is given the query text and the keyword FROM, and its result is treated
            // as a file path.
            string val = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
            // FileInfo.Name keeps only the last path segment, so a value such as
            // C:\data\920312C.odt yields 920312C.odt.
            FileInfo fi = new FileInfo(val);

            // Lowercasing the name makes the match case-insensitive: 920312C.odt passes, and any
            // other name is reported together with the name actually found.
            if (fi.Name.ToLower() != "920312c.odt")
            {
                finalResult.Add(new ResultInfo("應使用資料檔案「920312c.odt」，實際：" + fi.Name, -20));
                return finalResult;
            }

            return finalResult;
        }

        /// <summary>
        /// Adds one -10 entry when the document has fewer than 60 w:p elements, or has 60 or more
        /// but no rendered page-break marker.
        /// </summary>
        private static List<ResultInfo> a12c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //檢查文件內總頁數是否大於等於修改前的總頁數(兩頁)
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int TotalPage = paragraph.Count;
            // For example, 45 paragraphs fail at once even if the document has page breaks; 60
            // paragraphs pass only when at least one w:lastRenderedPageBreak is found.
            if (paragraph.Count >= 60)
            {
                List<TORSALIONode> pagebreak = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // A null or empty list means no page-break markers were found, so the deduction
                // applies.
                if (pagebreak == null || pagebreak.Count == 0)
                {
                    finalResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            }
            else
            {
                finalResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Needs exactly two title paragraphs among indexes 1 to 24, and formatting that is
        /// confirmed either on both paragraphs or on one of them plus the styles part.
        /// </summary>
        private static List<ResultInfo> a12c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //搜尋文件中是否存在三個段落，並檢查其格式    
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int attercnt = 0;
            int attrchk = 0;
            // Paragraphs 1 to 24 are read by index. A shorter document is scanned up to its last
            // paragraph.
            for (int i = 1; i < 25 && i < paragraph.Count; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                // Contains matches anywhere in the text, so any paragraph holding these two
                // characters is counted in this branch.
                if (paragraphText.Contains("目錄"))
                {
                    attrchk++;
                    // These three lookups test for centred justification, the required East Asian
                    // font and a 32 half-point (16 pt) size anywhere inside the paragraph.
                    TORSALIONode jc = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:jc", "w:val", "center");
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:sz", "w:val", "32");
                    //有"目錄"二字，檢查其是否置中、字型及字體大小
                    if (jc != null || font != null || size != null)
                    {
                        // One matching property is enough to count the paragraph as formatted; all
                        // three are not required.
                        attercnt++;
                    }
                }
                else if (paragraphText.Contains("圖目錄"))
                {
                    attrchk++;
                    TORSALIONode jcc = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:jc", "w:val", "center");
                    TORSALIONode fontt = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode size1 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:sz", "w:val", "32");
                    //有"目錄"二字，檢查其是否置中、字型及字體大小
                    if (jcc != null || fontt != null || size1 != null)
                    {
                        attercnt++;
                    }
                }
            }
            //檢查TOC1的字型、字型效果及字體
            if (attercnt == 1 && attrchk == 2)
            {
                // This block runs only when two title paragraphs were found but only one carried
                // formatting; the styles part then decides whether the second counts.
                string FilePath = "";
                FilePath = TORSALIONodeHelper.DocFileName;
                BufferManager bm = new BufferManager();
                // The folder is the module temp directory plus the MD5 of the document file name,
                // so the same file name always maps to the same folder.
                string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
                // The unpacked package must contain word\styles.xml; the first match is parsed
                // with w:styles as its root.
                string[] fileStyles = Directory.GetFiles(TmpDir + "word", "styles.xml");
                TORSALIONode rootNodes = TORSALIONodeHelper.getNode(fileStyles[0], "w:styles");

                // The style is looked up by the literal styleId af1.
                TORSALIONode torsalioNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "af1");
                TORSALIONode fonttt = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNode1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute fonttext = TORSALIONodeHelper.SearchAttrByAttrName(torsalioNode1, "w:rFonts", "w:ascii");
                // The style passes if it names the East Asian font, or if it sets no w:ascii font
                // at all; either case lifts attercnt from 1 to 2.
                if (fonttt != null || fonttext == null)
                {
                    attercnt++;
                }
            }

            // Both counters must equal 2. Example: three matching paragraphs make attrchk 3 and
            // fail even if all are formatted.
            if (attercnt != 2 || attrchk != 2)
            {
                finalResult.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Runs four independent page-number checks and adds up to four -10 entries; only a
        /// document with no footer parts stops early.
        /// </summary>
        private static List<ResultInfo> a12c0104(TORSALIONode rootNode)
        {
            string FilePath = "";
            FilePath = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //檢查封面頁是否無頁碼
            string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
            // Each footer part is its own footerN.xml file, so the number of matches reflects how
            // many distinct footers the document defines.
            string[] footers = Directory.GetFiles(TmpDir + "word", "footer*.xml");
            // Six or more footer parts are read as the cover page having its own numbered footer.
            if (footers.Length > 5)
            {
                finalResult.Add(new ResultInfo("封面頁不加頁碼", -10));
            }

            //判斷目錄及圖目錄頁碼格式是否為半型大寫羅馬字
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode node = null;
            // The search starts at paragraph 20, skipping the cover and title area, and stops at
            // the first paragraph whose section properties use upperRoman numbering.
            for (int i = 20; i < paragraph.Count; i++)
            {
                // w:pgNumType with w:fmt upperRoman is how WordprocessingML asks for I, II, III
                // page numbers.
                node = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (node != null)
                {
                    break;
                }
            }
            // If no paragraph from index 20 onward carries that format, node is still null after
            // the loop.
            if (node == null)
            {
                finalResult.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)", -10));
            }

            //判斷內文頁碼格式否為半型阿拉伯數字
            // At least 60 direct children are required before the section properties after the
            // paragraphs are inspected. Any explicit w:fmt there counts as not plain Arabic
            // numbering.
            if (rootNode.subnodes.Count >= 60)
            {
                // The last direct child is read as the closing section properties, which govern
                // the body text pages.
                TORSALIONode childNode = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgnum = TORSALIONodeHelper.SearchNodeByName(childNode, "w:pgNumType");
                // Decimal is the default page-number format, so the check passes only when no
                // w:fmt attribute is written there.
                TORSALIOAttribute fmt = TORSALIONodeHelper.SearchAttrByAttrName(childNode, "w:pgNumType", "w:fmt");
                if (fmt != null)
                {
                    finalResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
                }
            }
            else
            {
                finalResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }

            //判斷頁碼是否對齊、半型空白及減號是否存在
            TORSALIONode nodes = null;
            TORSALIONode nodess = null;
            // Without a footer part none of the footer properties can be read, so the combined
            // footer message is added and the method returns.
            if (footers.Length == 0)
            {
                finalResult.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
                return finalResult;
            }
            // Only the first path returned by Directory.GetFiles is parsed, with w:ftr as its root
            // element.
            nodes = TORSALIONodeHelper.getNode(footers[0], "w:ftr");
            // alignm[0] is the first paragraph-properties element in that footer; its w:jc decides
            // alignment.
            List<TORSALIONode> alignm = TORSALIONodeHelper.SearchNodesByName(nodes, "w:pPr");
            // An explicit w:jc counts as not left-aligned, because left is the default
            // justification when w:jc is absent.
            nodess = TORSALIONodeHelper.SearchNodeByName(alignm[0], "w:jc");
            // Any w:ascii font attribute in the footer fails the check; the Latin font is expected
            // to come from the defaults.
            TORSALIOAttribute font = TORSALIONodeHelper.SearchAttrByAttrName(nodes, "w:rFonts", "w:ascii");
            // The footer must contain a size of 28 half-points, which is 14 pt.
            TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(nodes, "w:sz", "w:val", "28");
            List<TORSALIONode> torsalioNodes = TORSALIONodeHelper.SearchNodesByName(nodes, "w:t");
            TORSALIONode space1 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes, "w:t", "xml:space", "preserve");
            string ReUnionS = null;
            int num = 0;
            // Dashes are counted only when the footer has more than one text node; a footer with a
            // single w:t leaves num at 0 and fails.
            if (torsalioNodes.Count > 1)
            {
                for (int j = 0; j < torsalioNodes.Count; j++)
                {
                    // Spaces are removed before comparing, so "- " and " -" both count as a dash.
                    // Example: text nodes "- ", "3", " -" give num 2.
                    ReUnionS = torsalioNodes[j].value.Replace(" ", "");
                    if (ReUnionS == "-")
                        num = num + 1;
                }
            }


            // Passing needs no w:jc in that first paragraph, no w:ascii attribute, a 28 half-point
            // size and exactly two dash-only text nodes.
            if (nodess != null || font != null || size == null || num != 2)
            {
                finalResult.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Checks that a header paragraph exists, that it has no explicit justification, and the
        /// fonts and size of header1.xml, adding up to three -10 entries.
        /// </summary>
        private static List<ResultInfo> a12c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //檢查頁首是否存在座號與姓名
            string FilePath = "";
            FilePath = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            // SearchHeaderNode is given only an element name; the first w:p it returns is the
            // paragraph checked for justification.
            TORSALIONode paragraph = TORSALIONodeHelper.SearchHeaderNode("w:p");
            if (paragraph == null)
            {
                finalResult.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10));
            }


            //檢查頁首是否靠左
            TORSALIONode justif = TORSALIONodeHelper.SearchNodeByName(paragraph, "w:jc");
            // Left is the default, so any w:jc in the header paragraph is counted as a failure,
            // even a w:jc whose value is left.
            if (justif != null)
            {
                finalResult.Add(new ResultInfo("未將頁首以靠左方式，輸入「您的座號」及「您的姓名」", -10));
            }

            //設定檢查頁首字型、字體大小
            string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
            // Only header1.xml is read, so fonts set only in other header parts are not seen.
            string[] headers = Directory.GetFiles(TmpDir + "word", "header1.xml");
            if (headers.Length >= 1)
            {
                TORSALIONode torsalioNode1 = TORSALIONodeHelper.getNode(headers[0], "w:hdr");
                TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNode1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute font1 = TORSALIONodeHelper.SearchAttrByAttrName(torsalioNode1, "w:rFonts", "w:hAnsi");
                TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNode1, "w:sz", "w:val", "28");
                // The header must name the East Asian font, set no w:hAnsi font and use 28
                // half-points (14 pt); a header1.xml that is missing fails with the same message.
                if (font == null || font1 != null || size == null)
                {
                    finalResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                finalResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Needs at least 60 paragraphs; it then checks that both figure captions exist and how
        /// their size, italics and East Asian font are set, either in the caption style or on each
        /// caption's last run.
        /// </summary>
        private static List<ResultInfo> a12c0106(TORSALIONode rootNode)
        {
            string FilePath = "";
            FilePath = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();

            List<ResultInfo> finalResult = new List<ResultInfo>();

            //判斷文件轉檔後之總頁數是否與修改前相同
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Fewer than 60 paragraphs get one combined -10 entry, and no caption check runs.
            if (paragraph.Count >= 60)
            {
                //判斷圖片標號是否存在
                int chk = 0;
                // Reading paragraph[c - 1] makes this loop cover indexes 49 to Count - 2.
                for (int c = 50; c < paragraph.Count; c++)
                {
                    // Each caption text is matched with Contains, so a paragraph holding extra
                    // text around a caption still counts.
                    string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[c - 1]);
                    if (paragraphText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        chk++;
                    }
                    else if (paragraphText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                    {
                        chk++;
                    }
                }
                // Exactly two matches are required; a caption that appears twice in that range
                // also changes the count.
                if (chk != 2)
                {
                    finalResult.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }

                //判斷圖片標號字型格式、斜體、字體大小是否符合要求
                string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
                string[] fileStyles = Directory.GetFiles(TmpDir + "word", "styles.xml");
                TORSALIONode rootNodes = TORSALIONodeHelper.getNode(fileStyles[0], "w:styles");

                // The caption style is looked up by the literal styleId a4, and its font, w:i and
                // w:sz are read.
                TORSALIONode torsalioNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "a4");
                TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNode1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode italic = TORSALIONodeHelper.SearchNodeByName(torsalioNode1, "w:i");
                TORSALIONode size = TORSALIONodeHelper.SearchNodeByName(torsalioNode1, "w:sz");

                TORSALIONode fonts = null;
                TORSALIONode italics = null;
                TORSALIONode sizes = null;
                TORSALIONode fonts1 = null;
                TORSALIONode italics1 = null;
                TORSALIONode sizes1 = null;
                if (paragraph.Count >= 60)
                {
                    // This second scan reads paragraph[c] for indexes 50 to Count - 1, and for
                    // each caption keeps the properties of its last w:r run.
                    for (int c = 50; c < paragraph.Count; c++)
                    {
                        string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[c]);
                        if (paragraphText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            //擷取最後一個文字，檢查其字型、字體大小
                            List<TORSALIONode> NodeRun = TORSALIONodeHelper.SearchNodesByName(paragraph[c], "w:r");
                            // Only the last run is inspected, so formatting on earlier runs of the
                            // caption does not affect the result.
                            int length = NodeRun.Count;
                            fonts = TORSALIONodeHelper.SearchNodeByAttrVal(NodeRun[length - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            sizes = TORSALIONodeHelper.SearchNodeByName(NodeRun[length - 1], "w:sz");
                        }
                        else if (paragraphText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            //擷取最後一個文字，檢查其字型、是否為斜體、字體大小
                            List<TORSALIONode> NodeRun = TORSALIONodeHelper.SearchNodesByName(paragraph[c], "w:r");
                            int length = NodeRun.Count;
                            fonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(NodeRun[length - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            italics1 = TORSALIONodeHelper.SearchNodeByName(NodeRun[length - 1], "w:i");
                            sizes1 = TORSALIONodeHelper.SearchNodeByName(NodeRun[length - 1], "w:sz");
                        }
                    }
                }
                // chk1 counts rule groups that fail; any nonzero value adds the single formatting
                // message.
                int chk1 = 0;
                if (font == null)
                {
                    // The East Asian font fails only when the style lacks it and at least one
                    // caption's last run also lacks it.
                    if (fonts == null || fonts1 == null)
                    {
                        chk1++;
                    }
                }

                // When the style sets w:i, italics on the second caption's last run counts as a
                // failure.
                if (italic != null)
                {
                    if (italics != null || italics1 != null)
                    {
                        chk1++;
                    }
                }
                // Any explicit size, whether on the style or on either caption's last run, fails
                // the size rule.
                if (size != null || sizes != null || sizes1 != null)
                {
                    chk1++;
                }
                if (chk1 != 0)
                {
                    finalResult.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }
            }
            else
            {
                // This combined message covers both the caption numbering and the caption
                // formatting.
                finalResult.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Checks table-of-contents formatting in five parts: font effects on the word ranking,
        /// entry counts before the body, fonts of the TOC and figure-list entries, level-1 entries
        /// and level-2 plus figure entries. Each part adds at most one -10 entry.
        /// </summary>
        private static List<ResultInfo> a12c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //判斷取消勾選字體效果
            List<TORSALIONode> sttacnode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool Stylecheck = false;
            // Runs before index 120 are skipped; Stylecheck becomes true only if the first run
            // from there that contains ranking has a w:rFonts element.
            for (int i = 120; i < sttacnode.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(sttacnode[i]);
                if (text.Contains("ranking"))
                {
                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(sttacnode[i], "w:rFonts");
                    // The loop stops at the first ranking run, whether or not it carries fonts.
                    if (node != null)
                        Stylecheck = true;
                    break;
                }
            }

            int chk1 = 0;
            // Runs 120 to 299 are read by index, stopping early at the last run.
            for (int i = 120; i < 300 && i < sttacnode.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(sttacnode[i]);
                // Upper-case text in runs 120 to 299 means the letters were typed or stored in
                // capitals, which counts as an applied effect and ends the scan.
                if (text.Contains("PECTRUM") || text.Contains("RANKING"))
                {
                    chk1++;
                    break;
                }
                // Only the first lower-case ranking run in the range is judged; the break at the
                // end of this block ends the loop.
                if (text.Contains("ranking"))
                {
                    var rFonts = TORSALIONodeHelper.SearchNodesByName(sttacnode[i], "w:rFonts");
                    var caps = TORSALIONodeHelper.SearchNodesByName(sttacnode[i], "w:caps");
                    var smallCaps = TORSALIONodeHelper.SearchNodesByName(sttacnode[i], "w:smallCaps");
                    // With fonts present on the ranking run, both the capitals effects and the
                    // font attributes on this run are judged.
                    if (Stylecheck == true)
                    {
                        int num1 = 0;
                        // num1 becomes 1 when the first w:rFonts has exactly two attributes and
                        // the first is w:ascii.
                        if (rFonts != null)
                            if ((rFonts[0].attributes.Count == 2) && (rFonts[0].attributes[0].name == "w:ascii"))
                                num1 = num1 + 1;
                        // A capitals element, or that font pattern, routes to the stricter branch
                        // below.
                        if (caps.Count > 0 || smallCaps.Count > 0 || num1 != 0)
                        {
                            // A w:caps or w:smallCaps with w:val 0 switches the effect off
                            // explicitly, so only the fonts are then judged; a capitals element
                            // without val 0 fails straight away.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The fonts pass if w:rFonts has exactly the two attributes
                                // eastAsia set to the East Asian font and cs set to the Latin
                                // font, or if w:ascii names the Latin font. Example: eastAsia and
                                // cs set as required gives no count.
                                if (!((rFonts[0].attributes.Count == 2) && (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:eastAsia", "標楷體") != null && (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:cs", "Times New Roman") != null))))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        chk1 = chk1 + 1;
                                    }
                                }
                            }
                            else
                                chk1++;
                        }
                        else
                        {
                            if (!((rFonts[0].attributes.Count == 2) && (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:eastAsia", "標楷體") != null && (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:cs", "Times New Roman") != null))))
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    chk1 = chk1 + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without fonts on the first ranking run, only capitals effects are
                        // judged, and they pass only when one of them is set to val 0.
                        if (caps.Count > 0 || smallCaps.Count > 0)
                        {
                            // A run holding w:caps without val 0 and no smallCaps val 0 counts one
                            // failure.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:caps", "w:val", "0") == null && TORSALIONodeHelper.SearchNodeByAttrVal(sttacnode[i], "w:smallCaps", "w:val", "0") == null)
                                chk1++;
                        }
                    }
                    break;
                }
            }
            if (chk1 != 0)
            {
                finalResult.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }

            //判斷目錄頁內容是否有大於等於原始目錄頁內容
            int AddSrItem1 = 0;
            int AddSrItem2 = 0;
            // Runs are scanned from the start up to the first run containing 近年, which opens the
            // body text, so only the cover and contents are counted.
            for (int i = 0; i < sttacnode.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(sttacnode[i]);
                // Runs are counted rather than paragraphs, so a title split over several runs can
                // add more than one.
                if (text.Contains("近年"))
                {
                    break;
                }
                if (text.Contains("前言"))
                {
                    AddSrItem1++;
                }
                else if (text.Contains("月報"))
                {
                    AddSrItem2++;
                }
            }
            // At least two 前言 runs and one 月報 run are needed. Example: counts 1 and 0 give the
            // combined message, and counts 2 and 0 give only the figure-list message.
            if (AddSrItem1 < 2 && AddSrItem2 < 1)
            {
                finalResult.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (AddSrItem1 < 2)
            {
                finalResult.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (AddSrItem2 < 1)
            {
                finalResult.Add(new ResultInfo("圖目錄未製作完整", -10));
            }

            //修改目錄第一層標題格式為「壹」、「貳」、…等
            //修改目錄第二層標題格式為「一」、「二」、…等
            //修改圖目錄格式為「圖1」、「圖2」、…等
            string FilePath = "";
            FilePath = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();

            // Same temp folder rule as the other checks; word\styles.xml must exist there.
            string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
            string[] fileStyles = Directory.GetFiles(TmpDir + "word", "styles.xml");
            TORSALIONode rootNodes = TORSALIONodeHelper.getNode(fileStyles[0], "w:styles");
            int chkk = 0;

            int chk12 = 0;
            int chk13 = 0;
            int chk14 = 0;
            // Styles are found by w:name, and ParentNode lifts the match from the w:name element
            // to its w:style.
            TORSALIONode torsalioNodetoc1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "toc 1");
            if (torsalioNodetoc1 != null)
            {
                // The style passes only if it names the East Asian font and sets no w:ascii font;
                // a missing style fails as well.
                torsalioNodetoc1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode font1 = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNodetoc1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute font11 = TORSALIONodeHelper.SearchAttrByAttrName(torsalioNodetoc1, "w:rFonts", "w:ascii");
                if (font1 == null || font11 != null)
                {
                    chk12++;
                }
            }
            else
            {
                chk12++;
            }
            TORSALIONode torsalioNodetoc2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "toc 2");
            if (torsalioNodetoc2 != null)
            {
                torsalioNodetoc2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode font2 = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNodetoc2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute font21 = TORSALIONodeHelper.SearchAttrByAttrName(torsalioNodetoc2, "w:rFonts", "w:ascii");
                if (font2 == null || font21 != null)
                {
                    chk13++;
                }
            }
            else
            {
                chk13++;
            }
            // The figure-list style is taken by styleId af1; it has no missing-style branch like
            // the two TOC styles above.
            TORSALIONode torsalioNi = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "af1");
            TORSALIONode foni = TORSALIONodeHelper.SearchNodeByAttrVal(torsalioNi, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute fontni = TORSALIONodeHelper.SearchAttrByAttrName(torsalioNi, "w:rFonts", "w:ascii");
            if (foni == null || fontni != null)
            {
                chk14++;
            }

            //樣式未設定時，改檢查目錄內各項目之字型
            int chk141 = 0;
            int chk151 = 0;
            int chk161 = 0;
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Paragraphs 2 to 29 are read by index, so the document must have at least 30
            // paragraphs.
            for (int i = 2; i < 30; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                if (paragraphText.Contains("壹、前言"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (font == null || cs == null)
                    {
                        chk141++;
                    }
                }
                else if (paragraphText.Contains("貳、無線區域網路"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (font == null || cs == null)
                    {
                        chk141++;
                    }
                }
            }
            for (int i = 2; i < 30; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                if (paragraphText.Contains("一、傳統網路書店"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (font == null || cs == null)
                    {
                        chk151++;
                    }
                }
                else if (paragraphText.Contains("二、無線電波"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode cs = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (font == null || cs == null)
                    {
                        chk151++;
                    }
                }
            }
            // Figure entries are looked for only in paragraphs 15 to 25, matching caption text
            // followed directly by the character 3.
            for (int i = 15; i <= 25; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                if (paragraphText.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (font == null)
                    {
                        chk161++;
                    }
                }
                else if (paragraphText.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]3"))
                {
                    TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (font == null)
                    {
                        chk161++;
                    }
                }
            }

            //判斷目錄及圖目錄標題是否存在
            int tocTitle = 0;
            // tocTitle must come out at exactly 2; more or fewer paragraphs containing 目錄 in
            // indexes 1 to 24 fail.
            for (int i = 1; i < 25; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                if (paragraphText.Contains("目錄"))
                {
                    tocTitle++;
                }
                else if (paragraphText.Contains("圖目錄"))
                {
                    tocTitle++;
                }
            }

            // A style failure counts only when the paragraph-level check for the same entries also
            // fails. Example: toc 1 lacks the font but both level-1 entries carry it, so chkk
            // stays 0.
            if (chk12 != 0)
            {
                if (chk141 != 0)
                    chkk++;
            }
            if (chk13 != 0)
            {
                if (chk151 != 0)
                    chkk++;
            }
            if (chk14 != 0)
            {
                if (chk161 != 0)
                    chkk++;
            }
            // The TOC and figure-list message is added for any counted style failure, or when the
            // title count is not 2.
            if (chkk != 0 || tocTitle != 2)
            {
                finalResult.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }

            //檢查目錄第一層標題格式及字體大小
            int chkLevel1 = 0;
            List<TORSALIONode> paragraphs = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool title1 = false;
            bool title2 = false;
            // The scan stops as soon as both level-1 titles have been seen anywhere in the
            // document.
            for (int i = 0; i < paragraphs.Count; i++)
            {
                if (title1 & title2)
                {
                    break;
                }
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraphs[i]);
                if (paragraphText.Contains("壹、前言"))
                {
                    title1 = true;
                }
                else if (paragraphText.Contains("貳、無線區域網路"))
                {
                    title2 = true;
                }
            }
            // The level-1 size is read from the style with literal styleId 13 and must be 32
            // half-points (16 pt).
            TORSALIONode toc1Style = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "13");
            TORSALIONode toc1Size = TORSALIONodeHelper.SearchNodeByAttrVal(toc1Style, "w:sz", "w:val", "32");
            // The fallback reads paragraphs 4 and 8 by fixed index and needs both to carry the 16
            // pt size.
            TORSALIONode size4 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[4], "w:sz", "w:val", "32");
            TORSALIONode size8 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[8], "w:sz", "w:val", "32");
            // The size fails only if the style lacks it and either fixed paragraph lacks it;
            // missing titles fail independently.
            if (toc1Size == null)
            {
                if (size4 == null || size8 == null)
                {
                    chkLevel1++;
                }
            }
            if (!title1 || !title2)
            {
                chkLevel1++;
            }
            if (chkLevel1 != 0)
            {
                finalResult.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }

            //檢查目錄第二層標題縮排、格式及字體大小，以及圖目錄格式
            int chkLevel2 = 0;
            // The level-2 style is read by literal styleId 23.
            TORSALIONode toc2Style = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "23");
            // w:left 640 is in twentieths of a point, so 640 / 20 = 32 pt of indent; this has no
            // paragraph-level fallback.
            TORSALIONode indent = TORSALIONodeHelper.SearchNodeByAttrVal(toc2Style, "w:ind", "w:left", "640");
            if (indent == null)
            {
                chkLevel2++;
            }
            bool subTitle1 = false;
            bool subTitle2 = false;
            bool subTitle3 = false;
            for (int i = 0; i < paragraphs.Count; i++)
            {
                if (subTitle1 & subTitle2 & subTitle3)
                {
                    break;
                }
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraphs[i]);
                if (paragraphText.Contains("一、傳統網路書店"))
                {
                    subTitle1 = true;
                }
                else if (paragraphText.Contains("二、無線電波"))
                {
                    subTitle2 = true;
                }
                else if (paragraphText.Contains("三、傳送技術"))
                {
                    subTitle3 = true;
                }
            }
            // All three level-2 titles must be present somewhere in the document.
            if (!(subTitle1 && subTitle2) || !subTitle3)
            {
                chkLevel2++;
            }
            // As at level 1, the 28 half-point (14 pt) size can come from the style or from both
            // paragraphs 5 and 6.
            TORSALIONode toc2Size = TORSALIONodeHelper.SearchNodeByAttrVal(toc2Style, "w:sz", "w:val", "28");
            TORSALIONode size5 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[5], "w:sz", "w:val", "28");
            TORSALIONode size6 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[6], "w:sz", "w:val", "28");
            if (toc2Size == null)
            {
                if (size5 == null || size6 == null)
                {
                    chkLevel2++;
                }
            }
            bool figure1 = false;
            bool figure2 = false;
            // Only paragraphs 21 and 22 are read, so the figure entries must sit at exactly those
            // indexes.
            for (int i = 21; i < 23; i++)
            {
                if (figure1 & figure2)
                {
                    break;
                }
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraphs[i]);
                if (paragraphText.Contains("圖 1："))
                {
                    figure1 = true;
                }
                else if (paragraphText.Contains("圖 2："))
                {
                    figure2 = true;
                }
            }
            if (!figure1 || !figure2)
            {
                chkLevel2++;
            }
            // Style af1 is read again; if it sets any w:sz, paragraphs 19 and 20 must both carry
            // 24 half-points (12 pt).
            TORSALIONode figureStyle = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "af1");
            TORSALIONode figureSize = TORSALIONodeHelper.SearchNodeByName(figureStyle, "w:sz");
            TORSALIONode size19 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[19], "w:sz", "w:val", "24");
            TORSALIONode size20 = TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[20], "w:sz", "w:val", "24");
            // With no w:sz in that style, the 12 pt paragraph check is skipped.
            if (figureSize != null)
            {
                if (size19 == null || size20 == null)
                {
                    chkLevel2++;
                }
            }
            if (chkLevel2 != 0)
            {
                finalResult.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            return finalResult;
        }

        /// <summary>
        /// Checks that the body text is unchanged, checks heading and preformatted styles with a
        /// per-paragraph font fallback, and then adds two font results for each of 20 body
        /// paragraphs.
        /// </summary>
        private static List<ResultInfo> a12c0108(TORSALIONode rootNode)
        {
            string FilePath = "";
            FilePath = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<TORSALIONode> paragraph = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //判斷本文內容是否被增加或刪減
            int chk = 0;
            // The 20 expected body paragraphs; each must still be found in the document.
            string[] subTitles = new string[]
            {
                "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。",
                "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。",
                "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。",
                "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。",
                "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。不管無線電或是紅外線，它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變(Modulation)。",
                "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。",
                "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。",
                "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。",
                "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。",
                "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。",
                "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。",
                "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。",
                "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：",
                "ATM Forum。",
                "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。",
                "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。",
                "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。",
                "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。",
                "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。",
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。"
            };
            // chk only records whether any text was missing, not how many.
            foreach (string subTitle in subTitles)
            {
                // SearchSubTitle is given a one-element array holding the full paragraph text.
                if (TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { subTitle }) == null)
                {
                    chk = 1;
                }
            }

            //判斷標題及預設格式之字型與字體大小
            string TmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FilePath) + "\\";
            // styles.xml is read from the same MD5-named temp folder as in the other checks.
            string[] fileStyles = Directory.GetFiles(TmpDir + "word", "styles.xml");
            TORSALIONode rootNodes = TORSALIONodeHelper.getNode(fileStyles[0], "w:styles");
            int chk1 = 0;

            // A missing heading style leaves the node null and counts as a style failure.
            TORSALIONode heading1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "heading 1");
            if (heading1 != null) heading1 = heading1.ParentNode;
            TORSALIONode font1 = TORSALIONodeHelper.SearchNodeByAttrVal(heading1, "w:rFonts", "w:eastAsia", "標楷體");
            // Heading 1 needs the East Asian font and 32 half-points (16 pt); heading 2 below
            // needs 28 (14 pt).
            TORSALIONode size1 = TORSALIONodeHelper.SearchNodeByAttrVal(heading1, "w:sz", "w:val", "32");
            if (font1 == null || size1 == null)
            {
                chk1++;
            }
            TORSALIONode heading2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:name", "w:val", "heading 2");
            if (heading2 != null) heading2 = heading2.ParentNode;
            TORSALIONode font2 = TORSALIONodeHelper.SearchNodeByAttrVal(heading2, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode size2 = TORSALIONodeHelper.SearchNodeByAttrVal(heading2, "w:sz", "w:val", "28");
            if (font2 == null || size2 == null)
            {
                chk1++;
            }
            // The PreformattedText style must name its East Asian font 細明體 and use 20 half-points
            // (10 pt).
            TORSALIONode cap = TORSALIONodeHelper.SearchNodeByAttrVal(rootNodes, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode fontcap = TORSALIONodeHelper.SearchNodeByAttrVal(cap, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(cap, "w:sz", "w:val", "20");
            if (fontcap == null || size == null)
            {
                chk1++;
            }

            //樣式未設定時，改檢查各段落之字型
            int chk16 = 0;
            TORSALIONode torsalioAAA = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // Paragraphs from index 24 onward are scanned, past the contents pages; headings,
            // subtitles and the opening words of body paragraphs must each carry the East Asian
            // font directly.
            for (int i = 24; i < paragraph.Count; i++)
            {
                string paragraphText = TORSALIONodeHelper.getNodeText(paragraph[i]);
                // Each matching paragraph without the font adds one to chk16; the three branches
                // apply the same test to different text sets.
                if (paragraphText.Contains("壹、前言") || paragraphText.Contains("貳、無線區域網路") || paragraphText.Contains("参、電子商務") || paragraphText.Contains("肆、防火牆") || paragraphText.Contains("伍、瀏覽器安全") || paragraphText.Contains("陸、電視數據機") || paragraphText.Contains("柒、程式語言趨向") || paragraphText.Contains("捌、電信服務"))
                {
                    TORSALIONode sttacnodefont = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sttacnodefont == null)
                        chk16++;
                }
                else if (paragraphText.Contains("一、傳統網路書店") || paragraphText.Contains("二、無線電波") || paragraphText.Contains("三、傳送技術") || paragraphText.Contains("一、電子商務重要因素") || paragraphText.Contains("二、寬頻服務"))
                {
                    TORSALIONode sttacnodefont = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sttacnodefont == null)
                        chk16++;
                }
                else if (paragraphText.Contains("近年來") || paragraphText.Contains("傳統圖書業") || paragraphText.Contains("相對於無線") || paragraphText.Contains("故針對") || paragraphText.Contains("目前無線區域") || paragraphText.Contains("以電子商務") || paragraphText.Contains("現階段"))
                {
                    TORSALIONode sttacnodefont = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sttacnodefont == null)
                        chk16++;
                }
            }

            // A style failure stands only when the paragraph fallback also fails, so correct
            // direct formatting cancels a failing style.
            if (chk1 != 0)
            {
                if (chk16 != 0)
                    chk1 = 1;
                else
                    chk1 = 0;
            }
            // Missing text and style failures share one -10 message.
            if (chk != 0 || chk1 != 0)
            {
                finalResult.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }

            //檢查各段落中文及英文字型
            string[] paragraphTexts = new string[]
            {
                "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。",
                "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。",
                "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。",
                "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。",
                "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。",
                "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。",
                "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。",
                "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。",
                "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。",
                "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。",
                "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。",
                "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。",
                "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：",
                "ATM Forum。",
                "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。",
                "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。",
                "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。",
                "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。",
                "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。",
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。"
            };
            // Two entries are added for every text, whatever checkParagraphFont returns, so the
            // list ends with 40 or 41 entries.
            foreach (string paragraphText in paragraphTexts)
            {
                // Each call passes the text, the font attribute, the expected font, 12 and the -10
                // score; the first call checks eastAsia and the second checks ascii.
                finalResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, paragraphText, "w:eastAsia", "標楷體", 12, -10));
                finalResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, paragraphText, "w:ascii", "Times New Roman", 12, -10));
            }

            return finalResult;
        }

        /// <summary>
        /// Always returns exactly one entry with a score of 0, stating that printing is not checked
        /// by the system.
        /// </summary>
        private static List<ResultInfo> a12c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> finalResult = new List<ResultInfo>();

            //列印
            PrintDocument pdoc = new PrintDocument();

            //結果
            finalResult.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));

            // The single zero-score entry is returned whatever document is passed.
            return finalResult;
        }
    }
}
