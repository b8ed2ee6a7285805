/*
 * Scores one group of document checks: Check lower-cases a step ID and sends it to the matching
 * private method, which inspects either the document tree (StartNode) or the merge settings tree
 * (MergeNode). Each method returns its own list of ResultInfo entries, each holding a message and
 * a negative score, and an empty list means the step passed. The methods share no state and can be
 * called in any order. The first w:tbl found is the only table the table checks read, and most
 * lookups and comparisons go through TORSALIONodeHelper.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    public class Check_M09
    {
        /// <summary>
        /// The ID is lower-cased first, so "M09C01-01" and "m09c01-01" select the same check. Any
        /// ID not listed, including m09c01-02 and m09c01-03, reaches default and returns the empty
        /// list. A null ID throws at ToLower. StartNode arrives in each check as rootNode, and
        /// MergeNode as mergeMain.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // This starts as an empty list rather than null, so callers can always iterate the
            // result, even for unknown IDs.
            List<ResultInfo> infos = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m09c01-01":
                    infos = M09C0101(StartNode, MergeNode);
                    break;
                case "m09c01-04":
                    infos = M09C0104(StartNode, MergeNode);
                    break;
                case "m09c01-05":
                    infos = M09C0105(StartNode, MergeNode);
                    break;
                case "m09c01-06":
                    infos = M09C0106(StartNode, MergeNode);
                    break;
                case "m09c01-07":
                    infos = M09C0107(StartNode, MergeNode);
                    break;
                case "m09c01-08":
                    infos = M09C0108(StartNode, MergeNode);
                    break;
                case "m09c01-09":
                    infos = M09C0109(StartNode, MergeNode);
                    break;
                case "m09c01-10":
                    infos = M09C0110(StartNode, MergeNode);
                    break;
                case "m09c01-11":
                    infos = M09C0111(StartNode, MergeNode);
                    break;
                case "m09c01-12":
                    infos = M09C0112(StartNode, MergeNode);
                    break;
                case "m09c01-13":
                    infos = M09C0113(StartNode, MergeNode);
                    break;
                case "m09c01-14":
                    infos = M09C0114(StartNode, MergeNode);
                    break;
                default:
                    break;
            }
            return infos;
        }

        /// <summary>
        /// 郵遞區號查詢與地址表
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // Without a merge node no data source can be read, so the check records one -20 entry
            // and stops.
            if (mergeMain == null)
            {
                infos.Add(new ResultInfo("未使用資料檔案「920309m.odt」", -20));
                return infos;
            }

            // Only the first w:query node under the merge node is used. Its w:val attribute holds
            // the query text whose parts are pulled out below.
            var nodeQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || nodeQuery == null)
            {
                infos.Add(new ResultInfo("未使用資料檔案「920309m.odt」", -20));
            }
            else
            {
                var attrValue = nodeQuery.attributes.Find(nodeQuery.ByAttrName("w:val"));
                if (attrValue == null)
                {
                    infos.Add(new ResultInfo("未使用資料檔案「920309m.odt」", -20));
                }
                else
                {
                    // The FROM part of the query is treated as a file path, and FileInfo.Name
                    // keeps only the last segment. For example, a FROM part of C:\data\920309M.odt
                    // gives the name 920309M.odt. FileInfo throws an ArgumentException if the
                    // extracted text is empty or contains invalid path characters.
                    string odtTableName = TORSALIONodeHelper.getSQLPart(attrValue.value, "FROM");
                    FileInfo odtFile = new FileInfo(odtTableName);
                    if (odtFile.Name.ToUpper() != "920309m.odt")
                    {
                        // Both sides of this comparison are upper-case, so the file name passes in
                        // any letter case. Otherwise the entry reports the actual name it found.
                        if (odtFile.Name.ToUpper() != "920309M.ODT")
                            infos.Add(new ResultInfo("應使用資料檔案「920309m.odt」，實際：" + odtFile.Name, -20));
                    }
                }
            }
            return infos;
        }

        /// <summary>
        /// 打標籤
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // This check reads the same query as M09C0101 but compares its filter and its sort
            // order. A missing merge node gives a single -20 entry.
            if (mergeMain == null)
            {
                infos.Add(new ResultInfo("未取用「郵遞區號」大於等於「334」的資料、並依「客戶寶號」遞減排序", -20));
                return infos;
            }

            var nodeQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || nodeQuery == null)
            {
                infos.Add(new ResultInfo("未取用「郵遞區號」大於等於「334」的資料、並依「客戶寶號」遞減排序", -20));
            }
            else
            {
                var attrValue = nodeQuery.attributes.Find(nodeQuery.ByAttrName("w:val"));
                if (attrValue == null)
                {
                    infos.Add(new ResultInfo("未取用「郵遞區號」大於等於「334」的資料、並依「客戶寶號」遞減排序", -20));
                }
                else
                {
                    // Quotes are stripped so that a filter written as '334' compares the same as
                    // 334.
                    var SQLWhere = TORSALIONodeHelper.getSQLPart(attrValue.value, "WHERE").Replace("'","");
                    // After every "AND" is removed, the filter must equal the expected text
                    // exactly. For example, ((郵遞區號>=334)) passes, but a different value or an
                    // extra condition fails. getSQLMsg then turns the actual filter into readable
                    // text for the message.
                    if (SQLWhere.Replace("AND","") != "((郵遞區號>=334))")
                    {
                        string msg = TORSALIONodeHelper.getSQLMsg(SQLWhere);
                        infos.Add(new ResultInfo("「郵遞區號」大於等於「334」的資料，實際：" + msg, -20));
                    }
                    // The sort check runs whether or not the filter check failed. A query wrong in
                    // both places therefore yields two -20 entries, -40 in total. The ORDER BY
                    // text must be the field name followed directly by DESC.
                    var SQLOrder = TORSALIONodeHelper.getSQLPart(attrValue.value, "ORDER BY");
                    if (SQLOrder != "客戶寶號DESC")
                    {
                        string msg = TORSALIONodeHelper.getSQLOrderMsg(SQLOrder);
                        infos.Add(new ResultInfo("「客戶寶號」應依遞減排序，實際：" + msg, -20));
                    }
                }
            }
            return infos;
        }

        /// <summary>
        /// 標籤之頁面（兩頁）
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // This counts the w:sectPr nodes that contain a w:pgSz child. For example, one section
            // with a page size gives 1, which is below 2 and produces one -10 entry. The values
            // inside w:pgSz are not read here.
            var nodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:sectPr");
            int sectpr = 0;
            for (var p = 0; p < nodes.Count; p++)
            {
                var nodePgSz = TORSALIONodeHelper.SearchNodeByName(nodes[p], "w:pgSz");
                if (nodePgSz != null)
                {
                    sectpr++;
                }
            }
            if (sectpr < 2)
            {
                infos.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -10));
                return infos;
            }
            return infos;
        }

        /// <summary>
        /// 表格編排（一）
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // Every table check below uses only the first w:tbl in the document. A document
            // without a table gets a single -10 "table not found" entry.
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }
            // Each helper call returns its own list, which mergeResultList appends to infos. The
            // checks are independent, so rows 1 and 2 and the three cells of row 1 can each add a
            // separate deduction. Each spec string pairs an attribute name with the values the
            // helper compares against.
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableRow(tbl, 1, -10, "height=1531,20"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableRow(tbl, 2, -10, "height=283,20"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -10, "width=4536,20"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, 1, 2, -10, "width=283,20"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, 1, 3, -10, "width=4536,20"));

            return infos;
        }

        /// <summary>
        /// 表格編排（二）
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }

            // The table shape is checked against the counts 7 and 2 by the helper. Its results are
            // merged in the same way.
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableRowCol(tbl, 7, 2));
            return infos;
        }

        /// <summary>
        /// 表格編排（三）
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }
            // Rows are counted from the w:tr nodes and cells from each row's own w:tc nodes, so
            // rows with different cell counts are all covered. Indices are 1-based, which is why
            // rows[row - 1] is used. A null cell ends only the current row, not the whole scan.
            var rows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");
            for (int row = 1; row <= rows.Count; row++)
            {
                var cells = TORSALIONodeHelper.SearchNodesByName(rows[row - 1], "w:tc");
                for (int col = 1; col <= cells.Count; col++)
                {
                    var cell = TORSALIONodeHelper.getTableCell(tbl, row, col);
                    if (cell == null)
                        break;

                    // The Latin font check and the East Asian font check are separate, so one cell
                    // can produce two -10 entries. The East Asian check passes two acceptable font
                    // names joined by "&", and the message says that either one is accepted.
                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:ascii", "Arial", 12))
                    {
                        // The cell is fetched again with the same row and column, so getTableNum
                        // can attach position information to the entry.
                        var tr = new ResultInfo("儲存格第" + row.ToString() + "列第" + col.ToString() + "欄英文字體應為Arial", -10,
                            TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl, row, col)));
                        infos.Add(tr);
                    }

                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        var tr = new ResultInfo("儲存格第" + row.ToString() + "列第" + col.ToString() + "欄中文字體應為新細明體或細明體", -10,
                            TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl, row, col)));
                        infos.Add(tr);
                    }
                }
                
            }
            return infos;
        }
        
        /// <summary>
        /// 聯絡人
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }

            // The odd-row and odd-column filter selects (1,1), (1,3), (3,1), and so on up to
            // (11,3), plus (13,1). Cell (13,3) is excluded by the last condition. That gives 7 odd
            // rows times 2 odd columns, minus 1, which is 13 cells, each required to contain the
            // field label.
            for (int p = 1; p <= 13; p++)
            {
                for (int q = 1; q <= 3; q++)
                {
                    if (p % 2 != 0 && q % 2 != 0 && !(p >= 13 && q == 3))
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkParagraphOfCell(tbl, p, q, -10, "聯絡人", "", "", ""));
                }
            }

            // Unlike the label check, this loop reads every w:tc in the whole document, not just
            // the first table. It keeps a result only when its TotalScores is nonzero, so passing
            // cells add nothing.
            var cells = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tc");
            for (int p = 0; p < cells.Count; p++)
            {
                ResultInfo tr = TORSALIONodeHelper.checkParagraphDistance(cells[p], 340, 0);
                if (tr.TotalScores != 0)
                    infos.Add(tr);
            }
            return infos;
        }

        /// <summary>
        /// 冒號
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }

            // These are the same 13 cells as in M09C0109, and here each must contain a full-width
            // colon "：". The half-width ":" is a different character, so it does not count.
            for (int p = 1; p <= 13; p++)
            {
                for (int q = 1; q <= 3; q++)
                {
                    if (p % 2 != 0 && q % 2 != 0 && !(p >= 13 && q == 3))
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkParagraphOfCell(tbl, p, q, -10, "：", "", "", ""));
                }
            }
            return infos;
        }

        /// <summary>
        /// 最後一排標籤
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }
            // Row indices here are 0-based, so starting at 12 checks the thirteenth row and every
            // row after it. The message adds 1 to show the row number as users see it. For
            // example, in a 13-row table only index 12 is examined, and it is reported as row 13.
            var rows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");
            for (int row = 12; row < rows.Count; row++)
            {
                var cells = TORSALIONodeHelper.SearchNodesByName(rows[row], "w:tc");
                for (int col = 0; col < cells.Count; col++)
                {
                    // The first cell of each of these rows is skipped. Every other cell that has
                    // any text adds its own -10 entry, so one row can produce several entries with
                    // the same message.
                    if (col > 0)
                    {
                        if (TORSALIONodeHelper.getNodeText(cells[col]) != "")
                        {
                            infos.Add(new ResultInfo("表格第【" + (row+1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除",-10));
                        }
                    }
                }
            }
            return infos;
        }

        /// <summary>
        /// 落款
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            var tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tbl == null)
            {
                infos.Add(new ResultInfo("找不到表格", -10));
                return infos;
            }
            // The same 13 label cells are checked, from (1,1) through (13,1). Each call pairs an
            // underlined text with an italic text expected in that cell's paragraphs. Each
            // argument has the form "format=text", and each call's results are merged separately.
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,1,1, "underline=鐶琪塑膠股份有限公司", "italic=王大同"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,1,3, "underline=豐興鋼鐵(股)公司", "italic=李明哲"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,3,1, "underline=溪泉電器工廠股份有限公司", "italic=趙志遠"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,3,3, "underline=喬福機械工業股份有限公司", "italic=錢家和"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,5,1, "underline=洽興金屬工業股份有限公司", "italic=孫立德"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,5,3, "underline=長生營造股份有限公司", "italic=何美玲"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,7,1, "underline=永輝興電機工業股份有限公司", "italic=馬守中"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,7,3, "underline=台灣勝家實業股份有限公司", "italic=許安平"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,9,1, "underline=台灣釜屋電機股份有限公司", "italic=鄭宏光"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,9,3, "underline=台灣航空電子股份有限公司", "italic=謝冠宇"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,11,1, "underline=太平洋汽門工業股份有限公司", "italic=韓雅婷"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,11,3, "underline=中衛聯合開發公司", "italic=蘇怡君"));
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeCellParagraph(tbl,13,1, "underline=中友開發建設股份有限公司", "italic=曹永康"));

            return infos;
        }

        /// <summary>
        /// 頁首與頁尾
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            // No node from this document is passed in. The helper receives only the alignment
            // value "center", and its results are merged unchanged.
            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkMergeHeaderFooter("center"));
            return infos;
        }

        //判斷題，未判斷
        /// <summary>
        /// 標籤檔另行備份 (電子檔名稱：標籤檔-郵遞區號與地址表)
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        static List<ResultInfo> M09C0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            return infos;
        }
    }
}
