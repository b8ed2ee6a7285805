/*
 * Checks a word-processing document, held as a tree of TORSALIONode objects, against a fixed set
 * of rules for one exercise, with the rule chosen by a question ID. Check is the single entry
 * point and forwards the document body tree (StartNode) and the mail-merge settings tree
 * (MergeNode) to one private method per ID. Each method builds its own new ResultInfo list, adds
 * one entry per failed rule with a negative value and an optional location string, and returns it.
 * Locating, reading and comparing nodes is left to TORSALIONodeHelper. No state is kept between
 * calls, so the methods can run in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;
using System.Drawing.Printing;
namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    public class Check_M06
    {
        /// <summary>
        /// Picks the rule by lower-casing the ID, so "M06C01-04" and "m06c01-04" both reach
        /// m06c0104. Any ID with no case here, such as "m06c01-02" or "m06c01-03", falls to default
        /// and gets the empty list made before the switch, which means no results at all.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> aRetResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m06c01-01":
                    aRetResult = m06c0101(StartNode, MergeNode);
                    break;
                case "m06c01-04":
                    aRetResult = m06c0104(StartNode, MergeNode);
                    break;
                case "m06c01-05":
                    aRetResult = m06c0105(StartNode, MergeNode);
                    break;
                case "m06c01-06":
                    aRetResult = m06c0106(StartNode, MergeNode);
                    break;
                case "m06c01-07":
                    aRetResult = m06c0107(StartNode, MergeNode);
                    break;
                case "m06c01-08":
                    aRetResult = m06c0108(StartNode, MergeNode);
                    break;
                case "m06c01-09":
                    aRetResult = m06c0109(StartNode, MergeNode);
                    break;
                case "m06c01-10":
                    aRetResult = m06c0110(StartNode, MergeNode);
                    break;
                case "m06c01-11":
                    aRetResult = m06c0111(StartNode, MergeNode);
                    break;
                case "m06c01-12":
                    aRetResult = m06c0112(StartNode, MergeNode);
                    break;
                case "m06c01-13":
                    aRetResult = m06c0113(StartNode, MergeNode);
                    break;
                case "m06c01-14":
                    aRetResult = m06c0114(StartNode, MergeNode);
                    break;

                default:
                    break;
            }
            return aRetResult;
        }

        #region M06-01
        /// <summary>
        /// Reads the data source from the FROM part of the merge query and compares its file name
        /// with the expected data file. Each failure path adds one result carrying -20.
        /// </summary>
        private static List<ResultInfo> m06c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Without merge settings there is no query to read, so the method reports the missing
            // data file and stops at once.
            if (mergeMain == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920306m.odt」", -20, ""));
                return resultList;
            }
            TORSALIONode tempNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || tempNode == null)
            {
                resultList.Add(new ResultInfo("未使用資料檔案「920306m.odt」", -20, ""));
            }
            else
            {
                // The query text sits in the w:val attribute of the w:query node. If the node or
                // the attribute is absent, the check gets the same missing-file result as when
                // there are no merge settings.
                TORSALIOAttribute tempAttr = tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
                if (tempAttr == null)
                {
                    resultList.Add(new ResultInfo("未使用資料檔案「920306m.odt」", -20, ""));
                }
                else
                {
                    String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "FROM");
                    // Wrapping the FROM text in FileInfo keeps only the file name, so any folder
                    // in front is ignored. For example, a path ending in \920306m.odt gives the
                    // Name "920306m.odt".
                    System.IO.FileInfo tempFile = new System.IO.FileInfo(userDataStr);
                    if (tempFile.Name.ToUpper() != "920306m.odt")
                    {
                        // The name is upper-cased before this comparison, so any mix of letter
                        // case in the file name passes. Only a different name adds a result, and
                        // that result quotes the name that was actually found.
                        if (tempFile.Name.ToUpper() != "920306M.ODT")
                            resultList.Add(new ResultInfo("應使用資料檔案「920306m.odt」，實際：" + tempFile.Name, -20, ""));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-04
        /// <summary>
        /// Checks both the filter and the sort order of the merge query. Each one can add its own
        /// -20 result, so a query that fails both gets two entries.
        /// </summary>
        private static List<ResultInfo> m06c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // With no merge settings, one combined result covers the filter and the sort order,
            // and the method returns without reading anything more.
            if (mergeMain == null)
            {
                resultList.Add(new ResultInfo("未取用「安全存量」大於等於「1000」的資料、並依「產品名稱」遞增排序", -20, ""));
                return resultList;
            }
            TORSALIONode tempNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || tempNode == null)
            {
                resultList.Add(new ResultInfo("未取用「安全存量」大於等於「1000」的資料、並依「產品名稱」遞增排序", -20, ""));
            }
            else
            {
                TORSALIOAttribute tempAttr = tempNode.attributes.Find(tempNode.ByAttrName("w:val"));
                if (tempAttr == null)
                {
                    resultList.Add(new ResultInfo("未取用「安全存量」大於等於「1000」的資料、並依「產品名稱」遞增排序", -20, ""));
                }
                else
                {
                    // Single quotes are removed from the WHERE part, so a quoted value such as
                    // '1000' compares the same as a bare 1000.
                    String userDataStr = TORSALIONodeHelper.getSQLPart(tempAttr.value, "WHERE").Replace("'", "");
                    // Every "AND" substring is removed before an exact comparison with the
                    // expected condition. Apart from that, the condition must match character for
                    // character, including its parentheses and spacing. When it does not match,
                    // getSQLMsg turns the condition into the text shown in the message.
                    if (userDataStr.Replace("AND", "") != "((安全存量>=1000))")
                    {
                        string userDataMsg = TORSALIONodeHelper.getSQLMsg(userDataStr);
                        resultList.Add(new ResultInfo("「安全存量」應大於等於「1000」的資料，實際：" + userDataMsg, -20, ""));
                    }
                    // The ORDER BY part is read from the original query text, not from the
                    // quote-stripped WHERE text. It must equal the field name exactly, and
                    // anything else is shown through getSQLOrderMsg.
                    String userDataOrder = TORSALIONodeHelper.getSQLPart(tempAttr.value, "ORDER BY");
                    if (userDataOrder != "產品名稱")
                    {
                        string userDataOrderMsg = TORSALIONodeHelper.getSQLOrderMsg(userDataOrder);
                        resultList.Add(new ResultInfo("「產品名稱」應依遞增排序，實際：" + userDataOrderMsg, -20, ""));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-05
        /// <summary>
        /// Passes when any w:pgSz node under the body tree has w:orient set to "landscape". Only
        /// that attribute is looked at, and a failure adds a single -10 result.
        /// </summary>
        private static List<ResultInfo> m06c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode section = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");
            if (section == null)
            {
                resultList.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, ""));
                return resultList;
            }
            return resultList;
        }
        #endregion

        #region M06-06
        /// <summary>
        /// Checks two row heights and five cell widths of the table. Each spec string is passed
        /// unchanged to the helper with -10, and whatever results the helper returns are appended
        /// through mergeResultList.
        /// </summary>
        private static List<ResultInfo> m06c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            // Every table method below starts with this same guard. With no w:tbl node there is
            // nothing to measure, so a single "table not found" result is returned.
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            //檢查第1列高度
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 1, -10, new string[] { "height=1701,20" }));

            //檢查第2列高度
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(table, 2, -10, new string[] { "height=283,20" }));

            //檢查儲存格寬度
            //檢查第1列第1欄
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 1, -10, new string[] { "width=4252,20" }));

            //檢查第1列第2欄
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 2, -10, new string[] { "width=283,20" }));

            //檢查第1列第3欄
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 3, -10, new string[] { "width=4252,20" }));

            //檢查第1列第4欄
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 4, -10, new string[] { "width=283,20" }));

            //檢查第1列第5欄
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(table, 1, 5, -10, new string[] { "width=4252,20" }));

            return resultList;
        }
        #endregion

        #region M06-07
        /// <summary>
        /// Hands the expected counts 5 and 3 to checkTableRowCol, which does the counting, and
        /// appends whatever it reports.
        /// </summary>
        private static List<ResultInfo> m06c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            //檢查row & col 數量
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRowCol(table, 5, 3));
            return resultList;
        }
        #endregion

        #region M06-08
        /// <summary>
        /// Checks the fonts of every cell, one row at a time. A single cell can add two results,
        /// one for its Latin font and one for its East Asian font, and each result carries the
        /// cell's location from getTableNum.
        /// </summary>
        private static List<ResultInfo> m06c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }

            //檢查全部儲存格字體
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            // The row count comes from the w:tr nodes, but each cell is then fetched by its
            // 1-based row and column through getTableCell. That is why both loops start at 1 and
            // run up to Count inclusive.
            for (int iRow = 1; iRow <= allTableRow.Count; iRow++)
            {
                List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow - 1], "w:tc");
                for (int iCol = 1; iCol <= allCell.Count; iCol++)
                {
                    TORSALIONode curCell = TORSALIONodeHelper.getTableCell(table, iRow, iCol);
                    // When getTableCell returns null, only the inner loop ends, and checking goes
                    // on with the next row.
                    if (curCell == null)
                        break;
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:ascii", "Arial", 12))
                    {
                        ResultInfo tmp = new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(table, iRow, iCol)));
                        resultList.Add(tmp);
                    }
                    // The East Asian font name is given as two names joined by "&". The message
                    // states that either of the two is accepted, and the size 12 is passed for
                    // this check as well.
                    if (!TORSALIONodeHelper.checkCellFont(curCell, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo tmp = new ResultInfo("儲存格第" + iRow + "列第" + iCol + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(table, iRow, iCol)));
                        resultList.Add(tmp);
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-09
        /// <summary>
        /// Checks the text of the label cells. These are the cells at an odd row and an odd column
        /// of a 9 by 5 grid: (1,1), (1,3), (1,5), (3,1) and so on up to (9,3).
        /// </summary>
        private static List<ResultInfo> m06c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            for (int i = 1; i <= 9; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (i % 2 != 0 && j % 2 != 0)
                    {
                        // Cell (9,5) is skipped. That leaves 5 odd rows times 3 odd columns minus
                        // one, which is 14 cells. Each of them must hold the same four paragraph
                        // texts, and the second of those is expected to be empty.
                        if (!(i == 9 && j == 5))
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, i, j, -10, new string[] { "產品代號", "", "庫存量", "安全存量" }));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-10
        /// <summary>
        /// Walks the same 14 label cells as m06c0109. Here the four expected paragraph entries are
        /// colons, again with an empty second entry, so the check covers the punctuation rather
        /// than the field names.
        /// </summary>
        private static List<ResultInfo> m06c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            for (int i = 1; i <= 9; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (i % 2 != 0 && j % 2 != 0)
                    {
                        if (!(i == 9 && j == 5))
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(table, i, j, -10, new string[] { "：", "", "：", "：" }));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-11
        /// <summary>
        /// Flags leftover text in the part of the table that should be empty. If the table has
        /// fewer than nine rows, the loop never runs and the result is empty.
        /// </summary>
        private static List<ResultInfo> m06c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            List<TORSALIONode> allTableRow = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
            // iRow is a zero-based index, so 8 is the ninth row, and every row after it is
            // checked. For example, a table with 10 rows checks indexes 8 and 9, and the messages
            // name rows 9 and 10.
            for (int iRow = 8; iRow < allTableRow.Count; iRow++)
            {
                // The ninth row still holds two real labels. So only its cells at index 4 and
                // beyond are checked for leftover text, and each non-empty cell there costs -10 at
                // that cell's location.
                if (iRow == 8)
                {
                    List<TORSALIONode> allCell = TORSALIONodeHelper.SearchNodesByName(allTableRow[iRow], "w:tc");
                    for (int iCol = 4; iCol < allCell.Count; iCol++)
                    {
                        if (TORSALIONodeHelper.getNodeText(allCell[iCol]) != "")
                            resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除",
                                                        -10,
                                                        TORSALIONodeHelper.getTableNum(allCell[iCol])));
                    }
                }
                else
                {
                    // Any row after the ninth must have no text at all. A row that has text adds
                    // one result that names the row but carries no cell location.
                    if (TORSALIONodeHelper.getNodeText(allTableRow[iRow]) != "")
                    {
                        resultList.Add(new ResultInfo("表格第【" + (iRow + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, ""));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-12
        /// <summary>
        /// For each of the 14 label cells at odd rows and odd columns, except (9,5),
        /// checkMergeCellParagraph receives a pair of spec strings with an underline value and an
        /// italic value. The values are different for each cell and are passed as they stand.
        /// </summary>
        private static List<ResultInfo> m06c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (table == null)
            {
                resultList.Add(new ResultInfo("找不到表格", -10, ""));
                return resultList;
            }
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 1, new string[] { "underline=1200", "italic=1522" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 3, new string[] { "underline=1050", "italic=15566" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 1, 5, new string[] { "underline=1000", "italic=2000" }));

            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 1, new string[] { "underline=1500", "italic=2556" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 3, new string[] { "underline=1300", "italic=3251" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 3, 5, new string[] { "underline=1400", "italic=8466" }));

            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 1, new string[] { "underline=1000", "italic=1475" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 3, new string[] { "underline=1000", "italic=5466" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 5, 5, new string[] { "underline=1080", "italic=5000" }));

            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 1, new string[] { "underline=1800", "italic=43250" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 3, new string[] { "underline=1500", "italic=2665" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 7, 5, new string[] { "underline=1800", "italic=1005" }));

            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 1, new string[] { "underline=1000", "italic=1112" }));
            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkMergeCellParagraph(table, 9, 3, new string[] { "underline=1000", "italic=4666" }));

           
            
            return resultList;
        }
        #endregion

        #region M06-13
        /// <summary>
        /// Checks the page header in three steps, and at most one of them reports. First the
        /// alignment is checked, then whether the header paragraph has text, and last its font.
        /// </summary>
        private static List<ResultInfo> m06c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // What decides this step is whether the header's w:jc node sets centre alignment. If
            // it is missing or not centred, the whole step costs -10.
            TORSALIONode header = TORSALIONodeHelper.SearchHeaderNode("w:jc");
            // When no header node is found, jcAttr stays null. That takes the same failure path as
            // an alignment other than "center".
            TORSALIOAttribute jcAttr = header == null ? null : header.attributes.Find(header.ByAttrName("w:val"));
            if (jcAttr == null || jcAttr.value != "center")
            {
                resultList.Add(new ResultInfo("頁首應以「置中對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
            }
            else
            {
                // The paragraph that holds the alignment node is the text that gets checked. The
                // same parent search is repeated in the next line only to read that paragraph's
                // text.
                TORSALIONode tempNode = TORSALIONodeHelper.SearchParentNodeByName(header,"w:p");
                if (string.IsNullOrEmpty(TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(header, "w:p"))))
                {
                    resultList.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, ""));
                }
                else
                {
                    // Passes the East Asian font pair and the size 10 to CheckFont on that
                    // paragraph. This step is reached only when the header is centred and the
                    // paragraph has text.
                    if (!TORSALIONodeHelper.CheckFont(tempNode, "w:eastAsia", "細明體&新細明體", 10))
                    {
                        resultList.Add(new ResultInfo("頁首須用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
                    }
                }
            }
            return resultList;
        }
        #endregion

        #region M06-14
        private static List<ResultInfo> m06c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            return resultList;
        }
        #endregion
    }
}
