/*
 * Scores a merged customer-label document against the M04C01 items, using the same routing and
 * list-per-item design as Check_M02. Check lower-cases the ID and sends it to one private method,
 * which returns its own ResultInfo deductions. The query items read w:query/w:val from the merge
 * node and test the file name, the single filter condition and the sort field. The table items
 * search the start node and expect 13 filled labels, ending at row 13, column 1. That is one fewer
 * than M02, so the label-text, blank-label and merged-value checks differ accordingly. No state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 檢查 M04（合併列印標籤，依 ProQuestionExtractor 的 M04C01 評分項目），寫法同 Check_M06
    /// </summary>
    public class Check_M04
    {
        /// <summary>
        /// IDs are compared in lower case. Unlisted IDs, such as m04c01-02 and m04c01-03, return
        /// the initial empty list, meaning no deduction. A null ID throws NullReferenceException at
        /// ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> aRetResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m04c01-01":
                    aRetResult = m04c0101(StartNode, MergeNode);
                    break;
                case "m04c01-04":
                    aRetResult = m04c0104(StartNode, MergeNode);
                    break;
                case "m04c01-05":
                    aRetResult = m04c0105(StartNode, MergeNode);
                    break;
                case "m04c01-06":
                    aRetResult = m04c0106(StartNode, MergeNode);
                    break;
                case "m04c01-07":
                    aRetResult = m04c0107(StartNode, MergeNode);
                    break;
                case "m04c01-08":
                    aRetResult = m04c0108(StartNode, MergeNode);
                    break;
                case "m04c01-09":
                    aRetResult = m04c0109(StartNode, MergeNode);
                    break;
                case "m04c01-10":
                    aRetResult = m04c0110(StartNode, MergeNode);
                    break;
                case "m04c01-11":
                    aRetResult = m04c0111(StartNode, MergeNode);
                    break;
                case "m04c01-12":
                    aRetResult = m04c0112(StartNode, MergeNode);
                    break;
                case "m04c01-13":
                    aRetResult = m04c0113(StartNode, MergeNode);
                    break;
                case "m04c01-14":
                    aRetResult = m04c0114(StartNode, MergeNode);
                    break;
                default:
                    break;
            }
            return aRetResult;
        }

        #region M04-01
        /// <summary>
        /// Any missing link among mergeMain, w:query and w:val yields one -20 and an early return.
        /// Otherwise the last path segment of the FROM part is compared without regard to case, so
        /// a path ending in "920304M.ODT" passes.
        /// </summary>
        private static List<ResultInfo> m04c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920304m.odt」", -20, ""));
                return resultList;
            }
            System.IO.FileInfo tempFile = new System.IO.FileInfo(TORSALIONodeHelper.getSQLPart(tempAttr.value, "FROM"));
            if (tempFile.Name.ToUpper() != "920304M.ODT")
                resultList.Add(new ResultInfo("應使用資料檔案「920304m.odt」，實際：" + tempFile.Name, -20, ""));
            return resultList;
        }
        #endregion

        #region M04-04
        /// <summary>
        /// A missing query costs a single -20. Once a query exists, the filter and sort comparisons
        /// below can each cost -20, for up to -40.
        /// </summary>
        private static List<ResultInfo> m04c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未取用「縣市」等於「桃園市」的資料、並依「客戶寶號」遞增排序", -20, ""));
                return resultList;
            }
            // 篩選與排序各自扣 20 分
            String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "WHERE").Replace("'", "");
            // After quotes are removed and every "AND" is stripped, the WHERE part must equal the
            // expected text character for character. A quoted value such as ((縣市='桃園市')) reduces
            // to the expected form, while added conditions or different spacing fail.
            if (userDataStr.Replace("AND", "") != "((縣市=桃園市))")
                resultList.Add(new ResultInfo("「縣市」應等於「桃園市」的資料，實際：" + TORSALIONodeHelper.getSQLMsg(userDataStr), -20, ""));
            String userDataOrder = TORSALIONodeHelper.getSQLPart(tempAttr.value, "ORDER BY");
            // The ORDER BY part must be exactly the field name. Any extra text returned by
            // getSQLPart, such as a direction keyword, makes this comparison fail.
            if (userDataOrder != "客戶寶號")
                resultList.Add(new ResultInfo("「客戶寶號」應依遞增排序，實際：" + TORSALIONodeHelper.getSQLOrderMsg(userDataOrder), -20, ""));
            return resultList;
        }
        #endregion

        #region M04-05
        /// <summary>
        /// One -10 is added either when no w:pgSz exists or when one with a landscape w:orient is
        /// found. The orientation counts as portrait whenever no landscape value is present.
        /// </summary>
        private static List<ResultInfo> m04c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // 直向：任何 w:pgSz 都不得設為橫向
            if (TORSALIONodeHelper.SearchNodeByName(rootNode, "w:pgSz") == null || TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") != null)
                resultList.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -10, ""));
            return resultList;
        }
        #endregion

        #region M04-06
        /// <summary>
        /// The same five checks as m02c0106, except that row 1 expects the height value 1531. Each
        /// check carries -10 and appends its own results, and a missing table gives a single -10
        /// instead.
        /// </summary>
        private static List<ResultInfo> m04c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            //檢查第1列（標籤）與第2列（間距）高度
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 1, -10, new string[] { "height=1531,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 2, -10, new string[] { "height=283,20" }));
            //檢查第1列各欄寬度：標籤欄與間距欄交替
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "width=4536,20" }));
            return resultList;
        }
        #endregion

        #region M04-07
        /// <summary>
        /// Delegates to checkTableRowCol with 8 and 2 and no penalty argument, so the helper
        /// decides the deduction.
        /// </summary>
        private static List<ResultInfo> m04c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRowCol(table, 8, 2));
            return resultList;
        }
        #endregion

        #region M04-08
        /// <summary>
        /// Each cell is fetched by 1-based position through getTableCell and tested twice, for the
        /// w:ascii and w:eastAsia faces, at -10 each. The row and cell counts come from the w:tr
        /// and w:tc node lists.
        /// </summary>
        private static List<ResultInfo> m04c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            for (int iRow = 1; iRow <= allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow - 1], "w:tc");
                for (int iCol = 1; iCol <= allCell.Count; iCol++)
                {
                    TORSALIONode curCell = TORSALIONodeHelper.getTableCell(table, iRow, iCol);
                    // A null cell stops checking the rest of that row, but the remaining rows are
                    // still visited.
                    if (curCell == null)
                        break;
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:ascii", "Arial", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(curCell)));
                    // Both accepted East Asian face names travel in one '&'-joined string, while
                    // the message names either of them as correct.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:eastAsia", "細明體&新細明體", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(curCell)));
                }
            }
            return resultList;
        }
        #endregion

        #region M04-09
        /// <summary>
        /// Only the first position of the expected array holds a field name here. All 13
        /// coordinates share the array and the -10 penalty, and the results of each cell are
        /// appended separately.
        /// </summary>
        private static List<ResultInfo> m04c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 13 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 3, 1 }, { 3, 3 }, { 5, 1 }, { 5, 3 }, { 7, 1 }, { 7, 3 }, { 9, 1 }, { 9, 3 }, { 11, 1 }, { 11, 3 }, { 13, 1 } };
            // labels[i, 0] and labels[i, 1] are the 1-based row and column. GetLength(0) yields
            // 13, so the loop stops after cell (13,1).
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "聯絡人", "", "", "" }));
            return resultList;
        }
        #endregion

        #region M04-10
        /// <summary>
        /// Runs over the same 13 cells as m04c0109, with the full-width colon "：" expected only in
        /// the first array position.
        /// </summary>
        private static List<ResultInfo> m04c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 13 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 3, 1 }, { 3, 3 }, { 5, 1 }, { 5, 3 }, { 7, 1 }, { 7, 3 }, { 9, 1 }, { 9, 3 }, { 11, 1 }, { 11, 3 }, { 13, 1 } };
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "：", "", "", "" }));
            return resultList;
        }
        #endregion

        #region M04-11
        /// <summary>
        /// 0-based row index 12 is table row 13, and messages add 1 to report it. In that row iCol
        /// starts at 1, so column 1, the last filled label, is skipped, and the spacing column and
        /// cell (13,3) must both be empty. In later rows every cell is checked.
        /// </summary>
        private static List<ResultInfo> m04c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 最後一筆資料在第 13 列第 1 欄，其後的標籤不得留下欄位名稱或冒號
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            for (int iRow = 12; iRow < allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow], "w:tc");
                for (int iCol = (iRow == 12 ? 1 : 0); iCol < allCell.Count; iCol++)
                {
                    // Any non-empty cell text adds -10, with getTableNum of that cell as the
                    // location. The cell is read directly from the row's w:tc list.
                    if (TORSALIONodeHelper.getNodeText(allCell[iCol]) != "")
                        resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, TORSALIONodeHelper.getTableNum(allCell[iCol])));
                }
            }
            return resultList;
        }
        #endregion

        #region M04-12
        /// <summary>
        /// Checks 13 cells, each expected to hold one "underline=" string and one "italic=" string.
        /// Record n lands in row 2*((n+1)/2)-1 with integer division, in column 1 for odd n and
        /// column 3 for even n. Record 13 therefore lands in row 13, column 1. Cell (13,3) is not
        /// checked here, because m04c0111 requires it to be empty. No penalty argument is passed to
        /// checkMergeCellParagraph.
        /// </summary>
        private static List<ResultInfo> m04c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 合併結果取自 Check_M09 同一桃園客戶資料（該題依「客戶寶號」遞減），本題遞增，順序相反，共 13 筆（第 1 到 13 列）
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 1, new string[] { "underline=中友開發建設股份有限公司", "italic=曹永康" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 3, new string[] { "underline=中衛聯合開發公司", "italic=蘇怡君" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 1, new string[] { "underline=太平洋汽門工業股份有限公司", "italic=韓雅婷" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 3, new string[] { "underline=台灣航空電子股份有限公司", "italic=謝冠宇" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 1, new string[] { "underline=台灣釜屋電機股份有限公司", "italic=鄭宏光" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 3, new string[] { "underline=台灣勝家實業股份有限公司", "italic=許安平" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 1, new string[] { "underline=永輝興電機工業股份有限公司", "italic=馬守中" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 3, new string[] { "underline=長生營造股份有限公司", "italic=何美玲" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 1, new string[] { "underline=洽興金屬工業股份有限公司", "italic=孫立德" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 3, new string[] { "underline=喬福機械工業股份有限公司", "italic=錢家和" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 11, 1, new string[] { "underline=溪泉電器工廠股份有限公司", "italic=趙志遠" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 11, 3, new string[] { "underline=豐興鋼鐵(股)公司", "italic=李明哲" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 13, 1, new string[] { "underline=鐶琪塑膠股份有限公司", "italic=王大同" }));
            return resultList;
        }
        #endregion

        #region M04-13
        /// <summary>
        /// Sends only "right" to checkMergeHeaderFooter, with no node, and appends whatever results
        /// it returns.
        /// </summary>
        private static List<ResultInfo> m04c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeHeaderFooter("right"));
            return resultList;
        }
        #endregion

        #region M04-14
        /// <summary>
        /// Returns a new empty list without running any check, so item m04c01-14 adds no entries.
        /// </summary>
        private static List<ResultInfo> m04c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
