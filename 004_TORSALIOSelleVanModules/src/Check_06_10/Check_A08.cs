/*
 * Grades an unpacked WordprocessingML document against a fixed exercise covering the cover page,
 * contents page and list of figures, page numbers, header, figure captions and body fonts. Check
 * lowercases the question id and passes the parsed main document root to one private step. Each
 * fault a step finds adds a ResultInfo holding a message and a value such as -10 or -20. Several
 * steps also reopen parts of the package from disk, rebuilding the extraction folder from
 * BufferManager's module temp directory plus DataCryptor.getMD5 of TORSALIONodeHelper.DocFileName,
 * so the document must already be unpacked there with a word subfolder. Most tests locate
 * paragraphs (w:p) or runs (w:r) by fixed position in the flat list SearchNodesByName returns, so
 * they rely on the document following the expected paragraph layout.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Static steps with no fields, so no state is kept between calls; each step reads only its
    /// node argument, TORSALIONodeHelper.DocFileName and files under the extraction folder.
    /// </summary>
    public class Check_A08
    {
        /// <summary>
        /// Routes a question id to its step and returns that step's list unchanged. An id matching
        /// no case returns the empty list created first, so it reports no faults; a null id throws
        /// at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // Lowercasing makes the match case-insensitive, so "A08C01-02" selects the same step
            // as "a08c01-02".
            switch (StepDetailQuestionID.ToLower())
            {
                case "a08c01-02": // 製作封面頁
                    result = a08c0102(StartNode);
                    break;
                case "a08c01-03":
                    result = a08c0103(StartNode);
                    break;
                case "a08c01-04":
                    result = a08c0104(StartNode);
                    break;
                case "a08c01-05":
                    result = a08c0105(StartNode);
                    break;
                case "a08c01-06":
                    result = a08c0106(StartNode);
                    break;
                case "a08c01-07":
                    result = a08c0107(StartNode);
                    break;
                case "a08c01-08": //文字格式
                    result = a08c0108(StartNode);
                    break;
                case "a08c01-09":
                    result = a08c0109(StartNode);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Checks that a mail-merge data source is attached and that it is the file 920308c.odt. A
        /// null mergeMain, no w:query element under it, or a query without w:val each give the same
        /// -20 entry with the "not used" message.
        /// </summary>
        private static List<ResultInfo> a08c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (mergeMain == null)
            { result.Add(new ResultInfo(@"未使用資料檔案「920308c.odt」", -20)); }
            else
            {
                TORSALIONode subNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || subNode == null)
                { result.Add(new ResultInfo(@"未使用資料檔案「920308c.odt」", -20)); }
                else
                {
                    TORSALIOAttribute attr = subNode.attributes.Find(subNode.ByAttrName("w:val"));
                    if (attr == null)
                    { result.Add(new ResultInfo(@"未使用資料檔案「920308c.odt」", -20)); }
                    else
                    {
                        // getSQLPart takes the part of the query text it finds for "FROM", and
                        // FileInfo reduces it to its last path segment; both sides are
                        // upper-cased, so a source ending in \data\920308C.ODT gives the name
                        // 920308C.ODT and matches, while any other name is reported together with
                        // the name found.
                        string attrSQLPart = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
                        FileInfo sqlParam = new FileInfo(attrSQLPart);
                        if (sqlParam.Name.ToUpper() != "920308c.odt".ToUpper())
                        { result.Add(new ResultInfo(@"應使用資料檔案「920308c.odt」，實際：" + sqlParam.Name, -20)); }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Judges the cover page indirectly: it passes only with at least 60 w:p paragraphs and at
        /// least one w:lastRenderedPageBreak, the marker a word processor writes where a page ended
        /// when it last laid out the text. For example 45 paragraphs fail without the marker
        /// search, and 70 paragraphs with no marker fail too; either way one -10 entry is added.
        /// </summary>
        private static List<ResultInfo> a08c0102(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            List<TORSALIONode> P_nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int pNodesCount = P_nodes.Count;

            if (P_nodes.Count >= 60)
            {
                List<TORSALIONode> lastRenderedPageBreak_nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // A null list is handled like an empty one, so both give the fault.
                if (lastRenderedPageBreak_nodes == null || lastRenderedPageBreak_nodes.Count == 0)
                {
                    result.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
                }
            }
            else
            {
                result.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks the titles of the contents page and the list of figures. targetStrCnt counts
        /// paragraphs whose text contains "目錄", and centerAlign counts those of them carrying any
        /// one of centred justification, an East Asian font of 標楷體, or w:sz 32 half-points (16 pt).
        /// The step passes only with exactly two such titles and centerAlign ending at 2, either
        /// directly or through the style fallback; anything else adds one -10 entry.
        /// </summary>
        private static List<ResultInfo> a08c0103(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            List<TORSALIONode> P_nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int centerAlign = 0;
            int targetStrCnt = 0;
            // Scans paragraphs 1 through 24 only, as far as the document has them.
            for (int i = 1; i < 25 && i < P_nodes.Count; i++)
            {
                string startNodeText = TORSALIONodeHelper.getNodeText(P_nodes[i]);
                if (startNodeText.Contains("目錄"))
                {
                    targetStrCnt++;
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:jc", "w:val", "center");
                    TORSALIONode rAstNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:sz", "w:val", "32");
                    // Any one of the three properties is enough; a title that is only bold and
                    // left-aligned adds nothing.
                    if (jcNode != null || rAstNode != null || szNode != null)
                    {
                        centerAlign++;
                    }
                    
                }
                else if (startNodeText.Contains("圖目錄"))
                {
                    targetStrCnt++;
                    TORSALIONode jcNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:jc", "w:val", "center");
                    TORSALIONode rAstNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:sz", "w:val", "32");
                    if (jcNode != null || rAstNode != null || szNode != null)
                    {
                        centerAlign++;
                    }
                }
            }
            // With two titles but only one formatted directly, the other may take its look from
            // style "af1". That style supplies the missing point when it sets 標楷體 for East Asian
            // text or sets no w:ascii font. Example: titles at paragraphs 2 and 14 with only the
            // first centred give centerAlign 1; an af1 holding 標楷體 lifts it to 2 and the step
            // passes. When both titles are formatted, centerAlign is already 2 and styles.xml is
            // never opened.
            if (centerAlign == 1 && targetStrCnt == 2)
            {
                string rootID = "";
                rootID = TORSALIONodeHelper.DocFileName;
                // 暫存路徑
                BufferManager bfrMgr = new BufferManager();
                // The folder is the module temp directory, then the getMD5 value of the document
                // file name, then a backslash; the word subfolder must exist and hold styles.xml,
                // or GetFiles or files[0] throws.
                string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
                string[] files = Directory.GetFiles(extTo + "word", "styles.xml");
                TORSALIONode stylesXMLRoot = TORSALIONodeHelper.getNode(files[0], "w:styles");
                // The style is found by its w:styleId attribute, not by its display name.
                TORSALIONode style = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "af1");
                TORSALIONode rAstNode = TORSALIONodeHelper.SearchNodeByAttrVal(style, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rEAstAttr = TORSALIONodeHelper.SearchAttrByAttrName(style, "w:rFonts", "w:ascii");
                if (rAstNode != null || rEAstAttr == null)
                {
                    centerAlign++;
                }
            }
            // Three titles fail even when two are formatted, because targetStrCnt becomes 3; one
            // title fails because targetStrCnt stays 1 and the fallback never runs.
            if (!(centerAlign == 2 && targetStrCnt == 2))
            {
                result.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks page numbering in four independent parts, each able to add its own -10 entry, so
        /// one call can report up to four faults: how many footer parts exist, an upper Roman
        /// format on an early section, the default format on the final section, and the layout of
        /// the first footer file found.
        /// </summary>
        private static List<ResultInfo> a08c0104(TORSALIONode rootNode)
        {
            string rootID = "";
            rootID = TORSALIONodeHelper.DocFileName;
            // 暫存路徑
            BufferManager bfrMgr = new BufferManager();
            List<ResultInfo> result = new List<ResultInfo>();
            string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
            // Lists every footer part of the package by file name; six or more footer*.xml files
            // add the cover-page entry, five or fewer add nothing.
            string[] footerXMLFiles = Directory.GetFiles(extTo + "word", "footer*.xml");
            if (footerXMLFiles.Length > 5)
            {
                result.Add(new ResultInfo("封面頁不加頁碼", -10));
            }

            List<TORSALIONode> P_nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            TORSALIONode pgNumType_one = null;
            // Scans paragraphs from index 20 onward for a w:pgNumType with w:fmt upperRoman, which
            // sits in the section properties a paragraph carries when a section ends there; the
            // first hit stops the scan. A Roman format found only in paragraphs 0 to 19 does not
            // count, and no hit adds the Roman numeral fault.
            for(int i = 20; i< P_nodes.Count;i++){
                pgNumType_one = TORSALIONodeHelper.SearchNodeByAttrVal(P_nodes[i], "w:pgNumType", "w:fmt", "upperRoman");
                if( pgNumType_one != null)
                {
                    break;
                }
            }
            if (pgNumType_one == null)
            {
                result.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)", -10));
            }

            // The final section must carry no w:fmt on its w:pgNumType, which leaves numbering at
            // the default decimal format; any fmt value, even one written out as decimal, counts
            // as a fault. With fewer than 60 direct children of the root the fault is added
            // without looking.
            if (rootNode.subnodes.Count >= 60)
            {
                // Reads the root's last child, the body's section properties.
                TORSALIONode firstPageNode = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode pgNumTypeNode = TORSALIONodeHelper.SearchNodeByName(firstPageNode, "w:pgNumType");
                TORSALIOAttribute numTypeAttr = TORSALIONodeHelper.SearchAttrByAttrName(firstPageNode, "w:pgNumType", "w:fmt");
                if (numTypeAttr != null)
                {
                    result.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
                }
            }
            else
            {
                result.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10));
            }

            TORSALIONode footerNode = null;
            TORSALIONode pPrNode = null;
            // Only the first path GetFiles returns is opened, and only when at least two footer
            // files exist; with zero or one, pPrNode stays null and the layout fault below is
            // always added. The opened footer must hold at least one w:pPr, and the first one must
            // contain w:jc center.
            if (footerXMLFiles.Length > 1)
            {
                footerNode = TORSALIONodeHelper.getNode(footerXMLFiles[0], "w:ftr");
                List<TORSALIONode> pPrNodes = TORSALIONodeHelper.SearchNodesByName(footerNode, "w:pPr");
                pPrNode = TORSALIONodeHelper.SearchNodeByAttrVal(pPrNodes[0], "w:jc", "w:val", "center");
            }
            TORSALIOAttribute rFontNode = TORSALIONodeHelper.SearchAttrByAttrName(footerNode, "w:rFonts", "w:ascii");
            TORSALIONode rFontTnr = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:rFonts", "w:ascii", "Times New Roman");
            // The size test wants w:sz 28 half-points somewhere in that footer.
            TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(footerNode, "w:sz", "w:val", "28");
            // Passes only if the first paragraph is centred, no w:ascii font other than Times New
            // Roman is set, and the size is 28 half-points (14 pt).
            if (!(pPrNode != null && (rFontNode == null || rFontTnr != null) && szNode != null))
            {
                result.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks the page header in two parts, each able to add a -10 entry: a centred header
        /// paragraph holding text, then fonts and size in header1.xml. The first part starts from
        /// the node SearchHeaderNode returns for "w:jc"; a null result fails that part at once.
        /// </summary>
        private static List<ResultInfo> a08c0105(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            string rootID = "";
            rootID = TORSALIONodeHelper.DocFileName;
            // 暫存路徑
            BufferManager bfrMgr = new BufferManager();
            TORSALIONode nextNode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (nextNode == null)
            {
                result.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
            }
            else
            {
                // Centring is tested on the found node's direct parent, and the w:p enclosing the
                // node must have text; either miss adds the same message as a null search result.
                TORSALIONode szParentNode = nextNode.ParentNode;
                TORSALIONode szParentNode_1 = TORSALIONodeHelper.SearchNodeByAttrVal(szParentNode, "w:jc", "w:val", "center");
                TORSALIONode jcParentNode = TORSALIONodeHelper.SearchParentNodeByName(nextNode, "w:p");
                // The enclosing paragraph must hold some text.
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(nextNode, "w:p"))) || szParentNode_1 == null)
                {
                    result.Add(new ResultInfo("未在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」", -10));
                }
            }
            // Only header1.xml is read, even when other header parts exist. It must set 標楷體 for
            // East Asian text and w:sz 28 half-points (14 pt), and must set no w:hAnsi font, so
            // Latin text keeps its inherited font instead of being matched by the name Times New
            // Roman. A missing header1.xml gives the same fault.
            string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
            string[] headers = Directory.GetFiles(extTo + "word", "header1.xml");
            if(headers.Length >= 1)
            {
                TORSALIONode headerNode = TORSALIONodeHelper.getNode(headers[0], "w:hdr");
                TORSALIONode rAstNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute rHAstAttr = TORSALIONodeHelper.SearchAttrByAttrName(headerNode, "w:rFonts", "w:hAnsi");
                TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByAttrVal(headerNode, "w:sz", "w:val", "28");
                if (!(rAstNode != null && rHAstAttr == null && szNode != null))
                {
                    result.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
                }
            }
            else
            {
                result.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Times New Roman」字型，字體大小則設為 14 點", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks the two figure captions, but only in documents of at least 60 paragraphs; shorter
        /// ones get one combined -10 entry. In longer ones the caption text and the caption
        /// formatting are judged separately, so one call can add both a -10 and a -20 entry.
        /// </summary>
        private static List<ResultInfo> a08c0106(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            string rootID = "";
            rootID = TORSALIONodeHelper.DocFileName;
            // 暫存路徑
            BufferManager bfrMgr = new BufferManager();
            List<TORSALIONode> P_Nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            if (P_Nodes.Count >= 60) 
            {
                int satisfiedTextCnt = 0;
                // Reads P_Nodes[i-1], so the indices covered run from 49 to Count-2. Each
                // paragraph counts at most once, for whichever caption it holds; exactly two hits
                // pass, so a missing caption (count 1) and a caption pasted twice (count 3) both
                // fail.
                for (int i = 50;  i < P_Nodes.Count; i++)
                {
                    string nodeText = TORSALIONodeHelper.getNodeText(P_Nodes[i-1]);
                    if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        satisfiedTextCnt++;
                    }
                    else if (nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        satisfiedTextCnt++;
                    }
                }
                if (satisfiedTextCnt != 2)
                {
                    result.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10));
                }
                string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
                string[] files = Directory.GetFiles(extTo + "word", "styles.xml");
                TORSALIONode stylesXMLRoot = TORSALIONodeHelper.getNode(files[0], "w:styles");
                // Style "a4" is found by id; the later tests ask whether it sets 標楷體, italics
                // (w:i) or any size (w:sz).
                TORSALIONode style = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "a4");
                TORSALIONode rAstNode = TORSALIONodeHelper.SearchNodeByAttrVal(style, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode rIAstNode = TORSALIONodeHelper.SearchNodeByName(style, "w:i");
                TORSALIONode szNode = TORSALIONodeHelper.SearchNodeByName(style, "w:sz");
                TORSALIONode projTORSALIOPicNode = null;
                TORSALIONode projiTORSALIOPicNode = null;
                TORSALIONode projszTORSALIOPicNode = null;
                TORSALIONode tpplccTORSALIOPicNode = null;
                TORSALIONode tpplccTORSALIOPipiNode = null;
                TORSALIONode tpplccIhtTORSALIOPicNode = null;
                if (P_Nodes.Count >= 60)
                {
                    // This scan starts at index 50 and keeps values from the last run of each
                    // caption paragraph. A caption paragraph without any w:r would make
                    // rNodes[nodeCount - 1] throw. If a caption occurs twice, the later paragraph
                    // overwrites the earlier values.
                    for (int i = 50; i < P_Nodes.Count; i++)
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(P_Nodes[i]);
                        if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
                        {
                            List<TORSALIONode> rNodes = TORSALIONodeHelper.SearchNodesByName(P_Nodes[i], "w:r");
                            int nodeCount = rNodes.Count;
                            projTORSALIOPicNode = TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[nodeCount - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            projszTORSALIOPicNode = TORSALIONodeHelper.SearchNodeByName(rNodes[nodeCount - 1], "w:sz");
                        }
                        else if(nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                        {
                            List<TORSALIONode> rNodes = TORSALIONodeHelper.SearchNodesByName(P_Nodes[i], "w:r");
                            int nodeCount = rNodes.Count;
                            tpplccTORSALIOPicNode = TORSALIONodeHelper.SearchNodeByAttrVal(rNodes[nodeCount - 1], "w:rFonts", "w:eastAsia", "標楷體");
                            tpplccTORSALIOPipiNode = TORSALIONodeHelper.SearchNodeByName(rNodes[nodeCount - 1], "w:i");
                            tpplccIhtTORSALIOPicNode = TORSALIONodeHelper.SearchNodeByName(rNodes[nodeCount - 1], "w:sz");
                        }
                    }
                }
                // checkTypeCore counts three kinds of miss, and any count adds the -20 entry: no
                // 標楷體 in the style while either caption's last run also lacks it; italics in the
                // style while the last run found for the second caption also has w:i; and any w:sz
                // in the style or on either last run. Example: style a4 with w:sz val 20 and
                // nothing else wrong gives checkTypeCore 1 and the entry.
                int checkTypeCore = 0;
                if(rAstNode == null)
                {
                    if(projTORSALIOPicNode == null || tpplccTORSALIOPicNode == null)
                    {
                        checkTypeCore++;
                    }
                }
                if(rIAstNode != null)
                {
                    if(projiTORSALIOPicNode != null || tpplccTORSALIOPipiNode != null)
                    {
                        checkTypeCore++;
                    }
                }
                if(szNode != null || projszTORSALIOPicNode != null || tpplccIhtTORSALIOPicNode != null)
                {
                    checkTypeCore++;
                }

                if(checkTypeCore != 0)
                {
                    result.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -20));
                }

            }
            else
            {
                result.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks the contents page and list of figures in five stages that can each add a -10
        /// entry: effects and fonts on the word "ranking", completeness of the entries, fonts of
        /// the toc styles and entries, first-level layout, and second-level and figure-list layout.
        /// It works over every w:r run, every w:p paragraph (fetched twice) and the styles.xml
        /// root. Fixed indexes up to paragraph 25 mean the document needs at least 26 paragraphs.
        /// </summary>
        private static List<ResultInfo> a08c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool checkRanking = false;
            // Finds the first run from index 120 whose text contains "ranking" and records only
            // whether that run sets any w:rFonts.
            for (int i = 120; i < Nodes.Count; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(Nodes[i]);
                if (nodeText.Contains("ranking"))
                {
                    if(TORSALIONodeHelper.SearchNodeByName(Nodes[i], "w:rFonts") != null)
                    {
                        checkRanking = true;
                    }
                    break;
                }
            }

            int strCore = 0;
                // Indexes the runs from 120 through 299, stopping early at the last w:r run.
                // Text in upper case, "PECTRUM" or "RANKING",
                // means caps were applied and counts as one fault.
                for(int i = 120; i < 300 && i < Nodes.Count; i++)
                {
                    string nodeText = TORSALIONodeHelper.getNodeText(Nodes[i]);
                    if (nodeText.Contains("PECTRUM") || nodeText.Contains("RANKING"))
                    {
                    strCore++;
            	        break;
                    }
                    // Both loops start at run 120 and stop at the first run containing "ranking",
                    // so when this branch is reached it is on the run the first loop inspected,
                    // and checkRanking true means ropNodes has an element to read.
                    if (nodeText.Contains("ranking"))
                    {
                        List<TORSALIONode> ropNodes = TORSALIONodeHelper.SearchNodesByName(Nodes[i], "w:rFonts");
                        List<TORSALIONode> capsNodes = TORSALIONodeHelper.SearchNodesByName(Nodes[i], "w:caps");
                        List<TORSALIONode> smallCapsNodes = TORSALIONodeHelper.SearchNodesByName(Nodes[i], "w:smallCaps");
                        if (checkRanking)
                        {
                        int temGetIt = 0;
                        // temGetIt is 1 when the run's first w:rFonts has exactly two attributes,
                        // the first of them w:ascii. Together with any caps or smallCaps element
                        // it sends the run into the branch that demands an explicit w:val "0", the
                        // value that switches the effect off; without it the run is a fault.
                        if (ropNodes != null) if (ropNodes[0].attributes.Count == 2 && ropNodes[0].attributes[0].name == "w:ascii") temGetIt++;
                        if (capsNodes.Count > 0 || smallCapsNodes.Count > 0 || temGetIt != 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                // Fonts pass when the first w:rFonts has exactly two attributes
                                // with eastAsia 標楷體 and cs Times New Roman, or failing that when
                                // ascii is Times New Roman; otherwise strCore rises.
                                if (ropNodes[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {

                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null) { strCore++; }
                                }
                            }
                            else strCore++;
                        }
                        else
                        {
                            // Example: a run with rFonts eastAsia="標楷體" cs="Times New Roman" and
                            // no caps gives temGetIt 0, takes this branch and passes.
                            if (ropNodes[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:eastAsia", "標楷體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {

                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:rFonts", "w:ascii", "Times New Roman") == null) { strCore++; }
                            }
                         }
                        }
                        else
                        {
                            // When the run sets no w:rFonts only effects are judged: a w:caps or
                            // w:smallCaps not switched off with w:val "0" is a fault, and having
                            // neither passes.
                            if(capsNodes.Count>0 || smallCapsNodes.Count > 0)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:caps", "w:val", "0") != null || TORSALIONodeHelper.SearchNodeByAttrVal(Nodes[i], "w:smallCaps", "w:val", "0") != null)
                                {}
                                else strCore++;
                            }
                        }
                   	// The loop ends after the first "ranking" run whatever the outcome, so later
                   	// runs are never checked.
                   	break;
                }
            }
            if (strCore != 0)
            {
                result.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10));
            }
            int pTargetStr = 0;
            int realPTargetStr = 0;
            // Walks runs from the first until one contains "規劃", counting runs holding "前言" in
            // pTargetStr and runs holding "熱門" in realPTargetStr; runs after that stop point never
            // count, and a run holding both words counts only for "前言".
            for (int i = 0; i < Nodes.Count; i++)
            {
                string nodeText = TORSALIONodeHelper.getNodeText(Nodes[i]);
                if (nodeText.Contains("規劃"))
                {
                    break;
                }
                else if(nodeText.Contains("前言"))
                {
                    pTargetStr++;
                }
                else if (nodeText.Contains("熱門"))
                {
                    realPTargetStr++;
                }
            }
            // Two "前言" runs and at least one "熱門" run pass. Example: one "前言" run and no "熱門" run
            // fails both tests and gets the combined message; two "前言" runs and none for "熱門" get
            // only the list-of-figures message.
            if (pTargetStr < 2 && realPTargetStr < 1)
            {
                result.Add(new ResultInfo("目錄及圖目錄未製作完整", -10));
            }
            else if (pTargetStr < 2)
            {
                result.Add(new ResultInfo("目錄未製作完整", -10));
            }
            else if (realPTargetStr < 1)
            {
                result.Add(new ResultInfo("圖目錄未製作完整", -10));
            }

            string rootID = "";
            rootID = TORSALIONodeHelper.DocFileName;
            // 暫存路徑
            BufferManager bfrMgr = new BufferManager();
            string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
            // The same extraction folder rule as the other steps applies; styles.xml must exist
            // under word.
            string[] files = Directory.GetFiles(extTo + "word", "styles.xml");
            TORSALIONode stylesXMLRoot = TORSALIONodeHelper.getNode(files[0], "w:styles");


            int tagReturnValue = 0;
            int tagReturnValue2 = 0;
            int tagReturnValue3 = 0;
            int tagReturnValue4 = 0;
            // Each TOC style is found through its w:name value, and its parent w:style must set
            // 標楷體 for East Asian text and set no w:ascii font; a missing style counts as a miss.
            // These flags only mark the style; they become a fault further down only when the
            // entries also lack the fonts.
            TORSALIONode tocOneType = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "toc 1");
            if(tocOneType != null)
            {
                // The search is repeated to take ParentNode, so the w:rFonts lookups cover the
                // whole style rather than just the name element.
                tocOneType = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode szOneParentTypeRF = TORSALIONodeHelper.SearchNodeByAttrVal(tocOneType, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute szOneParentTypeRFAscii = TORSALIONodeHelper.SearchAttrByAttrName(tocOneType, "w:rFonts", "w:ascii");
                if (szOneParentTypeRF == null || szOneParentTypeRFAscii != null)
                {
                    tagReturnValue2++;
                }
            }
            else
            {
                tagReturnValue2++;
            }
        
            TORSALIONode tocTwoType = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "toc 2");
            if (tocTwoType != null)
            {
                tocTwoType = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode tocTwoSzRF = TORSALIONodeHelper.SearchNodeByAttrVal(tocTwoType, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute tocTwoSzRFTyAscii = TORSALIONodeHelper.SearchAttrByAttrName(tocTwoType, "w:rFonts", "w:ascii");
                if (tocTwoSzRF == null || tocTwoSzRFTyAscii != null)
                {
                    tagReturnValue3++;
                }
            }
            else
            {
                tagReturnValue3++;
            }

            // Style "af1" gets the same font test but is found by id instead of by name; it pairs
            // with the list-of-figures entries.
            TORSALIONode styleTypeAF1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "af1");
            TORSALIONode sztyRFEastAsianWith = TORSALIONodeHelper.SearchNodeByAttrVal(styleTypeAF1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute sztyRFAscii = TORSALIONodeHelper.SearchAttrByAttrName(styleTypeAF1, "w:rFonts", "w:ascii");
            if (sztyRFEastAsianWith == null || sztyRFAscii != null)
            {
                tagReturnValue4++;
            }
            int fontTagRTValue3 = 0;
            int fontTagRTValue4 = 0;
            int fontTagRTValue5 = 0;
            List<TORSALIONode> realStrTargetNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int[] tmpOfpure1Ds = { 5, 8, 11,12,13,14,15,16,17,18,19 };
            // Direct formatting on the first-level entries: any paragraph here holding "壹、前言" or
            // "貳、直接序列及跳頻" must carry both eastAsia 標楷體 and cs Times New Roman, each miss adding
            // one to fontTagRTValue3.
            for (int i = 3; i < 20; i++)
            {
                string tagReturn = TORSALIONodeHelper.getNodeText(realStrTargetNodes[i]);

                if (tagReturn.Contains("壹、前言"))
                {
                    // The font is checked on the paragraph that holds the heading text, at
                    // realStrTargetNodes[i]. The loop reads indices 3 through 19.
                    TORSALIONode szfirstWithrFEastAsianType = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szfirstWithrFCSType = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (szfirstWithrFEastAsianType == null || szfirstWithrFCSType == null)
                    {
                        fontTagRTValue3++;
                    }
                }
                else if (tagReturn.Contains("貳、直接序列及跳頻"))
                {
                    TORSALIONode szfirstWithrFEastAsianTagA = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szfirstWithrFCSTagB = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (szfirstWithrFEastAsianTagA == null || szfirstWithrFCSTagB == null)
                    {
                        fontTagRTValue3++;
                    }
                }
            }
            int[] convertNum = { 6, 7, 9, 10 };
            // Same test for the second-level entries "一、網路資金" and "二、電子商務" over paragraphs 3 to
            // 19, with misses in fontTagRTValue4.
            for (int i = 3; i < 20; i++)
            {
                string tmpOfStr = TORSALIONodeHelper.getNodeText(realStrTargetNodes[i]);
                if (tmpOfStr.Contains("一、網路資金"))
                {
                    TORSALIONode szsecondWithrFEastAsianThree = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szsecondWithrFCSThree = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (szsecondWithrFEastAsianThree == null || szsecondWithrFCSThree == null)
                    {
                        fontTagRTValue4++;
                    }
                }
                else if(tmpOfStr.Contains("二、電子商務"))
                {
                    TORSALIONode szsecondWithrFEastAsianFour = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode szsecondWithrFCSFour = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (szsecondWithrFEastAsianFour == null || szsecondWithrFCSFour == null)
                    {
                        fontTagRTValue4++;
                    }
                }
            }
            // List-of-figures entries are sought in paragraphs 20 to 25 inclusive, and their text
            // must include the caption followed by "3"; only 標楷體 for East Asian text is required,
            // with misses in fontTagRTValue5.
            for (int i = 20; i <= 25; i++)
            {
                string tmpOfStr = TORSALIONodeHelper.getNodeText(realStrTargetNodes[i]);
                if (tmpOfStr.Contains("圖 1：IEEE Spectrum ranking [1]3"))
                {
                    TORSALIONode perNodes = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (perNodes == null)
                    {
                        fontTagRTValue5++;
                    }
                }
                else if (tmpOfStr.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
                {
                    TORSALIONode realNodes = TORSALIONodeHelper.SearchNodeByAttrVal(realStrTargetNodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (realNodes == null)
                    {
                        fontTagRTValue5++;
                    }
                }
            }
            int returnValue = 0;
            // Counts paragraphs 1 to 24 whose text contains "目錄"; exactly two are needed for the
            // same-page message to be avoided.
            for(int i = 1; i < 25;i++)
            {
                string tmpFont = TORSALIONodeHelper.getNodeText(realStrTargetNodes[i]);
                if (tmpFont.Contains("目錄"))
                {
                    returnValue++;
                }
                else if(tmpFont.Contains("圖目錄"))
                {
                    returnValue++;
                }
            }
            // A level counts against tagReturnValue only when its style and its entries both miss.
            // Example: toc 1 without 標楷體 sets tagReturnValue2 to 1, but if both first-level
            // entries carry 標楷體 and cs Times New Roman then fontTagRTValue3 is 0 and nothing is
            // added. The toc 2 and af1 pairs below work the same way.
            if(tagReturnValue2 != 0)
            {
                if(fontTagRTValue3 != 0)
                {
                    tagReturnValue++;
                }
            }
            if (tagReturnValue3 != 0)
            {
                if (fontTagRTValue4 != 0)
                {
                    tagReturnValue++;
                }
            }
            if (tagReturnValue4 != 0)
            {
                if (fontTagRTValue5 != 0)
                {
                    tagReturnValue++;
                }
            }
            // The first-level and second-level checks below run whether or not this message is
            // added.
            if (tagReturnValue != 0 || returnValue != 2)
            {
                result.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10));
            }
            int tagReturnValue5 = 0;
            List<TORSALIONode> pNodeTargetPNode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool isGettingIt1 = false;
            bool isGettingIt2 = false;
            // Looks for both first-level headings anywhere in the document, stopping once both are
            // seen; either one missing is a fault for this level.
            for (int i = 0; i < pNodeTargetPNode.Count; i++)
            {
                if (isGettingIt1 && isGettingIt2) break;
                string tmpOfNode = TORSALIONodeHelper.getNodeText(pNodeTargetPNode[i]);
                
                if (tmpOfNode.Contains("壹、前言"))
                {
                    isGettingIt1 = true;
                }
                else if (tmpOfNode.Contains("貳、直接序列及跳頻"))
                {
                    isGettingIt2 = true;
                }
            }
            // Style id "13" must set w:sz 32 half-points (16 pt); failing that, paragraphs 4 and 7
            // must both carry w:sz 32 directly. Example: no size in style 13 and size 32 only on
            // paragraph 4 adds one to tagReturnValue5.
            TORSALIONode styleTypeToc1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "13");
            TORSALIONode sztyRFEastAsianWithToc1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleTypeToc1, "w:sz", "w:val", "32");
            TORSALIONode cneValOfPT4ToCone = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[4], "w:sz", "w:val", "32");
            TORSALIONode cneValOfPT2ToCone = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[7], "w:sz", "w:val", "32");

            if (sztyRFEastAsianWithToc1 == null)
            {
                if(cneValOfPT4ToCone == null || cneValOfPT2ToCone == null)
                {
                    tagReturnValue5++;
                }
            }
            if( !(isGettingIt1 && isGettingIt2)) { tagReturnValue5++; }
            if(tagReturnValue5 != 0)
            {
                result.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10));
            }
            int tagReturnValue6 = 0;
            // Style id "23" must indent with w:left 640, which in twentieths of a point is 640 /
            // 20 = 32 pt, the indent the message names.
            TORSALIONode styleTypeToc23 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "23");
            TORSALIONode sztyIndTypewithLt = TORSALIONodeHelper.SearchNodeByAttrVal(styleTypeToc23, "w:ind", "w:left", "640");
            if (sztyIndTypewithLt == null)
            {
                tagReturnValue6++;
            }
            bool isGettingIt3 = false;
            bool isGettingIt4 = false;
            bool isGettingIt5 = false;
            // All three second-level headings must appear somewhere; the scan stops as soon as all
            // three are seen.
            for (int i = 0; i < pNodeTargetPNode.Count; i++)
            {
                if (isGettingIt3 && isGettingIt4 && isGettingIt5) break;
                string tmpOfNode = TORSALIONodeHelper.getNodeText(pNodeTargetPNode[i]);
                if (tmpOfNode.Contains("一、網路資金"))
                {
                    isGettingIt3 = true;
                }
                else if (tmpOfNode.Contains("二、電子商務"))
                {
                    isGettingIt4 = true;
                }
                else if (tmpOfNode.Contains("一、網路實體層"))
                {
                    isGettingIt5 = true;
                }
            }
            if ((!(isGettingIt3 && isGettingIt4)) || !isGettingIt5) 
            {
                tagReturnValue6++;
            }
            // Size 28 half-points (14 pt) must be on style 23 or directly on both paragraphs 5 and
            // 6.
            TORSALIONode toc23SzRTTargetONT0 = TORSALIONodeHelper.SearchNodeByAttrVal(styleTypeToc23, "w:sz", "w:val", "28");
            TORSALIONode toc4SzRTTargetONT1 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[5], "w:sz", "w:val", "28");
            TORSALIONode toc5SzRTTargetONT2 = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[6], "w:sz", "w:val", "28");
            if (toc23SzRTTargetONT0 == null)
            {
                if( toc4SzRTTargetONT1 == null || toc5SzRTTargetONT2 == null)
                {
                    tagReturnValue6++;
                }
            }
            bool isGettingIt6 = false;
            bool isGettingIt7 = false;
            // Only paragraphs 21 and 22 are read; they must hold "圖 1：" and "圖 2：", in either
            // order.
            for(int i = 21; i < 23; i++)
            {
                if (isGettingIt6 && isGettingIt7) break;
                string tmpOfNode = TORSALIONodeHelper.getNodeText(pNodeTargetPNode[i]);
                if (tmpOfNode.Contains("圖 1："))
                {
                    isGettingIt6 = true;
                }
                else if (tmpOfNode.Contains("圖 2："))
                {
                    isGettingIt7 = true;
                }
            }
            if (!isGettingIt6 || !isGettingIt7)
            {
                tagReturnValue6++;
            }
            TORSALIONode styleTypeAf = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "af1");
            TORSALIONode szOfSameELementTypeAf = TORSALIONodeHelper.SearchNodeByAttrVal(styleTypeAf, "w:sz", "w:val", "24");
            TORSALIONode szOfIt0Af = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[21], "w:sz", "w:val", "24");
            TORSALIONode szOfIt1Af = TORSALIONodeHelper.SearchNodeByAttrVal(pNodeTargetPNode[22], "w:sz", "w:val", "24");
            // Paragraphs 21 and 22 must each carry size 24 half-points (12 pt) when the style
            // "af1" lacks it.
            if (szOfSameELementTypeAf == null)
            {
                if( szOfIt0Af == null || szOfIt1Af == null)
                {
                    tagReturnValue6++;
                }
            }
            // Every miss in the second-level and figure-list tests feeds the one counter, so
            // several misses still give a single -10 entry.
            if (tagReturnValue6 != 0)
            {
                result.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10));
            }
            return result;
        }

        /// <summary>
        /// Checks that the body text is unchanged and correctly formatted. A missing body
        /// paragraph, and style-level font or size misses that the paragraphs do not make up for,
        /// share one -10 message. Afterwards the results of forty-two checkParagraphFont calls, two
        /// for each of 21 paragraph texts, are appended.
        /// </summary>
        private static List<ResultInfo> a08c0108(TORSALIONode rootNode)
        {
            string rootID = "";
            rootID = TORSALIONodeHelper.DocFileName;
            // 暫存路徑
            BufferManager bfrMgr = new BufferManager();
            List<TORSALIONode> pNode_Nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            List<ResultInfo> result = new List<ResultInfo>();
            int keyTImesOfOriginal = 0;
            // SearchSubTitle gets each of 22 body texts in full; one null among them sets
            // keyTImesOfOriginal to 1, and further misses do not raise it.
            TORSALIONode subtitle1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。" });
            TORSALIONode subtitle2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。"});
            TORSALIONode subtitle3 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。"});
            TORSALIONode subtitle4 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。"});
            TORSALIONode subtitle5 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode subtitle6 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode subtitle7 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode subtitle8 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode subtitle9 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            TORSALIONode subtitle10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "防火牆可分為：" });
            TORSALIONode subtitle11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆。" });
            TORSALIONode subtitle12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode subtitle13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "電路層過濾式防火牆。" });
            TORSALIONode subtitle14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異："});
            TORSALIONode subtitle15 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "用戶端與頭端同步的方式" });
            TORSALIONode subtitle16 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode subtitle17 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "碰撞解決的方式不同。" });
            TORSALIONode subtitle18 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。" });
            TORSALIONode subtitle19 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode subtitle20 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode subtitle21 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。" });
            TORSALIONode subtitle22 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });
            if (!(subtitle1 != null && subtitle2 != null && subtitle3 != null && subtitle4 != null && subtitle5 != null && subtitle6 != null && subtitle7 != null && subtitle8 != null && subtitle9 != null && subtitle10 != null && subtitle11 != null && subtitle12 != null && subtitle13 != null && subtitle14 != null && subtitle15 != null && subtitle16 != null && subtitle17 != null && subtitle18 != null && subtitle19 != null && subtitle20 != null && subtitle21 != null && subtitle22 != null))
            {
                keyTImesOfOriginal++;
            }
            string extTo = bfrMgr.getModuleTmpDirectory() + DataCryptor.getMD5(rootID) + "\\";
            string[] files = Directory.GetFiles(extTo + "word", "styles.xml");
            // The same extraction folder rule as the other steps applies; styles.xml must exist
            // under word.
            TORSALIONode stylesXMLRoot = TORSALIONodeHelper.getNode(files[0], "w:styles");
            int tagReturnValue = 0;
            int tagReturnValue2 = 0;
            // A styles.xml with no "heading 1" name leaves the style null, and the same applies
            // to "heading 2" below.
            TORSALIONode styleLanguageHeading1 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "heading 1")?.ParentNode;
            // Heading 1 must set 標楷體 and w:sz 32 half-points (16 pt); heading 2 wants 標楷體 and size
            // 28 (14 pt), and the PreformattedText style, found by id, wants 細明體 and size 20 (10
            // pt). Each style miss adds one to tagReturnValue2.
            TORSALIONode sanguageValRPH = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguageHeading1, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode styleJVSTHea1 = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguageHeading1, "w:sz", "w:val", "32");
            if (sanguageValRPH == null || styleJVSTHea1 == null)
            {
                tagReturnValue2++;
            }
            TORSALIONode styleLanguageHeading2 = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:name", "w:val", "heading 2")?.ParentNode;
            TORSALIONode sanguageValHeadingRPH = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguageHeading2, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode styleOldeValHeadingH2 = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguageHeading2, "w:sz", "w:val", "28");
            if (sanguageValHeadingRPH == null || styleOldeValHeadingH2 == null)
            {
                tagReturnValue2++;
            }
            TORSALIONode styleLanguagePreformattedText = TORSALIONodeHelper.SearchNodeByAttrVal(stylesXMLRoot, "w:style", "w:styleId", "PreformattedText");
            TORSALIONode sanguageValPreText = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguagePreformattedText, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode styleOldValPreText = TORSALIONodeHelper.SearchNodeByAttrVal(styleLanguagePreformattedText, "w:sz", "w:val", "20");
            if (sanguageValPreText == null || styleOldValPreText == null)
            {
                tagReturnValue2++;
            }
            int tagReturn = 0;
            // Indexing paragraph 24 here means the document needs at least 25 paragraphs.
            TORSALIONode styleNodeH3 = TORSALIONodeHelper.SearchNodeByAttrVal(pNode_Nodes[24], "w:rFonts", "w:eastAsia", "微軟正黑體");
            // From paragraph 24 onward, paragraphs whose text contains one of the listed headings
            // or the opening words of a listed body paragraph must carry eastAsia 標楷體 directly;
            // each miss adds one to tagReturn. A paragraph matches at most one group, tested in
            // the order written.
            for(int i = 24; i < pNode_Nodes.Count; i++)
            {
                string tmpString = TORSALIONodeHelper.getNodeText(pNode_Nodes[i]);
                if(tmpString.Contains("壹、前言") || tmpString.Contains("貳、直接序列及跳頻") || tmpString.Contains("参、無線網路") || tmpString.Contains("肆、瀏覽器的Cookie")|| tmpString.Contains("伍、防火牆") || tmpString.Contains("陸、IEEE 802.14與MCNS") || tmpString.Contains("柒、寬頻服務需求") || tmpString.Contains("捌、電信服務性質"))
                {
                    TORSALIONode setRF3EastAsiaLanguageId3 = TORSALIONodeHelper.SearchNodeByAttrVal(pNode_Nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (setRF3EastAsiaLanguageId3 == null) tagReturn++;
                }
                else if (tmpString.Contains("一、網路資金") || tmpString.Contains("二、電子商務") || tmpString.Contains("一、網路實體層") || tmpString.Contains("二、ADSL網路"))
                {
                    TORSALIONode setRF4EastAsiaLanguageId4 = TORSALIONodeHelper.SearchNodeByAttrVal(pNode_Nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (setRF4EastAsiaLanguageId4 == null) tagReturn++;
                }
                else if (tmpString.Contains("網路的規劃") || tmpString.Contains("今天國內") || tmpString.Contains("對企業內負責") || tmpString.Contains("直接序列") || tmpString.Contains("如果你知道") || tmpString.Contains("在現今的各種") || tmpString.Contains("雖然"))
                {
                    TORSALIONode setRF5EastAsianLanguageId5 = TORSALIONodeHelper.SearchNodeByAttrVal(pNode_Nodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (setRF5EastAsianLanguageId5 == null) tagReturn++;
                }
                
            }
            // Style misses are forgiven when every listed paragraph carries 標楷體 itself. Example:
            // heading 2 without size 28 gives tagReturnValue2 1, and with tagReturn 0 it is reset
            // to 0; with tagReturn above 0 any number of style misses becomes 1.
            if(tagReturnValue2 != 0)
            {
                if(tagReturn != 0)
                {
                    tagReturnValue2 = 1;
                }
                else
                {
                    tagReturnValue2 = 0;
                }
            }
            if (keyTImesOfOriginal != 0 || tagReturnValue2 != 0)
            {
                result.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10));
            }
            // Each call's return value is added as it is, so these lines always grow the list by
            // 42 entries; every paragraph is checked once for eastAsia 標楷體 and once for ascii
            // Times New Roman, with 12 passed as the size.
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。", "w:ascii", "Times New Roman", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12));
            result.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12));
            return result;
        }

        /// <summary>
        /// Makes no check: the step always returns one entry with value 0 whose message says the
        /// system did not actually print, so the question is not scored automatically.
        /// </summary>
        private static List<ResultInfo> a08c0109(TORSALIONode rootNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();

            result.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分",0));
            return result;
        }
    }
}
