/*
 * Grades a word-processing table against fixed expected answers. Check maps a question ID,
 * compared in lower case, to one private checker, and unknown IDs return an empty list. Each
 * checker finds rows ("w:tr") and cells ("w:tc") under StartNode through TORSALIONodeHelper and
 * returns ResultInfo deductions, each with a message, a negative score and a location written as
 * "table=1_row_col" with a 1-based row. No state is shared between checkers; each builds its own
 * list. Several checkers treat only rows with more than five cells as data rows, and some skip
 * everything up to the first row whose space-stripped text contains the name label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    public class Check_W62
    {
        /// <summary>
        /// Every checker returns a fresh list, so a result never carries entries from an earlier
        /// call. An ID with no matching case returns the empty list created here.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d6201_02":
                    Results = d6201_02(StartNode);
                    break;
                case "d6201_03":
                    Results = d6201_03(StartNode);
                    break;
                case "d6201_04":
                    Results = d6201_04(StartNode);
                    break;
                case "d6201_05":
                    Results = d6201_05(StartNode);
                    break;
                case "d6201_06":
                    Results = d6201_06(StartNode);
                    break;
                case "d6201_07":
                    Results = d6201_07(StartNode);
                    break;
                case "d6201_08":
                    Results = d6201_08(StartNode);
                    break;
                case "d6201_09":
                    Results = d6201_09(StartNode);
                    break;
                case "d6201_10":
                    Results = d6201_10(StartNode);
                    break;
                case "d6201_13":
                    Results = d6201_13(StartNode);
                    break;
                case "d6201_14":
                    Results = d6201_14(StartNode);
                    break;
            }

            return Results;
        }

        /// <summary>
        /// Checks columns 2 to 4 of each data row against three expected amounts per year. Each
        /// expected list is consumed as it matches, so a value that appears twice is found only
        /// once; the second copy counts as extra, and anything left in a list at the end counts as
        /// missing.
        /// </summary>
        private static List<ResultInfo> d6201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<string> Field90List = new List<string>() { "27513690", "49453610", "41242150"  };
                List<string> Field91List = new List<string>() { "33257340", "53286970", "45911460" };
                List<string> Field92List = new List<string>() { "65223840", "120032310", "50830920" };

                // Stays false until a row containing the name label is seen. The row that sets it
                // is handled in the else branch, so the header row itself is never graded.
                bool FindStart = false;
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    if (FindStart)
                    {
                        List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                        // Six or more cells are required, so the reads at indexes 1 to 3 cannot
                        // run past the end of the row.
                        if (node_cells.Count > 5)
                        {
                            string FieldName90 = TORSALIONodeHelper.getNodeText(node_cells[1]).Replace(" ", "");
                            string FieldName91 = TORSALIONodeHelper.getNodeText(node_cells[2]).Replace(" ", "");
                            string FieldName92 = TORSALIONodeHelper.getNodeText(node_cells[3]).Replace(" ", "");

                            // Rows with any of the three cells blank are skipped entirely, so
                            // blank separator rows produce neither a match nor a deduction.
                            if (FieldName90.Length > 0 && FieldName91.Length > 0 && FieldName92.Length > 0)
                            {
                                bool F90 = false;
                                bool F91 = false;
                                bool F92 = false;
                                for (int k = 0; k < Field90List.Count; k++)
                                {
                                    // Commas are removed before comparing, so a cell typed with
                                    // thousands separators such as "1,234" matches a stored
                                    // "1234".
                                    if (Field90List[k] == FieldName90.Replace(",", "").Replace(" ", ""))
                                    {
                                        Field90List.RemoveAt(k);
                                        F90 = true;
                                        break;
                                    }
                                }
                                for (int k = 0; k < Field91List.Count; k++)
                                {
                                    if (Field91List[k] == FieldName91.Replace(",", "").Replace(" ", ""))
                                    {
                                        Field91List.RemoveAt(k);
                                        F91 = true;
                                        break;
                                    }
                                }
                                for (int k = 0; k < Field92List.Count; k++)
                                {
                                    if (Field92List[k] == FieldName92.Replace(",", "").Replace(" ", ""))
                                    {
                                        Field92List.RemoveAt(k);
                                        F92 = true;
                                        break;
                                    }
                                }

                                // A cell containing the year-transaction header word is exempt, so
                                // a header-like row that slips past the start check is not
                                // reported as extra.
                                if (F90 == false && FieldName90.Contains("交易") == false)
                                {
                                    Results.Add(new ResultInfo("第" + (i + 1) + "列第2欄為多的或錯誤內容", -50, "table=1_" + (i + 1) + "_2"));
                                }
                                if (F91 == false && FieldName91.Contains("交易") == false)
                                {
                                    Results.Add(new ResultInfo("第" + (i + 1) + "列第3欄為多的或錯誤內容", -50, "table=1_" + (i + 1) + "_3"));
                                }
                                if (F92 == false && FieldName92.Contains("交易") == false)
                                {
                                    Results.Add(new ResultInfo("第" + (i + 1) + "列第4欄為多的或錯誤內容", -50, "table=1_" + (i + 1) + "_4"));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!FindStart && TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "").Contains("姓名"))
                            FindStart = true;
                    }
                }

                // Values still in the lists were never matched in any row. Each one gives its own
                // -50 with no cell location.
                for (int i = 0; i < Field90List.Count; i++)
                {
                    Results.Add(new ResultInfo("年度「90年交易」錯誤找不到【" + Field90List[i] + "】", -50, ""));
                }
                for (int i = 0; i < Field91List.Count; i++)
                {
                    Results.Add(new ResultInfo("年度「91年交易」錯誤找不到【" + Field91List[i] + "】", -50, ""));
                }
                for (int i = 0; i < Field92List.Count; i++)
                {
                    Results.Add(new ResultInfo("年度「92年交易」錯誤找不到【" + Field92List[i] + "】", -50, ""));
                }




            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Checks that the first column lists the three expected names in order. NameOrder points
        /// at the next name expected, and the trailing empty entry acts as an end marker: once all
        /// three names are matched, NameOrder is 3 and no non-empty cell can equal the entry it
        /// points at.
        /// </summary>
        private static List<ResultInfo> d6201_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                int FoCount = 0;
                
                string[] NameOrderList = { "向大鵬", "張志輝", "陳曉蘭", "" };
                int NameOrder = 0;

                bool FindStart = false;
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    if (FindStart)
                    {
                        List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                        if (node_cells.Count > 5)
                        {
                            string FieldName = TORSALIONodeHelper.getNodeText(node_cells[0]).Replace(" ", "");


                            if (FieldName.Length > 0)
                            {
                                bool F = false;
                                // In-order match: rows A, B, C move NameOrder from 0 to 1, 2, 3.
                                // The guard keeps NameOrder within the four-entry array.
                                if (FieldName == NameOrderList[NameOrder])
                                {
                                    if (NameOrderList.Length - 1 > NameOrder)
                                        NameOrder++;
                                    F = true;
                                }
                                else
                                {
                                    // A known name out of its expected position, for example B
                                    // before A, increments FoCount and leaves F false, so the row
                                    // is flagged. A name not in the list at all leaves FoCount
                                    // unchanged but is still flagged through F.
                                    for (int k = 0; k < NameOrderList.Length; k++)
                                    {
                                        if (NameOrderList[k] == FieldName)
                                        {
                                            FoCount++;
                                            F = false;
                                        }
                                    }
                                }

                                // Header text containing the name label is not reported, because
                                // it can appear in the first column after the start row.
                                if (F == false && FieldName.Contains("姓名") == false)
                                {
                                    Results.Add(new ResultInfo("第" + (i + 1) + "列第1欄業務姓名或業務姓名順序錯誤", -50, "table=1_" + (i + 1) + "_1"));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!FindStart && TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "").Contains("姓名"))
                            FindStart = true;
                    }
                }

                // One summary deduction is added when any name was out of order, or when fewer
                // than all three were matched in sequence.
                if (FoCount > 0 || (NameOrder == 3) == false)
                {
                    Results.Add(new ResultInfo("找不到業務姓名或業務姓名順序錯誤", -50, ""));
                }
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Compares the 90-91 growth cell (index 4, reported as column 5) for each expected name
        /// with a fixed percentage string. The comparison is exact after removing spaces, so
        /// "20.9%" does not match a stored "20.88%". Every row is scanned; no header row is looked
        /// for.
        /// </summary>
        private static List<ResultInfo> d6201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                Dictionary<string, string> Items = new Dictionary<string, string>();
                Items.Add("向大鵬", "20.88%");
                Items.Add("張志輝", "7.75%");
                Items.Add("陳曉蘭", "11.32%");

                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                    if (node_cells.Count > 5)
                    {
                        string FieldName = TORSALIONodeHelper.getNodeText(node_cells[0]).Replace(" ", "");
                        string FieldValue = TORSALIONodeHelper.getNodeText(node_cells[4]).Replace(" ", "");
                        
                        if (Items.ContainsKey(FieldName))
                        {
                            // The key is removed after its first row is graded, so a second row
                            // with the same name falls into the else branch and is reported as an
                            // extra row.
                            string TestValue = Items[FieldName];
                            
                            if (TestValue != FieldValue)
                            {
                                Results.Add(new ResultInfo(FieldName + " 的 90-91年成長 錯誤，應為：【" + TestValue + "】", -50, "table=1_" + (i + 1) + "_5"));
                            }
                            if (Items.ContainsKey(FieldName))
                                Items.Remove(FieldName);
                        }
                        else
                        {
                            // Blank first cells, the header row (name label) and the title row
                            // (title word) are ignored. Any other unknown name is flagged at
                            // column 0 of its row.
                            if (FieldName.Length > 0 && FieldName.Contains("姓名") == false && FieldName.Contains("頂新") == false)
                                Results.Add(new ResultInfo("業務姓名：【" + FieldName + "】列為多的或錯誤內容", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                }
                
                // Names still in the dictionary never appeared in column 1, and each gives one -50
                // with no location.
                foreach (KeyValuePair<string, string> item in Items)
                {
                    Results.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及90-91年成長：【" + item.Value + "】", -50, ""));
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Same procedure as the 90-91 check, but reads the 91-92 growth cell at index 5 and
        /// reports it as column 6.
        /// </summary>
        private static List<ResultInfo> d6201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                Dictionary<string, string> Items = new Dictionary<string, string>();
                Items.Add("向大鵬", "96.12%");
                Items.Add("張志輝", "125.26%");
                Items.Add("陳曉蘭", "10.72%");

                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                    if (node_cells.Count > 5)
                    {
                        string FieldName = TORSALIONodeHelper.getNodeText(node_cells[0]).Replace(" ", "");
                        string FieldValue = TORSALIONodeHelper.getNodeText(node_cells[5]).Replace(" ", "");

                        if (Items.ContainsKey(FieldName))
                        {
                            string TestValue = Items[FieldName];
                            if (TestValue != FieldValue)
                            {
                                Results.Add(new ResultInfo(FieldName + " 的 91-92年成長 錯誤，應為：【" + TestValue + "】", -50, "table=1_" + (i + 1) + "_6"));
                            }
                            if (Items.ContainsKey(FieldName))
                                Items.Remove(FieldName);
                        }
                        else
                        {
                            if (FieldName.Length > 0 && FieldName.Contains("姓名") == false && FieldName.Contains("頂新") == false)
                                Results.Add(new ResultInfo("業務姓名：【" + FieldName + "】列為多的或錯誤內容", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                }
                
                foreach (KeyValuePair<string, string> item in Items)
                {
                    Results.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及91-92年成長：【" + item.Value + "】", -50, ""));
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Checks only the format of both growth columns, not their values. A value must contain
        /// '%' and have exactly two digits after the first decimal point.
        /// </summary>
        private static List<ResultInfo> d6201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                    if (node_cells.Count > 5)
                    {
                        string FieldValue90 = TORSALIONodeHelper.getNodeText(node_cells[4]).Replace(" ", "");
                        string FieldValue91 = TORSALIONodeHelper.getNodeText(node_cells[5]).Replace(" ", "");


                        // Rows with either cell blank, or with the growth header word in either
                        // cell, are skipped. This keeps the header row and separator rows out of
                        // the format check.
                        if (FieldValue90.Length > 0 && FieldValue91.Length > 0 && FieldValue90.Contains("成長") == false && FieldValue91.Contains("成長") == false)
                        {

                            if (FieldValue90.Contains("%") == false)
                                Results.Add(new ResultInfo("【" + FieldValue90 + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "table=1_" + (i + 1) + "_5"));
                            else
                            {
                                FieldValue90 = FieldValue90.Replace("%", "");
                                // Example: "12.5%" becomes "12.5" and splits into ["12","5"]; the
                                // second part has length 1, so it is flagged. "12.50%" passes.
                                // "12%" gives only one part and is flagged. The message in this
                                // branch shows the value after '%' has been removed.
                                string[] nums = FieldValue90.Split(new char[] { '.' });
                                if (nums.Count() < 2 || nums.GetValue(1).ToString().Length != 2)
                                    Results.Add(new ResultInfo("【" + FieldValue90 + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "table=1_" + (i + 1) + "_5"));
                            }

                            if (FieldValue91.Contains("%") == false)
                                Results.Add(new ResultInfo("【" + FieldValue91 + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "table=1_" + (i + 1) + "_6"));
                            else
                            {
                                FieldValue91 = FieldValue91.Replace("%", "");
                                string[] nums = FieldValue91.Split(new char[] { '.' });
                                if (nums.Count() < 2 || nums.GetValue(1).ToString().Length != 2)
                                    Results.Add(new ResultInfo("【" + FieldValue91 + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "table=1_" + (i + 1) + "_6"));
                            }

                        }
                    }
                }

            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Checks that the name column after the header holds exactly the expected qualifying
        /// names. Each matched name is removed from Items, so a repeated name no longer matches on
        /// its second row and is reported as not qualifying.
        /// </summary>
        private static List<ResultInfo> d6201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<string> Items = new List<string>() { "向大鵬", "張志輝", "陳曉蘭" };

                bool FindStart = false;
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < node_rows.Count; i++)
                {
                    if (FindStart)
                    {
                        List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                        if (node_cells.Count > 5)
                        {
                            string FieldContentA = TORSALIONodeHelper.getNodeText(node_cells[0]).Replace(" ", "");
                            
                            if (FieldContentA.Length > 0)
                            {
                                if (Items.Find(x => x == FieldContentA) == null && FieldContentA.Contains("姓名") == false)
                                    Results.Add(new ResultInfo("第" + (i + 1) + "列：" + FieldContentA + " 未符合連續二年成長皆大於0.00%之名單", -50, "table=1_"+(i+1)+"_0"));
                                else if (Items.Find(x => x == FieldContentA) != null)
                                    Items.Remove(FieldContentA);
                            }
                        }
                    }
                    else
                    {
                        if (!FindStart && TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "").Contains("姓名"))
                            FindStart = true;
                    }
                }

                //讀取剩下的list
                string nnn = "";
                // Joins the names that were never found with the "、" separator into one string, so
                // all missing names share a single -50 deduction.
                for (int i = 0; i < Items.Count; i++)
                {
                    nnn += (nnn == "") ? Items[i] : "、" + Items[i];
                }
                if (nnn != "")
                {
                    Results.Add(new ResultInfo("還缺少符合連續二年成長皆大於0.00%之名單為：" + nnn, -50, ""));
                }


            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }


            return Results;
        }

        /// <summary>
        /// Checks only that a table exists and that its cell (1,1) holds the title text. The
        /// "text=" criterion and the -20 score are passed to checkTableCell, and its results are
        /// merged into Results. A missing table takes a single -260 deduction instead.
        /// </summary>
        private static List<ResultInfo> d6201_08(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (TableNode == null)
            {
                ResultInfo resultInfo = new ResultInfo("找不到表格第一列，遺失13個字", -260, "");
                Results.Add(resultInfo);
            }
            else
            {
                TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, 1, 1, -20, new string[] { "text=頂新資訊公司優良業務員報表" }));
            }

            return Results;
        }

        /// <summary>
        /// Finds the column-header row among the first five rows and checks its six cells against
        /// the expected header labels.
        /// </summary>
        private static List<ResultInfo> d6201_09(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                bool isFind = false;
                for (int i = 0; i < node_rows.Count; i++)
                {
                    // Only the first five rows are searched for the header.
                    if (i >= 5)
                        break;
                    
                    List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[i], "w:tc");
                    string FieldContentThis = TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "");
                    // The header is taken to be the first row with six or more cells that does not
                    // contain the title words. Only that one row is checked because of the break,
                    // and row i is passed 1-based as i + 1.
                    if (FieldContentThis.Length > 0 && node_cells.Count > 5 && FieldContentThis.Contains("頂新") == false && FieldContentThis.Contains("報表") == false)
                    {
                        isFind = true;
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 1, -20, new string[] { "text=業務姓名" }));
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 2, -20, new string[] { "text=90年交易" }));
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 3, -20, new string[] { "text=91年交易" }));
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 4, -20, new string[] { "text=92年交易" }));
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 5, -20, new string[] { "text=90-91年成長" }));
                        TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(TableNode, i + 1, 6, -20, new string[] { "text=91-92年成長" }));
                        break;
                    }
                }

                // No row qualified within the first five, so the whole header set is treated as
                // missing with one -700 deduction.
                if (isFind == false)
                {
                    Results.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700, ""));
                }
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700, ""));
            }

            return Results;
        }

        /// <summary>
        /// Checks the title paragraph's formatting inside the table: font size, centre alignment
        /// and single underline, each worth -10. When the table or the title paragraph is missing,
        /// all three deductions are added at once.
        /// </summary>
        private static List<ResultInfo> d6201_10(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (TableNode == null)
            {
                Results.Add(new ResultInfo("找不到表格第一列，標題應設定為16 點", -10,""));
                Results.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10,""));
                Results.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10,""));
            }
            else
            {
                TORSALIONode findNode = TORSALIONodeHelper.SearchParagraph(TableNode, new string[] { "頂新資訊公司優良業務員報表" });
                if (findNode == null)
                {
                    Results.Add(new ResultInfo("找不到【頂新資訊公司優良業務員報表】，標題應設定為16 點", -10, "table=1_1_0"));
                    Results.Add(new ResultInfo("找不到【頂新資訊公司優良業務員報表】，應置中對齊", -10, "table=1_1_0"));
                    Results.Add(new ResultInfo("找不到【頂新資訊公司優良業務員報表】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // WordprocessingML w:sz is measured in half-points, so the value "32" is the
                    // 16-point size named in the message.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(findNode, "w:sz", "w:val", "32") == null)
                        Results.Add(new ResultInfo("標題應設定為16 點", -10, "table=1_1_0"));

                    // Each property is looked up anywhere under the found paragraph node, so a
                    // matching run property or paragraph property both satisfy it.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(findNode, "w:jc", "w:val", "center") == null)
                        Results.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(findNode, "w:u", "w:val", "single") == null)
                        Results.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }



            }

            return Results;
        }

        /// <summary>
        /// Checks that data rows are separated by exactly one blank row. Checking begins once the
        /// name header has been seen, or from the fourth row (index 3) even if it has not.
        /// </summary>
        private static List<ResultInfo> d6201_13(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool FindStart = false;
                for (int i = 0; i < node_rows.Count; i++)
                {
                    // The start flag is set at the end of the loop body, so the header row is not
                    // checked on the iteration that finds it unless i is already 3 or more.
                    if (FindStart || i >= 3)
                    {
                        string FieldContentThis = TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "");
                        string FieldContentNxt = "";
                        // Defaults to non-empty text so that, near the end of the table where row
                        // i+2 does not exist, the "two blank rows" branch cannot fire.
                        string FieldContentLast = "123";
                        if (i + 1 < node_rows.Count)
                            FieldContentNxt = TORSALIONodeHelper.getNodeText(node_rows[i+1]).Replace(" ", "");
                        if (i + 2 < node_rows.Count)
                            FieldContentLast = TORSALIONodeHelper.getNodeText(node_rows[i+2]).Replace(" ", "");
                        
                        // Only non-empty rows are checked. Example: data at index 4, blank at 5,
                        // blank at 6 gives "row 7 should not be blank" (index 6 shown as i + 3).
                        // Data directly after data flags the upper row. The last data row, which
                        // has an empty or missing next row, passes.
                        if (FieldContentThis.Length > 0)
                        {
                            if(FieldContentNxt.Length > 0)
                                Results.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開：第" + (i+1) + "列內容下應為空白列", -10,"table=1_"+(i+1)+"_0"));
                            else if (FieldContentLast.Length == 0)
                                Results.Add(new ResultInfo("每一筆資料記錄僅以一空白列相隔開：第" + (i + 3) + "列內容不應為空白列", -10, "table=1_" + (i + 3) + "_0"));
                        }
                    }
                        
                        

                    if (FindStart == false && TORSALIONodeHelper.getNodeText(node_rows[i]).Replace(" ", "").Contains("姓名"))
                        FindStart = true;
                }
            }
            else
            {
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }

            return Results;
        }

        /// <summary>
        /// Checks thousands separators in columns 2 to 4 of every row from the third row on. Cells
        /// that do not parse as numbers are skipped.
        /// </summary>
        private static List<ResultInfo> d6201_14(TORSALIONode StartNode)
        {
            List<ResultInfo> Results = new List<ResultInfo>();

            TORSALIONode TableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && TableNode != null)
            {
                List<TORSALIONode> node_rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                
                // Fewer than three rows means there is no data row at all, so a single deduction
                // replaces the per-cell checks.
                if (node_rows.Count < 3)
                {
                    Results.Add(new ResultInfo("找不到資料內容", -10,""));
                }
                else
                {
                    for (int r = 2; r < node_rows.Count; r++)
                    {
                        List<TORSALIONode> node_cells = TORSALIONodeHelper.SearchNodesByName(node_rows[r], "w:tc");
                        if (node_cells.Count > 5)
                        {
                            for (int c = 1; c < node_cells.Count; c++)
                            {
                                // c starts at 1 and stops before 4, so the name column and the
                                // growth columns are never checked.
                                if (c >= 4)
                                    break;

                                string fileTxt = TORSALIONodeHelper.getNodeText(node_cells[c]).Replace(" ", "");
                                double oNumber = 0.00;
                                
                                string tt = fileTxt.Replace(",", "");
                                tt = fileTxt.Replace("$", "");
                                
                                if (double.TryParse(tt, out oNumber))
                                {
                                    string tests = fileTxt.Replace(",", "");
                                    tests = tests.Replace(",", "");
                                    tests = tests.Replace("$", "");



                                    // Only the integer digits decide the comma count. Anything
                                    // after the first '.' is cut off before the length is
                                    // measured.
                                    int dotPos = tests.IndexOf(".");
                                    if (dotPos > 0)
                                        tests = tests.Substring(0, dotPos);

                                    

                                    MatchCollection matches;
                                    // Counts the commas in the original cell text, after spaces
                                    // are removed and before the '$' sign is stripped.
                                    Regex regexObj = new Regex(",");
                                    matches = regexObj.Matches(fileTxt);
                                    int tcount = matches.Count;

                                    // Expected comma count by integer length: 4 to 6 characters
                                    // need 1, 7 to 9 need 2, 10 to 12 need 3. Example: "1234567"
                                    // has length 7 and no commas, so it is flagged; "1,234,567"
                                    // has 2 commas and passes. Lengths of 3 or less, and 13 or
                                    // more, are not checked.
                                    if(tests.Length > 3 && tests.Length < 7)
                                    {
                                        if (tcount != 1)
                                            Results.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄數字應每三位加一逗號", -10,"table=1_"+(r+1)+"_"+(c+1)));
                                    }
                                    else if(tests.Length > 6 && tests.Length < 10)
                                    {
                                        if (tcount != 2)
                                            Results.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (r + 1) + "_" + (c + 1)));
                                    }
                                    else if (tests.Length > 9 && tests.Length < 13)
                                    {
                                        if (tcount != 3)
                                            Results.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (r + 1) + "_" + (c + 1)));
                                    }
                                    

                                    
                                    
                                }
                            }
                        }
                    }
                }

                
            }
            else
            {
                // This checker's missing-table deduction is -10, smaller than the -50 used by the
                // value checkers.
                Results.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }
            

            return Results;
        }
    }
}
