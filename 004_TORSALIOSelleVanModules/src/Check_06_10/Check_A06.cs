/*
 * Grades one exercise by inspecting a parsed word-processing document tree. Check turns a question
 * ID into lower case and routes it to one private method. Each method returns a list of ResultInfo
 * findings, and every rule that fails adds one message paired with a number such as -10. The
 * methods walk the main tree passed in as StartNode. Several also open styles.xml, header1.xml or
 * footer*.xml from a folder under the BufferManager module temp directory; the folder is named by
 * the MD5 hash of the static TORSALIONodeHelper.DocFileName, so that name and the extracted files
 * must be in place before those checks run. Font sizes are compared as w:sz strings in
 * half-points, so "32" means 16 pt.
 */
using System;
using System.Collections.Generic;

using TORSALIO.Core;

using System.Drawing.Printing;
using TORSALIO.Buffer;
using TORSALIO.Security;

using System.IO;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Holds only static members and keeps no state between calls. Every check reads what it needs
    /// from its arguments, from TORSALIONodeHelper, or from files on disk.
    /// </summary>
    public class Check_A06
    {
        /// <summary>
        /// Returns the findings for one question. An ID that matches no case returns the empty list
        /// created below, not null. StepDetailQuestionID must not be null, because ToLower is
        /// called on it before the switch.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts as an empty list so that an unrouted ID still returns a usable, empty result.
            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            // Lower-casing makes the match case-insensitive, so "A06C01-05" reaches the same
            // branch as "a06c01-05".
            switch (StepDetailQuestionID.ToLower())
            {
                case "a06c01-02":
                    rtnInfo = a06c0102(StartNode);
                    break;

                case "a06c01-03":
                    rtnInfo = a06c0103(StartNode);
                    break;

                case "a06c01-04":
                    rtnInfo = a06c0104(StartNode);
                    break;

                case "a06c01-05":
                    rtnInfo = a06c0105(StartNode);
                    break;

                case "a06c01-06":
                    rtnInfo = a06c0106(StartNode);
                    break;

                case "a06c01-07":
                    rtnInfo = a06c0107(StartNode);
                    break;

                case "a06c01-08":
                    rtnInfo = a06c0108(StartNode);
                    break;

                case "a06c01-09":
                    rtnInfo = a06c0109(StartNode);
                    break;
            }

            return rtnInfo;
        }

        //參考資料檔案為「920306c.odt」
        private static List<ResultInfo> a06c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks that the w:query under mergeMain names a data source file called 920306c.odt.
            // It returns at most one finding, paired with -20.
            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            // With no merge node there is nothing to search, so the data-file finding is recorded
            // at once.
            if (mergeMain == null)
            {
                rtnInfo.Add(new ResultInfo("未使用資料檔案「920306c.odt」", -20));
            }
            else
            {
                // Takes the first w:query element found under the merge node. Its w:val attribute
                // holds the query text that names the data source.
                TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || node == null)
                {
                    rtnInfo.Add(new ResultInfo("未使用資料檔案「920306c.odt」", -20));
                }
                else
                {
                    // A w:query with no w:val is treated the same as a missing data source.
                    TORSALIOAttribute att = node.attributes.Find(node.ByAttrName("w:val"));
                    if (att == null)
                    {
                        rtnInfo.Add(new ResultInfo("未使用資料檔案「920306c.odt」", -20));
                    }
                    else
                    {
                        // Whatever getSQLPart returns for the FROM keyword is used as a file path.
                        // Only its last path segment is compared below.
                        string fileORDBSRC = TORSALIONodeHelper.getSQLPart(att.value, "FROM");
                        FileInfo fileInfo = new FileInfo(fileORDBSRC);
                        // FileInfo.Name drops any directories, and ToUpper makes the comparison
                        // case-insensitive. A source ending in \data\920306C.odt passes; one
                        // ending in 920306c.docx is reported with its actual name.
                        if (fileInfo.Name.ToUpper() != "920306C.ODT")
                        {
                            rtnInfo.Add(new ResultInfo("應使用資料檔案「920306c.odt」，實際：" + fileInfo.Name, -20));
                        }
                    }
                }
            }
            return rtnInfo;
        }

        //未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」
        private static List<ResultInfo> a06c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            // Collects every paragraph in document order. The cover-page test relies on the
            // paragraph count and on page-break markers.
            List<TORSALIONode> ListPNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int num = ListPNode.Count;
            // Fewer than 60 paragraphs is taken as a sign that the document does not contain the
            // full content, so the cover-page finding is added without looking further. For
            // example, 59 paragraphs fails even if page breaks are present.
            if (ListPNode.Count >= 60)
            {
                // w:lastRenderedPageBreak marks where the word processor last broke a page inside
                // a paragraph. The check needs at least one of these anywhere in the tree to
                // accept a separate cover page.
                List<TORSALIONode> ListNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // The null test and the zero-count test lead to the same finding, so either result
                // of the search is handled.
                if (ListNode == null || ListNode.Count == 0)
                {
                    rtnInfo.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                    return rtnInfo;
                }
            }
            else
            {
                rtnInfo.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                return rtnInfo;
            }
            return rtnInfo;
        }

        //未在目錄頁之「目錄」或「圖目錄」標題文字的段落設定為「置中」、「標楷體」、「16點」字型
        private static List<ResultInfo> a06c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            // count tallies heading paragraphs that carry at least one required format. count2
            // tallies how many paragraphs in the scanned range mention the contents heading text.
            List<TORSALIONode> ListPNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int count = 0;
            int count2 = 0;
            // Scans paragraphs 1 to 24, as far as the document has them.
            for (int i = 1; i < 25 && i < ListPNode.Count; i++)
            {
                // Reads the combined text of the whole paragraph, so a heading split across
                // several runs still matches.
                string nodeVal = TORSALIONodeHelper.getNodeText(ListPNode[i]);
                if (nodeVal.Contains("目錄"))
                {
                    count2++;
                    // The three searches look for centred alignment, the required East Asian font,
                    // and w:sz "32" (16 pt, since w:sz is in half-points) anywhere inside the
                    // paragraph.
                    TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:jc", "w:val", "center");
                    TORSALIONode node2 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode node3 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:sz", "w:val", "32");
                    // The test uses OR, so any one of the three properties is enough for the
                    // paragraph to be counted as formatted.
                    if (node1 != null || node2 != null || node3 != null)
                    {
                        count++;
                    }
                }
                else if (nodeVal.Contains("圖目錄"))
                {
                    count2++;
                    TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:jc", "w:val", "center");
                    TORSALIONode node2 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode node3 = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:sz", "w:val", "32");
                    if (node1 != null || node2 != null || node3 != null)
                    {
                        count++;
                    }
                }                
            }
            // The styles file is consulted only when exactly two heading paragraphs were found and
            // exactly one of them carried direct formatting. In that case style af1 can supply the
            // second point.
            if (count == 1 && count2 == 2)
            {
                string docpath = "";
                docpath = TORSALIONodeHelper.DocFileName;
                BufferManager bufmgr = new BufferManager();
                // Builds the extraction folder path: module temp directory, then the MD5 of the
                // document file name, then a backslash. styles.xml is expected in its word
                // subfolder.
                string extractPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(docpath) + "\\";
                string[] worddoc = Directory.GetFiles(extractPath + "word", "styles.xml");
                // Indexes the first match without checking the array, so styles.xml must exist in
                // the word folder.
                TORSALIONode nodeStyle = TORSALIONodeHelper.getNode(worddoc[0], "w:styles");
                TORSALIONode nodeImageTOCfont = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "af1");
                TORSALIONode nodeImageTOCfontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeImageTOCfont, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrImageTOCfontRoman = TORSALIONodeHelper.SearchAttrByAttrName(nodeImageTOCfont, "w:rFonts", "w:ascii");
                // Style af1 counts as correct when it names the required East Asian font, or when
                // it sets no w:ascii font at all.
                if (nodeImageTOCfontEast != null || attrImageTOCfontRoman == null)
                {
                    count++;
                }
            }
            // Passing needs exactly two heading paragraphs and two formatted ones. With headings
            // formatted directly, count is 2 and the style is never read. With three matching
            // paragraphs, count2 is 3 and the finding is added.
            if (count != 2 || count2 != 2)
            {
                rtnInfo.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return rtnInfo;
        }

        //封面頁不加頁碼／目錄及圖目錄未設定為半形大寫羅馬字(格式為「I, II, III…」)／本文內容未設定為半形阿拉伯數字(格式為「1, 2, 3…」)／未將所有「頁碼」位置設定於「置中」，字型設定為「Times New Roman」，字體大小設定為 14 點
        private static List<ResultInfo> a06c0104(TORSALIONode rootNode)
        {
            string docpath = "";
            docpath = TORSALIONodeHelper.DocFileName;
            BufferManager bufmgr = new BufferManager();

            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            // Same folder layout as the other checks: the MD5 of DocFileName under the module temp
            // directory. The footer parts are read from its word subfolder.
            string extractPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(docpath) + "\\";
            // Collects every footer part. Their number is used as a measure of how many distinct
            // footers the sections define.
            string[] worddoc = Directory.GetFiles(extractPath + "word", "footer*.xml");
            // More than five footer files (six or more) is taken to mean the cover page was given
            // its own page-numbered footer, and the cover-page finding is added.
            if (worddoc.Length > 5)
            {
                rtnInfo.Add(new ResultInfo("封面頁不加頁碼", -10));
            }
            TORSALIONode pgNumType = null;
            List<TORSALIONode> ListPNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Skips the first 20 paragraphs and stops at the first paragraph whose section
            // properties set w:pgNumType with w:fmt "upperRoman". One such section is enough to
            // pass.
            for (int i = 20; i < ListPNode.Count; i++)
            {
                pgNumType = TORSALIONodeHelper.SearchNodeByAttrVal(ListPNode[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (pgNumType != null)
                {
                    break;
                }
            }
            if (pgNumType == null)
            {
                rtnInfo.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)", -10));
            }
            // The body-number test runs only when the root has at least 60 children; a smaller
            // root adds the finding directly in the else branch.
            if (rootNode.subnodes.Count >= 60)
            {
                // Reads the root's last child, the body's section properties.
                TORSALIONode node8 = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgNumType1 = TORSALIONodeHelper.SearchNodeByName(node8, "w:pgNumType");
                // In WordprocessingML a w:pgNumType without w:fmt means decimal numbering. Any
                // explicit w:fmt on the final section, even "decimal", is therefore treated as a
                // failure.
                TORSALIOAttribute node2 = TORSALIONodeHelper.SearchAttrByAttrName(node8, "w:pgNumType", "w:fmt");
                if (node2 != null)
                {
                    rtnInfo.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
                }
            }
            else
            {
                rtnInfo.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }



            TORSALIONode footerDoc = null;
            TORSALIONode footerCenter = null;
            // The footer is parsed only when there are at least two footer files, and then only
            // the first path GetFiles returned is read.
            if (worddoc.Length > 1)
            {
                footerDoc = TORSALIONodeHelper.getNode(worddoc[0], "w:ftr");
                List<TORSALIONode> list = TORSALIONodeHelper.SearchNodesByName(footerDoc, "w:pPr");
                // Only the first w:pPr in that footer is examined for centred alignment, and it
                // must contain w:jc with w:val "center". A footer with no w:pPr would leave list
                // empty, so list[0] relies on at least one being present.
                footerCenter = TORSALIONodeHelper.SearchNodeByAttrVal(list[0], "w:jc", "w:val", "center");
            }

            TORSALIOAttribute attrFont = TORSALIONodeHelper.SearchAttrByAttrName(footerDoc, "w:rFonts", "w:ascii");
            TORSALIONode fontTnr = TORSALIONodeHelper.SearchNodeByAttrVal(footerDoc, "w:rFonts", "w:ascii", "Times New Roman");
            // w:sz "28" is 14 pt in half-points. It must appear somewhere in the footer for the
            // size part of the rule to pass.
            TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(footerDoc, "w:sz", "w:val", "28");

            // An explicit w:ascii font other than Times New Roman on the footer counts as a
            // failure.
            if (footerCenter == null || (attrFont != null && fontTnr == null) || font == null)
            {
                rtnInfo.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }
            return rtnInfo;
        }

        //未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」／未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點
        private static List<ResultInfo> a06c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();

            string docpath = "";
            docpath = TORSALIONodeHelper.DocFileName;
            BufferManager bufmgr = new BufferManager();

            // SearchHeaderNode looks up a w:jc element in the header content; its exact scope is
            // defined in TORSALIONodeHelper. A null result means no alignment element was found,
            // which fails the position rule.
            TORSALIONode node = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (node == null)
            {
                rtnInfo.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
            }
            else
            {
                // Goes up one level to the element that holds the w:jc, then requires a centred
                // w:jc beneath it. A header aligned only left or right therefore fails.
                TORSALIONode node2 = node.ParentNode;
                TORSALIONode node3 = TORSALIONodeHelper.SearchNodeByAttrVal(node2, "w:jc", "w:val", "center");
                TORSALIONode node4 = TORSALIONodeHelper.SearchParentNodeByName(node, "w:p");
                // The enclosing paragraph must also have non-empty text, so a centred but empty
                // header still produces the finding.
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(node, "w:p"))) || node3 == null)
                {
                    rtnInfo.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
                }
            }

            string extractPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(docpath) + "\\";
            // Only header1.xml is read for the font rule. Headers stored in other header parts are
            // not examined here.
            string[] worddoc = Directory.GetFiles(extractPath + "word", "header1.xml");
            if (worddoc.Length >= 1)
            {
                TORSALIONode node2 = TORSALIONodeHelper.getNode(worddoc[0], "w:hdr");
                // Passing needs three things in that header: the required East Asian font on some
                // w:rFonts, no w:hAnsi attribute anywhere, and w:sz "28" (14 pt).
                TORSALIONode font = TORSALIONodeHelper.SearchNodeByAttrVal(node2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrFont = TORSALIONodeHelper.SearchAttrByAttrName(node2, "w:rFonts", "w:hAnsi");
                TORSALIONode size = TORSALIONodeHelper.SearchNodeByAttrVal(node2, "w:sz", "w:val", "28");
                // Any explicit w:hAnsi font counts as a failure here, whatever its value. Only an
                // absent attribute passes.
                if (font == null || attrFont != null || size == null)
                {
                    rtnInfo.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                // With no header1.xml at all, the font finding is added without further checks.
                rtnInfo.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            return rtnInfo;
        }

        //在每張圖片加「 圖1或圖2」的標號，標號之後再加上全形「：」／標號字元格式與圖片名稱相同
        private static List<ResultInfo> a06c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();

            string docpath = "";
            docpath = TORSALIONodeHelper.DocFileName;
            BufferManager bufmgr = new BufferManager();

            List<TORSALIONode> ListPNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // A document with 43 or fewer paragraphs skips both caption tests and gets one
            // combined finding instead.
            if (ListPNode.Count > 43)
            {
                int countChar = 0;
                // Starts at i = 50 but reads ListPNode[i - 1], so paragraphs 49 through Count-2
                // are examined. Each paragraph whose text contains one of the two full caption
                // strings adds one to countChar.
                for (int i = 50; i < ListPNode.Count; i++)
                {
                    string txt = TORSALIONodeHelper.getNodeText(ListPNode[i - 1]);
                    if (txt.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        countChar++;
                    }
                    else if (txt.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                    {
                        countChar++;
                    }
                }
                // Exactly two matches are needed. A missing caption gives 1, and a caption text
                // found in two paragraphs gives 3; both add the finding.
                if (countChar != 2)
                {
                    rtnInfo.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }
                string extractPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(docpath) + "\\";
                string[] worddoc = Directory.GetFiles(extractPath + "word", "styles.xml");
                TORSALIONode nodeStyle;
                TORSALIONode nodeA41, style13Font, style13i, style13Sz, styled1Font = null, style1i = null, style1Sz = null, stylea1Font = null, stylea1i = null, stylea1Sz = null;

                // Parses styles.xml from the extraction folder. The code indexes worddoc[0]
                // directly, so the file must be present.
                nodeStyle = TORSALIONodeHelper.getNode(worddoc[0], "w:styles");

                // Style a4 is read for its East Asian font, any italic flag (w:i) and any size
                // (w:sz). Its results combine with the caption runs below.
                nodeA41 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "a4");
                style13Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeA41, "w:rFonts", "w:eastAsia", "標楷體");
                style13i = TORSALIONodeHelper.SearchNodeByName(nodeA41, "w:i");
                style13Sz = TORSALIONodeHelper.SearchNodeByName(nodeA41, "w:sz");
                // This second pass needs at least 60 paragraphs and reads ListPNode[i] directly,
                // starting at paragraph 50. Only the last w:r of a caption paragraph is inspected,
                // so that paragraph must contain at least one run.
                if (ListPNode.Count >= 60)
                {
                    for (int i = 50; i < ListPNode.Count; i++)
                    {
                        string txt = TORSALIONodeHelper.getNodeText(ListPNode[i]);
                        if (txt.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> list = TORSALIONodeHelper.SearchNodesByName(ListPNode[i], "w:r");
                            int count1 = list.Count;
                            // Takes the font and size from the final run, which holds the caption
                            // name that follows the number.
                            styled1Font = TORSALIONodeHelper.SearchNodeByAttrVal(list[count1 - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            style1Sz = TORSALIONodeHelper.SearchNodeByName(list[count1 - 1], "w:sz");
                        }
                        else if (txt.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            List<TORSALIONode> list = TORSALIONodeHelper.SearchNodesByName(ListPNode[i], "w:r");
                            int count1 = list.Count;
                            stylea1Font = TORSALIONodeHelper.SearchNodeByAttrVal(list[count1 - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            stylea1i = TORSALIONodeHelper.SearchNodeByName(list[count1 - 1], "w:i");
                            stylea1Sz = TORSALIONodeHelper.SearchNodeByName(list[count1 - 1], "w:sz");
                        }
                    }
                }

                // count2 counts format problems. The font problem applies only when style a4 lacks
                // the required East Asian font and at least one caption run lacks it too.
                int count2 = 0;
                if (style13Font == null)
                {
                    if (styled1Font == null || stylea1Font == null)
                    {
                        count2++;
                    }
                }
                // The italic problem is counted only when style a4 sets w:i and a caption run also
                // sets it.
                if (style13i != null)
                {
                    if (style1i != null || stylea1i != null)
                    {
                        count2++;
                    }
                }
                // Any explicit w:sz, on style a4 or on either last caption run, counts as a
                // problem whatever its value. Only inherited sizes pass.
                if (style13Sz != null || style1Sz != null || stylea1Sz != null)
                {
                    count2++;
                }
                // All format problems fold into one finding, however many were counted.
                if (count2 != 0)
                {
                    rtnInfo.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }
            }
            else
            {
                rtnInfo.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return rtnInfo;
        }

        //未將目錄及圖目錄的字型種類及字體大小須依照本文且不得變更，並請勿勾選任何字型效果／未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」／未將目錄第一層標題設定為「標楷體」，字體大小設定為 16 點／未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點
        private static List<ResultInfo> a06c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();

            BufferManager bufmgr = new BufferManager();

            //a06c0107 1.未將目錄及圖目錄的字型種類及字體大小須依照本文且不得變更，並請勿勾選任何字型效果
            List<TORSALIONode> ListRNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            #region a06c0107 1
            bool bIsEastAsia = false;

            // Finds the first run at index 120 or later whose text contains "ranking". bIsEastAsia
            // records whether that run carries any w:rFonts element, and it selects the branch
            // taken in the next loop.
            for (int k = 120; k < ListRNode.Count; k++)
            {
                string str = TORSALIONodeHelper.getNodeText(ListRNode[k]);
                if (str.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(ListRNode[k], "w:rFonts") != null)
                    {
                        bIsEastAsia = true;
                    }
                    break;
                }
            }

            int count = 0;
            // Reads runs 120 to 299, stopping early at the last run.
            for (int k = 120; k < 300 && k < ListRNode.Count; k++)
            {
                string str = TORSALIONodeHelper.getNodeText(ListRNode[k]);
                if (str.Contains("PECTRUM") || str.Contains("RANKING"))
                {
                    count++;
                    break;
                }
                else if (str.Contains("ranking"))
                {
                    // Collects the font, caps and small-caps elements of the first lower-case
                    // "ranking" run in the range, which is the only run this loop judges.
                    List<TORSALIONode> font = TORSALIONodeHelper.SearchNodesByName(ListRNode[k], "w:rFonts");
                    List<TORSALIONode> caps = TORSALIONodeHelper.SearchNodesByName(ListRNode[k], "w:caps");
                    List<TORSALIONode> smallCaps = TORSALIONodeHelper.SearchNodesByName(ListRNode[k], "w:smallCaps");
                    if (bIsEastAsia == true)
                    {
                        int find_count = 0;
                        if (font != null)
                            if (font[0].attributes.Count == 2 && font[0].attributes[0].name == "w:ascii") find_count++;
                        if (caps.Count > 0 || smallCaps.Count > 0 || find_count != 0)
                        {
                            // A w:caps or w:smallCaps element with w:val "0" explicitly switches
                            // the effect off, so this inner path is taken instead of counting an
                            // error at once.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The empty block means acceptance: a two-attribute w:rFonts
                                // carrying the required East Asian font on w:eastAsia and the
                                // required Latin font on w:cs passes. Otherwise w:ascii must name
                                // that Latin font.
                                if (font[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {

                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        count++;
                                    }
                                }
                            }
                            else
                                count++;
                        }
                        else
                        {
                            if (font[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without any w:rFonts on the located run, only text effects matter. Caps
                        // or small-caps present and not switched off with w:val "0" counts one
                        // error.
                        if (caps.Count > 0 || smallCaps.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(ListRNode[k], "w:smallCaps", "w:val", "0") != null)
                            {
                            }
                            else
                                count++;
                        }
                    }
                    // Stops after the first matching run, so later "ranking" runs are never
                    // judged.
                    break;
                }
            }

            if (count != 0)
            {
                rtnInfo.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            #endregion
            //a06c0107 2.目錄及圖目錄未製作完整
            #region a06c0107 2
            int count1 = 0;
            int count2 = 0;
            // Walks runs from the start of the document until the first run containing "近年", which
            // begins the body text. It counts runs mentioning "前言" and runs mentioning "月報" before
            // that point.
            for (int i = 0; i < ListRNode.Count; i++)
            {
                string txt = TORSALIONodeHelper.getNodeText(ListRNode[i]);
                if (txt.Contains("近年"))
                {
                    break;
                }
                else if (txt.Contains("前言"))
                {
                    count1++;
                }
                else if (txt.Contains("月報"))
                {
                    count2++;
                }
            }
            // count1 needs at least 2 and count2 at least 1. For example, count1 = 1 and count2 =
            // 0 gives the combined message; count1 = 2 and count2 = 0 reports only the figure
            // list. Counting is per run, so text split across runs can change the totals.
            if (count1 < 2 && count2 < 1)
            {
                rtnInfo.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (count1 < 2)
            {
                rtnInfo.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (count2 < 1)
            {
                rtnInfo.Add(new ResultInfo("圖目錄未製作完整", -10));
            }
            #endregion
            //a06c0107 3.未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」
            #region a06c0107 3
            string extractPath = "";
            extractPath = TORSALIONodeHelper.DocFileName;           
            // Rebuilds the same extraction folder path used elsewhere: the MD5 of the document
            // file name under the module temp directory.
            string outPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(extractPath) + "\\";
            string[] files = Directory.GetFiles(outPath + "word", "styles.xml");
            TORSALIONode nodeStyle;
            int findError = 0, findLevel1 = 0, findLevel2 = 0, findImageLevel1 = 0;
            nodeStyle = TORSALIONodeHelper.getNode(files[0], "w:styles");
            // Style lookups go through w:name (for example "toc 1") and then take the parent
            // w:style, because the display name sits in a child element rather than in w:styleId.
            TORSALIONode nodeTOC1font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "toc 1");
            if (nodeTOC1font != null)
            {
                nodeTOC1font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode nodeTOC1fontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTOC1font, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrTOC1fontRoman = TORSALIONodeHelper.SearchAttrByAttrName(nodeTOC1font, "w:rFonts", "w:ascii");
                // A contents style counts as wrong when it lacks the required East Asian font or
                // sets any w:ascii font at all.
                if (nodeTOC1fontEast == null || attrTOC1fontRoman != null)
                {
                    findLevel1++;
                }
            }
            else
            {
                findLevel1++;
            }
            TORSALIONode nodeTOC2font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "toc 2");
            if (nodeTOC2font != null)
            {
                nodeTOC2font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode nodeTOC2fontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTOC2font, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrTOC2fontRoman = TORSALIONodeHelper.SearchAttrByAttrName(nodeTOC2font, "w:rFonts", "w:ascii");
                if (nodeTOC2fontEast == null || attrTOC2fontRoman != null)
                {
                    findLevel2++;
                }
            }
            else
            {
                findLevel1++;
            }
            TORSALIONode nodeImageTOCfont = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "af1");
            TORSALIONode nodeImageTOCfontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeImageTOCfont, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute attrImageTOCfontRoman = TORSALIONodeHelper.SearchAttrByAttrName(nodeImageTOCfont, "w:rFonts", "w:ascii");
            // Style af1 is judged by the same rule: the East Asian font must be present and no
            // w:ascii attribute may appear.
            if (nodeImageTOCfontEast == null || attrImageTOCfontRoman != null)
            {
                findImageLevel1++;
            }
            int nodeLevel1 = 0, nodeLevel2 = 0, nodeImageLevel1 = 0;
            List<TORSALIONode> nodeP = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int[] location = new int[] { 5, 9, 10, 13, 14, 15, 16, 17};
            // Indexes paragraphs 3 to 19 directly with no bound check, so the document must have
            // at least 20 paragraphs or the List indexer throws.
            for (int i = 3; i < 20; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(nodeP[i]);
                if (text.Contains("壹、前言"))
                {
                    // Each matched entry paragraph is inspected.
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    // Both w:eastAsia and w:cs must carry the required values somewhere in the
                    // entry paragraph; missing either adds one to nodeLevel1.
                    TORSALIONode nodeFontHAnsi = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:cs", "Times New Roman"); //標楷體 Times New Roman
                    if (nodeFontEast == null || nodeFontHAnsi == null)
                    {
                        nodeLevel1++;
                    }
                }
                else if (text.Contains("貳、無線區域網路"))
                {
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode nodeFontHAnsi = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (nodeFontEast == null || nodeFontHAnsi == null)
                    {
                        nodeLevel1++;
                    }
                }
            }
            int[] location2 = new int[] { 6, 7, 8, 11, 12 };
            // The same paragraph range is scanned again for the two second-level entries, under
            // the same two-font rule.
            for (int i = 3; i < 20; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(nodeP[i]);
                if (text.Contains("一、傳統網路書店"))
                {
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode nodeFontHAnsi = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:cs", "Times New Roman");//標楷體 Times New Roman
                    if (nodeFontEast == null || nodeFontHAnsi == null)
                    {
                        nodeLevel2++;
                    }
                }
                else if (text.Contains("二、無線電波"))
                {
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode nodeFontHAnsi = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (nodeFontEast == null || nodeFontHAnsi == null)
                    {
                        nodeLevel2++;
                    }
                }
            }
            // Scans paragraphs 18 to 27, so at least 28 paragraphs are required. The figure
            // entries are matched by their full text, including the trailing 3, and only the East
            // Asian font is required.
            for (int i = 18; i < 28; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(nodeP[i]);
                if (text.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (nodeFontEast == null)
                    {
                        nodeImageLevel1++;
                    }
                }
                else if (text.Contains("圖 2：TIOBE月報程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode nodeFontEast = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (nodeFontEast == null)
                    {
                        nodeImageLevel1++;
                    }
                }
            }

            int findInTheSamePage = 0;
            // Counts paragraphs 1 to 24 whose text contains "目錄". The result feeds the same-page
            // rule, which needs exactly two.
            for (int i = 1; i < 25; i++)
            {
                string nodeVal = TORSALIONodeHelper.getNodeText(nodeP[i]);
                if (nodeVal.Contains("目錄"))
                {
                    findInTheSamePage++;
                }
                else if (nodeVal.Contains("圖目錄"))
                {
                    findInTheSamePage++;
                }
            }

            // An error is recorded only when the style fails and the direct formatting of the
            // entries fails too. For example, toc 1 without the font but both entries formatted
            // directly gives findLevel1 = 1 and nodeLevel1 = 0, so no error.
            if (findLevel1 != 0)
            {
                if (nodeLevel1 != 0)
                {
                    findError++;
                }
            }
            if (findLevel2 != 0)
            {
                if (nodeLevel2 != 0)
                {
                    findError++;
                }
            }
            if (findImageLevel1 != 0)
            {
                if (nodeImageLevel1 != 0)
                {
                    findError++;
                }
            }
            // The heading count is tested first. If it is not exactly 2, the font finding is not
            // reported even when findError is non-zero.
            if (findInTheSamePage != 2)
            {
                rtnInfo.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            else if (findError != 0)
            {
                rtnInfo.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }
            #endregion
            //a06c0107 4.未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點
            #region a06c0107 4
            int findThree = 0;
            List<TORSALIONode> nodeP2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool isFindTrad = false, isFindTele = false;
            // Searches every paragraph for the two first-level heading texts and stops once both
            // have been seen.
            for (int i = 0; i < nodeP2.Count; i++)
            {
                if (isFindTrad && isFindTele)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(nodeP2[i]);
                if (text.Contains("壹、前言"))
                {
                    isFindTrad = true;
                }
                else if (text.Contains("貳、無線區域網路"))
                {
                    isFindTele = true;
                }
            }
            // Style "13" passes with w:sz "32" (16 pt). Without that, paragraphs 4 and 8 must both
            // carry w:sz "32" directly.
            TORSALIONode nodeLevel1Font2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "13");
            TORSALIONode nodeLevel1Size = TORSALIONodeHelper.SearchNodeByAttrVal(nodeLevel1Font2, "w:sz", "w:val", "32");
            TORSALIONode nodeLevel2Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[4], "w:sz", "w:val", "32");
            TORSALIONode node23Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[8], "w:sz", "w:val", "32");
            if (nodeLevel1Size == null)
            {
                if (nodeLevel2Font == null || node23Font == null)
                {
                    findThree++;
                }
            }

            if (!isFindTrad || !isFindTele)
            {
                findThree++;
            }
            if (findThree != 0)
            {
                rtnInfo.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }


            //a06c0107 5.未將第二層標題縮排 32 點
            int findSecond = 0;
            TORSALIONode nodeLevel22Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "23");
            // w:ind w:left is in twentieths of a point, so "640" is 640 / 20 = 32 pt of indent.
            // Only style "23" is checked for it.
            TORSALIONode node2Size = TORSALIONodeHelper.SearchNodeByAttrVal(nodeLevel22Font, "w:ind", "w:left", "640");//size640
            if (node2Size == null)
            {
                findSecond++;
            }
            bool isFindLevel21 = false, isFindLevel22 = false, isFindLevel23 = false;
            for (int i = 0; i < nodeP2.Count; i++)
            {
                if (isFindLevel21 && isFindLevel22 && isFindLevel23)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(nodeP2[i]);
                if (text.Contains("一、傳統網路書店"))
                {
                    isFindLevel21 = true;
                }
                else if (text.Contains("二、無線電波"))
                {
                    isFindLevel22 = true;
                }
                else if (text.Contains("三、傳送技術"))
                {
                    isFindLevel23 = true;
                }
            }
            // All three second-level heading texts must appear somewhere in the document; missing
            // any one adds one problem.
            if (isFindLevel21 == false || !isFindLevel22 || !isFindLevel23)
            {
                findSecond++;
            }

            //a06c0107 6.字體大小設定為 14 點
            TORSALIONode nodeLevel2Font2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeLevel22Font, "w:sz", "w:val", "28");
            TORSALIONode nodeLevel213Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[5], "w:sz", "w:val", "28");
            TORSALIONode nodeLevel213Font2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[6], "w:sz", "w:val", "28");
            if (nodeLevel2Font2 == null)
            {
                if (nodeLevel213Font == null || nodeLevel213Font2 == null)
                {
                    findSecond++;
                }
            }

            //a06c0107 7.未將圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點
            bool isFindImageLevel11 = false, isFindImageLevel21 = false;
            // Only paragraphs 19 and 20 are examined, so the two figure entries must sit exactly
            // at those positions.
            for (int i = 19; i < 21; i++)
            {
                if (isFindImageLevel11 && isFindImageLevel21)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(nodeP2[i]);
                if (text.Contains("圖 1："))
                {
                    isFindImageLevel11 = true;
                }
                else if (text.Contains("圖 2："))
                {
                    isFindImageLevel21 = true;
                }
            }
            if (!isFindImageLevel11 || !isFindImageLevel21)
            {
                findSecond++;
            }


            TORSALIONode nodeImage1Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "af1");
            TORSALIONode nodeImage1Size = TORSALIONodeHelper.SearchNodeByName(nodeImage1Font, "w:sz");
            TORSALIONode nodeImageLevel11Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[19], "w:sz", "w:val", "24");
            TORSALIONode nodeImageLevel21Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeP2[20], "w:sz", "w:val", "24");
            // The 12 pt rule (w:sz "24") applies only when style af1 sets some w:sz. In that case
            // paragraphs 19 and 20 must both carry w:sz "24" directly.
            if (nodeImage1Size != null)
            {
                if (nodeImageLevel11Font == null || nodeImageLevel21Font == null)
                {
                    findSecond++;
                }
            }
            // Indent, heading texts, 14 pt size, figure entries and figure size all feed
            // findSecond, so they share one finding.
            if (findSecond != 0)
            {
                rtnInfo.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            #endregion
            return rtnInfo;
        }

        //未設定本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類及字體大小不得變更
        private static List<ResultInfo> a06c0108(TORSALIONode rootNode)
        {
            string docpath = "";
            docpath = TORSALIONodeHelper.DocFileName;
            BufferManager bufmgr = new BufferManager();

            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            int intNeedCompare = 0;
            // Each body paragraph text is located with SearchSubTitle. A null result for any of
            // the twenty texts means that content was changed or removed.
            TORSALIONode nodeP2 = TORSALIONodeHelper.SearchSubTitle(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。");
            TORSALIONode nodeP3 = TORSALIONodeHelper.SearchSubTitle(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。");
            TORSALIONode nodeP4 = TORSALIONodeHelper.SearchSubTitle(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。");
            TORSALIONode nodeP5 = TORSALIONodeHelper.SearchSubTitle(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。");
            TORSALIONode nodeP6 = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。");
            TORSALIONode nodeP7 = TORSALIONodeHelper.SearchSubTitle(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。");
            TORSALIONode nodeP8 = TORSALIONodeHelper.SearchSubTitle(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。");
            TORSALIONode nodeP9 = TORSALIONodeHelper.SearchSubTitle(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。");
            TORSALIONode nodeP10 = TORSALIONodeHelper.SearchSubTitle(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。");
            TORSALIONode nodeP11 = TORSALIONodeHelper.SearchSubTitle(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。");
            TORSALIONode nodeP12 = TORSALIONodeHelper.SearchSubTitle(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。");
            TORSALIONode nodeP13 = TORSALIONodeHelper.SearchSubTitle(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。");
            TORSALIONode nodeP14 = TORSALIONodeHelper.SearchSubTitle(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：");
            TORSALIONode nodeP15 = TORSALIONodeHelper.SearchSubTitle(rootNode, "ATM Forum。");
            TORSALIONode nodeP16 = TORSALIONodeHelper.SearchSubTitle(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。");
            TORSALIONode nodeP17 = TORSALIONodeHelper.SearchSubTitle(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。");
            TORSALIONode nodeP18 = TORSALIONodeHelper.SearchSubTitle(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。");
            TORSALIONode nodeP19 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。");
            TORSALIONode nodeP20 = TORSALIONodeHelper.SearchSubTitle(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。");
            TORSALIONode nodeP21 = TORSALIONodeHelper.SearchSubTitle(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。");
            // One missing paragraph is enough to set intNeedCompare, which forces the content
            // finding below.
            if (nodeP2 == null || nodeP3 == null || nodeP4 == null || nodeP5 == null || nodeP6 == null || nodeP7 == null || nodeP8 == null || nodeP9 == null || nodeP10 == null || nodeP11 == null || nodeP12 == null || nodeP13 == null || nodeP14 == null || nodeP15 == null ||
                nodeP16 == null || nodeP17 == null || nodeP18 == null || nodeP19 == null || nodeP20 == null || nodeP21 == null)
            {
                intNeedCompare++;
            }

            string extractPath = bufmgr.getModuleTmpDirectory() + DataCryptor.getMD5(docpath) + "\\";
            string[] worddoc = Directory.GetFiles(extractPath + "word", "styles.xml");
            TORSALIONode nodeStyle = TORSALIONodeHelper.getNode(worddoc[0], "w:styles");


            #region a06c0108 size
            int count = 0;
            int count1 = 0;
            // A missing heading style counts as a style problem. Heading 1 needs 標楷體 at 16 pt
            // and heading 2 needs 14 pt.
            TORSALIONode nodeComp1 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "heading 1");
            if (nodeComp1 != null)
                nodeComp1 = nodeComp1.ParentNode;
            TORSALIONode nodeComp1Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode nodeComp1Size = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp1, "w:sz", "w:val", "32");
            if (nodeComp1Font == null || nodeComp1Size == null)
            {
                count++;
            }


            TORSALIONode nodeComp2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:name", "w:val", "heading 2");
            if (nodeComp2 != null)
                nodeComp2 = nodeComp2.ParentNode;
            TORSALIONode nodeComp2Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp2, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode nodeComp2Size = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp2, "w:sz", "w:val", "28");
            if (nodeComp2Font == null || nodeComp2Size == null)
            {
                count++;
            }


            // Style PreformattedText is looked up by styleId and must name its own East Asian font
            // with w:sz "20", which is 10 pt.
            TORSALIONode nodeComp3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeStyle, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode nodeComp3Font = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp3, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode nodeComp3Size = TORSALIONodeHelper.SearchNodeByAttrVal(nodeComp3, "w:sz", "w:val", "20");
            if (nodeComp3Font == null || nodeComp3Size == null)
            {
                count++;
            }


            // From paragraph 30 on, every heading or body paragraph matched by its opening text
            // must carry the required East Asian font directly. Each one without it adds one to
            // count1.
            for (int i = 30; i < nodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(nodes[i]);
                if (text.Contains("壹、前言") || text.Contains("貳、無線區域網路") || text.Contains("参、電子商務") || text.Contains("肆、防火牆") || text.Contains("伍、瀏覽器安全") || text.Contains("陸、電視數據機") || text.Contains("柒、電信服務") || text.Contains("捌、程式語言趨向"))
                {
                    TORSALIONode t = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (t == null)
                        count1++;
                }
                else if (text.Contains("一、傳統網路書店") || text.Contains("二、無線電波") || text.Contains("三、傳送技術") || text.Contains("一、電子商務因素"))
                {
                    TORSALIONode r = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (r == null)
                        count1++;
                }
                else if (text.Contains("近年來資") || text.Contains("傳統圖書業") || text.Contains("相對於無線電波") || text.Contains("故針對純散射式") || text.Contains("目前無線區域網路") || text.Contains("以電子商務") || text.Contains("現階段的電子商務"))
                {
                    TORSALIONode w = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (w == null)
                        count1++;
                }
            }
            // A style problem is kept only when direct formatting also fails. For example, count =
            // 2 from the styles but count1 = 0 resets count to 0, and any count1 > 0 turns count
            // into 1.
            if (count != 0)
            {
                if (count1 != 0)
                {
                    count = 1;
                }
                else
                {
                    count = 0;
                }
            }

            // Missing content or a remaining style problem adds one shared finding.
            if (intNeedCompare != 0 || count != 0)
            {
                rtnInfo.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }
            #endregion

            // checkParagraphFont returns one ResultInfo that is added without a condition. Each of
            // the twenty body paragraphs is checked twice, once for the w:eastAsia font and once
            // for the w:ascii font, so these calls add exactly 40 entries.
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:ascii", "Times New Roman", 12, -10));
            // The short list-item paragraphs are checked with the same attribute pairs and the
            // same trailing arguments as the longer body paragraphs.
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            rtnInfo.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));


            return rtnInfo;
        }

        /// <summary>
        /// Always returns a single entry with the number 0. Its message says that no printout was
        /// produced, so this question is not scored automatically.
        /// </summary>
        private static List<ResultInfo> a06c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> rtnInfo = new List<ResultInfo>();
            PrintDocument pDoc = new PrintDocument();
            // Score 0 keeps this question in the results without a penalty.
            rtnInfo.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));
            return rtnInfo;
        }
    }
}
