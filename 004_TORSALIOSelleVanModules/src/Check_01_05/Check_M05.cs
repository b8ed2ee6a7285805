/*
 * Grades one M05 item of a mail-merge label task and returns its deductions as a list of
 * ResultInfo, where an empty list means the item passed. Check lower-cases the item ID and hands
 * StartNode and MergeNode to the matching private routine. Items 01 and 04 read the SQL text held
 * in the w:val attribute of the w:query node under MergeNode. The other items look at StartNode,
 * mostly at the table that SearchNodeByName returns, whose labels sit at odd rows and odd columns
 * with spacer rows and columns between them. The routines share no state, so they can run in any
 * order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 檢查 M05（合併列印標籤，依 ProQuestionExtractor 的 M05C01 評分項目），寫法同 Check_M06
    /// </summary>
    public class Check_M05
    {
        /// <summary>
        /// The ID is lower-cased first, so "M05C01-01" and "m05c01-01" reach the same routine. Any
        /// ID that matches no case leaves aRetResult as the empty list made below, which counts as
        /// no deduction.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> aRetResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m05c01-01":
                    aRetResult = m05c0101(StartNode, MergeNode);
                    break;
                case "m05c01-04":
                    aRetResult = m05c0104(StartNode, MergeNode);
                    break;
                case "m05c01-05":
                    aRetResult = m05c0105(StartNode, MergeNode);
                    break;
                case "m05c01-06":
                    aRetResult = m05c0106(StartNode, MergeNode);
                    break;
                case "m05c01-07":
                    aRetResult = m05c0107(StartNode, MergeNode);
                    break;
                case "m05c01-08":
                    aRetResult = m05c0108(StartNode, MergeNode);
                    break;
                case "m05c01-09":
                    aRetResult = m05c0109(StartNode, MergeNode);
                    break;
                case "m05c01-10":
                    aRetResult = m05c0110(StartNode, MergeNode);
                    break;
                case "m05c01-11":
                    aRetResult = m05c0111(StartNode, MergeNode);
                    break;
                case "m05c01-12":
                    aRetResult = m05c0112(StartNode, MergeNode);
                    break;
                case "m05c01-13":
                    aRetResult = m05c0113(StartNode, MergeNode);
                    break;
                case "m05c01-14":
                    aRetResult = m05c0114(StartNode, MergeNode);
                    break;
                default:
                    break;
            }
            return aRetResult;
        }

        #region M05-01
        /// <summary>
        /// A null mergeMain, a missing w:query node and a missing w:val attribute all end in the
        /// same single -20 result, and the routine returns before the file name is read.
        /// </summary>
        private static List<ResultInfo> m05c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920305m.odt」", -20, ""));
                return resultList;
            }
            // FileInfo.Name keeps only the last path segment, so any folder in the FROM part is
            // ignored. Both sides are upper-cased, so "920305M.odt" and "920305m.ODT" both pass.
            System.IO.FileInfo tempFile = new System.IO.FileInfo(TORSALIONodeHelper.getSQLPart(tempAttr.value, "FROM"));
            if (tempFile.Name.ToUpper() != "920305M.ODT")
                resultList.Add(new ResultInfo("應使用資料檔案「920305m.odt」，實際：" + tempFile.Name, -20, ""));
            return resultList;
        }
        #endregion

        #region M05-04
        /// <summary>
        /// The filter and the sort are scored apart, so a query that exists can lose up to 40
        /// points. A missing query returns one -20 result and checks neither.
        /// </summary>
        private static List<ResultInfo> m05c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未取用「現任職稱」等於「業務專員」的資料、並依「姓名」遞增排序", -20, ""));
                return resultList;
            }
            // 篩選與排序各自扣 20 分
            String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "WHERE").Replace("'", "");
            // Quotes are stripped and every "AND" is removed before the exact compare. For
            // example, a WHERE part of ((現任職稱='業務專員')) becomes ((現任職稱=業務專員)) and passes. Any other
            // condition, or an extra one, costs 20.
            if (userDataStr.Replace("AND", "") != "((現任職稱=業務專員))")
                resultList.Add(new ResultInfo("「現任職稱」應等於「業務專員」的資料，實際：" + TORSALIONodeHelper.getSQLMsg(userDataStr), -20, ""));
            // Only an ORDER BY part exactly equal to 姓名 passes. Anything else, including extra
            // sort keys, costs 20.
            String userDataOrder = TORSALIONodeHelper.getSQLPart(tempAttr.value, "ORDER BY");
            if (userDataOrder != "姓名")
                resultList.Add(new ResultInfo("「姓名」應依遞增排序，實際：" + TORSALIONodeHelper.getSQLOrderMsg(userDataOrder), -20, ""));
            return resultList;
        }
        #endregion

        #region M05-05
        private static List<ResultInfo> m05c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The search runs over the whole document, so one w:pgSz node anywhere whose w:orient
            // is landscape is enough to pass. With none, the item costs 10.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") == null)
                resultList.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, ""));
            return resultList;
        }
        #endregion

        #region M05-06
        private static List<ResultInfo> m05c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The same lookup opens items 06 to 12. When no table is found, each of these items
            // returns a single -10 and checks nothing else.
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            //檢查第1列（標籤）與第2列（間距）高度
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 1, -10, new string[] { "height=1701,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 2, -10, new string[] { "height=283,20" }));
            //檢查第1列各欄寬度：標籤欄與間距欄交替
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 4, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 5, -10, new string[] { "width=4536,20" }));
            return resultList;
        }
        #endregion

        #region M05-07
        private static List<ResultInfo> m05c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // No penalty is passed here, so the size of any deduction comes wholly from
            // checkTableRowCol.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRowCol(table, 5, 3));
            return resultList;
        }
        #endregion

        #region M05-08
        private static List<ResultInfo> m05c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            // Row and column indices here start at 1, matching the 1-based indices that
            // getTableCell is given below.
            for (int iRow = 1; iRow <= allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow - 1], "w:tc");
                for (int iCol = 1; iCol <= allCell.Count; iCol++)
                {
                    // The cell is fetched again through getTableCell instead of taken from
                    // allCell. A null result ends only the current row, and the outer loop goes on
                    // to the next row.
                    TORSALIONode curCell = TORSALIONodeHelper.getTableCell(table, iRow, iCol);
                    if (curCell == null)
                        break;
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:ascii", "Arial", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(curCell)));
                    // Each cell is checked twice, once for the Latin font and once for the East
                    // Asian font. One cell can therefore cost 20, and each result carries the
                    // cell's location from getTableNum.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:eastAsia", "細明體&新細明體", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(curCell)));
                }
            }
            return resultList;
        }
        #endregion

        #region M05-09
        private static List<ResultInfo> m05c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 11 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 1, 5 }, { 3, 1 }, { 3, 3 }, { 3, 5 }, { 5, 1 }, { 5, 3 }, { 5, 5 }, { 7, 1 }, { 7, 3 } };
            // labels.GetLength(0) is 11, the number of coordinate pairs. The same four-entry
            // expectation array is passed for every label, and each call may add its own -10
            // results.
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "姓名", "現任職稱", "", "" }));
            return resultList;
        }
        #endregion

        #region M05-10
        private static List<ResultInfo> m05c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 11 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 1, 5 }, { 3, 1 }, { 3, 3 }, { 3, 5 }, { 5, 1 }, { 5, 3 }, { 5, 5 }, { 7, 1 }, { 7, 3 } };
            // This uses the same 11 label positions as item 09, but each label is expected to hold
            // the full-width colon "：" instead of the field names.
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "：", "：", "", "" }));
            return resultList;
        }
        #endregion

        #region M05-11
        private static List<ResultInfo> m05c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 最後一筆資料在第 7 列第 3 欄，其後的標籤不得留下欄位名稱或冒號
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            // Indices here start at 0, unlike the other items. iRow 6 is the seventh table row,
            // which is why the message adds 1. A table with seven rows or fewer gives no results,
            // because the loop only runs while iRow is less than the row count.
            for (int iRow = 6; iRow < allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow], "w:tc");
                // On the seventh row, scanning starts at index 3, the fourth cell, which skips the
                // two labels that hold data and the spacer between them. On every later row it
                // starts at the first cell. For example, in a 9-row table it checks row 7 cells 4
                // and 5, and then every cell of rows 8 and 9.
                for (int iCol = (iRow == 6 ? 3 : 0); iCol < allCell.Count; iCol++)
                {
                    // Any text at all, spacer cells included, costs 10. Each non-empty cell adds
                    // its own result.
                    if (TORSALIONodeHelper.getNodeText(allCell[iCol]) != "")
                        resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, TORSALIONodeHelper.getTableNum(allCell[iCol])));
                }
            }
            return resultList;
        }
        #endregion

        #region M05-12
        private static List<ResultInfo> m05c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 合併結果取自 Check_M10、Check_M15 同一人員資料中「現任職稱」為「業務專員」的記錄，依「姓名」遞增排列，共 11 筆（第 1 到 7 列）
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 1, new string[] { "underline=範例路2號", "underline=台中市", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 3, new string[] { "underline=新北市", "underline=範例路3號", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 5, new string[] { "underline=台北市", "underline=範例路4號", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 1, new string[] { "underline=台中市", "underline=範例路5號", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 3, new string[] { "underline=台北市", "underline=範例路7號", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 5, new string[] { "underline=台北市", "underline=建國北路2段145號3樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 1, new string[] { "underline=台北市", "underline=中山區松江路301號9樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 3, new string[] { "underline=台北市", "underline=松江路124巷21號4樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 5, new string[] { "underline=台北市", "underline=中正區杭洲路1段15-1號19樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 1, new string[] { "underline=台北市", "underline=光復南路422號2樓之1", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 3, new string[] { "underline=台北市", "underline=八德路二段260號9樓", "italic=業務專員" }));
            return resultList;
        }
        #endregion

        #region M05-13
        private static List<ResultInfo> m05c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Neither node is used. The result rests wholly on checkMergeHeaderFooter, which is
            // given only the word "right".
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeHeaderFooter("right"));
            return resultList;
        }
        #endregion

        #region M05-14
        private static List<ResultInfo> m05c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
