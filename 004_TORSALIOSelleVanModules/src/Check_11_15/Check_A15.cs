/*
 * Grades one exam task on a report document by inspecting its parsed XML tree and several unpacked
 * XML parts. The task covers the cover page, the table of contents and table of figures, page
 * numbers, header, figure captions and unchanged body text. Check lowercases the question id and
 * routes it to one private checker, passing only the start node. Each checker returns a list of
 * ResultInfo entries, each holding a message and a point value. Several checkers rebuild the same
 * folder path (the module temp directory plus the MD5 of TORSALIONodeHelper.DocFileName) and read
 * styles.xml, header1.xml or footer*.xml from its word subfolder, so those files must already be
 * present there. Most tests look at fixed paragraph or run index ranges and exact text, so they
 * depend on the expected document layout.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules.Check_11_15;
using System;
using System.Collections.Generic;
using TORSALIO.Security;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds the entry point and one static checker per graded item. It keeps no fields, so the
    /// only inputs shared between checkers are the node passed in and the file name held statically
    /// on TORSALIONodeHelper.
    /// </summary>
    public class Check_A15
    {
        #region 題庫
        //11A15C01-02	將參考答案|範本(9月份考題)1.docx|中文封面複製，於文件起始處段落(白頁第1頁)輸入「您的課程組別-您的姓名」，將本文章標題「報告文章實務 您的姓名」及下方的「Date: 9/15/2022」，兩段文字複製段落輸入其下方。	(動態)封面頁為單一頁（20%）
        //11A15C01-03	比對範本目錄(9月份考題)1.docx|目錄|，於文件內容第2頁及第3頁插入目錄與圖目錄(目錄與圖目錄為自動錄製)。第2頁=文件內容第1頁，第3頁=文件內容第2頁。	(動態)目錄與圖目錄頁數正確 (20%)
        //11A15C01-04	將目錄及圖目錄格式為半形大寫羅馬字(INDEX：I, II, III)，本文內容則為半形阿拉伯數字(TEXT：1, 2, 3…)，使用判斷是否出現下頁數字	(動態)有頁碼 (10%)
        //11A15C01-05	比對範本考古題目錄，利用頁首的「您的班級與您的姓名」,僅在本文上方輸入，並以靠右方式設定(左右界10%)	(動態)手動 (10%)
        //11A15C01-06	比對範本考古題目錄，利用頁頁碼下方置左輸入「---」符號。半形	(動態)手動 (10%)
        //11A15C01-07	比對考古題範本「圖片」製作 在每張圖片加上「圖片數字(流水號圖分號)」之標號，圖1：xxxx圖2：xxxx，標號位置則設於圖片下方置中，使用「標號」功能加上標號，標號格式為「圖片+數字+全形：」的型態，與本文的字元格式相同。	(動態)手動 (15%)
        //11A15C01-08	比對考古題目錄與圖目錄製作 將「目錄」與「圖目錄」製作於同一頁，位於本文的首頁前，於目錄的頂端起始處輸入「目錄」、圖目錄的頂端起始處輸入「圖目錄」，文字則符合：中文字型為「標楷體」，英文及數字固定兩字型為「Times New Roman」。	(動態)標楷體  Times New Roman (15%)
        //11A15C01-09	比對考古題附件(9月份考題)目錄範本.pdf		(動態)標楷體  Times New Roman (10%)
        //11A15C01-10	本文第壹、前言、    所有內文包括各節點段落文字內容均不得更動，    題目說明 本文輸入的內容、相對位置均「不能增加或刪減」，邊界及相對位置「不得調整」，字型種類及字體大小，不要變更。
        #endregion
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts as an empty list, so an id that no case matches, such as a15c01-10, returns
            // an empty list rather than null.
            List<ResultInfo> score = new List<ResultInfo>();
            // Lowercasing lets callers pass A15C01-04 or a15c01-04 alike. A null id throws here,
            // before any checker runs.
            string qID = StepDetailQuestionID.ToLower();
            // Each case forwards StartNode only. Checkers that need styles, headers or footers
            // find those parts through the temp folder rather than through a parameter.
            switch (qID)
            {
                case "a15c01-02": //封面頁
                    score = a15c0102(StartNode);
                    break;
                case "a15c01-03": //目錄與圖目錄頁數正確
                    score = a15c0103(StartNode);
                    break;
                case "a15c01-04": //有頁碼
                    score = a15c0104(StartNode);
                    break;
                case "a15c01-05": //頁首
                    score = a15c0105(StartNode);
                    break;
                case "a15c01-06": //圖片標號
                    score = a15c0106(StartNode);
                    break;
                case "a15c01-07": //目錄與圖目錄
                    score = a15c0107(StartNode);
                    break;
                case "a15c01-08": //本文內容及字型不得變更
                    score = a15c0108(StartNode);
                    break;
                case "a15c01-09": //實體列印
                    score = a15c0109(StartNode);
                    break;
                default:
                    break;
            }
            return score;
        }
        /**
         * 檢查題號：11A15C01-01
         * 題目說明：使用資料檔案「920315c.odt」
         */
        private static List<ResultInfo> a15c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            // A missing merge node costs 20 points, which is more than the 10-point deductions
            // made by the other checkers in this class.
            if (mergeMain == null)
            {
                score.Add(new ResultInfo("未使用資料檔案「920315c.odt」", -20));
            }
            else
            {
                // In a WordprocessingML mail-merge part, w:query holds the data-source query text.
                // A single node is returned here, and finding none is graded as no data file at
                // all.
                TORSALIONode query = mergeMain.SearchNodeByName("w:query");
                if (mergeMain == null || query == null)
                {
                    score.Add(new ResultInfo("未使用資料檔案「920315c.odt」", -20));
                }
                else
                {
                    // The query text sits in the w:val attribute. A query element without that
                    // attribute gets the same 20-point deduction as a missing query.
                    TORSALIOAttribute attr = query.attributes.Find(query.ByAttrName("w:val"));
                    if (attr == null)
                    {
                        score.Add(new ResultInfo("未使用資料檔案「920315c.odt」", -20));
                    }
                    else
                    {
                        // The helper receives the query text and the keyword FROM, and whatever
                        // string it returns is then treated as a file path.
                        string expectMerge = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
                        // FileInfo.Name keeps only the last path segment. A result such as
                        // C:\data\920315C.odt yields 920315C.odt, which passes once lowercased.
                        // Any other name deducts 20 points and reports the name found.
                        System.IO.FileInfo f = new System.IO.FileInfo(expectMerge);
                        if (f.Name.ToLower() != "920315c.odt")
                        {
                            score.Add(new ResultInfo("應使用資料檔案「920315c.odt」，實際：" + f.Name, -20));
                        }
                    }
                }
            }
            // An empty list returned from here means the data file test passed.
            return score;
        }
        /**
        * 檢查題號：11A15C01-02
        * 題目說明：比對考古題範本「封面」製作
        * 將參考答案|範本(9月份考題)1.docx|中文封面複製，
        * 於文件起始處段落(白頁第1頁)輸入「您的課程組別-您的姓名」，
        * 將本文章標題「報告文章實務 您的姓名」及下方的「Date: 9/15/2022」，兩段文字複製段落輸入其下方
        * 使用判斷是否其下一段不為目錄頁。 
        */
        private static List<ResultInfo> a15c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            // Collects every w:p under the root. The count alone decides whether the page-break
            // test below is reached.
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            int p_count = pList.Count;
            // Fewer than 60 paragraphs is taken as a missing cover page. Above that, the only test
            // is whether any rendered page break exists.
            if (pList.Count >= 60)
            {
                // The editing application writes w:lastRenderedPageBreak where it last broke a
                // page during layout. Finding at least one shows that the saved file was paginated
                // onto more than one page. Where the break falls is not checked.
                List<TORSALIONode> lastRenderedPageBreakList = rootNode.SearchNodesByName("w:lastRenderedPageBreak");
                // A null list and an empty list are both treated as having no rendered break, and
                // each adds the same 10-point deduction.
                if (lastRenderedPageBreakList == null || lastRenderedPageBreakList.Count == 0)
                {
                    score.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            }
            else
            {
                score.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }
            // At most one entry is ever added by this method, whichever branch is taken.
            return score;
        }
        /**
        * 檢查題號：11A15C01-03
        * 題目說明：比對考古題範本目錄製作 
        * 於文件內容第2頁及第3頁插入目錄與圖目錄(目錄與圖目錄為自動錄製)。
        * 第2頁=文件內容第1頁，第3頁=文件內容第2頁。
        * 使用判斷是否其下一段不為目錄頁。 
        */
        private static List<ResultInfo> a15c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            // The paragraph list is indexed directly below. Its order decides which paragraphs
            // fall inside the 1 to 24 window.
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            // check_count counts heading paragraphs that carry at least one expected format, and
            // the style test below may raise it once more. ph_count counts the paragraphs whose
            // text mentions 目錄.
            int check_count = 0;
            int ph_count = 0;
            // Scans paragraphs 1 to 24 only, stopping early at the last paragraph. Any text
            // containing 圖目錄 also contains 目錄, so such a paragraph is counted by this first
            // branch.
            for (int j = 1; j <25 && j < pList.Count; j++)
            {
                // Index 0 is never read, so a heading placed in the very first paragraph is not
                // counted.
                TORSALIONode pNode = pList[j];
                string t = TORSALIONodeHelper.getNodeText(pNode);
                // Contains matches anywhere in the text. A table entry or body line inside this
                // window that mentions 目錄 also raises ph_count, and can push it past the required
                // 2.
                if (t.Contains("目錄"))
                {
                    ph_count++;
                    TORSALIONode jcNode_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:jc", "w:val", "center");//置中對齊
                    TORSALIONode rFontsNode_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode szNode_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:sz", "w:val", "32");//字體大小為 16 點
                    // Any one of centring, the East Asian font or 16-point size is enough for a
                    // heading to pass. w:sz is measured in half points, so 32 means 16 points. A
                    // heading with none of the three raises ph_count only.
                    if (jcNode_toc != null || rFontsNode_toc != null || szNode_toc != null)
                    {
                        check_count++;
                    }
                }
                else if (t.Contains("圖目錄"))
                {
                    ph_count++;
                    TORSALIONode jcNode_figure_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:jc", "w:val", "center");//置中對齊
                    TORSALIONode rFontsNode_figure_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode szNode_figure_toc = TORSALIONodeHelper.SearchNodeByAttrVal(pList[j], "w:sz", "w:val", "32");//字體大小為 16 點
                    if (jcNode_figure_toc != null || rFontsNode_figure_toc != null || szNode_figure_toc != null)
                    {
                        check_count++;
                    }
                }
            }
            //接下來檢查目錄的樣式
            if (check_count == 1)
            {
                // The style fallback runs only when exactly one heading passed on its own and
                // exactly two headings were seen. It gives the second heading a chance to pass
                // through the style with id af1. With two passing headings, check_count is already
                // 2 and this block is skipped.
                if (ph_count==2)
                {
                    string oriName2 = "";
                    oriName2 = TORSALIONodeHelper.DocFileName;
                    BufferManager bm2 = new BufferManager();
                    // Rebuilds this document's temp folder: the module temp directory, then the
                    // MD5 of the current file name, then a backslash. The styles part is expected
                    // in its word subfolder.
                    string resultTmpDirectory2 = bm2.getModuleTmpDirectory() + DataCryptor.getMD5(oriName2) + "\\";
                    // GetFiles with an exact file name returns at most one path. Index 0 is read
                    // on the next line without a length test, so styles.xml must exist there.
                    string[] styles_file = System.IO.Directory.GetFiles(resultTmpDirectory2 + "word", "styles.xml");
                    TORSALIONode styles = TORSALIONodeHelper.getNode(styles_file[0], "w:styles");
                    // The style id af1 is used as it stands. The style passes when it names the
                    // East Asian font, or when it sets no w:ascii font of its own.
                    TORSALIONode tocNode =styles.SearchNodeByAttrVal("w:style", "w:styleId", "af1");
                    TORSALIONode rFontsNode_toc = TORSALIONodeHelper.SearchNodeByAttrVal(tocNode, "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIOAttribute attr_rFontsNode_toc = TORSALIONodeHelper.SearchAttrByAttrName(tocNode, "w:rFonts", "w:ascii");//英文字型未另設
                    if (rFontsNode_toc != null || attr_rFontsNode_toc==null)
                    {
                        check_count++;
                    }
                }
            }
            // Some traced cases. Both headings formatted gives check_count 2 and ph_count 2, so
            // nothing is deducted. One formatted heading plus a passing af1 style also gives 2 and
            // 2. A third paragraph mentioning 目錄 makes ph_count 3 and costs 10 points even when
            // the formatting is right.
            if (check_count != 2 || ph_count != 2)
            {
                score.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return score;
        }
        /**
        * 檢查題號：11A15C01-04
        * 題目說明：比對考古題範本目錄製作 
        * 將目錄及圖目錄格式為半形大寫羅馬字(INDEX：I, II, III)，本文內容則為半形阿拉伯數字(TEXT：1, 2, 3…)，使用判斷是否出現下頁數字
        */
        private static List<ResultInfo> a15c0104(TORSALIONode rootNode)
        {
            string oriName = "";
            // The file name held on TORSALIONodeHelper names the temp folder, so it must already
            // be set for the document being graded.
            oriName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<ResultInfo> score = new List<ResultInfo>();

            string resultTmpDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(oriName) + "\\";
            // The pattern footer*.xml matches every numbered footer part, such as footer1.xml and
            // footer2.xml. The array length is therefore the number of footer parts in the
            // package.
            string[] footer_file_nopage = System.IO.Directory.GetFiles(resultTmpDirectory + "word", "footer*.xml");
            // Six or more footer parts are read as page numbers having reached the cover page,
            // which costs 10 points. Five or fewer pass this test.
            if (footer_file_nopage.Length > 5) //封面頁不應有頁碼(檔案中不得有這個檔案被生成)
            {
                score.Add(new ResultInfo("封面頁不加頁碼", -10));
            }
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            TORSALIONode sectPrNode = null;
            //目錄分頁、節、頁首及頁尾、頁碼…等，
            //後讓系統抽掉(修改)「目錄」及「圖目錄」之頁首及頁尾內容
            //後檢查頁碼大小寫不應為upperCase之頁碼
            for (int i = 20; i < pList.Count; i++)
            {
                // Section properties of every section except the last sit inside a paragraph's
                // properties, which is why a paragraph search can find these section breaks. The
                // document's final section is examined separately below.
                sectPrNode = pList[i].SearchNodeByAttrVal("w:pgNumType", "w:fmt", "upperRoman");
                if (sectPrNode != null)
                {
                    break;
                }
            }
            if (sectPrNode == null)
            {
                score.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)", -10));
            }
            // The threshold and the index both use the direct child count. The last child
            // node is read as the final section.
            if (rootNode.subnodes.Count >= 60)
            {
                TORSALIONode lastSect = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgNumTypeNode = lastSect.SearchNodeByName("w:pgNumType");
                // In OOXML an absent w:fmt means decimal numbering. The rule here is that the
                // final section carries no fmt attribute at all; an explicit value of any kind
                // costs 10 points.
                TORSALIOAttribute attr_pgNumType = lastSect.SearchAttrByAttrName("w:pgNumType", "w:fmt");
                if (attr_pgNumType != null)
                {
                    score.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)", -10));
                }
            }
            else
            {
                // With fewer than 60 direct children, the final section is not inspected and the
                // deduction is made outright.
                score.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }

            TORSALIONode footer = null;
            TORSALIONode jcNode = null;
            // The footer is read from the first footer part only when more than one exists.
            // Fewer than two footer parts is scored as missing page numbers.
            if (footer_file_nopage.Length > 1)
            {
                // Only the first path GetFiles returned is parsed, and only its first w:pPr
                // supplies the alignment. That footer must hold at least one paragraph property
                // set, or the index read fails.
                footer = TORSALIONodeHelper.getNode(footer_file_nopage[0], "w:ftr");
                 List<TORSALIONode> footer_pPr = footer.SearchNodesByName("w:pPr");
                 // Left is the default alignment, so a left-aligned page number is written as no
                 // w:jc. Any explicit alignment, including an explicit left, is treated as not
                 // left.
                 jcNode = footer_pPr[0].SearchNodeByName("w:jc"); //檢查置左
            }
            if (footer == null)
            {
                score.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
                // Returning here skips the font, size and dash tests. A document with at most one
                // footer part therefore loses exactly 10 points in this block, on top of any
                // earlier deductions.
                return score;
            }
            // The footer passes the font test only when no w:ascii attribute is set anywhere in
            // it. The size test needs some w:sz of 28 half points, which is 14 points.
            TORSALIOAttribute rFontsNode = footer.SearchAttrByAttrName("w:rFonts", "w:ascii");//字型檢查 Times New Roman
            TORSALIONode szNode = footer.SearchNodeByAttrVal("w:sz", "w:val", "28");//檢查字體大小為 14 點

            List<TORSALIONode> footer_t = footer.SearchNodesByName("w:t");
            TORSALIONode xmlSpace = footer.SearchNodeByAttrVal("w:t", "xml:space", "preserve");

            string tValue = null; ;
            int checkCount = 0;
            // With one text piece or none, the loop is skipped and checkCount stays 0, which fails
            // the dash test.
            if (footer_t.Count > 1)
            {
                for (int i = 0; i < footer_t.Count; i++)
                {
                    // Spaces are stripped before comparing. Pieces "- ", "1" and " -" give a
                    // checkCount of 2 and pass. A single piece "- 1 -" becomes "-1-" and counts
                    // nothing.
                    tValue = footer_t[i].value.Replace(" ", "");
                    if (tValue == "-")
                        checkCount += 1;
                }
            }
            
            // One failing condition or several, the result is a single 10-point deduction.
            if (jcNode != null || rFontsNode != null || szNode == null || checkCount!=2)
            {
                score.Add(new ResultInfo("未將所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }

            return score;
        }
        /**
         * 檢查題號：11A15C01-05
         * 題目說明：頁首靠左輸入「您的座號」及「您的姓名」，並檢查字型及字體大小
         */
        private static List<ResultInfo> a15c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();

            string oriName = "";
            // The same file name drives the temp folder path used further down for header1.xml.
            oriName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            // The first header paragraph is searched through the helper. The alignment test
            // below is skipped when no header paragraph exists.
            TORSALIONode pHeader = TORSALIONodeHelper.SearchHeaderNode("w:p");
            // Costs 10 points. The font checks below still run from header1.xml whatever this
            // result is.
            if (pHeader == null)
            {
                score.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10));
            }
            TORSALIONode jcNode = pHeader == null ? null : pHeader.SearchNodeByName("w:jc");
            // Any explicit w:jc counts as not left-aligned, since left alignment needs no jc
            // element.
            if (jcNode != null)
            {
                score.Add(new ResultInfo("未將頁首以靠左方式，輸入「您的座號」及「您的姓名」", -10));
            }
            string resultTmpDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(oriName) + "\\";
            // Only the part named header1.xml is read. A header stored under another number is
            // reported as having wrong fonts.
            string[] headers = System.IO.Directory.GetFiles(resultTmpDirectory + "word", "header1.xml");
            if (headers.Length < 1)
            {
                score.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            else
            {
                // The part is parsed from its w:hdr root. Each search below covers the whole
                // header, not only its first paragraph.
                TORSALIONode header = TORSALIONodeHelper.getNode(headers[0], "w:hdr");
                TORSALIONode rFontsNode = header.SearchNodeByAttrVal("w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                TORSALIOAttribute rFontsNode_latin = header.SearchAttrByAttrName("w:rFonts", "w:hAnsi");//英文Times New Roman
                TORSALIONode szNode = header.SearchNodeByAttrVal("w:sz", "w:val", "28");//字體大小為 14 點

                // The header passes when it names the East Asian font, sets no w:hAnsi font of its
                // own, and has a 28 half-point size somewhere in it. Any failure adds one 10-point
                // deduction.
                if (rFontsNode == null || rFontsNode_latin != null || szNode == null)
                {
                    score.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }

            // At most three entries are returned: one for no header paragraph, one for explicit
            // alignment and one for fonts.
            return score;
        }
        /**
        * 檢查題號：11A15C01-06
        * 題目說明：每張圖片加「圖 x：」標號，並檢查標號字元格式
        */
        private static List<ResultInfo> a15c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            string oriName1 = "";
            oriName1 = TORSALIONodeHelper.DocFileName;
            BufferManager bm1 = new BufferManager();
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            // Below 60 paragraphs, neither the caption texts nor the caption style are examined.
            if (pList.Count >= 60)
            {
                int ph_count = 0;
                for (int j = 50; j < pList.Count; j++)
                {
                    // Using j - 1 makes this loop read paragraphs 49 through the second to last.
                    // The style loop below reads pList[j] directly, that is 50 through the last.
                    TORSALIONode pNode = pList[j-1];
                    string t = TORSALIONodeHelper.getNodeText(pNode);
                    // Matches the caption text exactly, including the full-width colon and the
                    // "[1]" reference, with a space after 圖. A half-width colon fails.
                    if (t.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        ph_count++;
                    }
                    else if (t.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        ph_count++;
                    }
                }
                // Exactly two matches are required, one per caption. A caption text that appears
                // again inside this range gives 3 and costs 10 points, just as a missing one does.
                if (ph_count!=2)
                {
                    score.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }

                string resultTmpDirectory11 = bm1.getModuleTmpDirectory() + DataCryptor.getMD5(oriName1) + "\\";
                // Index 0 is read on the next line without a length test, so styles.xml must exist
                // in the word folder.
                string[] styles11 = System.IO.Directory.GetFiles(resultTmpDirectory11 + "word", "styles.xml");
                TORSALIONode styles_style = TORSALIONodeHelper.getNode(styles11[0], "w:styles");
                // The style id a4 is used as it stands. Its East Asian font, italic flag and size
                // are compared with the caption runs below.
                TORSALIONode P_caption = TORSALIONodeHelper.SearchNodeByAttrVal( styles_style, "w:style", "w:styleId", "a4");
                TORSALIONode rFontsNode_sty1 = TORSALIONodeHelper.SearchNodeByAttrVal(P_caption, "w:rFonts", "w:eastAsia", "標楷體");//圖目錄中文標楷體
                TORSALIONode iNode_sty1 = TORSALIONodeHelper.SearchNodeByName(P_caption, "w:i"); //檢查樣式中是否設定斜體，如果有，表示未取消
                TORSALIONode szNode_sty1 = TORSALIONodeHelper.SearchNodeByName(P_caption, "w:sz");//圖目錄字體大小為 12 點

                // These hold the last-run results for each caption. They stay null when a caption
                // is not found, which the tests below read as that property being absent.
                TORSALIONode rFontsNode1_1 = null;
                TORSALIONode rFontsNode1_2 = null;
                TORSALIONode iNode_sty1_1 = null;
                TORSALIONode iNode_sty1_2 = null;
                TORSALIONode szNode_sty1_1= null;
                TORSALIONode szNode_sty1_2= null;
                if (pList.Count >= 60)
                {
                    for (int j = 50; j < pList.Count; j++)
                    {
                        TORSALIONode pNode = pList[j];
                        string t = TORSALIONodeHelper.getNodeText(pNode);
                        if (t.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> styles_r = TORSALIONodeHelper.SearchNodesByName(pNode, "w:r");
                            int ic = styles_r.Count;
                            // Only the last run of a caption paragraph is inspected, so formatting
                            // on the earlier runs is not compared. The matched paragraph must
                            // contain at least one run.
                            rFontsNode1_1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_r[ic - 1], "w:rFonts", "w:eastAsia", "標楷體");//圖目錄文字樣式設定
                            szNode_sty1_1 = TORSALIONodeHelper.SearchNodeByName(styles_r[ic - 1], "w:sz");//圖目錄字體大小為 12 點
                        }
                        else if (t.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                        {
                            List<TORSALIONode> styles_r = TORSALIONodeHelper.SearchNodesByName(pNode, "w:r");
                            int ic = styles_r.Count;
                            rFontsNode1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_r[ic - 1], "w:rFonts", "w:eastAsia", "標楷體");//圖目錄文字樣式設定
                            iNode_sty1_2 = TORSALIONodeHelper.SearchNodeByName(styles_r[ic - 1], "w:i"); //檢查是否設定斜體，如果有，表示未取消
                            szNode_sty1_2 = TORSALIONodeHelper.SearchNodeByName(styles_r[ic - 1], "w:sz");//圖目錄字體大小為 12 點
                        }
                    }
                }
                // check_fi gathers up to three failures, but any non-zero value gives one
                // deduction. The font test fails only when the style lacks the East Asian font and
                // a caption run lacks it too. The italic test fails only when the style is italic
                // and a caption run also sets w:i.
                int check_fi = 0;
                if (rFontsNode_sty1 == null)
                {
                    if (rFontsNode1_1==null || rFontsNode1_2 == null)
                    {
                        check_fi = check_fi + 1;
                    }
                }
                if (iNode_sty1 != null)
                {
                    if (iNode_sty1_1 != null || iNode_sty1_2!=null)
                    {
                        check_fi=check_fi+1;
                    }
                }
                // The size test fails when the style or either caption's last run sets any w:sz.
                // For example, a run with w:sz 24 fails even though that is 12 points, because
                // only the absence of w:sz passes.
                if (szNode_sty1 != null || szNode_sty1_1 != null || szNode_sty1_2 != null)
                {
                    check_fi = check_fi + 1;
                }
                if (check_fi!=0)
                {
                    score.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }
            }
            else
            {
                // Below 60 paragraphs, one combined 10-point deduction is made for both captions
                // and their formatting.
                score.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return score;
        }
        /**
        * 檢查題號：11A15C01-07
        * 題目說明：比對考古題範本目錄與圖目錄製作 
        */
        private static List<ResultInfo> a15c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            // Runs are indexed from the start of the document, so the fixed offsets below assume
            // the cover and table pages come first.
            List<TORSALIONode> rList = rootNode.SearchNodesByName("w:r");
            // putOfToc records whether the first run at or after index 120 that mentions ranking
            // carries its own w:rFonts. It selects which of the two rule sets below applies.
            bool putOfToc = false;
            int check_toc_1 = 0;
            // Unlike the next loop, this one has no upper bound of 300. It stops at the first
            // match whether or not rFonts is found.
            for (int i = 120; i < rList.Count; i++)
            {
                TORSALIONode rNode = rList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                if (t.Contains("ranking"))
                {
                    if (rNode.SearchNodeByName("w:rFonts") !=null)
                    {
                        putOfToc = true;
                    }
                    break;
                }
            }
            // Reads run indexes 120 to 299, stopping early at the last run. Only the first run
            // that mentions ranking in any casing is judged.
            for (int i = 120; i < 300 && i < rList.Count; i++)
            {
                TORSALIONode rNode = rList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                // Text in capitals containing PECTRUM or RANKING counts one failure at once and
                // ends the scan.
                if (t.Contains("PECTRUM") || t.Contains("RANKING"))
                {
                    check_toc_1++;
                    break;
                }
                else if (t.Contains("ranking"))
                {
                    // Index 0 of the rFonts list is read in the branches below, so they assume the
                    // run carries at least one rFonts element.
                    List<TORSALIONode> styles_rFontsNode = rNode.SearchNodesByName("w:rFonts");
                    List<TORSALIONode> styles_rcaps = rNode.SearchNodesByName("w:caps");
                    List<TORSALIONode> styles_rmallCaps = rNode.SearchNodesByName("w:smallCaps");
                    if (putOfToc == true)
                    {
                        int check = 0;
                        if (styles_rFontsNode != null)
                            if (styles_rFontsNode[0].attributes.Count == 2 && styles_rFontsNode[0].attributes[0].name == "w:ascii") check++;
                        // When capitals are present or check is set, the run passes only if caps
                        // or smallCaps is switched off with value 0 and the font rule also holds.
                        // Caps present without value 0 is a failure.
                        if ((styles_rcaps.Count>0 || styles_rmallCaps.Count>0) || check != 0) //check=0--->不得勾選所謂的小型大寫字母，全大寫讀出為 FONT EFFECT，原始寫法
                        {
                            if (rNode.SearchNodeByAttrVal("w:caps", "w:val", "0") != null || rNode.SearchNodeByAttrVal("w:smallCaps", "w:val", "0") != null)
                            {
                                    // The font rule passes when the first rFonts has exactly two
                                    // attributes naming the East Asian font and a complex-script
                                    // Latin font. Failing that, it passes when a w:ascii Latin
                                    // font is present. A failure is counted only when both tests
                                    // fail.
                                    if (styles_rFontsNode[0].attributes.Count == 2 && rNode.SearchNodeByAttrVal("w:rFonts", "w:eastAsia", "標楷體") != null && rNode.SearchNodeByAttrVal("w:rFonts", "w:cs", "Times New Roman") != null)//中文標楷體、英文Times New Roman
                                    {
                                    }
                                    else
                                    {
                                        if (rNode.SearchNodeByAttrVal("w:rFonts", "w:ascii", "Times New Roman") == null) //檢查中文、英文為不同字型
                                        {
                                            check_toc_1++;
                                        }
                                    }
                            }
                            else
                                check_toc_1++;
                        }
                        else
                        {
                                // Applies the same font rule as the branch above, for a run with
                                // no capital effect and no w:ascii-first rFonts.
                                if (styles_rFontsNode[0].attributes.Count==2 && rNode.SearchNodeByAttrVal("w:rFonts", "w:eastAsia", "標楷體") != null && rNode.SearchNodeByAttrVal("w:rFonts", "w:cs", "Times New Roman") != null)//中文標楷體、英文Times New Roman
                                {
                                }
                                else
                                {
                                    if (rNode.SearchNodeByAttrVal("w:rFonts", "w:ascii", "Times New Roman") == null) //檢查中文、英文為不同字型
                                    {
                                        check_toc_1++;
                                    }
                                }
                            
                        }
                    }
                    else
                    {
                        // Without its own rFonts, a run is judged on capital effects only.
                        // <w:caps/> alone fails, <w:caps w:val="0"/> passes, and a run with no
                        // capital element passes.
                        if (styles_rcaps.Count > 0 || styles_rmallCaps.Count > 0)   //檢查為全大寫
                        {
                            if (rNode.SearchNodeByAttrVal("w:caps", "w:val", "0") != null || rNode.SearchNodeByAttrVal("w:smallCaps", "w:val", "0") != null)
                            {

                            }
                            else
                                check_toc_1++;

                        }
                    }
                    break;
                }
            }
            // A single 10-point deduction covers every failure counted in the loop above.
            if (check_toc_1 != 0)
            {
                score.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            int toc = 0;
            int toc_but = 0;
            // Scans runs from the start until the first run that mentions 架構, counting runs with
            // 前言 and with 熱門 before it. If 架構 never occurs, every run is scanned.
            for (int i = 0; i < rList.Count; i++)
            {
                TORSALIONode rNode = rList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                if (t.Contains("架構")) //圖目錄放於同一行
                {
                    break;
                }
                else if (t.Contains("前言")) //文件目錄放於目錄內
                {
                    toc++;
                }
                else if (t.Contains("熱門")) //文件目錄放於目錄內
                {
                    toc_but++;
                }
            }
            // Traced cases. Two 前言 runs and no 熱門 run give only the figure-table message. One 前言
            // run and one 熱門 run give the contents message. Only one branch applies, and each
            // deducts 10 points.
            if (toc < 2 && toc_but<1)
            {
                score.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (toc <2)
            {
                score.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (toc_but <1)
            {
                score.Add(new ResultInfo("圖目錄未製作完整", -10));
            }
            string oriName = "";
            oriName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            string resultTmpDirectory0 = bm.getModuleTmpDirectory() + DataCryptor.getMD5(oriName) + "\\";
            string[] styles = System.IO.Directory.GetFiles(resultTmpDirectory0 + "word", "styles.xml");
            // Index 0 is read without a length test, so styles.xml must exist in the word folder.
            TORSALIONode styles_style = TORSALIONodeHelper.getNode(styles[0], "w:styles");

            // Each group has a style counter and a paragraph counter. The three groups are the
            // level-one entries, the level-two entries and the figure entries.
            int toc_check = 0;
            int pToc1_count = 0;
            int pToc2_count = 0;
            int pTocBut_count = 0;
            TORSALIONode pStyle_Toc1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "toc 1");
            if (pStyle_Toc1 != null)
            {
                // The style is found through its w:name value, then ParentNode steps up to the
                // enclosing w:style so that its run properties can be searched.
                pStyle_Toc1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode rFontsNode_sty1 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc1, "w:rFonts", "w:eastAsia", "標楷體");//目錄中文標楷體
                TORSALIOAttribute rFontsNode_sty11 = TORSALIONodeHelper.SearchAttrByAttrName(pStyle_Toc1, "w:rFonts", "w:ascii");
                // A toc 1 style passes when it names the East Asian font and sets no w:ascii font.
                // A missing toc 1 style counts as failing.
                if (rFontsNode_sty1 == null || rFontsNode_sty11 != null)
                {
                    pToc1_count += 1;
                }

            }
            else
            {
                pToc1_count += 1;
            }

            TORSALIONode pStyle_Toc2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "toc 2");
            if (pStyle_Toc2 != null)
            {
                // Applies the same lookup and rule to toc 2, and a missing style counts as failing
                // here too.
                pStyle_Toc2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode rFontsNode_sty2 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc2, "w:rFonts", "w:eastAsia", "標楷體");//目錄中文標楷體
                TORSALIOAttribute rFontsNode_sty21 = TORSALIONodeHelper.SearchAttrByAttrName(pStyle_Toc2, "w:rFonts", "w:ascii");
                if (rFontsNode_sty2 == null || rFontsNode_sty21 != null)
                {
                    pToc2_count += 1;
                }
            }
            else
            {
                pToc2_count += 1;
            }

            // The figure-table style is found by style id af1 rather than by name, and has no
            // missing-style branch.
            TORSALIONode pStyle_Footote = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:style", "w:styleId", "af1");
            TORSALIONode rFontsNode_sty_Footote = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Footote, "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
            TORSALIOAttribute rFontsNode_sty31 = TORSALIONodeHelper.SearchAttrByAttrName(pStyle_Footote, "w:rFonts", "w:ascii");
            if (rFontsNode_sty_Footote == null || rFontsNode_sty31 != null)
            {
                pTocBut_count += 1;
            }

            int pToc1_count1 = 0;
            int pToc2_count2 = 0;
            int pTocBut_count3 = 0;
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            int[] inum1 = { 5, 8, 11, 12, 13, 14, 15, 16, 17 };
            // Fixed index range 2 to 29, so at least 30 paragraphs are needed. Fonts are read from
            // the matched paragraph, pList[i].
            for (int i= 2; i <30; i++)
            {
                TORSALIONode rNode = pList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                // Both level-one headings need the East Asian font and a complex-script w:cs Latin
                // font somewhere in the paragraph. Either one missing adds one.
                if (t.Contains("壹、前言"))
                {
                    TORSALIONode rFontsNode_0 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode rFontsNode_0_latin = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");//英文Times New Roman
                    if (rFontsNode_0 == null || rFontsNode_0_latin == null)
                    {
                        pToc1_count1 += 1;
                    }
                }
                else if (t.Contains("貳、電信服務"))
                {
                    TORSALIONode rFontsNode_1 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode rFontsNode_1_latin = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");//英文Times New Roman
                    if (rFontsNode_1 == null || rFontsNode_1_latin == null)
                    {
                        pToc1_count1 += 1;
                    }
                }
            }

            int[] inum2 = { 6, 7, 9, 10 };
            // Uses the same index range and font rule for the level-two headings 一、通訊設備 and
            // 二、通訊軟體.
            for (int i = 2; i < 30; i++)
            {
                TORSALIONode rNode = pList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                if (t.Contains("一、通訊設備"))
                {
                    TORSALIONode rFontsNode_0 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode rFontsNode_0_latin = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");//英文Times New Roman
                    if (rFontsNode_0 == null || rFontsNode_0_latin == null)
                    {
                        pToc2_count2 += 1;
                    }
                }
                else if (t.Contains("二、通訊軟體"))
                {
                    TORSALIONode rFontsNode_1 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                    TORSALIONode rFontsNode_1_latin = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:cs", "Times New Roman");//英文Times New Roman
                    if (rFontsNode_1 == null || rFontsNode_1_latin == null)
                    {
                        pToc2_count2 += 1;
                    }
                }
            }

            // Paragraphs 18 to 28 inclusive are read, so at least 29 paragraphs are needed. Only
            // the East Asian font is required for these entries.
            for (int i = 18; i <= 28; i++)
            {
                TORSALIONode rNode = pList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                // The match needs a 3 directly after the caption text. A caption whose text ends
                // at [1] does not match.
                if (t.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode rFontsNode_sty = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//圖目錄中文標楷體
                    if (rFontsNode_sty == null)
                    {
                        pTocBut_count3 += 1;
                    }
                }
                else if (t.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode rFontsNode_sty = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");//圖目錄中文標楷體
                    if (rFontsNode_sty == null)
                    {
                        pTocBut_count3 += 1;
                    }
                }
            }
            int check_p = 0;
            // Counts paragraphs 1 to 24 whose text mentions 目錄. The count must be exactly 2, as in
            // a15c0103.
            for (int i = 1; i < 25; i++)
            {
                TORSALIONode rNode = pList[i];
                string t = TORSALIONodeHelper.getNodeText(rNode);
                if (t.Contains("目錄"))
                {
                    check_p++;
                }
                else if (t.Contains("圖目錄"))
                {
                    check_p++;
                }
            }
            // A group fails only when both its style test and its paragraph test fail. For
            // example, a toc 1 style lacking the East Asian font gives pToc1_count 1. If 壹、前言 and
            // 貳、電信服務 still carry both fonts, pToc1_count1 stays 0 and nothing is added.
            if (pToc1_count != 0)
            {
                if (pToc1_count1 != 0)
                {
                    toc_check += 1;
                }
            }
            if (pToc2_count != 0)
            {
                if (pToc2_count2 != 0)
                {
                    toc_check += 1;
                }
            }
            if (pTocBut_count != 0)
            {
                if (pTocBut_count3 != 0)
                {
                    toc_check += 1;
                }
            }
            // One 10-point deduction covers all three groups together with the heading count.
            if (toc_check != 0 || check_p != 2)
            {
                score.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }

            int toc_h = 0;
            // A second search of the same tree, so pList1 holds the same paragraphs as pList and
            // the fixed indexes below line up with it.
            List<TORSALIONode> pList1 = rootNode.SearchNodesByName("w:p");
            bool check_h1 = false;
            bool check_h2 = false;
            // Stops once both level-one heading texts have been seen anywhere in the document.
            // Their positions are not checked.
            for (int i = 0; i < pList.Count; i++)
            {
                if (check_h1 == true && check_h2 == true)
                {
                    break;
                }
                else
                {
                    TORSALIONode pNode = pList1[i];
                    string t = TORSALIONodeHelper.getNodeText(pNode);
                    if (t.Contains("壹、前言"))
                    {
                        check_h1 = true;
                    }
                    else if (t.Contains("貳、電信服務"))
                    {
                        check_h2 = true;
                    }
                }
            }

            // The style id 13 is used as it stands. When it lacks a 32 half-point size, paragraphs
            // 4 and 7 must each carry one instead.
            TORSALIONode pStyle_Toc1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:style", "w:styleId", "13");
            TORSALIONode szpStyle_Toc1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc1_2, "w:sz", "w:val", "32");//目錄字體大小為 16 點
            TORSALIONode szNode_sty12 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[4], "w:sz", "w:val", "32");//目錄字體大小為 16 點
            TORSALIONode szNode_sty13 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[7], "w:sz", "w:val", "32");//目錄字體大小為 16 點
            if (szpStyle_Toc1_2 == null)
            {
                if (szNode_sty12 == null || szNode_sty13 == null)
                {
                    toc_h = toc_h + 1;
                }
            }
            // A missing heading text also fails this item, so the deduction can come from the text
            // alone.
            if (check_h1 != true || check_h2 != true)
            {
                toc_h = toc_h + 1;
            }
            if (toc_h != 0)
            {
                score.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }

            int toc_c = 0;
            TORSALIONode pStyle_Toc2_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:style", "w:styleId", "23");
            // w:ind w:left is measured in twentieths of a point, so 640 / 20 = 32 points. Any
            // other value, or no indent on style 23, counts one failure.
            TORSALIONode indpStyle_Toc2_2 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc2_2, "w:ind", "w:left", "640");//目錄內縮為 32 點
            if (indpStyle_Toc2_2 == null)
            {
                toc_c = toc_c + 1;
            }
            bool check_c4 = false;
            bool check_c5 = false;
            bool check_c6 = false;
            // All three level-two texts must appear somewhere in the document. The scan stops once
            // all three are found.
            for (int i = 0; i < pList.Count; i++)
            {
                if (check_c4 == true && check_c5 == true && check_c6 == true)
                {
                    break;
                }
                else
                {
                    TORSALIONode pNode = pList1[i];
                    string t = TORSALIONodeHelper.getNodeText(pNode);
                    if (t.Contains("一、通訊設備"))
                    {
                        check_c4 = true;
                    }
                    else if (t.Contains("二、通訊軟體"))
                    {
                        check_c5 = true;
                    }
                    else if (t.Contains("一、網路實體層"))
                    {
                        check_c6 = true;
                    }
                }
            }
            if (check_c4 != true || check_c5 != true || check_c6 != true)
            {
                toc_c = toc_c + 1;
            }


            // Style 23 must hold a 28 half-point size; otherwise paragraphs 5 and 6 must each
            // carry it.
            TORSALIONode szpStyle_Toc1_3 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc2_2, "w:sz", "w:val", "28");//目錄字體大小為 14 點
            TORSALIONode szNode_sty14 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[5], "w:sz", "w:val", "28");//目錄字體大小為 14 點
            TORSALIONode szNode_sty15 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[6], "w:sz", "w:val", "28");//目錄字體大小為 14 點
            if (szpStyle_Toc1_3 == null)
            {
                if (szNode_sty14 == null || szNode_sty15 == null)
                {
                    toc_c = toc_c + 1;
                }
            }

            bool check_sz1 = false;
            bool check_sz2 = false;
            // This range stops before 28, so paragraphs 18 to 27 are read. Both 圖 1： and 圖 2： must
            // appear there.
            for (int i = 18; i < 28; i++)
            {
                if (check_sz1 == true && check_sz2 == true)
                {
                    break;
                }
                else
                {
                    TORSALIONode pNode = pList1[i];
                    string t = TORSALIONodeHelper.getNodeText(pNode);
                    if (t.Contains("圖 1："))
                    {
                        check_sz1 = true;
                    }
                    else if (t.Contains("圖 2："))
                    {
                        check_sz2 = true;
                    }
                }
            }
            if (check_sz1 != true || check_sz2 != true)
            {
                toc_c = toc_c + 1;
            }

            //圖目錄字體大小為 12 點
            TORSALIONode pStyle_TocButt4 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:style", "w:styleId", "af1");
            TORSALIONode szpStyle_Toc1_4 = TORSALIONodeHelper.SearchNodeByName(pStyle_TocButt4, "w:sz");
            TORSALIONode szpStyle_Toc1_4_1 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[19], "w:sz", "w:val", "24");
            TORSALIONode szpStyle_Toc1_4_2 = TORSALIONodeHelper.SearchNodeByAttrVal(pList1[20], "w:sz", "w:val", "24");
            // This test runs the other way from the earlier size tests. Any w:sz on style af1
            // triggers the paragraph test, which then needs 24 half points (12 points) on
            // paragraphs 19 and 20. A style without w:sz passes outright.
            if (szpStyle_Toc1_4 != null)
            {
                if (szpStyle_Toc1_4_1 == null || szpStyle_Toc1_4_2 == null)
                {
                    toc_c = toc_c + 1;
                }
            }

            // toc_c can reach five, but it always yields a single 10-point deduction.
            if (toc_c != 0)
            {
                score.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            // Up to five deductions leave this method, one from each block that adds to score.
            return score;
        }
        /**
        * 檢查題號：11A15C01-08
        * 題目說明：本文內容及相對位置不得增刪，字型種類及字體大小不得變更
        */
        private static List<ResultInfo> a15c0108(TORSALIONode rootNode)
        {

            string oriName = "";
            // The file name sets the temp folder from which styles.xml is read below.
            oriName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<TORSALIONode> pList = rootNode.SearchNodesByName("w:p");
            List<ResultInfo> score = new List<ResultInfo>();
            //接下來檢查標題的字體型態是否改過
            int checkNum1 = 0;
            // SearchSubTitle is given the full expected text of each body paragraph. A null result
            // means that text was not found as given.
            TORSALIONode v4_1 = TORSALIONodeHelper.SearchSubTitle(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。");
            TORSALIONode v4_2 = TORSALIONodeHelper.SearchSubTitle(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。");
            TORSALIONode v4_3 = TORSALIONodeHelper.SearchSubTitle(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。");
            TORSALIONode v4_4 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置(電話、傳真機)的人，也能輕易地跟使用電腦的使用者溝通。");
            TORSALIONode v4_5 = TORSALIONodeHelper.SearchSubTitle(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？");
            TORSALIONode v4_6 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。");
            TORSALIONode v4_7 = TORSALIONodeHelper.SearchSubTitle(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。");
            TORSALIONode v4_8 = TORSALIONodeHelper.SearchSubTitle(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。");
            TORSALIONode v4_9 = TORSALIONodeHelper.SearchSubTitle(rootNode, "防火牆可分為：");
            TORSALIONode v4_13 = TORSALIONodeHelper.SearchSubTitle(rootNode, "資料封包過濾防火牆。");
            TORSALIONode v4_10 = TORSALIONodeHelper.SearchSubTitle(rootNode, "應用程式層過濾式的防火牆。");
            TORSALIONode v4_11 = TORSALIONodeHelper.SearchSubTitle(rootNode, "電路層過濾式防火牆。");
            TORSALIONode v4_14 = TORSALIONodeHelper.SearchSubTitle(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。");
            // This text repeats the opening sentences of the longer paragraph searched just above,
            // and both must be found for this item to pass.
            TORSALIONode v4_16 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。");
            TORSALIONode v4_17 = TORSALIONodeHelper.SearchSubTitle(rootNode, "IEEE 802.14與MCNS訂定的規格基本上有三點差異：");
            TORSALIONode v4_17_1 = TORSALIONodeHelper.SearchSubTitle(rootNode, "用戶端與頭端同步的方式");
            TORSALIONode v4_17_2 = TORSALIONodeHelper.SearchSubTitle(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同");
            TORSALIONode v4_17_3 = TORSALIONodeHelper.SearchSubTitle(rootNode, "碰撞解決的方式不同。");
            TORSALIONode v4_15 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。");
            TORSALIONode v4_20 = TORSALIONodeHelper.SearchSubTitle(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。");
            TORSALIONode v4_21 = TORSALIONodeHelper.SearchSubTitle(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。");
            // checkNum1 becomes 1 when any text is missing; how many are missing is not counted.
            if (v4_1 == null || v4_2 == null || v4_3 == null || v4_4 == null ||
                v4_5 == null || v4_6 == null || v4_7 == null || v4_8 == null ||
                v4_9 == null || v4_10 == null || v4_11 == null || v4_13 == null || v4_14 == null || v4_15 == null ||
                v4_16 == null || v4_17 == null || v4_17_1 == null || v4_17_2 == null || v4_17_3 == null || v4_20 == null || v4_21 == null
                )
            {
                checkNum1++;
            }
            string resultTmpDirectory0 = bm.getModuleTmpDirectory() + DataCryptor.getMD5(oriName) + "\\";
            string[] styles = System.IO.Directory.GetFiles(resultTmpDirectory0 + "word", "styles.xml");
            // Index 0 is read without a length test, so styles.xml must exist in the word folder.
            TORSALIONode styles_style = TORSALIONodeHelper.getNode(styles[0], "w:styles");


            int checkNum1_1 = 0;
            int checkNum1_2 = 0;
            TORSALIONode pStyle_Toc_1_1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "heading 1");
            if (pStyle_Toc_1_1 != null)
            {
                // A heading style is looked up by name and then stepped up to its w:style. If the
                // style is absent, its test is skipped and counts as passing.
                pStyle_Toc_1_1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "heading 1").ParentNode;
                TORSALIONode rFontsNode_sty1 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_1, "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                TORSALIONode szNode_sty1 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_1, "w:sz", "w:val", "32");//字體大小為 16 點
                if (rFontsNode_sty1 == null || szNode_sty1 == null)
                {
                    checkNum1_1 += 1;
                }
            }
            TORSALIONode pStyle_Toc_1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "heading 2");
            if (pStyle_Toc_1_2 != null)
            {
                pStyle_Toc_1_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:name", "w:val", "heading 2").ParentNode;
                TORSALIONode rFontsNode_sty2 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_2, "w:rFonts", "w:eastAsia", "標楷體");//中文標楷體
                // Heading 2 must name the East Asian font and a 28 half-point (14-point) size.
                // Heading 1 needs 32 half points, which is 16 points.
                TORSALIONode szNode_sty2 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_2, "w:sz", "w:val", "28");//字體大小為 14 點
                if (rFontsNode_sty2 == null || szNode_sty2 == null)
                {
                    checkNum1_1 += 1;
                }
            }
            // The style id PreformattedText is looked up directly, with no missing-style branch.
            // It must name the East Asian font shown and a size of 20 half points, which is 10
            // points.
            TORSALIONode pStyle_Toc_1_3 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_style, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode rFontsNode_sty3 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_3, "w:rFonts", "w:eastAsia", "細明體");//中文細明體
            TORSALIONode szNode_sty3 = TORSALIONodeHelper.SearchNodeByAttrVal(pStyle_Toc_1_3, "w:sz", "w:val", "20");//字體大小為 10 點
            if (rFontsNode_sty3 == null || szNode_sty3 == null)
            {
                checkNum1_1 += 1;
            }
            int checkNum1_3 = 0;
            // Reading index 24 needs at least 25 paragraphs.
            TORSALIONode rFontsNode_1 = TORSALIONodeHelper.SearchNodeByAttrVal(pList[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 on, each paragraph whose text holds one of these heading strings
            // must name the East Asian font. Each miss adds one, and the strings must match
            // exactly as written.
            for (int i = 24; i < pList.Count; i++)
            {
                TORSALIONode pNode = pList[i];
                string t = TORSALIONodeHelper.getNodeText(pNode);
                if (t.Contains("壹、前言") || t.Contains("貳、電信服務") || t.Contains("参、無線網路") || t.Contains("肆、防火牆") ||
                    t.Contains("伍、瀏覽器的Cookie") || t.Contains("陸、電信服務性質") || t.Contains("柒、IEEE 802.14與MCNS") || t.Contains("捌、Windows NT系統"))
                {
                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (rFontsNode == null)
                        checkNum1_3 += 1;
                }
                else if (t.Contains("一、通訊設備") || t.Contains("二、通訊軟體") || t.Contains("一、網路實體層")|| t.Contains("二、ADSL網路"))
                {

                    TORSALIONode rFontsNode = TORSALIONodeHelper.SearchNodeByAttrVal(pList[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (rFontsNode == null)
                        checkNum1_3 += 1;
                }
            }
            // Style failures are forgiven when every heading paragraph carries the font itself.
            // With checkNum1_1 = 2 and checkNum1_3 = 0 the value resets to 0; with any heading
            // miss it becomes 1. Paragraph misses alone, with passing styles, add nothing.
            if (checkNum1_1 != 0)
            {
                if (checkNum1_3 != 0)
                {
                    checkNum1_1 = 1;
                }
                else
                {
                    checkNum1_1 = 0;
                }
            }
            // One 10-point deduction covers both missing text and failing heading fonts.
            if (checkNum1 != 0 || checkNum1_1 != 0)
            {
                score.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }

            // Each listed body paragraph is checked twice, once on w:eastAsia and once on w:ascii,
            // with size 12 and 10 points at stake. Every call appends whatever entry the helper
            // returns.
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10));

            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
            score.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "這資料是數字統計，我們可以參考另一張趨向圖，更可看出各程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));

            // The list holds 40 helper results plus at most one combined deduction.
            return score;
        }

        /**
        * 檢查題號：11A15C01-09
        * 題目說明：系統單項資料處，為實體列印，非動態或靜態
        */
        private static List<ResultInfo> a15c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> score = new List<ResultInfo>();
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // Always returns a single entry worth 0 points saying that this item is not
            // machine-graded. The document node is not read.
            score.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));
            return score;
        }

    }
}
