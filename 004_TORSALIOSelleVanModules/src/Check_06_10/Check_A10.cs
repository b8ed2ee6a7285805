/*
 * Grades a word-processing document's OOXML tree against one fixed reference exercise, one rubric
 * item per question ID. Check lowercases the ID and sends it to one private method. Each method
 * searches the body tree with TORSALIONodeHelper, and some also load styles.xml, header or footer
 * parts from the temp folder keyed by the MD5 of TORSALIONodeHelper.DocFileName. Each method
 * returns ResultInfo entries, each a message with a score change, usually -10 per failed item, and
 * an empty list when the item passes. DocFileName must be set and the package unpacked under that
 * folder before Check is called; MergeNode is never read.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.Web;
using TORSALIO.Buffer;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Stateless grader with one public entry point. Every rubric method builds and returns a new
    /// list, so calls share no state except TORSALIONodeHelper.DocFileName and the unpacked files
    /// on disk.
    /// </summary>
    public class Check_A10
    {
        /// <summary>
        /// IDs are matched after ToLower, so "A10C01-02" and "a10c01-02" both reach the same
        /// method. An unknown ID falls to default and returns the empty list created first, which
        /// reads as "no deductions". A null ID throws from ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> stepResult = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "a10c01-02":
                    stepResult = a10c0102(StartNode);
                    break;
                case "a10c01-03":
                    stepResult = a10c0103(StartNode);
                    break;
                case "a10c01-04":
                    stepResult = a10c0104(StartNode);
                    break;
                case "a10c01-05":
                    stepResult = a10c0105(StartNode);
                    break;
                case "a10c01-06":
                    stepResult = a10c0106(StartNode);
                    break;
                case "a10c01-07":
                    stepResult = a10c0107(StartNode);
                    break;
                case "a10c01-08":
                    stepResult = a10c0108(StartNode);
                    break;
                case "a10c01-09":
                    stepResult = a10c0109(StartNode);
                    break;

                default:
                    break;

            }

            return stepResult;
        }
        /// <summary>
        /// Requires at least 60 paragraphs before it looks for a cover page. For 60 or more, it
        /// deducts only when no w:lastRenderedPageBreak element exists anywhere under the root.
        /// Example: a 59-paragraph document gets -10 whatever its page breaks are, and a
        /// 70-paragraph document with one rendered break passes.
        /// </summary>
        static List<ResultInfo> a10c0102(TORSALIONode rootNode) //是否自行製作封面頁
        {
            List<ResultInfo> stepResult = new List<ResultInfo>();
            // All w:p elements under the root, in document order. The count alone is used here as
            // a sign that the full reference text is present.
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int pCount = pNodes.Count;
            if (pNodes.Count >= 60)
            {
                List<TORSALIONode> pageBreak = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // A null or empty search result means no rendered page breaks, which is deducted.
                if (pageBreak == null || pageBreak.Count == 0)
                {
                    stepResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            }
            else
            {
                stepResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }

            return stepResult;
        }
        /// <summary>
        /// Passes only when two paragraphs among indexes 1 to 24 are counted as titles and
        /// sameNodes1 ends at exactly 2. A title counts as formatted when any one of three
        /// properties is present: centre alignment, the expected eastAsia font, or size 32. When
        /// exactly one of the two titles is formatted, styles.xml can supply the second point.
        /// </summary>
        static List<ResultInfo> a10c0103(TORSALIONode rootNode) //目錄及圖目錄
        {
            List<ResultInfo> stepResult = new List<ResultInfo>();
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            //1.目錄為置中對齊，字型為「標楷體」，字體大小為16點
            //2.圖目錄為置中對齊，字型為「標楷體」，字體大小為16點
            int sameNodes1 = 0;
            int titleNodes = 0;
            // Only paragraphs 1 to 24 are scanned for the two titles, which assumes the contents
            // page sits near the top. A shorter document is scanned to its end.
            for (int i = 1; i < 25 && i < pNodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(pNodes[i]);
                // Contains is a substring test, so a longer paragraph that includes the title word
                // is also counted. Each match adds to titleNodes whether or not its formatting
                // matches.
                if (text.Contains("目錄"))
                {
                    titleNodes++;
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:jc", "w:val", "center");
                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    // w:sz is in half-points, so "32" is 16 pt, the size the rubric asks for. The
                    // three lookups are OR-ed, so one matching property is enough to count the
                    // title as formatted.
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:sz", "w:val", "32");
                    if (jcNode != null || rFontsNode != null || szNode != null)
                    {
                        sameNodes1++;
                    }
                }
                else if (text.Contains("圖目錄"))
                {
                    titleNodes++;
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:jc", "w:val", "center");
                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:sz", "w:val", "32");
                    if (jcNode != null || rFontsNode != null || szNode != null)
                    {
                        sameNodes1++;
                    }
                }
            }
            // Fallback path: two titles with only one of them formatted directly can still pass if
            // the style with id "af1" meets the font test. Example: titleNodes 2 and sameNodes1 1,
            // and the style's rFonts has the eastAsia font, so sameNodes1 becomes 2 and no
            // deduction is made.
            if (sameNodes1 == 1 && titleNodes == 2)
            {
                string fileName = "";//檔名為strFileName
                fileName = TORSALIONodeHelper.DocFileName;
                BufferManager clsBufferManager = new BufferManager();
                // Temp folder layout used by every method here: module temp dir, then the MD5 of
                // the document file name, then a backslash, with the unpacked package under it.
                // GetFiles with an exact name returns zero or one path, and index 0 expects
                // styles.xml to exist.
                string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName) + "\\";
                string[] stylesXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesXmlFiles[0], "w:styles");
                TORSALIONode styleNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
                TORSALIONode rFonts = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rFonts1 = TORSALIONodeHelper.SearchAttrByAttrName(styleNode, "w:rFonts", "w:ascii");
                // Adds the second point when the style has the eastAsia font, or when it sets no
                // explicit ascii font at all.
                if (rFonts != null || rFonts1 == null)
                {
                    sameNodes1++;
                }
            }
            // Both counts must be exact. Example: three title paragraphs give titleNodes 3 and a
            // deduction even if all three are formatted.
            if (sameNodes1 != 2 || titleNodes != 2)
            {
                stepResult.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return stepResult;
        }
        /// <summary>
        /// Checks page numbering in three independent steps, each of which can add its own -10: the
        /// number of footer parts, a roman-numeral section inside the body paragraphs, and the
        /// final section plus the first footer's alignment, font and size. Up to four deductions
        /// are possible in one call.
        /// </summary>
        static List<ResultInfo> a10c0104(TORSALIONode rootNode) //頁碼設定
        {
            string fileName = "";//檔名為strFileName
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager clsBufferManager = new BufferManager();
            List<ResultInfo> stepResult = new List<ResultInfo>();
            string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName) + "\\";
            // Wildcard search for every footer part in the unpacked word folder. The count is used
            // on its own at the next step, and the first path found is read later.
            string[] footerXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "footer*.xml");
            // More than five footer parts is taken as the cover page carrying a page number.
            // Example: six footer files give the "cover page without page number" deduction; five
            // or fewer pass this step.
            if (footerXmlFiles.Length > 5)
            {
                stepResult.Add(new ResultInfo("封面頁不加頁碼", -10));
            }
            //封面頁不加頁碼
            //目錄「頁碼」格式為「I, II, III…」，置於頁尾置中
            //本文內容「頁碼」為「1, 2, 3…」，置於頁尾置中
            //所有「頁碼」字型設定為「Times New Roman」，字體大小設定為 14 點
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode t1 = null;
            // Section breaks inside the body are stored in paragraph properties, so the loop looks
            // for a w:pgNumType whose fmt is upperRoman from paragraph 20 onward. It stops at the
            // first hit. With 20 or fewer paragraphs the loop never runs, t1 stays null and the
            // deduction follows.
            for (int i = 20; i < pNodes.Count; i++)
            {
                t1 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (t1 != null)
                {
                    break;
                }
            }
            if (t1 == null)
            {
                stepResult.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)", -10));
            }

            // A root with fewer than 65 children is treated as lacking the body section and is
            // deducted directly.
            if (rootNode.subnodes.Count >= 65) // 設定本文頁碼格式起頭前ㄧ頁要如下
            {
                // Reads the root's last child, the body's section properties.
                TORSALIONode first_1 = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode t5 = TORSALIONodeHelper.SearchNodeByName(first_1, "w:pgNumType");
                TORSALIOAttribute t51 = TORSALIONodeHelper.SearchAttrByAttrName(first_1, "w:pgNumType", "w:fmt");
                // Under OOXML, a pgNumType with no fmt attribute uses decimal numbering. So the
                // final section passes only when its pgNumType has no fmt attribute, and any
                // explicit fmt value is deducted here.
                if (t51 != null)
                {
                    stepResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
                }
            }
            else
            {
                stepResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }

            TORSALIONode t3 = null;
            TORSALIONode t4 = null;
            // The footer is examined only when there are at least two footer parts. Otherwise t4
            // stays null and the combined check below deducts.
            if (footerXmlFiles.Length > 1)
            {
                t3 = TORSALIONodeHelper.getNode(footerXmlFiles[0], "w:ftr");
                List<TORSALIONode> pPrs = TORSALIONodeHelper.SearchNodesByName(t3, "w:pPr");
                // Only the first w:pPr in the first listed footer is tested for centre alignment,
                // so the page-number paragraph is expected to come first in that part.
                t4 = TORSALIONodeHelper.SearchNodeByAttrVal(pPrs[0], "w:jc", "w:val", "center");
            }
            TORSALIOAttribute rFonts2 = TORSALIONodeHelper.SearchAttrByAttrName(t3, "w:rFonts", "w:ascii");
            TORSALIONode rFontsTnr = TORSALIONodeHelper.SearchNodeByAttrVal(t3, "w:rFonts", "w:ascii", "Times New Roman");
            TORSALIONode sz = TORSALIONodeHelper.SearchNodeByAttrVal(t3, "w:sz", "w:val", "28");
            // Fails when the footer is not centred, when it sets an explicit ascii font other than
            // Times New Roman, or when size 28 (14 pt) is missing.
            if (t4 == null || (rFonts2 != null && rFontsTnr == null) || sz == null)
            {
                stepResult.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }
            return stepResult;
        }
        /// <summary>
        /// Two deductions are possible. The first comes from the header paragraph that
        /// SearchHeaderNode finds through a w:jc element, which must be centred and hold text. The
        /// second comes from header1.xml, which must set the eastAsia font, set no explicit hAnsi
        /// font, and have size 28, which is 14 pt.
        /// </summary>
        static List<ResultInfo> a10c0105(TORSALIONode rootNode) //每一頁頁首
        {
            string fileName = "";//檔名為strFileName
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager clsBufferManager = new BufferManager();
            List<ResultInfo> stepResult = new List<ResultInfo>();
            TORSALIONode sameNodes1 = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (sameNodes1 == null)
            {
                stepResult.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
            }
            else
            {
                // The centre value is searched under the found jc node's parent, not under the
                // whole header.
                TORSALIONode sameNode1 = sameNodes1.ParentNode;
                TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(sameNode1, "w:jc", "w:val", "center");
                TORSALIONode parentPNode = TORSALIONodeHelper.SearchParentNodeByName(sameNodes1, "w:p");
                // An empty or null text for the enclosing w:p means the seat number and name were
                // not typed, so the same deduction applies as for missing centring.
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(sameNodes1, "w:p"))) || jcNode == null)
                {
                    stepResult.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
                }
            }
            string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName) + "\\";
            // An exact file name, so only header1.xml is inspected even when other header parts
            // exist. If it is absent, the font item is deducted directly.
            string[] headerXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "header1.xml");
            if (headerXmlFiles.Length >= 1)
            {
                TORSALIONode headerNode = TORSALIONodeHelper.getNode(headerXmlFiles[0], "w:hdr");
                TORSALIONode rFonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(headerNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rFonts2 = TORSALIONodeHelper.SearchAttrByAttrName(headerNode, "w:rFonts", "w:hAnsi");
                TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerNode, "w:sz", "w:val", "28");
                // Any explicit hAnsi attribute fails, as does a missing eastAsia font or a missing
                // sz 28.
                if (rFonts1 == null || rFonts2 != null || szNode == null)
                {
                    stepResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                stepResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            return stepResult;
        }
        /// <summary>
        /// When there are fewer than 60 paragraphs, one combined deduction is made and the caption
        /// checks are skipped. Otherwise there are two separate items. First, both caption texts
        /// must be found. Second, caption formatting is compared with the style whose id is "a4"
        /// and with the last run of each caption paragraph.
        /// </summary>
        static List<ResultInfo> a10c0106(TORSALIONode rootNode) //圖片標號
        {
            List<ResultInfo> stepResult = new List<ResultInfo>();
            string fileName = "";//檔名為strFileName
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager clsBufferManager = new BufferManager();
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (pNodes.Count < 60)
            {
                stepResult.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            else
            {
                //1.每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」
                int sameNodes1 = 0;
                // Loop starts at index 50 but tests the paragraph before i, so paragraphs 49
                // through Count-2 are scanned for caption text.
                for (int i = 50; i < pNodes.Count; i++) //因為第一張圖片在50段附近
                {
                    string text = TORSALIONodeHelper.getNodeText(pNodes[i - 1]);
                    // Caption text is matched with a space between "圖" and the number. Each
                    // caption adds 1, so exactly 2 means both were found once.
                    if (text.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        sameNodes1++;
                    }
                    else if (text.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        sameNodes1++;
                    }
                }
                // Zero, one, or a caption repeated so the count passes 2, all give the same
                // deduction.
                if (sameNodes1 != 2)
                {
                    stepResult.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }

                // 標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」
                string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName) + "\\";
                string[] stylesXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesXmlFiles[0], "w:styles");
                // Style id "a4" is looked up as it stands. Its eastAsia font, w:i and w:sz
                // children are the baseline the caption runs are compared against below.
                TORSALIONode styleNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "a4");
                TORSALIONode rFonts = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode iNode1 = TORSALIONodeHelper.SearchNodeByName(styleNode, "w:i");
                TORSALIONode szNode1 = TORSALIONodeHelper.SearchNodeByName(styleNode, "w:sz");

                TORSALIONode rFontsnode7 = null;
                TORSALIONode iNode7 = null;
                TORSALIONode szNode7 = null;
                TORSALIONode rFontsnode8 = null;
                TORSALIONode iNode8 = null;
                TORSALIONode szNode8 = null;
                if (pNodes.Count >= 60)
                {
                    // Second pass over the same range, now reading pNodes[i] itself, to take
                    // formatting from the last w:r of each caption paragraph. If a caption appears
                    // twice, the later paragraph's values overwrite the earlier ones.
                    for (int i = 50; i < pNodes.Count; i++)
                    {
                        string text = TORSALIONodeHelper.getNodeText(pNodes[i]);
                        {
                            if (text.Contains("圖 1：IEEE Spectrum ranking [1]"))
                            {

                                List<TORSALIONode> runNodes = TORSALIONodeHelper.SearchNodesByName(pNodes[i], "w:r");
                                // Holds the run count, so subtracting 1 gives the last run.
                                // Example: a caption split into 3 runs reads runNodes[2]. At least
                                // one run is expected, since the paragraph has caption text.
                                int runNodesFinalIndex = runNodes.Count;
                                rFontsnode7 = TORSALIONodeHelper.SearchNodeByAttrVal(runNodes[runNodesFinalIndex - 1], "w:rFonts", "w:eastAsia", "標楷體");
                                szNode7 = TORSALIONodeHelper.SearchNodeByName(runNodes[runNodesFinalIndex - 1], "w:sz");
                            }
                            else if (text.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                            {

                                List<TORSALIONode> runNodes = TORSALIONodeHelper.SearchNodesByName(pNodes[i], "w:r");
                                int runNodesFinalIndex = runNodes.Count;
                                rFontsnode8 = TORSALIONodeHelper.SearchNodeByAttrVal(runNodes[runNodesFinalIndex - 1], "w:rFonts", "w:eastAsia", "標楷體");
                                iNode8 = TORSALIONodeHelper.SearchNodeByName(runNodes[runNodesFinalIndex - 1], "w:i");
                                szNode8 = TORSALIONodeHelper.SearchNodeByName(runNodes[runNodesFinalIndex - 1], "w:sz");
                            }
                        }
                    }
                }
                // label counts formatting mismatches, and any nonzero total gives one deduction.
                int label = 0;
                // Font: the style lacks the eastAsia font and either caption's last run also lacks
                // it.
                if (rFonts == null)
                {
                    if (rFontsnode7 == null || rFontsnode8 == null)
                    {
                        label++;
                    }
                }
                // Italic: the style has w:i and either caption's last run also has w:i.
                if (iNode1 != null)
                {
                    if (iNode7 != null || iNode8 != null)
                    {
                        label++;
                    }

                }
                // Size: any explicit w:sz on the style or on either caption's last run counts as a
                // mismatch. Example: no sz in the style and none on the runs gives label 0 for
                // size.
                if (szNode1 != null || szNode7 != null || szNode8 != null)
                {
                    label++;
                }
                if (label != 0)
                {
                    stepResult.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }
            }
            return stepResult;
        }
        /// <summary>
        /// Runs six separate rubric items, each with its own counter and message. They are: font
        /// effects on a run containing "ranking"; completeness of the contents and figure lists;
        /// toc style and heading fonts together with the title count; level-one heading size;
        /// level-two indent, headings and figure entries; and the figure list size.
        /// </summary>
        static List<ResultInfo> a10c0107(TORSALIONode rootNode) //格式設定
        {
            List<ResultInfo> stepResult = new List<ResultInfo>();

            // Works on runs (w:r), not paragraphs, so the 120 and 300 bounds below are run
            // indexes.
            List<TORSALIONode> rNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool label = false;
            // Finds the first run at index 120 or later whose text contains "ranking". label
            // records whether that run carries its own w:rFonts, and that choice decides which
            // branch is used in the next loop.
            for (int i = 120; i < rNodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(rNodes[i]);
                if (text.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(rNodes[i], "w:rFonts") != null)
                    {
                        label = true;
                    }
                    break;
                }
            }
            //1.目錄及圖目錄的字型種類及字體大小需依照本文且不得變更
            //2.並請勿勾選任何字型效果
            int sameNodes1 = 0;
            // Indexes up to 299, stopping early at the end of the run list.
            for (int i = 120; i < 300 && i < rNodes.Count; i++) // 範圍從目錄開始到本文
            {
                string text = TORSALIONodeHelper.getNodeText(rNodes[i]);
                // An uppercase form in any run from index 120 to 299 counts as a font effect and
                // ends the scan at once with one failure.
                if (text.Contains("PECTRUM") || text.Contains("RANKING"))
                {
                    sameNodes1++;
                    break;
                }
                // Only the first lowercase "ranking" run is judged, because the break at the end
                // of this block leaves the loop after it.
                if (text.Contains("ranking"))
                {
                    List<TORSALIONode> sameNodes = TORSALIONodeHelper.SearchNodesByName(rNodes[i], "w:rFonts");
                    List<TORSALIONode> sameNodes2 = TORSALIONodeHelper.SearchNodesByName(rNodes[i], "w:caps");
                    List<TORSALIONode> smallCapsNodes = TORSALIONodeHelper.SearchNodesByName(rNodes[i], "w:smallCaps");

                    if (label == true)
                    {
                        int sameNodesCount = 0;
                        // sameNodesCount becomes 1 when the run's first rFonts has exactly two
                        // attributes and the first of them is ascii.
                        if (sameNodes != null && sameNodes[0].attributes.Count == 2)
                        {
                            if (sameNodes[0].attributes[0].name == "w:ascii")
                            {
                                sameNodesCount++;
                            }
                        }
                        // If caps, smallCaps or that ascii-first font is present, caps or
                        // smallCaps must be switched off explicitly with val "0" before the font
                        // test runs. Otherwise the branch fails.
                        if (sameNodes2.Count > 0 || smallCapsNodes.Count > 0 || sameNodesCount != 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                // Font test: two attributes that give the eastAsia font and a cs
                                // of Times New Roman pass. Otherwise an ascii of Times New Roman
                                // is required, and without it the counter grows.
                                if (sameNodes[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {

                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {

                                        sameNodes1++;
                                    }

                                }

                            }
                            else
                                sameNodes1++;

                        }
                        else
                        {

                            if (sameNodes[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {

                                    sameNodes1++;
                                }

                            }
                        }
                    }
                    else
                    {
                        // Without a run-level rFonts, only font effects matter: caps or smallCaps
                        // must be absent or set to val "0".
                        if (sameNodes2.Count > 0 || smallCapsNodes.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[i], "w:smallCaps", "w:val", "0") != null)
                            {

                            }
                            else
                                sameNodes1++;
                        }
                    }
                    break;
                }
            }
            if (sameNodes1 != 0)
            {
                stepResult.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            //3.本文內容及相對位置不得增加或刪減
            //4.邊界及相對位置不得調整
            //5.字型種類或字體大小不得變更
            int dText = 0;
            int fText = 0;
            #region 內文判斷
            // Counts runs containing the two keywords, in document order, up to the first run
            // containing "架構". Runs after that point are not seen.
            for (int i = 0; i < rNodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(rNodes[i]);
                if (text.Contains("架構")) //判斷特徵字數
                {
                    break;
                }
                else if (text.Contains("前言"))
                {
                    dText++;
                }
                else if (text.Contains("熱門"))
                {
                    fText++;
                }
            }
            #endregion
            // The branches are mutually exclusive, so at most one of the three completeness
            // messages is added. Example: dText 1 and fText 1 give only the contents-list message,
            // because fText meets its minimum.
            if (dText < 2 && fText < 1)
            {
                stepResult.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (dText < 2)
            {
                stepResult.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (fText < 1)
            {
                stepResult.Add(new ResultInfo("圖目錄未製作完整", -10));
            }
            //檢驗styles.xml
            string fileName = "";//檔名為strFileName
            {
                fileName = TORSALIONodeHelper.DocFileName;
            }
            BufferManager clsBufferManager = new BufferManager();
            string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName) + "\\";
            string[] stylesXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesXmlFiles[0], "w:styles");
            int sameNodes3 = 0; // 判斷目錄及圖目錄中文字型以及字體大小是否正確
            int sameNodes4 = 0; // 判斷圖目錄樣式字型是否正確

            int sameNodes5 = 0;
            int sameNodes6 = 0;
            // The toc 1 style is found through its w:name and then its parent w:style. It passes
            // when it sets the eastAsia font and no ascii font. A missing style counts as a
            // failure.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1") != null)
            {
                TORSALIONode sameNodes = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode rFonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(sameNodes, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rFonts2 = TORSALIONodeHelper.SearchAttrByAttrName(sameNodes, "w:rFonts", "w:ascii");
                if (rFonts1 == null || rFonts2 != null)
                {
                    sameNodes6++;
                }
            }
            else
            {
                sameNodes6++;
            }
            if (TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2") != null)
            {
                TORSALIONode sameNodes = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode rFonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(sameNodes, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rFonts2 = TORSALIONodeHelper.SearchAttrByAttrName(sameNodes, "w:rFonts", "w:ascii");
                if (rFonts1 == null || rFonts2 != null)
                {
                    sameNodes5++;
                }
            }
            else
            {
                sameNodes5++;
            }
            // Style id "af1" is held to the same font rule as the toc styles. Its result is paired
            // with the figure caption paragraphs below.
            TORSALIONode t11 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
            TORSALIONode t12 = TORSALIONodeHelper.SearchNodeByAttrVal(t11, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute t13 = TORSALIONodeHelper.SearchAttrByAttrName(t11, "w:rFonts", "w:ascii");
            if (t12 == null || t13 != null)
            {
                sameNodes4++;
            }
            int text1 = 0;
            int text2 = 0;
            int text3 = 0;
            #region 中文字型設定
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int[] textcount = { 5, 8, 11, 12, 13, 14, 15, 16, 17 };
            // Reads pNodes[i], the matched heading paragraph, and needs at least 30 paragraphs.
            for (int i = 2; i < 30; i++) // 檢驗標題壹及貳，標楷體
            {
                // text1 counts level-one heading paragraphs in indexes 2 to 29 that lack the
                // eastAsia font or a cs of Times New Roman.
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes[i]);
                if (nodeText.Contains("壹、前言"))
                {
                    TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode t2 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (t1 == null || t2 == null)
                    {
                        text1++;
                    }
                }
                else if (nodeText.Contains("貳、電信服務"))
                {
                    TORSALIONode t3 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode t4 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (t3 == null || t4 == null)
                    {
                        text1++;
                    }
                }
            }
            int[] textcount1 = { 6, 7, 9, 10 };
            // Same test for the two level-two headings, over paragraph indexes 2 to 19.
            for (int i = 2; i < 20; i++) // 檢驗標題一及二，標楷體
            {
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes[i]);
                if (nodeText.Contains("一、通訊設備"))
                {
                    TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode t2 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (t1 == null || t2 == null)
                    {
                        text2++;
                    }
                }
                else if (nodeText.Contains("二、通訊軟體"))
                {
                    TORSALIONode t3 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode t4 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (t3 == null || t4 == null)
                    {
                        text2++;
                    }
                }
            }
            // The bound is inclusive, covering paragraphs 15 to 25. Each search string is the
            // caption text immediately followed by "3", and only the eastAsia font is tested on
            // those paragraphs.
            for (int i = 15; i <= 25; i++) // 檢驗圖1 & 圖2，標楷體
            {
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes[i]);
                if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (t1 == null)
                    {
                        text3++;
                    }
                }
                else if (nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode t2 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (t2 == null)
                    {
                        text3++;
                    }
                }
            }
            #endregion
            #region 目錄標題判斷
            int text7 = 0;
            // text7 counts paragraphs 1 to 24 that contain the title word and must equal exactly 2
            // for this item.
            for (int i = 1; i < 25; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes[i]);
                if (nodeText.Contains("目錄"))
                {
                    text7++;
                }
                else if (nodeText.Contains("圖目錄"))
                {
                    text7++;
                }
            }
            #endregion
            // A style failure counts only if the matching paragraphs also fail, so direct
            // formatting on the paragraphs makes up for a style that does not match. Example: toc
            // 1 lacks the font but both level-one headings carry both fonts, so text1 is 0 and
            // sameNodes3 is unchanged.
            if (sameNodes6 != 0)
            {
                if (text1 != 0)
                {
                    sameNodes3++;
                }
            }
            if (sameNodes5 != 0)
            {
                if (text2 != 0)
                {
                    sameNodes3++;
                }
            }
            if (sameNodes4 != 0)
            {
                if (text3 != 0)
                {
                    sameNodes3++;
                }
            }
            // One deduction covers all three style and paragraph pairs plus the title count.
            if (sameNodes3 != 0 || text7 != 2)
            {
                stepResult.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }

            int sameNodes7 = 0;
            List<TORSALIONode> pNodes1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p"); //文件內所有<w:p
            bool sameNodes1_1 = false; // 判斷是否有「壹、前言」
            bool sameNodes2_2 = false; // 判斷是否有「貳、電信服務」
            // Scans every paragraph until both level-one heading texts have been seen, then stops
            // early.
            for (int i = 0; i < pNodes1.Count; i++)
            {
                if (sameNodes1_1 == true && sameNodes2_2 == true)
                {
                    break;
                }
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes1[i]);
                // 判斷特徵文字
                if (nodeText.Contains("壹、前言"))
                {
                    sameNodes1_1 = true;
                }
                else if (nodeText.Contains("貳、電信服務"))
                {
                    sameNodes2_2 = true;
                }
            }
            // The style with id "13" must have size 32 (16 pt). If it does not, paragraphs 4 and 7
            // must both carry sz 32 themselves.
            TORSALIONode t20 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "13"); //檢驗標題一式，字體大小設定為 16 點
            TORSALIONode t21 = TORSALIONodeHelper.SearchNodeByAttrVal(t20, "w:sz", "w:val", "32");
            TORSALIONode t22 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[4], "w:sz", "w:val", "32");
            TORSALIONode t23 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[7], "w:sz", "w:val", "32");
            if (t21 == null)
            {
                if (t22 == null || t23 == null)
                {
                    sameNodes7++;
                }
            }
            // Either level-one heading text missing from the whole document also gives this
            // deduction.
            if (sameNodes1_1 == false || sameNodes2_2 == false)
            {
                sameNodes7++;
            }
            if (sameNodes7 != 0)
            {
                stepResult.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }
            int sameNodes11 = 0;
            TORSALIONode t24 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "23"); //檢驗標題二式，目錄縮排及字體大小
            // w:ind left is in twentieths of a point, so 640 is the 32 pt indent the message asks
            // for. The style with id "23" must have it, or sameNodes11 grows.
            TORSALIONode t25 = TORSALIONodeHelper.SearchNodeByAttrVal(t24, "w:ind", "w:left", "640");
            if (t25 == null)
            {
                sameNodes11++;
            }
            bool text19 = false;
            bool text20 = false;
            bool text21 = false;
            #region 檢驗有無標題二
            // All three level-two heading texts must appear somewhere in the document. The scan
            // ends once all three have been found.
            for (int i = 0; i < pNodes1.Count; i++)
            {
                if (text19 == true && text20 == true && text21 == true)
                {
                    break;
                }
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes1[i]);
                if (nodeText.Contains("一、通訊設備"))
                {
                    text19 = true;
                }
                else if (nodeText.Contains("二、通訊軟體"))
                {
                    text20 = true;
                }
                else if (nodeText.Contains("一、網路實體層")) //ADSL網路底下該標題
                {
                    text21 = true;
                }
            }

            if (text19 != true || text20 != true || text21 != true)
            {
                sameNodes11++;
            }
            #endregion
            TORSALIONode t26 = TORSALIONodeHelper.SearchNodeByAttrVal(t24, "w:sz", "w:val", "28");
            TORSALIONode t27 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[5], "w:sz", "w:val", "28");
            TORSALIONode t28 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[6], "w:sz", "w:val", "28");
            // Size 28 (14 pt) is accepted from the style with id "23", or from both paragraphs 5
            // and 6 when the style lacks it.
            if (t26 == null)
            {
                if (t27 == null || t28 == null)
                {
                    sameNodes11++;
                }
            }
            bool sameNodes12 = false;
            bool sameNodes13 = false;
            // Only paragraphs 21 and 22 are read for the figure-list entries, so each entry must
            // sit at one of those two indexes.
            for (int i = 21; i < 23; i++)
            {
                if (sameNodes12 == true && sameNodes13 == true)
                {
                    break;
                }
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes1[i]);
                if (nodeText.Contains("圖 1："))
                {
                    sameNodes12 = true;
                }
                else if (nodeText.Contains("圖 2："))
                {
                    sameNodes13 = true;
                }
            }
            if (sameNodes12 != true || sameNodes13 != true)
            {
                sameNodes11++;
            }
            TORSALIONode t29 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
            TORSALIONode t30 = TORSALIONodeHelper.SearchNodeByName(t29, "w:sz");
            TORSALIONode t31 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[21], "w:sz", "w:val", "24");
            TORSALIONode t32 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes1[22], "w:sz", "w:val", "24");
            // The 24 (12 pt) check on paragraphs 21 and 22 applies only when the "af1" style sets
            // its own size. A style with no w:sz skips it.
            if (t30 != null)
            {
                if (t31 == null || t32 == null)
                {
                    sameNodes11++;
                }
            }
            // All level-two and figure-list failures together give a single deduction.
            if (sameNodes11 != 0)
            {
                stepResult.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            return stepResult;
        }
        /// <summary>
        /// Two stages. The first confirms that 21 fixed body paragraphs exist, checks the heading
        /// 1, heading 2 and PreformattedText styles, and scans the paragraphs for the eastAsia
        /// font; together these can give one deduction. The second appends two checkParagraphFont
        /// results for each entry of fontParagraphs.
        /// </summary>
        static List<ResultInfo> a10c0108(TORSALIONode rootNode) // 文件中文字型
        {
            string fileName1 = "";//檔名為strFileName
            fileName1 = TORSALIONodeHelper.DocFileName;
            List<TORSALIONode> pNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> stepResult = new List<ResultInfo>();
            int sameNodes1 = 0;
            TORSALIONode mainNode1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。" });
            TORSALIONode mainNode2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。" });
            TORSALIONode mainNode3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。" });
            TORSALIONode mainNode4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置(電話、傳真機)的人，也能輕易地跟使用電腦的使用者溝通。" });
            TORSALIONode mainNode5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode mainNode6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode mainNode7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode mainNode8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            TORSALIONode mainNode9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "防火牆可分為：" });
            TORSALIONode mainNode10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆。" });
            TORSALIONode mainNode11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode mainNode12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "電路層過濾式防火牆。" });
            TORSALIONode mainNode13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode mainNode14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode mainNode15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異：" });
            TORSALIONode mainNode16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "用戶端與頭端同步的方式" });
            TORSALIONode mainNode17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode mainNode18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "碰撞解決的方式不同。" });
            TORSALIONode mainNode19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode mainNode20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。" });
            TORSALIONode mainNode21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。" });
            // Any one of the 21 texts not found by SearchSubTitle marks the content as changed,
            // adding at most one point to sameNodes1.
            if (mainNode1 == null || mainNode2 == null || mainNode3 == null || mainNode4 == null || mainNode5 == null || mainNode6 == null || mainNode7 == null || mainNode8 == null || mainNode9 == null || mainNode10 == null || mainNode11 == null || mainNode12 == null || mainNode13 == null || mainNode14 == null || mainNode15 == null || mainNode16 == null || mainNode17 == null || mainNode18 == null || mainNode19 == null || mainNode20 == null || mainNode21 == null)
            {
                sameNodes1++;
            }
            #region 中文字型檢驗
            BufferManager clsBufferManager = new BufferManager();
            string xmlToPath = clsBufferManager.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(fileName1) + "\\";
            string[] stylesXmlFiles = System.IO.Directory.GetFiles(xmlToPath + "word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesXmlFiles[0], "w:styles");
            int stylesNodes = 0;
            int sameNodes44 = 0;
            // A missing "heading 1" or "heading 2" style name leaves its style null, which fails
            // that style's check.
            TORSALIONode rfonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 1")?.ParentNode;
            TORSALIONode t1 = TORSALIONodeHelper.SearchNodeByAttrVal(rfonts1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode sz = TORSALIONodeHelper.SearchNodeByAttrVal(rfonts1, "w:sz", "w:val", "32");
            if (t1 == null || sz == null)
            {
                stylesNodes++;
            }
            TORSALIONode rfonts2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 2")?.ParentNode;
            TORSALIONode t2 = TORSALIONodeHelper.SearchNodeByAttrVal(rfonts2, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode sz1 = TORSALIONodeHelper.SearchNodeByAttrVal(rfonts2, "w:sz", "w:val", "28");
            if (t2 == null || sz1 == null)
            {
                stylesNodes++;
            }
            // PreformattedText is looked up by style id and needs its own eastAsia font and sz 20,
            // which is 10 pt.
            TORSALIONode styleNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "PreformattedText"); //檢驗PreformattedText文字
            TORSALIONode rFonts1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode sz2 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:sz", "w:val", "20");
            if (rFonts1 == null || sz2 == null)
            {
                stylesNodes++;
            }
            #endregion
            int text13 = 0;
            TORSALIONode first3 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 on, headings and the listed body openings are tested for the
            // eastAsia font. The branches are checked in order, so a paragraph matching more than
            // one is tested once.
            for (int i = 24; i < pNodes.Count; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(pNodes[i]);
                //檢驗特徵文字
                if (nodeText.Contains("壹、前言") || nodeText.Contains("貳、電信服務") || nodeText.Contains("参、無線網路") || nodeText.Contains("肆、防火牆") || nodeText.Contains("伍、瀏覽器的Cookie") || nodeText.Contains("陸、電信服務性質") || nodeText.Contains("柒、IEEE 802.14與MCNS") || nodeText.Contains("捌、Windows NT系統"))
                {
                    TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (fontNode == null)
                        text13++;
                }
                else if (nodeText.Contains("一、通訊設備") || nodeText.Contains("二、通訊軟體") || nodeText.Contains("一、網路實體層") || nodeText.Contains("二、ADSL網路"))
                {
                    TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (fontNode == null)
                        text13++;
                }
                else if (nodeText.Contains("主從架構") || nodeText.Contains("通訊設備") || nodeText.Contains("通訊軟體") || nodeText.Contains("在網路上") || nodeText.Contains("如果你知道") || nodeText.Contains("在現今的") || nodeText.Contains("它通常是"))
                {

                    TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(pNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (fontNode == null)
                        text13++;
                }
            }
            // Style failures stand only when some paragraph also failed; otherwise they are
            // cleared. Example: two style failures with text13 0 reset stylesNodes to 0, and with
            // all 21 texts found no deduction is made.
            if (stylesNodes != 0)
            {
                if (text13 != 0)
                {
                    stylesNodes = 1;
                }
                else { stylesNodes = 0; }
            }
            if (sameNodes1 != 0 || stylesNodes != 0)
            {
                stepResult.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }

            // 逐段檢驗中文字型及英文數字字型
            string[] fontParagraphs = new string[]
            {
                "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。",
                "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。",
                "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。",
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。",
                "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？",
                "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。",
                "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。",
                "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。",
                "防火牆可分為：",
                "資料封包過濾防火牆。",
                "應用程式層過濾式的防火牆。",
                "電路層過濾式防火牆。",
                "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。",
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。",
                "用戶端與頭端同步的方式",
                "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同",
                "碰撞解決的方式不同。",
                "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。",
                "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。",
                "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。"
            };
            // There are 20 entries, each checked for the eastAsia font and then the ascii font, so
            // 40 results are appended, whatever checkParagraphFont returns.
            foreach (string paragraph in fontParagraphs)
            {
                stepResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, paragraph, "w:eastAsia", "標楷體", 12, -10));
                stepResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, paragraph, "w:ascii", "Times New Roman", 12, -10));
            }

            return stepResult;
        }
        /// <summary>
        /// Printing cannot be observed. Whatever the document holds, the method returns one result
        /// with score 0, whose message says the item is not graded by the system.
        /// </summary>
        static List<ResultInfo> a10c0109(TORSALIONode rootNode) // 列印
        {
            PrintDocument pd = new PrintDocument();
            List<ResultInfo> stepResult = new List<ResultInfo>();
            stepResult.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));
            return stepResult;
        }
    }
}
