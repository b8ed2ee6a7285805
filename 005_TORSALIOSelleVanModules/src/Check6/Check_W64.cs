/*
 * Grades a Word-style table, held as a TORSALIONode tree of WordprocessingML elements (w:tbl,
 * w:tr, w:tc), against fixed expected content and formatting, one question ID at a time. Check
 * routes an ID to one private checker. Each checker searches the tree from StartNode and returns
 * ResultInfo entries, each holding a message, a negative score and a location string. The location
 * is either "table=1_R_C", with 1-based row R and column C, or empty. No state is shared between
 * calls, so the checkers can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    public class Check_W64
    {
        /// <summary>
        /// Matches the ID case-insensitively, so "D6401_02" and "d6401_02" reach the same checker.
        /// An ID with no case returns an empty list, which callers cannot tell apart from a fully
        /// correct answer.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d6401_02":
                    {
                        results = d6401_02(StartNode);
                    }
                    break;
                case "d6401_03":
                    {
                        results = d6401_03(StartNode);
                    }
                    break;
                case "d6401_04":
                    {
                        results = d6401_04(StartNode);
                    }
                    break;
                case "d6401_05":
                    {
                        results = d6401_05(StartNode);
                    }
                    break;
                case "d6401_06":
                    {
                        results = d6401_06(StartNode);
                    }
                    break;
                case "d6401_07":
                    {
                        results = d6401_07(StartNode);
                    }
                    break;
                case "d6401_09":
                    {
                        results = d6401_09(StartNode);
                    }
                    break;
                case "d6401_11":
                    {
                        results = d6401_11(StartNode);
                    }
                    break;
            }
            return results;
        }

        /// <summary>
        /// Checks the three data rows cell by cell against three expected rows of six values. Rows
        /// are matched in the order they appear, not by their position in the table: the first
        /// qualifying row is compared with index 0 of every expected array, the next with index 1,
        /// and so on.
        /// </summary>
        private static List<ResultInfo> d6401_02(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableNode != null)
            {
                // The six arrays are read column-wise: element idx of Value1s..Value6s together
                // form expected data row idx. Every array must keep exactly three entries to match
                // the idx < 3 limit and the final count check.
                string[] Value1s = { "88", "89", "90" };
                string[] Value2s = { "232164970", "174723120", "247867390" };
                string[] Value3s = { "255795480", "227414080", "219769732" };
                string[] Value4s = { "189625390", "141851500", "310152340" };
                string[] Value5s = { "155470080", "211215180", "288444890" };
                string[] Value6s = { "833055920", "755203880", "1066234352" };
                int idx = 0;
                // Rows are collected from StartNode, not from tableNode, so rows outside the first
                // table are included too. The row number in each message counts across all of
                // them.
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // The last row is never visited, because it is treated as the total row and graded
                // separately by d6401_03.
                for (int i = 0; i < trs.Count - 1; i++)
                {
                    string str = TORSALIONodeHelper.getNodeText(trs[i]).Replace(" ", "");
                    // Rows containing either character are skipped as title, header or total rows.
                    // After spaces are removed, only blank rows or rows with six or more cells can
                    // take an expected slot.
                    if (!str.Contains("業") && !str.Contains("計"))
                    {
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        // Example: a row with cells "88", "232,164,970", and so on becomes "88",
                        // "232164970" once spaces and commas are stripped. Each of the six cells
                        // that differs adds its own -50 entry, and cells after the sixth are
                        // ignored.
                        if (str.Length > 0)
                            if (tcs.Count > 5 && idx < 3)
                            {
                                string Value1 = TORSALIONodeHelper.getNodeText(tcs[0]).Replace(" ", "").Replace(",", "");
                                string Value2 = TORSALIONodeHelper.getNodeText(tcs[1]).Replace(" ", "").Replace(",", "");
                                string Value3 = TORSALIONodeHelper.getNodeText(tcs[2]).Replace(" ", "").Replace(",", "");
                                string Value4 = TORSALIONodeHelper.getNodeText(tcs[3]).Replace(" ", "").Replace(",", "");
                                string Value5 = TORSALIONodeHelper.getNodeText(tcs[4]).Replace(" ", "").Replace(",", "");
                                string Value6 = TORSALIONodeHelper.getNodeText(tcs[5]).Replace(" ", "").Replace(",", "");
                                if (Value1 != Value1s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第1欄 內容應為：" + Value1s[idx], -50, "table=1_" + (i + 1) + "_1"));
                                if (Value2 != Value2s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第2欄 內容應為：" + Value2s[idx], -50, "table=1_" + (i + 1) + "_2"));
                                if (Value3 != Value3s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第3欄 內容應為：" + Value3s[idx], -50, "table=1_" + (i + 1) + "_3"));
                                if (Value4 != Value4s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第4欄 內容應為：" + Value4s[idx], -50, "table=1_" + (i + 1) + "_4"));
                                if (Value5 != Value5s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第5欄 內容應為：" + Value5s[idx], -50, "table=1_" + (i + 1) + "_5"));
                                if (Value6 != Value6s[idx])
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第6欄 內容應為：" + Value6s[idx], -50, "table=1_" + (i + 1) + "_6"));
                                // idx only advances on rows that passed the filters. A seventh
                                // qualifying row is therefore ignored instead of overrunning the
                                // arrays.
                                idx++;
                            }
                    }
                }
                // A single entry reports the shortfall. For example, if only two rows qualified,
                // idx is 2 and the message reports 3 - 2 = 1 missing row.
                if (idx != 3)
                    results.Add(new ResultInfo("資料內容還缺少：" + (3 - idx) + "列", -50, ""));
            }
            else
                results.Add(new ResultInfo("找不到表格", -50, ""));
            return results;
        }

        /// <summary>
        /// Grades the last table row as the total row. Its first cell must read the literal total
        /// label, and the other five must equal ValueS in order after spaces and commas are
        /// removed.
        /// </summary>
        private static List<ResultInfo> d6401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableNode != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                List<string> ValueS = new List<string>() { "654755480", "702979292", "641629230", "655130150", "2654494152" };
                // The last w:tr found anywhere under StartNode is used. Its 1-based number,
                // trs.Count, is reported as the row in each message and location.
                List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[trs.Count - 1], "w:tc");
                if (tcs.Count > 5)
                {
                    string Value1 = TORSALIONodeHelper.getNodeText(tcs[0]).Replace(" ", "").Replace(",", "");
                    string Value2 = TORSALIONodeHelper.getNodeText(tcs[1]).Replace(" ", "").Replace(",", "");
                    string Value3 = TORSALIONodeHelper.getNodeText(tcs[2]).Replace(" ", "").Replace(",", "");
                    string Value4 = TORSALIONodeHelper.getNodeText(tcs[3]).Replace(" ", "").Replace(",", "");
                    string Value5 = TORSALIONodeHelper.getNodeText(tcs[4]).Replace(" ", "").Replace(",", "");
                    string Value6 = TORSALIONodeHelper.getNodeText(tcs[5]).Replace(" ", "").Replace(",", "");
                    // Each of the six comparisons is independent, so a wrong total row can produce
                    // up to six -50 entries.
                    if (Value1 != "總計")
                        results.Add(new ResultInfo("第" + trs.Count + "列第1欄 內容應為：總計", -50, "table=1_" + trs.Count + "_1"));
                    if (Value2 != ValueS[0])
                        results.Add(new ResultInfo("第" + trs.Count + "列第2欄 內容應為：" + ValueS[0], -50, "table=1_" + trs.Count + "_2"));
                    if (Value3 != ValueS[1])
                        results.Add(new ResultInfo("第" + trs.Count + "列第3欄 內容應為：" + ValueS[1], -50, "table=1_" + trs.Count + "_3"));
                    if (Value4 != ValueS[2])
                        results.Add(new ResultInfo("第" + trs.Count + "列第4欄 內容應為：" + ValueS[2], -50, "table=1_" + trs.Count + "_4"));
                    if (Value5 != ValueS[3])
                        results.Add(new ResultInfo("第" + trs.Count + "列第5欄 內容應為：" + ValueS[3], -50, "table=1_" + trs.Count + "_5"));
                    if (Value6 != ValueS[4])
                        results.Add(new ResultInfo("第" + trs.Count + "列第6欄 內容應為：" + ValueS[4], -50, "table=1_" + trs.Count + "_6"));
                }
                else
                    results.Add(new ResultInfo("最後列不足六欄 無法進行資料比對", -50, ""));
            }
            else
                results.Add(new ResultInfo("找不到表格", -50, ""));
            return results;
        }

        /// <summary>
        /// Checks the table title in row 1, column 1. A missing table costs -220 and returns at
        /// once; otherwise the whole judgement is passed to checkTableCell with a -20 penalty and a
        /// "text=" expectation.
        /// </summary>
        private static List<ResultInfo> d6401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableNode == null)
            {
                ResultInfo result = new ResultInfo("找不到表格第一列，遺失11個字", -220, "");
                results.Add(result);
                return results;
            }

            // mergeResultList adds the helper's entries to results, which starts empty here, so
            // the method returns only what checkTableCell reported.
            TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, 1, 1, -20, new string[] { "text=頂新資訊公司業績統計表" }));
            return results;
        }

        /// <summary>
        /// Finds the header row among the first five rows and checks its six column captions, each
        /// through checkTableCell with a -20 penalty.
        /// </summary>
        private static List<ResultInfo> d6401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            // All three conditions must hold. A null StartNode, a node with no children, or no
            // table all fall to the same -700 entry as a missing header row.
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableNode != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool IsFind = false;
                // Only rows 0 to 4 are examined, so a header pushed below the fifth row is treated
                // as missing.
                for (int i = 0; i < trs.Count; i++)
                {
                    if (i >= 5) break;
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    string str = TORSALIONodeHelper.getNodeText(trs[i]).Replace(" ", "");
                    // The header is the first non-blank row with at least six cells whose text
                    // holds neither title fragment. Only that row is checked, and the break stops
                    // after it even if its captions are wrong.
                    if (str.Length > 0 && tcs.Count > 5 && !str.Contains("頂新") && !str.Contains("表"))
                    {
                        
                        IsFind = true;

                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 1, -20, new string[] { "text=交易年" }));
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 2, -20, new string[] { "text=業務一課" }));
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 3, -20, new string[] { "text=業務二課" }));
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 4, -20, new string[] { "text=業務三課" }));
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 5, -20, new string[] { "text=業務四課" }));
                        TORSALIONodeHelper.mergeResultList(results, TORSALIONodeHelper.checkTableCell(tableNode, i + 1, 6, -20, new string[] { "text=總計" }));
                        break;
                    }
                }
                // IsFind stays false only when no row in the first five met the header test.
                if (!IsFind)
                    results.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700, ""));
            }
            else
                results.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700, ""));
            return results;
        }

        /// <summary>
        /// Checks only that the first cell of the last row reads the total label. A wrong label
        /// costs -10; a last row with no cells costs -50.
        /// </summary>
        private static List<ResultInfo> d6401_06(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableNode != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // As in d6401_03, the last w:tr under StartNode is taken as the total row, and its
                // count is reported as the row number.
                List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[trs.Count - 1], "w:tc");
                if (tcs.Count > 0)
                {
                    string Value1 = TORSALIONodeHelper.getNodeText(tcs[0]).Replace(" ", "").Replace(",", "");
                    if (Value1 != "總計")
                        results.Add(new ResultInfo("第" + trs.Count + "列第1欄 內容應為：總計", -10, "table=1_" + trs.Count + "_1"));
                }
                else
                    results.Add(new ResultInfo("最後列欄位不足 無法進行資料比對", -50, ""));
            }
            else
                results.Add(new ResultInfo("找不到表格", -50, ""));

            return results;
        }

        /// <summary>
        /// Checks three title formats inside the first table: font size, centred alignment and
        /// single underline, each worth -10. When the title or the table cannot be found, all three
        /// penalties are added at once, so every path except full success reports three issues or
        /// fewer.
        /// </summary>
        private static List<ResultInfo> d6401_07(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableNode != null)
            {
                // The title paragraph is located by its text within tableNode only, so a title
                // typed above the table is not found.
                TORSALIONode paragraph = TORSALIONodeHelper.SearchParagraph(tableNode, new string[] { "頂新資訊公司業績統計表" });
                if (paragraph != null)
                {
                    // w:sz is measured in half-points in WordprocessingML, so a value of 36 is the
                    // 18-point size named in the message. The search covers the whole paragraph
                    // subtree, so one run at that size is enough to pass.
                    TORSALIONode pr_sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph, "w:sz", "w:val", "36");
                    if (pr_sz_node == null)
                        results.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));

                    // Any w:jc with val center inside the paragraph passes, and likewise any w:u
                    // with val single passes the underline check below.
                    TORSALIONode jc_sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph, "w:jc", "w:val", "center");
                    if (jc_sz_node == null)
                        results.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));

                    TORSALIONode u_sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(paragraph, "w:u", "w:val", "single");
                    if (u_sz_node == null)
                        results.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // With the table present but no title paragraph, all three format checks fail
                    // together and point at the title location.
                    results.Add(new ResultInfo("找不到【頂新資訊公司業績統計表】，標題應設定為18 點", -10, "table=1_1_0"));
                    results.Add(new ResultInfo("找不到【頂新資訊公司業績統計表】，應置中對齊", -10, "table=1_1_0"));
                    results.Add(new ResultInfo("找不到【頂新資訊公司業績統計表】，應加單線底線", -10, "table=1_1_0"));
                }
            }
            else
            {
                // Without a table, the same three penalties are given with an empty location,
                // since there is no cell to point at.
                results.Add(new ResultInfo("找不到表格第一列，標題應設定為18 點", -10, ""));
                results.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                results.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
            }
            return results;
        }

        /// <summary>
        /// Checks that numbers in the data cells use a comma after every three digits. Only rows
        /// from the third onward and columns from the second onward are examined, and rows with
        /// fewer than six cells are skipped.
        /// </summary>
        private static List<ResultInfo> d6401_09(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableNode != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (trs.Count < 3)
                    results.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // Starting at index 2 skips the first two rows. If fewer than three rows
                    // exist, a single -10 entry is given instead.
                    for (int i = 2; i < trs.Count; i++)
                    {
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        if (tcs.Count > 5)
                        {
                            for (int j = 1; j < tcs.Count; j++)
                            {
                                string ValueM = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ", "");
                                double a = 0;
                                string str = ValueM.Replace(",", "");
                                // str is rebuilt from ValueM, so the parse test runs on the text
                                // with only the dollar sign removed. Cells that do not parse as a
                                // double, such as labels, are skipped without penalty.
                                str = ValueM.Replace("$", "");
                                if (double.TryParse(str, out a))
                                {
                                    string Value = ValueM.Replace(",", "");
                                    Value = Value.Replace(",", "");
                                    Value = Value.Replace("$", "");
                                    // The digit count is taken from the integer part only. Commas
                                    // and "$" are dropped and everything from the first '.' on is
                                    // cut off, so "1,234.50" gives "1234".
                                    int points = Value.IndexOf(".");
                                    if (points > 0)
                                        Value = Value.Substring(0, points);
                                    System.Text.RegularExpressions.Regex ref_regex = new System.Text.RegularExpressions.Regex(",");
                                    // Commas are counted on ValueM, the cell text as the user
                                    // typed it except for spaces.
                                    System.Text.RegularExpressions.MatchCollection ref_matches = ref_regex.Matches(ValueM);
                                    int cou = ref_matches.Count;
                                    // Integer lengths 4-6 need one comma, 7-9 need two and 10-12
                                    // need three. Lengths of 3 or less, or 13 or more, are never
                                    // penalised. Example: "1234567" has length 7 and needs 2
                                    // commas, so "1,234,567" passes and "1234,567" costs -10.
                                    if (Value.Length > 3 && Value.Length < 7)
                                    {
                                        if (cou != 1)
                                            results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (Value.Length > 6 && Value.Length < 10)
                                    {
                                        if (cou != 2)
                                            results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (Value.Length > 9 && Value.Length < 13)
                                    {
                                        if (cou != 3)
                                            results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                results.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            return results;
        }

        /// <summary>
        /// Checks cell borders: a thick top border on the total row, and per-row border rules above
        /// it that depend on where the header row sits. Each bad cell costs -10.
        /// </summary>
        private static List<ResultInfo> d6401_11(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
                if (StartNode != null && StartNode.subnodes.Count > 0 && tableNode != null)
                {
                    List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                    // The total-row check runs only when the tree has more than five rows. The row
                    // loop below runs regardless.
                    if (trs.Count > 5)
                    {
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[trs.Count - 1], "w:tc");
                        for (int j = 0; j < tcs.Count; j++)
                        {
                            // && binds tighter than ||, so each side clause reads "border element
                            // present and not val=nil". A right, bottom or left border that is
                            // absent or nil is accepted. The top border, by contrast, must exist
                            // with val single and with sz 18, which is in eighths of a point for
                            // borders. These two top conditions are searched independently.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:right") != null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:bottom") != null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:left") != null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:top", "w:val", "single") == null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:top", "w:sz", "18") == null
                                )
                            {
                                results.Add(new ResultInfo("第" + trs.Count + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + trs.Count + "_" + (j + 1)));
                            }
                        }
                    }

                    // HaveTitle1 marks the row just after the header, and HaveTitle2 marks the row
                    // just before it. Each applies to one row only and is cleared at the end of
                    // that iteration.
                    bool HaveTitle1 = false;
                    bool HaveTitle2 = false;
                    for (int i = 0; i < trs.Count - 1; i++)
                    {
                        string str = TORSALIONodeHelper.getNodeText(trs[i]).Replace(" ", "");
                        // The header row is found by its text. It is not border-checked itself:
                        // continue skips both its checks and the flag reset, so HaveTitle1 carries
                        // over to the next row.
                        if (str.Contains("交易"))
                        {
                            HaveTitle1 = true;
                            continue;
                        }
                        // The loop stops before the last row, so trs[i + 1] always exists here. It
                        // looks one row ahead to flag the row before the header.
                        string str2 = i + 1 >= trs.Count ? "" : TORSALIONodeHelper.getNodeText(trs[i + 1]).Replace(" ", "");
                        if (str2.Contains("交易"))
                        {
                            HaveTitle2 = true;
                        }
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        for (int j = 0; j < tcs.Count; j++)
                        {
                            // The branches are tried in priority order. Before the header, any
                            // right, top or left border fails. After the header, right, left or
                            // bottom fails. On the second-to-last row, right, top or left fails.
                            // Any other row may have no visible border at all. Example layout:
                            // title, header, data rows, total. The title row is checked without
                            // its bottom edge, the first data row without its top edge, and the
                            // last data row without its bottom edge.
                            if (HaveTitle2)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:right") != null || //右
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:top") != null || //上
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:left") != null //左
                                    )
                                {
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                            else if (HaveTitle1)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:right") != null || //右
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:left") != null || //左
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:bottom") != null //下
                                    )
                                {
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                            else if (i == trs.Count - 2)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:right") != null || //右
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:top") != null || //上
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:left") != null //左
                                    )
                                {
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                            else
                            {
                                // Ordinary data rows fail if any of the four sides carries a
                                // border that is not nil.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:right") != null || //右
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:top") != null || //上
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:left") != null || //左
                                    TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(tcs[j], "w:bottom") != null //下
                                    )
                                {
                                    results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                        }
                        // Clearing both flags here limits each special rule to one row. The header
                        // row never reaches this point because of the continue above.
                        if (HaveTitle1)
                            HaveTitle1 = false;
                        if (HaveTitle2)
                            HaveTitle2 = false;
                    }
                }
                else
                    results.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));

            }
            else
                results.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            return results;
        }
    }
}
