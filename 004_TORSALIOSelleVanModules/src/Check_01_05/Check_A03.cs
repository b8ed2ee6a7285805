/*
 * Grades a word-processing document against a fixed set of layout and font requirements. The
 * document is held as a TORSALIONode tree of WordprocessingML elements such as w:p, w:r and
 * w:rFonts, and the result is a list of ResultInfo entries, each pairing a message with a score
 * that is zero or negative. Check lowercases the question ID and routes it to one private checker.
 * Several checkers also reopen word\styles.xml, header1.xml or footer*.xml from a temporary folder
 * named by the MD5 of TORSALIONodeHelper.DocFileName, so that extracted package must exist before
 * a check runs. Many checks rely on fixed paragraph or run positions and on exact sample texts.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using TORSALIO.SelleVan.Modules.Check_01_05;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// Holds no fields. Each call builds its own result list, and the document name comes from the
    /// static TORSALIONodeHelper.DocFileName, so checks can be called in any order.
    /// </summary>
    public class Check_A03
    {
        /// <summary>
        /// Compares the lowercased ID against the fixed keys "a03c01-02" through "a03c01-09", so
        /// "A03C01-05" and "a03c01-05" select the same checker. Every checker is given StartNode
        /// only. StepDetailQuestionID must not be null, because ToLower is called on it directly.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starting from an empty list means an unrecognised ID returns no entries rather than
            // null.
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "a03c01-02":
                    resultList = a03c0102(StartNode);
                    break;
                case "a03c01-03":
                    resultList = a03c0103(StartNode);
                    break;
                case "a03c01-04":
                    resultList = a03c0104(StartNode);
                    break;
                case "a03c01-05":
                    resultList = a03c0105(StartNode);
                    break;
                case "a03c01-06":
                    resultList = a03c0106(StartNode);
                    break;
                case "a03c01-07":
                    resultList = a03c0107(StartNode);
                    break;
                case "a03c01-08":
                    resultList = a03c0108(StartNode);
                    break;
                case "a03c01-09":
                    resultList = a03c0109(StartNode);
                    break;
            }
            return resultList;
        }
        private static List<ResultInfo> a03c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (mergeMain == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920303c.odt」", -20, ""));
            }
            else
            {
                TORSALIONode wvalnodeQery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || wvalnodeQery == null)
                {
                    resultList.Add(new ResultInfo("未使用資料檔案「920303c.odt」", -20, ""));
                }
                else
                {
                    TORSALIOAttribute sttAttr = wvalnodeQery.attributes.Find(wvalnodeQery.ByAttrName("w:val"));
                    if (sttAttr == null)
                    {
                        resultList.Add(new ResultInfo("未使用資料檔案「920303c.odt」", -20, ""));
                    }
                    else
                    {
                        string SQLtable = TORSALIONodeHelper.getSQLPart(sttAttr.value, "FROM");
                        FileInfo TableFileInfo = new FileInfo(SQLtable);
                        if (TableFileInfo.Name.ToUpper() != "920303c.odt".ToUpper())
                        {
                            resultList.Add(new ResultInfo("應使用資料檔案「920303c.odt」，實際：" + TableFileInfo.Name, -20, ""));
                        }
                    }
                }
            }
            return resultList;
        }
        /// <summary>
        /// Judges the cover page by paragraph count and rendered page breaks. With fewer than 60
        /// w:p nodes the document counts as too short and gets -10 with no further check. With 60
        /// or more, -20 applies only when no w:lastRenderedPageBreak exists anywhere under
        /// rootNode. Example: 45 paragraphs gives -10; 80 paragraphs with one rendered break gives
        /// nothing.
        /// </summary>
        private static List<ResultInfo> a03c0102(TORSALIONode rootNode)
        {
            //封面頁
            List<ResultInfo> resultList = new List<ResultInfo>();
            List<TORSALIONode> pnodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int paragraphCount = pnodes.Count;
            // The threshold is inclusive, so exactly 60 paragraphs takes the page-break branch.
            if (pnodes.Count >= 60)
            {
                List<TORSALIONode> ChangePage = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
                // SearchNodesByName returns a list, so an empty result means no rendered page
                // break.
                if (ChangePage == null || ChangePage.Count == 0)
                {
                    resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -20, ""));
                }
            }
            else
            {
                resultList.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
            }
            return resultList;
        }
        /// <summary>
        /// Looks for the two contents headings and checks how they are formatted. Each paragraph
        /// after the first whose text contains 目錄 raises indexTitle. A heading with at least one of
        /// center alignment, 標楷體 as East Asian font, or w:sz 32 (16 pt, since w:sz is in
        /// half-points) raises wpvalnodeCenter. The check passes only with exactly two headings and
        /// two formatted ones. A single formatted heading can be made up for by the af1 style in
        /// styles.xml.
        /// </summary>
        private static List<ResultInfo> a03c0103(TORSALIONode rootNode)
        {
            //目錄頁
            List<ResultInfo> resultList = new List<ResultInfo>();
            List<TORSALIONode> pnodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int wpvalnodeCenter = 0;
            int indexTitle = 0;
            // Starting at 1 skips the first paragraph, so a 目錄 text there is never counted.
            for (int i = 1; i < pnodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(pnodes[i]);
                // A heading reading 圖目錄 also contains 目錄, so both contents headings are matched by
                // this branch.
                if (text.Contains("目錄"))
                {
                    indexTitle++;
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:jc", "w:val", "center");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r3wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:sz", "w:val", "32");
                    // One of the three properties is enough; a heading does not need all of them
                    // to count as formatted.
                    if (r1wvalnode != null || r2wvalnode != null || r3wvalnode != null)
                    {
                        wpvalnodeCenter++;
                    }
                }
                else if (text.Contains("圖目錄"))
                {
                    indexTitle++;
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:jc", "w:val", "center");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r3wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(pnodes[i], "w:sz", "w:val", "32");
                    if (r1wvalnode != null || r2wvalnode != null || r3wvalnode != null)
                    {
                        wpvalnodeCenter++;
                    }
                }
            }
            // The style fallback runs only in the near-miss case of two headings with exactly one
            // formatted. Example: both headings found but only 目錄 centred gives 1 and 2, so the
            // af1 style decides whether the count reaches 2.
            if (wpvalnodeCenter == 1 && indexTitle == 2)
            {
                string wordstylefeat = "";
                wordstylefeat = TORSALIONodeHelper.DocFileName;
                BufferManager BMM = new BufferManager();
                // The extracted package folder is keyed by the MD5 of the document file name, so a
                // different DocFileName points at a different folder.
                string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";
                // Directory.GetFiles returns an array whose first element is indexed directly, so
                // word\styles.xml is expected to exist in the extracted package.
                string[] stylexmls = Directory.GetFiles(TmpDir + "word", "styles.xml");
                TORSALIONode stsStyle = TORSALIONodeHelper.getNode(stylexmls[0], "w:styles");
                TORSALIONode rstylefeatNode = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "af1");
                TORSALIONode rstFeatBothNode = TORSALIONodeHelper.SearchNodeByAttrVal(rstylefeatNode, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute sttAttr = TORSALIONodeHelper.SearchAttrByAttrName(rstylefeatNode, "w:rFonts", "w:ascii");
                // The style counts as correct when it sets 標楷體 for East Asian text or sets no
                // w:ascii font at all; either condition lifts the count to 2.
                if (rstFeatBothNode != null || sttAttr == null)
                {
                    wpvalnodeCenter++;
                }
            }
            // Example: three paragraphs containing 目錄 make indexTitle 3, which fails even when
            // every heading is formatted.
            if (!(wpvalnodeCenter == 2 && indexTitle == 2))
            {
                resultList.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, ""));
            }
            return resultList;
        }
        /// <summary>
        /// Scores page numbering in four independent parts, each able to add its own -10. The parts
        /// are the number of footer parts, a lowerRoman page number format in the front matter, the
        /// page number format of the last child of rootNode, and the font, size and alignment in
        /// the first footer file. Footer files are read from the word folder of the extracted
        /// package, so the temporary directory has to exist for Directory.GetFiles.
        /// </summary>
        private static List<ResultInfo> a03c0104(TORSALIONode rootNode)
        {
            //頁碼
            string wordstylefeat = "";
            wordstylefeat = TORSALIONodeHelper.DocFileName;
            BufferManager BMM = new BufferManager();
            List<ResultInfo> resultList = new List<ResultInfo>();
            string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";
            // The footer*.xml pattern matches every footer part, such as footer1.xml and
            // footer2.xml. Directory.GetFiles does not guarantee the order of the returned names.
            string[] footerxmls = Directory.GetFiles(TmpDir + "word", "footer*.xml");
            //封面頁不加頁碼文字
            if (footerxmls.Length > 5)
            {
                resultList.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
            }
            //格式為半形小寫羅馬字
            TORSALIONode wnodeRoman = null;
            // In WordprocessingML, w:pgNumType sits in section properties, which a paragraph's
            // w:pPr carries at a section break. Searching paragraphs therefore finds a format set
            // on a front-matter section break.
            List<TORSALIONode> wnodeTexts = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            // The search starts at the 21st paragraph, skipping the cover. With 20 or fewer
            // paragraphs the loop never runs and the lowerRoman deduction applies. Only one match
            // is needed, so the loop breaks on the first.
            for (int i = 20; i < wnodeTexts.Count; i++)
            {
                wnodeRoman = TORSALIONodeHelper.SearchNodeByAttrVal(wnodeTexts[i], "w:pgNumType", "w:fmt", "lowerRoman");
                if (wnodeRoman != null)
                {
                    break;
                }
            }
            if (wnodeRoman == null)
            {
                resultList.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)", -10, ""));
            }
            //本文頁碼為阿拉伯數字
            // Fewer than 70 direct children under the root means the body is treated as
            // incomplete, and the Arabic-numbering deduction always applies.
            if (rootNode.subnodes.Count > 69)
            {
                // Only the last direct child of rootNode is examined for the body's page number
                // type.
                TORSALIONode rootnodetmp = rootNode.subnodes[rootNode.subnodes.Count - 1];
                TORSALIONode wnodeNumType = TORSALIONodeHelper.SearchNodeByName(rootnodetmp, "w:pgNumType");
                TORSALIOAttribute wattrNormal = TORSALIONodeHelper.SearchAttrByAttrName(rootnodetmp, "w:pgNumType", "w:fmt");
                // In WordprocessingML a missing w:fmt means decimal numbering, so any explicit
                // w:fmt, whatever its value, triggers the deduction.
                if (wattrNormal != null)
                {
                    resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
                }
            }
            else
            {
                resultList.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
            }
            //頁碼位置
            TORSALIONode pvalnodeRamain = null;
            TORSALIONode tNode = null;
            // Only the first footer file and the first paragraph properties inside it are checked
            // for right alignment. With no footer file, pvalnodeRamain stays null and the
            // font and size lookups below search from null.
            if (footerxmls.Length > 0)
            {
                // Only the first returned footer is parsed. wnodepPr[0] assumes that footer holds
                // at least one w:pPr.
                pvalnodeRamain = TORSALIONodeHelper.getNode(footerxmls[0], "w:ftr");
                List<TORSALIONode> wnodepPr = TORSALIONodeHelper.SearchNodesByName(pvalnodeRamain, "w:pPr");
                tNode = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepPr[0], "w:jc", "w:val", "right");
            }
            // Font and size may be found anywhere under the footer root: w:ascii Arial, and w:sz
            // 28, which is 14 pt in half-points.
            TORSALIONode wfArialnode = TORSALIONodeHelper.SearchNodeByAttrVal(pvalnodeRamain, "w:rFonts", "w:ascii", "Arial");
            TORSALIONode wszval = TORSALIONodeHelper.SearchNodeByAttrVal(pvalnodeRamain, "w:sz", "w:val", "28");
            // A w:footerReference of type first means a distinct first-page footer exists, and
            // only then is right alignment required in addition to font and size. Without one, a
            // footer that is not right-aligned but uses Arial at 14 pt still passes.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:footerReference", "w:type", "first") == null)//不存在有not firstpage 情況
            {
                if (wfArialnode == null || wszval == null)
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
                }
            }
            else
            {
                // Here all three are required, including the right-aligned w:jc taken from the
                // first footer's first w:pPr.
                if (tNode == null || wfArialnode == null || wszval == null)
                {
                    resultList.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
                }
            }
            return resultList;
        }
        /// <summary>
        /// Checks the header in two steps, each adding -10. The first requires some header
        /// paragraph to be right-aligned and to have text. The second requires header1.xml to carry
        /// 標楷體 for East Asian text, Arial for w:hAnsi, and size 28 half-points (14 pt).
        /// </summary>
        private static List<ResultInfo> a03c0105(TORSALIONode rootNode)
        { //頁首
            List<ResultInfo> resultList = new List<ResultInfo>();
            string wordstylefeat = "";
            wordstylefeat = TORSALIONodeHelper.DocFileName;
            BufferManager BMM = new BufferManager();
            string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";

            TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            if (r1wvalnode == null)
            {
                resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
            }
            else
            {
                // Looks under the parent of the found w:jc for a w:jc whose value is right. A w:jc
                // set to center or left leaves r2wvalnode null and gives the deduction.
                TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(r1wvalnode.ParentNode, "w:jc", "w:val", "right");
                TORSALIONode stTABB = TORSALIONodeHelper.SearchParentNodeByName(r1wvalnode, "w:p");
                // The enclosing w:p is found by walking up from the w:jc node. A null text for
                // that paragraph counts the same as missing alignment.
                if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(r1wvalnode, "w:p")) == null || r2wvalnode == null)
                {
                    resultList.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
                }
            }
            //字體格式
            string[] headerxmls = Directory.GetFiles(TmpDir + "word", "header1.xml");
            if (headerxmls.Length < 1)
            {
                resultList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));
            }
            else
            {
                TORSALIONode stHead = TORSALIONodeHelper.getNode(headerxmls[0], "w:hdr");
                TORSALIONode r1wvalnode1 = TORSALIONodeHelper.SearchNodeByAttrVal(stHead, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIONode r2wvalnode1 = TORSALIONodeHelper.SearchNodeByAttrVal(stHead, "w:rFonts", "w:hAnsi", "Arial");
                TORSALIONode sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stHead, "w:sz", "w:val", "28");

                // The three settings must each appear somewhere in the header, not necessarily on
                // the same run.
                if (r1wvalnode1 == null || r2wvalnode1 == null || sztAttr == null)
                {
                    resultList.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));
                }
            }
            return resultList;
        }
        /// <summary>
        /// Checks the figure captions in two parts, each adding one -10. The first checks caption
        /// numbering by the positions of the caption texts. The second checks caption formatting by
        /// comparing the caption style a4 in styles.xml with direct run formatting on the two
        /// caption paragraphs.
        /// </summary>
        private static List<ResultInfo> a03c0106(TORSALIONode rootNode)
        {
            //圖片
            List<ResultInfo> resultList = new List<ResultInfo>();
            string wordstylefeat = "";
            wordstylefeat = TORSALIONodeHelper.DocFileName;
            BufferManager BMM = new BufferManager();

            //圖片編號1~2

            List<TORSALIONode> wnodePs = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int indexPic = 0;
            // More than 31 paragraphs are required so that indices 15 to 29 exist. With fewer,
            // indexPic stays 0 and the numbering deduction applies.
            if (wnodePs.Count > 31)//有足夠的段落
            {
                // Only paragraphs 15 through 29 are searched, and each adds at most one, so
                // exactly two caption paragraphs in that window pass. Example: captions at 18 and
                // 27 give 2; a third matching paragraph gives 3 and fails.
                for (int i = 15; i < 30; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(wnodePs[i]);
                    // The pattern has a space after 圖 and a full-width colon, so a caption written
                    // with a half-width colon or without the space does not count.
                    if (text.Contains("圖 1："))
                    {
                        indexPic++;
                    }
                    else if (text.Contains("圖 2："))
                    {
                        indexPic++;
                    }
                }
            }
            if (indexPic != 2)
            {
                resultList.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, ""));
            }


            //標號格式
            string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";
            string[] stylexmls = Directory.GetFiles(TmpDir + "word", "styles.xml");
            TORSALIONode stsStyle = TORSALIONodeHelper.getNode(stylexmls[0], "w:styles");
            // The caption style is found by styleId a4. If it is absent, the three lookups below
            // search from null.
            TORSALIONode ra4stylenode = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "a4");
            TORSALIONode rstFeatNode = TORSALIONodeHelper.SearchNodeByAttrVal(ra4stylenode, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode wiNode = TORSALIONodeHelper.SearchNodeByName(ra4stylenode, "w:i");
            TORSALIONode wszNode = TORSALIONodeHelper.SearchNodeByName(ra4stylenode, "w:sz");
            TORSALIONode rstFeatCopyNode = null;
            TORSALIONode wiCopyNode = null;
            TORSALIONode wszCopyNode = null;
            TORSALIONode rBF = null;
            TORSALIONode wBFI = null;
            TORSALIONode wBFS = null;
            // Direct formatting is read from paragraph 50 onward, and only when there are at least
            // 69 paragraphs. The captions are matched there by their full text. Only the last run
            // of each caption paragraph is inspected, which assumes the paragraph has at least one
            // w:r.
            if (wnodePs.Count >= 69)
            {
                for (int i = 50; i < wnodePs.Count; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(wnodePs[i]);
                    if (text.Contains("圖 1：IEEE Spectrum ranking [1]"))
                    {
                        List<TORSALIONode> wrs = TORSALIONodeHelper.SearchNodesByName(wnodePs[i], "w:r");
                        int index = wrs.Count;
                        rstFeatCopyNode = TORSALIONodeHelper.SearchNodeByAttrVal(wrs[index - 1], "w:rFonts", "w:eastAsia", "標楷體");
                        wszCopyNode = TORSALIONodeHelper.SearchNodeByName(wrs[index - 1], "w:sz");
                    }
                    else if (text.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                    {
                        List<TORSALIONode> wrs = TORSALIONodeHelper.SearchNodesByName(wnodePs[i], "w:r");
                        int index = wrs.Count;
                        rBF = TORSALIONodeHelper.SearchNodeByAttrVal(wrs[index - 1], "w:rFonts", "w:eastAsia", "標楷體");
                        wBFI = TORSALIONodeHelper.SearchNodeByName(wrs[index - 1], "w:i");
                        wBFS = TORSALIONodeHelper.SearchNodeByName(wrs[index - 1], "w:sz");
                    }
                }
            }
            // indexs counts up to three problems. Font: the style lacks 標楷體 and at least one
            // caption's last run lacks it too. Italic: the style has w:i and the second caption's
            // last run also has w:i. Size: any w:sz on the style or on either last run. Example: a
            // style without 標楷體, a first caption run with it and a second without gives 1, and so
            // -10.
            int indexs = 0;
            if (rstFeatNode == null)
            {
                if (rstFeatCopyNode == null || rBF == null)
                {
                    indexs++;
                }
            }
            if (wiNode != null)
            {
                if (wiCopyNode != null || wBFI != null)
                {
                    indexs++;
                }
            }
            if (wszNode != null || wszCopyNode != null || wBFS != null)
            {
                indexs++;
            }
            if (indexs != 0)
            {
                resultList.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
            }
            return resultList;
        }
        /// <summary>
        /// Scores the table of contents in five parts, each adding one -10. They cover the
        /// capitalisation and font of the word ranking, the completeness of the entries, the fonts
        /// of the TOC styles and entries together with both titles on one page, the first-level
        /// entry names and size, and the second-level indent, names and sizes with the figure
        /// entries. Paragraph checks index fixed positions up to 29, so the document is expected to
        /// have at least 30 paragraphs.
        /// </summary>
        private static List<ResultInfo> a03c0107(TORSALIONode rootNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Runs are collected once and reused by the first two parts.
            List<TORSALIONode> rsn = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");
            bool TT = false;
            // The first pass finds the first run from index 120 whose text contains lowercase
            // ranking. TT records whether that run has its own w:rFonts. The pass stops at that
            // run whether or not fonts are present.
            for (int i = 120; i < rsn.Count; i++)
            {
                string txt = TORSALIONodeHelper.getNodeText(rsn[i]);
                if (txt.Contains("ranking"))
                {
                    if (TORSALIONodeHelper.SearchNodeByName(rsn[i], "w:rFonts") != null)
                    {
                        TT = true;
                    }
                    break;
                }
            }
            int rFret = 0;
            // The second pass covers runs 120 to 299 and stops at the first run that holds either
            // capitalised text or lowercase ranking. Capitalised text is a failure at once; a
            // lowercase run is then judged for caps effects and fonts. Running out of runs without
            // a hit adds nothing.
            for (int i = 120; i < 300 && i < rsn.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(rsn[i]);
                // Capital letters in the run text itself count as a failure regardless of any
                // formatting.
                if (text.Contains("PECTRUM") || text.Contains("RANKING"))
                {
                    rFret++;
                    break;
                }
                else if (text.Contains("ranking"))
                {
                    List<TORSALIONode> st2 = TORSALIONodeHelper.SearchNodesByName(rsn[i], "w:rFonts");
                    List<TORSALIONode> tts = TORSALIONodeHelper.SearchNodesByName(rsn[i], "w:caps");
                    List<TORSALIONode> sttt = TORSALIONodeHelper.SearchNodesByName(rsn[i], "w:smallCaps");
                    if (TT == true)
                    {
                        int TP = 0;
                        if (st2 != null && st2[0].attributes.Count == 2 && st2[0].attributes[0].name == "w:ascii") TP++;
                        // When caps, smallCaps, or a two-attribute w:rFonts starting with w:ascii
                        // is present, the run passes the effect test only if caps or smallCaps is
                        // set with w:val 0. In WordprocessingML, 0 switches the effect off.
                        // Anything else adds one at once.
                        if (tts.Count > 0 || sttt.Count > 0 || TP != 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:caps", "w:val", "0") != null ||
                            TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:smallCaps", "w:val", "0") != null)
                            {
                                // The font test passes when w:rFonts has exactly two attributes,
                                // with 標楷體 for East Asian and Times New Roman for w:cs. Failing
                                // that, a w:ascii of Times New Roman also passes.
                                if (st2[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:eastAsia", "標楷體") != null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                                {
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                    {
                                        rFret++;
                                    }
                                }
                            }
                            else rFret++;
                        }
                        else
                        {
                            // With no caps element and no ascii-first rFonts, the same font test
                            // is applied directly.
                            if (st2[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:eastAsia", "標楷體") != null
                                && TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:cs", "Times New Roman") != null)
                            {
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
                                {
                                    rFret++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the ranking run has no w:rFonts of its own, only the caps effects
                        // are judged and fonts are not checked.
                        if (tts.Count > 0 || sttt.Count > 0)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:caps", "w:val", "0") != null ||
                            TORSALIONodeHelper.SearchNodeByAttrVal(rsn[i], "w:smallCaps", "w:val", "0") != null)
                            {
                            }
                            else rFret++;
                        }
                    }
                    // Only the first lowercase ranking run is judged, whatever the outcome.
                    break;
                }

            }
            if (rFret != 0)
            {
                resultList.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
            }



            //目次內容
            int count_011 = 0;
            int count_012 = 0;
            // Counts runs, not paragraphs, from the start until the first run containing 規劃. The
            // first expected body paragraph contains that word, so only the front matter is
            // counted. A run containing both 前言 and 熱門 counts only for 前言, because of the else-if
            // order.
            for (int i = 0; i < rsn.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(rsn[i]);

                if (text.Contains("規劃"))
                {
                    break;
                }
                else if (text.Contains("前言"))
                {
                    count_011++;
                }
                else if (text.Contains("熱門"))
                {
                    count_012++;
                }
            }
            // At least two 前言 runs and one 熱門 run are needed, and only one of the three messages
            // is added. Example: counts 1 and 0 give the combined message; counts 2 and 0 give
            // only the figure-list message.
            if (count_011 < 2 && count_012 < 1)
            {
                resultList.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
            }
            else if (count_011 < 2)
            {
                resultList.Add(new ResultInfo("目錄未製作完整", -10, ""));
            }
            else if (count_012 < 1)
            {
                resultList.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
            }
            //字型樣式
            string wordstylefeat = "";
            wordstylefeat = TORSALIONodeHelper.DocFileName;
            BufferManager BMM = new BufferManager();
            string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";
            string[] stylexmls = Directory.GetFiles(TmpDir + "word", "styles.xml");
            TORSALIONode stsStyle = TORSALIONodeHelper.getNode(stylexmls[0], "w:styles");
            int indexStyle = 0;
            int indexStyleToc = 0;
            int indexStyleTocOne = 0;
            int indexStyleTocTwo = 0;
            // TOC styles are located by their w:name value, and ParentNode then gives the
            // enclosing w:style. A missing name counts as a style failure.
            TORSALIONode rstylenodeTicOne = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "toc 1");
            if (rstylenodeTicOne != null)
            {
                rstylenodeTicOne = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "toc 1").ParentNode;
                TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(rstylenodeTicOne, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute sttAttrr = TORSALIONodeHelper.SearchAttrByAttrName(rstylenodeTicOne, "w:rFonts", "w:ascii");
                // A style passes when it sets 標楷體 for East Asian text and has no w:ascii font. Any
                // w:ascii, whatever its value, fails it.
                if (r1wvalnode == null || sttAttrr != null)
                {
                    indexStyleTocOne++;
                }
            }
            else
            {
                indexStyleTocOne++;
            }
            TORSALIONode rstylenodeTicTwo = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "toc 2");
            if (rstylenodeTicTwo != null)
            {
                rstylenodeTicTwo = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "toc 2").ParentNode;
                TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(rstylenodeTicTwo, "w:rFonts", "w:eastAsia", "標楷體");
                TORSALIOAttribute sttAttrr = TORSALIONodeHelper.SearchAttrByAttrName(rstylenodeTicTwo, "w:rFonts", "w:ascii");
                if (r1wvalnode == null || sttAttrr != null)
                {
                    indexStyleTocTwo++;
                }
            }
            else
            {
                indexStyleTocTwo++;
            }
            // The af1 style is judged the same way and is paired with the figure-list entries in
            // the comparison below.
            TORSALIONode rstylenode = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "af1");
            TORSALIONode r1bothnode = TORSALIONodeHelper.SearchNodeByAttrVal(rstylenode, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIOAttribute sttAttr = TORSALIONodeHelper.SearchAttrByAttrName(rstylenode, "w:rFonts", "w:ascii");
            if (r1bothnode == null || sttAttr != null)
            {
                indexStyleToc++;
            }

            int indexBody = 0;
            int indexBodyh = 0;
            int indexBodyt = 0;
            List<TORSALIONode> wpnode = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            int[] scol1 = new int[11] { 4, 7, 10, 11, 12, 13, 14, 15, 16, 17, 18 };
            // First-level entries are looked for in paragraphs 3 to 29 and judged by their own
            // fonts. Both 標楷體 for East Asian text and Times New Roman for complex-script text are
            // required.
            for (int i = 3; i < 30; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(wpnode[i]);
                if (text.Contains("壹、前言"))
                {
                    // The fonts are read from the matching paragraph, i.
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBody++;
                    }
                }
                else if (text.Contains("貳、直接序列及跳頻"))
                {
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBody++;
                    }
                }
            }
            int[] scol3 = new int[5] { 6, 7, 8, 11, 12 };
            // Second-level entries are looked for in paragraphs 3 to 19 and are judged with the
            // same two fonts.
            for (int i = 3; i < 20; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(wpnode[i]);
                if (text.Contains("一、網路資金"))
                {
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBodyh++;
                    }
                }
                else if (text.Contains("二、電子商務"))
                {
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBodyh++;
                    }
                }
            }
            // Figure-list entries are expected only in paragraphs 20 to 24.
            for (int i = 20; i < 25; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(wpnode[i]);
                if (text.Contains("圖 1：IEEE Spectrum ranking [1]"))
                {
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBodyt++;
                    }
                }
                else if (text.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
                {
                    TORSALIONode r1wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:eastAsia", "標楷體");
                    TORSALIONode r2wvalnode = TORSALIONodeHelper.SearchNodeByAttrVal(wpnode[i], "w:rFonts", "w:cs", "Times New Roman");
                    if (r1wvalnode == null || r2wvalnode == null)
                    {
                        indexBodyt++;
                    }
                }
            }
            int cco = 0;
            // cco counts paragraphs 1 to 24 containing 目錄, and a 圖目錄 title contains it too. Two
            // titles within the first 25 paragraphs give exactly 2; any other count adds the
            // same-page message.
            for (int i = 1; i < 25; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(wpnode[i]);
                if (text.Contains("目錄"))
                {
                    cco++;
                }
                else if (text.Contains("圖目錄"))
                {
                    cco++;
                }
            }

            // Each entry level fails only when both its style and its direct formatting fail, so
            // correct direct fonts make up for a wrong TOC style and the reverse. Example: toc 1
            // lacks 標楷體 but both first-level entries carry it, so indexStyle stays 0.
            if (indexStyleTocOne != 0)
            {
                if (indexBody != 0)
                {
                    indexStyle = 1;
                }
            }
            if (indexStyleTocTwo != 0)
            {
                if (indexBodyh != 0)
                {
                    indexStyle = 1;
                }
            }
            if (indexStyleToc != 0)
            {
                if (indexBodyt != 0)
                {
                    indexStyle = 1;
                }
            }
            if (indexStyle != 0 || cco != 2)
            {
                resultList.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, ""));
            }

            //字體大小1~3
            int total = 0;
            List<TORSALIONode> wnodepls = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            bool p = false;
            bool h = false;
            // Scans all paragraphs for both first-level texts and stops once both are seen. The
            // texts also match the body headings, so they count wherever they appear.
            for (int i = 0; i < wnodepls.Count; i++)
            {
                if (p == true && h == true)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(wnodepls[i]);
                if (text.Contains("壹、前言"))
                {
                    p = true;
                }
                else if (text.Contains("貳、直接序列及跳頻"))
                {
                    h = true;
                }
            }
            // Size passes when style 13 sets w:sz 32 (16 pt) or, failing that, when paragraphs 4
            // and 8 both do.
            TORSALIONode stylenode13 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "13");
            TORSALIONode style13sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode13, "w:sz", "w:val", "32");
            TORSALIONode wsp0 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[4], "w:sz", "w:val", "32");
            TORSALIONode wsp1 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[8], "w:sz", "w:val", "32");
            if (style13sztAttr == null)
            {
                if (wsp0 == null || wsp1 == null)
                {
                    total++;
                }
            }
            // Missing either entry text is a failure even when the sizes are right.
            if (p == false || h == false)
            {
                total++;
            }
            if (total != 0)
            {
                resultList.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10, ""));
            }

            total = 0;
            int total2 = 0;
            TORSALIONode stylenode12 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "23");
            // w:ind w:left is in twentieths of a point, so 640 is the 32 pt indent named in the
            // message. Without it, total2 records the failure.
            TORSALIONode styleind12left = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode12, "w:ind", "w:left", "640");
            if (styleind12left == null)
            {
                total2++;
            }
            bool p2 = false;
            bool p3 = false;
            bool p4 = false;
            // All three second-level texts must be found somewhere in the document.
            for (int i = 0; i < wnodepls.Count; i++)
            {
                if (p2 == true && p3 == true && p4 == true)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(wnodepls[i]);
                if (text.Contains("一、網路資金"))
                {
                    p2 = true;
                }
                else if (text.Contains("二、電子商務"))
                {
                    p3 = true;
                }
                else if (text.Contains("一、網路實體層"))
                {
                    p4 = true;
                }
            }
            // Missing second-level entries add to the same total, which is reset after the
            // first-level deduction, so a first-level failure does not trigger the second one.
            if (!p2 || p3 == false || p4 == false)
            {
                total++;
            }

            // 28 half-points is 14 pt, taken from style 23 or, failing that, from both paragraphs
            // 6 and 7.
            TORSALIONode style12sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode12, "w:sz", "w:val", "28");
            TORSALIONode wsp112 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[6], "w:sz", "w:val", "28");
            TORSALIONode wspp12 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[7], "w:sz", "w:val", "28");
            if (style12sztAttr == null)
            {
                if (wsp112 == null || wspp12 == null)
                {
                    total++;
                }
            }
            bool f1 = false;
            bool f2 = false;
            // Only paragraphs 19 and 20 are tested for the figure-list entries.
            for (int i = 19; i < 21; i++)
            {
                if (f1 == true && f2 == true)
                {
                    break;
                }
                string text = TORSALIONodeHelper.getNodeText(wnodepls[i]);
                if (text.Contains("圖 1："))
                {
                    f1 = true;
                }
                else if (text.Contains("圖 2："))
                {
                    f2 = true;
                }
            }
            // Both figure-list entries must be found within those two paragraphs.
            if (!f1 || f2 == false)
            {
                total++;
            }
            TORSALIONode rstylenode5 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "af1");
            TORSALIONode styleszval5 = TORSALIONodeHelper.SearchNodeByName(rstylenode5, "w:sz");
            TORSALIONode wsp5 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[19], "w:sz", "w:val", "24");
            TORSALIONode wsp51 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodepls[20], "w:sz", "w:val", "24");
            // The 24 half-point (12 pt) size is required on paragraphs 19 and 20 only when the af1
            // style sets a w:sz. With no size in that style, no size check applies.
            if (styleszval5 != null)
            {
                if (wsp5 == null || wsp51 == null)
                {
                    total++;
                }
            }
            // Every indent, second-level, figure-entry and size problem leads to one -10.
            if (total != 0 || total2 != 0)
            {
                resultList.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, ""));
            }

            return resultList;
        }
        /// <summary>
        /// Checks that the body text is unchanged and its formatting kept. Twenty-two expected
        /// paragraphs or fragments are each looked up with SearchSubTitle, and any one missing
        /// gives the -35 entry. The same entry also follows from wrong heading styles combined with
        /// body paragraphs lacking 標楷體. checkParagraphFont is then called twice per paragraph, once
        /// for 標楷體 as East Asian font and once for Times New Roman as w:ascii font.
        /// </summary>
        private static List<ResultInfo> a03c0108(TORSALIONode rootNode) //內文判別
        {
            string wordstylefeat = "";
            wordstylefeat = TORSALIONodeHelper.DocFileName;
            BufferManager BMM = new BufferManager();
            List<TORSALIONode> wnodeTexts = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
            //內文一致性判斷
            List<ResultInfo> resultList = new List<ResultInfo>();
            int BodyNoteq = 0;


            // Each expected text is passed as a one-element array, and a null result marks it as
            // not found.
            TORSALIONode TT01 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。" });
            //段落2
            TORSALIONode TT02 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。" });
            //段5
            TORSALIONode TT03 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。" });
            TORSALIONode TT04 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。" });
            TORSALIONode TT05 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？" });
            TORSALIONode TT06 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。" });
            TORSALIONode TT07 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。" });
            TORSALIONode TT08 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。" });
            TORSALIONode TT09 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。" });
            // Short items, such as the list entries and the numbered differences, are looked up
            // the same way as full paragraphs.
            TORSALIONode TTA = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "防火牆可分為：" });
            TORSALIONode TTB = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "資料封包過濾防火牆。" });
            TORSALIONode TTC = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "應用程式層過濾式的防火牆。" });
            TORSALIONode TTD = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "電路層過濾式防火牆。" });

            TORSALIONode TTE = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "IEEE 802.14與MCNS訂定的規格基本上有三點差異：" });
            TORSALIONode TTF = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "用戶端與頭端同步的方式" });
            TORSALIONode TTE1 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同" });
            TORSALIONode TTE2 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "碰撞解決的方式不同。" });

            TORSALIONode TT10 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。" });
            TORSALIONode TT11 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。" });
            TORSALIONode TT12 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。" });
            TORSALIONode TT13 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。" });
            TORSALIONode TT14 = TORSALIONodeHelper.SearchSubTitle(rootNode, new string[] { "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。" });

            // One missing text is enough, and BodyNoteq reaches at most 1 however many are
            // missing.
            if (TT01 == null || TT02 == null || TT03 == null || TT04 == null || TT05 == null
                || TT06 == null || TT07 == null || TT08 == null || TT09 == null || TTA == null
                 || TTB == null || TTC == null || TTD == null || TTE == null || TTF == null || TTE1 == null
                  || TTE2 == null || TT10 == null || TT11 == null || TT12 == null || TT13 == null || TT14 == null)
            {
                BodyNoteq++;
            }

            string TmpDir = BMM.getModuleTmpDirectory() + DataCryptor.getMD5(wordstylefeat) + "\\";
            string[] stylexmls = Directory.GetFiles(TmpDir + "word", "styles.xml");
            TORSALIONode stsStyle = TORSALIONodeHelper.getNode(stylexmls[0], "w:styles");
            int heading1_value = 0;
            int heading2_value = 0;
            // ParentNode is taken only when the name is found, so a styles.xml without a
            // "heading 1" or "heading 2" name leaves the node null and counts as a failure.
            TORSALIONode stylenode14 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "heading 1");
            if (stylenode14 != null) stylenode14 = stylenode14.ParentNode;
            TORSALIONode style14bothnode = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode14, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode style14sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode14, "w:sz", "w:val", "32");
            if (style14bothnode == null || style14sztAttr == null)
            {
                heading1_value++;
            }
            TORSALIONode stylenode15 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:name", "w:val", "heading 2");
            if (stylenode15 != null) stylenode15 = stylenode15.ParentNode;
            TORSALIONode style15bothnode = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode15, "w:rFonts", "w:eastAsia", "標楷體");
            TORSALIONode style15sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode15, "w:sz", "w:val", "28");
            // Heading 2 and the PreformattedText style add to the same heading1_value as heading
            // 1, so each of the three style failures counts alike.
            if (style15bothnode == null || style15sztAttr == null)
            {
                heading1_value++;
            }
            TORSALIONode stylenode11 = TORSALIONodeHelper.SearchNodeByAttrVal(stsStyle, "w:style", "w:styleId", "PreformattedText");
            // PreformattedText is found by styleId rather than by name, and must use 細明體 at w:sz
            // 20, which is 10 pt.
            TORSALIONode style11bothnode = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode11, "w:rFonts", "w:eastAsia", "細明體");
            TORSALIONode style11sztAttr = TORSALIONodeHelper.SearchNodeByAttrVal(stylenode11, "w:sz", "w:val", "20");
            if (style11bothnode == null || style11sztAttr == null)
            {
                heading1_value++;
            }

            int style_Body_color = 0;

            // Paragraphs from index 24 are scanned for heading texts and paragraph openings. Each
            // one without 標楷體 as East Asian font raises style_Body_color.
            for (int i = 24; i < wnodeTexts.Count; i++)//內文 14
            {
                string text = TORSALIONodeHelper.getNodeText(wnodeTexts[i]);
                if (text.Contains("壹、前言") || text.Contains("貳、直接序列及跳頻") || text.Contains("参、無線網路") || text.Contains("肆、瀏覽器的Cookie")
                    || text.Contains("伍、防火牆") || text.Contains("陸、IEEE 802.14與MCNS") || text.Contains("柒、寬頻服務需求")
                     || text.Contains("捌、電信服務性質") || text.Contains("玖、Windows NT系統") || text.Contains("壹拾、Java程式開發") || text.Contains("壹拾壹、程式語言趨向"))
                {
                    TORSALIONode style_Body_color1 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodeTexts[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (style_Body_color1 == null)
                        style_Body_color++;
                }
                else if (text.Contains("一、網路資金") || text.Contains("二、電子商務") || text.Contains("一、網路實體層") || text.Contains("二、ADSL網路"))//內文 15
                {
                    TORSALIONode style_Body_color1 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodeTexts[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (style_Body_color1 == null)
                        style_Body_color++;
                }
                else if (text.Contains("網路的規劃") || text.Contains("今天國內") || text.Contains("今天國內") || text.Contains("直接序列")
                    || text.Contains("如果你") || text.Contains("在現今的") || text.Contains("IEEE 802.11"))
                {
                    TORSALIONode style_Body_color1 = TORSALIONodeHelper.SearchNodeByAttrVal(wnodeTexts[i], "w:rFonts", "w:eastAsia", "標楷體");
                    if (style_Body_color1 == null)
                        style_Body_color++;
                }

            }
            // Style failures alone cost nothing. heading1_value becomes 1 only when a body
            // paragraph also lacks 標楷體, and is reset to 0 otherwise. Example: heading 1 at size 28
            // with every body paragraph in 標楷體 gives 0.
            if (heading1_value != 0)
            {
                if (style_Body_color != 0)
                {
                    heading1_value = 1;
                }
                else
                {
                    heading1_value = 0;
                }
            }

            // Body text changes and the combined style failure share a single -35 entry.
            if (BodyNoteq != 0 || heading1_value != 0)
            {
                resultList.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -35, ""));
            }

            //字型、字體大小判斷//標楷體 Times New Roman
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "網路的規劃在頻寬(bandwidth)的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資(比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈)，所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "對企業內負責採購的單位來說,其採購對象同樣變成全球性的,如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶,將無法作生意。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題(Near-Far Effect)，也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是MBPS，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 MBPS、上行頻道頻寬為2.56MBPS，其餘依此類推。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，JAVA本身是一種語言，JAVA環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中JAVA是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，JAVA本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。", "w:ascii", "Times New Roman", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:eastAsia", "標楷體", 12, -10));
            resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "程式語言的熱門程度與產業趨勢通常息息相關，一份由IEEE Spectrum連續三年和資料科學家Nick Diakopoulos統計年度最受歡迎程式語言排行版。IEEE透過分析，歸納出2016年熱門程式語言排行榜，其中前三名是C、Java、與Python語言。", "w:ascii", "Times New Roman", 12, -10));

            return resultList;
        }
        /// <summary>
        /// Inspects nothing in the document. Always returns exactly one entry with a score of 0,
        /// whose message states that no actual printout was made, so this item is not scored.
        /// </summary>
        private static List<ResultInfo> a03c0109(TORSALIONode rootNode)
        {
            //CheckSop不會判斷
            List<ResultInfo> resultList = new List<ResultInfo>();
            PrintDocument pd = new PrintDocument();
            resultList.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));
            return resultList;
        }

    }
}
