/*
 * Checks a Word document's XML, held as a tree of nodes with names, values, attributes, subnodes
 * and parent and sibling links, against formatting rules and reports what fails. Most checks are
 * built from a small set of recursive tree searches (by element name, by text value, by
 * attribute), plus getNodeText, which joins a node's w:t text. The checks read rootNode for the
 * body, and re-read styles.xml, header and footer parts from a directory built from
 * bm.getModuleTmpDirectory() and the MD5 of DocFileName. checkLayout returns a result list, while
 * the cell and font checks return booleans for callers to combine. getParagraphNum and getTableNum
 * turn a node back into a position string for reporting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 此類別保留給人工撰寫規則時撰寫Function用，檔案不會被覆蓋。
    /// Class CustomScript
    /// </summary>
    public partial class CustomScript
    {
        #region Private Function
        /// <summary>
        /// 檢查文件版面設定
        /// </summary>
        /// <returns></returns>
        private List<ResultInfo> checkLayout(params string[] skipParagraph)
        {
            // Runs two checks in order: page margins over every w:sectPr, then justification of
            // top-level body paragraphs. Margin results come first in the returned list. The
            // paragraph check adds at most one result, because it returns on the first failing
            // paragraph. An empty list means both checks passed. skipParagraph entries are plain
            // substrings; a paragraph whose text contains any of them is left out of the
            // justification check.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // SearchNodesByName finds every w:sectPr anywhere below rootNode, not only a
            // body-level one. When none is found, the loop never runs and no margin result is
            // produced.
            List<TORSALIONode> AlldocSectionSetting = SearchNodesByName(rootNode, "w:sectPr");
            // Margin messages are buffered here and only merged into resultList if some side was
            // never matched in any section.
            List<ResultInfo> PageMarginSetting = new List<ResultInfo>();
            // Each flag becomes true once any single section has that side within 0.1 cm of 3 cm.
            // The flags are never reset, so one good section is enough for that side.
            bool IsFoundTopMargin = false;
            bool IsFoundLeftMargin = false;
            bool IsFoundRightMargin = false;
            bool IsFoundBottomMargin = false;
			
			for (int i = 0; i < AlldocSectionSetting.Count;i++ )
            {
                // Each attribute comes from the first w:pgMar found under this section. A section
                // whose w:pgMar lacks any of the four sides goes to the else branch below.
                TORSALIOAttribute topMarginAttr = SearchAttrByAttrName(AlldocSectionSetting[i], "w:pgMar", "w:top");
                TORSALIOAttribute bottomMarginAttr = SearchAttrByAttrName(AlldocSectionSetting[i], "w:pgMar", "w:bottom");
                TORSALIOAttribute leftMarginAttr = SearchAttrByAttrName(AlldocSectionSetting[i], "w:pgMar", "w:left");
                TORSALIOAttribute rightMarginAttr = SearchAttrByAttrName(AlldocSectionSetting[i], "w:pgMar", "w:right");

              
                
                //邊緣單位為twip,一公分約為567twip
                
                if (topMarginAttr != null && bottomMarginAttr != null && leftMarginAttr != null && rightMarginAttr != null)
                {
                    // Twips are converted to centimetres by dividing by 567, then compared with 3
                    // cm at a tolerance of 0.1. Worked: 1701 / 567 = 3.00 passes; 1440 / 567 ≈
                    // 2.54 fails. Values from about 1645 to 1757 twips pass.
                    if (Math.Abs(Convert.ToDouble(topMarginAttr.value)/567-3) <= 0.1)
                    {
                        IsFoundTopMargin = true;
                    }
                    else {
                        // Messages are built only for the last section in the list. Earlier
                        // failing sections affect the flags but never the text that is reported.
                        if (i == AlldocSectionSetting.Count-1)
                        {
                            // The reported actual value is rounded to two decimals; 1440 twips,
                            // for example, is shown as 2.54.
                            ResultInfo r = new ResultInfo("邊界設定不正確，上邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(topMarginAttr.value) / 567, 2)).ToString(), -10, "page");
                            PageMarginSetting.Add(r);
                        }
                    }

                    // The bottom, left and right sides below follow the same tolerance test and
                    // the same last-section message rule as the top side.
                    if (Math.Abs(Convert.ToDouble(bottomMarginAttr.value) / 567 - 3) <= 0.1)
                    {
                        IsFoundBottomMargin = true;
                    }
                    else
                    {
                        if (i == AlldocSectionSetting.Count - 1)
                        {
                            ResultInfo r = new ResultInfo("邊界設定不正確，下邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(bottomMarginAttr.value) / 567, 2)).ToString(), -10, "page");
                            PageMarginSetting.Add(r);
                        }
                    }

                    if (Math.Abs(Convert.ToDouble(leftMarginAttr.value) / 567 - 3) <= 0.1)
                    {
                        IsFoundLeftMargin = true;
                    }
                    else
                    {
                        if (i == AlldocSectionSetting.Count - 1)
                        {
                            ResultInfo r = new ResultInfo("邊界設定不正確，左邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(leftMarginAttr.value) / 567, 2)).ToString(), -10, "page");
                            PageMarginSetting.Add(r);
                        }
                    }

                    if (Math.Abs(Convert.ToDouble(rightMarginAttr.value) / 567 - 3) <= 0.1)
                    {
                        IsFoundRightMargin = true;
                    }
                    else
                    {
                        if (i == AlldocSectionSetting.Count - 1)
                        {
                            ResultInfo r = new ResultInfo("邊界設定不正確，右邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(rightMarginAttr.value) / 567, 2)).ToString(), -10, "page");
                            PageMarginSetting.Add(r);
                        }
                    }
                }
                else
                {
                    // A last section with an incomplete w:pgMar gets one generic message instead
                    // of per-side messages.
                    if (i == AlldocSectionSetting.Count - 1)
                    {
                        ResultInfo r = new ResultInfo("邊界設定不正確，應為：上、下、左、右的邊界設為「3公分」。", -10, "page");
                        PageMarginSetting.Add(r);
                    }
                }
            }
            

            // Margin messages reach the output only when at least one side was never satisfied.
            // The merged messages are the last section's failing sides, so they can include a side
            // that an earlier section satisfied.
            if (!(IsFoundTopMargin == true && IsFoundBottomMargin == true && IsFoundLeftMargin == true && IsFoundRightMargin == true))
            {
                TORSALIONodeHelper.mergeResultList(resultList, PageMarginSetting);
            }

            // Only direct children of rootNode are gathered here. Paragraphs inside tables or
            // other containers are not checked for justification.
            List<TORSALIONode> allDocParagraphs = new List<TORSALIONode>();
            for (int i = 0; i < rootNode.subnodes.Count; i++)
            {
                if (rootNode.subnodes[i].name == "w:p")
                {
                    // Paragraphs with no w:t text are skipped, so empty spacing paragraphs never
                    // need a w:pPr or any justification.
                    if (getNodeText(rootNode.subnodes[i]) != "")
                    {
                        // A paragraph is added once, and only when it contains none of the skip
                        // strings.
                        bool skip = false;
                        for (int n = 0; n < skipParagraph.Length; n++)
                        {
                            // getNodeText is recomputed for every skip string. The match is a
                            // case-sensitive substring test.
                            if (getNodeText(rootNode.subnodes[i]).Contains(skipParagraph.GetValue(n).ToString()))
                                skip = true;
                        }
                        if (!skip)
                            allDocParagraphs.Add(rootNode.subnodes[i]);
                    }
                }
            }


            // Checks paragraphs in document order and stops at the first failure, so at most one
            // paragraph result is appended.
            for (int i = 0; i < allDocParagraphs.Count;i++ )
            {
                // The first w:pPr found depth-first in the paragraph is used. A paragraph without
                // one ends the whole check with a single error.
                TORSALIONode pPr = SearchNodeByName(allDocParagraphs[i], "w:pPr");
                if (pPr == null)
                {
                    ResultInfo r = new ResultInfo("找不到段落設定", -10, "page");
                    resultList.Add(r);
                    // Returns at once, skipping all later paragraphs. Margin results already added
                    // are kept.
                    return resultList;
                }
                string paragraph = getNodeText(allDocParagraphs[i]);
                
                // Justification passes only when a w:jc with w:val "both" (compared ignoring case)
                // exists anywhere under that w:pPr. Paragraphs whose text contains 題組 are exempt.
                // The Length > 0 test always holds here, because empty paragraphs were filtered
                // out above.
                if (SearchNodeByAttrVal(pPr, "w:jc", "w:val", "both") == null && paragraph.Length>0 && !paragraph.Contains("題組"))
                {
                    // The message quotes at most the first 10 characters of the paragraph: a
                    // 25-character paragraph shows characters 0–9, and a 6-character one shows all
                    // 6.
                    ResultInfo r = new ResultInfo("【" + paragraph.Substring(0, paragraph.Length > 10 ? 10 : paragraph.Length) + "】段落未設定左右對齊", -10, "");
                    resultList.Add(r);
                    return resultList;
                }
            }

            return resultList;
        }


        /// <summary>
        /// 檢查特定儲存格段落格式及強調符號
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="RowNum"></param>
        /// <param name="ColNum"></param>
        /// <param name="clauses"></param>
        /// <returns></returns>
        private List<ResultInfo> checkMergeCellParagraph(TORSALIONode tbl, int RowNum, int ColNum, params string[] clauses)
        {
            // Returns a single not-found result when the cell does not exist. Otherwise it returns
            // the merged results of one checkSimParagraphFormat call per clause, in clause order.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // RowNum and ColNum are 1-based and count only direct w:tr and w:tc children,
            // following getTableCell's rules.
            TORSALIONode cell = getTableCell(tbl, RowNum, ColNum);

            if (cell == null)
            {
                resultList.Add(new ResultInfo("找不到儲存格", -10, ""));
            }
            else
            {
                for (int i = 0; i < clauses.Length; i++)
                {
                    // Each clause must have the form left=right. The right part is passed as the
                    // second argument and the left part as the last. A clause with no '=' has no
                    // element 1, so indexing it throws IndexOutOfRangeException. Text after a
                    // second '=' is ignored.
                    string[] s = clauses.GetValue(i).ToString().Split('=');

                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(cell, s.GetValue(1).ToString(), -10, s.GetValue(0).ToString()));
                }
            }
            return resultList;
        }


        /// <summary>
        /// 檢查儲存格內段落是否為分散對齊
        /// </summary>
        /// <param name="cell">儲存格</param>
        /// <returns></returns>
        private bool checkIsParaDistribute(TORSALIONode cell)
        {
            // Every w:p found anywhere in the cell, nested tables included, must have a w:jc with
            // w:val "distribute" (ignoring case) somewhere in its subtree. A cell with no
            // paragraphs returns true because the loop never runs.
            List<TORSALIONode> paragraphNodes = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < paragraphNodes.Count; i++)
            {
                if (SearchNodeByAttrVal(paragraphNodes[i], "w:jc", "w:val", "distribute") == null)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 檢查文字方向是否為 垂直
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool checkIsTextVertical(TORSALIONode cell)
        {
            // Looks anywhere under the cell for w:textDirection set to tbRlV, ignoring case. Any
            // other direction value, or none at all, gives false.
            if (SearchNodeByAttrVal(cell, "w:textDirection", "w:val", "tbRlV") == null)
            {
                return false;
                
            }else
                return true;
        }


        /// <summary>
        /// 檢查儲存格字型
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="ce"></param>
        /// <param name="FontName"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        private bool checkCellFont(TORSALIONode cell, string ce, string FontName, int fontSize)
        {
            // Each paragraph in the cell goes to the node overload of CheckFont, which re-reads
            // and parses styles.xml on every call, so cost grows with the number of paragraphs.
            // The first failing paragraph returns false; a cell with no w:p returns true.
            List<TORSALIONode> paragraphNodes = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < paragraphNodes.Count; i++)
            {
                if (!CheckFont(paragraphNodes[i], ce, FontName, fontSize)) return false;
            }
            return true;
        }


        /// <summary>
        /// 檢查儲存格底色
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool checkCellShd(TORSALIONode cell)
        {
            // Only presence is checked: the first w:tcPr found depth-first must contain some
            // w:shd, whatever its fill or pattern values.
            TORSALIONode cellProperties = SearchNodeByName(cell, "w:tcPr");
            if (cellProperties == null)
            {
                return false;
            }
            if (SearchNodeByName(cellProperties, "w:shd") == null)return false;

            return true;

        }

        /// <summary>
        /// 取得特定儲存格
        /// </summary>
        /// <param name="tbl">表格</param>
        /// <param name="row">列 (從 1 開始)</param>
        /// <param name="col">欄 (從 1 開始)</param>
        /// <returns></returns>
        private TORSALIONode getTableCell(TORSALIONode tbl, int row, int col)
        {
            // row and col are 1-based. Only w:tr children of tbl and w:tc children of each row are
            // counted, so other children such as property or grid nodes do not shift the
            // numbering. Worked: row 2, col 3 returns the third w:tc of the second w:tr. A row
            // with only two cells, or a zero or negative index, yields null. Merged cells are not
            // expanded, so col is the position among the row's w:tc children, not a grid column.
            if (tbl == null) return null;
            List<TORSALIONode> allRows = new List<TORSALIONode>();
            int rowIndex = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++)
            {
                // A row number larger than the table's child count cannot exist, so the search
                // ends early with null.
                if (row > tbl.subnodes.Count) return null;

                if (tbl.subnodes[i].name == "w:tr")
                {
                    rowIndex++;
                    allRows.Add(tbl.subnodes[i]);
                    int colIndex = 0;
                    for (int j = 0; j < tbl.subnodes[i].subnodes.Count; j++)
                    {
                        if (tbl.subnodes[i].subnodes[j].name == "w:tc")
                        {
                            colIndex++;
                            // Cells in rows before the target are counted but never returned.
                            // Later rows are still walked, but they cannot match.
                            if (rowIndex == row)
                            {
                                if (colIndex == col)
                                {
                                    return tbl.subnodes[i].subnodes[j];
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 搜尋含指定文字的表格
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="ParagraphText"></param>
        /// <param name="IsSimilarity"></param>
        /// <returns></returns>
        private List<TORSALIONode> SearchTable(TORSALIONode StartNode, string ParagraphText, bool IsSimilarity)
        {
            // Only tables that are direct children of StartNode are examined, and within them only
            // top-level rows and cells. A table nested inside a cell is not itself returned.
            List<TORSALIONode> returnNode = new List<TORSALIONode>();
            List<TORSALIONode> tblNode = StartNode.subnodes.FindAll(StartNode.ByName("w:tbl")); //找出所有表格

            for (int j = 0; j < tblNode.Count; j++)  // 逐個檢查表格
            {
                bool IsFoundInTable = false;
                List<TORSALIONode> toplvTr = tblNode[j].subnodes.FindAll(tblNode[j].ByName("w:tr"));  // 逐個檢查表格中的列
                // IsFoundInTable stops scanning a table at its first matching cell, so each table
                // appears at most once, in document order.
                for (int k = 0; k < toplvTr.Count && !IsFoundInTable; k++)
                {
                    List<TORSALIONode> toplvTc = toplvTr[k].subnodes.FindAll(toplvTr[k].ByName("w:tc")); // 逐個檢查表格中的欄
                    for (int l = 0; l < toplvTc.Count && !IsFoundInTable; l++)
                    {
                        // 把每一個儲存格中包含的段落抓出來，比較段落有無符合
                        ParaSourceData psd = SearchParagraph(toplvTc[l], ParagraphText, IsSimilarity);
                        // Any non-null result from SearchParagraph with the given text and
                        // similarity flag counts as a match for the whole table.
                        if (psd != null)
                        {
                            returnNode.Add(tblNode[j]);
                            IsFoundInTable = true;
                        }

                    }
                }
            }
            return returnNode;
        }


        /// <summary>
        /// 搜尋條件為NodeName的Node
        /// </summary>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private TORSALIONode SearchHeaderNode(string NodeName)
        {
            // Header parts are read from disk under bm.getModuleTmpDirectory(), then the MD5 of
            // DocFileName, then "\\word\\", so the files must already exist there.
            // Directory.GetFiles throws DirectoryNotFoundException if the folder does not exist.
            string tmpPath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\word\\";
            // Every file whose name starts with "header" is considered; the pattern does not limit
            // the extension.
            string[] headerXMLs = Directory.GetFiles(tmpPath, "header*.*");
            List<TORSALIONode> allHeader = new List<TORSALIONode>();
            for (int i = 0; i < headerXMLs.Length; i++)
            {
                // getNode returns an empty node for a file that does not exist, so
                // SearchNodesByName below simply finds nothing.
                TORSALIONode headerNode = getNode(headerXMLs.GetValue(i).ToString(), "w:hdr");  //header是多key
                List<TORSALIONode> headerChildern = SearchNodesByName(headerNode, NodeName);
                for (int j = 0; j < headerChildern.Count; j++)
                {
                    // The inner loop returns on its first iteration. The result is the first
                    // NodeName match in the first header file that has one, in the order
                    // Directory.GetFiles lists the files. No later header is examined.
                    return headerChildern[j];
                }
            }
            return null;
        }


        /// <summary>
        /// 搜尋條件為NodeName的Node
        /// </summary>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private TORSALIONode SearchFooterNode(string NodeName)
        {
            // Works like SearchHeaderNode, but over files named footer* parsed from w:ftr. It
            // returns the first NodeName match found, and null if no footer has one.
            string tmpPath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\word\\";
            string[] FooterXMLs = Directory.GetFiles(tmpPath, "footer*.*");
            List<TORSALIONode> allFooter = new List<TORSALIONode>();
            for (int i = 0; i < FooterXMLs.Length; i++)
            {
                TORSALIONode FooterNode = getNode(FooterXMLs.GetValue(i).ToString(), "w:ftr");
                List<TORSALIONode> FooterChildern = SearchNodesByName(FooterNode, NodeName);
                for (int j = 0; j < FooterChildern.Count; j++)
                {
                    return FooterChildern[j];
                }
            }
            return null;
        }


        /// <summary>
        /// 搜尋段落
        /// </summary>
        /// <param name="node"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private TORSALIONode SearchParagraph(TORSALIONode node, params string[] text)
        {
            // Paragraphs are tried in document order, and for each one every search string in
            // turn. The earliest paragraph containing any of the strings wins, whatever the order
            // of the strings. Matching is a case-sensitive substring test on the joined w:t text.
            // Null is returned when nothing matches or no strings are given.
            List<TORSALIONode> tmp = SearchNodesByName(node, "w:p");
            for (int i = 0; i < tmp.Count; i++)
            {
                string tmpParagraph = getNodeText(tmp[i]);
                for (int j = 0; j < text.Length; j++)
                {
                    if (tmpParagraph.Contains(text.GetValue(j).ToString()))
                        return tmp[i];
                }
            }
            return null;
        }


        /// <summary>
        /// 判別指定段落是否包含特定字型語系
        /// </summary>
        /// <param name="paramNode">參考ParaSourceData的ParaNode</param>
        /// <param name="ce">語系ascii or eastAsia</param>
        /// <param name="fontName">字型名稱, 多個字型用&分隔,ex:ex:Times New Roman&標楷體 </param>
        /// <param name="fontSize">字級大小</param>
        /// <returns></returns>
        private bool CheckFont(TORSALIONode paramNode, string ce, string fontName, int fontSize)
        {
            // styles.xml is loaded from the same directory on every call.
            string tmpPath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(this.DocFileName);
            TORSALIONode stylesNode = getNode(tmpPath + "\\word\\styles.xml", "w:styles");
            if (stylesNode == null) return false;
            // The first w:pStyle/w:val found in the paragraph chooses between two paths: direct
            // run formatting when none exists, and the named style otherwise.
            TORSALIOAttribute pStyleId = SearchAttrByAttrName(paramNode, "w:pStyle", "w:val");  //其它設定方式見範本2-5
            TORSALIONode assignedFontSizeNodes;
            if (pStyleId == null)  //2~5 都是找段落中w:pStyle/w:val指定的style id
            {  //glyph(題組)裡的文字設定不在這邊，需要獨立出來寫個條件（見規則20）
                // A paragraph with no w:t text passes at once, whatever size and font were
                // requested.
                if (SearchNodeByName(paramNode, "w:t") != null)
                { //找看看這個段落裡面有沒有文字 有的話再檢查字級語系(空的段落擺著沒動當然就不用檢查)
                    // Only the first w:rPr found depth-first is examined for size. Formatting on
                    // later runs does not affect the size test.
                    TORSALIONode rPrNode = SearchNodeByName(paramNode, "w:rPr"); //其它設定方式見範本2~5
                    if (rPrNode != null)
                    {
                        // w:sz is measured in half-points, so the requested point size is doubled:
                        // 12 pt looks for w:val "24", and 14 pt for "28". Any w:sz under this
                        // w:rPr with that value counts.
                        TORSALIONode szNode = SearchNodeByAttrVal(rPrNode, "w:sz", "w:val", (fontSize * 2).ToString());
                        TORSALIOAttribute w_val = SearchAttrByAttrName(rPrNode, "w:sz", "w:val");

                        bool Is12 = false;
                        // When the run properties have no w:sz value, the text is treated as 12
                        // pt.
                        if (w_val == null)
                        {
                            Is12 = true;
                        }

                        // A fontSize of -1 skips the size test. Otherwise an explicit w:sz must
                        // equal fontSize*2: with fontSize 14, a w:sz of 24 returns false and a
                        // w:sz of 28 continues.
                        if (szNode == null && (!Is12) && fontSize != -1)
                        { //找不到atSzeFrom -1表示字級不指定
                            return false;
                        }
                        // With no w:sz, only 12 or -1 passes. A fontSize of 12 continues, while 14
                        // returns false.
                        if (Is12 && fontSize != 12 && fontSize != -1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A paragraph with text but no w:rPr fails, even when -1 asks for no size
                        // check.
                        return false;
                    }

                    // NOFONT ends the check once the size test has passed, skipping font names
                    // entirely.
                    if (fontName == "NOFONT") return true;

                    // w:rFonts is collected from the whole paragraph, so the fonts of every run
                    // are checked, not only the run whose w:rPr gave the size.
                    List<TORSALIONode> rFontsNodes = SearchNodesByName(paramNode, "w:rFonts"); //其它設定方式見範本2-5
                    bool Found = false;
                    for (int i = 0; i < rFontsNodes.Count; i++)
                    {
                        for (int j = 0; j < rFontsNodes[i].attributes.Count; j++)
                        {
                            // ce is compared, ignoring case, with each attribute's full name as
                            // stored, so the caller must pass the name form the XML uses.
                            // Attributes with other names are ignored.
                            if (ce.ToLower() == rFontsNodes[i].attributes[j].name.ToLower())
                            {
                                Found = true;
                                // A font list separated by '&' passes when every matching
                                // attribute holds one of the listed names.
                                if (fontName.Contains("&"))
                                {
                                    // Worked: "Times New Roman&標楷體" splits into two names. An
                                    // attribute value of 標楷體 is accepted, while Arial returns
                                    // false. Names are compared exactly, including case.
                                    string[] allFontNames = fontName.Split('&');
                                    bool InSet = false;
                                    for (int k = 0; k < allFontNames.Length; k++)
                                    {
                                        string fn = allFontNames.GetValue(k).ToString();
                                        if (rFontsNodes[i].attributes[j].value == fn)
                                        {
                                            InSet = true;
                                            break;
                                        }

                                    }
                                    if (!InSet) return false; //沒有在清單內，Return False
                                }
                                else
                                {
                                    // A single font name must match exactly, including case and
                                    // spacing.
                                    if (rFontsNodes[i].attributes[j].value != fontName) return false; //不在清單內，Return False
                                }
                            }
                        }
                    }
                    // At least one w:rFonts attribute named ce must exist somewhere in the
                    // paragraph. A paragraph that never sets that font slot fails.
                    if (!Found)
                    { //KEY都沒找到 也是FALSE
                        return false;
                    }
                    return true;
                }
                else
                {   // 找不到文字 return true
                    return true;
                }
            }
            // Style path: the style is looked up in styles.xml by the paragraph's style id, with a
            // case-insensitive match on the value.
            TORSALIONode wstyleIDNodes = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", pStyleId.value);  //找段落指定的style id
            // The size test runs only when a size is requested (not 0 or -1) and the style exists.
            // In this overload, a style that is not found skips straight to the font test.
            if (fontSize != 0 && wstyleIDNodes != null && fontSize != -1)
            { //這行會花比較多時間，盡量不要寫在裡面（迴圈）裡面。找不到atSzeFrom -1表示字級不指定
                // Only the style node's own w:sz is searched. Sizes that come from a based-on
                // style or document defaults are not followed.
                assignedFontSizeNodes = SearchNodeByAttrVal(wstyleIDNodes, "w:sz", "w:val", (fontSize * 2).ToString()); //注意單位不一樣，請參考範本1-2
                TORSALIONode assignedFontSizeNodes2 = SearchNodeByAttrVal(wstyleIDNodes, "w:szCs", "w:val", (fontSize * 2).ToString());
                // If the style lacks the size and the size is not 12, the paragraph's first w:rPr
                // decides. A matching direct w:sz returns true at once, skipping the font test;
                // anything else returns false. A size of 12, or a match in the style, falls
                // through to the font test.
                if (assignedFontSizeNodes == null && fontSize != 12)
                {
                    TORSALIONode rPrNode = SearchNodeByName(paramNode, "w:rPr"); //其它設定方式見範本2~5

                    if (rPrNode != null)
                    {
                        assignedFontSizeNodes = SearchNodeByAttrVal(rPrNode, "w:sz", "w:val", (fontSize * 2).ToString());
                        // fontSize is never 12 on this branch, so only a matching direct w:sz
                        // gives true.
                        if (assignedFontSizeNodes == null && fontSize != 12) return false;

                        return true;
                    }
                    return false;
                }
            }
            // NOFONT passes without any font check once the size test above has not returned.
            if (fontName == "NOFONT") return true;
            // As in the direct-formatting path, every matching w:rFonts attribute must hold an
            // allowed font.
            List<TORSALIONode> allRFontsNodes = SearchNodesByName(paramNode, "w:rFonts"); //其它設定方式見範本2-5
            bool RFound = false;
            for (int i = 0; i < allRFontsNodes.Count; i++)
            {
                for (int j = 0; j < allRFontsNodes[i].attributes.Count; j++)
                {
                    if (ce.ToLower() == allRFontsNodes[i].attributes[j].name.ToLower())
                    {
                        RFound = true;
                        if (fontName.Contains("&"))
                        {
                            string[] allFontNames = fontName.Split('&');
                            bool InSet = false;
                            for (int k = 0; k < allFontNames.Length; k++)
                            {
                                string fn = allFontNames.GetValue(k).ToString();
                                if (allRFontsNodes[i].attributes[j].value == fn)
                                {
                                    InSet = true;
                                    break;
                                }
                            }
                            if (!InSet) return false; //沒有在清單內，Return False
                        }
                        else
                        {
                            if (allRFontsNodes[i].attributes[j].value != fontName) return false; //不在清單內，Return False
                        }
                    }
                }
            }
            // If no attribute named ce was found, the whole check fails, even when the sizes
            // matched.
            if (!RFound)
            { //KEY都沒找到 也是FALSE
                return false;
            }

            return true;//如果都找不到以上錯誤，回報檢查成功
        }


        /// <summary>
        /// 判別指定段落是否包含特定字型語系
        /// </summary>
        /// <param name="psd">參考ParaSourceData的ParaNode</param>
        /// <param name="ce">語系ascii or eastAsia</param>
        /// <param name="fontName">字型名稱, 多個字型用&分隔,ex:ex:Times New Roman&標楷體 </param>
        /// <param name="fontSize">字級大小</param>
        /// <returns></returns>
        private bool CheckFont(ParaSourceData psd, string ce, string fontName, int fontSize)
        {
            // This overload reads the paragraph from psd.ParaNode and differs from the node
            // overload in two ways. It has no NOFONT shortcut, so the font name is always
            // compared. A style id that styles.xml does not define returns false, instead of
            // skipping the size test.
            string tmpPath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(this.DocFileName);
            TORSALIONode stylesNode = getNode(tmpPath + "\\word\\styles.xml", "w:styles");
            if (stylesNode == null) return false;
            TORSALIOAttribute pStyleId = SearchAttrByAttrName(psd.ParaNode, "w:pStyle", "w:val");  //其它設定方式見範本2-5
            TORSALIONode assignedFontSizeNodes;
            if (pStyleId == null)  //2~5 都是找段落中w:pStyle/w:val指定的style id
            {  //glyph(題組)裡的文字設定不在這邊，需要獨立出來寫個條件（見規則20）
                if (SearchNodeByName(psd.ParaNode, "w:t") != null)
                { //找看看這個段落裡面有沒有文字 有的話再檢查字級語系(空的段落擺著沒動當然就不用檢查)
                    TORSALIONode rPrNode = SearchNodeByName(psd.ParaNode, "w:rPr"); //其它設定方式見範本2~5
                    if (rPrNode != null)
                    {
                        // The same half-point rule applies: fontSize 12 searches for w:val "24".
                        TORSALIONode szNode = SearchNodeByAttrVal(rPrNode, "w:sz", "w:val", (fontSize * 2).ToString());
                        TORSALIOAttribute w_val = SearchAttrByAttrName(rPrNode, "w:sz", "w:val");

                        bool Is12 = false;
                        if (w_val == null)
                        {
                            Is12 = true;
                        }

                        if (szNode == null && (!Is12) && fontSize != -1)
                        { //找不到atSzeFrom -1表示字級不指定
                            return false;
                        }
                        // Without w:sz the text is taken to be 12 pt, so it passes only when 12 or
                        // -1 is requested.
                        if (Is12 && fontSize != 12 && fontSize != -1)
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                    // Every w:rFonts attribute named ce anywhere in the paragraph must hold an
                    // allowed name, with '&' separating alternatives, just as in the other
                    // overload.
                    List<TORSALIONode> rFontsNodes = SearchNodesByName(psd.ParaNode, "w:rFonts"); //其它設定方式見範本2-5
                    bool Found = false;
                    for (int i = 0; i < rFontsNodes.Count; i++)
                    {
                        for (int j = 0; j < rFontsNodes[i].attributes.Count; j++)
                        {
                            if (ce.ToLower() == rFontsNodes[i].attributes[j].name.ToLower())
                            {
                                Found = true;
                                if (fontName.Contains("&"))
                                {
                                    string[] allFontNames = fontName.Split('&');
                                    bool InSet = false;
                                    for (int k = 0; k < allFontNames.Length; k++)
                                    {
                                        string fn = allFontNames.GetValue(k).ToString();
                                        if (rFontsNodes[i].attributes[j].value == fn)
                                        {
                                            InSet = true;
                                            break;
                                        }

                                    }
                                    if (!InSet) return false; //沒有在清單內，Return False
                                }
                                else
                                {
                                    if (rFontsNodes[i].attributes[j].value != fontName) return false; //不在清單內，Return False
                                }
                            }
                        }
                    }
                    if (!Found)
                    { //KEY都沒找到 也是FALSE
                        return false;
                    }
                    return true;
                }
                else
                {   // 找不到文字 return true
                    return true;
                }
            }
            TORSALIONode wstyleIDNodes = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", pStyleId.value);  //找段落指定的style id

            // A paragraph that names a style not defined in styles.xml fails here, before any size
            // or font test.
            if (wstyleIDNodes == null)
                return false;

            // Here 0 or -1 skips the size check.
            if (fontSize != 0 && fontSize != -1)
            { //這行會花比較多時間，盡量不要寫在裡面（迴圈）裡面
                // Worked: fontSize 16 looks for w:sz "32" in the style. If the style does not have
                // it, the paragraph's first w:rPr must supply "32" for a true result.
                assignedFontSizeNodes = SearchNodeByAttrVal(wstyleIDNodes, "w:sz", "w:val", (fontSize * 2).ToString()); //注意單位不一樣，請參考範本1-2
                TORSALIONode assignedFontSizeNodes2 = SearchNodeByAttrVal(wstyleIDNodes, "w:szCs", "w:val", (fontSize * 2).ToString());
                if (assignedFontSizeNodes == null && fontSize != 12)
                {
                    TORSALIONode rPrNode = SearchNodeByName(psd.ParaNode, "w:rPr"); //其它設定方式見範本2~5
                    if (rPrNode != null)
                    {
                        assignedFontSizeNodes = SearchNodeByAttrVal(rPrNode, "w:sz", "w:val", (fontSize * 2).ToString());
                        if (assignedFontSizeNodes == null && fontSize != 12) return false;

                        return true;                    
                    }
                    return false;
                }
            }

            // Reached when the size test was skipped, matched in the style, or was requested as
            // 12. Fonts are then checked across the whole paragraph.
            List<TORSALIONode> allRFontsNodes = SearchNodesByName(psd.ParaNode, "w:rFonts"); //其它設定方式見範本2-5
            bool RFound = false;
            for (int i = 0; i < allRFontsNodes.Count; i++)
            {
                for (int j = 0; j < allRFontsNodes[i].attributes.Count; j++)
                {
                    if (ce.ToLower() == allRFontsNodes[i].attributes[j].name.ToLower())
                    {
                        RFound = true;
                        if (fontName.Contains("&"))
                        {
                            string[] allFontNames = fontName.Split('&');
                            bool InSet = false;
                            for (int k = 0; k < allFontNames.Length; k++)
                            {
                                string fn = allFontNames.GetValue(k).ToString();
                                if (allRFontsNodes[i].attributes[j].value == fn)
                                {
                                    InSet = true;
                                    break;
                                }
                            }
                            if (!InSet) return false; //沒有在清單內，Return False
                        }
                        else
                        {
                            if (allRFontsNodes[i].attributes[j].value != fontName) return false; //不在清單內，Return False
                        }
                    }
                }
            }
            if (!RFound)
            { //KEY都沒找到 也是FALSE
                return false;
            }

            return true;//如果都找不到以上錯誤，回報檢查成功
        }


        /// <summary>
        /// 取得節點內所有文字
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string getNodeText(TORSALIONode node)
        {
            // Joins the values of every w:t below node in depth-first order, with no separator. A
            // node with no w:t, or a null node, gives an empty string.
            List<TORSALIONode> textNodes = SearchNodesByName(node, "w:t");
            string nodeContent = "";
            for (int j = 0; j < textNodes.Count; j++)
            {
                nodeContent += textNodes[j].value;
            }
            return nodeContent;
        }


        /// <summary>
        /// 取得最小修改次數
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private int compareText(string source, string target)
        {

            // Levenshtein edit distance: distance[i, j] is the fewest single-character insertions,
            // deletions and substitutions that turn the first i characters of source into the
            // first j of target.
            int len_source = source.Length;
            int len_target = target.Length;
            int[,] distance = new int[len_source + 1, len_target + 1]; 

            // First column and first row: turning a prefix into or out of an empty string costs
            // its length, so an empty source gives target.Length.
            for (int i = 0; i <= len_source; i++) 
                distance[i, 0] = i; 
            for (int j = 0; j <= len_target; j++) 
                distance[0, j] = j; 

            for (int i = 1; i <= len_source; i++) 
            { 
                // Each cell takes the cheapest of deletion (above + 1), insertion (left + 1), and
                // substitution or match (diagonal + 1 or 0). Characters are compared as single
                // UTF-16 units, case-sensitively.
                for (int j = 1; j <= len_target; j++)
                distance[i, j] = System.Math.Min(System.Math.Min(distance[i - 1, j] + 1,
                       distance[i, j - 1] + 1), distance[i - 1, j - 1] + (source.Substring(i - 1,1)== target.Substring(j - 1,1) ?
                       0 : 1));
            } 

            // Worked: "kitten" to "sitting" gives 3 (two substitutions and one insertion);
            // identical strings give 0. Time and memory grow with source.Length × target.Length.
            return distance[len_source, len_target];
        }


        /// <summary>
        /// 取PID元件的NODE
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="NodeName">欲搜尋的NODE名稱，任何存在於結構中的NODE均可</param>
        /// <returns>傳回指定NODE，若檔案不存在，則傳回空的NODE</returns>
        private TORSALIONode getNode(string sFilePath, string NodeName)
        {
            // A fresh empty node is returned when the file does not exist, so callers get an empty
            // tree rather than null for an absent file.
            TORSALIONode cmpNode = new TORSALIONode();
            if (File.Exists(sFilePath))//如果檔案存在
            {
                // The whole file is read as UTF-8 into memory and parsed through an XmlReader.
                // AddNode receives NodeName and the reader to build the tree.
                string pcontent = File.ReadAllText(sFilePath, Encoding.UTF8);
                System.Xml.XmlReader xReader = System.Xml.XmlReader.Create(new StringReader(pcontent));
                cmpNode.AddNode(NodeName, xReader, 0);
            }
            return cmpNode;
        }


        /// <summary>
        /// 搜尋元素樹中指定名稱為NodeName的元素
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            // Depth-first pre-order: each child is tested, then its whole subtree, before the next
            // child, so the first match in document order is returned. StartNode itself is never
            // compared, and the search does not go below a matched node.
            if (StartNode == null) return null;
            TORSALIONode returnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    returnNode = StartNode.subnodes[i];
                    break;
                }

                //有元素才會執行
                returnNode = SearchNodeByName(StartNode.subnodes[i], NodeName);

                if (returnNode != null)
                {
                    break;
                }
            }
            return returnNode;
        }


        /// <summary>
        /// 搜尋元素樹中指定名稱為NodeName，且值完整符合NodeValue的元素
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <param name="NodeValue"></param>
        /// <returns></returns>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            // Uses the same order as SearchNodeByName, but the node's text value must also equal
            // NodeValue, ignoring case. StartNode must not be null.
            TORSALIONode returnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    returnNode = StartNode.subnodes[i];
                    break;
                }

                //有元素才會執行
                returnNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                if (returnNode != null)
                {
                    break;
                }
            }
            return returnNode;
        }

        /// <summary>
        /// 搜尋元素樹中指定名稱為NodeName，值包含NodeValue的元素
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <param name="NodeValue"></param>
        /// <returns></returns>
        private TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            // Like SearchNodeByValue, except the value only has to contain NodeValue, ignoring
            // case: "abc" matches a value of "xABCy".
            TORSALIONode returnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    returnNode = StartNode.subnodes[i];
                    break;
                }

                //有元素才會執行
                returnNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                if (returnNode != null)
                {
                    break;
                }
            }
            return returnNode;
        }

        /// <summary>
        /// 搜尋元素樹中指定名稱為NodeName的所有元素
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            // Collects every match below StartNode in document order. A matched node's subtree is
            // not searched, so a same-named node nested inside a match, such as a table inside a
            // matched table, is not returned separately. A null StartNode gives an empty list.
            if (StartNode == null) return new List<TORSALIONode>();
            List<TORSALIONode> returnNode = new List<TORSALIONode>();

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    returnNode.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> RNodes = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < RNodes.Count; j++)
                    {
                        returnNode.Add(RNodes[j]);
                    }
                }
            }
            return returnNode;
        }


        /// <summary>
        /// 往上搜尋名稱為ParentName的父元素
        /// </summary>
        /// <param name="CurrentNode"></param>
        /// <param name="ParentName"></param>
        /// <returns></returns>
        private TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            // Walks up ParentNode links, starting from the parent, and returns the nearest
            // ancestor with that name. CurrentNode itself is never returned, and reaching the top
            // gives null.
            if (CurrentNode == null) return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }


            if (CurrentNode.ParentNode.name == ParentName)
            {
                return CurrentNode.ParentNode;
            }


            return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
        }


        /// <summary>
        /// 搜尋指定NODE名稱條件下，回傳在此NODE名稱指定的Attribute value結果。是用AND方式所做的搜尋
        /// </summary>
        /// <param name="Root"></param>
        /// <param name="NodeName"></param>
        /// <param name="AttrName"></param>
        /// <param name="AttrValue"></param>
        /// <returns>回傳擁有指定Attribyte value條件的NODE物件，若錯誤，則傳回null；正確才是傳回STTACNode物件。</returns>
        private TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            // Depth-first, like SearchNodeByName. A node matches only when its name equals
            // NodeName exactly and one attribute matches both AttrName and AttrValue, each
            // compared ignoring case. A node with the right name but without the attribute is
            // still searched inside before the next child.
            if (Root == null) return null;
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower() && Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];
                        }
                    }
                }
                TORSALIONode SN = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (SN != null) return SN;
            }
            return null;
        }


        /// <summary>
        /// 搜尋指定NODE名稱條件下，回傳在此NODE名稱指定的Attribute value結果。是用AND方式所做的搜尋
        /// </summary>
        /// <param name="Root"></param>
        /// <param name="NodeName"></param>
        /// <param name="AttrName"></param>
        /// <param name="AttrValue"></param>
        /// <returns>回傳擁有指定Attribyte value條件的NODE物件，若錯誤，則傳回null；正確才是傳回STTACNode物件。</returns>
        private TORSALIONode SearchNodeByAttrValContains(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            // The same search as SearchNodeByAttrVal, except the attribute value only has to
            // contain AttrValue, ignoring case: "land" matches "landscape".
            if (Root == null) return null;
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower() && Root.subnodes[i].attributes[j].value.ToLower().Contains(AttrValue.ToLower()))
                        {
                            return Root.subnodes[i];
                        }
                    }
                }
                TORSALIONode SN = SearchNodeByAttrValContains(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (SN != null) return SN;
            }
            return null;
        }


        /// <summary>
        /// 搜尋指定Node名稱條件下，回傳在此Node名稱指定的Attribute結果
        /// </summary>
        /// <param name="Root"></param>
        /// <param name="NodeName"></param>
        /// <param name="AttrName"></param>
        /// <returns>回傳完整的Attribyte物件，若找不到，回傳null</returns>
        private TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
            // Returns the named attribute of the first NodeName node, in depth-first order, that
            // carries it. Unlike SearchNodeByAttrVal, names are compared case-sensitively. Root
            // must not be null.
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name == AttrName)
                        {
                            return Root.subnodes[i].attributes[j];
                        }
                    }
                }
                TORSALIOAttribute SA = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (SA != null) return SA;
            }
            return null;
        }


        /// <summary>
        /// 傳回往前找指定ＮＯＤＥ名稱的兄弟元素(往上找)
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="NodeName">Node名稱</param>
        /// <returns>成功，傳回STTACNode物件；失敗，傳回null</returns>
        private TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
            // Follows PreviousNode links backwards until a sibling named NodeName is found. sn
            // itself is not tested, and running out of siblings gives null.
            if (sn == null) return null;
            if (sn.PreviousNode != null)
            {
                if (sn.PreviousNode.name == NodeName)
                {
                    return sn.PreviousNode;
                }
                else
                {
                    return PreviousSibling(sn.PreviousNode, NodeName);
                }
            }
            else return null;
        }


        /// <summary>
        /// 傳回往後找指定ＮＯＤＥ名稱的兄弟元素(往下找尋)
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="NodeName">Node名稱</param>
        /// <returns>成功，傳回STTACNode物件；失敗，傳回null</returns>
        private TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            // Mirrors PreviousSibling using NextNode links, returning the nearest following
            // sibling named NodeName.
            if (sn == null) return null;
            if (sn.NextNode != null)
            {
                if (sn.NextNode.name == NodeName)
                {
                    return sn.NextNode;
                }
                else
                {
                    return NextSibling(sn.NextNode, NodeName);
                }

            }
            else return null;

        }


        /// <summary>
        /// 檢查文件設定(對準規則與直式)
        /// </summary>
        /// <param name="FuncName"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        private bool CheckDocumentSetting(TORSALIONode RootNode, string FuncName, string Parameters)
        {
            // FuncName is matched ignoring case, and any name other than textdirection or orient
            // returns true without checking. Both cases use only a w:sectPr that is a direct child
            // of RootNode; if there is none, the result is false.
            switch (FuncName.ToLower())
            {
                case "textdirection":
                    TORSALIONode textNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (textNode == null) return false;
                    // Parameters is compared with w:textDirection's w:val, ignoring case. When no
                    // such direction is found, "default" still passes, so a document with no
                    // direction set satisfies that setting.
                    TORSALIONode textTop = SearchNodeByAttrVal(textNode, "w:textDirection", "w:val", Parameters);
                    if (textTop != null)
                    {
                        return true;
                    }
                    if (textTop == null)
                    {
                        if (Parameters.ToLower() == "default") return true;
                        return false;
                    }
                    break;
                case "orient":
                    TORSALIONode orientNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (orientNode == null) return false;
                    // "landscape" requires a w:pgSz with w:orient set to landscape. Any other
                    // Parameters value requires that no such node exists, so portrait passes
                    // whether w:orient is portrait or absent.
                    switch (Parameters.ToLower())
                    {
                        case "landscape":
                            TORSALIONode orientTop = SearchNodeByAttrVal(orientNode, "w:pgSz", "w:orient", "landscape");
                            if (orientTop == null)
                                return false;
                            break;
                        default:
                            if (SearchNodeByAttrVal(orientNode, "w:pgSz", "w:orient", "landscape") != null)
                            {
                                return false;
                            }
                            return true;
                    }
                    break;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// 圖示
        /// </summary>
        /// <returns></returns>
        public string getPicture()
        {
            // Always returns the same fixed position string, whatever the document holds.
            return "picture=1";

        }


        /// <summary>
        /// 取得某段落是第幾段
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public string getParagraphNum(TORSALIONode node)
        {
            // Numbers are 1-based positions among all w:p under rootNode, including paragraphs
            // inside tables. The match is by text, not by identity: when several paragraphs share
            // the same text, the last one's number is returned, and no match gives "para=0".
            // Worked: with texts A, B, A, passing the first A returns "para=3".
            if (node == null) return "";
            int iParagraphNum = 0;
            List<TORSALIONode> allParagrahphs = SearchNodesByName(rootNode, "w:p");
            string text = getNodeText(node);
            for (int i = 0; i < allParagrahphs.Count; i++)
            {
                if (getNodeText(allParagrahphs[i]) == text)
                {
                    iParagraphNum = i + 1;
                }
            }
            return "para=" + iParagraphNum.ToString();
        }


        /// <summary>
        /// 取得表格資訊(table, row, column)
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public string getTableNum(TORSALIONode node)
        {
            //計算tblNum次序
            int iTableNum = 0;
            int iColNum = 0;
            int iRowNum = 0;
            TORSALIONode LastNode = new TORSALIONode();

            // A table node reports only a table count, as "tablenum=N". Every other node reports
            // "table=T_R_C", giving table, row and column.
            if (node.name == "w:tbl")
            {
                if (node != null)
                {
                    iTableNum++;

                    LastNode = node.PreviousNode;

                    while (LastNode != null)
                    {
                        LastNode = LastNode.PreviousNode;

                        if (LastNode != null)
                        {
                            if (LastNode.name == "w:tbl")
                                iTableNum++;
                        }
                    }
                }
                return "tablenum=" + iTableNum;
            }
            else
            {
                //回到表格，回傳表格座標tables_cell
                TORSALIONode tablecell = node.name == "w:p" ? SearchParentNodeByName(node, "w:tc") : node;

                // A w:p is mapped to its enclosing w:tc, and any other node is used as the cell
                // itself. A w:p outside any table leaves the cell null and yields "table=0_0_0".
                if (tablecell != null)
                {
                    // Column = 1 + the number of w:tc siblings before the cell; a third cell in
                    // its row gives 3. tablecell ends on the row's first child, which still has
                    // the row as its parent for the lookup below.
                    iColNum++;

                    while (tablecell.PreviousNode != null)
                    {
                        tablecell = tablecell.PreviousNode;
                        if (tablecell != null)
                            if (tablecell.name == "w:tc") iColNum++;

                    }
                    //回到表格列
                    TORSALIONode tablerow = SearchParentNodeByName(tablecell, "w:tr");

                    if (tablerow != null)
                    {
                        // Row = 1 + the earlier w:tr siblings, counted the same way. Then table =
                        // 1 + the earlier w:tbl siblings of the enclosing table. Worked: the first
                        // cell of the second row of the second table gives "table=2_2_1".
                        iRowNum++;

                        while (tablerow.PreviousNode != null)
                        {
                            tablerow = tablerow.PreviousNode;
                            if (tablerow != null)
                                if (tablerow.name == "w:tr") iRowNum++;

                        }
                    }

                    // If no enclosing w:tr was found, tablerow is null and SearchParentNodeByName
                    // returns null, so the table number stays 0.
                    TORSALIONode tblnode = SearchParentNodeByName(tablerow, "w:tbl");
                    if (tblnode != null)
                    {
                        iTableNum++;
                        while (tblnode.PreviousNode != null)
                        {
                            tblnode = tblnode.PreviousNode;
                            if (tblnode != null)
                                if (tblnode.name == "w:tbl") iTableNum++;
                        }
                    }


                    return "table=" + iTableNum + "_" + iRowNum + "_" + iColNum;
                }
                else
                {
                    return "table=" + iTableNum + "_" + iRowNum + "_" + iColNum;
                }
            }
        }
    }
}
