/*
 * Grades a mail-merge label document against the M14 question set and returns a list of ResultInfo
 * deductions, where an empty list means no points lost. Check lower-cases the question ID and
 * sends it to one private checker. Each checker reads one of two sources. The merge settings node
 * (mergeMain) supplies the query's FROM, WHERE and ORDER BY parts. The first w:tbl found under
 * rootNode supplies row sizes, cell widths, fonts and paragraph text. Every method is static and
 * builds its own list, so no state is shared between calls and they may run in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// M14 檢查題目
    /// </summary>
    public class Check_M14
    {
        #region 檢查方法

        /// <summary>
        /// 檢查方法
        /// </summary>
        /// <param name="StepDetailQuestionID">題目編號</param>
        /// <param name="StartNode">起始節點</param>
        /// <returns></returns>
        /// 
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts empty so that an ID matching no case below returns no deductions instead of
            // null.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Matching is case-insensitive because the ID is lowered first; for example,
            // "M14C01-04" reaches m14c0104.
            switch (StepDetailQuestionID.ToLower())
            {

                case "m14c01-01":
                    resultList = m14c0101(StartNode, MergeNode);
                    break;
                case "m14c01-04":
                    resultList = m14c0104(StartNode, MergeNode);
                    break;
                case "m14c01-05":
                    resultList = m14c0105(StartNode, MergeNode);
                    break;
                case "m14c01-06":
                    resultList = m14c0106(StartNode, MergeNode);
                    break;
                case "m14c01-07":
                    resultList = m14c0107(StartNode, MergeNode);
                    break;
                case "m14c01-08":
                    resultList = m14c0108(StartNode, MergeNode);
                    break;
                case "m14c01-09":
                    resultList = m14c0109(StartNode, MergeNode);
                    break;
                case "m14c01-10":
                    resultList = m14c0110(StartNode, MergeNode);
                    break;
                case "m14c01-11":
                    resultList = m14c0111(StartNode, MergeNode);
                    break;
                case "m14c01-12":
                    resultList = m14c0112(StartNode, MergeNode);
                    break;
                case "m14c01-13":
                    resultList = m14c0113(StartNode, MergeNode);
                    break;
                case "m14c01-14":
                    resultList = m14c0114(StartNode, MergeNode);
                    break;
            }

            // Any ID without a case, including those between 01 and 04, falls through and returns
            // the empty list.
            return resultList;
        }
        #endregion

        #region 檢查項目

        /// <summary>
        /// 題01
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Every deduction in this check costs 20 points, and at most one is added.
            List<ResultInfo> resultList = new List<ResultInfo>();
            /// 未使用郵件合併
            if (mergeMain == null) {
                // Without merge settings there is no query to inspect, so the method returns at
                // once with the single deduction.
                resultList.Add(new ResultInfo("未使用資料檔案「920314m.odt」", -20, ""));
                return resultList;
            }

            // The query text is held in the w:val attribute of the w:query node under the merge
            // settings.
            TORSALIONode wQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");  //找出相關設定節點
            if (mergeMain == null || wQuery == null) {
                resultList.Add(new ResultInfo("未使用資料檔案「920314m.odt」", -20, ""));
            }else{
                // A w:query node with no w:val attribute is treated the same as having no query.
                TORSALIOAttribute sVal = wQuery.attributes.Find(wQuery.ByAttrName("w:val"));
                if (sVal == null)
                {
                    resultList.Add(new ResultInfo("未使用資料檔案「920314m.odt」", -20, ""));
                }
                else
                {
                    // The data source path is taken from the FROM part of the merge query, and
                    // only its file name is compared below.
                    string from = TORSALIONodeHelper.getSQLPart(sVal.value, "FROM");
                    // FileInfo is used only to split off the file name, so a query naming the
                    // right file in any folder passes.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(from);
                    // The upper-cased name is checked against the expected file name, and the
                    // inner test decides whether a deduction is added.
                    if (fileInfo.Name.ToUpper() != "920314m.odt")
                    {
                        if (fileInfo.Name.ToUpper() != "920314M.ODT")
                        {
                            // The actual file name is appended so the result shows what the
                            // document really uses.
                            resultList.Add(new ResultInfo("應使用資料檔案「920314m.odt」，實際：" + fileInfo.Name, -20, ""));
                        }
                        
                    }
                }
            }
            // Returns either an empty list or a list with one 20-point deduction.
            return resultList;
        }

        /// <summary>
        /// 題04
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            /// 未使用郵件合併
            if (mergeMain == null)
            {
                // With no merge settings, one 20-point deduction covers both the filter and the
                // sort requirement, and neither is checked separately.
                resultList.Add(new ResultInfo("未取用「行業別」等於「機械」的資料、並依「客戶寶號」遞減排序", -20, ""));
                return resultList;
            }

            // As in m14c0101, the query comes from the w:val attribute of w:query under the merge
            // settings.
            TORSALIONode wQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");  //找出相關設定節點
            if (mergeMain == null || wQuery == null)
            {
                resultList.Add(new ResultInfo("未取用「行業別」等於「機械」的資料、並依「客戶寶號」遞減排序", -20, ""));
            }
            else
            {
                // A missing w:val gives one combined deduction; otherwise the filter and the sort
                // are graded independently below, so up to 40 points can be lost.
                TORSALIOAttribute sVal = wQuery.attributes.Find(wQuery.ByAttrName("w:val"));
                if (sVal == null)
                {
                    resultList.Add(new ResultInfo("未取用「行業別」等於「機械」的資料、並依「客戶寶號」遞減排序", -20, ""));
                }
                else
                {
                    string where;
                    where = TORSALIONodeHelper.getSQLPart(sVal.value, "WHERE").Replace("'", "");
                    // Quotes were stripped from the WHERE part, and every "AND" is removed before
                    // comparing. For example, ((行業別='機械')) becomes ((行業別=機械)) and matches, while
                    // any other field or value fails.
                    if (where.Replace("AND", "") != "((行業別=機械))" && where.Replace("AND", "") != "((行業別=機械))")
                    {
                        string String = TORSALIONodeHelper.getSQLMsg(where);
                        resultList.Add(new ResultInfo("「行業別」應等於「機械」的資料，實際：" + String, -20, ""));
                    }
                    string orderBy;
                    // The ORDER BY part is taken from the raw query text, without removing quotes.
                    orderBy = TORSALIONodeHelper.getSQLPart(sVal.value , "ORDER BY");
                    // The ORDER BY text must equal 客戶寶號DESC exactly, so an ascending sort or a
                    // different field costs 20 points.
                    if (orderBy != "客戶寶號DESC")
                    {
                        string String = TORSALIONodeHelper.getSQLOrderMsg(orderBy);
                        resultList.Add(new ResultInfo("「客戶寶號」應依遞減排序，實際：" + String, -20, ""));
                    }
                }
            }
            return resultList;
        }
        /// <summary>
        /// 題05
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // This check uses only the document tree; the merge settings are ignored.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // 取sectPr
            List<TORSALIONode> sectPrList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:sectPr");
            // Counts how many section property blocks carry a page size element.
            int appeared_Times = 0; 
            // 依分節段落
            for (int j = 0; j < sectPrList.Count; j++)
            {
                // 分節段落內容
                TORSALIONode sectPr = TORSALIONodeHelper.SearchNodeByName(sectPrList[j], "w:pgSz");
                // Sections without w:pgSz are not counted.
                if (sectPr != null)
                {
                    appeared_Times++;
                }
                else
                    continue;
                continue;
            }
            // Fewer than two sized sections costs 10 points; with two or more, the list stays
            // empty.
            if (appeared_Times < 2)
            {
                resultList.Add(new ResultInfo("標籤頁面大小使用「A4直向尺寸報表紙」列印", -10, ""));
                return resultList;
            }
            return resultList;
        }
        /// <summary>
        /// 題06
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            // With no table, one 10-point deduction replaces every size check, because the helpers
            // would have nothing to read.
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 第1列 height=1531,20 實際高度：
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(tabNode, 1, -10, new string[] { "height=1531,20" }));
            // 第2列 height=283,20   實際高度：
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(tabNode, 2, -10, new string[] { "height=283,20" }));
            // 第1列、第1儲存格 width=4536,20 實際寬度：
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tabNode, 1, 1, -10, new string[] { "width=4536,20" }));
            // 第1列、第2儲存格 width=283,20  實際寬度：
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tabNode, 1, 2, -10, new string[] { "width=283,20" }));
            // 第1列、第3儲存格 width=4536,20 實際：
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tabNode, 1, 3, -10, new string[] { "width=4536,20" }));

            // Each of the five row-height and cell-width checks adds its own results, so several
            // deductions can be returned together.
            return resultList;
        }
        /// <summary>
        /// 題07
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 列數/欄數
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRowCol(tabNode, 8, 2));
            return resultList;
        }
        /// <summary>
        /// 題08
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }

            // Row and cell positions are one-based in the loops below and converted with i - 1
            // only when indexing trGroup.
            List<TORSALIONode> trGroup = TORSALIONodeHelper.SearchNodesByName(tabNode, "w:tr");
            // The outer loop walks every row found under the table, and the inner loop walks every
            // w:tc found in that row.
            for (int i = 1; i <= trGroup.Count; ++i)
            {
                // 每一列的所有格
                List<TORSALIONode> tcGroup = TORSALIONodeHelper.SearchNodesByName(trGroup[i - 1], "w:tc");
                for (int j = 1; j <= tcGroup.Count; ++j)
                {
                    // The cell is fetched again by its one-based row and column. If that lookup
                    // returns null, the rest of that row is skipped and the next row is processed.
                    TORSALIONode tc = TORSALIONodeHelper.getTableCell(tabNode, i, j);
                    if (tc == null)
                    {
                        // Only the inner loop is exited, so later rows are still checked.
                        break;
                    }

                    // ascii：實際字型
                    if (!TORSALIONodeHelper.checkCellFont(tc, "w:ascii", "Arial", 12))
                    {
                        // A cell whose ASCII font check fails costs 10 points, and the cell's
                        // table position from getTableNum is stored with the result.
                        ResultInfo ri5 = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tabNode, i, j)));
                        resultList.Add(ri5);
                    }
                    // If the East Asian font check passes, the cell is finished; otherwise a
                    // second 10-point deduction follows, so one cell can lose 20.
                    if (TORSALIONodeHelper.checkCellFont(tc, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        continue;
                    }
                    // This is reached only when the East Asian font check fails.
                    ResultInfo ri6 = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tabNode, i, j)));
                    resultList.Add(ri6);


                }
            }
            return resultList;
        }
        /// <summary>
        /// 題09
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // A1:	聯絡人：
            // A5:	聯絡人：
            // A9:	聯絡人：
            // A13:	聯絡人：            
            // C15:	聯絡人：
            for (int i = 1; i <= 15; ++i )
            {
                for (int j = 1; j <= 3; ++j)
                {
                    // Only odd rows in odd columns are label cells, and row 15 column 3 is
                    // excluded. That leaves rows 1, 3, …, 15 times columns 1 and 3, minus one,
                    // which is 15 cells.
                    if (i % 2 == 0 || j % 2 == 0 || i == 15 && j == 3)
                    {
                        continue;
                    }
                    // Each label cell is checked for 聯絡人 as the first expected paragraph text,
                    // with the other three expected values left empty.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tabNode, i, j, -10, new string[] { "聯絡人", "", "", "" }));
                }
            }
            // 行與行間距
	        // 單
            // AlignOnGrid約束格線
            List<TORSALIONode> tcGroup = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tc");
            // The spacing check covers every w:tc under the whole document root, not just the
            // first table.
            for (int i = 0; i < tcGroup.Count; i++)
            {
                // Each cell is checked with the values 340 and 0, and the helper returns a single
                // ResultInfo for that cell.
                ResultInfo temp = TORSALIONodeHelper.checkParagraphDistance(tcGroup[i], 340, 0u);
                // A result with TotalScores of zero means the cell passed, so it is not added to
                // the list.
                if (temp.TotalScores == 0) continue;
                resultList.Add(temp);
            }
            
            return resultList;
        }
        /// <summary>
        /// 題10
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // Uses the same 15 label cells as m14c0109, with the same odd-row, odd-column rule and
            // the same exclusion of row 15 column 3.
            for (int i = 1; i <= 15; ++i)
            {
                for (int j = 1; j <= 3; ++j)
                {
                    // Even rows, even columns and row 15 column 3 are skipped.
                    if (i % 2 == 0 || j % 2 == 0 || i == 15 && j == 3)
                    {
                        continue;
                    }
                    // Here the expected first paragraph text is the full-width colon instead of
                    // the contact label.
                    TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tabNode, i, j, -10, new string[] { "：", "", "", "" }));
                }
            }

            return resultList;
        }
        /// <summary>
        /// 題11
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            //  依序取出節點，不在其中順便取出第1層表格
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // Rows are indexed from zero here, unlike the one-based helpers used elsewhere in this
            // class.
            List<TORSALIONode> trGroup = TORSALIONodeHelper.SearchNodesByName(tabNode, "w:tr");
            // Starting at index 13 means only the 14th row and later are checked. A table with 13
            // rows or fewer yields no deductions.
            for ( int i = 13; i < trGroup.Count; i++)
            {
                List<TORSALIONode> tcGroup = TORSALIONodeHelper.SearchNodesByName(trGroup[i], "w:tc");
                for (int j = 0; j < tcGroup.Count; j++)
                {
                    // The first cell of each row is skipped. Only cells from the second
                    // onward must be empty.
                    if (j < 1)
                    {
                        continue;
                    }
                    // Any text in a checked cell costs 10 points, and the deduction is repeated
                    // for each non-empty cell in the row.
                    if (TORSALIONodeHelper.getNodeText(tcGroup[j]) != "")
                    {
                        // Adding 1 to i turns the zero-based index into the one-based row number
                        // shown in the message.
                        resultList.Add(new ResultInfo("表格第【"+(i+1) +"】列未有資料之標籤，其欄位名稱及冒號均需直接刪除",-10,""));
                    }
                }
            }

            return resultList;
        }
        /// <summary>
        /// 題12
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            // The merged field text is graded only in the first table.
            TORSALIONode tabNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tabNode == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // Each call names a one-based row and column, then lists the text expected with
            // underline followed by the text expected in italics. The cells follow the same
            // 15-cell label pattern as m14c0109, ending at row 15 column 1.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 1, 1, new string[] { "underline=豐興鋼鐵(股)公司", "italic=王小明" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 1, 3, new string[] { "underline=達亞汽車股份有限公司", "italic=李大華" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 3, 1, new string[] { "underline=新益機械工廠股份有限公司", "italic=周志強" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 3, 3, new string[] { "underline=善品精機股份有限公司", "italic=林美玲" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 5, 1, new string[] { "underline=強安鋼架工程股份有限公司", "italic=趙建國" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 5, 3, new string[] { "underline=真正精機股份有限公司", "italic=孫淑芬" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 7, 1, new string[] { "underline=洽興金屬工業股份有限公司", "italic=劉家豪" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 7, 3, new string[] { "underline=昆信機械工業股份有限公司", "italic=蔡雅婷" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 9, 1, new string[] { "underline=永光壓鑄企業公司", "italic=許明哲" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 9, 3, new string[] { "underline=正五傑機械股份有限公司", "italic=楊佳穎" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 11, 1, new string[] { "underline=台灣釜屋電機股份有限公司", "italic=馮文彬" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 11, 3, new string[] { "underline=比力機械工業股份有限公司", "italic=曾怡君" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 13, 1, new string[] { "underline=天源義記機械股份有限公司", "italic=高宗翰" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 13, 3, new string[] { "underline=大喬機械公司", "italic=何雅惠" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(tabNode, 15, 1, new string[] { "underline=九和汽車股份有限公司", "italic=江俊宏" }));

            // Results from all 15 cells are merged, so one document can collect many deductions.
            return resultList;
        }
        /// <summary>
        /// 題13
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            
            // Both nodes are ignored, and only the string "left" is passed to
            // checkMergeHeaderFooter, which decides what to compare.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeHeaderFooter("left"));

            return resultList;
        }
        /// <summary>
        /// 題14
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> m14c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // The list is returned empty, so this question never produces a deduction.
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
