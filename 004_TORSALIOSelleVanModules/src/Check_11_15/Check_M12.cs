/*
 * Scores a word-processing document against fixed expectations for a merged label sheet. Check
 * lower-cases the step question ID and routes it to one private check. Each check returns its own
 * list of ResultInfo entries, each pairing a message with a negative score: -20 for merge-source
 * problems and -10 for layout problems. The merge checks read the w:query node under MergeNode and
 * pull its FROM, WHERE and ORDER BY parts through TORSALIONodeHelper. The layout checks search
 * StartNode for w:sectPr or w:tbl elements and compare sizes, fonts and paragraph text. The checks
 * share no state, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using TORSALIO.SelleVan;
using System.IO;
namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    public class Check_M12
    {
        /// <summary>
        /// The ID is matched case-insensitively by lower-casing it first, so "M12C01-05" and
        /// "m12c01-05" reach the same check. An ID with no case returns the empty list created
        /// below, which holds no results. Each check builds and returns its own list, so one call
        /// never mixes results from two checks.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();


            var strStepDetailQuestionID = StepDetailQuestionID.ToLower();
            switch (strStepDetailQuestionID)
            {
                case "m12c01-01":
                    lstResult = m12c0101(StartNode, MergeNode); //合併資料檔檢查
                    break;
                case "m12c01-04":
                    lstResult = m12c0104(StartNode, MergeNode); //資料篩選及排序檢查
                    break;
                case "m12c01-05":
                    lstResult = m12c0105(StartNode, MergeNode); //標籤紙尺寸檢查
                    break;
                case "m12c01-06":
                    lstResult = m12c0106(StartNode, MergeNode); //標籤表格尺寸檢查
                    break;
                case "m12c01-07":
                    lstResult = m12c0107(StartNode, MergeNode); //標籤表格內容格式檢查
                    break;
                case "m12c01-08":
                    lstResult = m12c0108(StartNode, MergeNode); //標籤表格欄位文字大小檢查
                    break;
                case "m12c01-09":
                    lstResult = m12c0109(StartNode, MergeNode); //標籤表格欄位文字對齊檢查
                    break;
                case "m12c01-10":
                    lstResult = m12c0110(StartNode, MergeNode); //標籤表格欄位冒號文字對齊檢查
                    break;
                case "m12c01-11":
                    lstResult = m12c0111(StartNode, MergeNode); //不印之欄位檢查
                    break;
                case "m12c01-12":
                    lstResult = m12c0112(StartNode, MergeNode); //表格中文字格式檢查
                    break;
                case "m12c01-13":
                    lstResult = m12c0113(StartNode, MergeNode); //表頭表尾檢查
                    break;
                case "m12c01-14":
                    lstResult = m12c0114(StartNode, MergeNode); //資料檔合併檢查
                    break;
                
                
            }
            return lstResult;
        }

        /// <summary>
        /// Three separate guards give the same "data file not used" result: no merge node, no
        /// w:query node under it, or a w:query node without a w:val attribute. Only when all three
        /// are present is the data source name actually compared.
        /// </summary>
        private static List<ResultInfo> m12c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();



            if (mergeMain == null)
            {
                lstResult.Add(new ResultInfo("未使用資料檔案「920312m.odt」", Convert.ToInt32(-20)));
            }
            else
            {
                var mergeQueryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || mergeQueryNode == null)
                {
                    lstResult.Add(new ResultInfo("未使用資料檔案「920312m.odt」", Convert.ToInt32(-20)));
                }
                else
                {
                    var mergeQueryValue = mergeQueryNode.attributes.Find(mergeQueryNode.ByAttrName("w:val"));
                    if (mergeQueryValue == null)
                    {
                        lstResult.Add(new ResultInfo("未使用資料檔案「920312m.odt」", Convert.ToInt32(-20)));
                    }
                    else
                    {
                        // The FROM part of the query text gives the data source path, and
                        // FileInfo.Name keeps only its last segment, so a file in any folder can
                        // pass.
                        String mergeSql = TORSALIONodeHelper.getSQLPart(mergeQueryValue.value, "FROM");
                        FileInfo fiMergeSql = new FileInfo(mergeSql);
                        // The name is upper-cased before the inner comparison, so letter case does
                        // not matter. For example, a FROM target of C:\data\920312M.odt gives the
                        // name 920312M.ODT and adds no result.
                        if (fiMergeSql.Name.ToUpper() != "920312m.odt")
                            if (fiMergeSql.Name.ToUpper() != "920312M.ODT")
                                lstResult.Add(new ResultInfo("應使用資料檔案「920312m.odt」，實際：" + fiMergeSql.Name, Convert.ToInt32(-20)));
                    }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// This reads the same w:query/w:val chain as the data-file check and gives the same single
        /// message if any link is missing. When the query exists, the filter and the sort order are
        /// tested separately, so one document can receive two -20 entries.
        /// </summary>
        private static List<ResultInfo> m12c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();



            if (mergeMain == null)
            {
                lstResult.Add(new ResultInfo("未取用「科別」等於「幼保」的資料、並依「座號」遞增排序", Convert.ToInt32(-20)));
            }
            else
            {
                var mergeQueryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
                if (mergeMain == null || mergeQueryNode == null)
                {
                    lstResult.Add(new ResultInfo("未取用「科別」等於「幼保」的資料、並依「座號」遞增排序", Convert.ToInt32(-20)));
                }
                else
                {
                    var mergeQueryValue = mergeQueryNode.attributes.Find(mergeQueryNode.ByAttrName("w:val"));
                    if (mergeQueryValue == null)
                    {
                        lstResult.Add(new ResultInfo("未取用「科別」等於「幼保」的資料、並依「座號」遞增排序", Convert.ToInt32(-20)));
                    }
                    else
                    {

                        // Single quotes are stripped from the WHERE part so that a quoted string
                        // literal compares like a bare value. For example, ((科別='幼保')) becomes
                        // ((科別=幼保)), which passes.
                        String mergeSql = TORSALIONodeHelper.getSQLPart(mergeQueryValue.value, "WHERE").Replace("'", "");
                        // String.Replace is case-sensitive, so only an upper-case AND is removed.
                        // Every other character must match the expected text exactly, including
                        // parentheses and spacing. Any extra condition still leaves its own text
                        // behind, so the comparison fails. In that case getSQLMsg turns the clause
                        // into the text shown after 實際.
                        if (mergeSql.Replace("AND", "") != "((科別=幼保))")
                        {
                            string strSQLMsg = TORSALIONodeHelper.getSQLMsg(mergeSql);
                            lstResult.Add(new ResultInfo("「科別」應等於「幼保」的資料，實際：" + strSQLMsg, Convert.ToInt32(-20)));
                        }

                        // The ORDER BY part is taken from the raw query, not the quote-stripped
                        // WHERE text. It must be exactly the column name, so a second sort column
                        // or an explicit direction word makes it differ and adds a -20 entry.
                        String mergeSqlOrder = TORSALIONodeHelper.getSQLPart(mergeQueryValue.value, "ORDER BY");
                        if (mergeSqlOrder != "座號")
                        {
                            string strOrderMsg = TORSALIONodeHelper.getSQLOrderMsg(mergeSqlOrder);
                            lstResult.Add(new ResultInfo("「座號」應依遞增排序，實際：" + strOrderMsg, Convert.ToInt32(-20)));
                        }


                    }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// This counts the w:sectPr elements that contain a w:pgSz child and deducts 10 when fewer
        /// than two are found. For example, a document with one section and one page size gives n =
        /// 1, which fails. The width, height and orientation attributes of w:pgSz are not read
        /// here.
        /// </summary>
        private static List<ResultInfo> m12c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var docrootNodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:sectPr");
            int n = 0;
            for (int i = 0; i < docrootNodes.Count; i++)
            {
                var pgSzNode = TORSALIONodeHelper.SearchNodeByName(docrootNodes[i], "w:pgSz");
                if (pgSzNode != null)
                {

                    n = n + 1;
                }
            }

            if (n < 2)
            {
                lstResult.Add(new ResultInfo("標籤頁面大小使用「A4直向尺寸報表紙」列印", Convert.ToInt32(-10)));
            }

            return lstResult;
        }

        /// <summary>
        /// Only the table that SearchNodeByName returns is examined. Each spec string is handed as
        /// is to the helper, which decides how to read the value before and after the comma. The
        /// two row heights and the three widths of the first row are checked independently, so each
        /// mismatch is appended as its own result.
        /// </summary>
        private static List<ResultInfo> m12c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {

                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableRow(tableNode, 1, Convert.ToInt32(-10), "height=1701,20"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableRow(tableNode, 2, Convert.ToInt32(-10), "height=283,20"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableCell(tableNode, 1, 1, Convert.ToInt32(-10), "width=4536,20"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableCell(tableNode, 1, 2, Convert.ToInt32(-10), "width=283,20"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableCell(tableNode, 1, 3, Convert.ToInt32(-10), "width=4536,20"));



            }
            return lstResult;
        }
        /// <summary>
        /// After confirming that a table exists, this passes the fixed arguments 8 and 2 to
        /// checkTableRowCol and appends whatever results it returns.
        /// </summary>
        private static List<ResultInfo> m12c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {
                
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkTableRowCol(tableNode, 8, 2));


            }
            return lstResult;
        }
        /// <summary>
        /// Every row and cell that SearchNodesByName finds is visited, but each cell is re-fetched
        /// through getTableCell with 1-based indexes. This keeps the reported row and column
        /// numbers in the same numbering used by the other checks.
        /// </summary>
        private static List<ResultInfo> m12c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {
                List<TORSALIONode> lstRow = TORSALIONodeHelper.SearchNodesByName(tableNode, "w:tr");

                for (var rowIndex = 1; rowIndex <= lstRow.Count; rowIndex++)
                {
                    //走訪每列

                    List<TORSALIONode> lstCol = TORSALIONodeHelper.SearchNodesByName(lstRow[rowIndex - 1], "w:tc");

                    for (var colIndex = 1; colIndex <= lstCol.Count; colIndex++)
                    {
                        //走訪每欄
                        var col = TORSALIONodeHelper.getTableCell(tableNode, rowIndex, colIndex);
                        // When getTableCell returns null, only the scan of the current row stops;
                        // the outer loop continues with the next row.
                        if (col == null)
                        {
                            break;

                        }

                        // Both font checks pass size 12 and run for each cell, so one cell can add
                        // two -10 entries. Each entry is tagged with getTableNum of that cell.
                        if (!TORSALIONodeHelper.checkCellFont(col, "w:ascii", "Arial", 12))
                        {
                            var prNode = new ResultInfo("儲存格第" + rowIndex.ToString() + "列第" + colIndex.ToString() + "欄英文字體應為Arial", Convert.ToInt32(-10), TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode, rowIndex, colIndex)));
                            lstResult.Add(prNode);
                        }
                        // Two acceptable East Asian font names are passed as a single "&"-joined
                        // string; checkCellFont decides how the string is split and matched.
                        if (!TORSALIONodeHelper.checkCellFont(col, "w:eastAsia", "細明體&新細明體", 12))
                        {
                            var prNode1 = new ResultInfo("儲存格第" + rowIndex.ToString() + "列第" + colIndex.ToString() + "欄中文字體應為新細明體或細明體", Convert.ToInt32(-10), TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode, rowIndex, colIndex)));
                            lstResult.Add(prNode1);
                        }


                    }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// The grid is fixed at 14 rows by 3 columns, whatever the actual table size. Only cells
        /// where both the row and the column are odd are tested, so row 2 and column 2 are never
        /// visited. That gives 14 cells: (1,1), (1,3), (3,1) and so on up to (13,3).
        /// </summary>
        private static List<ResultInfo> m12c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {

                for (var rowIndex = 1; rowIndex <= 14; rowIndex++)
                {
                    for (var colIndex = 1; colIndex <= 3; colIndex++)
                    {
                        if (rowIndex % 2 != 0 && colIndex % 2 != 0)
                        {

                            // The three expected texts are checked inside each label cell, with an
                            // empty fourth argument. checkParagraphOfCell supplies any results for
                            // a mismatch.
                            TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkParagraphOfCell(tableNode, rowIndex, colIndex, Convert.ToInt32(-10), "座號", "學生姓名", "家長姓名", ""));

                        }


                    }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// The cells tested are the same 14 odd-row, odd-column cells as in the alignment check
        /// above. This time the colon character is the expected text for all three positions, so a
        /// cell that lacks or misplaces a colon produces its own -10 result.
        /// </summary>
        private static List<ResultInfo> m12c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {

                for (var rowIndex = 1; rowIndex <= 14; rowIndex++)
                {
                    for (var colIndex = 1; colIndex <= 3; colIndex++)
                    {
                        if (rowIndex % 2 != 0 && colIndex % 2 != 0)
                        {
                            
                            TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkParagraphOfCell(tableNode, rowIndex, colIndex, Convert.ToInt32(-10),"：","：","：",""));

                        }


                    }
                }
            }
            return lstResult;
        }

        private static List<ResultInfo> m12c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {
                List<TORSALIONode> lstRow = TORSALIONodeHelper.SearchNodesByName(tableNode, "w:tr");


                // Rows are 0-based here. Starting at index 13 skips the first 14 rows, which are
                // the rows covered by the fixed 14-row loops of the other checks. A table with 14
                // or fewer rows makes this loop run zero times, and no result is added. Adding 1
                // to the row index in the message turns index 14 into row 15 for the user.
                for (var rowIndex = 13; rowIndex < lstRow.Count; rowIndex++)
                {
                    //走訪每列
                    List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(lstRow[rowIndex], "w:tc");

                    for (var colIndex = 0; colIndex < lstCell.Count; colIndex++)
                    {
                        // Only the label cells at even 0-based indexes are tested; the middle
                        // spacer column is skipped. Each non-empty cell checked adds its own
                        // 10-point deduction.
                        if (colIndex % 2 == 0)
                        {
                            // Any text at all in a tested cell counts as leftover field labels. An
                            // empty cell passes, but a cell holding only a colon still fails.
                            if (TORSALIONodeHelper.getNodeText(lstCell[colIndex]) != "")
                            {


                                lstResult.Add(new ResultInfo("表格第【" + (rowIndex + 1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", Convert.ToInt32(-10)));

                            }
                        }

                    }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Each of the 14 label cells, at odd rows 1 to 13 in columns 1 and 3, is checked for an
        /// underlined name run and an italic address run. The expected text for each cell is
        /// written into its type=text spec. All returned results are appended in cell order, so the
        /// output lists problems from top-left to bottom-right.
        /// </summary>
        private static List<ResultInfo> m12c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();
            var tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                lstResult.Add(new ResultInfo("找不到表格", Convert.ToInt32(-10)));
                return lstResult;
            }
            else
            {

                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 1, "underline=範例人一", "italic=範例市範例區範例路1號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 3, "underline=範例人二", "italic=範例市範例區範例路2號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 1, "underline=範例人三", "italic=範例市範例區範例路3號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 3, "underline=範例人四", "italic=範例市範例區範例路4號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 1, "underline=範例人五", "italic=範例市範例區範例路5號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 3, "underline=範例人六", "italic=範例市範例區範例路6號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 7, 1, "underline=範例人七", "italic=範例市範例區範例路7號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 7, 3, "underline=範例人八", "italic=範例市範例區範例路8號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 9, 1, "underline=範例人九", "italic=範例市範例區範例路9號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 9, 3, "underline=範例人十", "italic=範例市範例區範例路10號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 11, 1, "underline=範例人十一", "italic=範例市範例區範例路11號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 11, 3, "underline=範例人十二", "italic=範例市範例區範例路12號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 13, 1, "underline=範例人十三", "italic=範例市範例區範例路13號"));
                TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 13, 3, "underline=範例人十四", "italic=範例市範例區範例路14號"));



            }
            return lstResult;
        }
        /// <summary>
        /// The whole header and footer check is handled by checkMergeHeaderFooter with the fixed
        /// argument "left". Its results are copied into this method's list.
        /// </summary>
        private static List<ResultInfo> m12c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {

            List<ResultInfo> lstResult = new List<ResultInfo>();

            TORSALIONodeHelper.mergeResultList(lstResult, TORSALIONodeHelper.checkMergeHeaderFooter("left"));


            return lstResult;
        }
        private static List<ResultInfo> m12c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            return lstResult;
        }
    }
}
