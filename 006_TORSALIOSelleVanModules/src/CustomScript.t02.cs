/*
 * Checks the formatting of a table in the loaded Word document against one of ten fixed exercise
 * rules, chosen by a script id from "t02-1" to "t02-10". Each case starts from the w:tbl node that
 * SearchNodeByName returns under the class's shared rootNode. It then reads WordprocessingML
 * properties such as row heights, alignment, fonts, grid widths, borders, shading and tab stops,
 * using the class's search helpers and TORSALIONodeHelper. Every failed check appends a ResultInfo
 * carrying -35 to one list, which t02 returns. An empty list means no check failed, or that the id
 * matched no case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        #region t02
        /// <summary>
        /// Runs the checks of the case named by scriptId and returns the collected messages. An
        /// exception raised anywhere inside the switch, including one caused by a null id or a
        /// width that cannot be converted, is not passed to the caller. It ends in the catch block
        /// below instead.
        /// </summary>
        private List<ResultInfo> t02(String scriptId)
        {
            // Owned by this call and shared by every case. Results are only appended, never
            // removed, so their order follows the order in which the checks below run.
            List<ResultInfo> retList = new List<ResultInfo>();

            // The try also covers scriptId.ToLower(), so a null id ends in the catch with a single
            // generic result rather than an exception.
            try
            {
                // Lower-casing makes the match case-insensitive, so "T02-5" runs the same checks
                // as "t02-5". An id that matches no case falls through with retList still empty.
                switch (scriptId.ToLower())
                {
                    
                    #region 首頁列高
                    // 首頁列高
                    case "t02-1":
                        // The row and cell lookups of this case are all scoped to this table node
                        // rather than to the whole document.
                        TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
                        if (tbl == null)
                        {
                            // Without a table none of the remaining checks can run, so the case
                            // adds one message and leaves the switch.
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // Collects row property nodes, not rows. A w:tr with no w:trPr is absent
                        // from this list, so its height is never flagged.
                        List<TORSALIONode> tRows = SearchNodesByName(tbl, "w:trPr");
                        //row height
                        if (tRows.Count > 0)
                        {
                            for (int t0 = 0; t0 < tRows.Count; t0++)
                            { 
                                // A row passes when it has a w:trHeight whose w:val is exactly 567
                                // or 850. Heights are in twentieths of a point, so 567 is about 1
                                // cm and 850 about 1.5 cm. A row set to 600 matches neither string
                                // and is reported.
                                if (SearchNodeByAttrVal(tRows[t0], "w:trHeight", "w:val", "567") == null)
                                { 
                                    if (SearchNodeByAttrVal(tRows[t0], "w:trHeight", "w:val", "850") == null)
                                    {
                                        // The message is added once per failing row with identical
                                        // text, so a table with three wrong rows yields three
                                        // equal entries.
                                        retList.Add(new ResultInfo("表格列高需為1公分", -35, ""));
                                    }
                                }
                            }
                        }

                        // Despite the name, this holds the w:tr row nodes; the cells of each row
                        // are searched inside the loop.
                        List<TORSALIONode> tCells = SearchNodesByName(tbl, "w:tr");
                       
                        // r and c are zero-based here, while the messages below add 1 so users see
                        // 1-based row and column numbers.
                        for (int r = 0; r < tCells.Count; r++) {
                            List<TORSALIONode> cells = SearchNodesByName(tCells[r], "w:tc");
                            for (int c = 0; c < cells.Count; c++)
                            {
                                // These seven positions are exempt from both alignment checks.
                                // They are zero-based, so (2, 2) is the cell reported as row 3,
                                // column 3. c indexes the w:tc nodes found in the row, so a cell
                                // spanning several grid columns still counts as one.
                                if (!((r == 2 && c == 2) || (r == 3 && c == 6) || (r == 4 && c == 6) ||
                                    (r == 6 && c == 6) || (r == 7 && c == 2) || (r == 8 && c == 6) || (r == 9 && c == 2)))
                                {
                                    // 10-11
                                    if (SearchNodeByAttrVal(cells[c], "w:vAlign", "w:val", "center") == null)
                                    {
                                        // Reached when the search from the cell node finds no
                                        // w:vAlign whose w:val is center.
                                        retList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄未設定垂直置中", -35, ""));
                                    }

                                    // Horizontal alignment is checked independently of the
                                    // vertical one, so a single cell can add both messages.
                                    if (SearchNodeByAttrVal(cells[c], "w:jc", "w:val", "center") == null) {
                                        // 10-11 有週末，最後兩列不需置中
                                        if (r < 10) {
                                            // Only rows with zero-based r below 10, that is rows 1
                                            // to 10, are held to horizontal centring. From the
                                            // 11th row on, a missing centre is accepted, but the
                                            // vertical check above still applies.
                                            retList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄未設定水平置中", -35, ""));
                                        }
                                    }
                                }
                            }
                        }


                        //2015-12-11 add start 水平對齊	置中
                        TORSALIONode tblPr = SearchNodeByName(tbl, "w:tblPr");
                        // A missing w:tblPr and a w:tblPr without a centred w:jc give the same
                        // message, so this case reports table centring at most once.
                        if (tblPr == null)
                        {
                            retList.Add(new ResultInfo("表格未設定置中", -35, ""));
                        }
                        else
                        {
                            //水平對齊	置中
                            if (SearchNodeByAttrVal(tblPr, "w:jc", "w:val", "center") == null)
                            {
                                retList.Add(new ResultInfo("表格未設定置中", -35, ""));
                            }
                        }

                        break;
                    #endregion
                    
                    #region 美語_週間作息表
                    // 美語_週間作息表
                    case "t02-2":
                        // As in every case, a missing table adds one message and skips the rest of
                        // the case.
                        TORSALIONode weekTable_t02_2_1 = SearchNodeByName(rootNode, "w:tbl");
                        if (weekTable_t02_2_1 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        } 

                        // Rows are counted from the w:tr nodes found under the table.
                        List<TORSALIONode> rows4 = SearchNodesByName(weekTable_t02_2_1, "w:tr");
                       
                        // r and c run from 1 because getTableCell takes 1-based positions; the
                        // message text uses them unchanged.
                        for (int r = 1; r <= rows4.Count; r++) {
                            // This list only decides how many columns to try in row r. The cell
                            // that is actually checked comes from getTableCell below, not from
                            // this list.
                            List<TORSALIONode> cells = SearchNodesByName(rows4[r - 1], "w:tc");
                            for (int c = 1; c <= cells.Count; c++)
                            {
                                TORSALIONode cell_t02_2_1 = getTableCell(weekTable_t02_2_1, r, c);
                                if (cell_t02_2_1 == null)
                                {
                                    // A null cell ends only the column loop of the current row;
                                    // the next row is still checked.
                                    break;
                                }

                                // checkCellFont tests the cell's w:ascii font and size 12. A
                                // failure here is not reported on its own.
                                if (!checkCellFont(cell_t02_2_1, "w:ascii", "Times New Roman", 12))
                                {
                                    // A failing ascii font is reported only when the cell text
                                    // contains the digit 0. A cell reading "Mon" therefore passes
                                    // whatever its font, while one reading "10:00" with a wrong
                                    // font is flagged.
                                    if (getNodeText(cell_t02_2_1).Contains("0"))
                                    {
                                        // getTableNum turns the cell into the location string
                                        // stored with the result; the cell is fetched again from
                                        // the same r and c.
                                        ResultInfo rs = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() + "欄英文字體應為Times New Roman",
                                            -35, getTableNum(getTableCell(weekTable_t02_2_1, r, c)));
                                        retList.Add(rs);
                                    }
                                }
                                // Skips the east-Asian font check only in row 1 from column 2 on.
                                // For example, r = 1, c = 3 is skipped, while r = 1, c = 1 and r =
                                // 2, c = 3 are checked.
                                if (r != 1 || c < 2) {
                                    // Unlike the ascii check, a wrong east-Asian font or size is
                                    // reported regardless of what the cell contains.
                                    if (!checkCellFont(cell_t02_2_1, "w:eastAsia", "新細明體", 12))
                                    {
                                        ResultInfo rs = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() + "欄中文字體應為新細明體",
                                            -35, getTableNum(getTableCell(weekTable_t02_2_1, r, c)));
                                        retList.Add(rs);
                                    }
                                }
                            }
                        }

                        break;
                    #endregion
                    
                    #region months Table
                    // 每個月Ｏｏ帶孩子的情形_table
                    case "t02-3":
                        // The row scan below walks only this table, even though the grid columns
                        // on the next line are gathered from rootNode.
                        TORSALIONode monthTable = SearchNodeByName(rootNode, "w:tbl");
                        if (monthTable == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        List<TORSALIONode> monthTableGrid = SearchNodesByName(rootNode, "w:gridCol");
                        // Rows come from the table, and each row's w:tc nodes are indexed
                        // zero-based for the messages.
                        List<TORSALIONode> monthTableRows = SearchNodesByName(monthTable, "w:tr");
                       
                        for (int r = 0; r < monthTableRows.Count; r++)
                        {
                            List<TORSALIONode> cells = SearchNodesByName(monthTableRows[r], "w:tc");
                            for (int c = 0; c < cells.Count; c++)
                            {
                                // The cell's text decides whether the cell is checked at all.
                                string cellTxt = getNodeText(cells[c]);
                                double number = 0.0;
                                // Cells whose text parses as a double, such as "12" or "3.5", are
                                // skipped entirely. Text like "Mon", or an empty cell, fails the
                                // parse and is checked. The parse follows the current culture's
                                // number format.
                                if (!double.TryParse(cellTxt, out number)) {
                                    // Vertical centring is required for every non-numeric cell,
                                    // whatever its row.
                                    if (SearchNodeByAttrVal(cells[c], "w:vAlign", "w:val", "center") == null) {
                                        retList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄未設定垂直置中", -35, ""));
                                    }

                                    // Horizontal alignment passes with w:jc center or, as a second
                                    // chance, w:jc both. Only a cell with neither falls through to
                                    // the messages below, so a justified cell in any row passes.
                                    if (SearchNodeByAttrVal(cells[c], "w:jc", "w:val", "center") == null) {
                                        if (SearchNodeByAttrVal(cells[c], "w:jc", "w:val", "both") == null) {
                                            // 7-5 有週末，最後兩列不需置中
                                            if (r < 10) {
                                                // The zero-based row picks the message. For r below
                                                // 10, meaning rows 1 to 10, it reports missing
                                                // centring. For r of 10 or more it reports missing
                                                // left alignment of what the message calls the last
                                                // two rows. The same jc test decides both, so a
                                                // centred cell in those rows still passes.
                                                retList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄未設定水平置中", -35, ""));
                                            } else {
                                                // One message per failing cell, with no position in
                                                // the text, so several such cells give repeated
                                                // entries.
                                                retList.Add(new ResultInfo("未設定最後2列文字靠左對齊", -35, ""));
                                            }
                                            
                                        }
                                    }
                                }
                            }
                        }

                        //2015-12-11 add start 水平對齊	置中
                        TORSALIONode monthtblPr = SearchNodeByName(monthTable, "w:tblPr");
                        // As in t02-1, a missing w:tblPr and an uncentred one share one message.
                        if (monthtblPr == null)
                        {
                            retList.Add(new ResultInfo("表格未設定置中", -35, ""));
                        }
                        else
                        {
                            //水平對齊	置中
                            if (SearchNodeByAttrVal(monthtblPr, "w:jc", "w:val", "center") == null)
                            {
                                retList.Add(new ResultInfo("表格未設定置中", -35, ""));
                            }
                        }
                        break;
                    #endregion
                    
                    #region t02_4
                    // t02_4
                    case "t02-4":
                        TORSALIONode tblt02_4 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_4 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // Grid columns are read from the table's w:gridCol nodes, which describe
                        // the column grid rather than the cells of any row.
                        List<TORSALIONode> grids = SearchNodesByName(tblt02_4, "w:gridCol");
                        // More than seven grid columns means the eighth was not removed; seven or
                        // fewer pass this check.
                        if (grids.Count > 7 )
                        {
                            retList.Add(new ResultInfo("未刪除第8欄", -35, ""));
                        }
                        //column width
                        if (grids.Count > 0)
                        {
                            // Reads attribute w:w of the first gridCol. The null check covers a
                            // gridCol that has no such attribute.
                            TORSALIOAttribute attr = grids[0].attributes.Find(grids[0].ByAttrName("w:w"));
                            // Widths are in twentieths of a point with a tolerance of 50. Since
                            // 1701 is about 3 cm, 1680 passes (off by 21) and 1640 fails (off by
                            // 61). If Convert.ToInt32 cannot convert the value, the exception ends
                            // the case in the catch block.
                            if (attr == null || Math.Abs(System.Convert.ToInt32(attr.value) - 1701) > 50)
                            {
                                retList.Add(new ResultInfo("表格第1欄寬度應設為3公分", -35, ""));
                            }

                            // Every other grid column, from index 1 on, is held to 1134, about 2
                            // cm, with the same tolerance of 50.
                            for (int g = 1; g < grids.Count; g++)
                            {
                                TORSALIOAttribute attr1 = grids[g].attributes.Find(grids[g].ByAttrName("w:w"));
                                if (attr1 == null || Math.Abs(System.Convert.ToInt32(attr1.value) - 1134) > 50)
                                {
                                    // Reported once per wrong column with identical text, so two
                                    // wrong columns give two equal entries.
                                    retList.Add(new ResultInfo("表格第1欄以外之欄位寬度應設為2公分", -35, ""));
                                }
                            }
                        }

                      

                        break;
                    #endregion
                    
                    #region 每週律動時間歌單表
                    // 每週律動時間歌單表
                    case "t02-5":
                        // The cell rules further down address fixed positions of an 11-row layout
                        // inside this table.
                        TORSALIONode tblt02_5 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_5 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                      
                        // Same height rule as t02-1: each w:trPr must carry a w:trHeight of 567 or
                        // 850. Either value is accepted on any row.
                        List<TORSALIONode> realRows = SearchNodesByName(tblt02_5, "w:trPr");
                        if (realRows.Count > 0)
                        {
                            for (int t0 = 0; t0 < realRows.Count; t0++)
                            { 
                                if (SearchNodeByAttrVal(realRows[t0], "w:trHeight", "w:val", "567") == null)
                                { 
                                    if (SearchNodeByAttrVal(realRows[t0], "w:trHeight", "w:val", "850") == null)
                                    {
                                        // One message per row whose trPr has neither height.
                                        retList.Add(new ResultInfo("表格列高需為1公分，最後一列需為1.5公分", -35, ""));
                                    }
                                }
                            }
                        }

                            
                        // Rows are counted from the w:tr nodes under the table.
                        List<TORSALIONode> rowsList = SearchNodesByName(tblt02_5, "w:tr");
                        // Any row count other than 11 ends the case here after one message, so
                        // none of the cell rules run. Height messages already added stay in the
                        // list.
                        if (rowsList.Count != 11) {
                            retList.Add(new ResultInfo("表格列數不正確", -35, ""));
                            break;
                        }
                        // Each call passes one cell, given by 1-based row and column, to
                        // TORSALIONodeHelper.checkTableCell with a list of rule strings, and hands
                        // the outcome to mergeResultList together with retList. Row 1 is checked
                        // from column 2 to 7 only; column 1 of row 1 has no rules.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 2, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 3, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 4, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 5, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 6, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 1, 7, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));

                        // From row 2 on, column 1 holds the time slot, given as paragraph text
                        // written with full-width colons plus a centred jc. Row 2 lists three
                        // cells whose spans add up to 1 + 5 + 1 = 7 grid columns. That equals the
                        // seven single cells listed for row 4, which fits column numbers that
                        // count cells rather than grid columns.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 2, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=9：00~9：30,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 2, 2, -35,
                            new string[] { "novmerge", "gridspan=5", "notl2br", "notr2bl", "valign=center", "paragraph=唱遊,jc~center" }));
                        // Column 3 of row 2 starts a vertical merge with vmerge=restart. It must
                        // hold four paragraphs of one character each, all centred.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 2, 3, -35,
                            new string[] { "vmerge=restart", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=團,jc~center", "paragraph=體,jc~center", "paragraph=活,jc~center", "paragraph=動,jc~center" }));

                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 3, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=9：30~10：00,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 3, 2, -35,
                            new string[] { "novmerge", "gridspan=5", "notl2br", "notr2bl", "valign=center", "paragraph=點心時間,jc~center" }));
                        // In row 3, column 3 is the continuation of that merge, so it carries
                        // vmerge and no paragraph rule. By the same span arithmetic (1 + 5 + 1) it
                        // sits in the seventh grid column.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 3, 3, -35,
                            new string[] { "vmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));

                        // Rows 4 and 5 list seven separate cells, each with its own subject text
                        // and a centred jc.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=9：50~10：30,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 2, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=小袋鼠,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 3, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=加法,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 4, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=全腦,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 5, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=國字,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 6, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=全腦,jc~center" }));
                        // The seventh cell of rows 4 and 5 continues the merge started in row 2,
                        // in the same seventh grid column, and is checked for vmerge only.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 4, 7, -35,
                            new string[] { "vmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));

                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=10：30~11：10,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 2, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=國字,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 3, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=拼音,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 4, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=時間,jc~center"}));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 5, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=小袋鼠,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 6, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=拼音,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 5, 7, -35,
                            new string[] { "vmerge", "nogridspan", "notl2br", "notr2bl", "valign=center" }));

                        // Row 6 is a single cell spanning six grid columns with the lunch text; no
                        // second cell of this row is checked.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 6, 1, -35,
                            new string[] { "novmerge", "gridspan=6", "notl2br", "notr2bl", "valign=center","paragraph=午餐、午休,jc~center" }));

                        // Row 7 lists six cells; its seventh position carries no rule.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=14：30~15：00,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 2, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=美語,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 3, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=體能,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 4, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=美語,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 5, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=美語,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 7, 6, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=美語,jc~center" }));

                        // Rows 8 and 10 repeat the row 2 pattern of a time cell followed by one
                        // cell spanning five columns. Row 9 lists six cells, like row 7.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 8, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=15：00~15：20,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 8, 2, -35,
                            new string[] { "novmerge", "gridspan=5", "notl2br", "notr2bl", "valign=center", "paragraph=點心時間,jc~center" }));

                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=15：20~15：50,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 2, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=唐詩,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 3, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=閱讀,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 4, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=視聽,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 5, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=唐詩,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 9, 6, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=唱遊,jc~center" }));

                        // This is the last checked row; the 11th row that the count above requires
                        // has no cell rules.
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 10, 1, -35,
                            new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=15：50~16：00,jc~center" }));
                        TORSALIONodeHelper.mergeResultList(retList, TORSALIONodeHelper.checkTableCell(tblt02_5, 10, 2, -35,
                            new string[] { "novmerge", "gridspan=5", "notl2br", "notr2bl", "valign=center", "paragraph=整理服裝儀容,jc~center" }));

                        break;
                    #endregion
                    
                    #region 每週律動活動歌曲一覽表
                    // 每週律動活動歌曲一覽表
                    case "t02-6":
                        TORSALIONode tblt02_6 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_6 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // Only the first w:tr is examined; a table with no rows adds nothing in
                        // this case.
                        List<TORSALIONode> tr1c = SearchNodesByName(tblt02_6, "w:tr");
                        if (tr1c.Count > 0) {
                            // Cells come from the first row only, in the order the search returns
                            // them.
                            List<TORSALIONode> tcList = SearchNodesByName(tr1c[0], "w:tc");
                            for (int i = 0; i < tcList.Count; i ++) {
                                // Cells whose text is empty are skipped, so blank header cells
                                // need neither the size nor bold.
                                if(getNodeText(tcList[i]) != "") {
                                    // w:sz counts half-points, so 40 means 20 pt. A w:sz node with
                                    // exactly this value must be found from the cell.
                                    if (SearchNodeByAttrVal(tcList[i], "w:sz", "w:val", "40") == null)
                                    {
                                        // Each failing non-empty cell adds its own copy of this
                                        // message.
                                        retList.Add(new ResultInfo("未設定第1列文字為20pt", -35, ""));
                                    }

                                    // Bold is judged by the presence of a w:b node alone; its
                                    // w:val attribute is not read.
                                    if (SearchNodeByName(tcList[i], "w:b") == null)
                                    {
                                        retList.Add(new ResultInfo("未設定第1列文字為粗體樣式", -35, ""));
                                    }
                                }
                            }
                        }

                        break;
                    #endregion
                    
                    #region 每週律動時間歌單表檢測首頁
                    // 每週律動時間歌單表檢測首頁
                    case "t02-7":
                        // The table is needed for the tab-stop checks below, but the tab count
                        // itself is taken from the whole document.
                        TORSALIONode tblt02_7_1 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_7_1 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // Every run under rootNode is collected, so tabs typed outside the table
                        // count too.
                        List<TORSALIONode> tabList = SearchNodesByName(rootNode, "w:r");
                        int numOfTab = 0;
                        for (int t = 0; t < tabList.Count; t++)
                        {
                            // A run counts once if it holds a w:tab, however many tabs it
                            // contains.
                            TORSALIONode tabNode = SearchNodeByName(tabList[t], "w:tab");
                            if (tabNode != null)
                            {
                                numOfTab++;
                            }
                        }
                        // With fewer than two tabbed runs, only this message is added and the tab
                        // stops are not examined.
                        if (numOfTab < 2)
                        {
                            retList.Add(new ResultInfo("未設定「學校」位置為「7字元」處、「導師」位置為「18字元」處", -35, ""));
                        }
                        else
                        {  
                            // The three tab-stop checks are independent. Alignment left, position
                            // 1680 and position 4320 may be satisfied by different w:tab nodes,
                            // and each missing one adds another copy of the same message, up to
                            // three.
                            if (SearchNodeByAttrVal(tblt02_7_1, "w:tab", "w:val", "left") == null)
                            {
                                 retList.Add(new ResultInfo("未設定「學校」位置為「7字元」處、「導師」位置為「18字元」處", -35, ""));
                            }
                            // Tab positions are in twentieths of a point. 1680 is 7 × 240, the
                            // 7-character position in the message when one character is taken as
                            // 240, that is 12 pt.
                            if (SearchNodeByAttrVal(tblt02_7_1, "w:tab", "w:pos", "1680") == null)
                            {
                                   retList.Add(new ResultInfo("未設定「學校」位置為「7字元」處、「導師」位置為「18字元」處", -35, ""));
                            }
                            // Likewise 4320 is 18 × 240, the 18-character position.
                            if (SearchNodeByAttrVal(tblt02_7_1, "w:tab", "w:pos", "4320") == null)
                            {
                                retList.Add(new ResultInfo("未設定「學校」位置為「7字元」處、「導師」位置為「18字元」處", -35, ""));
                            }
                        }

                        break;
                    #endregion
                    
                    #region 檢測每個月Ｏｏ帶孩子的情形   類似11-12-03
                    // 檢測每個月Ｏｏ帶孩子的情形   類似11-12-03
                    case "t02-8":
                        TORSALIONode tblt02_8 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_8 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // The presence of w:tblBorders selects the path. With table-level borders
                        // the four sides are read there; without them, corner cells are read
                        // instead.
                        TORSALIONode t02_8_tblBorders = SearchNodeByName(tblt02_8, "w:tblBorders");
                        if (t02_8_tblBorders == null)
                        {
                            // Without table borders, four cells are checked: row 1 column 1 for
                            // top and left, row 1 column 7 for top and right, row 10 column 1 for
                            // bottom and left, and row 10 column 3 for bottom and right.
                            TORSALIONode t02_8_cell1 = getTableCell(tblt02_8, 1, 1);
                            if (t02_8_cell1 == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                // Returning here gives the same list as breaking out, because
                                // nothing after the switch adds to it. The size and colour checks
                                // are then skipped.
                                return retList;
                            }
                            // Top and left sides must use thickThinSmallGap, right and bottom
                            // sides thinThickSmallGap. Any wrong side or missing cell on this path
                            // ends the case with one message.
                            if (SearchNodeByAttrVal(t02_8_cell1, "w:top", "w:val", "thickThinSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_cell1, "w:left", "w:val", "thickThinSmallGap") == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }

                            TORSALIONode t02_8_cell7 = getTableCell(tblt02_8, 1, 7);
                            if (t02_8_cell7 == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }
                            if (SearchNodeByAttrVal(t02_8_cell7, "w:top", "w:val", "thickThinSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_cell7, "w:right", "w:val", "thinThickSmallGap") == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }


                            TORSALIONode t02_8_cell10 = getTableCell(tblt02_8, 10, 1);
                            if (t02_8_cell10 == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }

                            if (SearchNodeByAttrVal(t02_8_cell10, "w:bottom", "w:val", "thinThickSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_cell10, "w:left", "w:val", "thickThinSmallGap") == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }

                            TORSALIONode t02_8_cell107 = getTableCell(tblt02_8, 10, 3);
                            if (t02_8_cell107 == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }

                            if (SearchNodeByAttrVal(t02_8_cell107, "w:bottom", "w:val", "thinThickSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_cell107, "w:right", "w:val", "thinThickSmallGap") == null)
                            {
                                retList.Add(new ResultInfo("找不到表格或儲存格的框線設定", -35, ""));
                                return retList;
                            }

                            //寬度 3
                            if (SearchNodeByAttrVal(t02_8_cell1, "w:top", "w:sz", "24") == null ||
                                 SearchNodeByAttrVal(t02_8_cell7, "w:right", "w:sz", "24") == null ||
                                 SearchNodeByAttrVal(t02_8_cell10, "w:left", "w:sz", "24") == null ||
                                 SearchNodeByAttrVal(t02_8_cell107, "w:bottom", "w:sz", "24") == null)
                            {
                                // Size is sampled on one side per cell: the top of (1,1), the
                                // right of (1,7), the left of (10,1) and the bottom of (10,3).
                                // Border w:sz counts eighths of a point, so 24 is 3 pt, as the
                                // message states.
                                retList.Add(new ResultInfo("表格框線粗細應為【3pt】", -35, ""));
                            }

                            //顏色 藍
                            if (
                                (SearchNodeByAttrVal(t02_8_cell1, "w:top", "w:color", "002060") == null ||
                                  SearchNodeByAttrVal(t02_8_cell10, "w:left", "w:color", "002060") == null ||
                                 SearchNodeByAttrVal(t02_8_cell107, "w:bottom", "w:color", "002060") == null ||
                                 SearchNodeByAttrVal(t02_8_cell7, "w:right", "w:color", "002060") == null
                                    )
                                &&
                                (SearchNodeByAttrVal(t02_8_cell1, "w:top", "w:color", "0070C0") == null ||
                                 SearchNodeByAttrVal(t02_8_cell10, "w:left", "w:color", "0070C0") == null ||
                                 SearchNodeByAttrVal(t02_8_cell107, "w:bottom", "w:color", "0070C0") == null ||
                                 SearchNodeByAttrVal(t02_8_cell7, "w:right", "w:color", "0070C0") == null)
                            )
                            {
                                // Reached only when both colour sets fail: all four sampled sides
                                // must be 002060, or all four must be 0070C0. A mix such as top
                                // 002060 with the rest 0070C0 misses in both sets and is reported.
                                retList.Add(new ResultInfo("表格框線顏色應為【藍色】", -35, ""));
                            }

                        }
                        else 
                        {
                            // On this path each of the four outer sides is read from the
                            // w:tblBorders node, with the same style pairs as the cell path.
                            if (SearchNodeByAttrVal(t02_8_tblBorders, "w:top", "w:val", "thickThinSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:left", "w:val", "thickThinSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:bottom", "w:val", "thinThickSmallGap") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:right", "w:val", "thinThickSmallGap") == null)
                            {
                                // Unlike the cell path, a wrong style here does not end the case;
                                // size and colour are still checked.
                                retList.Add(new ResultInfo("表格外框樣式設定錯誤", -35, ""));
                            }

                            // All four sides must have w:sz 24, that is 3 pt.
                            if (SearchNodeByAttrVal(t02_8_tblBorders, "w:top", "w:sz", "24") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:left", "w:sz", "24") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:bottom", "w:sz", "24") == null ||
                                SearchNodeByAttrVal(t02_8_tblBorders, "w:right", "w:sz", "24") == null)
                            {
                                retList.Add(new ResultInfo("表格框線粗細應為【3pt】", -35, ""));
                            }

                            // Same all-or-nothing colour rule as the cell path: one shade on all
                            // four sides, either 002060 or 0070C0.
                            if ((SearchNodeByAttrVal(t02_8_tblBorders, "w:top", "w:color", "002060") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:left", "w:color", "002060") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:bottom", "w:color", "002060") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:right", "w:color", "002060") == null)
                                   &&
                                   (SearchNodeByAttrVal(t02_8_tblBorders, "w:top", "w:color", "0070C0") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:left", "w:color", "0070C0") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:bottom", "w:color", "0070C0") == null ||
                                   SearchNodeByAttrVal(t02_8_tblBorders, "w:right", "w:color", "0070C0") == null)
                                   )
                            {
                                retList.Add(new ResultInfo("表格框線顏色應為【藍色】", -35, ""));
                            }
                            
                        }

                        break;
                    #endregion 
                    
                    #region 每週律動時間歌單表  類似 t10-2-08、10-2-09
                    // 每週律動時間歌單表  類似 t10-2-08、10-2-09
                    case "t02-9":
                        TORSALIONode tabl02_9_0 = SearchNodeByName(rootNode, "w:tbl");
                        if (tabl02_9_0 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }

                        // Row 1 column 1 is checked on both its right and its bottom border. If
                        // this cell is missing, the whole row 1 block is skipped, including
                        // columns 2 to 7.
                        TORSALIONode t0011 = getTableCell(tabl02_9_0, 1, 1);
                        if (t0011 == null)
                        {
                            retList.Add(new ResultInfo("第1列下方及第1欄右方框線樣式檢查 - 找不到第1列第1欄", -35, ""));
                        }
                        else
                        {
                            // Each border is checked on three attributes independently: style
                            // double, w:sz 6 (eighths of a point, so 0.75 pt) and colour 0070C0.
                            // Each failure adds its own message. These first three checks read
                            // w:right.
                            if (SearchNodeByAttrVal(t0011, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0011, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0011, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線顏色設定錯誤", -35, ""));
                            }


                            // The next three checks read w:bottom of the same cell, with the same
                            // three values.
                            if (SearchNodeByAttrVal(t0011, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0011, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0011, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第1欄下框線顏色設定錯誤", -35, ""));
                            }
                            // Columns 2 to 7 of row 1 are checked on the bottom border only, for
                            // the same style, size and colour.
                            TORSALIONode t0012 = getTableCell(tabl02_9_0, 1, 2);
                            if (SearchNodeByAttrVal(t0012, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第2欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0012, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第2欄尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0012, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第2欄顏色設定錯誤", -35, ""));
                            }

                            TORSALIONode t0013 = getTableCell(tabl02_9_0, 1, 3);
                            if (SearchNodeByAttrVal(t0013, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第3欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0013, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第3欄尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0013, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第3欄顏色設定錯誤", -35, ""));
                            }

                            TORSALIONode t0014 = getTableCell(tabl02_9_0, 1, 4);
                            if (SearchNodeByAttrVal(t0014, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第4欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0014, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第4欄尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0014, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第4欄顏色設定錯誤", -35, ""));
                            }

                            TORSALIONode t0015 = getTableCell(tabl02_9_0, 1, 5);
                            if (SearchNodeByAttrVal(t0015, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第5欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0015, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第5欄尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0015, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第5欄顏色設定錯誤", -35, ""));
                            }
                            TORSALIONode t0016 = getTableCell(tabl02_9_0, 1, 6);
                            if (SearchNodeByAttrVal(t0016, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第6欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0016, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第6欄尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0016, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第6欄顏色設定錯誤", -35, ""));
                            }

                            TORSALIONode t0017 = getTableCell(tabl02_9_0, 1, 7);
                            if (SearchNodeByAttrVal(t0017, "w:bottom", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第1列第7欄樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0017, "w:bottom", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第1列第7欄尺寸設定錯誤", -35, ""));
                            }
                          if (SearchNodeByAttrVal(t0017, "w:bottom", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第1列第7欄顏色設定錯誤", -35, ""));
                            }

                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0021 = getTableCell(tabl02_9_0, 2, 1);
                        // From row 2 on, only column 1 is checked, and only its right border. A
                        // missing cell adds one message and the checks continue with the next row.
                        if (t0021 == null)
                        {
                            retList.Add(new ResultInfo("第2列下方及第1欄右方框線樣式檢查 - 找不到第2列第1欄", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t0021, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第2列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0021, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第2列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0021, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第2列第1欄下框線顏色設定錯誤", -35, ""));
                            }


                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0031 = getTableCell(tabl02_9_0, 3, 1);
                        if (t0031 == null)
                        {
                            retList.Add(new ResultInfo("第3列下方及第1欄右方框線樣式檢查 - 找不到第3列第1欄", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t0031, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第3列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0031, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第3列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0031, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第3列第1欄下框線顏色設定錯誤", -35, ""));
                            }


                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0041 = getTableCell(tabl02_9_0, 4, 1);
                        if (t0041 == null)
                        {
                            retList.Add(new ResultInfo("第4列下方及第1欄右方框線樣式檢查 - 找不到第4列第1欄", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t0041, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第4列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0041, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第4列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0041, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第4列第1欄下框線顏色設定錯誤", -35, ""));
                            }

                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0051 = getTableCell(tabl02_9_0, 5, 1);
                        if (t0051 == null)
                        {
                            retList.Add(new ResultInfo("第5列下方及第1欄右方框線樣式檢查 - 找不到第5列第1欄", -35, ""));
                        }
                        else 
                        { 
                            if (SearchNodeByAttrVal(t0051, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第5列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0051, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第5列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0051, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第5列第1欄下框線顏色設定錯誤", -35, ""));
                            }

                        }
                   /*-----------------------------------------------*/
                        TORSALIONode t0071 = getTableCell(tabl02_9_0, 7, 1);
                        // Row 6 is not checked here; in the t02-5 layout that row is a single cell
                        // spanning six grid columns.
                        if (t0071 == null)
                        {
                            retList.Add(new ResultInfo("第7列下方及第1欄右方框線樣式檢查 - 找不到第7列第1欄", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t0071, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第7列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0071, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第7列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0071, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第7列第1欄下框線顏色設定錯誤", -35, ""));
                            }

                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0081 = getTableCell(tabl02_9_0, 8, 1);
                        if (t0081 == null)
                        {
                            retList.Add(new ResultInfo("第8列下方及第1欄右方框線樣式檢查 - 找不到第8列第1欄", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t0081, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第8列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0081, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第8列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0081, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第8列第1欄下框線顏色設定錯誤", -35, ""));
                            }

                        }
                        /*-----------------------------------------------*/
                        TORSALIONode t0091 = getTableCell(tabl02_9_0, 9, 1);
                        if (t0091 == null)
                        {
                            retList.Add(new ResultInfo("第9列下方及第1欄右方框線樣式檢查 - 找不到第9列第1欄", -35, ""));
                        }
                        else 
                        { 
                            if (SearchNodeByAttrVal(t0091, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第9列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0091, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第9列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0091, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第9列第1欄下框線顏色設定錯誤", -35, ""));
                            }
                        }
                  /*-----------------------------------------------*/
                        TORSALIONode t0101 = getTableCell(tabl02_9_0, 10, 1);
                        if (t0101 == null)
                        {
                            retList.Add(new ResultInfo("第10列下方及第1欄右方框線樣式檢查 - 找不到第10列第1欄", -35, ""));
                        }
                        else 
                        { 
                            if (SearchNodeByAttrVal(t0101, "w:right", "w:val", "double") == null)
                            {
                                retList.Add(new ResultInfo("第10列第1欄下框線樣式樣式設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0101, "w:right", "w:sz", "6") == null)
                            {
                                retList.Add(new ResultInfo("第10列第1欄下框線尺寸設定錯誤", -35, ""));
                            }

                            if (SearchNodeByAttrVal(t0101, "w:right", "w:color", "0070C0") == null)
                            {
                                retList.Add(new ResultInfo("第10列第1欄下框線顏色設定錯誤", -35, ""));
                            }
                        }
                        //*-----------------------------------------------*/ 
                        List<TORSALIONode> tcBordersList = SearchNodesByName(rootNode, "w:tcBorders");
                        // Diagonal borders are counted over every w:tcBorders in the document, not
                        // only those of this table.
                        int l2numOfTab = 0;
                        int tr2lnumOfTab = 0;
                        for (int t = 0; t < tcBordersList.Count; t++)
                        {
                            // A tcBorders holding a w:tl2br is counted only for that diagonal,
                            // because continue skips its w:tr2bl test. One cell with both
                            // diagonals therefore gives tl2br = 1 and tr2bl = 0, and the message
                            // is added.
                            if (SearchNodeByName(tcBordersList[t], "w:tl2br") != null)
                            {
                                l2numOfTab++;
                                continue ;
                            }
                            if (SearchNodeByName(tcBordersList[t], "w:tr2bl") != null)
                            {
                                tr2lnumOfTab++;
                                continue ;
                            }
                            
                        }
                        // At least one w:tcBorders must count toward each diagonal. Only their
                        // presence is counted; their style, size and colour are not read here.
                        if (l2numOfTab == 0 || tr2lnumOfTab == 0)
                        {
                            retList.Add(new ResultInfo("未設定斜線與內框線樣式相同", -35, ""));
                        }
                       
                        break;
                    #endregion
                    
                    #region 檢測 段落【午餐、午休】及【點心時間】之儲存格填色需為65、150、75
                    // 檢測 段落【午餐、午休】及【點心時間】之儲存格填色需為65、150、75
                    case "t02-10":
                        TORSALIONode tblt02_10 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblt02_10 == null)
                        {
                            retList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                       // Only the first row's cells are checked for the header fill FDE9D9; a
                       // table without rows skips this part.
                       List<TORSALIONode> tt02_10_01rList = SearchNodesByName(tblt02_10, "w:tr");
                        if (tt02_10_01rList.Count > 0)
                        {
                            List<TORSALIONode> tt02_10_01cList = SearchNodesByName(tt02_10_01rList[0], "w:tc");
                            for (int i = 0; i < tt02_10_01cList.Count; i++)
                            {
                                // Each first-row cell lacking this fill adds its own copy of the
                                // message.
                                if (SearchNodeByAttrVal(tt02_10_01cList[i], "w:shd", "w:fill", "FDE9D9") == null)
                                {
                                    retList.Add(new ResultInfo("表格第1列網底應為「橙色，輔色6，較淺80%」", -35, ""));
                                }
                            }
                        }
                        // 2, 1
                        TORSALIONode t02_10_020 = getTableCell(tblt02_10, 2, 1);
                        // Column 1 of rows 2 to 5 and 7 to 10 must have fill DBE5F1. A missing
                        // cell or a wrong fill adds a message naming its row.
                        if (t02_10_020 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第2列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_020, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第2列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }

                        TORSALIONode t02_10_030 = getTableCell(tblt02_10, 3, 1);
                        if (t02_10_030 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第3列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_030, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第3列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }

                        TORSALIONode t02_10_040 = getTableCell(tblt02_10, 4, 1);
                        if (t02_10_040 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第4列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_040, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第4列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }

                        TORSALIONode t02_10_050 = getTableCell(tblt02_10, 5, 1);
                        if (t02_10_050 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第5列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_050, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第5列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }
                  /*-------------------------------------------------------*/
                        TORSALIONode t02_10_010 = getTableCell(tblt02_10, 7, 1);
                        // Row 6 is skipped here; in the t02-5 layout it is the lunch cell, which
                        // is checked against a different fill further down.
                        if (t02_10_010 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第7列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_010, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第7列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }

                        TORSALIONode t02_10_080 = getTableCell(tblt02_10, 8, 1);
                        if (t02_10_080 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第8列第1欄儲存格", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t02_10_080, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第8列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }
                        TORSALIONode t02_10_090 = getTableCell(tblt02_10, 9, 1);
                        if (t02_10_090 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第9列第1欄儲存格", -35, ""));
                        }
                        else
                        { 
                            if (SearchNodeByAttrVal(t02_10_090, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第9列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }
                        TORSALIONode t02_10_1000 = getTableCell(tblt02_10, 10, 1);
                        if (t02_10_1000 == null)
                        {
                            retList.Add(new ResultInfo("所有時間的儲存格網底應為「藍色，輔色1，較淺80%」- 找不到第10列第1欄儲存格", -35, ""));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(t02_10_1000, "w:shd", "w:fill", "DBE5F1") == null)
                            {
                                retList.Add(new ResultInfo("表格第10列第1欄儲存格網底應為「藍色，輔色1，較淺80%」", -35, ""));
                            }
                        }
                        /*-------------------------------------------------------*/
                        ParaSourceData t02_10_0Para = SearchParagraph(tblt02_10, "點心時間", false);
                        // SearchParagraph looks inside the table for the text "點心時間"; a null
                        // ParaNode means it was not found.
                        if (t02_10_0Para.ParaNode == null)
                        {
                            retList.Add(new ResultInfo("找不到段落【點  心  時  間】", -35, "")); 
                        }
                        else
                        { 
                            // The fill belongs to the enclosing w:tc, so the search walks up from
                            // the paragraph to its cell. In the t02-5 layout this text appears in
                            // rows 3 and 8, but only the cell of the one paragraph returned is
                            // checked.
                            TORSALIONode cell = SearchParentNodeByName(t02_10_0Para.ParaNode, "w:tc");
                            if (SearchNodeByAttrVal(cell, "w:shd", "w:fill", "D6E3BC") == null)
                            {
                                retList.Add(new ResultInfo("「點心時間」及「午餐、午休」的儲存格填色應為「橄欖綠, 輔色3, 較淺60%」", -35, ""));
                            }
                        }
                        // The lunch cell is found the same way and must carry the same D6E3BC
                        // fill.
                        ParaSourceData t02_10_1Para = SearchParagraph(tblt02_10, "午餐、午休", false);
                        if (t02_10_1Para.ParaNode == null)
                        {
                            retList.Add(new ResultInfo("找不到段落【午餐、午休】", -35, ""));
                        }
                        else
                        {
                            TORSALIONode cell = SearchParentNodeByName(t02_10_1Para.ParaNode, "w:tc");
                            if (SearchNodeByAttrVal(cell, "w:shd", "w:fill", "D6E3BC") == null)
                            {
                                retList.Add(new ResultInfo("「點心時間」及「午餐、午休」的儲存格填色應為「橄欖綠, 輔色3, 較淺60%」", -35, ""));
                            }
                        }


                        break;
                    #endregion
                }
            }
            catch
            {
                // Any exception in any case lands here. Results added before the failure are kept,
                // and this generic entry is appended after them.
                retList.Add(new ResultInfo("結果錯誤*", -35, ""));
            }
            // Reached on every path, including after the catch, so the caller always receives the
            // list.
            return retList;
        }
        #endregion
    }
}
