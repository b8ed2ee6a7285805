/*
 * Grades a mail-merge word-processing document against fixed rules. Check lowercases a step id and
 * hands the document root and the merge settings node to the matching private check. Each check
 * returns a list of ResultInfo entries, one per fault. Each entry holds a message, a negative
 * value (-20 or -10 here) and a string that is empty except in the font check. An empty list means
 * the step passed. The checks share no state and only read the node tree through
 * TORSALIONodeHelper, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds only static members, so callers use Check directly and no instance is ever created.
    /// </summary>
    public class Check_M11
    {
        /// <summary>
        /// The id is lowercased before matching, so "M11C01-01" and "m11c01-01" reach the same
        /// check. Ids with no case, such as "m11c01-02", fall to default and return the empty list
        /// created here. A null id throws from ToLower before any check runs.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> msg = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m11c01-01": msg = m11c0101(StartNode, MergeNode); break;
                case "m11c01-04": msg = m11c0104(StartNode, MergeNode); break;
                case "m11c01-05": msg = m11c0105(StartNode, MergeNode); break;
                case "m11c01-06": msg = m11c0106(StartNode, MergeNode); break;
                case "m11c01-07": msg = m11c0107(StartNode, MergeNode); break;
                case "m11c01-08": msg = m11c0108(StartNode, MergeNode); break;
                case "m11c01-09": msg = m11c0109(StartNode, MergeNode); break;
                case "m11c01-10": msg = m11c0110(StartNode, MergeNode); break;
                case "m11c01-11": msg = m11c0111(StartNode, MergeNode); break;
                case "m11c01-12": msg = m11c0112(StartNode, MergeNode); break;
                case "m11c01-13": msg = m11c0113(StartNode, MergeNode); break;
                case "m11c01-14": msg = m11c0114(StartNode, MergeNode); break;
                default: break;
            }
            return msg;
        }
        /// <summary>
        /// Reads the data source file from the merge query. If the merge node, its w:query child or
        /// that child's w:val attribute is absent, it adds the single "not used" fault.
        /// </summary>
        static List<ResultInfo> m11c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            // Without merge settings there is nothing to inspect, so this returns at once instead
            // of letting the helper search a null node.
            if (mergeMain == null)
            {
                ans.Add(new ResultInfo("未使用資料檔案「920311m.odt」", -20,""));
                return ans;
            }
            TORSALIONode queryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || queryNode == null)
            {
                ans.Add(new ResultInfo("未使用資料檔案「920311m.odt」", -20, ""));
            }
            else
            {
                TORSALIOAttribute attr = queryNode.attributes.Find(queryNode.ByAttrName("w:val"));
                if (attr == null)
                {
                    ans.Add(new ResultInfo("未使用資料檔案「920311m.odt」", -20, ""));
                }
                else
                {
                    // getSQLPart pulls the text after FROM out of the query string stored in
                    // w:val.
                    string FromPart = TORSALIONodeHelper.getSQLPart(attr.value,"FROM");
                    // FileInfo is used only for its Name, which drops any directory part of the
                    // source path.
                    FileInfo fi = new FileInfo(FromPart);
                    if (fi.Name.ToUpper() != "920311m.odt")
                    {
                        // Because the name is uppercased first, this comparison ignores case. For
                        // example, "C:\data\920311m.odt" gives Name "920311m.odt", then
                        // "920311M.ODT", which matches and adds no fault.
                        if (fi.Name.ToUpper() != "920311M.ODT")
                            ans.Add(new ResultInfo("應使用資料檔案「920311m.odt」，實際：" + fi.Name,   -20, ""));
                    }
                }
            }
            return ans;
        }
        /// <summary>
        /// Checks two parts of the merge query separately, the filter (WHERE) and the sort (ORDER
        /// BY). One call can therefore report up to two faults.
        /// </summary>
        static List<ResultInfo> m11c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            if (mergeMain == null)
            {
                ans.Add(new ResultInfo("未取用「產品名稱」不屬於「SuperVGA」的資料、並依「產品名稱」遞增排序", -20, ""));
                return ans;
            }
            TORSALIONode queryNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || queryNode == null)
            {
                ans.Add(new ResultInfo("未取用「產品名稱」不屬於「SuperVGA」的資料、並依「產品名稱」遞增排序", -20, ""));
            }
            else
            {
                TORSALIOAttribute attr = queryNode.attributes.Find(queryNode.ByAttrName("w:val"));
                if (attr == null)
                {
                    ans.Add(new ResultInfo("未取用「產品名稱」不屬於「SuperVGA」的資料、並依「產品名稱」遞增排序", -20, ""));
                }
                else
                {
                    {
                        // Single quotes are stripped so that a quoted literal compares equal. For
                        // example, ((產品名稱<>'SuperVGA')) becomes ((產品名稱<>SuperVGA)).
                        string WherePart = TORSALIONodeHelper.getSQLPart(attr.value, "WHERE").Replace("'", "");                        

                        // Every "AND" is removed before an exact string match, so any other
                        // spacing, bracketing or extra condition fails here. That case falls
                        // through to the content check below rather than being a fault by itself.
                        if(WherePart.Replace("AND","") != "((產品名稱<>SuperVGA))"){
                            // With no document root, the merged output cannot be inspected, so a
                            // non-matching filter counts as a fault outright.
                            if (rootNode == null)
                            {
                                ans.Add(new ResultInfo("「產品名稱」應不屬於「SuperVGA」的資料", -20,""));
                            }
                            else
                            {
                                // Every w:p paragraph under the root is scanned as plain text.
                                // This checks the merged result rather than the query text.
                                List<TORSALIONode> cells = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                                bool found486 = false;
                                bool found586 = false;
                                bool foundPCI = false;
                                bool foundSCSIcard = false;
                                bool foundSuperVGA = false;
                                for (int i = 0; i < cells.Count; i++)
                                {
                                    string nodetext = TORSALIONodeHelper.getNodeText(cells[i]);
                                    if (nodetext.Contains("SuperVGA"))
                                    {
                                        ans.Add(new ResultInfo("「產品名稱」應不屬於「SuperVGA」的資料", -20,""));
                                        // Stops at the first excluded product found, so that case
                                        // adds this fault once and skips the check after the
                                        // loop.
                                        foundSuperVGA = true;
                                        break;
                                    }
                                    if (nodetext.Contains("486")) found486 = true;
                                    if (nodetext.Contains("586")) found586 = true;
                                    if (nodetext.Contains("PCI")) foundPCI = true;
                                    if (nodetext.Contains("SCSIcard")) foundSCSIcard = true;
                                }
                                // If no excluded product appeared, all four remaining product
                                // names must each occur in some paragraph. For example, text
                                // holding 486, 586 and PCI but never SCSIcard adds the fault once.
                                if (!foundSuperVGA && (found486 && found586 && foundPCI && foundSCSIcard) == false)
                                {
                                    ans.Add(new ResultInfo("「產品名稱」應不屬於「SuperVGA」的資料", -20,""));
                                }
                            }
                        }

                        // The sort must be exactly "產品名稱" with nothing after it. Any other ORDER
                        // BY text, including an empty one, is described by getSQLOrderMsg in the
                        // message.
                        string OrderPart = TORSALIONodeHelper.getSQLPart(attr.value, "ORDER BY");
                        if (OrderPart != "產品名稱")
                        {
                            string msg = TORSALIONodeHelper.getSQLOrderMsg(OrderPart);
                            ans.Add(new ResultInfo("「產品名稱」應依遞增排序，實際：" + msg, -20,""));
                        }
                    }
                }
            }
            return ans;
        }
        /// <summary>
        /// Passes when any w:pgSz node under the root has w:orient set to "landscape". Only that
        /// attribute is tested; the page dimensions are not read.
        /// </summary>
        static List<ResultInfo> m11c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode pgSzNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");
            if (pgSzNode == null)
            {
                ans.Add(new ResultInfo("標籤頁面大小使用「A4橫向尺寸報表紙」列印", -10,""));
                return ans;
            }
            return ans;
        }
        /// <summary>
        /// Checks the first table found under the root, if any. Row and cell positions are passed
        /// to the helpers as 1-based indices.
        /// </summary>
        static List<ResultInfo> m11c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            // Each helper returns its own fault list, and mergeResultList appends it to ans. The
            // faults therefore appear in the order of these calls: two row heights, then the
            // widths of the five cells of row 1.
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableRow(TableNode, 1, -10, new string[] { "height=1701,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableRow(TableNode, 2, -10, new string[] { "height=283,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableCell(TableNode, 1, 1, -10, new string[] { "width=4253,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableCell(TableNode, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableCell(TableNode, 1, 3, -10, new string[] { "width=4253,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableCell(TableNode, 1, 4, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableCell(TableNode, 1, 5, -10, new string[] { "width=4253,20" }));
           

            return ans;
        }
        /// <summary>
        /// Delegates the table-shape check to checkTableRowCol with the counts 5 and 3. Any faults
        /// it returns are copied into the list.
        /// </summary>
        static List<ResultInfo> m11c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkTableRowCol(TableNode, 5, 3));
            return ans;
        }
        /// <summary>
        /// Checks the fonts in every cell of the first table. The outer loop walks w:tr nodes and
        /// the inner loop walks each row's own w:tc count, so rows with different cell counts are
        /// each covered fully.
        /// </summary>
        static List<ResultInfo> m11c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(TableNode, "w:tr");
            for (int i = 1; i <= rows.Count; i++)
            {
                List<TORSALIONode> cols = TORSALIONodeHelper.SearchNodesByName(rows[i - 1], "w:tc");
                for (int j = 1; j <= cols.Count; j++)
                {
                    // Cells are fetched again by 1-based position through getTableCell. If it
                    // returns null, the rest of that row is skipped, but later rows are still
                    // checked.
                    TORSALIONode nodeCell = TORSALIONodeHelper.getTableCell(TableNode, i, j);
                    if (nodeCell == null)
                    {
                        break;
                    }
                    // Each cell gets two independent tests, the w:ascii font and the w:eastAsia
                    // font, both with 12 passed as the third argument. A single cell can add two
                    // faults. The third ResultInfo argument is taken from getTableNum for that
                    // cell.
                    if (TORSALIONodeHelper.checkCellFont(nodeCell, "w:ascii", "Arial", 12) == false)
                    {
                        ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(TableNode, i, j)));
                        ans.Add(temp);
                    }
                    // "細明體&新細明體" is passed as one string; the fault message treats either font as
                    // acceptable.
                    if (TORSALIONodeHelper.checkCellFont(nodeCell, "w:eastAsia", "細明體&新細明體", 12) == false)
                    {
                        ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(TableNode, i, j)));
                        ans.Add(temp);
                    }
                }
            }
            return ans;
        }
        /// <summary>
        /// Visits rows 1, 3, 5, 7, 9 and columns 1, 3, 5, leaving out row 9 column 5. That is 5×3−1
        /// = 14 cells, the same cells m11c0112 lists one by one.
        /// </summary>
        static List<ResultInfo> m11c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            for (int i = 1; i <= 9; i += 2)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (i % 2 == 0 || j % 2 == 0 || (i == 9 && j == 5))
                    {
                        continue;
                    }
                    // Each visited cell is compared against the same four expected paragraphs, the
                    // second of which is empty. Faults from every cell are appended in
                    // row-then-column order.
                    TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkParagraphOfCell(TableNode, i, j, -10, new string[] { "產品代號", "", "庫存量", "安全存量" }));
                    
                }
            }
            return ans;
        }
        /// <summary>
        /// Walks the same 14 cells as m11c0109. The expected array places a full-width colon "：" at
        /// the positions that m11c0109 expects to hold field names.
        /// </summary>
        static List<ResultInfo> m11c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            for (int i = 1; i <= 9; i += 2)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if (i % 2 == 0 || j % 2 == 0 || (i == 9 && j == 5))
                    {
                        continue;
                    }
                    TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkParagraphOfCell(TableNode, i, j, -10, new string[] { "：", "", "：", "：" }));
                   
                }
            }
            return ans;
        }
        /// <summary>
        /// Requires the unused label slots at the end of the table to be blank.
        /// </summary>
        static List<ResultInfo> m11c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(TableNode, "w:tr");
            // Indices are 0-based here, so i = 8 starts at the ninth row. Tables with nine or
            // fewer rows skip the loop and pass.
            for (int i = 8; i < rows.Count; i++)
            {
                List<TORSALIONode> col = TORSALIONodeHelper.SearchNodesByName(rows[i], "w:tc");

                for (int j = 0; j < col.Count; j++)
                {
                    // Only cells from the fifth onward (index 4 and up) must be empty. A non-empty
                    // one reports the row as i + 1. For example, text in the fifth cell of row
                    // index 8 gives "第【9】列". Several non-empty cells in one row add one fault
                    // each.
                    if (j > 3)
                    {
                        if (TORSALIONodeHelper.getNodeText(col[j]) != "")
                        {
                            ans.Add(new ResultInfo("表格第【" + (i + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10,""));
                        }
                    }

                }
            }
            return ans;
        }
        /// <summary>
        /// Calls checkMergeCellParagraph on the same 14 cells as m11c0109, each with its own
        /// "underline=" and "italic=" pair. The results are concatenated in call order, and a
        /// missing table adds a single fault instead.
        /// </summary>
        static List<ResultInfo> m11c0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (TableNode == null)
            {
                ans.Add(new ResultInfo("找不到表格", -10,""));
                return ans;
            }
            
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 1, 1, new string[] { "underline=1200", "italic=1522" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 1, 3, new string[] { "underline=1050", "italic=15566" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 1, 5, new string[] { "underline=1000", "italic=2000" }));
            
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 3, 1, new string[] { "underline=1500", "italic=2556" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 3, 3, new string[] { "underline=1300", "italic=3251" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 3, 5, new string[] { "underline=1400", "italic=8466" }));
            
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 5, 1, new string[] { "underline=1000", "italic=1475" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 5, 3, new string[] { "underline=1000", "italic=5466" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 5, 5, new string[] { "underline=1080", "italic=5000" }));
            
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 7, 1, new string[] { "underline=1800", "italic=43250" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 7, 3, new string[] { "underline=1500", "italic=2665" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 7, 5, new string[] { "underline=1800", "italic=1005" }));

            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 9, 1, new string[] { "underline=600", "italic=2586" }));
            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeCellParagraph(TableNode, 9, 3, new string[] { "underline=600", "italic=2145" }));

            return ans;
        }
        /// <summary>
        /// Neither node is passed on. The helper is called with only the argument "left", and any
        /// faults it returns are copied into the list.
        /// </summary>
        static List<ResultInfo> m11c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();

            TORSALIONodeHelper.mergeResultList(ans, TORSALIONodeHelper.checkMergeHeaderFooter("left"));

            return ans;
        }
        /// <summary>
        /// Returns an empty list on every call, so this step never reports a fault.
        /// </summary>
        static List<ResultInfo> m11c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> ans = new List<ResultInfo>();
            return ans;
        }
    }
}
