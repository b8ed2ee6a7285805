/*
 * Grades one word-processing document against a fixed exercise by turning a question ID into
 * deduction entries. Check lower-cases the ID and sends it to one private method. Each method
 * reads the parsed document body from the node it is given and returns its own list of ResultInfo
 * entries, each a message plus a score (-10 or -20 for deductions, 0 for the item that is not
 * graded). Several methods also parse styles.xml, header1.xml or footer*.xml from a temp folder
 * whose name comes from the MD5 of TORSALIONodeHelper.DocFileName, so those parts must already be
 * unpacked there. The methods do not call one another, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Printing;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Has only static members and keeps no fields, so a result depends only on the arguments and
    /// on what the static helpers return for the current document.
    /// </summary>
    public class Check_A13
    {
        /// <summary>
        /// Dispatches on the question ID after ToLower, so "A13C01-04" and "a13c01-04" reach the
        /// same method. A null ID throws at ToLower. An ID that matches no case skips the switch
        /// and returns the empty list made below. Each case passes StartNode as the root.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starting with an empty list means the caller gets an empty result for an unknown ID
            // rather than null.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "a13c01-02":
                    infoCf = a13c0102(StartNode);
                    break;
                case "a13c01-03":
                    infoCf = a13c0103(StartNode);
                    break;
                case "a13c01-04":
                    infoCf = a13c0104(StartNode);
                    break;
                case "a13c01-05":
                    infoCf = a13c0105(StartNode);
                    break;
                case "a13c01-06":
                    infoCf = a13c0106(StartNode);
                    break;
                case "a13c01-07":
                    infoCf = a13c0107(StartNode);
                    break;
                case "a13c01-08":
                    infoCf = a13c0108(StartNode);
                    break;
                case "a13c01-09":
                    infoCf = a13c0109(StartNode);
                    break;
            }
            return infoCf;
        }
        /// <summary>
        /// Checks a data-source query against one expected file. It finds the first "w:query" node
        /// under mergeMain, reads its "w:val" attribute as SQL text, takes the FROM part through
        /// getSQLPart and compares the file name of that path with the expected name. Each failing
        /// step adds the same -20 entry, so one call gives at most one entry.
        /// </summary>
        private static List<ResultInfo> a13c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infoCf = new List<ResultInfo>();
            // A null mergeMain is reported before any search, so the helper is never called with a
            // null root here.
            if (mergeMain == null)
            {
                infoCf.Add(new ResultInfo("未使用資料檔案「920313c.odt」", -20, ""));
            }
            else
            {
                // The search returns the first matching node only. If there is none, the next
                // branch reports the missing data file.
                TORSALIONode queryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                
                // Whichever of the two lookups fails, the student sees the same -20 message as for
                // a document with no merge node at all.
                if (mergeMain == null || queryNode == null)
                {
                    infoCf.Add(new ResultInfo("未使用資料檔案「920313c.odt」", -20, ""));
                }
                else
                {
                    // Find uses the predicate built by ByAttrName. A null result means the query
                    // node has no "w:val" attribute, and that case is graded like a missing query.
                    TORSALIOAttribute attrValue = queryNode.attributes.Find(queryNode.ByAttrName("w:val"));

                    if (attrValue == null)
                    {
                        infoCf.Add(new ResultInfo("未使用資料檔案「920313c.odt」", -20, ""));
                    }
                    else
                    {
                        // The text after the FROM keyword is treated as a file path. FileInfo only
                        // parses the path and does not need the file to exist on disk.
                        string fromPart = TORSALIONodeHelper.getSQLPart(attrValue.value, "FROM");

                        FileInfo doc = new FileInfo(fromPart);
                        // Name keeps only the last path segment, so any folder before it is
                        // ignored. Upper-casing makes the test case-insensitive: "…\920313c.odt"
                        // and "920313C.ODT" both pass, while "920313d.odt" adds a -20 entry naming
                        // the file actually used.
                        if (doc.Name.ToUpper() != "920313C.ODT")
                        {
                            infoCf.Add(new ResultInfo("應使用資料檔案「920313c.odt」，實際：" + doc.Name, -20, ""));
                        }
                    }
                }
            }
            return infoCf;
        }
        // 檢查封面
        private static List<ResultInfo> a13c0102(TORSALIONode rootNode)
        {
            // Gives at most one -10 entry, and both failure paths use the same message. Example:
            // 45 paragraphs gives the entry at once; 70 paragraphs with no rendered page break
            // also gives it; 70 paragraphs with at least one page break gives nothing.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int cnt = pTextNodes.Count;
            // A cover page is assumed only when the document has at least 60 paragraphs and the
            // search finds rendered page breaks.
            if (pTextNodes.Count >= 60)
            {
                // A null list and an empty list are handled alike. One "w:lastRenderedPageBreak"
                // anywhere under the root is enough, whichever paragraph holds it.
                List<TORSALIONode> lrpbNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                if (lrpbNodes == null || lrpbNodes.Count == 0)
                {
                    infoCf.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
                }
            }
            else
            {
                // With fewer than 60 paragraphs the page-break search is never run.
                infoCf.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
            }

            return infoCf;
        }
        // 檢查目錄故使用者設定
        private static List<ResultInfo> a13c0103(TORSALIONode rootNode)
        {
            // Looks for the two title paragraphs among paragraphs 1 to 24. cnt counts the
            // paragraphs whose text contains the title word. topCnt counts those among them with
            // at least one expected format: centred, the expected East Asian font, or w:sz 32. In
            // OOXML w:sz is given in half-points, so 32 means 16 pt. The check passes only when
            // cnt ends at 2 and topCnt ends at 2, either directly or after the style check below
            // adds a point.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            // Both counters start at zero, and each title paragraph can raise each counter by at
            // most one.
            var topCnt = 0;
            var cnt = 0;
            // Only paragraphs 1 to 24 are scanned, and index 0 is skipped. A shorter document is
            // scanned only up to its last paragraph.
            for (int i = 1; i < 25 && i < pTextNodes.Count; i++)
            {
                string textPTitle = TORSALIONodeHelper.getNodeText(pTextNodes[i]);
                // Contains is a substring test, so a paragraph takes this branch whenever its text
                // includes the word, alone or inside a longer title.
                if (textPTitle.Contains("目錄"))
                {
                    cnt++;
                    //判斷文字是否置中
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:jc", "w:val", "center");
                    //判斷字型
                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    //判斷字型大小
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:sz", "w:val", "32");

                    // Any one of the three formats is enough to count the title as formatted.
                    // Example: a centred title in the wrong font and size still raises topCnt.
                    if (jcNode != null || rFontsNode != null || szNode != null)
                    {
                        topCnt++;
                    }
                }
                else if (textPTitle.Contains("圖目錄"))
                {
                    cnt++;
                    //判斷文字是否置中
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:jc", "w:val", "center");
                    //判斷字型
                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    //判斷字型大小
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:sz", "w:val", "32");

                    if (jcNode != null || rFontsNode != null || szNode != null)
                    {
                        topCnt++;
                    }
                }
            }
            // The style file is consulted only when exactly one of two titles was formatted in the
            // paragraph itself. With topCnt 0, or with 2 already reached, this block is skipped.
            if (topCnt == 1 && cnt == 2)
            {
                string fileName = "";
                fileName = TORSALIONodeHelper.DocFileName;
                BufferManager bufferManager = new BufferManager();
                // The temp path is the module temp directory plus the MD5 of the document file
                // name plus a backslash; the package's "word" folder is searched under it. If that
                // folder is missing, Directory.GetFiles throws. If styles.xml is missing,
                // styleFile[0] throws.
                string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
                string[] styleFile = Directory.GetFiles(nowBufferRoot + @"word", "styles.xml");
                // Only the first matching file is parsed, and its "w:styles" node becomes the root
                // for the style searches.
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(styleFile[0], "w:styles");
                // Looks up the style whose w:styleId is "af1". The two font searches below run
                // inside that style node only.
                TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
                TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(tNode, "w:rFonts", "w:eastAsia", "標楷體");
                
                TORSALIOAttribute attrValue = TORSALIONodeHelper.SearchAttrByAttrName(tNode, "w:rFonts", "w:ascii");
                // Either the expected East Asian font is set in the style, or no w:rFonts in it
                // has a w:ascii attribute. Either condition lifts topCnt from 1 to 2.
                if (rFontsNode != null || attrValue == null)
                {
                    topCnt++;
                }
            }
            // Both counts must be exactly 2. Example: three matching paragraphs that are all
            // formatted still fail because cnt is 3, and a single formatted title fails because
            // cnt is 1.
            if (!(topCnt == 2 && cnt == 2))
            {
                infoCf.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, ""));
            }
            return infoCf;
        }
        // 檢查頁碼
        private static List<ResultInfo> a13c0104(TORSALIONode rootNode)
        {
            // Makes three independent checks, each of which can add its own -10 entry. The first
            // covers the cover-page footer count and roman numbering in the front section. The
            // second covers the numbering format of the final section. The third covers the
            // content and formatting of one footer part. All of them use the same unpacked package
            // folder as the other methods.
            string fileName = "";
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            List<ResultInfo> infoCf = new List<ResultInfo>();         
            string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
            // Matches every file whose name fits the mask "footer*.xml" in the package's "word"
            // folder. The array length drives the first check, and its first element is used for
            // the footer check below.
            string[] footerFile = Directory.GetFiles(nowBufferRoot + @"word", "footer*.xml");
            // A count above five is taken as a cover page that carries a page number. Example: six
            // footer parts add "封面頁不加頁碼"; five or fewer add nothing here.
            if (footerFile.Length > 5)
            {
                infoCf.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
            }

            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode pgNumTypeNode = null;
            // Starts at paragraph 20 and stops at the first paragraph holding a w:pgNumType whose
            // w:fmt is "upperRoman". With 20 or fewer paragraphs the loop never runs,
            // pgNumTypeNode stays null, and the roman-numbering entry is added.
            for (int i = 20; i < pTextNodes.Count; i++)
            {
                pgNumTypeNode = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (pgNumTypeNode != null)
                {
                    break;
                }
            }
            // 判斷使用者預期的格式
            if (pgNumTypeNode == null)
            {
                // Added once at most, however many paragraphs lack the roman format, because only
                // the presence of one match is tested.
                infoCf.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)", -10, ""));
            }
            // The last body child, the final section properties, is taken as the body's section
            // break.
            if (rootNode.subnodes.Count >= 60)
            {
                // 此index為本文內容間的分節符號
                TORSALIONode sectionNode = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgNumType = TORSALIONodeHelper.SearchNodeByName(sectionNode, "w:pgNumType");
                // Any w:fmt on a w:pgNumType inside the final child, whatever its value, adds the
                // body-numbering entry. Only the absence of the attribute passes, which leaves the
                // OOXML default of decimal numbering.
                TORSALIOAttribute attrValue = TORSALIONodeHelper.SearchAttrByAttrName(sectionNode, "w:pgNumType", "w:fmt");
                if (attrValue != null)
                {
                    infoCf.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
                }
            }
            else
            {
                // With fewer than 60 body children the section properties are not read, and the
                // body-numbering entry is added directly.
                infoCf.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
            }
            #region 檢查頁尾
            // These stay null unless at least two footer parts exist. In that case the searches
            // below are called with a null root, and the final condition then depends on what the
            // helpers return for null.
            TORSALIONode footerNode = null;
            TORSALIONode pPrNode = null;
            TORSALIONode jcNode = null;
            if (footerFile.Length > 1)
            {
                // Parses only footerFile[0] and takes the first w:pPr found in it. A footer with
                // no paragraph properties makes pPrNodes[0] throw.
                footerNode = TORSALIONodeHelper.getNode(footerFile[0], "w:ftr");
                List<TORSALIONode> pPrNodes = TORSALIONodeHelper.SearchNodesByName(footerNode, "w:pPr");
                pPrNode = pPrNodes[0];
                jcNode = TORSALIONodeHelper.SearchNodeByName(pPrNode, "w:jc");
            }

            // A w:ascii attribute on any w:rFonts in the footer counts as a changed Latin font.
            // The node search below looks for w:sz 28, which is 14 pt in half-points.
            TORSALIOAttribute rFontsAttrs1 = TORSALIONodeHelper.SearchAttrByAttrName(footerNode, "w:rFonts", "w:ascii");
            TORSALIONode rFontsAttrs2 = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:sz", "w:val", "28");
            List<TORSALIONode> textNodes = TORSALIONodeHelper.SearchNodesByName(footerNode, "w:t");
            TORSALIONode spaceVal = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:t", "xml:space", "preserve");

            string valNode = null;
            // result counts the footer text nodes that hold only a dash once spaces are removed.
            int result = 0;
            // With zero or one text node the loop is skipped and result stays 0, so the footer
            // check fails.
            if (textNodes.Count > 1)
            {
                for (int i = 0; i < textNodes.Count; i++)
                {
                    // Removing spaces lets " - " and "-" both count. Example: nodes "- ", "3", "
                    // -" give result 2. A single node "- 3 -" becomes "-3-" and is not counted.
                    valNode = textNodes[i].value.Replace(" ", "");
                    if(valNode == "-")
                    result++;
                }
            }

            // Passes only when all four hold: no w:jc in the first paragraph properties (so the
            // default left alignment applies), no w:ascii font in the footer, a w:sz of 28, and
            // exactly two dash-only text nodes. Three dash nodes, for example, fail.
            if (!(jcNode == null && rFontsAttrs1 == null && rFontsAttrs2 != null && result == 2))
            {
                infoCf.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10, ""));
            }
            #endregion 檢查

            return infoCf;
        }
        // 檢查頁首設定
        private static List<ResultInfo> a13c0105(TORSALIONode rootNode)
        {
            // Checks the page header in three steps: a header paragraph must exist, it must carry
            // no explicit alignment, and header1.xml must have the expected fonts and size. A
            // missing header does not stop the method, so one document can collect several -10
            // entries.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            string fileName = "";
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            // The helper is given only the tag name "w:p"; where it looks for header content is
            // decided inside TORSALIONodeHelper.
            TORSALIONode headerNode = TORSALIONodeHelper.SearchHeaderNode("w:p");
            // The method continues after this entry, so the alignment search below can receive a
            // null node.
            if (headerNode == null)
            {
                infoCf.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, ""));
            }
            // Finds the first w:jc anywhere under the header paragraph, not only in its paragraph
            // properties.
            TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByName(headerNode, "w:jc");

            // A w:jc element of any value adds the alignment entry. Left alignment passes only as
            // the default, with no w:jc present.
            if (jcNode != null)
            {
                infoCf.Add(new ResultInfo("未將頁首以靠左方式，輸入「您的座號」及「您的姓名」", -10, ""));
            }

            string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
            // Only the file named exactly "header1.xml" is examined; any other header part in the
            // folder is not looked at.
            string[] headerFiles = Directory.GetFiles(nowBufferRoot + @"word", "header1.xml");
            if (headerFiles.Length >= 1)
            {
                // The header part is parsed fresh from disk, separate from the header node found
                // above.
                TORSALIONode rootHeaderNode = TORSALIONodeHelper.getNode(headerFiles[0], "w:hdr");
                TORSALIONode rFontsNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootHeaderNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rFontsNode2 = TORSALIONodeHelper.SearchAttrByAttrName(rootHeaderNode, "w:rFonts", "w:hAnsi");
                TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootHeaderNode, "w:sz", "w:val", "28");
                // Needs three things: the expected East Asian font, no w:hAnsi attribute on any
                // w:rFonts, and w:sz 28 (14 pt). Example: the right font and size plus a w:hAnsi
                // override still add the font entry.
                if (!((rFontsNode1 != null && rFontsNode2 == null) && szNode != null))
                {
                    infoCf.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10, ""));
                }
            }
            else
            {
                // A document without header1.xml gets this entry in addition to any header entries
                // added above.
                infoCf.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10, ""));
            }
            return infoCf;
        }
        // 圖片加註標號
        private static List<ResultInfo> a13c0106(TORSALIONode rootNode)
        {
            // Below 60 paragraphs it adds one combined entry and stops. Otherwise it works in two
            // stages. First it counts the two caption texts in the later paragraphs. Then it
            // compares the caption formats with the style whose ID is "a4". Each stage can add its
            // own -10 entry.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            string fileName = "";
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // The same 60-paragraph threshold as the cover-page check marks a document long enough
            // to hold the figures.
            if (pList.Count >= 60)
            {
                int cnt = 0;
                // The loop reads pList[i-1], so it covers paragraphs 49 to Count-2 and never the
                // last one. Example: with Count 60 the indexes read are 49 to 58.
                for (int i = 50; i < pList.Count; i++)
                {
                    string paText3 = TORSALIONodeHelper.getNodeText(pList[i-1]);
                    if (paText3.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        cnt++;
                    }
                    else if (paText3.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        cnt++;
                    }
                }
                // Exactly two matching paragraphs pass. A caption text repeated in range raises
                // cnt to 3 and fails, just as a missing caption leaves cnt at 1.
                if (cnt != 2)
                {
                    infoCf.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, ""));
                }
                // Same package folder as the other checks. styleFile[0] throws if styles.xml is
                // absent.
                string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
                string[] styleFile = Directory.GetFiles(nowBufferRoot + @"word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(styleFile[0], "w:styles");
                // Despite its name, this holds the style node whose w:styleId is "a4". The font,
                // italic and size searches below all run inside it.
                TORSALIONode rFontsNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "a4");
                TORSALIONode rFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(rFontsNode1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode iNode = TORSALIONodeHelper.SearchNodeByName(rFontsNode1, "w:i");
                TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByName(rFontsNode1, "w:sz");
                TORSALIONode rFontsEastAsia1 = null;
                TORSALIONode iNode1 = null;
                TORSALIONode szNode1 = null;
                TORSALIONode rFontsEastAsia2 = null;
                TORSALIONode iNode2 = null;
                TORSALIONode szNode2 = null;
                if (pList.Count >= 60)
                {
                    // Unlike the counting loop, this loop reads pList[i], so it covers paragraphs
                    // 50 to Count-1. A caption found more than once leaves the values of its last
                    // match.
                    for (int i = 50; i < pList.Count; i++)
                    {
                        string paTitle = TORSALIONodeHelper.getNodeText(pList[i]);
                        
                        if (paTitle.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            // Only the last w:r run of the caption paragraph is examined. A
                            // caption paragraph with no runs makes standard-1 equal -1 and the
                            // indexing throws.
                            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(pList[i], "w:r");
                            int standard = pTextNodes.Count;
                            //判斷字型
                            rFontsEastAsia1 = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[standard-1], "w:rFonts", "w:eastAsia", "標楷體");
                            //判斷字型大小
                            szNode1 = TORSALIONodeHelper.SearchNodeByName(pTextNodes[standard - 1], "w:sz");
                        }
                        else if (paTitle.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                        {
                            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(pList[i], "w:r");
                            int standard = pTextNodes.Count;
                            //判斷字型
                            rFontsEastAsia2 = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[standard - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            //判斷字型斜體
                            iNode2 = TORSALIONodeHelper.SearchNodeByName(pTextNodes[standard - 1], "w:i");
                            //判斷字型大小
                            szNode2 = TORSALIONodeHelper.SearchNodeByName(pTextNodes[standard - 1], "w:sz");
                        }
                    }
                }

                // checkCnt gathers the three format faults. Any nonzero value adds a single entry,
                // however many faults there are.
                int checkCnt = 0;
                // A missing East Asian font counts only when the style lacks it and at least one
                // caption's last run also lacks it. If the style has the font, the runs are not
                // judged.
                if (rFontsEastAsia == null)
                {
                    if (rFontsEastAsia1 == null || rFontsEastAsia2 == null)
                    {
                        checkCnt++;
                    }
                }
                // Italic counts as a fault only when the style itself has w:i and a caption run
                // has w:i as well.
                if (iNode != null)
                {
                    if (iNode1 != null || iNode2 != null)
                    {
                        checkCnt++;
                    }
                }
                // Flags a size fault when the style or the first caption has any w:sz, or when the
                // second caption has one. Example: none of the three has w:sz, so nothing is
                // flagged; only the second caption has one, so one fault is counted.
                if (!(szNode == null && szNode1 == null) || szNode2 != null)
                {
                    checkCnt++;
                }
                if (checkCnt != 0)
                {
                    infoCf.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
                }
            }
            else
            {
                // Short documents get this single combined message in place of the two separate
                // ones above.
                infoCf.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
            }
            return infoCf;
        }
        // 使用者設定
        private static List<ResultInfo> a13c0107(TORSALIONode rootNode)
        {
            // Grades the table of contents and the figure list in several independent sections. It
            // checks font effects on the first "ranking" run, the count of entry runs before the
            // body, the TOC style fonts, the title count, first-level and second-level heading
            // formats, and the figure-list size. Each section adds at most one -10 entry, so the
            // method returns between zero and five entries.
            List<ResultInfo> infoCf = new List<ResultInfo>();
            // This list holds w:r runs, not paragraphs, so the indexes 120 and 300 below count
            // runs. The later sections also scan these runs.
            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            var check = false;

            // First pass: it finds the first run from index 120 whose text contains "ranking" and
            // sets check when that run has any w:rFonts. It stops at that run either way.
            for (int i = 120; i < pTextNodes.Count; i++)
            {
                string paText = TORSALIONodeHelper.getNodeText(pTextNodes[i]);
                if (paText.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(pTextNodes[i], "w:rFonts") != null)
                    {
                        check = true;
                    }
                    break;
                }
            }
            // it counts faults in the case effects or the fonts of the judged run. Any nonzero
            // value adds the font-effect entry below.
            int it = 0;
            // This scan stops at the first run containing "ranking" or an upper-case form of the
            // title. It stops at run 299 or at the last run, whichever comes first.
            for (int i = 120; i < 300 && i < pTextNodes.Count; i++)
            {
                string paText = TORSALIONodeHelper.getNodeText(pTextNodes[i]);

                // Upper-case text inside the run is treated as an applied case effect. It counts
                // one fault at once, and the scan stops.
                if (paText.Contains("PECTRUM") || paText.Contains("RANKING"))
                {
                    it++;
                    break;
                }
                else if (paText.Contains("ranking"))
                {
                    // 判斷字型
                    List<TORSALIONode> rFontsNode = TORSALIONodeHelper.SearchNodesByName(pTextNodes[i], "w:rFonts");
                    // 判斷全大寫
                    List<TORSALIONode> allCapsNode = TORSALIONodeHelper.SearchNodesByName(pTextNodes[i], "w:caps");
                    // 判斷大小寫
                    List<TORSALIONode> lowerCaseNode = TORSALIONodeHelper.SearchNodesByName(pTextNodes[i], "w:smallCaps");
                    if (check)
                    {
                        int livingAsciiOrNodes = 0;
                        // A first w:rFonts with exactly two attributes, the first of them w:ascii,
                        // marks a changed Latin font. Example: w:ascii plus w:hAnsi is marked;
                        // three attributes are not.
                        if (rFontsNode != null) if (rFontsNode[0].attributes.Count == 2 && rFontsNode[0].attributes[0].name == "w:ascii") livingAsciiOrNodes++;
                        // Any case element or a marked font leads to the stricter branch, where an
                        // effect must be explicitly switched off.
                        if (allCapsNode.Count > 0 || lowerCaseNode.Count > 0 || livingAsciiOrNodes != 0)
                        {
                            // A w:caps or w:smallCaps whose w:val is "0" counts as the effect
                            // being switched off, and then only the fonts decide the result.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The empty branch is the accepted case: exactly two font
                                // attributes, with the expected East Asian font and the expected
                                // Latin font on w:cs.
                                if (rFontsNode[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {

                                }
                                else
                                {
                                    // Outside the accepted case, only a w:ascii other than the
                                    // expected Latin font counts a fault.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        it++;
                                    }
                                }
                            }
                            else
                                it++;
                        }
                        else
                        {
                            if (rFontsNode[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    it++;
                                }
                            }
                        }

                    }
                    else
                    {
                        // When the first pass found no w:rFonts, only the case effects are judged
                        // here and font attributes are ignored.
                        if (allCapsNode.Count > 0 || lowerCaseNode.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[i], "w:smallCaps", "w:val", "0") != null)
                            {
                            }
                            else
                                it++;
                        }
                    }
                    // Only the first run containing "ranking" is judged; the loop ends after it
                    // whatever the outcome.
                    break;
                }
            }
            if (it != 0)
            {
                infoCf.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
            }

            #region 第三項 AND 第四項，檢查目錄與新增目錄 HEADER1

            // top1 and top2 count the entry runs for the contents and the figure list found before
            // the body text starts.
            int top1 = 0;
            int top2 = 0;
            // Runs are scanned in document order until one contains "規劃", which ends the scan.
            // Example: "前言" in both the TOC entry and its heading run before that point gives top1
            // 2.
            for (int i = 0; i < pTextNodes.Count; i++)
            {
                string paText = TORSALIONodeHelper.getNodeText(pTextNodes[i]);
                if (paText.Contains("規劃"))
                {
                    break;
                }
                else if (paText.Contains("前言"))
                {
                    top1++;
                }
                else if (paText.Contains("熱門"))
                {
                    top2++;
                }
            }
            // Picks one message. Both counts short gives the combined message; otherwise each
            // short count gets its own message. Example: top1 1 with top2 1 adds only "目錄未製作完整".
            if (top1 < 2 && top2 < 1)
            {
                infoCf.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
            }
            else if (top1 < 2)
            {
                infoCf.Add(new ResultInfo("目錄未製作完整", -10, ""));
            }
            else if (top2 < 1)
            {
                infoCf.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
            }

            #endregion 

            #region 第五項 AND 第六項 AND 第七項，檢查目錄中英文字型

            string fileName = "";
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            // The same package folder is read again. stylesFiles[0] throws if styles.xml is
            // missing.
            string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
            string[] stylesFiles = Directory.GetFiles(nowBufferRoot + @"word", "styles.xml");
            TORSALIONode rootStyleNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");
            
            // top4 to top6 record style-level font faults for the two TOC levels and the figure
            // list, and top7 to top9 record the matching paragraph-level faults. A level adds to
            // top3 only when both of its parts fail.
            int top3 = 0;
            int top4 = 0;
            int top5 = 0;
            int top6 = 0;
            
            // 判斷目錄一的中英文字型
            TORSALIONode title1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "toc 1");
            // The search finds the w:name node whose value is "toc 1". Its parent is the style
            // element itself, and the repeated search below returns that same node.
            if (title1 != null)
            {
                title1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode title1RFontsEastAsia= TORSALIONodeHelper.SearchNodeByAttrVal(title1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute title1RFontsAscii = TORSALIONodeHelper.SearchAttrByAttrName(title1, "w:rFonts", "w:ascii");
                // Fails when the style lacks the expected East Asian font or sets any w:ascii
                // font. The size of the increment does not matter, because only a nonzero value is
                // tested later.
                if (title1RFontsEastAsia == null || title1RFontsAscii != null)
                {
                    top4+=2;
                }
            }
            else {
                // A document with no "toc 1" style counts as a style fault for this level.
                top4+=2;
            }

            // 判斷目錄二的中英文字型
            TORSALIONode title2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "toc 2");
            if (title2 != null)
            {
                title2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode title2RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(title2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute title2RFontsAscii = TORSALIONodeHelper.SearchAttrByAttrName(title2, "w:rFonts", "w:ascii");
                if (title2RFontsEastAsia == null || title2RFontsAscii != null)
                {
                    top5++;
                }
            }
            else
            {
                top5++;
            }

            // 判斷圖目錄中英文字型
            TORSALIONode title3 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:style", "w:styleId", "af1");
            TORSALIONode title3RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(title3, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute title3RFontsAscii = TORSALIONodeHelper.SearchAttrByAttrName(title3, "w:rFonts", "w:ascii");
            if (title3RFontsEastAsia == null || title3RFontsAscii != null)
            {
                top6++;
            }
            // top10 counts the title paragraphs; top7 to top9 count paragraph font faults.
            int top7 = 0;
            int top8 = 0;
            int top9 = 0;
            int top10 = 0;
            List<TORSALIONode> nodeArray2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int[] arrayNode = new int[] { 5, 8, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
            
            // Reads paragraphs 2 to 29 by index. A document with fewer than 30 paragraphs throws
            // ArgumentOutOfRangeException here.
            for (int i = 2; i < 30; i++)
            {
                string test2 = TORSALIONodeHelper.getNodeText(nodeArray2[i]);
                if (test2.Contains("壹、前言"))
                {
                    // The font is read from the paragraph holding the heading text, i.
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    // Despite its name, this node tests the expected Latin font on w:cs, not on
                    // w:ascii. A paragraph must have both this and the East Asian font to pass.
                    TORSALIONode toc1RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:cs", "Times New Roman");

                    if (toc1RFontsEastAsia == null || toc1RFontsAscii == null)
                    {
                        top7+=2;
                    }
                }
                else if (test2.Contains("貳、直接序列及跳頻"))
                {
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode toc1RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (toc1RFontsEastAsia == null || toc1RFontsAscii == null)
                    {
                        top7+=2;
                    }
                }
            }

            int[] arrayNode2 = new int[] { 6, 7, 9, 10 };

            for (int i = 2; i < 30; i++)
            {
                string test2 = TORSALIONodeHelper.getNodeText(nodeArray2[i]);
                if (test2.Contains("一、網路資金"))
                {
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode toc1RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:cs", "Times New Roman");

                    if (toc1RFontsEastAsia == null || toc1RFontsAscii == null)
                    {
                        top8+=2;
                    }
                }
                else if (test2.Contains("二、電子商務"))
                {
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode toc1RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (toc1RFontsEastAsia == null || toc1RFontsAscii == null)
                    {
                        top8+=2;
                    }
                }
            }
            // Only paragraphs 20 to 28 are read, so the document needs at least 29 of them.
            for (int i = 20; i <= 28; i++)
            {
                string test2 = TORSALIONodeHelper.getNodeText(nodeArray2[i]);
                // Each caption text here is followed directly by "3", so a paragraph matches only
                // when that character sits right after the caption in its text.
                if (test2.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (toc1RFontsEastAsia == null)
                    {
                        top9++;
                    }
                }
                else if (test2.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode toc1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray2[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (toc1RFontsEastAsia == null)
                    {
                        top9++;
                    }
                }
            }
            // Counts paragraphs 1 to 24 whose text contains "目錄". Unlike the first title loop,
            // this one does not stop early for short documents.
            for (int i = 1; i < 25; i++)
            {
                string textPTitle = TORSALIONodeHelper.getNodeText(nodeArray2[i]);
                if (textPTitle.Contains("目錄"))
                {
                    top10++;
                }
                else if (textPTitle.Contains("圖目錄"))
                {
                    top10++;
                }
            }
            // A level is flagged only when its style and its paragraphs both fail. Example: top4 2
            // with top7 0 adds nothing, because the paragraphs carry the right fonts.
            if (top4 != 0)
            {
                if (top7 != 0)
                {
                    top3+=2;
                }
            }
            if (top5 != 0)
            {
                if (top8 != 0)
                {
                    top3+=2;
                }
            }
            if (top6 != 0)
            {
                if (top9 != 0)
                {
                    top3+=2;
                }
            }
            // Either a flagged level or a title count other than exactly 2 adds the entry.
            if (top3 != 0 || top10 != 2)
            {
                infoCf.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, ""));
            }
            #endregion

            #region 第八項 第九項 第十項 檢查各階層目錄中英文字型
            // top12 counts first-level heading faults and top13 counts second-level and
            // figure-list faults; each total gives one entry.
            int top12 = 0;
            List<TORSALIONode> nodeArray3 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool checkTop1 = false;
            bool checkTop2 = false;
            // Scans the whole document and stops once both first-level heading texts have been
            // seen. Where they appear does not matter.
            for (int i = 0; i < nodeArray3.Count; i++)
            {
                if (checkTop1 && checkTop2)
                    break;
                string pXNode = TORSALIONodeHelper.getNodeText(nodeArray3[i]);
                if (pXNode.Contains("壹、前言"))
                {
                    checkTop1 = true;
                }
                else if (pXNode.Contains("貳、直接序列及跳頻"))
                {
                    checkTop2 = true;
                }
            }
            // Style "13" must carry w:sz 32 (16 pt). Paragraphs 4 and 7 are also read by fixed
            // index for the same size.
            TORSALIONode styleNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:style", "w:styleId", "13");
            TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:sz", "w:val", "32");
            TORSALIONode szNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[4], "w:sz", "w:val", "32");
            TORSALIONode szNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[7], "w:sz", "w:val", "32");
            // When the style lacks the size, both fixed paragraphs must carry it directly. If
            // either one lacks it, a fault is counted.
            if (szNode == null)
            {
                if (szNode2 == null || szNode3 == null)
                {
                    top12++;
                }
            }

            // Missing either heading text adds a separate fault, even when the size check passed.
            if (!checkTop1 || !checkTop2)
            {
                top12++;
            }
            if (top12 != 0)
            {
                infoCf.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10, ""));
            }

            #endregion


            #region 第八項 第九項 第十項 檢查各階層目錄中英文字型
            int top13 = 0;
            TORSALIONode top13Style = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:style", "w:styleId", "23");
            // Style "23" must hold w:ind left 640. Indents are in twentieths of a point, so 640
            // means 32 pt.
            TORSALIONode leftNode = TORSALIONodeHelper.SearchNodeByAttrVal(top13Style, "w:ind", "w:left", "640");
            if (leftNode == null)
            {
                top13++;
            }

            bool checkTop3 = false;
            bool checkTop4 = false;
            bool checkTop5 = false;

            // Reuses the paragraph list from above and stops once all three second-level texts
            // have been seen.
            for (int i = 0; i < nodeArray3.Count; i++)
            {
                if (checkTop3 && checkTop4 && checkTop5)
                    break;
                string pXNode = TORSALIONodeHelper.getNodeText(nodeArray3[i]);
                if (pXNode.Contains("一、網路資金"))
                {
                    checkTop3 = true;
                }
                else if (pXNode.Contains("二、電子商務"))
                {
                    checkTop4 = true;
                }
                else if (pXNode.Contains("一、網路實體層"))
                {
                    checkTop5 = true;
                }
            }
            if (!(checkTop3 && checkTop4 && checkTop5))
            {
                top13++;
            }
            // 28 half-points is 14 pt. When the style lacks it, paragraphs 5 and 6 must both carry
            // it directly.
            TORSALIONode szNode1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(top13Style, "w:sz", "w:val", "28");
            TORSALIONode szNode2_2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[5], "w:sz", "w:val", "28");
            TORSALIONode szNode3_2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[6], "w:sz", "w:val", "28");
            if (szNode1_2 == null)
            {
                if (szNode2_2 == null || szNode3_2 == null)
                {
                    top13++;
                }
            }
            bool checkTop6 = false;
            bool checkTop7 = false;
            // Reads paragraphs 20 to 27 for the two figure-list prefixes and stops early once both
            // have been seen.
            for (int i = 20; i < 28; i++)
            {
                if (checkTop6 && checkTop7)
                    break;
                string pXNode = TORSALIONodeHelper.getNodeText(nodeArray3[i]);
                if (pXNode.Contains("圖 1："))
                {
                    checkTop6 = true;
                }
                else if (pXNode.Contains("圖 2："))
                {
                    checkTop7 = true;
                }
            }
            if (!checkTop6 || !checkTop7)
            {
                top13++;
            }
            // Any w:sz in style "af1" triggers the direct check of paragraphs 19 and 20 for w:sz
            // 24 (12 pt). With no w:sz in the style, this check is skipped.
            TORSALIONode styleNumber3 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:style", "w:styleId", "af1");
            TORSALIONode szNode4_3 = TORSALIONodeHelper.SearchNodeByName(styleNumber3, "w:sz");
            TORSALIONode szNode5_3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[19], "w:sz", "w:val", "24");
            TORSALIONode szNode6_3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray3[20], "w:sz", "w:val", "24");
            if (szNode4_3 != null)
            {
                if (szNode5_3 == null || szNode6_3 == null)
                {
                    top13++;
                }
            }
            // Faults from the indent, the text, the size and the figure list all lead to this one
            // entry.
            if (top13 != 0)
            {
                infoCf.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, ""));
            }

            #endregion
            return infoCf;
        }

        // 設定內文字型
        private static List<ResultInfo> a13c0108(TORSALIONode rootNode)
        {
            // Grades the body text in three parts. First, 23 expected paragraphs are looked up by
            // their full text. Second, the heading and pre-formatted styles are weighed against
            // the fonts of the body paragraphs. These two parts feed one "content or format
            // changed" entry. Third, checkParagraphFont is called twice for each of 22 listed
            // paragraphs, once for the East Asian font and once for the Latin font, with size 12
            // and score -10.
            string fileName = "";
            fileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            // Paragraphs in document order. Index 24 below requires at least 25 of them.
            List<TORSALIONode> pTextNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> infoCf = new List<ResultInfo>();
            int top = 0;
            // Each lookup passes a one-element array with the full paragraph text. A null result
            // means that paragraph was not found as expected.
            TORSALIONode subTitleRoot1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。" });
            TORSALIONode subTitleRoot2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。" });
            TORSALIONode subTitleRoot3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。" });
            TORSALIONode subTitleRoot4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。" });
            TORSALIONode subTitleRoot5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode subTitleRoot6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode subTitleRoot7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode subTitleRoot8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode subTitleRoot9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            TORSALIONode subTitleRoot10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "防火牆可分為：" });
            TORSALIONode subTitleRoot11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "資料封包過濾防火牆。" });
            TORSALIONode subTitleRoot12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode subTitleRoot13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "電路層過濾式防火牆。" });
            TORSALIONode subTitleRoot14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異：" });
            TORSALIONode subTitleRoot15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "用戶端與頭端同步的方式" });
            TORSALIONode subTitleRoot16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode subTitleRoot17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "碰撞解決的方式不同。" });
            TORSALIONode subTitleRoot18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。" });
            TORSALIONode subTitleRoot19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode subTitleRoot20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode subTitleRoot21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。" });
            TORSALIONode subTitleRoot22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });
            TORSALIONode subTitleRoot23 = TORSALIONodeHelper.SearchSubTitle(rootNode, new[] { "我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。" });
            // All 23 lookups must succeed, and the order of the terms does not affect the result.
            // A single missing paragraph sets top to 1.
            if (!(subTitleRoot1 != null && subTitleRoot2 != null &&
                     subTitleRoot3 != null && subTitleRoot4 != null &&
                     subTitleRoot5 != null && subTitleRoot6 != null &&
                     subTitleRoot7 != null && subTitleRoot8 != null &&
                     subTitleRoot9 != null && subTitleRoot10 != null &&
                     subTitleRoot11 != null && subTitleRoot12 != null &&
                     subTitleRoot13 != null && subTitleRoot14 != null &&
                     subTitleRoot15 != null && subTitleRoot16 != null &&
                     subTitleRoot18 != null && subTitleRoot17 != null &&
                     subTitleRoot19 != null && subTitleRoot20 != null &&
                     subTitleRoot21 != null && subTitleRoot22 != null &&
                     subTitleRoot23 != null))
            {
                top++;
            }
            // 第二項，判斷內文增刪異動
            string nowBufferRoot = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(fileName) + "\\";
            // Same package folder as the other checks. stylesFiles[0] throws if styles.xml is
            // absent.
            string[] stylesFiles = Directory.GetFiles(nowBufferRoot + @"word", "styles.xml");
            TORSALIONode rootStyleNode = TORSALIONodeHelper.getNode(stylesFiles[0], "w:styles");


            // top2 counts style faults and top3 counts body paragraphs that lack the East Asian
            // font.
            int top2 = 0;
            int top3 = 0;
            int top4 = 0;
            int top5 = 0;

            // 判斷第一階段
            TORSALIONode title1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "heading 1");
            // The parent is taken only when the name node was found. If it was not found, the two
            // searches below receive null.
            if (title1 != null) title1 = title1.ParentNode;
            TORSALIONode title1RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(title1, "w:rFonts", "w:eastAsia", "標楷體");
            // Despite its name, this node tests w:sz 32 (16 pt), not a Latin font.
            TORSALIONode title1RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(title1, "w:sz", "w:val", "32");
            if (title1RFontsEastAsia == null || title1RFontsAscii == null)
            {
                top2++;
            }

            // 判斷第二階段
            TORSALIONode title2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:name", "w:val", "heading 2");
            if (title2 != null) title2 = title2.ParentNode;
            TORSALIONode title2RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(title2, "w:rFonts", "w:eastAsia", "標楷體");
            // Same pattern for "heading 2", with w:sz 28 (14 pt).
            TORSALIONode title2RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(title2, "w:sz", "w:val", "28");
            if (title2RFontsEastAsia == null || title2RFontsAscii == null)
            {
                top2++;
            }

            // 判斷圖說明字型大小
            TORSALIONode title3Node = TORSALIONodeHelper.SearchNodeByAttrVal(rootStyleNode, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode title3RFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(title3Node, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode title3RFontsAscii = TORSALIONodeHelper.SearchNodeByAttrVal(title3Node, "w:sz", "w:val", "20");
            if (title3RFontsEastAsia == null || title3RFontsAscii == null)
            {
                top2++;
            }

            TORSALIONode startRFontsEastAsia = TORSALIONodeHelper.SearchNodeByAttrVal(pTextNodes[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // Paragraphs are collected again. The loop below runs from index 24 to the end.
            List<TORSALIONode> nodeArray = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            //判斷壹、前言
            for ( int i= 24; i < nodeArray.Count; i++)
            {
                // Each paragraph is matched against heading texts first, then subheadings, then
                // opening words of body paragraphs. Because of the else-if chain, a paragraph
                // falls into at most one group and adds at most 1 to top3.
                string pTitle = TORSALIONodeHelper.getNodeText(nodeArray[i]);
                if (pTitle.Contains("壹、前言") || pTitle.Contains("貳、直接序列及跳頻") ||
                    pTitle.Contains("参、無線網路") || pTitle.Contains("肆、瀏覽器的Cookie") || pTitle.Contains("伍、防火牆") ||
                    pTitle.Contains("陸、IEEE 802.14與MCNS") || pTitle.Contains("柒、寬頻服務需求") || pTitle.Contains("捌、電信服務性質"))
                {
                    TORSALIONode pRFontsEastAsia1 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pRFontsEastAsia1 == null)
                    top3++;
                }
                else if (pTitle.Contains("一、網路資金") || pTitle.Contains("二、電子商務") ||
                    pTitle.Contains("一、網路實體層") || pTitle.Contains("二、ADSL網路"))
                {
                    TORSALIONode pRFontsEastAsia2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pRFontsEastAsia2 == null)
                        top3++;
                }
                else if (pTitle.Contains("網路的規劃") || pTitle.Contains("今天國內") ||
                    pTitle.Contains("對企業內") || pTitle.Contains("直接序列") ||
                    pTitle.Contains("如果你知道") || pTitle.Contains("在現今的") || pTitle.Contains("雖然"))
                {
                    TORSALIONode pRFontsEastAsia3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeArray[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (pRFontsEastAsia3 == null)
                        top3++;
                }
            }
            // Style faults alone do not fail the check. top2 stays set only if some paragraph also
            // lacks the font. Example: top2 1 with top3 0 resets top2 to 0, and no entry is added.
            if (top2 != 0)
            {
                if (top3 != 0)
                {
                    top2 = 1;
                }
                else
                {
                    top2 = 0;
                }
            }
            // A missing paragraph or a style fault confirmed by the paragraphs gives this single
            // entry.
            if (top != 0 || top2 != 0)
            {
                infoCf.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10, ""));
            }
            // Every call's return value is appended, whatever it holds, so this block always adds
            // 44 items to the list after any entry above. The arguments are the paragraph text,
            // the font attribute, the font name, the size 12 and the score -10.
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。",
                "w:eastAsia", "標楷體", 12,-10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。",
                "w:ascii", "Times New Roman", 12,-10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。",
                "w:eastAsia", "標楷體", 12,-10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。",
                "w:ascii", "Times New Roman", 12,-10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。",
                "w:ascii", "Times New Roman", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。",
                "w:eastAsia", "標楷體", 12, -10));
            infoCf.Add(TORSALIONodeHelper.checkParagraphFont(rootNode,
                "我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。",
                "w:ascii", "Times New Roman", 12, -10));
            return infoCf;
        }

        /// <summary>
        /// Returns a list with exactly one entry: a score of 0 and a message that this item is not
        /// graded by the system because no actual print output is made. The result does not depend
        /// on rootNode.
        /// </summary>
        private static List<ResultInfo> a13c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> infoCf = new List<ResultInfo>();
            PrintDocument pd = new PrintDocument();

            infoCf.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));

            return infoCf;
        }
    }
}
