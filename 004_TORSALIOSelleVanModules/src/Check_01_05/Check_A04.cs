/*
 * Scores a WordprocessingML document against the formatting rules of question A04, with one rule
 * method per question ID. Check lowercases the ID and routes it to one private rule method. Each
 * rule builds its own list of ResultInfo entries, and in most rules an empty list means the rule
 * passed. Rules read the main document tree given as StartNode. Several also re-open
 * word\styles.xml, header*.xml or footer*.xml from a folder named by the MD5 of
 * TORSALIONodeHelper.DocFileName under the module temp directory, so that static name must be set
 * and those parts must exist first. Many tests rely on fixed paragraph or run indexes and on
 * literal reference text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;
using System.Drawing.Printing;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// The class holds no fields of its own. Rule methods that read package parts depend on the
    /// static TORSALIONodeHelper.DocFileName, and each of them builds the temp folder path again on
    /// every call.
    /// </summary>
    public class Check_A04
    {
        /// <summary>
        /// Returns the list produced by the matched rule method. Only IDs a04c01-02 through
        /// a04c01-09 are routed, and any other ID returns the empty list created first.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Matching is done on the lowercased ID, so "A04C01-05" and "a04c01-05" select the
            // same rule. A null ID throws NullReferenceException here, before any rule runs.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a04c01-02": resultList = a04c0102(StartNode); break;
                case "a04c01-03": resultList = a04c0103(StartNode); break;
                case "a04c01-04": resultList = a04c0104(StartNode); break;
                case "a04c01-05": resultList = a04c0105(StartNode); break;
                case "a04c01-06": resultList = a04c0106(StartNode); break;
                case "a04c01-07": resultList = a04c0107(StartNode); break;
                case "a04c01-08": resultList = a04c0108(StartNode); break;
                case "a04c01-09": resultList = a04c0109(StartNode); break;
            }
            return resultList;
        }

        /// <summary>
        /// Checks the mail-merge data source. It finds a w:query under mergeMain, reads its w:val,
        /// passes that value with "FROM" to getSQLPart, and compares the file name of the result
        /// with 920304C.ODT in upper case. Each failure returns at once with a single entry
        /// carrying 0. For example, if the FROM part is C:\tmp\920304C.odt, FileInfo.Name gives
        /// 920304C.odt, the upper-case forms are equal, and the list stays empty.
        /// </summary>
        private static List<ResultInfo> a04c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (mergeMain == null)
            { 
                resultList.Add(new ResultInfo("未使用資料檔案「920304c.odt」", 0, ""));            
                return resultList;
            }
            TORSALIONode queryWNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || queryWNode == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920304c.odt」", 0, ""));
                return resultList;
            }
            TORSALIOAttribute queryWAttr = queryWNode.attributes.Find(queryWNode.ByAttrName("w:val"));
            if (queryWAttr == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920304c.odt」", 0, ""));
                return resultList;
            }
            string sqlFrom = TORSALIONodeHelper.getSQLPart(queryWAttr.value, "FROM");
            // FileInfo only parses the path here; the file does not need to exist. Only the final
            // path segment is compared, so the directory named in the query has no effect. An
            // empty FROM part would make the FileInfo constructor throw ArgumentException.
            FileInfo queryFileInfo = new FileInfo(sqlFrom);
            if (queryFileInfo.Name.ToUpper() != "920304C.ODT")
            {
                // The message appends the actual file name found, for example "…實際：other.odt", so
                // the entry shows what the document points at.
                resultList.Add(new ResultInfo("應使用資料檔案「920304c.odt」，實際：" + queryFileInfo.Name, 0, ""));
                return resultList;
            }
            return resultList;
        }

        /// <summary>
        /// Checks the cover page. It passes only when SearchNodesByName finds at least 60 w:p nodes
        /// and at least one w:lastRenderedPageBreak anywhere in the tree. That element is written
        /// where an application last laid out a page break, so the check depends on the document
        /// having been paginated and saved. Both failure paths add the same -10 message. For
        /// example, 59 paragraphs fail whatever their breaks, while 80 paragraphs with one rendered
        /// break pass.
        /// </summary>
        private static List<ResultInfo> a04c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            List<TORSALIONode> parentNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int parentTotal = parentNodes.Count;
            if (parentNodes.Count >= 60)
            {
                // The cover fails here when no w:lastRenderedPageBreak node is found.
                List<TORSALIONode> textNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak"); 
                if (textNodes == null || textNodes.Count == 0)
                {
                    resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
                    return resultList;
                }   
            }
            else
            {
                resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, "")); return resultList;
            }  
            return resultList;
        }
        /// <summary>
        /// Checks the two contents headings. A pass needs exactly two paragraphs whose text
        /// contains 目錄 and a formatting credit of exactly 2. Credit comes from direct paragraph
        /// formatting or, for one missing point, from style af1 in styles.xml.
        /// </summary>
        private static List<ResultInfo> a04c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            List<TORSALIONode> parentNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int nodeNum = 0;
            int parentnodenum = 0;
            // The index starts at 1, so paragraph 0 is never counted as a heading.
            for (int nparentindex = 1; nparentindex < parentNodes.Count; nparentindex++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodes[nparentindex]);
                // Because "圖目錄" contains "目錄", this branch takes paragraphs with either heading,
                // and any other paragraph whose text contains 目錄 also counts. A paragraph earns
                // credit when any one of these is present: center alignment, a 標楷體 east-Asian
                // font, or w:sz 32. w:sz is measured in half-points, so 32 is 16 pt.
                if (strChild.Contains("目錄"))
                {
                    parentnodenum++;
                    TORSALIONode childNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:jc", "w:val", "center");
                    TORSALIONode childNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode childNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:sz", "w:val", "32");
                    if (childNode1 != null || childNode2 != null || childNode3 != null)
                    {
                        nodeNum++;
                    }
                }
                else if (strChild.Contains("圖目錄"))
                {
                    parentnodenum++;
                    TORSALIONode childNode4 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:jc", "w:val", "center");
                    TORSALIONode childNode5 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode childNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[nparentindex], "w:sz", "w:val", "32"); 
                    if (childNode4 != null || childNode5 != null || childNode6 != null)
                    {
                        nodeNum++;
                    }
                }
            }
            //若標題文字水平置中之節點總數與標題內容「目錄」或「圖目錄」符合
            if (nodeNum == 1 && parentnodenum == 2)
            {
                String DocFile = "";//檔案名稱 
                DocFile = TORSALIONodeHelper.DocFileName;
                BufferManager bfManager = new BufferManager();
                string sDir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
                // Directory.GetFiles throws DirectoryNotFoundException when the word folder is
                // missing, and wordstyle[0] throws when styles.xml is absent, so this branch needs
                // the extracted package in place.
                string[] wordstyle = Directory.GetFiles(sDir + "word", "styles.xml");
                TORSALIONode rootstyle = TORSALIONodeHelper.getNode(wordstyle[0], "w:styles");
                TORSALIONode  wstyle= TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "af1" );
                TORSALIONode wrFonts = TORSALIONodeHelper.SearchNodeByAttrVal(wstyle, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute wAscii = TORSALIONodeHelper.SearchAttrByAttrName(wstyle, "w:rFonts", "w:ascii");
                // The style test passes when af1 has an explicit 標楷體 east-Asian font, or when it
                // has no w:rFonts ascii attribute at all.
                if (wrFonts != null || wAscii == null)
                {
                    nodeNum++;
                }
            }
            // Both counters must be exactly 2. For example, three paragraphs that mention 目錄 give
            // parentnodenum 3 and fail even when every heading is formatted correctly.
            if (nodeNum != 2 || parentnodenum != 2)
            {
                resultList.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, "")); //找不到要另外存錯誤結果  
                return resultList;
            }

            return resultList;
        }
        /// <summary>
        /// Checks page numbering and footers. It can add up to four separate -10 entries: for the
        /// cover, the roman front matter, the Arabic body numbers and the footer formatting. Each
        /// is decided on its own, so one document can collect several.
        /// </summary>
        private static List<ResultInfo> a04c0104(TORSALIONode rootNode)
        {
            string DocFile = "";//檔案名稱 
            DocFile = TORSALIONodeHelper.DocFileName;
            BufferManager bfManager = new BufferManager();
            List<ResultInfo> resultList = new List<ResultInfo>();
            string sDir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            string[] footerFiles = Directory.GetFiles(sDir + "word", "footer*.xml");
            // More than five footer*.xml parts in the word folder add the cover message, and five
            // or fewer do not. For example, footer1.xml through footer6.xml give a count of 6 and
            // add the message.
            if (footerFiles.Length > 5 )
            {
                resultList.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
            }
            // 目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii... 」) 
            TORSALIONode nodeSectPr = null;
            List<TORSALIONode> parentNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Scanning starts at paragraph 20 and stops at the first paragraph holding a
            // w:pgNumType with fmt lowerRoman. In WordprocessingML a section's properties sit in
            // that section's last paragraph, so this finds a section break after the front matter.
            // Documents with 20 or fewer paragraphs skip the loop and get the roman message.
            for (int i = 20; i < parentNodes.Count; i++)
            {
                nodeSectPr = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[i], "w:pgNumType", "w:fmt", "lowerRoman");
                if (nodeSectPr != null)
                {
                    break;
                }
            }
            if (nodeSectPr == null)
            {
                resultList.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)", -10, ""));
            }

            // 本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3 … 」) 
            // The body's section properties are read from the last root child. This needs at
            // least 84 root children, and fewer than 84 fails the
            // Arabic-number rule outright.
            if (rootNode.subnodes.Count >= 84)
            {
                // The body passes only when the final section's w:pgNumType has no w:fmt
                // attribute. When fmt is absent the standard default is decimal numbering, so any
                // explicit fmt value adds the Arabic-number message.
                TORSALIONode subNode6 = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode nodeSectPr6 = TORSALIONodeHelper.SearchNodeByName(subNode6, "w:pgNumType");
                TORSALIOAttribute attsectPr6 = TORSALIONodeHelper.SearchAttrByAttrName(subNode6, "w:pgNumType", "w:fmt");
                if (attsectPr6 != null)
                {
                    resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
                }
            }
            else
            {
                resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
            }

            //未在封面頁、目錄及圖目錄頁後的頁碼皆設定為其格式再將「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點
            TORSALIONode ftrNode1 = null;
            TORSALIONode nodeJc1 = null;
            // Only the first file returned by Directory.GetFiles is examined, and GetFiles does
            // not guarantee any order. The justification test reads the first w:pPr of that
            // footer, so a footer with no w:pPr makes ftrnodelist1[0] throw. With no footer files
            // at all, ftrNode1 and nodeJc1 stay null.
            if (footerFiles.Length >= 1)
            {
                ftrNode1 = TORSALIONodeHelper.getNode(footerFiles[0], "w:ftr");
                List<TORSALIONode> ftrnodelist1 = TORSALIONodeHelper.SearchNodesByName(ftrNode1, "w:pPr"); 
                nodeJc1 = TORSALIONodeHelper.SearchNodeByAttrVal(ftrnodelist1[0], "w:jc", "w:val", "right");
            }
            // 本文內容之頁碼、頁尾種類、位置及字型
            TORSALIONode rFntfNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(ftrNode1, "w:rFonts", "w:ascii", "Arial");
            // The Arial test looks only at the ascii attribute. w:sz 28 is 14 pt, because sizes
            // are in half-points.
            TORSALIONode szfNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(ftrNode1, "w:sz", "w:val", "28");
            //封面-「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點 
            if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:footerReference", "w:type", "first") == null)
            {
                if (rFntfNode1 == null || szfNode1 == null)
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
                }
            }
            else
            {
                if (nodeJc1 == null || rFntfNode1 == null || szfNode1 == null)
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
                }
            }

            return resultList;
        }
        /// <summary>
        /// Checks the page headers in two independent parts. The first confirms right-aligned
        /// header text through SearchHeaderNode. The second checks the font and size across every
        /// header part, so both parts can add -10 entries.
        /// </summary>
        private static List<ResultInfo> a04c0105(TORSALIONode rootNode) //C
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            String DocFile = "";//檔案名稱 
            DocFile = TORSALIONodeHelper.DocFileName;
            BufferManager bfManager = new BufferManager();
            //判斷是否是靠右邊
            TORSALIONode jcNode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (jcNode == null) //判斷含頁首頁尾
            { resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, "")); }
            else
            {
                TORSALIONode pPrNode8 = jcNode.ParentNode;
                TORSALIONode jcNode8 = TORSALIONodeHelper.SearchNodeByAttrVal(pPrNode8, "w:jc", "w:val", "right");
                TORSALIONode pNode8 = TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p");
                if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p")) == null ||jcNode8 == null)
                {
                    resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
                }
            }
            //標楷體Arial14
            String sDir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            string[] headerFiles2 = Directory.GetFiles(sDir + "word", "header*.xml");
            // The loop stops at the first header part that has any one of these: a 標楷體 east-Asian
            // font, an Arial hAnsi font, or w:sz 28. Every part before it adds one message. For
            // example, if header1 has none, header2 has sz 28 and header3 has none, one message is
            // added. With no header parts, nothing is added. When no part matches, one message is
            // added per part.
            for (int i = 0; i < headerFiles2.Length; i++)
            {
                TORSALIONode rootNode2 = TORSALIONodeHelper.getNode(headerFiles2[i], "w:hdr");
                TORSALIONode rFntNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode rFntNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode2, "w:rFonts", "w:hAnsi", "Arial");
                TORSALIONode szNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode2, "w:sz", "w:val", "28");
                if (rFntNode2 != null || rFntNode3 != null || szNode2 != null)
                {
                    break;
                }
                resultList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));
            }
            return resultList;
        }
        /// <summary>
        /// Checks the figure captions. It can add two entries: one for the caption text and one for
        /// caption formatting compared with style a4.
        /// </summary>
        private static List<ResultInfo> a04c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            String DocFile = "";//檔案名稱 
            DocFile = TORSALIONodeHelper.DocFileName;
            BufferManager bfManager = new BufferManager();
            List<TORSALIONode> parentNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int textTotal = 0;
            if (parentNodes.Count != 0)
            {
                // The count runs over every paragraph in the document, so any paragraph containing
                // either caption text counts, and only a total of exactly 2 passes. Each caption
                // appearing once gives 2 and passes. A caption copied into one more paragraph
                // gives 3 and fails.
                for (int k = 0; k < parentNodes.Count; k++)
                {
                    String strChild = TORSALIONodeHelper.getNodeText(parentNodes[k]);
                    if (strChild.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        textTotal++;
                    }
                    else if (strChild.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        textTotal++;
                    }
                }
            }

            if (textTotal != 2)
            {
                resultList.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, "")); //找不到要另外存錯誤結果                  
            }

            String Dir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            string[] wordstyle = Directory.GetFiles(Dir + "word", "styles.xml");
            TORSALIONode rootstyle = TORSALIONodeHelper.getNode(wordstyle[0], "w:styles");
            // Style a4 in styles.xml supplies the east-Asian font, the w:i and the w:sz that are
            // compared with the last run of each caption paragraph.
            TORSALIONode wstyle8 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "a4");
            TORSALIONode wrFonts8 = TORSALIONodeHelper.SearchNodeByAttrVal(wstyle8, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode wi8 = TORSALIONodeHelper.SearchNodeByName(wstyle8, "w:i");
            TORSALIONode wsz8 = TORSALIONodeHelper.SearchNodeByName(wstyle8, "w:sz");
            TORSALIONode wrFonts8node = null;
            TORSALIONode winode = null;
            TORSALIONode wsznode = null;
            TORSALIONode wrFonts8node1 = null;
            TORSALIONode winode1 = null;
            TORSALIONode wsznode1 = null;
            // With fewer than 60 paragraphs the caption runs are never read, so their results stay
            // null. Within the scan, a later paragraph with the same caption overwrites the
            // results of an earlier one.
            if (parentNodes.Count >= 60)
            {
                // This scan starts at paragraph 50 and matches the caption text with a space
                // after 圖. Only the last w:r run of a matching paragraph is inspected, so a
                // caption paragraph without runs would make wrnodes[total - 1] throw.
                for (int j = 50; j < parentNodes.Count; j++)
                {
                    String strChild = TORSALIONodeHelper.getNodeText(parentNodes[j]);
                    if (strChild.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        List<TORSALIONode> wrnodes = TORSALIONodeHelper.SearchNodesByName(parentNodes[j], "w:r");
                        int total = wrnodes.Count;
                        wrFonts8node = TORSALIONodeHelper.SearchNodeByAttrVal(wrnodes[total - 1], "w:rFonts", "w:eastAsia", "標楷體");
                        wsznode = TORSALIONodeHelper.SearchNodeByName(wrnodes[total - 1], "w:sz");
                    }
                    else if (strChild.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        List<TORSALIONode> wrnodes1 = TORSALIONodeHelper.SearchNodesByName(parentNodes[j], "w:r");
                        int total1 = wrnodes1.Count;
                        wrFonts8node1 = TORSALIONodeHelper.SearchNodeByAttrVal(wrnodes1[total1 - 1], "w:rFonts", "w:eastAsia", "標楷體");
                        winode1 = TORSALIONodeHelper.SearchNodeByName(wrnodes1[total1 - 1], "w:i");
                        wsznode1 = TORSALIONodeHelper.SearchNodeByName(wrnodes1[total1 - 1], "w:sz");
                    }
                }
            }
            int count = 0;
            // The font test counts only when style a4 lacks 標楷體 and at least one caption's last
            // run also lacks it, so a 標楷體 a4 style satisfies the test by itself.
            if (wrFonts8 == null && (wrFonts8node == null || wrFonts8node1 == null))
            {
                count++;
            }
             
            if (wi8 != null && (winode != null || winode1 != null))
            {
                count++;
            }

            // The size test counts whenever style a4 or either caption's last run holds any w:sz
            // element, whatever its value.
            if (wsz8 != null || (wsznode != null || wsznode1 != null))
            {
                count++;
            }
            // Any non-zero count adds one message, so one failed test and three failed tests give
            // the same single -10 entry.
            if (count != 0)
            {
                resultList.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, "")); //要另外存錯誤結果   
            }
            return resultList;
        }
        /// <summary>
        /// Checks the contents and figure-list pages: their fonts, that no font effects are
        /// applied, that they are complete, and the formatting of their first- and second-level
        /// entries. The method needs at least 28 paragraphs, because
        /// several indexes below are fixed.
        /// </summary>
        private static List<ResultInfo> a04c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //第2層標題
            List<TORSALIONode> textNode17 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool wfff = false;
            // The first scan starts at run 120 and stops at the first run whose text contains
            // "ranking". wfff records whether that run has its own w:rFonts. With 120 or fewer
            // runs the loop does not run, and wfff stays false.
            int count = 120;
            for (; count < textNode17.Count; count++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(textNode17[count]);
                if (strChild.Contains("ranking"))
                {
                    TORSALIONode wffNode1 = TORSALIONodeHelper.SearchNodeByName(textNode17[count], "w:rFonts");
                    if (wffNode1 != null)
                    { wfff = true; }
                    break;
                }
            }
            int countw = 0;
            int countw2 = 120;//開始距離
            // The upper bound is 300 runs, or the run count if smaller. Upper-case "PECTRUM" or
            // "RANKING" counts as a font effect, because the reference text is lower case.
            for (; countw2 < 300 && countw2 < textNode17.Count; countw2++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(textNode17[countw2]);
                if (strChild.Contains("PECTRUM") || strChild.Contains("RANKING"))
                {
                    countw++;
                    break;
                }
                else if (strChild.Contains("ranking"))
                {
                    // When this branch is reached, the run is the one the first scan stopped at,
                    // so when wfff is true the run has at least one w:rFonts for wffNode1[0].
                    List<TORSALIONode> wffNode1 = TORSALIONodeHelper.SearchNodesByName(textNode17[countw2], "w:rFonts");
                    List<TORSALIONode> wcaps1 = TORSALIONodeHelper.SearchNodesByName(textNode17[countw2], "w:caps");
                    List<TORSALIONode> wsmallCaps1 = TORSALIONodeHelper.SearchNodesByName(textNode17[countw2], "w:smallCaps");
                    if (wfff)
                    {
                        int count1 = 0;
                        if(wffNode1!=null)
                        if (wffNode1[0].attributes.Count == 2 && wffNode1[0].attributes[0].name == "w:ascii") { count1++; }
                        if (wcaps1.Count > 0 || wsmallCaps1.Count > 0 || count1 != 0)
                        {
                            // A caps or smallCaps element with val 0 is taken as switched off and
                            // accepted, after which the font test decides. Caps or smallCaps
                            // without val 0 add to countw at once.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The font test accepts the run when its first w:rFonts has
                                // exactly two attributes and the run has a 標楷體 east-Asian font and
                                // a Times New Roman cs font. Otherwise it accepts the run only if
                                // an ascii Times New Roman is present. For example, ascii Arial
                                // with eastAsia 標楷體 fails both and adds to countw.
                                if (wffNode1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        countw++;
                                    }
                                }
                            }
                            else countw++;
                        }
                        else
                        {
                            // This is the same font test, applied when the run has no caps, no
                            // smallCaps and no ascii-first two-attribute w:rFonts.
                            if (wffNode1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    countw++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the run has no w:rFonts of its own, only caps and smallCaps matter.
                        // Having neither passes. Having one passes only if caps or smallCaps is
                        // set to val 0.
                        if (wcaps1.Count > 0 || wsmallCaps1.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(textNode17[countw2], "w:smallCaps", "w:val", "0") != null)
                            {
                            }
                            else countw++;
                        }

                    }
                    // Only the first "ranking" run in the range is judged, whatever the outcome.
                    break;
                }
            }
            if (countw != 0)
            {
                resultList.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
            }
            //所有節點
            int counleft = 0;
            int counleft2 = 0;
            int count1f = 0;
            // Runs are counted from the start of the document until the first run containing 規劃.
            // Runs containing 前言 go to counleft, and runs containing 熱門 go to counleft2.
            for (; count1f < textNode17.Count; count1f++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(textNode17[count1f]);
                if (strChild.Contains("規劃"))
                { break; }
                else if (strChild.Contains("前言"))
                {
                    counleft++;
                }
                else if (strChild.Contains("熱門"))
                {
                    counleft2++;
                }
            }
            // The contents need at least two 前言 runs and the figure list at least one 熱門 run. For
            // example, counleft 1 and counleft2 0 add only the combined message, not the two
            // separate ones.
            if (counleft < 2 && counleft2 < 1)
            {
                resultList.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
            }
            else if (counleft < 2)
            {
                resultList.Add(new ResultInfo("目錄未製作完整", -10, ""));
            }
            else if (counleft2 < 1)
            {
                resultList.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
            }

            String DocFile = "";//檔案名稱 
            DocFile = TORSALIONodeHelper.DocFileName;
            BufferManager bfManager = new BufferManager();
            String Dir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            string[] wordstyle = Directory.GetFiles(Dir + "word", "styles.xml");
            TORSALIONode rootstyle = TORSALIONodeHelper.getNode(wordstyle[0], "w:styles");

            int count6tocourtstyle = 0;
            int count1tocourtstyle = 0;
            int count2tocourtstyle = 0;
            int count3tocourtstyle = 0;
            //目錄1 toc 1
            TORSALIONode nodeTocStyle = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "toc 1");
            if (nodeTocStyle != null)
            {
                nodeTocStyle = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode rFntTocStyle = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTocStyle, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attriTocStyle = TORSALIONodeHelper.SearchAttrByAttrName(nodeTocStyle, "w:rFonts", "w:ascii");
                if (rFntTocStyle == null || attriTocStyle != null)
                {
                    count1tocourtstyle++;
                }
            }
            else
            {
                count1tocourtstyle++;
            }

            //目錄2 toc 2
            TORSALIONode nodeTocStyle2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "toc 2");
            if (nodeTocStyle2 != null)
            {
                nodeTocStyle2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode rFntTocStyle2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTocStyle2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attriTocStyle2 = TORSALIONodeHelper.SearchAttrByAttrName(nodeTocStyle2, "w:rFonts", "w:ascii");
                if (rFntTocStyle2 == null || attriTocStyle2 != null)
                {
                    count2tocourtstyle++;
                }
            }
            else
            {
                count1tocourtstyle++;
            }

            //圖見次標題內文標號
            TORSALIONode wffNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "af1");
            TORSALIONode rFntNode = TORSALIONodeHelper.SearchNodeByAttrVal(wffNode, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute Attrib = TORSALIONodeHelper.SearchAttrByAttrName(wffNode, "w:rFonts", "w:ascii");
            if (rFntNode == null || Attrib != null)
            {
                count3tocourtstyle++;
            }

            int counttocourtstyle = 0;
            int count2ze = 0;
            int count3ze = 0;
            List<TORSALIONode> parentNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p"); 
            int[] aa = { 4, 7, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 };
            // The level-1 contents entries are looked for in paragraphs 1 to 24, and each match, j,
            // is checked for 標楷體 and Times New Roman.
            for (int j = 1; j < 25; j++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodes[j]);
                if (strChild.Contains("壹、前言"))
                {
                    TORSALIONode wNodecouutstyle1 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode wNodecouutstyle2 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:cs", "Times New Roman");
                    if (wNodecouutstyle1 == null || wNodecouutstyle2 == null)
                    {
                        counttocourtstyle++;
                    }
                }
                else
                if (strChild.Contains("貳、純散射式"))
                {
                    TORSALIONode wNodecouutstyle3 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode wNodecouutstyle4 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:cs", "Times New Roman");
                    if (wNodecouutstyle3 == null || wNodecouutstyle4 == null)
                    {
                        counttocourtstyle++;
                    }
                }
            }


            int[] bb = { 5, 6, 8, 9 };
            // Level-2 contents entries are looked for in paragraphs 3 to 16. Each match is given
            // the same 標楷體 and Times New Roman test, and failures go to count2ze.
            for (int j = 3; j < 17; j = j + 1)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodes[j]);
                if (strChild.Contains("一、網路資金"))
                {
                    TORSALIONode wNodecouutstyle5 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode wNodecouutstyle6 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:cs", "Times New Roman");
                    if (wNodecouutstyle5 == null || wNodecouutstyle6 == null)
                    {
                        count2ze++;
                    }
                }
                else
                if (strChild.Contains("二、電子商務"))
                {
                    TORSALIONode wNodecouutsty7 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode wNodecouutsty8 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:cs", "Times New Roman");
                    if (wNodecouutsty7 == null || wNodecouutsty8 == null)
                    {
                        count2ze++;
                    }
                }


            }

            // The figure-list entries are matched with their page number "3" attached, in
            // paragraphs 20 to 27. The matched paragraph is checked for 標楷體.
            for (int j = 20; j < 28; j = j + 1)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodes[j]);
                if (strChild.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode wNodecouutsty19 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    if (wNodecouutsty19 == null)
                    {
                        count3ze++;
                    }
                }
                else
                if (strChild.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode wNodecouutsty20 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    if (wNodecouutsty20 == null)
                    {
                        count3ze++;
                    }
                }
            }
            // count1ze counts paragraphs 1 to 24 whose text contains 目錄, which includes 圖目錄. The
            // message test further down passes only when this count is exactly 2.
            int count1ze = 0;
            for (int g = 1; g < 25; g++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodes[g]);
                if (strChild.Contains("目錄"))
                {
                    { count1ze++; }
                }
                else if (strChild.Contains("圖目錄"))
                {
                    { count1ze++; }
                }
            }

            // A style failure is reported only when a matching paragraph failure is also found.
            // For example, toc 1 may lack 標楷體, giving count1tocourtstyle 1. If both level-1
            // entries carry direct 標楷體 and Times New Roman, counttocourtstyle is 0 and nothing is
            // added. The same pairing links toc 2 with count2ze and af1 with count3ze.
            if (count1tocourtstyle != 0)
            {
                if (counttocourtstyle != 0)
                {
                    count6tocourtstyle++;
                }
            }
            if (count2tocourtstyle != 0)
            {
                if (count2ze != 0)
                {
                    count6tocourtstyle++;
                }
            }
            if (count3tocourtstyle != 0)
            {
                if (count3ze != 0)
                {
                    count6tocourtstyle++;
                }
            }
            if (count6tocourtstyle != 0 || count1ze != 2)
            {

                resultList.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, ""));
            }


            // Both level-1 heading texts must appear somewhere in the document. The scan stops as
            // soon as both have been seen.
            int counthostyle1 = 0;
            List<TORSALIONode> parentNodes9 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool bobo = false;
            bool cece = false;
            for (int i = 0; i < parentNodes9.Count; i++)
            {
                if (bobo && cece)
                { break; }
                else
                {
                    String strChild = TORSALIONodeHelper.getNodeText(parentNodes9[i]);
                    if (strChild.Contains("壹、前言"))
                    {
                        bobo = true;
                    }
                    else
                    if (strChild.Contains("貳、純散射式"))
                    {
                        cece = true;
                    }
                }
            }

            // Size passes when style 12 has w:sz 32 (16 pt). Otherwise paragraphs 3 and 6 must
            // each carry a direct w:sz 32. This entry carries -20, where most entries in this
            // class carry -10.
            TORSALIONode nodeTextStyle = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "12");
            TORSALIONode nodeTextStyleChild = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTextStyle, "w:sz", "w:val", "32");
            TORSALIONode nodeChild2 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[3], "w:sz", "w:val", "32");
            TORSALIONode nodeChild3 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[6], "w:sz", "w:val", "32");
            if (nodeTextStyleChild == null)
            {
                if (nodeChild2 == null || nodeChild3 == null)
                {
                    counthostyle1++;
                }
            }
            if (bobo != true || cece != true)
            {
                counthostyle1++;
            }
            if (counthostyle1 != 0)
            {
                resultList.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -20, "")); //要另外存錯誤結果    
            }



            int endstyle = 0;
            // Style 22 must have w:ind left 640. Indentation is measured in twentieths of a point,
            // so 640 is 32 pt. A missing style or a different value adds to endstyle.
            TORSALIONode nodeTextStyle1 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "22");
            TORSALIONode nodeInd = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTextStyle1, "w:ind", "w:left", "640");
            if (nodeInd == null)
            {
                endstyle++;
            }
            bool nd = false;
            bool ndd = false;
            bool nddd = false;
            // All three level-2 heading texts must appear somewhere in the document. The scan
            // stops once all three have been found.
            for (int i = 0; i < parentNodes9.Count; i++)
            {
                if (nd && ndd && nddd)
                { break; }
                else
                {
                    String strChild = TORSALIONodeHelper.getNodeText(parentNodes9[i]);
                    if (strChild.Contains("一、網路資金"))
                    {
                        nd = true;
                    }
                    else
                    if (strChild.Contains("二、電子商務"))
                    {
                        ndd = true;
                    }
                    else
                    if (strChild.Contains("一、網路實體層"))
                    {
                        nddd = true;
                    }
                }

            }
            if (nd != true || ndd != true || nddd != true)
            {
                endstyle++;
            }

            // Size passes when style 22 has w:sz 28 (14 pt). Otherwise paragraphs 6 and 7 must
            // each carry a direct w:sz 28.
            TORSALIONode nodeTextStyle2midd = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTextStyle1, "w:sz", "w:val", "28");
            TORSALIONode nodeChild5 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[6], "w:sz", "w:val", "28");
            TORSALIONode nodeChild6 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[7], "w:sz", "w:val", "28");
            if (nodeTextStyle2midd == null)
            {
                if (nodeChild5 == null || nodeChild6 == null)
                {
                    endstyle++;
                }
            }
            bool mn = false;
            bool nm = false;
            // The figure-list numbering texts "圖 1：" and "圖 2：" are looked for only in paragraphs
            // 23 to 27.
            for (int j = 23; j < 28; j++)
            {
                if (mn && nm)
                { break; }
                else
                {
                    String strChild = TORSALIONodeHelper.getNodeText(parentNodes9[j]);
                    if (strChild.Contains("圖 1："))
                    {
                        mn = true;
                    }
                    else
                    if (strChild.Contains("圖 2："))
                    {
                        nm = true;
                    }
                }

            }
            if (mn != true || nm != true)
            {
                endstyle++;
            }

            // If style af1 holds any w:sz, paragraphs 23 and 24 must each carry a direct w:sz 24
            // (12 pt). When af1 has no w:sz, this test is skipped. Every failure counted in
            // endstyle adds a single -10 entry.
            TORSALIONode mnode2 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "af1");
            TORSALIONode mnode3 = TORSALIONodeHelper.SearchNodeByName(mnode2, "w:sz");
            TORSALIONode mnode4 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[23], "w:sz", "w:val", "24");
            TORSALIONode mnode5 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodes9[24], "w:sz", "w:val", "24");
            if (mnode3 != null)
            {
                if (mnode4 == null || mnode5 == null)
                {
                    endstyle++;
                }
            }

            if (endstyle != 0)
            {
                resultList.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, "")); //未縮排 32，字體大小設定為 14 點，格式未修改       
            }
            return resultList;
        }
        /// <summary>
        /// Checks that the body text is unchanged and its fonts are correct. It returns an optional
        /// summary entry, followed by the entries produced by checkParagraphFont for the reference
        /// paragraphs.
        /// </summary>
        private static List<ResultInfo> a04c0108(TORSALIONode rootNode) //I
        {
            String DocFile = "";//檔案名稱 
            DocFile = TORSALIONodeHelper.DocFileName;
            BufferManager bfManager = new BufferManager();
            List<TORSALIONode> parentNodesiii = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> resultList9 = new List<ResultInfo>();
            int countii = 0;
            // Each SearchSubTitle call looks up one reference paragraph by its full text, 29
            // lookups in all. If any one returns null, countii becomes 1, so one missing or edited
            // paragraph is enough to fail.
            TORSALIONode subTitleNode = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。"});
            TORSALIONode subTitleNode1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。"});
            TORSALIONode subTitleNode2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。"});
            TORSALIONode subTitleNode3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。"});
            TORSALIONode subTitleNode4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？"});
            TORSALIONode subTitleNode5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。"});
            TORSALIONode subTitleNode6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。"});
            TORSALIONode subTitleNode7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。"});
            TORSALIONode subTitleNode8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。"});
            TORSALIONode subTitleNode9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"防火牆可分為："});
            TORSALIONode subTitleNode10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"資料封包過濾防火牆。"});
            TORSALIONode subTitleNode11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"應用程式層過濾式的防火牆。"});
            TORSALIONode subTitleNode12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"電路層過濾式防火牆。"});
            TORSALIONode subTitleNode13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。"});
            TORSALIONode subTitleNode14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"IEEE 802.14與MCNS訂定的規格基本上有三點差異："});
            TORSALIONode subTitleNode15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"用戶端與頭端同步的方式"});
            TORSALIONode subTitleNode16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同"});
            TORSALIONode subTitleNode17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"碰撞解決的方式不同。"});
            TORSALIONode subTitleNode18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。"});
            TORSALIONode subTitleNode19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。"});
            TORSALIONode subTitleNode20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。"});
            TORSALIONode subTitleNode21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。"});
            TORSALIONode subTitleNode22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。"});
            TORSALIONode subTitleNode23 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。"});
            TORSALIONode subTitleNode24 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。"});
            TORSALIONode subTitleNode25 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。"});
            TORSALIONode subTitleNode26 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。"});
            TORSALIONode subTitleNode27 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。"});
            TORSALIONode subTitleNode28 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{"這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。"});
            if (subTitleNode == null || subTitleNode1 == null || subTitleNode2 == null || subTitleNode3 == null || subTitleNode4 == null || subTitleNode5 == null || subTitleNode6 == null || subTitleNode7 == null || subTitleNode8 == null || subTitleNode9 == null || subTitleNode10 == null || subTitleNode11 == null || subTitleNode12 == null || subTitleNode13 == null || subTitleNode14 == null || subTitleNode15 == null || subTitleNode16 == null || subTitleNode17 == null || subTitleNode18 == null || subTitleNode19 == null || subTitleNode20 == null || subTitleNode21 == null || subTitleNode22 == null || subTitleNode23 == null || subTitleNode24 == null || subTitleNode25 == null || subTitleNode26 == null || subTitleNode27 == null || subTitleNode28 == null)
            {
                countii++;
            }
            String Dir = bfManager.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            string[] wordstyle = Directory.GetFiles(Dir + "word", "styles.xml");
            TORSALIONode rootstyle = TORSALIONodeHelper.getNode(wordstyle[0], "w:styles");
            int countiiistyle8 = 0;
            int countiii1 = 0;
            //heading 1
            TORSALIONode nodestyle3ct = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "heading 1");
            if (nodestyle3ct != null) nodestyle3ct = nodestyle3ct.ParentNode;
            TORSALIONode nodestyle4ct = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle3ct, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode nodestyle5ct = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle3ct, "w:sz", "w:val", "32");

            if (nodestyle4ct == null || nodestyle5ct == null)
            {
                countiiistyle8++;
            }

            //heading 2
            TORSALIONode nodestyle3 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:name", "w:val", "heading 2");
            if (nodestyle3 != null) nodestyle3 = nodestyle3.ParentNode;
            TORSALIONode nodestyle4 = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle3, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode nodestyle5 = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle3, "w:sz", "w:val", "28");
            if (nodestyle4 == null || nodestyle5 == null)
            {
                countiiistyle8++;
            }


            //Code
            TORSALIONode nodestyle6 = TORSALIONodeHelper.SearchNodeByAttrVal(rootstyle, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode nodestyle7 = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle6, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode nodestyle8 = TORSALIONodeHelper.SearchNodeByAttrVal(nodestyle6, "w:sz", "w:val", "20");
            if (nodestyle7 == null || nodestyle8 == null)
            {
                countiiistyle8++;
            }

            //本文之字型字體大小
            int countiii = 0;
            // From paragraph 30 on, paragraphs are matched by substrings of headings and body
            // openings. Each matched paragraph that lacks a direct 標楷體 east-Asian font adds 1, and
            // continue skips the remaining branches for that paragraph.
            for (int i = 30; i < parentNodesiii.Count; i++)
            {
                String strChild = TORSALIONodeHelper.getNodeText(parentNodesiii[i]);
                if (strChild.Contains("壹、前言") || strChild.Contains("貳、純散射式") || strChild.Contains("参、ADSL網路") || strChild.Contains("肆、無線網路") || strChild.Contains("伍、防火牆") || strChild.Contains("陸、瀏覽器的Cookie") || strChild.Contains("柒、IEEE 802.14與MCNS") || strChild.Contains("捌、寬頻服務需求") || strChild.Contains("玖、電信服務性質") || strChild.Contains("壹拾、三大網路整合") || strChild.Contains("壹拾壹、Sniffer")) //40,43,45,47,49,51,53,55,57,59,61,63
                {
                    TORSALIONode nodestyle9 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodesiii[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (nodestyle9 == null)
                        countiii = countiii + 1;
                    continue;
                }
                else if (strChild.Contains("一、網路資金") || strChild.Contains("二、電子商務") || strChild.Contains("一、網路實體層") || strChild.Contains("二、直接序列及跳頻")) //41,46,64,69
                {
                    TORSALIONode nodestyle10 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodesiii[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (nodestyle10 == null)
                        countiii = countiii + 1;
                    continue;
                }
                else if (strChild.Contains("網路的規劃") || strChild.Contains("今天國內") || strChild.Contains("對企業內") || strChild.Contains("什麼叫") || strChild.Contains("如果你") || strChild.Contains("直接序列") || strChild.Contains("在現今的")) //30,31,32,33,34
                {
                    TORSALIONode nodestyle11 = TORSALIONodeHelper.SearchNodeByAttrVal(parentNodesiii[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (nodestyle11 == null)
                        countiii = countiii + 1;
                    continue;
                }

            }
            // countiiistyle8 ends as 1 only when a style failed and some matched paragraph also
            // lacks 標楷體. For example, heading 2 may lack sz 28, but if all matched paragraphs have
            // 標楷體 the count becomes 0 and the styles add no entry. Paragraph misses alone, with no
            // style failure, add nothing either.
            if (countiiistyle8 != 0)
            {
                if (countiii != 0)
                {
                    countiiistyle8 = 1;
                }
                else
                {
                    countiiistyle8 = 0;
                }
            }
            // A missing reference paragraph or the combined style and paragraph failure gives a
            // single -10 entry.
            if (countii != 0 || countiiistyle8 != 0)
            {
                resultList9.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10, ""));
            }
            // From here, 54 calls each append whatever checkParagraphFont returns: two per
            // reference paragraph, one for the eastAsia 標楷體 font and one for the ascii Times New
            // Roman font, each passed 12 and -10. The returned list therefore holds these entries
            // whatever the document contains.
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            resultList9.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10)); //參考答案 
            return resultList9;
        }
        /// <summary>
        /// Returns a single entry carrying 0 that says no actual print output took place, so this
        /// item is not scored by the system. The document is not examined.
        /// </summary>
        private static List<ResultInfo> a04c0109(TORSALIONode rootNode) //J
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            PrintDocument print = new PrintDocument();
            resultList.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));
            return resultList;
        }
    }
}
