/*
 * Grades a mail-merge label document for question group m08. Check lower-cases the question id and
 * hands the document tree (StartNode) and the merge settings node (MergeNode) to one private
 * routine. Each routine inspects the nodes through TORSALIONodeHelper and returns ResultInfo
 * entries, each pairing a message with a negative score. A check that finds nothing wrong adds no
 * entry. The routines share no state, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    public class Check_M08
    {
        
        /// <summary>
        /// StepDetailQuestionID must be non-null because ToLower is called on it directly. An id
        /// that matches no case returns the empty list created below.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            // Matching ignores case, so "M08C01-04" becomes "m08c01-04" and runs m08c0104.
            switch (StepDetailQuestionID.ToLower())
            {
                case "m08c01-01":
                    ResultList = m08c0101(StartNode, MergeNode);
                    break;
                case "m08c01-04":
                    ResultList = m08c0104(StartNode, MergeNode);
                    break;
                case "m08c01-05":
                    ResultList = m08c0105(StartNode, MergeNode);
                    break;
                case "m08c01-06":
                    ResultList = m08c0106(StartNode, MergeNode);
                    break;
                case "m08c01-07":
                    ResultList = m08c0107(StartNode, MergeNode);
                    break;
                case "m08c01-08":
                    ResultList = m08c0108(StartNode, MergeNode);
                    break;
                case "m08c01-09":
                    ResultList = m08c0109(StartNode, MergeNode);
                    break;
                case "m08c01-10":
                    ResultList = m08c0110(StartNode, MergeNode);
                    break;
                case "m08c01-11":
                    ResultList = m08c0111(StartNode, MergeNode);
                    break;
                case "m08c01-12":
                    ResultList = m08c0112(StartNode, MergeNode);
                    break;
                case "m08c01-13":
                    ResultList = m08c0113(StartNode, MergeNode);
                    break;
                case "m08c01-14":
                    ResultList = m08c0114(StartNode, MergeNode);
                    break;
            }
            return ResultList;
        }

        /// <summary>
        /// Checks the merge data source. It finds the w:query node under the merge settings, reads
        /// its w:val SQL, takes the FROM part as a file path and compares the file name. Each way
        /// of failing to reach the query adds the same -20 "data file not used" message.
        /// </summary>
        private static List<ResultInfo> m08c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            // A null merge node means the document has no merge settings. Returning here keeps
            // SearchNodeByName from receiving null.
            if (mergeMain == null)
            {
                ResultList.Add(new ResultInfo("未使用資料檔案「920308m.odt」", -20, ""));
                return ResultList;
            }
            TORSALIONode QueryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || QueryNode == null)
            {
                ResultList.Add(new ResultInfo("未使用資料檔案「920308m.odt」", -20, ""));
            }
            else
            {
                // Find with the ByAttrName predicate yields null when the query node has no w:val
                // attribute. That case is reported like a missing query.
                TORSALIOAttribute QueryAttr = QueryNode.attributes.Find(QueryNode.ByAttrName("w:val"));
                if (QueryAttr == null)
                {
                    ResultList.Add(new ResultInfo("未使用資料檔案「920308m.odt」", -20, ""));
                }
                else
                {
                    // getSQLPart extracts the text that follows the FROM keyword in the stored
                    // query.
                    string qqFROM = TORSALIONodeHelper.getSQLPart(QueryAttr.value, "FROM");
                    // FileInfo is used only to drop the directory part. For example, a FROM of
                    // C:\data\920308m.odt gives Name "920308m.odt".
                    FileInfo fi = new FileInfo(qqFROM);
                    // The name is upper-cased before it is compared with 920308M.ODT, so the file
                    // name's case does not matter. A mismatch reports the actual name in the
                    // message.
                    if (fi.Name.ToUpper() != "920308m.odt")
                        if (fi.Name.ToUpper() != "920308M.ODT")
                        ResultList.Add(new ResultInfo("應使用資料檔案「920308m.odt」，實際：" + fi.Name, -20, ""));
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Checks the filter and the sort of the merge query. The two tests are independent, so one
        /// call can add up to two -20 results.
        /// </summary>
        private static List<ResultInfo> m08c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            if (mergeMain == null)
            {
                ResultList.Add(new ResultInfo("未取用「性別」等於「女」的資料、並依「到職年」遞增排序", -20, ""));
                return ResultList;
            }
            TORSALIONode QueryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || QueryNode == null)
            {
                ResultList.Add(new ResultInfo("未取用「性別」等於「女」的資料、並依「到職年」遞增排序", -20, ""));
            }
            else
            {
                TORSALIOAttribute QueryAttr = QueryNode.attributes.Find(QueryNode.ByAttrName("w:val"));
                if (QueryAttr == null)
                {
                    ResultList.Add(new ResultInfo("未取用「性別」等於「女」的資料、並依「到職年」遞增排序", -20, ""));
                }
                else
                {
                    //condition
                    string whereSQL = TORSALIONodeHelper.getSQLPart(QueryAttr.value, "WHERE").Replace("'","");
                    // Every "AND" is stripped before an exact, case-sensitive comparison. The
                    // condition passes only if nothing but ((性別=女)) remains, so extra spaces or
                    // extra conditions fail.
                    if (whereSQL.Replace("AND", "") != "((性別=女))")
                    {
                        // getSQLMsg turns the actual condition into readable text for the message.
                        string conditionReal = TORSALIONodeHelper.getSQLMsg(whereSQL);
                        ResultList.Add(new ResultInfo("「性別」應等於「女」的資料，實際：" + conditionReal, -20, ""));
                    }

                    // The ORDER BY part must equal the field name 到職年 exactly. The message asks
                    // for ascending order by that field.
                    string fieldOrderSQL = TORSALIONodeHelper.getSQLPart(QueryAttr.value, "ORDER BY");
                    if (fieldOrderSQL != "到職年" && fieldOrderSQL != "到職年")
                    {
                        string fieldOrderReal = TORSALIONodeHelper.getSQLOrderMsg(fieldOrderSQL);
                        ResultList.Add(new ResultInfo("「到職年」應依遞增排序，實際：" + fieldOrderReal, -20, ""));
                    }
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Passes if any w:pgSz node under the root has w:orient set to landscape. Only orientation
        /// is tested here, although the message also names A4 paper.
        /// </summary>
        private static List<ResultInfo> m08c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") == null)
            {
                ResultList.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, ""));
                return ResultList;
            }

            return ResultList;
        }

        /// <summary>
        /// Uses the first w:tbl found under the root. It checks the heights of rows 1 and 2 and the
        /// widths of the seven cells in row 1. Each spec string has the form name=value,number, and
        /// the helper decides what the trailing number means.
        /// </summary>
        private static List<ResultInfo> m08c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }

            // mergeResultList appends the helper's results to ResultList, so the order of these
            // calls sets the order of the messages.
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableRow(tableNode, 1, -10, new string[] { "height=1701,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableRow(tableNode, 2, -10, new string[] { "height=283,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 1, -10, new string[] { "width=3119,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 3, -10, new string[] { "width=3119,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 4, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 5, -10, new string[] { "width=3119,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 6, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode, 1, 7, -10, new string[] { "width=3119,20" }));

            return ResultList;
        }

        /// <summary>
        /// Passes 4 and 4 to checkTableRowCol to test the shape of the first table, and returns its
        /// results unchanged.
        /// </summary>
        private static List<ResultInfo> m08c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }

            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableRowCol(tableNode, 4, 4));

            return ResultList;
        }

        /// <summary>
        /// Walks every row and every cell of the first table by 1-based index. For each cell it
        /// checks the ASCII font and the East Asian font, passing 12 to the helper in both checks.
        /// One cell can add two results.
        /// </summary>
        private static List<ResultInfo> m08c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }
            // The w:tr list only bounds the loops. Cells are then fetched by position through
            // getTableCell.
            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tableNode, "w:tr");
            for (int i = 1; i <= trList.Count; i++)
            {
                // trList[i - 1] converts the 1-based row number into a 0-based list index.
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i - 1], "w:tc");
                for (int j = 1; j <= tcList.Count; j++)
                {
                    TORSALIONode tableCell = TORSALIONodeHelper.getTableCell(tableNode, i, j);
                    // The break leaves only the current row's cell loop, so the remaining rows are
                    // still checked.
                    if (tableCell == null)
                        break;

                    if (!TORSALIONodeHelper.checkCellFont(tableCell, "w:ascii", "Arial", 12))
                    {
                        ResultInfo ri = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode, i, j)));
                        ResultList.Add(ri);
                    }
                    // Both accepted font names travel in one &-joined string. The message says
                    // either font passes, and checkCellFont decides how the string is split.
                    if (!TORSALIONodeHelper.checkCellFont(tableCell, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo ri = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tableNode, i, j)));
                        ResultList.Add(ri);
                    }
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Checks the field labels inside the label cells of a 7 by 7 grid. Only positions where
        /// both the row and the column are odd are visited.
        /// </summary>
        private static List<ResultInfo> m08c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }

            for (int i = 1; i <= 7; i++)
            {
                for (int j = 1; j <= 7; j++)
                {
                    // This trace gives rows 1, 3 and 5 with columns 1, 3, 5 and 7 each, plus row 7
                    // with columns 1 and 3. That makes 14 cells, the same positions listed in
                    // m08c0112.
                    if ((i % 2) == 0 || (j % 2) == 0) continue;
                    // In row 7 only columns 1 and 3 are checked, so cells (7,5) and (7,7) are
                    // never inspected.
                    if (i == 7 && j >= 5) continue;
                    // Each visited cell is checked against the four field names 姓名, 職稱, 到職年 and
                    // 專長. How the names are matched to paragraphs belongs to checkParagraphOfCell.
                    TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphOfCell(tableNode, i, j, -10, new string[] { "姓名", "職稱", "到職年", "專長" }));
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Visits the same 14 cells as m08c0109 and expects a full-width colon "：" in each of the
        /// four paragraphs checked per cell.
        /// </summary>
        private static List<ResultInfo> m08c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }

            for (int i = 1; i <= 7; i++)
            {
                for (int j = 1; j <= 7; j++)
                {
                    if ((i % 2) == 0 || (j % 2) == 0) continue;
                    if (i == 7 && j >= 5) continue;
                    TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphOfCell(tableNode, i, j, -10, new string[] { "：", "：", "：", "：" }));
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Requires the trailing labels that have no data to be empty. It uses 0-based indices and
        /// starts at row index 6 (the seventh row). Any cell from index 4 (the fifth cell) onward
        /// that holds text is reported.
        /// </summary>
        private static List<ResultInfo> m08c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }
            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tableNode, "w:tr");
            // If the table has six rows or fewer, this loop does not run and nothing is reported.
            for (int i = 6; i < trList.Count; i++)
            {
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i], "w:tc");
                for (int j = 0; j < tcList.Count; j++)
                {
                    if (j > 3)
                    {
                        // Each non-empty cell adds its own result. For example, text in cell
                        // indices 4 and 6 of row index 6 gives two identical messages for row 7.
                        if (TORSALIONodeHelper.getNodeText(tcList[j])!="")
                        {
                            // i + 1 turns the 0-based index back into the 1-based row number shown
                            // to the user.
                            ResultList.Add(new ResultInfo("表格第【" + (i + 1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, ""));
                        }
                    }
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Checks the merged content of the same 14 label cells visited in m08c0109. Each cell has
        /// an expected underlined text and an italic value, and checkMergeCellParagraph interprets
        /// both.
        /// </summary>
        private static List<ResultInfo> m08c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tableNode == null)
            {
                ResultList.Add(new ResultInfo("找不到表格", -10, ""));
                return ResultList;
            }

            // Spec strings use name=value pairs. The underline value is the text expected for that
            // cell, and the italic value is passed through unchanged.
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 1, new string[] { "underline=市場公關", "italic=76" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 3, new string[] { "underline=電子電路", "italic=76" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 5, new string[] { "underline=業務行銷", "italic=76" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 1, 7, new string[] { "underline=業務銷售", "italic=76" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 1, new string[] { "underline=電子電路", "italic=78" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 3, new string[] { "underline=業務規劃", "italic=79" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 5, new string[] { "underline=業務拓展", "italic=80" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 3, 7, new string[] { "underline=業務行銷", "italic=80" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 1, new string[] { "underline=業務催收款", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 3, new string[] { "underline=資料分析", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 5, new string[] { "underline=文書處理", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 5, 7, new string[] { "underline=半導體採購", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 7, 1, new string[] { "underline=界面卡測試", "italic=83" }));
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeCellParagraph(tableNode, 7, 3, new string[] { "underline=EXCEL", "italic=83" }));

            return ResultList;     
        }

        /// <summary>
        /// Neither node argument is used. checkMergeHeaderFooter receives only the alignment value
        /// "center", and any results it returns are appended.
        /// </summary>
        private static List<ResultInfo> m08c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkMergeHeaderFooter("center"));
            return ResultList;
        }

        private static List<ResultInfo> m08c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            return ResultList;
        }


    }
}
