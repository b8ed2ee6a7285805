/*
 * Grades one question of the M01 label mail-merge task. Check lower-cases the step id, sends it to
 * one private checker, and returns that checker's ResultInfo list; an empty list means no entries.
 * Some checkers read the merge settings node for its w:query SQL text. Others read the document
 * tree through TORSALIONodeHelper: page orientation and the first w:tbl table's row heights, cell
 * widths, fonts, paragraph text and merged values. A checker that needs the table and finds none
 * adds a single -10 entry and stops.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 檢查 M01（合併列印標籤，依 ProQuestionExtractor 的 M01C01 評分項目），寫法同 Check_M06
    /// </summary>
    public class Check_M01
    {
        /// <summary>
        /// Ids without a case, including m01c01-02 and m01c01-03, fall to default and return the
        /// empty list.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> aRetResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m01c01-01":
                    aRetResult = m01c0101(StartNode, MergeNode);
                    break;
                case "m01c01-04":
                    aRetResult = m01c0104(StartNode, MergeNode);
                    break;
                case "m01c01-05":
                    aRetResult = m01c0105(StartNode, MergeNode);
                    break;
                case "m01c01-06":
                    aRetResult = m01c0106(StartNode, MergeNode);
                    break;
                case "m01c01-07":
                    aRetResult = m01c0107(StartNode, MergeNode);
                    break;
                case "m01c01-08":
                    aRetResult = m01c0108(StartNode, MergeNode);
                    break;
                case "m01c01-09":
                    aRetResult = m01c0109(StartNode, MergeNode);
                    break;
                case "m01c01-10":
                    aRetResult = m01c0110(StartNode, MergeNode);
                    break;
                case "m01c01-11":
                    aRetResult = m01c0111(StartNode, MergeNode);
                    break;
                case "m01c01-12":
                    aRetResult = m01c0112(StartNode, MergeNode);
                    break;
                case "m01c01-13":
                    aRetResult = m01c0113(StartNode, MergeNode);
                    break;
                case "m01c01-14":
                    aRetResult = m01c0114(StartNode, MergeNode);
                    break;
                default:
                    break;
            }
            return aRetResult;
        }

        #region M01-01
        /// <summary>
        /// Reads w:val of the first w:query under the merge settings; a null mergeMain, a missing
        /// query or a missing value all give one -20 entry and skip the file-name check.
        /// </summary>
        private static List<ResultInfo> m01c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920301m.odt」", -20, ""));
                return resultList;
            }
            // FileInfo is used only to take the last path segment of the FROM part, so a full path
            // to the data file still matches, and the upper-cased comparison accepts any letter
            // case.
            System.IO.FileInfo tempFile = new System.IO.FileInfo(TORSALIONodeHelper.getSQLPart(tempAttr.value, "FROM"));
            if (tempFile.Name.ToUpper() != "920301M.ODT")
                resultList.Add(new ResultInfo("應使用資料檔案「920301m.odt」，實際：" + tempFile.Name, -20, ""));
            return resultList;
        }
        #endregion

        #region M01-04
        /// <summary>
        /// Same query lookup as m01c0101; a missing query costs -20 once instead of the two
        /// separate checks below.
        /// </summary>
        private static List<ResultInfo> m01c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode tempNode = mergeMain == null ? null : TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            TORSALIOAttribute tempAttr = tempNode == null ? null : tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
            if (tempAttr == null)
            {
                resultList.Add(new ResultInfo("未取用「庫存量」大於等於「2000」的資料、並依「庫存量」遞減排序", -20, ""));
                return resultList;
            }
            // 篩選與排序各自扣 20 分
            String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "WHERE").Replace("'", "");
            // Quotes are stripped first and every AND substring is removed here, and the rest must
            // equal ((庫存量>=2000)) exactly, so '((庫存量>=2000))' written with quotes still passes,
            // while another bound or an extra condition fails.
            if (userDataStr.Replace("AND", "") != "((庫存量>=2000))")
                resultList.Add(new ResultInfo("「庫存量」應大於等於「2000」的資料，實際：" + TORSALIONodeHelper.getSQLMsg(userDataStr), -20, ""));
            String userDataOrder = TORSALIONodeHelper.getSQLPart(tempAttr.value, "ORDER BY");
            // The ORDER BY text must equal 庫存量DESC exactly as written, with no space between the
            // field and DESC.
            if (userDataOrder != "庫存量DESC")
                resultList.Add(new ResultInfo("「庫存量」應依遞減排序，實際：" + TORSALIONodeHelper.getSQLOrderMsg(userDataOrder), -20, ""));
            return resultList;
        }
        #endregion

        #region M01-05
        private static List<ResultInfo> m01c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Passes when any w:pgSz node has w:orient equal to landscape; without that attribute
            // a page is portrait under the document format's default, which costs -10.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") == null)
                resultList.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, ""));
            return resultList;
        }
        #endregion

        #region M01-06
        private static List<ResultInfo> m01c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Only the first table found is checked.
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
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "width=4252,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "width=4252,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 4, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 5, -10, new string[] { "width=4252,20" }));
            return resultList;
        }
        #endregion

        #region M01-07
        private static List<ResultInfo> m01c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // No deduction value is passed here, so the messages and score for a table that is not
            // 5 rows by 3 columns come from checkTableRowCol.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRowCol(table, 5, 3));
            return resultList;
        }
        #endregion

        #region M01-08
        private static List<ResultInfo> m01c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // Rows and cells are counted from the raw w:tr and w:tc nodes, but each cell is
            // fetched by its 1-based position through getTableCell, and a null there ends that
            // row's loop early.
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            for (int iRow = 1; iRow <= allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow - 1], "w:tc");
                for (int iCol = 1; iCol <= allCell.Count; iCol++)
                {
                    TORSALIONode curCell = TORSALIONodeHelper.getTableCell(table, iRow, iCol);
                    if (curCell == null)
                        break;
                    // Each cell gets a Latin and an East Asian font check with the same 12
                    // argument, so a cell wrong in both adds two -10 entries.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:ascii", "Arial", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(curCell)));
                    // Both accepted East Asian names are passed as one '&'-joined string, and the
                    // message accepts either name.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:eastAsia", "細明體&新細明體", 12))
                        resultList.Add(new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(curCell)));
                }
            }
            return resultList;
        }
        #endregion

        #region M01-09
        private static List<ResultInfo> m01c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 12 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 1, 5 }, { 3, 1 }, { 3, 3 }, { 3, 5 }, { 5, 1 }, { 5, 3 }, { 5, 5 }, { 7, 1 }, { 7, 3 }, { 7, 5 } };
            // labels.GetLength(0) is 12: column 0 holds the 1-based table row and column 1 the
            // 1-based table column of each label.
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "產品代號", "", "庫存量", "安全存量" }));
            return resultList;
        }
        #endregion

        #region M01-10
        private static List<ResultInfo> m01c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 有資料的標籤：奇數列、奇數欄，共 12 個
            int[,] labels = new int[,] { { 1, 1 }, { 1, 3 }, { 1, 5 }, { 3, 1 }, { 3, 3 }, { 3, 5 }, { 5, 1 }, { 5, 3 }, { 5, 5 }, { 7, 1 }, { 7, 3 }, { 7, 5 } };
            // Same twelve positions as m01c0109, but each expected field name is replaced by a
            // full-width colon '：', with the second entry again empty.
            for (int i = 0; i < labels.GetLength(0); i++)
                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, labels[i, 0], labels[i, 1], -10, new string[] { "：", "", "：", "：" }));
            return resultList;
        }
        #endregion

        #region M01-11
        private static List<ResultInfo> m01c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 合併結果取自 Check_M06、Check_M11 同一產品資料中「庫存量」大於等於 2000 的記錄，依「庫存量」遞減排列，共 12 筆（第 1、3、5、7 列）
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 1, new string[] { "underline=1800", "italic=43250" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 3, new string[] { "underline=1050", "italic=15566" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 5, new string[] { "underline=1400", "italic=8466" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 1, new string[] { "underline=1000", "italic=5466" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 3, new string[] { "underline=1080", "italic=5000" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 5, new string[] { "underline=1000", "italic=4666" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 1, new string[] { "underline=1300", "italic=3251" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 3, new string[] { "underline=1500", "italic=2665" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 5, new string[] { "underline=600", "italic=2586" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 1, new string[] { "underline=1500", "italic=2556" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 3, new string[] { "underline=600", "italic=2145" }));
            // No deduction value is passed, so the score for a mismatching label comes from
            // checkMergeCellParagraph.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 5, new string[] { "underline=1000", "italic=2000" }));
            return resultList;
        }
        #endregion

        #region M01-12
        private static List<ResultInfo> m01c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            // 最後一筆資料在第 7 列第 5 欄，其後的標籤不得留下欄位名稱或冒號
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            // Indexes here are 0-based, unlike the 1-based helpers above: iRow 6 is the seventh
            // row, and there iCol starts at 5, the sixth cell, just after the last filled label;
            // later rows are checked from their first cell, and a table of only 7 rows checks
            // nothing but row 7 from cell 6 onward.
            for (int iRow = 6; iRow < allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow], "w:tc");
                for (int iCol = (iRow == 6 ? 5 : 0); iCol < allCell.Count; iCol++)
                {
                    // Any text in such a cell costs -10 for that cell, and the message shows iRow
                    // + 1 so the row is reported 1-based.
                    if (TORSALIONodeHelper.getNodeText(allCell[iCol]) != "")
                        resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, TORSALIONodeHelper.getTableNum(allCell[iCol])));
                }
            }
            return resultList;
        }
        #endregion

        #region M01-13
        private static List<ResultInfo> m01c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Neither node passed in is used; the header and footer check takes only the string
            // right.
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeHeaderFooter("right"));
            return resultList;
        }
        #endregion

        #region M01-14
        private static List<ResultInfo> m01c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
