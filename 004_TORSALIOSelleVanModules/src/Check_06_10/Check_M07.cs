/*
 * Grades a mail-merge label exercise by inspecting a parsed word-processing document tree and its
 * merge settings. Check lower-cases the question ID and hands both nodes to one private check, and
 * each check returns ResultInfo entries that carry a message and a negative score, where an empty
 * list means the item passed. Only m07c0101 and m07c0104 read the merge node, checking its data
 * source and its query, while the rest inspect the document body, mostly its first table. The
 * checks are static, share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// Stateless holder of the per-item checks, reached only through the static Check entry point.
    /// </summary>
    public class Check_M07
    {
        /// <summary>
        /// StartNode is the document root and MergeNode the merge-settings node; the matching check
        /// decides how either being null is handled.
        /// </summary>
        public static System.Collections.Generic.List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> BoxList = new List<ResultInfo>();
            // Matching is case-insensitive, so "M07C01-04" also selects m07c0104; an ID not listed
            // here falls to default and yields an empty list, which reads as no deduction.
            switch (StepDetailQuestionID.ToLower())
            {
                case "m07c01-01": BoxList = m07c0101(StartNode, MergeNode); break;
                case "m07c01-04": BoxList = m07c0104(StartNode, MergeNode); break;
                case "m07c01-05": BoxList = m07c0105(StartNode, MergeNode); break;
                case "m07c01-06": BoxList = m07c0106(StartNode, MergeNode); break;
                case "m07c01-07": BoxList = m07c0107(StartNode, MergeNode); break;
                case "m07c01-08": BoxList = m07c0108(StartNode, MergeNode); break;
                case "m07c01-09": BoxList = m07c0109(StartNode, MergeNode); break;
                case "m07c01-10": BoxList = m07c0110(StartNode, MergeNode); break;
                case "m07c01-11": BoxList = m07c0111(StartNode, MergeNode); break;
                case "m07c01-12": BoxList = m07c0112(StartNode, MergeNode); break;
                case "m07c01-13": BoxList = m07c0113(StartNode, MergeNode); break;
                case "m07c01-14": BoxList = m07c0114(StartNode, MergeNode); break;
                default: break;
            }
            return BoxList;
        }
        #region 分項檢查功能
        /// <summary>
        /// Verifies the merge data source file name and deducts 20 points once for any failure.
        /// </summary>
        private static List<ResultInfo> m07c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            // A null merge node, a missing w:query node and a missing w:val attribute all give the
            // same "data file not used" message.
            if (mergeMain == null)
            {
                BoxResultInfo.Add(new ResultInfo("未使用資料檔案「920307m.odt」", -20, ""));
                return BoxResultInfo;
            }
            TORSALIONode query = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (query == null)
            {
                BoxResultInfo.Add(new ResultInfo("未使用資料檔案「920307m.odt」", -20, ""));
                return BoxResultInfo;
            }
            TORSALIOAttribute attrVal = query.attributes.Find(query.ByAttrName("w:val"));
            if (attrVal == null)
            {
                BoxResultInfo.Add(new ResultInfo("未使用資料檔案「920307m.odt」", -20, ""));
                return BoxResultInfo;
            }
            // Takes the FROM clause of the stored query as a path, so FileInfo below can strip any
            // directory part.
            string sDate = TORSALIONodeHelper.getSQLPart(attrVal.value, "FROM");
            // For example, a FROM value of "C:\data\920307M.odt" gives the Name "920307M.odt".
            FileInfo dbName = new FileInfo(sDate);
            if (dbName.Name.ToUpper() != "920307m.odt")
            {
                // The name is upper-cased before this comparison, so the match is
                // case-insensitive: "920307m.odt" and "920307M.ODT" both pass, while any other
                // name is reported along with the actual name found.
                if (dbName.Name.ToUpper() != "920307M.ODT") BoxResultInfo.Add(new ResultInfo("應使用資料檔案「920307m.odt」，實際：" + dbName.Name, -20, ""));
            }
            return BoxResultInfo;
        }
        /// <summary>
        /// Checks that the merge query filters addresses to the 中山區 range and sorts by seat number,
        /// with a deduction of 20 points for each of those two parts that fails.
        /// </summary>
        private static List<ResultInfo> m07c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            if (mergeMain == null)
            {
                BoxResultInfo.Add(new ResultInfo("未取用「住址」是「基隆市中山區」的資料、並依「座號」遞增排序", -20, ""));
                return BoxResultInfo;
            }
            TORSALIONode query = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || query == null)
            {
                BoxResultInfo.Add(new ResultInfo("未取用「住址」是「基隆市中山區」的資料、並依「座號」遞增排序", -20, ""));
                return BoxResultInfo;
            }
            TORSALIOAttribute attrVal = query.attributes.Find(query.ByAttrName("w:val"));
            if (attrVal == null)
            {
                BoxResultInfo.Add(new ResultInfo("未取用「住址」是「基隆市中山區」的資料、並依「座號」遞增排序", -20, ""));
                return BoxResultInfo;
            }
            // Single quotes are stripped so that quoted and unquoted literals compare alike.
            string sSQL = TORSALIONodeHelper.getSQLPart(attrVal.value, "WHERE").Replace("'", "");
            // Six forms are accepted: both orders of the two range conditions, with "=" signs
            // removed, and with a trailing AND. For example, "((住址>=基隆市中山區)AND(住址<基隆市中正區))" fails
            // the first test but matches once "=" is removed.
            if (sSQL != "((住址>基隆市中山區)AND(住址<基隆市中正區))" && sSQL != "((住址<基隆市中正區)AND(住址>基隆市中山區))"
                && sSQL.Replace("=", "") != "((住址>基隆市中山區)AND(住址<基隆市中正區))" && sSQL.Replace("=", "") != "((住址<基隆市中正區)AND(住址>基隆市中山區))"
                && sSQL.Replace("=", "") != "((住址>基隆市中山區)AND(住址<基隆市中正區)AND)" && sSQL.Replace("=", "") != "((住址<基隆市中正區)AND(住址>基隆市中山區)AND)")
            {
                // If the query text does not match, the document body is used as evidence instead;
                // with no body to examine the filter counts as missing.
                if (rootNode == null)
                    BoxResultInfo.Add(new ResultInfo("「住址」應是「基隆市中山區」的資料，實際：未篩選", -20, ""));
                else
                {
                    // Scans paragraphs in document order; the first paragraph that holds an
                    // address outside the district adds the single deduction and stops the scan.
                    List<TORSALIONode> paras = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    bool haveValue = false;
                    for (int i = 0; i < paras.Count; i++)
                    {
                        string paraText = TORSALIONodeHelper.getNodeText(paras[i]);
                        // These fragments mark addresses that a correct filter would have
                        // excluded, and finding any one of them proves the merge was not filtered.
                        if (paraText.Contains("新北市") || paraText.Contains("基隆市中正區") || paraText.Contains("基隆市仁二路") || paraText.Contains("基隆市仁五路") || paraText.Contains("基隆市仁愛區") || paraText.Contains("安樂區") || paraText.Contains("信二路") || paraText.Contains("信義區") || paraText.Contains("新西街"))
                        {
                            haveValue = true;
                            BoxResultInfo.Add(new ResultInfo("「住址」應是「基隆市中山區」的資料，實際：未篩選", -20, ""));
                            break;
                        }
                        else if (paraText.Contains("基隆市中山區"))
                        {
                            // When no excluded address is found, this is set only when some paragraph
                            // holds 基隆市中山區, so a document with no matching address is
                            // also penalised.
                            haveValue = true;
                        }
                    }
                    // Reached only when no excluded address appeared and no paragraph held 基隆市中山區,
                    // so at most one filter deduction is ever added.
                    if (!haveValue)
                    {
                        BoxResultInfo.Add(new ResultInfo("「住址」應是「基隆市中山區」的資料，實際：未篩選", -20, ""));
                    }
                }
            }
            // The ORDER BY clause has to be exactly "座號"; any other text, including an explicit
            // sort direction, fails and is described through getSQLOrderMsg.
            string sOrder = TORSALIONodeHelper.getSQLPart(attrVal.value, "ORDER BY");
            if (sOrder != "座號")
            {
                string ordermsg = TORSALIONodeHelper.getSQLOrderMsg(sOrder);
                BoxResultInfo.Add(new ResultInfo("「座號」應依遞增排序，實際：" + ordermsg, -20, ""));
            }
            return BoxResultInfo;
        }
        /// <summary>
        /// Checks the page setup by counting section properties that declare a page size.
        /// </summary>
        private static List<ResultInfo> m07c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            // Collects every w:sectPr under the root; a section without w:pgSz does not count.
            List<TORSALIONode> achList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:sectPr");
            int times = 0;
            for (int i = 0; i < achList.Count; i++)
            {
                TORSALIONode pgszNode = TORSALIONodeHelper.SearchNodeByName(achList[i], "w:pgSz");
                if (pgszNode != null) times++;
            }
            // Fewer than two sized sections deducts 10 points. For example, one w:sectPr with
            // w:pgSz gives times = 1, which fails.
            if (times < 2)
            {
                BoxResultInfo.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -10, ""));
                return BoxResultInfo;
            }

            return BoxResultInfo;
        }
        /// <summary>
        /// Checks row heights and column widths of the first table; each helper result is appended,
        /// so several mismatches can each cost 10 points.
        /// </summary>
        private static List<ResultInfo> m07c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            // Only the first w:tbl found under the root is examined, here and in the other table
            // checks; with no table a single "table not found" result replaces all cell checks.
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }

            // Rows 1 and 2 and cells 1 to 3 of row 1 are checked against the spec strings, which
            // are passed unchanged to the helpers.
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableRow(tb, 1, -10, new string[] { "height=1701,20" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableRow(tb, 2, -10, new string[] { "height=283,20" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableCell(tb, 1, 1, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableCell(tb, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableCell(tb, 1, 3, -10, new string[] { "width=4536,20" }));

            return BoxResultInfo;
        }
        /// <summary>
        /// Delegates the whole table-shape check to checkTableRowCol with the arguments 8 and 2 and
        /// keeps whatever it reports.
        /// </summary>
        private static List<ResultInfo> m07c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }

            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkTableRowCol(tb, 8, 2));

            return BoxResultInfo;
        }
        /// <summary>
        /// Checks the Latin and East Asian fonts of every cell, adding a 10-point deduction for
        /// each font that fails in each cell.
        /// </summary>
        private static List<ResultInfo> m07c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }
            List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(tb, "w:tr");
            // Row and cell indexes are 1-based to suit getTableCell, so rows[i - 1] is the
            // matching w:tr.
            for (int i = 1; i <= rows.Count; i++)
            {

                // The cell count comes from the row's own w:tc nodes, so rows with different cell
                // counts are each walked fully.
                List<TORSALIONode> cells = TORSALIONodeHelper.SearchNodesByName(rows[i - 1], "w:tc");
                for (int j = 1; j <= cells.Count; j++)
                {
                    TORSALIONode cell = TORSALIONodeHelper.getTableCell(tb, i, j);
                    // A missing cell ends only the current row; the outer loop goes on with the
                    // next row.
                    if (cell == null) break;
                    // Also passes 12 to checkCellFont along with the font name.
                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:ascii", "Arial", 12))
                    {
                        // Unlike most results here, this one carries a table location from
                        // getTableNum, so the message can point at the cell it names.
                        ResultInfo tt = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tb, i, j)));
                        BoxResultInfo.Add(tt);
                    }
                    // Both Chinese font names are passed together in one "&"-joined string, and
                    // checkCellFont decides how that string is matched.
                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo tt = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tb, i, j)));
                        BoxResultInfo.Add(tt);
                    }
                }

            }

            return BoxResultInfo;
        }
        /// <summary>
        /// Checks the field labels of the label cells, one call per label cell.
        /// </summary>
        private static List<ResultInfo> m07c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }
            // The loop variable is passed as the first index to checkParagraphOfCell, together
            // with the second index j.
            for (int colName = 1; colName <= 13; colName++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    // Only odd pairs are checked, which gives positions 1, 3, …, 13 combined with
                    // 1 and 3: fourteen cells in total, each expected to hold the three labels and
                    // then an empty paragraph.
                    if (colName % 2 != 0 && j % 2 != 0)
                    {
                        TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkParagraphOfCell(tb, colName, j, -10, new string[] { "座號", "學生姓名", "家長姓名", "" }));
                    }
                }
            }

            return BoxResultInfo;
        }
        /// <summary>
        /// Walks the same fourteen odd positions as m07c0109, but the expected paragraph text is a
        /// full-width colon for each of the three fields, followed by an empty paragraph.
        /// </summary>
        private static List<ResultInfo> m07c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }

            for (int colName = 1; colName <= 13; colName++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    if (colName % 2 != 0 && j % 2 != 0)
                    {
                        TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkParagraphOfCell(tb, colName, j, -10, new string[] { "：", "：", "：", "" }));
                    }
                }
            }

            return BoxResultInfo;
        }
        /// <summary>
        /// Requires every table row after the first thirteen to hold no text, so that labels
        /// without data have had their field names and colons deleted.
        /// </summary>
        private static List<ResultInfo> m07c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }

            List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(tb, "w:tr");
            // Index i is zero-based, so i = 13 is the fourteenth row; a table of 13 rows or fewer
            // passes without any check.
            for (int i = 13; i < rows.Count; i++)
            {
                if (TORSALIONodeHelper.getNodeText(rows[i]) != "")
                {
                    // The message reports the 1-based row number, so i = 13 is shown as row 14,
                    // and each non-empty row costs 10 points.
                    BoxResultInfo.Add(new ResultInfo("表格第【" + (i + 1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, ""));
                }
            }

            return BoxResultInfo;
        }
        /// <summary>
        /// Checks the merged label contents and their formatting at twelve fixed positions,
        /// expecting an underlined name and an italic address in each one.
        /// </summary>
        private static List<ResultInfo> m07c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            TORSALIONode tb = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tb == null)
            {
                BoxResultInfo.Add(new ResultInfo("找不到表格", -10, ""));
                return BoxResultInfo;
            }

            // Each spec pairs a formatting property with the exact text expected, and
            // checkMergeCellParagraph compares the cell at the given position against it.
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 1, 1, new string[] { "underline=周大同", "italic=基隆市中山區範例一路1號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 1, 3, new string[] { "underline=吳小華", "italic=基隆市中山區範例二路2號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 3, 1, new string[] { "underline=許志明", "italic=基隆市中山區範例三路3號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 3, 3, new string[] { "underline=黃佳玲", "italic=基隆市中山區範例四路4號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 5, 1, new string[] { "underline=楊建國", "italic=基隆市中山區範例五路5號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 5, 3, new string[] { "underline=李雅婷", "italic=基隆市中山區範例六路6號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 7, 1, new string[] { "underline=劉家豪", "italic=基隆市中山區範例七路7號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 7, 3, new string[] { "underline=鄭怡君", "italic=基隆市中山區範例八路8號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 9, 1, new string[] { "underline=曾俊傑", "italic=基隆市中山區範例九路9號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 9, 3, new string[] { "underline=何佩珊", "italic=基隆市中山區範例十路10號" }));
            // The first index steps 1, 3, 5, 7, 9 and then jumps to 13, with the second index 1 or
            // 3 at each, which makes twelve positions.
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 13, 1, new string[] { "underline=高文彬", "italic=基隆市中山區範例街11號" }));
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeCellParagraph(tb, 13, 3, new string[] { "underline=羅惠如", "italic=基隆市中山區範例巷12號" }));

            return BoxResultInfo;
        }
        /// <summary>
        /// Checks header and footer alignment only through checkMergeHeaderFooter, without using
        /// either node argument.
        /// </summary>
        private static List<ResultInfo> m07c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            // The helper receives no document node, only the expected alignment "center", and
            // every result it returns is kept.
            TORSALIONodeHelper.mergeResultList(BoxResultInfo, TORSALIONodeHelper.checkMergeHeaderFooter("center"));

            return BoxResultInfo;
        }
        private static List<ResultInfo> m07c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> BoxResultInfo = new List<ResultInfo>();
            return BoxResultInfo;
        }
        #endregion
    }
}
