/*
 * Grades one task's formatting steps against a student's word-processing document, held as a tree
 * of TORSALIONode elements parsed from WordprocessingML. Check maps each listed step id to one
 * private checker, and each checker returns ResultInfo entries that pair a message with a point
 * value, negative for a deduction. Checkers search the body tree through TORSALIONodeHelper. For
 * styles, headers and footers they also read part files from a word folder in a per-document temp
 * directory, named from the module temp path plus the MD5 of the static
 * TORSALIONodeHelper.DocFileName. DocFileName must therefore name the graded document, and its
 * parts must already sit in that folder, before Check runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds only static members and no fields, so the checks keep no state of their own. Their
    /// only shared inputs are the node tree passed in and TORSALIONodeHelper.DocFileName.
    /// </summary>
    public class Check_A14
    {
        /// <summary>
        /// 如果一個步驟明細已經評審完畢，但「相對應參考答案的段落」不相同，且「該步驟明細所對應的段落」未安插完畢時，
        /// 請不要直接否決該步驟明細答案，而是將此步驟明細的判斷式改寫成「參考答案比對」的判斷式即可，
        /// 並在此步驟明細的判斷式程式碼中，增加註解說明，以利後續修正人員瞭解改寫原因與方式。
        /// </summary>
        /// <param name="StepDetailQuestionID">步驟明細檢查編號</param>
        /// <param name="StartNode">學生答案開始節點(Root)</param>
        /// <param name="MergeNode">套印資料表</param>
        /// <returns>傳回檢查結果陣列(1：扣分、2：不扣分、3：錯誤訊息)</returns>

        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts empty, so a step id that matches no case returns an empty list and no
            // deductions.
            List<ResultInfo> checkResult = new List<ResultInfo>();
            // ToLower makes the match ignore letter case, so A14C01-02 reaches the same checker as
            // a14c01-02. A null id throws NullReferenceException here.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a14c01-02":
                    checkResult = a14c0102(StartNode);
                    break;
                case "a14c01-03":
                    checkResult = a14c0103(StartNode);
                    break;
                case "a14c01-04":
                    checkResult = a14c0104(StartNode);
                    break;
                case "a14c01-05":
                    checkResult = a14c0105(StartNode);
                    break;
                case "a14c01-06":
                    checkResult = a14c0106(StartNode);
                    break;
                case "a14c01-07":
                    checkResult = a14c0107(StartNode);
                    break;
                case "a14c01-08":
                    checkResult = a14c0108(StartNode);
                    break;
                case "a14c01-09":
                    checkResult = a14c0109(StartNode);
                    break;
            }
            return checkResult;
        }
        //未使用資料檔案「920314c.odt」(-20)
        private static List<ResultInfo> a14c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks the merge data source. It reads the w:query element under mergeMain, takes
            // its w:val text, and has getSQLPart pull out the part after FROM. It then compares
            // the file name of that path with 920314c.odt, ignoring case. A missing merge node, a
            // missing query, a missing value or a wrong file name each give one -20 entry, and
            // only one of them can occur. Example: if the part after FROM were a full path ending
            // in 920314C.ODT, FileInfo.Name yields that last segment and ToUpper makes it match.
            List<ResultInfo> checkResult = new List<ResultInfo>();
            string DBPath;

            if (mergeMain == null)
            {
                //根本沒有設定資料來源
                checkResult.Add(new ResultInfo("未使用資料檔案「920314c.odt」", -20));
            }
            else
            {
                TORSALIONode n1 = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                // mergeMain is already known to be non-null in this branch, so only a missing
                // w:query reaches the deduction here.
                if (mergeMain == null || n1 == null)
                {
                    //根本沒有設定資料來源
                    checkResult.Add(new ResultInfo("未使用資料檔案「920314c.odt」", -20));
                }
                else
                {
                    // att is null when no w:val attribute is found on the query element, and that
                    // gives the same deduction as a missing query.
                    TORSALIOAttribute att = n1.attributes.Find(n1.ByAttrName("w:val"));
                    if (att == null)
                    {
                        //根本沒有設定資料來源
                        checkResult.Add(new ResultInfo("未使用資料檔案「920314c.odt」", -20));
                    }
                    else
                    {
                        //尋找資料庫檔名
                        DBPath = TORSALIONodeHelper.getSQLPart(att.value, "FROM");
                        // FileInfo only parses the path string, so the file need not exist for
                        // Name to work. Name keeps only the final segment after the last directory
                        // separator.
                        FileInfo fi = new FileInfo(DBPath);//920314c.odt
                        // ToUpper on both sides makes the comparison ignore the case of ASCII
                        // letters. The actual name is appended to the message so the result shows
                        // what was used.
                        if (fi.Name.ToUpper() != "920314C.ODT")
                            checkResult.Add(new ResultInfo("應使用資料檔案「920314c.odt」，實際：" + fi.Name, -20));
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// Passes the cover-page step only when the body has at least 60 w:p paragraphs and at
        /// least one w:lastRenderedPageBreak marker, which WordprocessingML writes where a page
        /// ended at the last layout. Both failures add the same -10 entry, so at most one entry
        /// comes back. Example: 59 paragraphs fail at once, without the page-break search. 60
        /// paragraphs with no marker fail in the inner test.
        /// </summary>
        private static List<ResultInfo> a14c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> checkResult = new List<ResultInfo>();
            List<TORSALIONode> paraLst = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int pNumber = paraLst.Count;
            if (paraLst.Count >= 60 )
            {
                List<TORSALIONode> pageBreakLst = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // The null test also covers a helper that returns null instead of an empty list.
                if (pageBreakLst == null || pageBreakLst.Count == 0)
                {
                    checkResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            } 
            else
            {
                checkResult.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }

            return checkResult;
        }
        /// <summary>
        /// Passes the contents-title step only when exactly two paragraphs among indices 1 to 24
        /// contain 目錄 and both count as formatted. m1 counts titles found and n1 counts formatted
        /// titles. A title counts as formatted when it has at least one of these: center alignment,
        /// a 標楷體 east-Asian font, or w:sz 32, which is 16 points because w:sz is in half-points.
        /// </summary>
        private static List<ResultInfo> a14c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> checkResult = new List<ResultInfo>();
            List<TORSALIONode> paraLst1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int n1 = 0, m1=0;
            // Scans paragraphs 1 to 24 and skips index 0, the cover. A shorter document is scanned
            // up to its last paragraph.
            for (int i = 1; i < 25 && i < paraLst1.Count; i++)
            {
                string paraLstNodeValue = TORSALIONodeHelper.getNodeText(paraLst1[i]);
                if (paraLstNodeValue.Contains("目錄"))
                {
                    m1++;
                    TORSALIONode alignment = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:jc", "w:val", "center");
                    TORSALIONode chinese = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode fsize = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:sz", "w:val", "32");
                    // All three searches have already run, so the single | and the || act as a
                    // plain OR: one matching property is enough.
                    if (alignment != null | chinese != null || fsize != null) { n1++; }
                } 
                else if (paraLstNodeValue.Contains("圖目錄"))
                {
                    m1++;
                    TORSALIONode alignment = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:jc", "w:val", "center");
                    TORSALIONode chinese = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode fsize = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:sz", "w:val", "32");
                    if (alignment != null | chinese != null || fsize != null) { n1++; }
                }
            }

            // When only one title is formatted directly, the style with id af1 in styles.xml can
            // supply the second point. n1 reaches 2 if that style has a 標楷體 east-Asian font or has
            // no w:ascii attribute on w:rFonts. With n1 already at 2 this block is skipped, and
            // with n1 at 0 one more point cannot reach 2.
            if (n1 == 1 && m1 == 2)
            {
                string DocFileName1 = "";
                DocFileName1 = TORSALIONodeHelper.DocFileName;

                BufferManager BufMgr = new BufferManager();
                // Each document's parts sit under the module temp directory, in a folder named by
                // the MD5 of the document's file name. The trailing backslash lets "word" be
                // appended directly.
                string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName1) + @"\";

                // With the exact name styles.xml, GetFiles returns at most that one file. The word
                // folder must exist and hold it, because an empty array makes tmpfiles[0] throw
                // IndexOutOfRangeException.
                string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "styles.xml");
              
                TORSALIONode startNode3 = TORSALIONodeHelper.getNode(tmpfiles[0], "w:styles");
              
                TORSALIONode n2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode3, "w:style", "w:styleId", "af1");
                TORSALIONode chinese3 = TORSALIONodeHelper.SearchNodeByAttrVal(n2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute englnum3 = TORSALIONodeHelper.SearchAttrByAttrName(n2, "w:rFonts", "w:ascii");
                if (chinese3 != null || englnum3==null) { n1++; }
            }
            // Example: two formatted titles give n1 of 2 and m1 of 2, and no entry is added. Three
            // paragraphs containing 目錄 make m1 3, and the deduction follows whatever n1 is.
            if (n1 != 2 || !(m1 == 2))
            {
                checkResult.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return checkResult;
        }
        /// <summary>
        /// Grades page numbering and can add up to four -10 entries: one for the cover page, one
        /// for roman numerals on the contents pages, one for decimal numbers in the body, and one
        /// for the footer layout. Footer part files come from the document's extracted word folder,
        /// and the layout test reads only the first file returned.
        /// </summary>
        private static List<ResultInfo> a14c0104(TORSALIONode rootNode)
        {

            string DocFileName1 = "";
            DocFileName1 = TORSALIONodeHelper.DocFileName;

            BufferManager BufMgr = new BufferManager();

            List<ResultInfo> checkResult = new List<ResultInfo>();
            string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName1) + @"\";

            // The footer*.xml pattern matches every footer part, such as footer1.xml and
            // footer2.xml. More than five of them give the cover-page deduction; five or fewer
            // give none.
            string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "footer*.xml");
            if (tmpfiles.Length > 5)
            {
                checkResult.Add(new ResultInfo("封面頁不加頁碼", -10));
            }
            List<TORSALIONode> paraLst = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode m = null;
            // Looks from paragraph 20 onward for section properties whose w:pgNumType sets w:fmt
            // to upperRoman, and stops at the first hit. With 20 or fewer paragraphs the loop does
            // not run, m stays null and the roman-numeral deduction is added.
            for (int i = 20; i < paraLst.Count; i++)
            {
                m = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:pgNumType", "w:fmt", "upperRoman");
                if (m != null)
                {
                    break;
                }
            }
            if (m == null)
            {
                checkResult.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)", -10));
            }
            // This counts the root's direct children, not paragraphs. The last child, the final
            // section properties, is read as the body section.
            if (rootNode.subnodes.Count >= 60)
            {
                TORSALIONode n4 = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode n3 = TORSALIONodeHelper.SearchNodeByName(n4, "w:pgNumType");
                // Any w:fmt on the final section's w:pgNumType fails, even w:fmt decimal. Without
                // w:fmt, WordprocessingML numbers pages in the default decimal format, which is
                // the only passing case. A final section with no w:pgNumType at all also passes.
                TORSALIOAttribute numberFormat = TORSALIONodeHelper.SearchAttrByAttrName(n4, "w:pgNumType", "w:fmt");
                if (numberFormat != null)
                {
                    checkResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)", -10));
                }
            }
            else
            {
                // Fewer than 60 root children give the body-numbering deduction without looking at
                // any section. Its message differs from the one above only in the sample format.
                checkResult.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }
            TORSALIONode startNode1 = null;
            TORSALIONode n2 = null;
            // The footer layout is read from tmpfiles[0] only when at least two footer files
            // exist, and its first w:pPr is taken as the page-number paragraph. A footer with no
            // w:pPr makes n1lst[0] throw. With one footer file or none, startNode1 and n2 stay
            // null.
            if (tmpfiles.Length > 1)
            {
              
                startNode1 = TORSALIONodeHelper.getNode(tmpfiles[0], "w:ftr");
                List<TORSALIONode> n1lst = TORSALIONodeHelper.SearchNodesByName(startNode1, "w:pPr");
                n2 = TORSALIONodeHelper.SearchNodeByName(n1lst[0], "w:jc");
            }
            TORSALIOAttribute englnum = TORSALIONodeHelper.SearchAttrByAttrName(startNode1, "w:rFonts", "w:ascii");
            TORSALIONode fsize = TORSALIONodeHelper.SearchNodeByAttrVal(startNode1, "w:sz", "w:val", "28");
            List<TORSALIONode> paraLst1 = TORSALIONodeHelper.SearchNodesByName(startNode1, "w:t");
            TORSALIONode pgnum = TORSALIONodeHelper.SearchNodeByAttrVal(startNode1, "w:t", "xml:space", "preserve");
            string paranode = null;
            int a = 0;
            // Fewer than two w:t elements leave a at 0, and that fails the layout test below.
            if (paraLst1.Count > 1)
            {
                for (int i = 0; i < paraLst1.Count; i++)
                {
                    // Spaces are removed before the comparison, so "- " and " -" both count as a
                    // dash, while "-1-" does not.
                    paranode = paraLst1[i].value.Replace(" ", "");                   
                    if (paranode == "-") a++;
                }
                
            }
            // Passing needs all four conditions. The first paragraph has no w:jc, so alignment
            // stays at the left default. No w:rFonts sets w:ascii. Some w:sz is 28, which is 14
            // points. Exactly two w:t texts are a lone minus sign. Example: texts "- " and " -"
            // give a of 2 and can pass; a third lone dash makes a 3 and fails.
            if (!(n2 == null && englnum == null && fsize != null && a == 2))
            {
                checkResult.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }
            return checkResult;
        }
        /// <summary>
        /// Grades the page header. Its paragraph must exist and have no alignment setting.
        /// header1.xml must set the east-Asian font 標楷體, leave w:hAnsi unset and use w:sz 28, which
        /// is 14 points in half-point units. Up to three -10 entries come back.
        /// </summary>
        private static List<ResultInfo> a14c0105(TORSALIONode rootNode)
        {

            string DocFileName1 = "";
            DocFileName1 = TORSALIONodeHelper.DocFileName;

            BufferManager BufMgr = new BufferManager();
            List<ResultInfo> checkResult = new List<ResultInfo>();
            // SearchHeaderNode takes no root node. A null result adds the missing-text deduction,
            // but the method continues with the next checks.
            TORSALIONode n1 = TORSALIONodeHelper.SearchHeaderNode("w:p");
            if (n1 == null)
            {
                checkResult.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10));
            }
            TORSALIONode n2 = TORSALIONodeHelper.SearchNodeByName(n1, "w:jc");
            // Any w:jc fails, even one set to left. Only a paragraph with no alignment setting
            // passes, which WordprocessingML treats as the default alignment.
            if (n2 != null)
            {
                checkResult.Add(new ResultInfo("未將頁首以靠左方式，輸入「您的座號」及「您的姓名」", -10));
            }
            string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName1) + @"\";

            // Only the part named header1.xml is read. If it is missing, the font deduction is
            // added without further checks.
            string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "header1.xml");
            if (tmpfiles.Length >= 1)
            {
             
                TORSALIONode startNode2 = TORSALIONodeHelper.getNode(tmpfiles[0], "w:hdr");
              
                TORSALIONode chinese2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode2, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute englnum2 = TORSALIONodeHelper.SearchAttrByAttrName(startNode2, "w:rFonts", "w:hAnsi");
                TORSALIONode fsize2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode2, "w:sz", "w:val", "28");
                // Passes only with a 標楷體 east-Asian font, no w:hAnsi attribute anywhere in the
                // header part, and a w:sz of 28. Missing any of these adds the deduction once.
                if (!(chinese2 != null && englnum2 == null) || fsize2 == null)
                {
                    checkResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                checkResult.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            return checkResult;
        }
        /// <summary>
        /// Grades figure captions in two stages, and both run only when the body has 60 or more
        /// paragraphs. The first stage checks that each of the two caption texts appears. The
        /// second checks their formatting through the style with id a4 or through the captions'
        /// last runs. Under 60 paragraphs, one combined deduction is returned and no styles are
        /// read.
        /// </summary>
        private static List<ResultInfo> a14c0106(TORSALIONode rootNode)
        {
            string DocFileName1 = "";
            DocFileName1 = TORSALIONodeHelper.DocFileName;

            BufferManager BufMgr = new BufferManager();
            List<ResultInfo> checkResult = new List<ResultInfo>();
            List<TORSALIONode> paraLst1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (!(paraLst1.Count < 60))
            {
                //圖目錄
                int n = 0;
                // Reads paraLst1[i - 1], so this pass covers indices 49 through Count - 2. Each
                // paragraph that contains either caption adds one. n must be exactly 2, so a
                // missing caption and a caption repeated in a second paragraph both give the
                // deduction.
                for (int i = 50; i < paraLst1.Count; i++)
                {
                    string paraLst1NodeValue = TORSALIONodeHelper.getNodeText(paraLst1[i - 1]);
                    if (paraLst1NodeValue.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        n++;
                    }
                    else if (paraLst1NodeValue.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        n++;
                    }
                }
                if (n != 2)
                {
                    checkResult.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }
                string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName1) + @"\";
                string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "styles.xml");
                TORSALIONode startNode1 = TORSALIONodeHelper.getNode(tmpfiles[0], "w:styles");
              
                // heading4, chinese, italic and fsize describe the style with id a4. Each is null
                // when that style or that property is absent.
                TORSALIONode heading4 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode1, "w:style", "w:styleId", "a4");
                TORSALIONode chinese = TORSALIONodeHelper.SearchNodeByAttrVal(heading4, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode italic = TORSALIONodeHelper.SearchNodeByName(heading4, "w:i");
                TORSALIONode fsize = TORSALIONodeHelper.SearchNodeByName(heading4, "w:sz");
                //spectrum
                TORSALIONode c1 = null, i1 = null, f1 = null;
                TORSALIONode c2 = null, i2 = null, f2 = null;
                if (!(paraLst1.Count < 60))
                {
                    // Covers indices 50 through Count - 1 and keeps the properties of the last w:r
                    // in each caption paragraph. A later paragraph with the same caption
                    // overwrites the earlier values. A matching paragraph needs at least one w:r,
                    // because w1[w1n - 1] indexes from the end.
                    for (int x = 50; x < paraLst1.Count; x++)
                    {
                        string paraLst1NodeValue = TORSALIONodeHelper.getNodeText(paraLst1[x]);
                        if (paraLst1NodeValue.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> w1 = TORSALIONodeHelper.SearchNodesByName(paraLst1[x], "w:r");
                            int w1n = w1.Count;
                            c1 = TORSALIONodeHelper.SearchNodeByAttrVal(w1[w1n - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            i1 = TORSALIONodeHelper.SearchNodeByName(w1[w1n - 1], "w:i");
                            f1 = TORSALIONodeHelper.SearchNodeByName(w1[w1n - 1], "w:sz");
                        }
                        else if (paraLst1NodeValue.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                        {
                            List<TORSALIONode> w1 = TORSALIONodeHelper.SearchNodesByName(paraLst1[x], "w:r");
                            int w1n = w1.Count;
                            c2 = TORSALIONodeHelper.SearchNodeByAttrVal(w1[w1n - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            i2 = TORSALIONodeHelper.SearchNodeByName(w1[w1n - 1], "w:i");
                            f2 = TORSALIONodeHelper.SearchNodeByName(w1[w1n - 1], "w:sz");
                        }
                    }
                }
                // z counts failed rules. The font rule fails when the style lacks 標楷體 and either
                // caption's last run also lacks it. The italic rule fails when the style is italic
                // and either last run has w:i. The size rule fails when any w:sz exists on the
                // style or on either last run. Example: a style with 標楷體, no w:i and no w:sz, and
                // last runs without w:sz, leave z at 0.
                int z = 0;
                if (chinese == null)
                {
                    if (c1 == null || c2 == null)
                    {
                        z++;
                    }
                }
                if (italic != null)
                {
                    if (i1 != null || i2 != null)
                    {
                        z++;
                    }
                }
                if (fsize != null || f1 != null || f2 != null)
                {
                    z++;
                }
                if (z != 0)
                {
                    checkResult.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }
            }
            else
            {
                checkResult.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return checkResult;
        }
        /// <summary>
        /// Grades the contents list and the figure list in five independent parts, and each part
        /// adds at most one -10 entry. The parts cover font effects on a sample entry, whether both
        /// lists were built, fonts on the entry styles or the entries, first-level entries, and
        /// second-level plus figure entries. The parts read runs (w:r) and paragraphs (w:p) from
        /// the body and styles from styles.xml.
        /// </summary>
        private static List<ResultInfo> a14c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> checkResult = new List<ResultInfo>();
            List<TORSALIONode> paraLstr = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool flag1 = false;
            // flag1 records whether the first run from index 120 whose text contains lower-case
            // ranking has a w:rFonts element. This loop has no upper bound and stops at that run.
            // If no such run exists, flag1 stays false.
            for (int i = 120; i < paraLstr.Count; i++)
            {
                string paraLstrValue = TORSALIONodeHelper.getNodeText(paraLstr[i]);
                if (paraLstrValue.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(paraLstr[i], "w:rFonts") != null)
                    {
                        flag1 = true;
                    }
                    break;
                }
            } 
            int m1 = 0;
            // The scan stops at run 300 or at the last run, whichever comes first. Only the
            // first run with PECTRUM, RANKING or ranking is judged, and then the loop stops.
            for (int i = 120; i < 300 && i < paraLstr.Count; i++)
            {
                string paraLstrValue = TORSALIONodeHelper.getNodeText(paraLstr[i]);
                // Contains is case-sensitive, so upper-case PECTRUM or RANKING means the text
                // shows capitals. That counts as a font-effect failure at once. Lower-case ranking
                // goes to the detailed checks instead.
                if (paraLstrValue.Contains("PECTRUM") || paraLstrValue.Contains("RANKING"))
                {
                    m1++;
                    break;
                }
                else if (paraLstrValue.Contains("ranking"))
                {
                    // When this loop reaches a ranking run, no earlier ranking run exists from
                    // index 120, so this is the same run that flag1 was set from.
                    var n1 = TORSALIONodeHelper.SearchNodesByName(paraLstr[i], "w:rFonts");
                    var capsLst = TORSALIONodeHelper.SearchNodesByName(paraLstr[i], "w:caps");
                    var smallCapsLst = TORSALIONodeHelper.SearchNodesByName(paraLstr[i], "w:smallCaps");
                    // With w:rFonts on the run, count1 is 1 when the first w:rFonts has exactly
                    // two attributes and the first of them is w:ascii. Runs with caps, small caps
                    // or that count1 must switch caps or small caps off with w:val 0, or m1 rises.
                    // The font test then passes when w:rFonts has exactly two attributes, 標楷體 for
                    // the east-Asian font and the given Latin font for w:cs. Failing that, it
                    // passes when w:ascii is set to that Latin font.
                    if (flag1)
                    {
                        int count1 = 0;
                        if (n1 != null)
                            if (n1[0].attributes.Count == 2 && n1[0].attributes[0].name == "w:ascii")
                                count1++;
                        if (capsLst.Count > 0 || smallCapsLst.Count > 0 || count1 != 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:caps", "w:val", "0") != null ||
                              TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                if (n1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:eastAsia", "標楷體") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        m1++;
                                    }
                                }
                            }
                            else
                                m1++;
                        }
                        else
                        {
                            if (n1[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:eastAsia", "標楷體") != null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    m1++;
                                }
                            }
                        }
                    }
                    else {
                        // Without w:rFonts, only caps and small caps are judged. Either one
                        // present and not switched off with w:val 0 raises m1, and a run with
                        // neither passes.
                        if (capsLst.Count > 0 || smallCapsLst.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:caps", "w:val", "0") != null ||
                           TORSALIONodeHelper.SearchNodeByAttrVal(paraLstr[i], "w:smallCaps", "w:val", "0") != null)
                            {
                            }
                            else
                                m1++;
                        }
                    }
                // This break ends the scan after the first ranking run, whatever the result, so
                // later entries are not checked.
                break;
                }
                
            }
            if (m1 != 0)
            {
                checkResult.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            int n2 = 0, n3 = 0;
            // Counts runs containing 前言 and runs containing 熱門 that come before the first run
            // containing 規劃. The scan stops there and has no other bound. Because of the else-if
            // order, a run that contains both 前言 and 熱門 counts only toward n2.
            for (int i = 0; i < paraLstr.Count; i++)
            {
                string paraLstrValue = TORSALIONodeHelper.getNodeText(paraLstr[i]);
                if (paraLstrValue.Contains("規劃"))
                {
                    break;
                }
                else if (paraLstrValue.Contains("前言"))
                {
                    n2++;
                }
                else if (paraLstrValue.Contains("熱門"))
                {
                    n3++;
                }
            }
            // At most one of the three messages is added. Example: n2 of 1 and n3 of 0 give the
            // combined message; n2 of 2 and n3 of 0 give only the figure-list message.
            if (n2 < 2 && n3 < 1)
            {
                checkResult.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (n2 < 2)
            {
                checkResult.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (n3 < 1)
            {
                checkResult.Add(new ResultInfo("圖目錄未製作完整", -10));
            }
            string DocFileName = "";
            DocFileName = TORSALIONodeHelper.DocFileName;
            BufferManager BufMgr = new BufferManager();
            string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + @"\";
            // styles.xml is loaded once here, and every style check in the rest of the method uses
            // it.
            string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "styles.xml");

            TORSALIONode startNode = TORSALIONodeHelper.getNode(tmpfiles[0], "w:styles");
           
            //目錄
            int tocFailed = 0;
            int z1 = 0, z5 = 0, z6 = 0;
            // These styles are found by their w:name value, and ParentNode lifts the hit to the
            // enclosing w:style element. A style fails (z1 or z5) when it is missing, lacks a 標楷體
            // east-Asian font, or sets any w:ascii attribute.
            TORSALIONode toc1 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "toc 1");
            TORSALIONode c1 = null;
            TORSALIOAttribute e1 = null;
            TORSALIONode n4 = null;
            TORSALIOAttribute f1 = null;
           
            if (toc1 != null)
            {
                toc1 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "toc 1").ParentNode;
              
                c1 = TORSALIONodeHelper.SearchNodeByAttrVal(toc1, "w:rFonts", "w:eastAsia", "標楷體");
                e1 = TORSALIONodeHelper.SearchAttrByAttrName(toc1, "w:rFonts", "w:ascii");
                if (c1 == null || e1 != null)
                {
                    z1++;
                }
            }
            else
            {
                z1++;
            }

            TORSALIONode toc2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "toc 2");
            if (toc2 != null)
            {
                toc2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "toc 2").ParentNode;
               
                n4 = TORSALIONodeHelper.SearchNodeByAttrVal(toc2, "w:rFonts", "w:eastAsia", "標楷體");
                f1 = TORSALIONodeHelper.SearchAttrByAttrName(toc2, "w:rFonts", "w:ascii");
                if (n4 == null || f1 != null)
                {
                    z5++;
                }
            }
            else
            {
                z5++;
            }

            // af1 is found by w:styleId rather than by name, and the same two font rules decide
            // z6.
            TORSALIONode an17 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:style", "w:styleId", "af1");
            TORSALIONode an17c = TORSALIONodeHelper.SearchNodeByAttrVal(an17, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute an17ae = TORSALIONodeHelper.SearchAttrByAttrName(an17, "w:rFonts", "w:ascii");
            if (an17c == null || an17ae != null)
            {
                z6++;
            }
            //目錄內文字
            int z2 = 0, z3 = 0, z4 = 0;
            // The loops below index this list directly, so a body with fewer than 31 paragraphs
            // throws ArgumentOutOfRangeException in them.
            List<TORSALIONode> paraLst = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Direct formatting is read from the matching paragraph, at i. This needs at least 30
            // paragraphs.
            for (int i = 2; i < 30; i++)
            {
                string paraLstNodeValue = TORSALIONodeHelper.getNodeText(paraLst[i]);
                if (paraLstNodeValue.Contains("壹、前言"))
                {
                    TORSALIONode el = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode elc = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (el == null || elc == null)
                    {
                        z2++;
                    }
                }
                else if (paraLstNodeValue.Contains("貳、純散射式"))
                {
                    TORSALIONode el = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode elc = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (el == null || elc == null)
                    {
                        z2++;
                    }
                }
            }
            // Applies the same rule to the two second-level entries and records failures in z3.
            // Each matching paragraph needs a 標楷體 east-Asian font and the given Latin font for
            // w:cs.
            for (int i = 2; i < 30; i++)
            {
                string paraLstNodeValue = TORSALIONodeHelper.getNodeText(paraLst[i]);
                if (paraLstNodeValue.Contains("一、網路資金"))
                {
                    TORSALIONode e3 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode e3c = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (e3 == null || e3c == null)
                    {
                        z3++;
                    }
                }
                else if (paraLstNodeValue.Contains("二、電子商務"))
                {
                    TORSALIONode e3 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode e3c = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (e3 == null || e3c == null)
                    {
                        z3++;
                    }
                }
            }
            // Covers indices 20 through 30 inclusive. It matches only paragraphs whose text has 3
            // right after the caption text, and each of them needs a 標楷體 east-Asian font.
            for (int i = 20; i <= 30; i++)
            {
                string paraLstNodeValue = TORSALIONodeHelper.getNodeText(paraLst[i]);
                if (paraLstNodeValue.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode e4 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (e4 == null)
                    {
                        z4++;
                    }
                }
                else if (paraLstNodeValue.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode e4 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (e4 == null)
                    {
                        z4++;
                    }
                }
            }
            int zn2 = 0;
            // zn2 counts paragraphs 1 to 24 that contain 目錄, and exactly two are required below.
            for (int i = 1; i < 25; i++)
            {
                string paraLstNodeValue = TORSALIONodeHelper.getNodeText(paraLst[i]);
                if (paraLstNodeValue.Contains("目錄"))
                {
                    zn2++;
                }
                else if (paraLstNodeValue.Contains("圖目錄"))
                {
                    zn2++;
                }
            }
            // A level fails only when both its style check and its direct-formatting check fail,
            // so correct formatting in either place is enough. Example: a missing toc 1 style
            // makes z1 1, but if both first-level entries carry the right fonts, z2 stays 0 and
            // tocFailed does not change.
            if (z1 != 0)
            {
                if (z2 != 0)
                {
                    tocFailed++;
                }
            }
            if (z5 != 0)
            {
                if (z3 != 0)
                {
                    tocFailed++;
                }
            }
            if (z6 != 0)
            {
                if (z4 != 0)
                {
                    tocFailed++;
                }
            }
            if (tocFailed != 0 || zn2 != 2)
            {
                checkResult.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }
            int m = 0;
            List<TORSALIONode> paraLst1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");

            // Both first-level heading texts must appear somewhere in the body. The loop ends
            // early once both are found.
            bool f1n1 = false, f2n1 = false;
            for (int i = 0; i < paraLst1.Count; i++)
            {
                if (f1n1 && f2n1) break;
                string s1 = TORSALIONodeHelper.getNodeText(paraLst1[i]);
                if (s1.Contains("壹、前言"))
                {
                    f1n1 = true;
                }
                else if (s1.Contains("貳、純散射式"))
                {
                    f2n1 = true;
                }
            }
            // The style with id 13, or both paragraphs 4 and 7, must have w:sz 32, which is 16
            // points. Paragraphs 4 and 7 are fixed positions and are read whatever their text.
            // Each failed rule adds to m, and any failure gives one deduction.
            TORSALIONode h1 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:style", "w:styleId", "13");
            TORSALIONode f13n1 = TORSALIONodeHelper.SearchNodeByAttrVal(h1, "w:sz", "w:val", "32");

            TORSALIONode f1n2 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[4], "w:sz", "w:val", "32");
            TORSALIONode f2n2 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[7], "w:sz", "w:val", "32");
            if (f13n1 == null)
            {
                if (f1n2 == null || f2n2 == null)
                {
                    m++;
                }
            }
            if (!f1n1 || !f2n1)
            {
                m++;
            }
            if (m != 0)
            {
                checkResult.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }

            int n6 = 0;

            // w:ind w:left of 640 is 32 points, because WordprocessingML indents are in twentieths
            // of a point. A style with id 23 that lacks this indent raises n6.
            TORSALIONode h2 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:style", "w:styleId", "23");
            TORSALIONode f2n3 = TORSALIONodeHelper.SearchNodeByAttrVal(h2, "w:ind", "w:left", "640");
            if (f2n3 == null)
            {
                n6++;
            }
            bool f1n3 = false;
            bool f2n4 = false;
            bool f3n1 = false;
            for (int i = 0; i < paraLst1.Count; i++)
            {
                if (f1n3 && f2n4 && f3n1) break;
                string s3 = TORSALIONodeHelper.getNodeText(paraLst1[i]);
                if (s3.Contains("一、網路資金"))
                {
                    f1n3 = true;
                }
                else if (s3.Contains("二、電子商務"))
                {
                    f2n4 = true;
                }
                else if (s3.Contains("一、網路實體層"))
                {
                    f3n1 = true;
                }



            }
            // All three second-level heading texts must occur in some paragraph, or n6 rises.
            if (!(f1n3 && f2n4 != false) || !f3n1)
            {
                n6++;
            }
            // Size 28, which is 14 points, must be on style 23 or on both of the fixed paragraphs
            // 5 and 6.
            TORSALIONode f2n5 = TORSALIONodeHelper.SearchNodeByAttrVal(h2, "w:sz", "w:val", "28");

            TORSALIONode f2n6 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[5], "w:sz", "w:val", "28");
            TORSALIONode f2n7 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[6], "w:sz", "w:val", "28");
            if (f2n5 == null)
            {
                if (f2n6 == null || f2n7 == null)
                {
                    n6++;
                }
            }
            bool f1n5 = false;
            bool f2n8 = false;
            // Paragraphs 18 to 29 must hold both the 圖 1： and the 圖 2： prefixes.
            for (int i = 18; i < 30; i++)
            {
                if (f1n5 && f2n8) break;
                string s5 = TORSALIONodeHelper.getNodeText(paraLst1[i]);
                if (s5.Contains("圖 1："))
                {
                    f1n5 = true;
                }
                else if (s5.Contains("圖 2："))
                {
                    f2n8 = true;
                }
            }
            if (!f1n5 || !f2n8)
            {
                n6++;
            }
            TORSALIONode f2n9 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:style", "w:styleId", "af1");
           
            TORSALIONode f2n10 = TORSALIONodeHelper.SearchNodeByName(f2n9, "w:sz");
           
            TORSALIONode f2n11 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[24], "w:sz", "w:val", "24");
            TORSALIONode f2n12 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[25], "w:sz", "w:val", "24");
            // The size rule applies only when style af1 has some w:sz. In that case paragraphs 24
            // and 25 must each carry w:sz 24, which is 12 points. When af1 has no w:sz, no size is
            // checked here.
            if (f2n10 != null)
            {
                if (f2n11 == null || f2n12 == null)
                {
                    n6++;

                }
            }
            // Each failed second-level or figure rule adds one to n6, and any number of failures
            // gives a single -10 entry.
            if (n6 != 0)
            {
                checkResult.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            return checkResult;
        }
        /// <summary>
        /// Grades whether the body text was kept and how it is formatted. Every listed passage must
        /// be found, and the heading styles or the headings themselves must use the set fonts. Then
        /// each passage in a second list is sent to checkParagraphFont twice. Unlike the other
        /// checkers, this list also holds each checkParagraphFont result exactly as returned.
        /// </summary>
        private static List<ResultInfo> a14c0108(TORSALIONode rootNode)
        {

            string DocFileName1 = "";
            DocFileName1 = TORSALIONodeHelper.DocFileName;
            BufferManager BufMgr = new BufferManager();

            List<TORSALIONode> paraLst1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> resInfo = new List<ResultInfo>();
            int c = 0;
            // Each SearchSubTitle call looks for one passage. A null from any of the 29 sets c, so
            // one missing passage is enough for the deduction.
            TORSALIONode t1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。" });
            TORSALIONode t2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。" });
            TORSALIONode t3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。" });
            TORSALIONode t4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。" });
            TORSALIONode t5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode t6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。" });
            TORSALIONode t7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode t8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode t9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            TORSALIONode t10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "防火牆可分為：" });
            TORSALIONode t11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆。" });
            TORSALIONode t12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode t13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "電路層過濾式防火牆。" });
            TORSALIONode t14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode t15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異："});
            TORSALIONode t16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "用戶端與頭端同步的方式" });
            TORSALIONode t17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode t18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "碰撞解決的方式不同。" });
            TORSALIONode t19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。" });
            TORSALIONode t20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode t21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。" });
            TORSALIONode t22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。" });
            TORSALIONode t23 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。" });
            TORSALIONode t24 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode t25 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。" });
            TORSALIONode t26 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。" });
            TORSALIONode t27 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。" });
            TORSALIONode t28 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });
            TORSALIONode t29 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。" });


            if (t1 == null || t2 == null || t3 == null || t4 == null || t5 == null || t6 == null || t7 == null
                || t8 == null || t9 == null || t10 == null || t11 == null || t12 == null || t13 == null || t14 == null
                || t15 == null || t16 == null || t17 == null || t18 == null || t19 == null || t20 == null || t21 == null
                || t22 == null || t23 == null || t24 == null || t25 == null || t26 == null || t27 == null || t28 == null
                || t29 == null)
            {
                c++;
            }

            string tmpDir = BufMgr.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName1) + @"\";

            string[] tmpfiles = Directory.GetFiles(tmpDir + "word", "styles.xml");
            TORSALIONode startNode = TORSALIONodeHelper.getNode(tmpfiles[0], "w:styles");
           

            int a3 = 0;
            int c5 = 0;
            // A missing heading 1 or heading 2 style leaves the style node null and counts as a
            // style failure.
            TORSALIONode c6n = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "heading 1");
            TORSALIONode c6 = c6n == null ? null : c6n.ParentNode;
            TORSALIONode c6a = TORSALIONodeHelper.SearchNodeByAttrVal(c6, "w:rFonts", "w:eastAsia", "標楷體");
            // Heading 1 needs 標楷體 and w:sz 32 (16 points); heading 2 needs 標楷體 and 28 (14 points).
            // Each failing style adds one to a3.
            TORSALIONode c6b = TORSALIONodeHelper.SearchNodeByAttrVal(c6, "w:sz", "w:val", "32");
            if (c6a == null || c6b == null)
            {
                a3++;
            }
            TORSALIONode c7n = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:name", "w:val", "heading 2");
            TORSALIONode c7 = c7n == null ? null : c7n.ParentNode;
            TORSALIONode c7a = TORSALIONodeHelper.SearchNodeByAttrVal(c7, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode c7b = TORSALIONodeHelper.SearchNodeByAttrVal(c7, "w:sz", "w:val", "28");
            if (c7a == null || c7b == null)
            {
                a3++;
            }

            // PreformattedText is found by style id and needs 細明體 with w:sz 20, which is 10
            // points.
            TORSALIONode c9 = TORSALIONodeHelper.SearchNodeByAttrVal(startNode, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode c9a = TORSALIONodeHelper.SearchNodeByAttrVal(c9, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode c9b = TORSALIONodeHelper.SearchNodeByAttrVal(c9, "w:sz", "w:val", "20");
            if (c9a == null || c9b == null)
            {
                a3++;
            }
            // From paragraph 24 on, each paragraph with one of the listed heading texts that lacks
            // a direct 標楷體 east-Asian font adds to c5. Earlier paragraphs are not examined.
            for (int i = 24; i < paraLst1.Count; i++)
            {
                string s1 = TORSALIONodeHelper.getNodeText(paraLst1[i]);
                if (s1.Contains("壹、前言") || s1.Contains("貳、純散射式") || s1.Contains("参、ADSL網路")
                     || s1.Contains("肆、無線網路") || s1.Contains("伍、防火牆") || s1.Contains("陸、瀏覽器的Cookie")
                     || s1.Contains("柒、IEEE 802.14與MCNS") || s1.Contains("捌、寬頻服務需求"))
                {
                    TORSALIONode s7 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (s7 == null) c5++;
                }
                else if (s1.Contains("一、網路資金") || s1.Contains("二、電子商務") || s1.Contains("一、網路實體層")
                     || s1.Contains("二、直接序列及跳頻"))
                {
                    TORSALIONode s7 = TORSALIONodeHelper.SearchNodeByAttrVal(paraLst1[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (s7 == null) c5++;

                }
            }
            // Style failures count only when some heading also lacks direct formatting. Any a3
            // becomes 0 when c5 is 0 and becomes 1 when c5 is above 0. Example: a heading 1 style
            // without size 32 sets a3 to 1, but if all headings carry 標楷體 directly, c5 is 0 and no
            // deduction comes from the styles.
            if (a3 != 0)
            {
                if (c5 != 0)
                {
                    a3 = 1;
                }
                else { a3 = 0; }
            }
            // A missing passage or a counted style failure adds one combined -10 entry.
            if (c != 0 || a3 != 0)
            {
                resInfo.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }
            // Each passage is checked twice: once for the east-Asian font 標楷體 and once for the
            // w:ascii Latin font, both with the same 12 and -10 passed on. Every returned object
            // is added as it is, so the list gains one element per call, in addition to any entry
            // above.
            var r1 = TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r1);
            var r1e = TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r1e);
            var r2 = TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r2);
            var r2e = TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r2e);
            var r3 = TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r3);
            var r3e = TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r3e);
            var r4 = TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r4);
            var r4e = TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r4e);
            var r5 = TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r5);
            var r5e = TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r5e);
            var r6 = TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r6);
            var r6e = TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r6e);
            var r7 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r7);
            var r7e = TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r7e);
            var r8 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r8);
            var r8e = TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r8e);
            var r9 = TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r9);
            var r9e = TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r9e);
            var r10 = TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r10);
            var r10e = TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r10e);
            var r11 = TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r11);
            var r11e = TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r11e);
            var r12 = TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r12);
            var r12e = TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r12e);
            var r13 = TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r13);
            var r13e = TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r13e);
            var r14 = TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r14);
            var r14e = TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r14e);
            var r15 = TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r15);
            var r15e = TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r15e);
            var r16 = TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r16);
            var r16e = TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r16e);
            var r17 = TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r17);
            var r17e = TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r17e);
            var r18 = TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r18);
            var r18e = TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r18e);
            var r19 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r19);
            var r19e = TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r19e);
            var r20 = TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r20);
            var r20e = TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r20e);
            var r21 = TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r21);
            var r21e = TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r21e);
            var r22 = TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r22);
            var r22e = TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r22e);
            var r23 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r23);
            var r23e = TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r23e);
            var r24 = TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r24);
            var r24e = TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r24e);
            var r25 = TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r25);
            var r25e = TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r25e);
            var r26 = TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r26);
            var r26e = TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r26e);
            var r27 = TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r27);
            var r27e = TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r27e);
            var r28 = TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10);
            resInfo.Add(r28);
            var r28e = TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10);
            resInfo.Add(r28e);
            // resInfo holds the deduction entry, if there is one, followed by the paired font
            // results in passage order.
            return resInfo;
        }
        /// <summary>
        /// Returns one 0-point entry for every document. Its message states that this step is not
        /// scored by the system, and the tree is not read.
        /// </summary>
        private static List<ResultInfo> a14c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> checkResult = new List<ResultInfo>();
            //是否進行過實際輸出
            checkResult.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));

            return checkResult;
        }

    }
}
