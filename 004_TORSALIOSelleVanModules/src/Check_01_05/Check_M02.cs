/*
 * Scores a merged-label document against the M02C01 items. Check lower-cases the item ID and
 * routes it to one private method. Each method builds its own list of ResultInfo deductions, each
 * holding a message, negative points and a location string. The data-source, filter and sort items
 * read the w:val of the w:query node under the merge node. The page, table, font and label-text
 * items search the start node, mostly through the first w:tbl that SearchNodeByName returns. The
 * methods share no state, so items can be scored in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 檢查 M02（合併列印標籤，依 ProQuestionExtractor 的 M02C01 評分項目），寫法同 Check_M06
    /// </summary>
    public class Check_M02
    {
        /// <summary>
        /// Because the ID is lower-cased, "M02C01-04" and "m02c01-04" select the same method. An ID
        /// that matches no case, such as m02c01-02 or m02c01-03, returns the empty list created
        /// first, which carries no deduction. A null ID throws NullReferenceException at ToLower.
        /// StartNode is passed on as rootNode and MergeNode as mergeMain.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> aRetResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m02c01-01":
                    aRetResult = m02c0101(StartNode, MergeNode);
                    break;
                case "m02c01-04":
                    aRetResult = m02c0104(StartNode, MergeNode);
                    break;
                case "m02c01-05":
                    aRetResult = m02c0105(StartNode, MergeNode);
                    break;
                case "m02c01-06":
                    aRetResult = m02c0106(StartNode, MergeNode);
                    break;
                case "m02c01-07":
                    aRetResult = m02c0107(StartNode, MergeNode);
                    break;
                case "m02c01-08":
                    aRetResult = m02c0108(StartNode, MergeNode);
                    break;
                case "m02c01-09":
                    aRetResult = m02c0109(StartNode, MergeNode);
                    break;
                case "m02c01-10":
                    aRetResult = m02c0110(StartNode, MergeNode);
                    break;
                case "m02c01-11":
                    aRetResult = m02c0111(StartNode, MergeNode);
                    break;
                case "m02c01-12":
                    aRetResult = m02c0112(StartNode, MergeNode);
                    break;
                case "m02c01-13":
                    aRetResult = m02c0113(StartNode, MergeNode);
                    break;
                case "m02c01-14":
                    aRetResult = m02c0114(StartNode, MergeNode);
                    break;
                default:
                    break;
            }
            return aRetResult;
        }

        #region M02-01
        /// <summary>
        /// Follows the chain mergeMain, then its w:query node, then that node's w:val attribute. A
        /// null at any link adds one -20 entry and returns early, so the filename test never runs
        /// without a query. At most -20 is deducted here.
        /// </summary>
        private static List<ResultInfo> m02c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920302m.odt」", -20, ""));
                return resultList;
            }
            // FileInfo.Name keeps only the last path segment of the FROM part, so a full path and
            // a bare file name are judged alike.
            System.IO.FileInfo tempFile = new System.IO.FileInfo(TORSALIONodeHelper.getSQLPart(tempAttr.value, "FROM"));
            // Comparing both sides in upper case makes the test ignore case: "920302m.odt" and
            // "920302M.ODT" both pass.
            if (tempFile.Name.ToUpper() != "920302M.ODT")
                resultList.Add(new ResultInfo("應使用資料檔案「920302m.odt」，實際：" + tempFile.Name, -20, ""));
            return resultList;
        }
        #endregion

        #region M02-04
        private static List<ResultInfo> m02c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            // The same null chain as m02c0101. With no query, only this single -20 is recorded,
            // although a query that is wrong in both filter and sort loses -40 below.
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未取用「班級」等於「101」班的資料、並依「座號」遞增排序", -20, ""));
                return resultList;
            }
            // 篩選與排序各自扣 20 分
            String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "WHERE").Replace("'", "");
            // Single quotes are already stripped, and every "AND" is removed before an exact
            // string comparison. A WHERE part of ((班級='101')) therefore becomes ((班級=101)) and
            // passes, while any change in spacing, brackets or extra conditions fails.
            if (userDataStr.Replace("AND", "") != "((班級=101))")
                resultList.Add(new ResultInfo("「班級」應等於「101」的資料，實際：" + TORSALIONodeHelper.getSQLMsg(userDataStr), -20, ""));
            String userDataOrder = TORSALIONodeHelper.getSQLPart(tempAttr.value, "ORDER BY");
            // This is an exact match on the ORDER BY part, so any other returned text, for example
            // a trailing direction keyword, fails. getSQLOrderMsg only formats the actual value
            // for the message.
            if (userDataOrder != "座號")
                resultList.Add(new ResultInfo("「座號」應依遞增排序，實際：" + TORSALIONodeHelper.getSQLOrderMsg(userDataOrder), -20, ""));
            return resultList;
        }
        #endregion

        #region M02-05
        /// <summary>
        /// Adds one -10 entry when the start node has no w:pgSz at all, or when a w:pgSz with
        /// w:orient set to landscape is found. A page size element without a landscape orientation
        /// passes. The two conditions share one if, so at most one entry is added.
        /// </summary>
        private static List<ResultInfo> m02c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // 直向：任何 w:pgSz 都不得設為橫向
            if (TORSALIONodeHelper.SearchNodeByName(rootNode, "w:pgSz") == null || TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") != null)
                resultList.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -10, ""));
            return resultList;
        }
        #endregion

        #region M02-06
        /// <summary>
        /// Without a table, returns a single -10 and skips the five size checks. Each checkTableRow
        /// and checkTableCell call is given -10, and its results are appended through
        /// mergeResultList, so several failures add up instead of stopping at the first.
        /// </summary>
        private static List<ResultInfo> m02c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            //檢查第1列（標籤）與第2列（間距）高度
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 1, -10, new string[] { "height=1701,20" }));
            // Row 2 is expected to have the same value (283) as the width of column 2 below, which
            // pairs the spacing row with the spacing column.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 2, -10, new string[] { "height=283,20" }));
            //檢查第1列各欄寬度：標籤欄與間距欄交替
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "width=4536,20" }));
            return resultList;
        }
        #endregion

        #region M02-07
        /// <summary>
        /// Passes 8 and 2 to checkTableRowCol. Unlike the neighbouring table checks, no penalty
        /// argument is given, so the deduction amount comes from the helper.
        /// </summary>
        private static List<ResultInfo> m02c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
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

        #region M02-08
        /// <summary>
        /// Runs two font checks on every cell, each worth -10, so one cell can lose 20. The loop
        /// bounds come from the w:tr and w:tc node lists. The cell actually tested is fetched
        /// through getTableCell with 1-based row and column numbers.
        /// </summary>
        private static List<ResultInfo> m02c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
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
                    // A null cell ends the inner loop for the current row only. The outer loop
                    // still goes on to the next row.
                    if (curCell == null)
                        break;
                    // checkCellFont receives the attribute to test (w:ascii here, w:eastAsia
                    // below), the expected face and 12. The East Asian check passes both accepted
                    // face names in one string joined by '&', in line with a message that accepts
                    // either name.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:ascii", "Arial", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(curCell)));
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:eastAsia", "細明體&新細明體", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(curCell)));
                }
            }
            return resultList;
        }
        #endregion

        #region M02-09
        /// <summary>
        /// Applies checkParagraphOfCell to each coordinate pair with the same four-entry array and
        /// -10. Every label cell reports on its own, so up to 14 cells can contribute entries.
        /// Cells in even rows or in column 2 are not examined.
        /// </summary>
        private static List<ResultInfo> m02c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 14 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 3, 1 }, { 3, 3 }, { 5, 1 }, { 5, 3 }, { 7, 1 }, { 7, 3 }, { 9, 1 }, { 9, 3 }, { 11, 1 }, { 11, 3 }, { 13, 1 }, { 13, 3 } };
            // GetLength(0) is the number of pairs (14). labels[i, 0] is the 1-based row and
            // labels[i, 1] the 1-based column.
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "座號", "學生姓名", "家長姓名", "" }));
            return resultList;
        }
        #endregion

        #region M02-10
        /// <summary>
        /// Uses the same 14 cells and loop as m02c0109, but the expected array holds a full-width
        /// colon "：" in its first three positions. The separators are therefore scored as a
        /// separate item from the field names.
        /// </summary>
        private static List<ResultInfo> m02c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 14 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 3, 1 }, { 3, 3 }, { 5, 1 }, { 5, 3 }, { 7, 1 }, { 7, 3 }, { 9, 1 }, { 9, 3 }, { 11, 1 }, { 11, 3 }, { 13, 1 }, { 13, 3 } };
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "：", "：", "：", "" }));
            return resultList;
        }
        #endregion

        #region M02-11
        /// <summary>
        /// Uses 0-based indices, so iRow 12 is table row 13, and messages report it as iRow + 1. If
        /// the table has 12 rows or fewer, the loop never runs and nothing is deducted.
        /// </summary>
        private static List<ResultInfo> m02c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 最後一筆資料在第 13 列第 3 欄，其後的標籤不得留下欄位名稱或冒號
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            for (int iRow = 12; iRow < allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow], "w:tc");
                // In row 13, iCol starts at 3, which skips columns 1 to 3: two filled labels and
                // the spacing column between them. In every later row, checking starts at the
                // first cell.
                for (int iCol = (iRow == 12 ? 3 : 0); iCol < allCell.Count; iCol++)
                {
                    // Cells come straight from the row's w:tc list rather than through
                    // getTableCell as in m02c0108. Each cell with any text adds its own -10.
                    if (TORSALIONodeHelper.getNodeText(allCell[iCol]) != "")
                        resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, TORSALIONodeHelper.getTableNum(allCell[iCol])));
                }
            }
            return resultList;
        }
        #endregion

        #region M02-12
        /// <summary>
        /// Checks each of the 14 label cells against an expected pair: one string prefixed
        /// "underline=" and one prefixed "italic=". Records fill the labels across and then down,
        /// two to each odd row. Record n sits in row 2*((n+1)/2)-1 using integer division, in
        /// column 1 when n is odd and column 3 when n is even. For n = 5 that gives row 5, column
        /// 1, and n = 14 gives row 13, column 3. No penalty argument is passed, so the amounts come
        /// from checkMergeCellParagraph.
        /// </summary>
        private static List<ResultInfo> m02c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 合併結果依 Check_M12 同一學生資料的範例記錄，依「座號」遞增排列，共 14 筆（第 1 到 13 列）
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 1, new string[] { "underline=範例人一", "italic=範例市範例區範例路1號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 3, new string[] { "underline=範例人二", "italic=範例市範例區範例路2號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 1, new string[] { "underline=範例人三", "italic=範例市範例區範例路3號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 3, new string[] { "underline=範例人四", "italic=範例市範例區範例路4號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 1, new string[] { "underline=範例人五", "italic=範例市範例區範例路5號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 3, new string[] { "underline=範例人六", "italic=範例市範例區範例路6號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 1, new string[] { "underline=範例人七", "italic=範例市範例區範例路7號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 3, new string[] { "underline=範例人八", "italic=範例市範例區範例路8號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 1, new string[] { "underline=範例人九", "italic=範例市範例區範例路9號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 3, new string[] { "underline=範例人十", "italic=範例市範例區範例路10號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 11, 1, new string[] { "underline=範例人十一", "italic=範例市範例區範例路11號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 11, 3, new string[] { "underline=範例人十二", "italic=範例市範例區範例路12號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 13, 1, new string[] { "underline=範例人十三", "italic=範例市範例區範例路13號" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 13, 3, new string[] { "underline=範例人十四", "italic=範例市範例區範例路14號" }));
            return resultList;
        }
        #endregion

        #region M02-13
        /// <summary>
        /// Passes only "right" to checkMergeHeaderFooter and neither node, so whatever it inspects
        /// is not supplied by this method. Its results are appended unchanged.
        /// </summary>
        private static List<ResultInfo> m02c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeHeaderFooter("right"));
            return resultList;
        }
        #endregion

        #region M02-14
        /// <summary>
        /// Performs no checks and returns a new empty list, so item m02c01-14 contributes no
        /// entries.
        /// </summary>
        private static List<ResultInfo> m02c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
