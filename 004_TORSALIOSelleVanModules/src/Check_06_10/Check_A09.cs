/*
 * Grades one submitted word-processing document against a fixed formatting exercise, with one rule
 * method per question ID. Check lower-cases the ID and routes it to a rule, which walks the parsed
 * main document tree passed as StartNode. Several rules also load styles.xml, a header or a footer
 * XML part from a folder built from BufferManager's module temp directory, the DataCryptor.getMD5
 * value of the shared TORSALIONodeHelper.DocFileName, and a "word" subfolder, so those parts must
 * already exist there. Rules find paragraphs (w:p) or runs (w:r) by fixed index windows and text
 * matches, then test attributes such as w:rFonts, w:sz and w:jc. Each failure becomes a ResultInfo
 * with a message and a negative score, and an empty list means nothing was deducted.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Holds only static members and no fields, so calls share nothing except
    /// TORSALIONodeHelper.DocFileName and the XML files on disk.
    /// </summary>
    public class Check_A09
    {
        /// <summary>
        /// Routes one question ID to its rule and returns that rule's deductions.
        /// StepDetailQuestionID must not be null, because ToLower is called on it. Each case
        /// replaces the empty list created above with the list the chosen rule returns.
        /// </summary>
        static public List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();
            
            // Lower-casing makes the match case-insensitive, so "A09C01-03" and "a09c01-03" reach
            // the same rule. Otherwise the ID must match exactly, including the hyphen and the
            // leading zeros.
            switch (StepDetailQuestionID.ToLower())
            {
                case "a09c01-02":
                    InfoList = a09c0102(StartNode);
                    break;
                case "a09c01-03":
                    InfoList = a09c0103(StartNode);
                    break;
                case "a09c01-04":
                    InfoList = a09c0104(StartNode);
                    break;
                case "a09c01-05":
                    InfoList = a09c0105(StartNode);
                    break;
                case "a09c01-06":
                    InfoList = a09c0106(StartNode);
                    break;
                case "a09c01-07":
                    InfoList = a09c0107(StartNode);
                    break;
                case "a09c01-08":
                    InfoList = a09c0108(StartNode);
                    break;
                case "a09c01-09":
                    InfoList = a09c0109(StartNode);
                    break;
                // An ID with no case returns the empty list, which looks the same to the caller as
                // a rule that found nothing to deduct.
                default:
                    break;
            }

            return InfoList;
        }

        /// <summary>
        /// Checks that the mail-merge settings point at the expected data file. It looks for a
        /// w:query element under mergeMain, reads its w:val text as a query, and takes the part
        /// getSQLPart returns for "FROM". It then compares only the file name of that path. A
        /// missing merge node, query element or w:val attribute each add the same -20 entry and
        /// return at once, so every path adds at most one entry.
        /// </summary>
        static List<ResultInfo> a09c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();

            //判斷是否有未使用的檔案
            if (mergeMain == null)
            {
                InfoList.Add(new ResultInfo("未使用資料檔案「920309c.odt」", -20));
                return InfoList;
            }
            TORSALIONode queryNode =  TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || queryNode == null)
            {
                InfoList.Add(new ResultInfo("未使用資料檔案「920309c.odt」", -20));
                return InfoList;
            }
            // Find is given the predicate from ByAttrName, so attr is the first attribute named
            // "w:val" on the query node, or null when there is none.
            TORSALIOAttribute attr = queryNode.attributes.Find(queryNode.ByAttrName("w:val"));
            if (attr == null)
            {
                InfoList.Add(new ResultInfo("未使用資料檔案「920309c.odt」", -20));
                return InfoList;
            }
            string qu = attr.value;
            // qu is the whole query string. The text getSQLPart returns for the FROM keyword is
            // treated as a file path.
            string usingFile = TORSALIONodeHelper.getSQLPart(qu,"FROM");
            // FileInfo.Name drops the directory part, so only the file name is compared. For
            // example, "data\920309c.odt" gives Name "920309c.odt", which upper-cases to
            // "920309C.ODT" and passes.
            FileInfo ssFile = new FileInfo(usingFile);
            // Only the actual name is upper-cased, so the literal must stay upper-case for the
            // comparison to ignore case. The message reports the name as it was found.
            if (ssFile.Name.ToUpper() != "920309C.ODT")
            {
                InfoList.Add(new ResultInfo("應使用資料檔案「920309c.odt」，實際：" + ssFile.Name,-20));
            }
            return InfoList;
        }

        /// <summary>
        /// Treats the cover page as done only when the main document has at least 60 w:p paragraphs
        /// and at least one w:lastRenderedPageBreak anywhere. googd is a 0/1 failure flag, not a
        /// count, so either failing condition leads to the same single -10 entry.
        /// </summary>
        static List<ResultInfo> a09c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();

            //段落數達60以上時需含有w:lastRenderedPageBreak，否則視為未製作封面頁
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int googd = 0;
            // Below 60 paragraphs the page-break search is skipped and the rule fails. For
            // example, 45 paragraphs fail even with a break present, while 80 paragraphs pass as
            // soon as one break marker is found.
            if (nodes.Count >= 60)
            {
                List<TORSALIONode> nodesLast = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // A null or empty result from the search counts as missing.
                if (nodesLast == null || nodesLast.Count == 0)
                {
                    googd = 1;
                }
            }
            else
            {
                // Too few paragraphs counts the same as a missing page break.
                googd = 1;
            }
            // Only one entry is added, whichever way the failure arose.
            if (googd == 1)
            {
                InfoList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }

            return InfoList;
        }

        /// <summary>
        /// Checks the two contents titles near the start of the document. countTitle counts title
        /// paragraphs among paragraphs 1 to 24. googd counts those with at least one of three
        /// settings: a centred w:jc, the expected East Asian font in w:rFonts, or w:sz 32 (16 pt,
        /// since sizes are in half-points). The rule passes only with exactly two titles and googd
        /// reaching 2, either directly or through the af1 style check below.
        /// </summary>
        static List<ResultInfo> a09c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();

            //目錄標題字型為標楷體 字體大小為需為 16 點，對齊方式需為置中對齊
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int googd = 0;
            int countTitle = 0;
            // Paragraphs 1 to 24 are read by index, as far as the document has them.
            // Paragraph 0 is skipped.
            for (int i = 1; i < 25 && i < nodes.Count; i++)
            {
                TORSALIONode itemNode = nodes[i];
                string itemNodeTemp = TORSALIONodeHelper.getNodeText(itemNode);
                // Contains matches anywhere in the paragraph text, so any paragraph in the window
                // that mentions the title word counts as a title, not only a paragraph holding the
                // title alone.
                if (itemNodeTemp.Contains("目錄"))
                {
                    countTitle++;
                    TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:jc", "w:val", "center");
                    TORSALIONode Node2 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode Node3 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:sz", "w:val", "32");
                    // Any one of the three settings is enough for the paragraph to count. All
                    // three are not required.
                    if (Node1 != null || Node2 != null || Node3 != null)
                    {
                        googd++;
                    }
                }
                else if (itemNodeTemp.Contains("圖目錄"))
                {
                    countTitle++;
                    TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:jc", "w:val", "center");
                    TORSALIONode Node2 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode Node3 = TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:sz", "w:val", "32");
                    if (Node1 != null || Node2 != null || Node3 != null)
                    {
                        googd++;
                    }
                }
            }

            // When only one of the two titles qualified by direct formatting, the af1 style can
            // supply the second point. For example, if the first title is centred and the second
            // has no direct settings, googd is 1 and countTitle is 2; if af1 passes, googd becomes
            // 2 and no entry is added. With googd 0 the style is never read and the rule fails.
            if (googd == 1 && countTitle == 2)
            {
                //查 style 節點中 af1 樣式的字型設定
                string docFileName = "";
                docFileName = TORSALIONodeHelper.DocFileName;
                BufferManager bm = new BufferManager();
                // The folder is the module temp directory, plus the getMD5 value of DocFileName,
                // plus a backslash. The "word" subfolder below it must exist, or
                // Directory.GetFiles throws DirectoryNotFoundException.
                string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
                string[] files = System.IO.Directory.GetFiles(tmpFolder + "word", "styles.xml");
                // styles.xml must be present, because the first match is indexed directly. Its
                // w:styles element is the root searched below.
                TORSALIONode styleNode = TORSALIONodeHelper.getNode(files[0], "w:styles");
                // af1 is matched by its w:styleId, not by its display name.
                TORSALIONode n = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "af1");
                TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(n, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrNode1 = TORSALIONodeHelper.SearchAttrByAttrName(n, "w:rFonts", "w:ascii");
                // The style passes if it sets the East Asian font, or if no w:ascii attribute is
                // found on its w:rFonts.
                if (Node1 != null || attrNode1 == null)
                {
                    googd++;
                }
            }
            // A pass needs both conditions: two titles found and googd exactly 2. Three title
            // paragraphs fail because countTitle is then 3.
            if (googd != 2 || countTitle != 2)
            {
                InfoList.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }


            return InfoList;

        }

        /// <summary>
        /// Checks page numbering in four independent steps, each adding at most one -10 entry. The
        /// steps test the number of footer parts, an upper-Roman w:pgNumType from paragraph 20 on,
        /// the number format on the root's last subnode, and centring, font and size in the first
        /// footer file. The footer file list from the first step is reused by the last.
        /// </summary>
        static List<ResultInfo> a09c0104(TORSALIONode rootNode)
        {
            //檢查頁碼格式、位置、字型及字體大小
            string docFileName = "";
            docFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<ResultInfo> InfoList = new List<ResultInfo>();

            //封面頁不加頁碼 
            string tmpFolder1 = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
            // The pattern "footer*.xml" matches every footer part in the word folder.
            string[] files1 = System.IO.Directory.GetFiles(tmpFolder1 + "word", "footer*.xml");
            // Six or more footer parts add the cover-page entry. Five or fewer pass this step.
            if (files1.Length > 5)
            {
                InfoList.Add(new ResultInfo("封面頁不加頁碼", -10));
            }
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode styleNode = null;           
            // Paragraphs before index 20 are not searched, and the loop stops at the first
            // paragraph that contains a w:pgNumType with w:fmt upperRoman. With 20 or fewer
            // paragraphs the loop never runs and the step fails.
            for (int j = 20; j < nodes.Count; j++)
            {
                styleNode = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[j], "w:pgNumType", "w:fmt", "upperRoman");
                if (styleNode != null)
                {
                    break;
                }
            }
            // styleNode is still null only when no searched paragraph had the upper-Roman format.
            if (styleNode == null)
            {
                InfoList.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)", -10));
            }
            int lastPosition = rootNode.subnodes.Count - 1;
            // The threshold is on the root's direct subnodes, not on the w:p list. The element
            // read is the root's last subnode. A w:fmt attribute on its
            // pgNumType means a non-default format was set, so the Arabic-numeral rule fails.
            if (rootNode.subnodes.Count >= 60)
            {
                TORSALIONode nodes1 = rootNode.subnodes[lastPosition];
                TORSALIONode pgNumType = TORSALIONodeHelper.SearchNodeByName(nodes1, "w:pgNumType");
                TORSALIOAttribute pgNumTypeAttr = TORSALIONodeHelper.SearchAttrByAttrName(nodes1, "w:pgNumType", "w:fmt");
                if (pgNumTypeAttr != null)
                    InfoList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }
            else
            {
                // With fewer than 60 direct subnodes the format is not read, and the step fails
                // outright.
                InfoList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }
            

            //頁碼置中對齊且字型和字型大小設定正確
            TORSALIONode hdrNode = null;
            TORSALIONode hdrNode1 = null;
            // The footer is read only when there are two or more footer files. With one or none,
            // hdrNode and hdrNode1 stay null, so the final condition adds the entry whatever the
            // searches below return.
            if (files1.Length > 1)
            {
                // files1[0] is the first name Directory.GetFiles returned for the pattern, and its
                // w:ftr element is used as the footer root.
                hdrNode = TORSALIONodeHelper.getNode(files1[0], "w:ftr");
                List<TORSALIONode> footerP = TORSALIONodeHelper.SearchNodesByName(hdrNode, "w:pPr");
                // Only the first w:pPr in that footer is tested for centring. footerP must not be
                // empty, because its first item is indexed directly.
                hdrNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(footerP[0], "w:jc", "w:val", "center");
            }
            // These three searches run over the whole footer root, so a matching w:rFonts or w:sz
            // in any run of that footer counts.
            TORSALIOAttribute attrNode1 = TORSALIONodeHelper.SearchAttrByAttrName(hdrNode, "w:rFonts", "w:ascii");
            TORSALIONode tnrNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(hdrNode, "w:rFonts", "w:ascii", "Times New Roman");
            TORSALIONode hdrNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(hdrNode, "w:sz", "w:val", "28");
            // Passes only when the first footer paragraph is centred, that footer sets no w:ascii
            // font other than Times New Roman, and it has w:sz = 28. The size is in half-points,
            // so 28 means 14 pt.
            if (!((hdrNode1 != null) && (attrNode1 == null || tnrNode1 != null)) || hdrNode2 == null)
            {
                InfoList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));

            }


            return InfoList;
        }

        /// <summary>
        /// Checks the page header in two steps that can each add an entry. The first asks
        /// SearchHeaderNode for a w:jc node, then requires its parent to hold a centred w:jc and
        /// the enclosing w:p to have text. The second loads word\header1.xml and checks font and
        /// size. A missing file costs -20, and so does a wrong setting.
        /// </summary>
        static List<ResultInfo> a09c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();
            //檢查頁首是否完成作答
            string docFileName = "";
            docFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            // SearchHeaderNode takes only the element name, so rootNode plays no part in this
            // lookup.
            TORSALIONode rootNode1 = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            // If no w:jc is found in the header, the entry is added without the other tests.
            if (rootNode1 == null)
            {
                InfoList.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
            }
            else
            {
                // The parent of the found w:jc is searched again for a w:jc with w:val center, so
                // the alignment found must itself be centred.
                TORSALIONode nodes1 = rootNode1.ParentNode;
                TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1, "w:jc", "w:val", "center");
                TORSALIONode pnode = TORSALIONodeHelper.SearchParentNodeByName(rootNode1, "w:p");
                // An empty or null text from the enclosing paragraph adds the entry, and so does
                // an alignment that is not centred.
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(rootNode1, "w:p"))) || Node1 == null)
                {                    
                    InfoList.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
                }
            }
            //頁首文字都設為標楷體。英文及數字設為「Times New Roman」字型，字體大小則設為 14 點
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
            // Only header1.xml is examined. Other header parts in the folder are not read.
            string[] files = System.IO.Directory.GetFiles(tmpFolder + "word", "header1.xml");
            // The two length tests exclude each other, so exactly one applies. No file adds the
            // -20 entry here, and a file that exists is checked below.
            if (files.Length < 1)
                InfoList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -20));
            if (files.Length >= 1)
            {
                TORSALIONode hdrNode = TORSALIONodeHelper.getNode(files[0], "w:hdr");

                TORSALIONode node1 = TORSALIONodeHelper.SearchNodeByAttrVal(hdrNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrNode1 = TORSALIONodeHelper.SearchAttrByAttrName(hdrNode, "w:rFonts", "w:hAnsi");
                TORSALIONode node2 = TORSALIONodeHelper.SearchNodeByAttrVal(hdrNode, "w:sz", "w:val", "28");
                // A pass needs all three: the East Asian font on a w:rFonts, no w:hAnsi attribute
                // found on w:rFonts, and w:sz 28 (14 pt in half-points). For example, a header
                // whose w:rFonts sets the East Asian font correctly but also sets w:hAnsi fails,
                // even at size 28.
                if (!((node1 != null) && (attrNode1 == null)) || node2 == null)
                {
                    InfoList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -20));
                }
            }
            


            return InfoList;

        }

        /// <summary>
        /// Checks figure captions. With fewer than 60 paragraphs, only the combined -10 entry is
        /// added. Otherwise a first pass counts the two caption texts in the later paragraphs and
        /// needs the count to be exactly 2. A second pass compares style a4 with the last run of
        /// each caption paragraph and adds a formatting entry if any of three tests fails.
        /// </summary>
        static List<ResultInfo> a09c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();
            string docFileName = "";
            docFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (nodes.Count >= 60)
            {
                //圖片都需要有編號自動編號 需為 「圖 x」，x 為圖片編號，需為是半形數字，編號之後再加上全形「：」符號，如：
                int goodnum = 0;
                // Reading nodes[n - 1] with n from 50 examines paragraphs 49 through Count - 2,
                // one index lower than the second pass below.
                for (int n = 50; n < nodes.Count; n++)
                {
                    TORSALIONode itemNode = nodes[n - 1];
                    string itemNodeTemp = TORSALIONodeHelper.getNodeText(itemNode);
                    // Captions must match the exact text, including the full-width colon and the
                    // space after "圖". goodnum must be exactly 2, so a caption found twice also
                    // fails.
                    if (itemNodeTemp.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        goodnum++;
                    }
                    else if (itemNodeTemp.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))

                    {
                        goodnum++;
                    }

                }
                // Example: both captions found once gives goodnum 2 and passes, while one missing
                // caption gives 1 and adds the entry.
                if (goodnum != 2)
                {
                    InfoList.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }

                //查 style 節點中是否有 圖 節點，檢查是否標號字元格式與圖片名稱相同，標號位置及對齊
                string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
                string[] files = System.IO.Directory.GetFiles(tmpFolder + "word", "styles.xml");
                // styles.xml must exist, because the first match is indexed directly. a4 is
                // matched by its w:styleId.
                TORSALIONode styleNode = TORSALIONodeHelper.getNode(files[0], "w:styles");
                TORSALIONode nn = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "a4");
                TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(nn, "w:rFonts", "w:eastAsia", "標楷體");
                // Node2 marks a w:i italic setting in that style, and Node3 marks any explicit
                // w:sz, whatever its value.
                TORSALIONode Node2 = TORSALIONodeHelper.SearchNodeByName(nn, "w:i");
                TORSALIONode Node3 = TORSALIONodeHelper.SearchNodeByName(nn, "w:sz");

                TORSALIONode Node4 = null;
                TORSALIONode Node5 = null;
                TORSALIONode Node6 = null;
                TORSALIONode Node7 = null;
                TORSALIONode Node8 = null;
                TORSALIONode Node9 = null;
                if (nodes.Count >= 60)
                {
                    // This pass reads nodes[n] directly, covering paragraphs 50 to Count - 1. For
                    // a caption paragraph only its last w:r run is inspected, so the paragraph
                    // must hold at least one run: with none, tempNumber - 1 is -1 and the list
                    // access throws.
                    for (int n = 50; n < nodes.Count; n++)
                    {
                        TORSALIONode itemNode = nodes[n];
                        string itemNodeTemp = TORSALIONodeHelper.getNodeText(itemNode);
                        if (itemNodeTemp.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> Node0 = TORSALIONodeHelper.SearchNodesByName(itemNode, "w:r");
                            int tempNumber = Node0.Count;
                            // The caption-1 run is checked for font and size only. The caption-2
                            // run below also gets an italic check.
                            Node4 = TORSALIONodeHelper.SearchNodeByAttrVal(Node0[tempNumber - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            Node6 = TORSALIONodeHelper.SearchNodeByName(Node0[tempNumber - 1], "w:sz");
                        }
                        else if (itemNodeTemp.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))

                        {
                            List<TORSALIONode> Node0 = TORSALIONodeHelper.SearchNodesByName(itemNode, "w:r");
                            int tempNumber = Node0.Count;
                            Node7 = TORSALIONodeHelper.SearchNodeByAttrVal(Node0[tempNumber - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            Node8 = TORSALIONodeHelper.SearchNodeByName(Node0[tempNumber - 1], "w:i");
                            Node9 = TORSALIONodeHelper.SearchNodeByName(Node0[tempNumber - 1], "w:sz");
                        }

                    }
                }
                // googd counts failed tests, and each test adds at most 1: font, italic and size.
                // Any nonzero value adds one -10 entry, so two failures cost the same as one.
                int googd = 0;
                // The font test fails only when the a4 style lacks the East Asian font and at
                // least one caption's last run lacks it too. If the style supplies the font, the
                // runs are not needed.
                if (Node1 == null)
                {

                    if (Node4 == null || Node7 == null)
                    {
                        googd++;
                    }
                }
                // The italic test can fail only when the style itself sets w:i and an italic
                // marker was also captured from a caption run.
                if (Node2 != null)
                {
                    if (Node5 != null || Node8 != null)
                    {
                        googd++;
                    }
                }
                // The size test passes only when no w:sz appears in the a4 style or in either
                // caption's last run. An explicit size anywhere among them, whatever its value,
                // fails. For example, a4 setting w:sz 20 alone raises googd to at least 1.
                if (Node3 == null && Node6 == null && Node9 == null)
                {

                }
                else
                {
                    googd++;
                }
                if (googd != 0)
                {
                    InfoList.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
                }

            }
            else
            {
                // With fewer than 60 paragraphs, every caption test is skipped and this single
                // combined entry is added.
                InfoList.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return InfoList;
        }

        /// <summary>
        /// Checks the contents and figure list in five sections, each adding at most one entry. The
        /// sections test font effects on a "ranking" run, completeness through counted heading
        /// words, fonts of the toc 1, toc 2 and af1 styles against direct formatting, first-level
        /// entries, and second-level and figure entries. nodes holds w:r runs, while the later
        /// sections use nodes1, the w:p paragraphs. Indexes up to 29 are read from nodes1 directly,
        /// so the document needs at least 30 paragraphs.
        /// </summary>
        static List<ResultInfo> a09c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> InfoList = new List<ResultInfo>();

            //1.檢查段落內容
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            Boolean flag = false;
            // flag records whether the first run from index 120 whose text contains lowercase
            // "ranking" has its own w:rFonts. The loop stops at that run either way.
            for (int i = 120; i < nodes.Count; i++)
            {
                TORSALIONode itemNode = nodes[i];
                string n = TORSALIONodeHelper.getNodeText(itemNode);
                if (n.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(itemNode, "w:rFonts") != null)
                    {
                        flag = true;
                    }
                    break;
                }
            }
            int googd1 = 0;
            // Indexes 120 to 299 are read, as far as the run count allows. The first
            // match ends the loop: any upper-case "PECTRUM" or "RANKING" counts as a font-effect
            // change.
            for (int i = 120; i < 300 && i < nodes.Count; i++)
            {
                TORSALIONode itemNode = nodes[i];
                string n = TORSALIONodeHelper.getNodeText(itemNode);
                if (n.Contains("PECTRUM"))
                {
                    googd1++;
                    break;
                }
                else if (n.Contains("RANKING"))
                {
                    googd1++;
                    break;
                }
                else if (n.Contains("ranking"))
                {
                    // For the first lowercase "ranking" run, the branch depends on flag. If the
                    // earlier run had its own fonts, caps or smallCaps must be switched off with
                    // w:val 0 and the font settings must match. If not, only caps and smallCaps
                    // are tested. Either way this run ends the loop through the break below.
                    List<TORSALIONode> Node0 = TORSALIONodeHelper.SearchNodesByName(itemNode, "w:rFonts");//字型
                    List<TORSALIONode> Node1 = TORSALIONodeHelper.SearchNodesByName(itemNode, "w:caps");//字母
                    List<TORSALIONode> Node2 = TORSALIONodeHelper.SearchNodesByName(itemNode, "w:smallCaps");//小字母
                    if (flag == true)
                    {
                        int googd = 0;
                        // Node0[0] is the run's first w:rFonts. If it has exactly two attributes
                        // and the first is w:ascii, it counts like a caps marker and sends the run
                        // into the switched-off test.
                        if (Node0!=null )
                        if (Node0[0].attributes.Count == 2 && Node0[0].attributes[0].name == "w:ascii") googd++;
                        if (Node1.Count > 0 || Node2.Count > 0 || googd!=0)
                        {
                            // A caps or smallCaps element with w:val 0 means the effect is turned
                            // off, which is accepted. Otherwise googd1 grows.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:smallCaps", "w:val", "0") != null)
                            {
                                // Two font settings are accepted. One is exactly two attributes on
                                // the first w:rFonts with the expected East Asian and w:cs values;
                                // the other is a w:ascii with the Latin font. Anything else adds
                                // to googd1.
                                if (Node0[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        googd1++;
                                    }
                                }

                            }
                            else
                                googd1++;
                        }
                        else
                        {
                            if (Node0[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    googd1++;
                                }
                            }


                        }
                    }
                    else
                    {
                        // If the earlier run had no fonts of its own, only the caps and smallCaps
                        // markers matter. A marker present but not set to 0 fails, and no marker
                        // passes.
                        if (Node1.Count > 0 || Node2.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(itemNode, "w:smallCaps", "w:val", "0") != null)
                            {

                            }
                            else
                                googd1++;
                        }
                    }
                    break;
                }

            }
            // Any googd1 above zero adds one -10 entry, whichever branch raised it.
            if (googd1 != 0)
            {
                InfoList.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            //2.檢查目錄製作
            int tm = 0;
            int tm1 = 0;
            // Each run adds to at most one counter, because the branches exclude each other and
            // are tested in order.
            for (int i = 0; i < nodes.Count; i++)
            {
                TORSALIONode itemNode = nodes[i];
                string n = TORSALIONodeHelper.getNodeText(itemNode);
                if (n.Contains("規劃"))
                {
                    break;
                }
                else if (n.Contains("前言"))
                {
                    tm++;
                }
                else if (n.Contains("熱門"))
                {
                    tm1++;
                }
            }
            // tm needs at least 2 and tm1 at least 1. For example, tm 1 with tm1 2 gives only the
            // contents entry, and tm 0 with tm1 0 gives the combined entry.
            if (tm < 2 && tm1 < 1)
            {
                InfoList.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (tm < 2)
            {
                InfoList.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (tm1 < 1)
            {
                InfoList.Add(new ResultInfo("圖目錄未製作完整", -10));
            }

            //3.檢查目錄及圖目錄是否在同一頁
            string docFileName = "";
            docFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
            // Same styles.xml lookup as in the other rules. The first match is indexed directly,
            // so the file must exist.
            string[] files = System.IO.Directory.GetFiles(tmpFolder + "word", "styles.xml");
            TORSALIONode styleNode = TORSALIONodeHelper.getNode(files[0], "w:styles");
            //目錄樣式中文字型需為標楷體
            int goodnum = 0;
            int goodnum1 = 0;
            int goodnum2 = 0;
            int goodnum3 = 0;
            // Styles are found by the w:name value "toc 1". In WordprocessingML, w:name sits
            // inside w:style, so ParentNode below gives the style element itself.
            TORSALIONode tocNode = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "toc 1");
            if (tocNode != null)
            {
                // The search is repeated only to take ParentNode. A missing name is handled by the
                // else branch, which counts as a failure.
                tocNode = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "toc 1").ParentNode;

                TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(tocNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrNode1 = TORSALIONodeHelper.SearchAttrByAttrName(tocNode, "w:rFonts", "w:ascii");
                // A style fails when it lacks the East Asian font or has any w:ascii attribute on
                // w:rFonts, so an explicit Latin font in the style counts against it.
                if (Node1 == null || attrNode1 != null)
                {
                    goodnum1++;
                }
            }
            else
            {
                goodnum1++;
            }

            TORSALIONode tocNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "toc 2");
            if (tocNode1 != null)
            {
                tocNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "toc 2").ParentNode;

                TORSALIONode Node11 = TORSALIONodeHelper.SearchNodeByAttrVal(tocNode1, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute attrNode11 = TORSALIONodeHelper.SearchAttrByAttrName(tocNode1, "w:rFonts", "w:ascii");
                if (Node11 == null || attrNode11 != null)
                {
                    goodnum2++;
                }
            }
            else
            {
                goodnum2++;
            }

            // af1 is looked up by w:styleId here, unlike the toc styles, which are found by name.
            TORSALIONode af1Node = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "af1");

            TORSALIONode Node1n = TORSALIONodeHelper.SearchNodeByAttrVal(af1Node, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute attrNode1n = TORSALIONodeHelper.SearchAttrByAttrName(af1Node, "w:rFonts", "w:ascii");

            if (Node1n == null || attrNode1n != null)
            {
                goodnum3++;
            }



            // goodnum4, goodnum5 and goodnum6 count failing paragraphs for first-level entries,
            // second-level entries and figure entries. They pair with the toc 1, toc 2 and af1
            // results below.
            int goodnum4 = 0;
            int goodnum5 = 0;
            int goodnum6 = 0;

            List<TORSALIONode> nodes1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // Paragraphs 2 to 29 are read by direct index. A first-level entry fails when its
            // paragraph lacks either the East Asian font or the w:cs Latin font in w:rFonts.
            for (int l = 2; l < 30; l++)
            {
                TORSALIONode itemNode = nodes1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("壹、前言"))
                {
                    TORSALIONode n1 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode n2 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:cs", "Times New Roman");

                    if (n1 == null || n2 == null)
                    {
                        goodnum4++;
                    }
                }
                else if (nd.Contains("貳、純散射式"))
                {
                    TORSALIONode n3 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode n4 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:cs", "Times New Roman");
                    if (n3 == null || n4 == null)
                    {
                        goodnum4++;
                    }
                }

            }

            // Second-level entries are looked for only in paragraphs 3 to 19.
            for (int l = 3; l < 20; l++)
            {
                TORSALIONode itemNode = nodes1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("一、網路資金"))
                {
                    TORSALIONode n5 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode n6 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:cs", "Times New Roman");
                    if (n5 == null || n6 == null)
                    {
                        goodnum5++;
                    }
                }
                else if (nd.Contains("二、電子商務"))
                {
                    TORSALIONode n7 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode n8 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:cs", "Times New Roman");
                    if (n7 == null || n8 == null)
                    {
                        goodnum5++;
                    }
                }
            }

            // Figure entries are looked for in paragraphs 21 to 29, and only the East Asian font
            // is tested. The literals carry a trailing 3 right after the caption text, so the
            // paragraph must contain that digit directly after it.
            for (int l = 21; l <= 29; l++)
            {
                TORSALIONode itemNode = nodes1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode n9 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    if (n9 == null)
                    {
                        goodnum6++;
                    }
                }
                else if (nd.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode n10 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[l], "w:rFonts", "w:eastAsia", "標楷體");
                    if (n10 == null)
                    {
                        goodnum6++;
                    }
                }
            }

            int goodnum9 = 0;
            // goodnum9 counts paragraphs 1 to 24 containing 目錄, and the later test needs exactly
            // 2.
            for (int i = 1; i < 25; i++)
            {
                TORSALIONode itemNode = nodes1[i];
                string n = TORSALIONodeHelper.getNodeText(itemNode);
                if (n.Contains("目錄"))
                {
                    goodnum9++;
                }
                else if (n.Contains("圖目錄"))
                {
                    goodnum9++;
                }
            }

            // A style failure counts only when its matching paragraphs also fail: toc 1 pairs with
            // the first-level entries, toc 2 with the second-level entries, and af1 with the
            // figure entries. For example, if toc 1 lacks the font but both first-level paragraphs
            // carry it directly, goodnum stays 0.
            if (goodnum1 != 0)
            {
                if (goodnum4 != 0)
                {
                    goodnum++;
                }
            }
            if (goodnum2 != 0)
            {
                if (goodnum5 != 0)
                {
                    goodnum++;
                }
            }
            if (goodnum3 != 0)
            {
                if (goodnum6 != 0)
                {
                    goodnum++;
                }
            }

            // Sections 4 and onward run whether or not this section adds its deduction.
            if (goodnum != 0 || goodnum9 != 2)
            {
                InfoList.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }

            //4.參考答案
            int googdnum = 0;
            List<TORSALIONode> itemNode1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            Boolean flag1 = false;
            Boolean flag2 = false;
            int size = itemNode1.Count;
            // flag1 and flag2 record whether any paragraph contains each of the first two
            // first-level heading texts. The loop stops once both have been seen.
            for (int l = 0; l < size; l++)
            {

                if (flag1 == true && flag2 == true)
                {
                    break;
                }
                TORSALIONode itemNode = itemNode1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("壹、前言"))
                {
                    flag1 = true;
                }
                else if (nd.Contains("貳、純散射式"))
                {
                    flag2 = true;
                }
            }
            // Style "13" is matched by w:styleId. If it has no w:sz 32, paragraphs 4 and 7 must
            // each carry w:sz 32 directly (16 pt in half-points).
            TORSALIONode nx1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "13");
            TORSALIONode Node21 = TORSALIONodeHelper.SearchNodeByAttrVal(nx1, "w:sz", "w:val", "32");
            TORSALIONode Node20 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[4], "w:sz", "w:val", "32");
            TORSALIONode Node22 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[7], "w:sz", "w:val", "32");
            if (Node21 == null)
            {
                if (Node20 == null || Node22 == null)
                {
                    googdnum++;
                }
            }

            // Missing heading text also counts, and any failure in this section adds a single -20
            // entry.
            if (flag1 == false || flag2 == false)
            {
                googdnum++;
            }

            if (googdnum != 0)
            {
                InfoList.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -20));
            }

            // 字型大小及格式需正確
            int googrd = 0;
            // Style "23" must contain a w:ind with w:left 640. Indents are in twentieths of a
            // point, so 640 / 20 = 32 pt, the indent the message names.
            TORSALIONode nx11 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "23");
            TORSALIONode Node23 = TORSALIONodeHelper.SearchNodeByAttrVal(nx11, "w:ind", "w:left", "640");
            if (Node23 == null)
            {
                googrd++;
            }
            // flag4 to flag6 require three second-level heading texts somewhere in the document.
            // Any one missing adds to googrd.
            Boolean flag4 = false;
            Boolean flag5 = false;
            Boolean flag6 = false;
            for (int l = 0; l < size; l++)
            {
                if (flag4 == true && flag5 == true && flag6 == true)
                {
                    break;
                }
                TORSALIONode itemNode = itemNode1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("一、網路資金"))
                {
                    flag4 = true;
                }
                else if (nd.Contains("二、電子商務"))
                {
                    flag5 = true;
                }
                else if (nd.Contains("一、網路實體層"))
                {
                    flag6 = true;
                }
            }
            if (flag4 == false || flag5 == false || flag6 == false)
            {
                googrd++;
            }
            // Size 28 is 14 pt. If style "23" lacks it, paragraphs 5 and 6 must both carry it
            // directly.
            TORSALIONode Node24 = TORSALIONodeHelper.SearchNodeByAttrVal(nx11, "w:sz", "w:val", "28");
            TORSALIONode Node25 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[5], "w:sz", "w:val", "28");
            TORSALIONode Node26 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[6], "w:sz", "w:val", "28");
            if (Node24 == null)
            {
                if (Node25 == null || Node26 == null)
                {
                    googrd++;
                }
            }

            Boolean flag7 = false;
            Boolean flag8 = false;

            // Only paragraphs 21 and 22 are tested for the prefixes "圖 1：" and "圖 2：", each with a
            // full-width colon.
            for (int l = 21; l < 23; l++)
            {
                if (flag7 == true && flag8 == true)
                {
                    break;
                }
                TORSALIONode itemNode = itemNode1[l];
                string nd = TORSALIONodeHelper.getNodeText(itemNode);
                if (nd.Contains("圖 1："))
                {
                    flag7 = true;
                }
                else if (nd.Contains("圖 2："))
                {
                    flag8 = true;
                }

            }
            if (flag7 == false || flag8 == false)
            {
                googrd++;
            }
            // If af1 sets any w:sz, paragraphs 21 and 22 must each carry w:sz 24 (12 pt). If af1
            // sets no size, this test passes.
            TORSALIONode nx = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "af1");
            TORSALIONode Node31 = TORSALIONodeHelper.SearchNodeByName(nx, "w:sz");
            TORSALIONode Node28 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[21], "w:sz", "w:val", "24");
            TORSALIONode Node29 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes1[22], "w:sz", "w:val", "24");
            if (Node31 != null)
            {
                if (Node28 == null || Node29 == null)
                {
                    googrd++;
                }
            }


            // googrd can reach 5, one for each test above, but it still adds a single -10 entry.
            if (googrd != 0)
            {
                InfoList.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }

            return InfoList;

        }

        /// <summary>
        /// Checks that the body text and its fonts are unchanged. Each of 28 fixed paragraph texts
        /// must be found by SearchSubTitle, and styles heading 1, heading 2 and PreformattedText
        /// are checked. Direct formatting from paragraph 24 on can excuse a style failure. These
        /// results feed one -10 entry, then 27 paragraphs each get two checkParagraphFont calls,
        /// whose results are appended as returned.
        /// </summary>
        static List<ResultInfo> a09c0108(TORSALIONode rootNode)
        {
            string docFileName = "";
            docFileName = TORSALIONodeHelper.DocFileName;
            BufferManager bm = new BufferManager();
            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> InfoList = new List<ResultInfo>();

            // googd ends as 0 or 1.
            int googd = 0;
            TORSALIONode node1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。" });
            TORSALIONode node2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。" });
            TORSALIONode node3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。" });
            TORSALIONode node4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。" });
            TORSALIONode node5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode node6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。" });
            TORSALIONode node7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode node8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode node9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            TORSALIONode node10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "防火牆可分為：" });
            TORSALIONode node11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆。" });
            TORSALIONode node12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode node13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "電路層過濾式防火牆。" });
            TORSALIONode node14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode node15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異：" });
            TORSALIONode node16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "用戶端與頭端同步的方式" });
            TORSALIONode node17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode node18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "碰撞解決的方式不同。" });
            TORSALIONode node19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。" });
            TORSALIONode node20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode node21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。" });
            TORSALIONode node22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。" });
            TORSALIONode node23 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。" });
            TORSALIONode node24 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode node25 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。" });
            TORSALIONode node26 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。" });
            TORSALIONode node27 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。" });
            TORSALIONode node28 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });


            // One missing text out of the 28 is enough to set the flag.
            if (node1 == null || node2 == null || node3 == null || node4 == null || node5 == null || node6 == null || node7 == null || node8 == null || node9 == null || node10 == null || node11 == null || node12 == null || node13 == null || node14 == null || node15 == null || node16 == null || node17 == null || node18 == null || node19 == null || node20 == null || node21 == null || node22 == null || node23 == null || node24 == null || node25 == null || node26 == null || node27 == null || node28 == null)
            {
                googd++;
            }
            // 標題樣式
            string tmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(docFileName) + "\\";
            string[] files = System.IO.Directory.GetFiles(tmpFolder + "word", "styles.xml");
            // styles.xml must exist, because the first match is indexed directly.
            TORSALIONode styleNode = TORSALIONodeHelper.getNode(files[0], "w:styles");
            // angoodnum counts failing styles, at most 3, before it is collapsed below.
            int angoodnum = 0;
            // A missing heading 1 or heading 2 style name leaves its style node null, which fails
            // that style's check.
            TORSALIONode nn = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "heading 1");
            nn = nn == null ? null : nn.ParentNode;

            TORSALIONode Node1 = TORSALIONodeHelper.SearchNodeByAttrVal(nn, "w:rFonts", "w:eastAsia", "標楷體");
            // w:sz 32 is 16 pt for heading 1, and 28 below is 14 pt for heading 2.
            TORSALIONode Node2 = TORSALIONodeHelper.SearchNodeByAttrVal(nn, "w:sz", "w:val", "32");
            if (Node1 == null || Node2 == null)
            {
                angoodnum++;
            }
            TORSALIONode nn1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:name", "w:val", "heading 2");
            nn1 = nn1 == null ? null : nn1.ParentNode;

            TORSALIONode Node11 = TORSALIONodeHelper.SearchNodeByAttrVal(nn1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode Node12 = TORSALIONodeHelper.SearchNodeByAttrVal(nn1, "w:sz", "w:val", "28");
            if (Node11 == null || Node12 == null)
            {
                angoodnum++;
            }
            // PreformattedText is matched by w:styleId. It must set its own East Asian font and
            // w:sz 20, which is 10 pt.
            TORSALIONode n = TORSALIONodeHelper.SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", "PreformattedText");
            // 檢查字型大小及格式正確
            TORSALIONode Node3 = TORSALIONodeHelper.SearchNodeByAttrVal(n, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode Node4 = TORSALIONodeHelper.SearchNodeByAttrVal(n, "w:sz", "w:val", "20");
            if (Node3 == null || Node4 == null)
            {
                angoodnum++;
            }


            // googdnum counts matched paragraphs that lack the East Asian font.
            int googdnum = 0;
            // nodes[24] is read directly, so the document needs at least 25 paragraphs before the
            // scan below starts.
            TORSALIONode node252 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 to the end, every heading or body paragraph picked out by its
            // opening words must carry the East Asian font in w:rFonts.
            for (int j = 24; j < nodes.Count; j++)
            {
                TORSALIONode itemNode = nodes[j];
                string n1 = TORSALIONodeHelper.getNodeText(itemNode);
                // The three branches test the same font and differ only in which snippets select a
                // paragraph. The first matching branch wins, so the heading containing 直接序列 is
                // handled by the second branch.
                if (n1.Contains("壹、前言") || n1.Contains("貳、純散射式") || n1.Contains("参、ADSL網路") || n1.Contains("肆、無線網路") || n1.Contains("伍、防火牆") || n1.Contains("陸、瀏覽器的Cookie") || n1.Contains("柒、IEEE 802.14與MCNS") || n1.Contains("捌、寬頻服務需求"))
                {
                    TORSALIONode node253 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    if (node253 == null)
                        googdnum++;
                }
                else if (n1.Contains("一、網路資金") || n1.Contains("二、電子商務") || n1.Contains("一、網路實體層") || n1.Contains("二、直接序列及跳頻"))
                {
                    TORSALIONode node253 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    if (node253 == null)
                        googdnum++;
                }
                else if (n1.Contains("網路的規劃") || n1.Contains("今天國內") || n1.Contains("對企業內負責") || n1.Contains("什麼叫做") || n1.Contains("如果你知道") || n1.Contains("直接序列") || n1.Contains("在現今的各種"))
                {
                    TORSALIONode node253 = TORSALIONodeHelper.SearchNodeByAttrVal(nodes[j], "w:rFonts", "w:eastAsia", "標楷體");
                    if (node253 == null)
                        googdnum++;
                }
            }


            // A style failure is excused when every matched paragraph carries the font directly:
            // angoodnum becomes 0 when googdnum is 0, and 1 otherwise. For example, if heading 2
            // lacks w:sz 28 but all headings carry the font, no entry comes from the styles.
            if (angoodnum != 0)
            {
                if (googdnum != 0)
                {
                    angoodnum = 1;
                }
                else
                {
                    angoodnum = 0;
                }
            }
            // Missing text or an unexcused style failure adds one -10 entry.
            if (googd != 0 || angoodnum != 0)
            {
                InfoList.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }

            // Each paragraph gets one call for w:eastAsia with the East Asian font and one for
            // w:ascii with the Latin font, both with 12 and -10. Each returned value is appended
            // as it is, so InfoList grows by one item per call.
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:ascii", "Times New Roman", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10));

            // The text argument is the same literal given to SearchSubTitle above, so the font
            // checks and the presence check refer to the same wording.
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，JAVA可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "由於JAVA擁有極大的彈性，企業透過JAVA這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用JAVA設計一些小型應用程式(applet)，就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構(client/server)運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有JAVA虛擬機器軟體的機器上執行。換言之，JAVA applet可以在任何支援JAVA程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的JAVA網路電腦上工作。", "w:ascii", "Times New Roman", 12, -10));

            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            InfoList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));
            return InfoList;
        }

        /// <summary>
        /// Performs no grading. It returns one entry with score 0, saying that printed output is
        /// not scored by the system.
        /// </summary>
        static List<ResultInfo> a09c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> rsList = new List<ResultInfo>();

            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
            // A score of 0 puts a message in the list without deducting anything, so the list is
            // not empty even though nothing is deducted.
            rsList.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0));
            return rsList;
        }

    }
}
