/*
 * Grades one mail-merge exercise by inspecting two parsed document trees: the saved document and
 * the node holding the merge data source. Check lowercases a sub-question id and hands both trees
 * to one private checker. Each checker builds its own list of ResultInfo entries, each a message
 * plus a deduction, and an empty list means nothing was found wrong. Table checkers start from the
 * w:tbl node returned by TORSALIONodeHelper.SearchNodeByName and address cells by 1-based row and
 * column. Query checkers read the SQL held in the w:val attribute of the w:query node under the
 * merge node. The checkers share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// 檢查 M03
    /// </summary>
	public class Check_M03
	{
        /// <summary>
        /// 處理子題的檢查
        /// </summary>
        /// <param name="StepDetailQuestionID">子題代號</param>
        /// <param name="StartNode">文件</param>
        /// <param name="MergeNode">資料庫匯入的檔案</param>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Stays empty for ids that have no case, such as m03c01-02 and m03c01-03, so those
            // items return an empty list, the same result a passing checker gives.
            // StepDetailQuestionID must not be null, since ToLower is called on it.
            List<ResultInfo> lstResult = new List<ResultInfo>();

            // Lowercasing lets "M03C01-04" and "m03c01-04" reach the same case, which is why every
            // label below is written in lower case.
            switch (StepDetailQuestionID.ToLower())
            {
                case "m03c01-01":
                    // Each case replaces the initial list with the checker's own list, so exactly
                    // one checker runs per call.
                    lstResult = (m03c0101(StartNode, MergeNode));
                    break;
                case "m03c01-04":
                    lstResult = (m03c0104(StartNode, MergeNode));
                    break;
                case "m03c01-05":
                    lstResult = (m03c0105(StartNode, MergeNode));
                    break;
                case "m03c01-06":
                    lstResult = (m03c0106(StartNode, MergeNode));
                    break;
                case "m03c01-07":
                    lstResult = (m03c0107(StartNode, MergeNode));
                    break;
                case "m03c01-08":
                    lstResult = (m03c0108(StartNode, MergeNode));
                    break;
                case "m03c01-09":
                    lstResult = (m03c0109(StartNode, MergeNode));
                    break;
                case "m03c01-10":
                    lstResult = (m03c0110(StartNode, MergeNode));
                    break;
                case "m03c01-11":
                    lstResult = (m03c0111(StartNode, MergeNode));
                    break;
                case "m03c01-12":
                    lstResult = (m03c0112(StartNode, MergeNode));
                    break;
                case "m03c01-13":
                    lstResult = (m03c0113(StartNode, MergeNode));
                    break;
                case "m03c01-14":
                    lstResult = (m03c0114(StartNode, MergeNode));
                    break;
            }

            return lstResult;
        }

        /// <summary>
        /// m03c01-01 請查詢資料檔，並判斷是否使用對的資料檔。
        /// </summary>
        private static List<ResultInfo> m03c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Without a merge node there is no query to read, so a single -20 entry is returned
            // before any search.
            if (mergeMain == null)
            {
                result.Add(new ResultInfo("未使用資料檔案「920303m.odt」", -20));
                return result;
            }

            TORSALIONode querymode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || querymode == null)
            {
                result.Add(new ResultInfo("未使用資料檔案「920303m.odt」", -20));
            }
            else
            {
                // The query SQL is stored as the value of the w:val attribute; a w:query node
                // without that attribute is graded the same as a missing query.
                TORSALIOAttribute valattr = querymode.attributes.Find(querymode.ByAttrName("w:val"));
                if (valattr == null)
                {
                    result.Add(new ResultInfo("未使用資料檔案「920303m.odt」", -20));
                }
                else
                {
                    // getSQLPart takes the text of the FROM part, and FileInfo keeps only its
                    // final path segment, so the folder the data file came from is ignored.
                    // Example: a FROM of C:\data\920303M.ODT gives Name 920303M.ODT, which matches
                    // once both sides are upper-cased.
                    string from = TORSALIONodeHelper.getSQLPart(valattr.value, "FROM");
                    System.IO.FileInfo finfo = new System.IO.FileInfo(from);
                    // Upper-casing both sides makes the comparison case-insensitive; a mismatch
                    // reports the file name actually found.
                    if (finfo.Name.ToUpper() != "920303m.odt".ToUpper())
                        result.Add(new ResultInfo("應使用資料檔案「920303m.odt」，實際：" + finfo.Name, -20));
                }
            }

            // Reached with an empty list when the data file name matches.
            return result;
        }

        /// <summary>
        /// m03c01-04 取用「年齡」大於等於 40 的資料，並依「到職年」遞增排序。
        /// </summary>
        private static List<ResultInfo> m03c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Same early exit as m03c0101: no merge node means no query to check, and one -20
            // entry covers both the filter and the sort.
            if (mergeMain == null)
            {
                result.Add(new ResultInfo("未取用「年齡」大於等於「40」的資料、並依「到職年」遞增排序", -20));
                return result;
            }

            TORSALIONode querymode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || querymode == null)
            {
                result.Add(new ResultInfo("未取用「年齡」大於等於「40」的資料、並依「到職年」遞增排序", -20));
                return result;
            }

            TORSALIOAttribute valattr = querymode.attributes.Find(querymode.ByAttrName("w:val"));
            if (valattr == null)
            {
                result.Add(new ResultInfo("未取用「年齡」大於等於「40」的資料、並依「到職年」遞增排序", -20));
                return result;
            }

            // Single quotes are removed first, so a quoted '40' and a bare 40 produce the same
            // text.
            string where = TORSALIONodeHelper.getSQLPart(valattr.value, "WHERE").Replace("'", "");
            // Every "AND" substring is also stripped before an exact comparison with ((年齡>=40)).
            // Example: ((年齡>='40')) becomes ((年齡>=40)) and passes, while ((年齡>40)), an extra space
            // or an extra condition fails, and getSQLMsg turns the clause into readable text for
            // the message.
            if (where.Replace("AND", "") != "((年齡>=40))")
            {
                string error = TORSALIONodeHelper.getSQLMsg(where);
                result.Add(new ResultInfo("「年齡」應大於等於「40」的資料，實際：" + error, -20));
            }

            // The ORDER BY part is checked independently of WHERE, so one query can earn two -20
            // entries. It must equal 到職年 exactly, and unlike the WHERE text its quotes are not
            // removed.
            string orderby = TORSALIONodeHelper.getSQLPart(valattr.value, "ORDER BY");
            if (orderby != "到職年")
            {
                string error = TORSALIONodeHelper.getSQLOrderMsg(orderby);
                result.Add(new ResultInfo("「到職年」應依遞增排序，實際：" + error, -20));
            }

            return result;
        }

        /// <summary>
        /// m03c01-05 m03c01M.odt 檔，設定為 A4 橫向尺寸的報表紙列印。
        /// </summary>
        private static List<ResultInfo> m03c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Only a w:pgSz node with w:orient="landscape" somewhere under the document is looked
            // for. The paper size values are not compared. Built with the message alone,
            // it deducts the default 10.
            TORSALIONode pageNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");
            if (pageNode == null)
            {
                result.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印"));
                return result;
            }

            // Reached with an empty list when a landscape w:pgSz exists; mergeMain is not used by
            // this check.
            return result;
        }

        /// <summary>
        /// m03c01-06 檢查「第 1 列」列高、「第 2 列」列高，以及第 1 列各欄欄位寬。
        /// </summary>
        private static List<ResultInfo> m03c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Without a table, only the 找不到表格 entry is returned and none of the row or cell checks
            // run.
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

                // Each helper call returns its own list, which mergeResultList appends to result,
                // so failures come out in call order: row heights first, then cell widths.
                // Expected values travel inside the spec strings, such as height=1701,20 for row
                // 1, and each failure carries -10.
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableRow(table, 1, -10, "height=1701,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableRow(table, 2, -10, "height=283,20"));
                // Row 1 alternates wide and narrow columns: odd columns 1, 3, 5 and 7 expect
                // width=3119,20, and even columns 2, 4 and 6 expect width=283,20, the same figure
                // used for row 2's height.
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, "width=3119,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, "width=283,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, "width=3119,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 4, -10, "width=283,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 5, -10, "width=3119,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 6, -10, "width=283,20"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableCell(table, 1, 7, -10, "width=3119,20"));

            return result;
        }

        /// <summary>
        /// m03c01-07 這份報表的欄位數為 4 欄，列數為 5 列。
        /// </summary>
        private static List<ResultInfo> m03c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

            // Passes only the table node and the numbers 5 and 4 to checkTableRowCol, which judges
            // the counts and reports any failure.
            TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkTableRowCol(table, 5, 4));

            return result;
        }

        /// <summary>
        /// m03c01-08 每個儲存格的英文字體需為「Arial」，中文字體需為「新細明體」或「細明體」。
        /// </summary>
        private static List<ResultInfo> m03c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }
            // Rows come from the w:tr nodes under the table, and each row's cell count comes from
            // the w:tc nodes under that row, so rows of different lengths are each walked to their
            // own end.
            List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            for (int row = 1; row <= trs.Count; row++)
            {
                List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[row - 1], "w:tc");
                for (int column = 1; column <= tcs.Count; column++)
                {
                    // The cell is fetched again from the table by 1-based row and column; a null
                    // ends only the current row, and the outer loop goes on with the next one.
                    TORSALIONode tablepic = TORSALIONodeHelper.getTableCell(table, row, column);
                    if (tablepic == null)
                    {
                        break;
                    }

                    // Both fonts are tested at size 12, and each failure is a separate -10 entry,
                    // so one cell can add two.
                    if (!TORSALIONodeHelper.checkCellFont(tablepic, "w:ascii", "Arial", 12))
                    {
                        // The third argument comes from getTableNum on the same cell, which is
                        // fetched a second time by row and column.
                        ResultInfo info = new ResultInfo("儲存格第" + row.ToString() + "列第" + column.ToString() + "欄英文字體應為Arial", -10,
                            TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(table, row, column)));
                        result.Add(info);
                    }

                    // Both accepted East Asian fonts are passed in one string, 細明體&新細明體, with the
                    // names joined by &.
                    if (!TORSALIONodeHelper.checkCellFont(tablepic, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo info = new ResultInfo("儲存格第" + row.ToString() + "列第" + column.ToString() + "欄中文字體應為新細明體或細明體", -10,
                            TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(table, row, column)));
                        result.Add(info);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// m03c01-09 本報表奇數列、奇數欄的儲存格，需保持「標題」及「名稱」格式；第 9 列只檢查第 1 欄。
        /// </summary>
        private static List<ResultInfo> m03c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

            // The loop bounds are fixed at 9 rows and 7 columns instead of being read from the
            // table. Because && binds before ||, the inner condition holds for every row below 9
            // and, in row 9, only for column 1. The cells checked are therefore rows 1, 3, 5 and 7
            // by columns 1, 3, 5 and 7, plus cell (9, 1): 17 in all.
            for (int row = 1; row <= 9; row++)
            {
                for (int column = 1; column <= 7; column++)
                {
                    if (row % 2 != 0 && column % 2 != 0)
                    {
                        if (row >= 9 && column == 1 || row < 9)
                        {
                            // Each checked cell is compared with the four label strings 姓名, 職稱,
                            // 到職年 and 專長, and checkParagraphOfCell reports each failure at -10.
                            TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkParagraphOfCell(table, row, column, -10, "姓名", "職稱", "到職年", "專長"));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// m03c01-10 本報表奇數列、奇數欄的儲存格，需保持「值」格式；第 9 列只檢查第 1 欄。
        /// </summary>
        private static List<ResultInfo> m03c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

            // Walks the same 17 cells as m03c0109; only the expected strings change, to four
            // full-width colons "：".
            for (int row = 1; row <= 9; row++)
            {
                for (int column = 1; column <= 7; column++)
                {
                    if (row % 2 != 0 && column % 2 != 0)
                    {
                        if (row >= 9 && column == 1 || row < 9)
                        {
                            TORSALIONodeHelper.mergeResultList(result, 
                                TORSALIONodeHelper.checkParagraphOfCell(table, row, column, -10, "：", "：", "：", "："));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// m03c01-11 如下圖標示，「第 9 列」為合併之「章/節附錄/備註列」。
        /// </summary>
        private static List<ResultInfo> m03c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

            // Cells 3, 5 and 7 of row 9 must be empty after the merge. A cell that does not exist
            // counts as a pass, and each message deducts the default 10.
            TORSALIONode node = TORSALIONodeHelper.getTableCell(table, 9, 3);
            if (node != null)
            {
                // The text is compared with the empty string exactly, so any leftover text in the
                // cell produces the message.
                if (TORSALIONodeHelper.getNodeText(node) != "")
                {
                    result.Add(new ResultInfo("第9列第3欄儲存格發現未刪除之結果"));
                }
            }

            node = TORSALIONodeHelper.getTableCell(table, 9, 5);
            if (node != null)
            {
                if (TORSALIONodeHelper.getNodeText(node) != "")
                {
                    result.Add(new ResultInfo("第9列第5欄儲存格發現未刪除之結果"));
                }
            }

            node = TORSALIONodeHelper.getTableCell(table, 9, 7);
            if (node != null)
            {
                if (TORSALIONodeHelper.getNodeText(node) != "")
                {
                    result.Add(new ResultInfo("第9列第7欄儲存格發現未刪除之結果"));
                }
            }

            return result;
        }

        /// <summary>
        /// m03c01-12 這份報表的第 1 到 8 欄的奇數列，每一列每欄帶入的文字及數值格式如下圖所示。
        /// </summary>
        private static List<ResultInfo> m03c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                result.Add(new ResultInfo("找不到表格"));
                return result;
            }

            // Each of the 17 cells walked by m03c0109 is checked in turn against hard-coded data:
            // the name text must be underlined and the number must be italic. Example: cell (1, 1)
            // expects 業務規劃 with underline and 64 in italic, and each failed format check adds -10.
            TORSALIONode cell = TORSALIONodeHelper.getTableCell(table, 1, 1);
            if (cell == null)
            {
                // A missing cell adds 找不到儲存格 with the default deduction, and the method goes on to
                // the next cell instead of returning.
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "業務規劃", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "64", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 1, 3);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "市場分析", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "69", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 1, 5);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "半導體設計", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "74", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 1, 7);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "溝通協調", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "75", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 3, 1);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "主機板研發", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "75", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 3, 3);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "SCSI卡研發", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "75", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 3, 5);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "硬體採購", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "75", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 3, 7);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "視訊卡研發", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "76", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 5, 1);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "SCSI卡研發", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "76", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 5, 3);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "產品拓展", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "76", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 5, 5);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "業務分析", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "76", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 5, 7);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "倉庫管理", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "78", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 7, 1);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "市場分析", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "78", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 7, 3);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "業務規劃", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "79", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 7, 5);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "業務拓展", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "80", -10, "italic"));
            }

            cell = TORSALIONodeHelper.getTableCell(table, 7, 7);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "新產品行銷", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "80", -10, "italic"));
            }

            // Row 9 is checked only in column 1, which fits the merged row that m03c0111 expects
            // to be empty in columns 3, 5 and 7.
            cell = TORSALIONodeHelper.getTableCell(table, 9, 1);
            if (cell == null)
            {
                result.Add(new ResultInfo("找不到儲存格"));
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "溝通協調", -10, "underline"));
                TORSALIONodeHelper.mergeResultList(result, TORSALIONodeHelper.checkSimParagraphFormat(cell, "81", -10, "italic"));
            }

            return result;
        }

        /// <summary>
        /// m03c01-13 請使用報表頁首的功能，在報表第一頁的頁首，以「靠右對齊」的方式，用 10 點字型大小顯示「您的座號」及「您的姓名」。
        /// </summary>
        private static List<ResultInfo> m03c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // The header is searched without the document node, so it does not depend on rootNode.
            // Finding a w:jc node set to right alignment in the header is what lets the check go
            // on, and a missing or differently aligned one returns at once.
            TORSALIONode jcode = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            // A missing w:jc node and a w:jc without w:val both leave jcval null and fail the
            // item. Both right and end are accepted as right alignment.
            TORSALIOAttribute jcval = jcode == null ? null : jcode.attributes.Find(jcode.ByAttrName("w:val"));
            if (jcval == null || (jcval.value != "right" && jcval.value != "end"))
            {
                result.Add(new ResultInfo("頁首應以「靠右對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」"));
                return result;
            }
            else
            {
                // pcode is the w:p that encloses the alignment node, and the font check below runs
                // on this paragraph.
                TORSALIONode pcode = TORSALIONodeHelper.SearchParentNodeByName(jcode, "w:p");
                // Only null text stops the check here; an empty string still goes on to the font
                // check.
                if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(jcode, "w:p")) == null)
                {
                    result.Add(new ResultInfo("找不到「您的座號」及「您的姓名」"));
                    return result;
                }
                else {
                    // The header text must use 新細明體 or 細明體 at size 10. The message alone
                    // deducts the default 10.
                    if (!TORSALIONodeHelper.CheckFont(pcode, "w:eastAsia", "細明體&新細明體", 10))
                    {
                        // The size checked here is 10, not the 12 used for table cells in
                        // m03c0108. CheckFont is applied to the whole header paragraph, not to a
                        // table cell.
                        result.Add(new ResultInfo("頁首須用10點字型大小顯示「您的座號」及「您的姓名」"));
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// m03c01-14   文件請依「StudentNo」+「-M03」，另存檔於桌面，注意檔案類型。
        /// </summary>
        private static List<ResultInfo> m03c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Neither argument is read and the list is returned empty, so this item never yields
            // an entry.
            List<ResultInfo> result = new List<ResultInfo>();

            return result;
        }
	}
}
