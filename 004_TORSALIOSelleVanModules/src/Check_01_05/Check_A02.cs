/*
 * Grades a word-processing document for question group A02 by reading its parsed WordprocessingML
 * tree and its extracted XML parts. Check lowercases the step ID and routes it to one private
 * checker per item. Most checkers add a ResultInfo only when a requirement fails. Several checkers
 * read word\styles.xml, footer*.xml or header1.xml from a folder named by
 * BufferManager.getModuleTmpDirectory() plus DataCryptor.getMD5(TORSALIONodeHelper.DocFileName),
 * so the document must already be unpacked there and DocFileName set before Check runs. Many tests
 * use fixed paragraph or run indexes that assume the reference layout, so extra or missing
 * paragraphs shift what gets inspected.
 */
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using TORSALIO.SelleVan.Modules;
using System.IO;
using System.Drawing.Printing;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 報告文件題組 A02 的檢查項目
    /// </summary>
    public class Check_A02
    {
        /// <summary>
        /// Returns the failures found for one check item; the list is empty when every requirement
        /// holds. Only StartNode reaches the checkers. An ID that matches no case also gives an
        /// empty list, so a wrong ID looks the same as a pass. A null StepDetailQuestionID throws
        /// at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Lowercasing makes the match case-insensitive, so "A02C01-04" and "a02c01-04" both
            // reach a02c0104.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a02c01-02":
                //檢查內容
                    resultList=a02c0102(StartNode);
                    break;
                case "a02c01-03":
                //檢查內容
                    resultList=a02c0103(StartNode);
                    break;
                case "a02c01-04":
                //檢查內容
                    resultList=a02c0104(StartNode);
                    break;
                case "a02c01-05":
                //檢查內容
                    resultList=a02c0105(StartNode);
                    break;
                case "a02c01-06":
                //檢查內容
                    resultList=a02c0106(StartNode);
                    break;
                case "a02c01-07":
                //檢查內容
                    resultList=a02c0107(StartNode);
                    break;
                case "a02c01-08":
                //檢查內容
                    resultList=a02c0108(StartNode);
                    break;
                case "a02c01-09":
                //檢查內容
                    resultList=a02c0109(StartNode);
                    break;

            }
            // Every branch assigns a new list from its checker, so the list created above is only
            // returned as is when no case matched.
            return resultList;
        }

        /// <summary>
        /// Checks that the merge query names the expected data file. Each level (merge node,
        /// w:query child, its w:val attribute) that is missing adds the same "not used" result with
        /// value 0. The file name is taken from the FROM part of the query via getSQLPart and
        /// compared case-insensitively by name only. For example, a FROM path ending in
        /// "\\data\\920302C.ODT" passes because FileInfo.Name drops the folder and ToUpper
        /// equalises the case.
        /// </summary>
        private static List<ResultInfo> a02c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (mergeMain == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920302c.odt」", 0, ""));
            }
            else
            {
                // SearchNodeByName returns null when mergeMain has no w:query descendant, which
                // leads to the "not used" result.
                TORSALIONode query = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || query == null)
                {
                    resultList.Add(new ResultInfo("未使用資料檔案「920302c.odt」", 0, ""));
                }
                else
                {
                    // The w:val attribute holds the SQL text whose FROM clause names the data
                    // source.
                    TORSALIOAttribute attr = query.attributes.Find(query.ByAttrName("w:val"));//傳回值為符合規格之元素屬性
                    if (attr == null)
                    {
                        resultList.Add(new ResultInfo("未使用資料檔案「920302c.odt」", 0, ""));
                    }
                    else
                    {
                        string sqlName = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
                        // FileInfo is only used to split off the file name; the file itself is not
                        // opened or checked for existence.
                        FileInfo file = new FileInfo(sqlName);//取得檔案資訊
                        // Any other file name produces a result that reports the name actually
                        // found.
                        if (file.Name.ToUpper() != "920302C.ODT")
                        {
                            resultList.Add(new ResultInfo("應使用資料檔案「920302c.odt」，實際：" + file.Name, 0, ""));
                        }
                    }
                }
            }
            return resultList;
        }


        /// <summary>
        /// Cover-page check. It passes only when the tree has at least 60 w:p paragraphs and at
        /// least one w:lastRenderedPageBreak, the marker the word processor writes where it laid
        /// out a page break. Either miss adds the same -10 result. For example, a document of 59
        /// paragraphs fails even with page breaks, and one of 80 paragraphs fails if no rendered
        /// page break is recorded.
        /// </summary>
        private static List<ResultInfo> a02c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // SearchNodesByName collects every w:p descendant, including paragraphs nested inside
            // other elements, so the count is not limited to top-level paragraphs.
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (pList.Count >= 60)
            {
                List<TORSALIONode> rList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // The null test covers the helper returning null as well as an empty list.
                if (rList == null || rList.Count == 0)
                {
                    resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
                }
            }

            else
            {
                resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));

            }





            return resultList;

        }

        /// <summary>
        /// Checks the two TOC titles. The first loop counts title paragraphs (titleCount) and how
        /// many carry any title formatting (ctb). If exactly one title is formatted, the af1 style
        /// in styles.xml can supply the second point. The check passes only with ctb == 2 and
        /// titleCount == 2. For example, two titles with one centred gives ctb 1, and the style
        /// test then decides. Two formatted titles pass without reading styles.xml. No formatted
        /// title fails.
        /// </summary>
        private static List<ResultInfo> a02c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            int ctb = 0;
            int titleCount = 0;
            // Starting at index 1 skips the first paragraph of the document.
            for (int i = 1; i < pList.Count; i++)
            {
                string a02c0103title = TORSALIONodeHelper.getNodeText(pList[i]);
                if (a02c0103title.Contains("目錄"))
                {
                    titleCount++;
                    TORSALIONode a02c0103jc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:jc", "w:val", "center");
                    TORSALIONode a02c0103fonts = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode a02c0103sz = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:sz", "w:val", "32");
                    // One matching property is enough: centred alignment, the 標楷體 East Asian font,
                    // or w:sz "32" (16 pt, since w:sz is in half-points).
                    if (a02c0103jc != null || a02c0103fonts != null || a02c0103sz != null)
                    {
                        ctb++;
                    }


                }
                else if (a02c0103title.Contains("圖目錄"))
                {
                    titleCount++;
                    TORSALIONode a02c0103jc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:jc", "w:val", "center");
                    TORSALIONode a02c0103fonts = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode a02c0103sz = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:sz", "w:val", "32");
                    if (a02c0103jc != null || a02c0103fonts != null || a02c0103sz != null)
                    {
                        ctb++;
                    }

                }



            }


            // The style fallback only runs in the one-formatted-title case; with ctb already 2 it
            // would push ctb to 3 and fail the final test.
            if (ctb == 1 && titleCount == 2)
            {
                string stylesFileName = "";
                //btnDoc
                stylesFileName = TORSALIONodeHelper.DocFileName;
                BufferManager bufferManager = new BufferManager();
                // The unpacked-part folder is keyed by the MD5 string of the document file name,
                // so a different DocFileName points to a different folder.
                string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
                // Directory.GetFiles throws DirectoryNotFoundException if the word folder is
                // absent, and stylesFile[0] throws IndexOutOfRangeException if styles.xml is not
                // there.
                string[] stylesFile = Directory.GetFiles(destDir + @"word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFile[0], "w:styles");
                // Looks up the w:style element whose w:styleId is "af1"; the two searches below
                // run inside that style only.
                TORSALIONode af1Node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
               
                TORSALIONode a02c0103Node = TORSALIONodeHelper.SearchNodeByAttrVal(af1Node, "w:rFonts", "w:eastAsia", "標楷體");
                // Returns the w:ascii attribute of the style's w:rFonts, or null when no explicit
                // ASCII font is set.
                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(af1Node, "w:rFonts", "w:ascii");

                // The style counts when it sets the 標楷體 East Asian font or leaves the ASCII font
                // unset.
                if (a02c0103Node != null || attr == null)
                {
                    ctb++;
                }
                               

            }


            // Both counts must be exactly 2; a third matching paragraph fails the check just as a
            // missing one does.
            if (ctb != 2 || titleCount != 2)
            {
                resultList.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, ""));
            }
            return resultList;
        }

        /// <summary>
        /// Page-number check in four independent parts, each adding at most one -10 result. The
        /// parts are: the number of footer parts (cover page), a lowerRoman w:pgNumType from
        /// paragraph 20 on (TOC pages), the final section's format (body), and alignment, font and
        /// size in the first footer file. Results come in that order.
        /// </summary>
        private static List<ResultInfo> a02c0104(TORSALIONode rootNode)
        {
            string stylesFileName = "";
            //btnDoc
            stylesFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            List<ResultInfo> resultList = new List<ResultInfo>();
            string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
            // The wildcard matches footer1.xml, footer2.xml and so on. The array order follows the
            // file system, so "first footer" below means the first name returned.
            string[] pgfile = Directory.GetFiles(destDir + @"word", "footer*.xml");

            if (pgfile.Length > 5)//第一頁有被記錄為「頁尾」類別不含頁碼
            {
                resultList.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
            }




            //在目錄及圖目錄之頁碼格式讀取OK
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode lowerRomanPgNode = null;//根據屬性值取得段落編號
            // Starting at paragraph 20 skips the cover and early pages. The loop stops at the
            // first section-properties match. With 20 or fewer paragraphs it never runs and the
            // check fails.
            for (int i = 20; i < pList.Count; i++)
            {
                lowerRomanPgNode = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:pgNumType", "w:fmt", "lowerRoman");//假如此屬性值有被找到，表示這一頁使用到羅馬數字頁碼
                if (lowerRomanPgNode != null)
                {
                    break;
                }
            }
            // A null here means no paragraph from index 20 on carried w:pgNumType
            // w:fmt="lowerRoman".
            if (lowerRomanPgNode == null)
            {
                resultList.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)", -10, ""));
            }
            //內文數字

            // The body section properties are read from the last root child. This is only tried
            // when the root has more than 64 children.
            if (rootNode.subnodes.Count > 64)
            {
                // The last child of the root is taken to hold the body's final section properties.
                TORSALIONode contextPg = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgSzTypeNode = TORSALIONodeHelper.SearchNodeByName(contextPg, "w:pgNumType");
                // Any w:fmt attribute counts as a failure, even one that names decimal numbering.
                // Only an absent attribute, which leaves the decimal default, passes.
                TORSALIOAttribute pgSzType = TORSALIONodeHelper.SearchAttrByAttrName(contextPg, "w:pgNumType", "w:fmt");
                if (pgSzType != null)
                {
                    resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
               }
            }
            else
            {
                // A root with 64 or fewer children fails the body check without inspecting it.
                resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
            }
            

            //位置靠右設定於頁腳(v) 字體大小(V) Arial(v)
            TORSALIONode fRightNode = null;
            TORSALIONode WinCollabPgContent = null;
            TORSALIONode fArialNode = null;            
            TORSALIONode sizeNode = null;
            // Only the first footer part is inspected. With no footer, the font and size checks
            // below search a null node.
            if (pgfile.Length > 0)
            {
                // Parses the footer part and returns its w:ftr root.
                WinCollabPgContent = TORSALIONodeHelper.getNode(pgfile[0], "w:ftr");

                // The alignment is looked for inside the content control (w:sdtContent) that wraps
                // the page number.
                TORSALIONode sdtContentNode = TORSALIONodeHelper.SearchNodeByName(WinCollabPgContent, "w:sdtContent");

                // The first search only tests whether any w:jc exists. The second replaces it with
                // a w:jc whose value is "right", or null, so a left or centred footer leaves
                // fRightNode null.
                fRightNode = TORSALIONodeHelper.SearchNodeByName(sdtContentNode, "w:jc");
                if (fRightNode != null)
                {
                    fRightNode = TORSALIONodeHelper.SearchNodeByAttrVal(sdtContentNode, "w:jc", "w:val", "right");
                }
            }
            // Font and size are searched across the whole footer, not only the content control.
            // The expected size is w:sz "28", which is 14 pt in half-points.
            fArialNode = TORSALIONodeHelper.SearchNodeByAttrVal(WinCollabPgContent, "w:rFonts", "w:ascii", "Arial");            
            sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(WinCollabPgContent, "w:sz", "w:val", "28");

            // A w:footerReference of type "first" means the section uses a separate first-page
            // footer.
            TORSALIONode listingNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:footerReference", "w:type", "first");
            // Without a first-page footer only the font and size are required; right alignment is
            // checked only in the other branch.
            if(listingNode==null)
            {
                if (fArialNode == null || sizeNode == null)
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
                }
            
            }
            else
            {
                // With a first-page footer all three properties must be found in the first footer
                // file.
                if (fRightNode != null && fArialNode != null && sizeNode != null)
                {
                    //通過檢查
                }
                else
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));

                }
            }
            


            return resultList;
        }

        /// <summary>
        /// Header check with two separate results. The first needs a right-aligned header paragraph
        /// found through SearchHeaderNode. The second needs header1.xml to set the 標楷體 East Asian
        /// font, the expected w:hAnsi font and w:sz "28" (14 pt). A missing header1.xml fails the
        /// second check outright.
        /// </summary>
        private static List<ResultInfo> a02c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            String stylesFileName = "";
            stylesFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();

            //在doc的每一頁抓取頁首第一行的靠右文字
            TORSALIONode jcNode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            // A null here means SearchHeaderNode found no w:jc in the header.
            if (jcNode == null)
            {
                resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
            }
            else
            {
                // Searching from the parent of the found w:jc keeps the "right" test within the
                // same paragraph properties, not the whole header.
                TORSALIONode parentHeaderNode = jcNode.ParentNode;
                TORSALIONode jcRightNode = TORSALIONodeHelper.SearchNodeByAttrVal(parentHeaderNode, "w:jc", "w:val", "right");
                TORSALIONode parentpNode = TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p");
                // Fails when the paragraph holding the w:jc yields null text or its alignment is
                // not "right".
                if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(jcNode, "w:p")) == null || jcRightNode == null)
                {
                    resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
                }  
            }

            string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
            // Only header1.xml is read, so settings placed in header2.xml or later are not seen by
            // the font check.
            string[] hfile = Directory.GetFiles(destDir + @"word", "header1.xml");
            if(hfile.Length>0)
            {
                // Parses the header part and returns its w:hdr root; the three attribute searches
                // below cover that whole header.
                TORSALIONode headerPage = TORSALIONodeHelper.getNode(hfile[0], "w:hdr");//有含w:hdr就是頁首
                TORSALIONode fChineseNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerPage, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode fEnglishNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerPage, "w:rFonts", "w:hAnsi", "Arial");
                TORSALIONode sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerPage, "w:sz", "w:val", "28");
                // All three settings are required; any one missing adds the font message once.
                if (fChineseNode == null || fEnglishNode == null || sizeNode == null)
                {
                    resultList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));
                }
            }
            else
            {resultList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));

            }
            
            return resultList;

        }

        /// <summary>
        /// Caption check. With fewer than 60 paragraphs it adds one -10 result and stops. Otherwise
        /// it counts the two expected caption texts and then compares caption formatting. That
        /// comparison uses style a4 in styles.xml and the last run of each caption paragraph, and
        /// can add a second result with -20.
        /// </summary>
        private static List<ResultInfo> a02c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            String stylesFileName = "";
            stylesFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (pList.Count < 60)
            {
                resultList.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
            }
            else
            {

                int a02c0106PTitle = 0;
                // Reads pList[i-1], so paragraphs 49 through Count-2 are scanned. Each occurrence
                // is counted, so a duplicated caption gives 3 and fails just like a missing one.
                for (int i = 50; i < pList.Count; i++)
                {
                    String a02c0106Title = TORSALIONodeHelper.getNodeText(pList[i-1]);
                    if (a02c0106Title.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        a02c0106PTitle++;

                    }
                    else if (a02c0106Title.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                    {
                        a02c0106PTitle++;
                    }
                }
                // Exactly two matches pass, for example one paragraph of each caption.
                if (a02c0106PTitle != 2)
                {
                    resultList.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, ""));
                }
                string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
                string[] stylesFile = Directory.GetFiles(destDir + @"word", "styles.xml");
                TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFile[0], "w:styles");
                // Style a4 supplies the style-level font, italic and size that the caption runs
                // are compared with.
                TORSALIONode a4Node = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "a4");
                TORSALIONode a02c0106fonts = TORSALIONodeHelper.SearchNodeByAttrVal(a4Node, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode a02c0106italic = TORSALIONodeHelper.SearchNodeByName(a4Node, "w:i");
                TORSALIONode a02c0106sz = TORSALIONodeHelper.SearchNodeByName(a4Node, "w:sz");

                TORSALIONode itscriptChineseNode = null;
                TORSALIONode itscriptEnglishNode = null;
                TORSALIONode szScriptNode = null;

                TORSALIONode r02c0106fonts = null;
                TORSALIONode r02c0106italic = null;
                TORSALIONode r02c0106szitalic = null;

                if (pList.Count > 49)
                {
                    // This loop reads pList[i] directly, so it scans paragraphs 50 through
                    // Count-1, one index later than the counting loop.
                    for (int a02c0106a = 50; a02c0106a < pList.Count; a02c0106a++ )
                    {
                        String a02c0106Title = TORSALIONodeHelper.getNodeText(pList[a02c0106a]);
                        if (a02c0106Title.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            // The last w:r of the caption paragraph is inspected. A matching
                            // paragraph with no runs would make the index -1 and throw
                            // ArgumentOutOfRangeException.
                            List<TORSALIONode> runList = TORSALIONodeHelper.SearchNodesByName(pList[a02c0106a], "w:r");
                            Int32 a02c0106srPr = runList.Count;
                            // Records whether the last run of the first caption sets 標楷體 as its
                            // East Asian font, and whether it sets its own size.
                            itscriptChineseNode = TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0106srPr-1], "w:rFonts", "w:eastAsia", "標楷體");

                            szScriptNode = TORSALIONodeHelper.SearchNodeByName(runList[a02c0106srPr - 1], "w:sz");
                        }
                        else if (a02c0106Title.Contains("圖 2：TIOBE月報程式語言熱門程度 [2]"))
                        {
                            List<TORSALIONode> runList = TORSALIONodeHelper.SearchNodesByName(pList[a02c0106a], "w:r");
                            Int32 rIndex = runList.Count;
                            // For the second caption the last run is also checked for italic,
                            // which feeds the italic test below.
                            r02c0106fonts = TORSALIONodeHelper.SearchNodeByAttrVal(runList[rIndex-1], "w:rFonts", "w:eastAsia", "標楷體");                            
                            r02c0106italic = TORSALIONodeHelper.SearchNodeByName(runList[rIndex - 1], "w:i");
                            r02c0106szitalic = TORSALIONodeHelper.SearchNodeByName(runList[rIndex - 1], "w:sz");    
                        }
                    }
                    
                }
                // The three tests below each add at most one to the error count, and any non-zero
                // total gives the single -20 result.
                int a02c0106errorcount = 0;


                // The font only counts as an error when style a4 lacks 標楷體 and at least one
                // caption's last run also lacks it. A style-level font therefore covers both
                // captions.
                if (a02c0106fonts == null)
                {
                    if (itscriptChineseNode == null || r02c0106fonts == null)
                    {
                        a02c0106errorcount += 1;

                    }
                }
                // Italic is an error only when style a4 is italic and a caption run also carries
                // its own w:i.
                if (a02c0106italic != null)
                {
                    if (itscriptEnglishNode != null || r02c0106italic != null)
                    {
                        a02c0106errorcount += 1;
                    }

                }
                // Any explicit w:sz, in the style or in either caption's last run, counts as an
                // error, so the size must come from elsewhere.
                if (a02c0106sz != null || szScriptNode != null || r02c0106szitalic != null)
                {
                    a02c0106errorcount += 1;
                }

                if (a02c0106errorcount != 0)
                {
                    resultList.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -20, ""));
                }

            }

            return resultList;

        }



            


        /// <summary>
        /// TOC check. It covers fonts and effects on the "ranking" text, completeness of the TOC
        /// and figure list, TOC styles, and heading and figure list formatting.
        /// </summary>
        private static List<ResultInfo> a02c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The run list is indexed by position from here on, so the fixed offsets 120 and 300
            // refer to run positions in document order.
            List<TORSALIONode> runList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool ranking = false;
            // Finds the first run from position 120 whose text contains "ranking". The ranking
            // flag records whether that run has its own w:rFonts, which picks the branch below.
            for (int i = 120; i < runList.Count; i++)
            {
                String floatingword = TORSALIONodeHelper.getNodeText(runList[i]);
                if (floatingword.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(runList[i], "w:rFonts") != null)
                    {
                        ranking = true;
                    }            
                    break;
                }
            }

            int errorFontCount = 0;
            // The upper bound is fixed at 300, or the run count when the document has fewer runs.
            for (int a02c0107 = 120; a02c0107 < 300 && a02c0107 < runList.Count; a02c0107++)
            {
                String wordfont = TORSALIONodeHelper.getNodeText(runList[a02c0107]);
               
                // Text already typed in capitals counts as an error and ends the scan, so capitals
                // must come from a font effect, not typed letters.
                if (wordfont.Contains("PECTRUM")||wordfont.Contains("RANKING"))
                {
                    errorFontCount += 1;
                    break;

                }
                else if (wordfont.Contains("ranking"))
                {
                    
                    // Collects the run's w:rFonts, w:caps and w:smallCaps children; the caps lists
                    // may be empty.
                    List<TORSALIONode> capsVal = TORSALIONodeHelper.SearchNodesByName(runList[a02c0107], "w:rFonts");
                    List<TORSALIONode> capsVal2 = TORSALIONodeHelper.SearchNodesByName(runList[a02c0107], "w:caps");
                    List<TORSALIONode> capsVal3 = TORSALIONodeHelper.SearchNodesByName(runList[a02c0107], "w:smallCaps");

                    //題問說外文字型的字體大小需依照本文
                    if (ranking == true)
                    {
                        int allRankingnode = 0;
                        TORSALIONode rankingfonts2;
                        TORSALIONode rankingfonts5;
                                     
                        // When ranking is true the same run supplied the w:rFonts found above, so
                        // capsVal[0] exists. A w:rFonts with exactly two attributes, the first
                        // being w:ascii, is treated like a caps setting in the test that follows.
                        if (capsVal != null && capsVal[0].attributes.Count == 2 && capsVal[0].attributes[0].name =="w:ascii")
                        {
                            allRankingnode += 1;
                        }
                        if (capsVal2.Count > 0 || capsVal3.Count > 0 || allRankingnode != 0)
                        {
                            // An effect is accepted only when it is switched off with w:val "0"; a
                            // caps or smallCaps without "0" adds an error.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:smallCaps", "w:val", "0") != null)
                            {
                                                                
                                // A two-attribute w:rFonts with 標楷體 East Asian and the expected
                                // complex-script font passes. Otherwise the run must set the
                                // expected w:ascii font.
                                if (capsVal[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                    
                                    
                                }
                                else 
                                {
                                    rankingfonts2 = TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:ascii", "Times New Roman");
                                    if (rankingfonts2 == null)
                                    {
                                        errorFontCount += 1;
                                    }
                                }

                            }
                            else
                                errorFontCount += 1;
                        }
                        else
                        {
                           
                            // With no caps settings the same font rule applies: the two-attribute
                            // form passes, and any other form needs the expected w:ascii font.
                            if (capsVal[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                                
                            }
                            else
                            {
                                rankingfonts5 = TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:rFonts", "w:ascii", "Times New Roman");
                                if (rankingfonts5 == null)
                                {
                                    errorFontCount += 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no w:rFonts on the run only the effects are checked: any caps or
                        // smallCaps must carry w:val "0".
                        if (capsVal2.Count > 0 || capsVal3.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(runList[a02c0107], "w:smallCaps", "w:val", "0") != null)
                            {
                                
                            }
                            else
                                errorFontCount += 1;
                        }
                    }

                    // Only the first "ranking" run in the window is judged; later ones are not
                    // checked.
                    break;
                }

            }

            if (errorFontCount != 0)
            {
                resultList.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
            }

            //檢查「近年」之前的文字中「前言」與「月報」出現的次數

            int c02c0107 = 0;
            int d02c0107 = 0;

            // Counts runs before the first run containing 近年. Runs containing 前言 must number at
            // least 2, and runs containing 月報 at least 1. Each run counts once, in the first
            // branch it matches. For example, counts of 1 and 0 give the combined message, and 2
            // and 0 give only the figure-list message.
            for(int i=0 ; i<runList.Count ; i++)
            { 
                String contentTitle = TORSALIONodeHelper.getNodeText(runList[i]);
                
                if(contentTitle.Contains("近年"))
                {
                    break;
                }
                else if(contentTitle.Contains("前言"))
                {
                    c02c0107 += 1;
                }
                else if(contentTitle.Contains("月報"))
                {
                    d02c0107 += 1;
                }

            }

                if (c02c0107 < 2 && d02c0107 < 1)
                {
                    resultList.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
                }
                else if (c02c0107 < 2)
                {
                    resultList.Add(new ResultInfo("目錄未製作完整", -10, ""));
                }
                else if (d02c0107 < 1)
                {
                    resultList.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
                }
            


            

            String stylesFileName = "";
            //BtnDoc
            stylesFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            // Same folder layout as the other checkers; styles.xml must exist or the indexing
            // below throws.
            string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
            string[] stylesFile = Directory.GetFiles(destDir + @"word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFile[0], "w:styles");  //檢查目錄         

            Int32 returnErrCount = 0;
            Int32 toc1ErrCount = 0;
            Int32 toc2ErrCount = 0;
            Int32 af1ErrCount = 0;
            TORSALIONode toc1sizeNode=null;
            // The TOC level-1 style is found through its w:name child "toc 1"; ParentNode then
            // gives the enclosing w:style, whose w:rFonts is tested.
            TORSALIONode sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1");
            if(sizeNode!=null)
            {
                sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 1").ParentNode;
                toc1sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute toc1size = TORSALIONodeHelper.SearchAttrByAttrName(sizeNode, "w:rFonts", "w:ascii");
                // The style fails when it lacks 標楷體 East Asian or sets an explicit ASCII font.
                if (toc1sizeNode == null || toc1size != null)
                {
                    toc1ErrCount += 1;
                }

            }
            else
            {
                toc1ErrCount += 1;
            }


            
            
            TORSALIONode toc2sizeNode=null;
           // Same test for the "toc 2" style.
           TORSALIONode sizeNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2");
            if(sizeNode2!=null)
            {
                sizeNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "toc 2").ParentNode;
                 toc2sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute toc2size = TORSALIONodeHelper.SearchAttrByAttrName(sizeNode2, "w:rFonts", "w:ascii");
                if (toc2sizeNode == null || toc2size != null)
                {
                    toc2ErrCount += 1;
                }

            }
            else
            {
                toc2ErrCount += 1;
            }
            

            // The af1 style is tested the same way but found by w:styleId; if it is absent, both
            // searches run on a null node.
            TORSALIONode toc3sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
            TORSALIONode toc3Node = TORSALIONodeHelper.SearchNodeByAttrVal(toc3sizeNode, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute toc3 = TORSALIONodeHelper.SearchAttrByAttrName(toc3sizeNode, "w:rFonts", "w:ascii");
            
            if (toc3Node == null || toc3 != null)
            {
                af1ErrCount += 1;
            }


                //檢查目錄項目字型
                Int32 title1ErrCount = 0;
                Int32 title2ErrCount = 0;
                Int32 figureErrCount = 0;
                List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

                // Fixed indexes 4 to 20 assume the TOC occupies those paragraphs. The font is read
                // from the matching entry, pList[i].
                for (int i = 4; i < 21; i++)
                {
                    // Paragraphs 4 to 20 must exist, so a document with fewer than 21 paragraphs
                    // throws ArgumentOutOfRangeException here.
                    String mainTitle = TORSALIONodeHelper.getNodeText(pList[i]);
                    if (mainTitle.Contains("壹、前言") || mainTitle.Contains("貳、無線區域網路"))
                    {
                        // A level-1 TOC entry must carry both 標楷體 East Asian and the expected
                        // complex-script font directly.
                        TORSALIONode h1fonts = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                        TORSALIONode h1fonts2 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");
                        if (h1fonts == null || h1fonts2 == null)
                        {
                            title1ErrCount += 1;
                        }
                    }
                }

                // Same window and direct-font test for the two level-2 entries.
                for (int i = 4; i < 21; i++)
                {
                    String subTitle = TORSALIONodeHelper.getNodeText(pList[i]);
                    if (subTitle.Contains("一、傳統網路書店") || subTitle.Contains("二、無線電波"))
                    {
                        TORSALIONode h2fonts = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                        TORSALIONode h2fonts2 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");
                        if (h2fonts == null || h2fonts2 == null)
                        {
                            title2ErrCount += 1;
                        }
                    }
                }

                // Paragraph 19 is taken to be the first figure-list entry.
                TORSALIONode hfonts = TORSALIONodeHelper.SearchNodeByAttrVal(pList[19], "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode hfonts2 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[19], "w:rFonts", "w:cs", "Times New Roman");

                if (hfonts == null || hfonts2 == null)
                {
                    figureErrCount += 1;
                }

                Int32 titleCount = 0;


                // Counts title paragraphs 1 to 24, which needs at least 25 paragraphs. Exactly two
                // title paragraphs must fall in this window.
                for (int i = 1; i < 25; i++)
                {
                    String maintitleAll = TORSALIONodeHelper.getNodeText(pList[i]);

                    if(maintitleAll.Contains("目錄"))
                    {
                        titleCount += 1;
                    }
                    else if(maintitleAll.Contains("圖目錄"))
                    {
                        titleCount += 1;
                    }


                }


                // Each level fails only when both the style and the entries fail. For example, a
                // toc 1 style without 標楷體 still passes if both entries carry the font themselves.
                if (toc1ErrCount != 0 && title1ErrCount != 0)
                {
                    returnErrCount += 1;
                }
                if (toc2ErrCount != 0 && title2ErrCount != 0)
                {
                    returnErrCount += 1;
                }
                if (af1ErrCount != 0 && figureErrCount != 0)
                {
                    returnErrCount += 1;
                }

                // One message covers the title count and all three style-or-entry pairs.
                if (titleCount !=2 || returnErrCount!=0)
                {
                    resultList.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, ""));
                }


                //內文1=檢查第一層標題中文為標楷體

                Int32 fontErrorMCount = 0;
                List<TORSALIONode> mRunsL = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                bool f1 = false;
                bool f2 = false;

                // Searches all paragraphs for both level-1 heading texts and stops once both are
                // found.
                for(int i=0;i<mRunsL.Count;i++)
                {
                    if((f1==true)&&(f2==true))
                    {
                        break;
                    }
                        String btnWord_Title1=TORSALIONodeHelper.getNodeText(mRunsL[i]);
                        if (btnWord_Title1.Contains("壹、前言"))
                        {
                            f1 = true;
                        }
                        else if (btnWord_Title1.Contains("貳、無線區域網路"))
                        {
                            f2 = true;
                        }




                    }
                

                // Style ID "13" is the style whose w:sz is tested for "32" (16 pt).
                TORSALIONode title32 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "13");
                TORSALIONode title32_1 = TORSALIONodeHelper.SearchNodeByAttrVal(title32, "w:sz", "w:val", "32");
                // Paragraphs 4 and 8 must hold the level-1 entries directly when the style gives
                // no size.
                TORSALIONode amainTitle32 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[4], "w:sz", "w:val", "32");//壹、前言
                TORSALIONode bmainTitle32 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[8], "w:sz", "w:val", "32");//貳、無線區域網路
                // Direct size on the entries is only required when style 13 does not set it.
                if (title32_1 == null)
                {
                    if (amainTitle32 == null || bmainTitle32 == null)
                    {
                        fontErrorMCount = fontErrorMCount + 1;
                    }
                }

                if (f1 == false || f2 == false)
                {
                    fontErrorMCount = fontErrorMCount + 1;
                }

                // This message reflects the size test and the level-1 text search.
                if (fontErrorMCount != 0)
                {
                    resultList.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10, ""));
                }


                Int32 font28_F2 = 0;
                

                

                // Style "23" must indent its paragraphs by w:left "640" twips, which is 32 pt.
                TORSALIONode title28 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "23");
                TORSALIONode title28_1 = TORSALIONodeHelper.SearchNodeByAttrVal(title28, "w:ind", "w:left", "640");

                if (title28_1 == null)
                {
                    font28_F2 = font28_F2 + 1;
                }

                bool f3 = false;
                bool f4 = false;
                bool f5 = false;

                // Searches all paragraphs for the three level-2 heading texts.
                for (int i = 0; i < mRunsL.Count; i++)
                {
                    if (f3 == true && f4 == true && f5 == true)
                    {
                        break;
                    }

                    string sTitle = TORSALIONodeHelper.getNodeText(mRunsL[i]);

                    if (sTitle.Contains("一、傳統網路書店"))
                    {
                        f3 = true;

                    }
                    else if (sTitle.Contains("二、無線電波"))
                    {
                        f4 = true;
                    }
                    else if (sTitle.Contains("三、傳送技術"))
                    {
                        f5 = true;
                    }

                }

                // fontErrorMCount is shared with the level-1 checks, so a level-1 failure above
                // also adds the closing level-2 message.
                if (f3 != true || f4 != true || f5 != true)
                {
                    fontErrorMCount = fontErrorMCount + 1;
                }


                TORSALIONode subTitle28 = TORSALIONodeHelper.SearchNodeByAttrVal(title28, "w:sz", "w:val", "28");
                // Paragraphs 6 and 7 must carry w:sz "28" (14 pt) when style 23 does not.
                TORSALIONode subMainTitle28 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[6], "w:sz", "w:val", "28");//一、傳統網路書店
                TORSALIONode subMainTitle28_1 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[7], "w:sz", "w:val", "28");//二、無線電波
                if (subTitle28 == null)
                {
                    if (subMainTitle28 == null || subMainTitle28_1 == null)
                    {
                        fontErrorMCount = fontErrorMCount + 1;
                    }
                }


                bool f6 = false;
                bool f7 = false;

                // Only paragraphs 19 and 20 are tested for the two figure-list prefixes.
                for (int i = 19; i < 21; i++)
                {
                    if (f6 == true && f7 == true)
                    {
                        break;
                    }

                    string sTitle1 = TORSALIONodeHelper.getNodeText(mRunsL[i]);

                    if (sTitle1.Contains("圖 1："))
                    {
                        f6 = true;

                    }
                    else if (sTitle1.Contains("圖 2："))
                    {
                        f7 = true;
                    }

                }

                if (f6 != true || f7 != true)
                {
                    fontErrorMCount = fontErrorMCount + 1;
                }

                // If af1 sets any w:sz, the figure-list entries at 19 and 20 must carry w:sz "24"
                // (12 pt) directly. If af1 sets no size, the entries are not tested.
                TORSALIONode title24 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "af1");
                TORSALIONode title24_1 = TORSALIONodeHelper.SearchNodeByName(title24, "w:sz");
                TORSALIONode chart24 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[19], "w:sz", "w:val", "24");
                TORSALIONode chart24_1 = TORSALIONodeHelper.SearchNodeByAttrVal(mRunsL[20], "w:sz", "w:val", "24");

                if (title24_1 != null)
                {
                    if (chart24 == null || chart24_1 == null)
                    {
                        fontErrorMCount = fontErrorMCount + 1;
                    }
                }

                // A failed indent alone also adds this combined message.
                if (fontErrorMCount != 0 || font28_F2 != 0)
                {
                    
                    resultList.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, ""));
                }
            

            return resultList;

        }

        /// <summary>
        /// Body check. All 23 expected paragraphs must be found by SearchSubTitle. The heading and
        /// preformatted styles must set the expected fonts and sizes, unless every listed paragraph
        /// from index 24 on carries 標楷體 directly. One -10 result covers both parts. The method then
        /// always appends 42 checkParagraphFont results, two per expected body paragraph.
        /// </summary>
        private static List<ResultInfo> a02c0108(TORSALIONode rootNode)
        {
            String stylesFileName = "";
            stylesFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bufferManager = new BufferManager();
            List<TORSALIONode> pList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> resultList = new List<ResultInfo>();
            int a02c0108TrfErr = 0;
            // Each SearchSubTitle call takes a one-element array holding the full text of one
            // paragraph that must be present unchanged.
            TORSALIONode p28Node1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。" });
            TORSALIONode p28Node2 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。" });
            TORSALIONode p28Node3 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。" });
            TORSALIONode p28Node4 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。" });
            TORSALIONode p28Node5 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。"});
            TORSALIONode p28Node6 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。" });
            TORSALIONode p28Node7 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。" });
            TORSALIONode p28Node8 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。" });
            TORSALIONode p28Node9 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。" });
            TORSALIONode p28Node10 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。" });
            TORSALIONode p28Node11 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。" });
            TORSALIONode p28Node12 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。" });
            TORSALIONode p28Node13 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：" });
            TORSALIONode p28Node14 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "ATM Forum。" });
            TORSALIONode p28Node15 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。" });
            TORSALIONode p28Node16 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。" });
            TORSALIONode p28Node17 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。" });
            TORSALIONode p28Node18 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode p28Node19 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });
            TORSALIONode p28Node20 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。" });
            TORSALIONode p28Node21 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "上述內容及圖形參考來源如下："});
            TORSALIONode p28Node22 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "2016 IEEE Spectrum ranking, http://spectrum.ieee.org/static/interactive-the-top-programming-languages-2016" });
            TORSALIONode p28Node23 =TORSALIONodeHelper.SearchSubTitle(rootNode, new string[]{ "TIOBE Index, https://www.tiobe.com/tiobe-index/" });


            // Every one of the 23 lookups must succeed; a single missing or edited paragraph sets
            // the text error.
            if (p28Node1 != null && p28Node2 != null && p28Node3 != null && p28Node4 != null && p28Node5 != null && p28Node6 != null && p28Node7 != null && p28Node8 != null && p28Node9 != null && p28Node10 != null && p28Node11 != null && p28Node12 != null && p28Node13 != null && p28Node14 != null && p28Node15 != null && p28Node16 != null && p28Node17 != null && p28Node18 != null && p28Node19 != null && p28Node20 != null && p28Node21 != null && p28Node22 != null && p28Node23 != null)
            {
                a02c0108TrfErr += 0;

            }
            else
            {
                a02c0108TrfErr += 1;
            }


            string destDir = bufferManager.getModuleTmpDirectory() + DataCryptor.getMD5(stylesFileName) + "\\";
            string[] stylesFile = Directory.GetFiles(destDir + @"word", "styles.xml");
            TORSALIONode stylesNode = TORSALIONodeHelper.getNode(stylesFile[0], "w:styles");

            Int32 a02c0108errorTOCcount = 0;
            TORSALIONode toc1sizeNode;
            // The heading 1 style must set 標楷體 East Asian and w:sz "32" (16 pt); heading 2 below
            // needs w:sz "28" (14 pt).
            TORSALIONode sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 1");
            if (sizeNode != null)
            {
                
                sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 1").ParentNode;
                toc1sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode toc1size = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode, "w:sz", "w:val", "32");
                if (toc1sizeNode == null || toc1size == null)
                {
                    a02c0108errorTOCcount += 1;
                }

            }
            else
            {
                a02c0108errorTOCcount += 1;
            }

            
            TORSALIONode sizeNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 2");
            if (sizeNode2 != null)
            {
                TORSALIONode toc2sizeNode;
                sizeNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:name", "w:val", "heading 2").ParentNode;
                toc2sizeNode = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode toc2size = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode2, "w:sz", "w:val", "28");
                if (toc2sizeNode == null || toc2size == null)
                {
                    a02c0108errorTOCcount += 1;
                }

            }
            else
            {
                a02c0108errorTOCcount += 1;
            }


            // Style PreformattedText is found by w:styleId and must set 細明體 East Asian with w:sz
            // "20" (10 pt).
            TORSALIONode sizeNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode toc3Node = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode3, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode toc3size = TORSALIONodeHelper.SearchNodeByAttrVal(sizeNode3, "w:sz", "w:val", "20");


            if (toc3Node == null || toc3size == null)
            {
                a02c0108errorTOCcount += 1;
            }

            //抓正文字型
            int line28_32 = 0;
            // From paragraph 24 on, each heading or listed body paragraph without direct 標楷體 East
            // Asian adds one to line28_32.
            for (int i = 24; i < pList.Count; i++)
            {
                String maintitle = TORSALIONodeHelper.getNodeText(pList[i]);

                if (maintitle.Contains("壹、前言") || maintitle.Contains("貳、無線區域網路") || maintitle.Contains("参、電子商務") || maintitle.Contains("肆、防火牆") || maintitle.Contains("伍、瀏覽器安全") || maintitle.Contains("陸、電視數據機") || maintitle.Contains("柒、程式語言趨向") || maintitle.Contains("捌、電信服務"))
                {
                    TORSALIONode sizeNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sizeNode6 == null)
                    {
                        line28_32 += 1;
                    }
                }

                else if (maintitle.Contains("一、傳統網路書店") || maintitle.Contains("二、無線電波") || maintitle.Contains("三、傳送技術") || maintitle.Contains("一、電子商務重要因素") || maintitle.Contains("二、寬頻服務"))
                {
                    TORSALIONode sizeNode7 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sizeNode7 == null)
                    {
                        line28_32 += 1;
                    }

                }
                else if (maintitle.Contains("近年來資訊硬")||maintitle.Contains("傳統圖書業") || maintitle.Contains("相對於無線電波") || maintitle.Contains("故針對") || maintitle.Contains("目前無線區域") || maintitle.Contains("以電子商務") || maintitle.Contains("現階段"))
                {
                    TORSALIONode sizeNode8 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (sizeNode8 == null)
                    {
                        line28_32 += 1;
                    }

                }
            }

            // Style errors count only when some listed paragraph also lacks the direct font. For
            // example, a heading 1 style without 標楷體 gives 1, but it drops to 0 when line28_32 is
            // 0.
            if (a02c0108errorTOCcount != 0)
            {
                if (line28_32 != 0)
                {
                    a02c0108errorTOCcount = 1;
                }
                else
                {
                    a02c0108errorTOCcount = 0;
                }
            }


            // The missing-text error and the remaining style error share one message.
            if (a02c0108TrfErr != 0 || a02c0108errorTOCcount != 0)
            {

                resultList.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10, ""));

            }

            // Each call's return value is appended as is, whether it reports a pass or a failure.
            // Each paragraph is checked twice, once for the w:eastAsia font and once for the
            // w:ascii font, with 12 and -10 as the last two arguments.
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式(Pure Diffuse)，另外一種則叫做半散射式(Quasidiffuse)。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電(Radio Frequency)來傳遞訊息，另外一種則是利用紅外線(Infrared)。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "以電子商務的價值鏈或是供應鏈(Supply Chain)加以分析,除了中游的企業用戶及終端的用戶之外,上游的solution供應者也是群雄並起摩拳擦掌的局面,就電子商務的應用軟體發展而言,國內外都有各式產品不斷推出。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "近幾年來網際網路(Internet)的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP(Internet Service Provider)業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆：資料封包過濾式(Packet Filter)的防火牆將過往的資料封包(packet)仔細地檢查確認，以阻擋不該進出防火牆的交通。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式(Application Filter)的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道(Gateway)而將企業的網路和外界的Internet隔開。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1997年9月30日，Microsoft在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。基本上來說，IEEE 802.14受到四個標準單位影響：", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "ATM Forum。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "DAVIC(Digital Audio Visual Council)，即Set-Top-Box標準。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "MCNS(Multimedia Cable Network System)，即CableLabs之建議標準。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "SCTE(Society of Cable Telecommunications Engineers)，即ANSI之標準。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "上述內容及圖形參考來源如下：", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "上述內容及圖形參考來源如下：", "w:ascii", "Times New Roman", 12, -10));

            return resultList;
        }

        /// <summary>
        /// 列印題：系統未進行實際列印輸出，回傳不評分的訊息。
        /// </summary>
        /// <param name="rootNode">rootNode</param>
        /// <returns>ResultInfoList</returns>
        private static List<ResultInfo> a02c0109(TORSALIONode rootNode)
        {
            // rootNode is not read, so every document gets the same single result.
            List<ResultInfo> resultList = new List<ResultInfo>();

            PrintDocument printDocument = new PrintDocument();

            // The value 0 is passed with the message, unlike the -10 used for failures elsewhere
            // in this file.
            resultList.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));
            return resultList;
        }
  

        #region <<建構子>>

        /// <summary>
        /// All checkers are static, so an instance carries no state.
        /// </summary>
        public Check_A02()
        {
        }

        #endregion
    }
}
