/*
 * Grades a Word table against fixed expected values and formatting for one exercise, one scoring
 * item per call. Check maps an item ID to one private routine. Each routine looks up a w:tbl node
 * under the start node, walks its w:tr rows and w:tc cells, and returns ResultInfo entries: a
 * message, a negative score and a location string shaped "table=1_row_col" with 1-based numbers.
 * The routines share no state; each builds its own list, so callers can run items in any order. An
 * empty list means nothing was flagged.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;

namespace TORSALIO.SelleVan.Modules.Check4
{
    public class Check_W44
    {
        /// <summary>
        /// The ID is lowercased before matching, so "D4401_01" and "d4401_01" select the same
        /// routine. An unknown ID matches no case and returns the empty list created here, not
        /// null.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d4401_01": ResultList = d4401_01(StartNode); break;
                case "d4401_03": ResultList = d4401_03(StartNode); break;
                case "d4401_04": ResultList = d4401_04(StartNode); break;
                case "d4401_05": ResultList = d4401_05(StartNode); break;
                case "d4401_06": ResultList = d4401_06(StartNode); break;
                case "d4401_07": ResultList = d4401_07(StartNode); break;
                case "d4401_08": ResultList = d4401_08(StartNode); break;
                case "d4401_09": ResultList = d4401_09(StartNode); break;
                case "d4401_11": ResultList = d4401_11(StartNode); break;
                case "d4401_12": ResultList = d4401_12(StartNode); break;
                case "d4401_13": ResultList = d4401_13(StartNode); break;
            }
            return ResultList;
        }

        /// <summary>
        /// Checks the sixth column of each data row against an expected set of values. A matched
        /// value is removed from the set, so a second row holding the same value is flagged as
        /// wrong or extra. Values left in the set afterwards are reported as missing.
        /// </summary>
        private static List<ResultInfo> d4401_01(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");
                // The last entry is the grand total. The total row can consume it here, but its
                // absence is not reported by this routine; d4401_05 checks that value in the
                // table's last cell.
                List<string> dataList = new List<string>() { "77981", "147374", "2068491", "2007882", "4301728" };

                bool HaveData = false;

                for (int i = 0; i < TrList.Count; i++)
                {
                    // Spaces are stripped, so "7 7981" compares equal to "77981".
                    string str = TrList[i].getNodeText().Replace(" ", "");

                    // The first row whose text contains the header word "姓名" switches on data mode
                    // and is itself skipped. Later rows with that word are treated as data,
                    // because HaveData is already true.
                    if (str.Contains("姓名") && !HaveData)
                    {
                        HaveData = true;
                        continue;
                    }
                    // From index 3 (the fourth row) on, rows count as data even when no header row
                    // was found. For example, with no "姓名" row, rows 1 to 3 are ignored and row 4
                    // is graded.
                    if (i >= 3) HaveData = true;
                    if (HaveData)
                    {
                        List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");
                        // Rows whose text is empty after removing spaces, such as blank separator
                        // rows, are skipped. Rows with fewer than six cells are skipped as well.
                        if (str.Length > 0)
                        {
                            if (TdList.Count > 5)
                            {
                                bool Finded_7 = false;
                                string td_1 = TdList[5].getNodeText().Replace(" ", "");


                                // This is a linear search. Removing at d and breaking at once
                                // keeps the loop index valid after the list shrinks.
                                for (int d = 0; d < dataList.Count; d++)
                                {
                                    if (dataList[d] == td_1)
                                    {
                                        dataList.RemoveAt(d);
                                        Finded_7 = true;
                                        break;
                                    }
                                }

                                if (!Finded_7)
                                {
                                    // No length check is made on the cell, so an empty sixth cell
                                    // in a non-blank row is also flagged.
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第6欄 為錯誤或多出的內容", -50, "table=1_" + (i + 1) + "_6"));
                                }
                            }
                        }
                    }
                }

                // Every value still in the list had no matching cell, except the total, which is
                // left out as noted above.
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] != "4301728")
                        ResultList.Add(new ResultInfo("找不到【" + dataList[i] + "】之獎金", -50, ""));
                }
            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));

            return ResultList;
        }

        /// <summary>
        /// Uses the same row walk as d4401_01, applied to the third column with percentage strings.
        /// The "%" sign must be present for a cell to match.
        /// </summary>
        private static List<ResultInfo> d4401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");
                List<string> dataList = new List<string>() { "71.29%", "73.33%", "77.54%", "80.93%" };

                bool HaveData = false;

                for (int i = 0; i < TrList.Count; i++)
                {
                    string str = TrList[i].getNodeText().Replace(" ", "");

                    if (str.Contains("姓名") && !HaveData)
                    {
                        HaveData = true;
                        continue;
                    }
                    if (i >= 3) HaveData = true;
                    if (HaveData)
                    {
                        List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");
                        if (str.Length > 0)
                        {
                            if (TdList.Count > 2)
                            {
                                bool Finded_7 = false;
                                string td_1 = TdList[2].getNodeText().Replace(" ", "");

                                for (int d = 0; d < dataList.Count; d++)
                                {
                                    if (dataList[d] == td_1)
                                    {
                                        dataList.RemoveAt(d);
                                        Finded_7 = true;
                                        break;
                                    }
                                }

                                if (!Finded_7)
                                {
                                    // Unlike d4401_01, an empty third cell is not flagged here.
                                    // The missing value is still reported by the loop below.
                                    if (td_1.Length > 0)
                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第3欄 為錯誤或多出的內容", -50, "table=1_" + (i + 1) + "_3"));
                                }
                            }
                        }
                    }
                }

                // Each expected percentage that no row consumed costs one deduction.
                for (int i = 0; i < dataList.Count; i++)
                    ResultList.Add(new ResultInfo("找不到：【" + dataList[i] + "】之 業績達成率", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));

            return ResultList;
        }

        /// <summary>
        /// Uses the same row walk, applied to the fifth column against the expected salary values.
        /// </summary>
        private static List<ResultInfo> d4401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");

                List<string> dataList = new List<string>() { "364620", "669912", "480804", "444960" };
                bool HaveData = false;

                for (int i = 0; i < TrList.Count; i++)
                {
                    string str = TrList[i].getNodeText().Replace(" ", "");

                    if (str.Contains("姓名") && !HaveData)
                    {
                        HaveData = true;
                        continue;
                    }
                    if (i >= 3) HaveData = true;
                    if (HaveData)
                    {
                        List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");
                        if (str.Length > 0)
                        {
                            if (TdList.Count > 4)
                            {
                                bool Finded_7 = false;
                                string td_1 = TdList[4].getNodeText().Replace(" ", "");


                                for (int d = 0; d < dataList.Count; d++)
                                {
                                    if (dataList[d] == td_1)
                                    {
                                        dataList.RemoveAt(d);
                                        Finded_7 = true;
                                        break;
                                    }
                                }

                                if (!Finded_7)
                                {
                                    // Rows containing the grand total or the character "總" are
                                    // exempt from the wrong-value message. This keeps the total
                                    // row from being flagged for a fifth cell that matches no
                                    // salary.
                                    if (td_1.Length > 0 && !str.Contains("4301728") && !str.Contains("總"))
                                    {
                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第5欄 為錯誤或多出的內容", -50, "table=1_" + (i + 1) + "_5"));
                                    }
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < dataList.Count; i++)
                    ResultList.Add(new ResultInfo("找不到：【" + dataList[i] + "】之 年薪", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));

            return ResultList;
        }

        /// <summary>
        /// Checks only the last cell of the last row found under the start node, which must read
        /// exactly the grand total once spaces are removed.
        /// </summary>
        private static List<ResultInfo> d4401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");
                if (TrList.Count > 0)
                {
                    // The last row and its last cell are taken as the total row and total cell.
                    // The location in the message therefore uses the row count and cell count as
                    // 1-based indexes.
                    List<TORSALIONode> TdList = TrList[TrList.Count - 1].SearchNodesByName("w:tc");
                    if (TdList.Count > 0)
                    {
                        string str = TdList[TdList.Count - 1].getNodeText().Replace(" ", "");
                        if ("4301728" != str)
                        {
                            ResultList.Add(new ResultInfo("部門主管獎金總計錯誤，應為：【4301728】", -50, "table=1_" + TrList.Count + "_" + TdList.Count));
                        }
                    }
                    else ResultList.Add(new ResultInfo("找不到部門主管獎金總計：【4301728】", -50, ""));
                }
                else ResultList.Add(new ResultInfo("找不到部門主管獎金總計：【4301728】", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));

            return ResultList;
        }

        /// <summary>
        /// Compares all six columns of each data row with the expected record at the same position.
        /// Records are taken in order, so rows must appear in the expected sequence. Each wrong
        /// cell gets its own deduction, and the expected text is included in the message.
        /// </summary>
        private static List<ResultInfo> d4401_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");

                // Each list holds four records plus a fifth "空白" entry. Any data row after the
                // fourth is compared against that entry and is therefore flagged unless its cell
                // holds that literal text.
                List<string> dataList_1 = new List<string>() { "業務一課", "業務二課", "業務三課", "業務四課", "空白" };
                List<string> dataList_2 = new List<string>() { "陳曉蘭", "陳雅賢", "朱金倉", "林鵬翔", "空白" };
                List<string> dataList_3 = new List<string>() { "71.29%", "73.33%", "77.54%", "80.93%", "空白" };
                List<string> dataList_4 = new List<string>() { "106593350", "94507620", "133382180", "124050510", "空白" };
                List<string> dataList_5 = new List<string>() { "364620", "669912", "480804", "444960", "空白" };
                List<string> dataList_6 = new List<string>() { "77981", "147374", "2068491", "2007882", "空白" };
                // Counts the data rows consumed, capped at 4. It also serves as the index into the
                // lists above.
                int dataCount = 0;

                bool HaveData = false;

                for (int i = 0; i < TrList.Count; i++)
                {
                    string str = TrList[i].getNodeText().Replace(" ", "");

                    if (str.Contains("姓名") && !HaveData)
                    {
                        HaveData = true;
                        continue;
                    }
                    if (i >= 3) HaveData = true;
                    if (HaveData)
                    {
                        List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");
                        if (str.Length > 0)
                        {
                            if (TdList.Count > 5)
                            {
                                string td_1 = TORSALIONodeHelper.getNodeText(TdList[0]);
                                string td_2 = TORSALIONodeHelper.getNodeText(TdList[1]);
                                string td_3 = TORSALIONodeHelper.getNodeText(TdList[2]);
                                string td_4 = TORSALIONodeHelper.getNodeText(TdList[3]);
                                string td_5 = TORSALIONodeHelper.getNodeText(TdList[4]);
                                string td_6 = TORSALIONodeHelper.getNodeText(TdList[5]);
                                // The cell text is re-read here with spaces removed. Only these
                                // comparisons decide the results.
                                if (TORSALIONodeHelper.getNodeText(TdList[0]).Replace(" ", "") != dataList_1[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第1欄 為錯誤或多出的內容，內容應為：" + dataList_1[dataCount], -50, "table=1_" + (i + 1) + "_1"));
                                if (TORSALIONodeHelper.getNodeText(TdList[1]).Replace(" ", "") != dataList_2[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第2欄 為錯誤或多出的內容，內容應為：" + dataList_2[dataCount], -50, "table=1_" + (i + 1) + "_2"));
                                if (TORSALIONodeHelper.getNodeText(TdList[2]).Replace(" ", "") != dataList_3[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第3欄 為錯誤或多出的內容，內容應為：" + dataList_3[dataCount], -50, "table=1_" + (i + 1) + "_3"));
                                if (TORSALIONodeHelper.getNodeText(TdList[3]).Replace(" ", "") != dataList_4[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第4欄 為錯誤或多出的內容，內容應為：" + dataList_4[dataCount], -50, "table=1_" + (i + 1) + "_4"));
                                if (TORSALIONodeHelper.getNodeText(TdList[4]).Replace(" ", "") != dataList_5[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第5欄 為錯誤或多出的內容，內容應為：" + dataList_5[dataCount], -50, "table=1_" + (i + 1) + "_5"));
                                if (TORSALIONodeHelper.getNodeText(TdList[5]).Replace(" ", "") != dataList_6[dataCount])
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第6欄 為錯誤或多出的內容，內容應為：" + dataList_6[dataCount], -50, "table=1_" + (i + 1) + "_6"));

                                // The counter stops at 4, so later rows keep indexing the fifth
                                // entry and the index never runs past the lists.
                                if ((dataCount + 1) <= 4)
                                    dataCount++;
                            }
                        }
                    }
                }
                // For example, two graded data rows leave dataCount at 2, which produces
                // "缺少：2筆資料". Six rows leave it at 4, so no shortage is reported.
                if (dataCount != 4)
                    ResultList.Add(new ResultInfo("缺少：" + (4 - dataCount) + "筆資料", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));

            return ResultList;
        }

        /// <summary>
        /// Checks the title text in row 1, column 1 of the table. A missing table costs a single
        /// fixed deduction of 320.
        /// </summary>
        private static List<ResultInfo> d4401_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            //找不到該內容時，直接給扣分
            if (tbl == null)
            {
                ResultInfo tmp = new ResultInfo("找不到表格第一列，遺失16個字", -320, "");
                ResultList.Add(tmp);
            }
            else
            {
                // The cell check and its -20 penalty are handled by checkTableCell. Its results
                // are appended to ResultList through mergeResultList.
                TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -20, "text=90年業務部門主管業績獎金統計表"));
            }



            return ResultList;
        }

        /// <summary>
        /// Finds the column-header row among the first three rows and checks the six header labels
        /// in that row. When no row qualifies, a single deduction of 380 is recorded.
        /// </summary>
        private static List<ResultInfo> d4401_08(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");
                bool HaveData = false;

                for (int i = 0; i < TrList.Count; i++)
                {
                    // Only indexes 0 to 2 are considered.
                    if (i >= 3) break;

                    List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");
                    string str = TrList[i].getNodeText().Replace(" ", "");

                    // "&&" binds tighter than "||". A row qualifies if it is non-empty, has at
                    // least five cells and contains none of the digits 9, 2, 1, 0. It also
                    // qualifies if it is the third row, or if it contains "姓名". For example, a
                    // title row containing "90" fails the first test, and so does index 0. If
                    // nothing earlier qualifies, index 2 always does.
                    if (str.Length > 0 && TdList.Count > 4 && !str.Contains("9") && !str.Contains("2") && !str.Contains("1") && !str.Contains("0") || i == 2 || str.Contains("姓名"))
                    {
                        HaveData = true;

                        // The row number passed is i + 1 because checkTableCell takes 1-based
                        // positions. The header row found here is used, not a fixed row.
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 1, -20, "text=部門名稱"));
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 2, -20, "text=主管姓名"));
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 3, -20, "text=業績達成率"));
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 4, -20, "text=毛利"));
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 5, -20, "text=年薪"));
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 6, -20, "text=獎金"));
                        break;
                    }
                }

                // This is reached only when the loop ends without a qualifying row, meaning the
                // table has fewer than three rows and none of them qualified.
                if (!HaveData)
                    ResultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少19個字）", -380, ""));
            }
            else ResultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少19個字）", -380, ""));

            return ResultList;
        }

        /// <summary>
        /// Checks the formatting of the title paragraph. Each missing property costs 10. When the
        /// table or the title paragraph cannot be found, all four properties are reported at once.
        /// </summary>
        private static List<ResultInfo> d4401_09(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();


            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");
            if (tbl == null)
            {
                ResultList.Add(new ResultInfo("找不到表格第一列，標題應設定為18 點", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，標題應設定為斜體字型", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
            }
            else
            {
                // The paragraph is located by its exact title text. The checks below search only
                // inside that paragraph.
                TORSALIONode td_1 = TORSALIONodeHelper.SearchParagraph(tbl, "90年業務部門主管業績獎金統計表");
                // The size test looks for w:sz with value 36. WordprocessingML gives font size in
                // half-points, so 36 is the 18 points named in the message. Italic only requires a
                // w:i node to be present; alignment needs w:jc "center", and underline needs w:u
                // "single".
                if (td_1 == null)
                {
                    ResultList.Add(new ResultInfo("找不到【90年業務部門主管業績獎金統計表】，標題應設定為18 點", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年業務部門主管業績獎金統計表】，標題應設定為斜體字型", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年業務部門主管業績獎金統計表】，應置中對齊", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年業務部門主管業績獎金統計表】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    //設定：字型大小為18點
                    if (td_1.SearchNodeByAttrVal("w:sz", "w:val", "36") == null)
                        ResultList.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));

                    //設定：字型應為斜體
                    if (td_1.SearchNodeByName("w:i") == null)
                        ResultList.Add(new ResultInfo("標題應設定為斜體字型", -10, "table=1_1_0"));

                    //設定：對齊方式要為置中
                    if (td_1.SearchNodeByAttrVal("w:jc", "w:val", "center") == null)
                        ResultList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));

                    //設定：下底線要為單線
                    if (td_1.SearchNodeByAttrVal("w:u", "w:val", "single") == null)
                        ResultList.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Checks the third row of the table, taken as the header row, for border style and font
        /// size in every cell.
        /// </summary>
        private static List<ResultInfo> d4401_11(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                // Rows are collected from the table node here, not from the whole start node.
                List<TORSALIONode> TrList = tbl.SearchNodesByName("w:tr");
                if (TrList.Count < 3) ResultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // Index 2 is the third row.
                    List<TORSALIONode> TdList = TrList[2].SearchNodesByName("w:tc");

                    for (int i = 0; i < TdList.Count; i++)
                    {
                        // A cell passes when its right and left borders are either absent or set
                        // to "nil", and its top and bottom borders are both "single" with w:sz
                        // "18". Border widths in WordprocessingML are in eighths of a point. Each
                        // failing cell gets one deduction, whichever side is wrong.
                        if (TdList[i].SearchNodeByAttrVal("w:right", "w:val", "nil") == null && TdList[i].SearchNodeByName("w:right") != null ||
                            TdList[i].SearchNodeByAttrVal("w:top", "w:val", "single") == null || TdList[i].SearchNodeByAttrVal("w:top", "w:sz", "18") == null ||
                            TdList[i].SearchNodeByAttrVal("w:left", "w:val", "nil") == null && TdList[i].SearchNodeByName("w:left") != null ||
                            TdList[i].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null || TdList[i].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null)
                        {
                            ResultList.Add(new ResultInfo("第3列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_3_" + (i + 1)));
                        }

                        // Here w:sz is the run font size element in half-points, so 28 means 14
                        // points. It is checked separately, so a cell can lose points twice.
                        if (TdList[i].SearchNodeByAttrVal("w:sz", "w:val", "28") == null)
                            ResultList.Add(new ResultInfo("第3列第" + (i + 1) + "欄 應設定為14 點", -10, "table=1_3_" + (i + 1)));
                    }
                }
            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));

            return ResultList;
        }
        /// <summary>
        /// Checks the spacing of data rows from the fourth row on. Each non-empty row must be
        /// followed by exactly one blank row, so the row after it must be empty and the row two
        /// below must not be.
        /// </summary>
        private static List<ResultInfo> d4401_12(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                List<TORSALIONode> TrList = StartNode.SearchNodesByName("w:tr");

                for (int i = 3; i < TrList.Count; i++)
                {
                    string nowStr = TrList[i].getNodeText().Replace(" ", "");
                    // An empty default means the last row never triggers the "next row should be
                    // blank" message.
                    string nextStr = "";
                    // A non-empty default means the "row two below should not be blank" check is
                    // skipped when that row does not exist.
                    string nextNextStr = "123";
                    if (i + 1 < TrList.Count)
                        nextStr = TrList[i + 1].getNodeText().Replace(" ", "");
                    if (i + 2 < TrList.Count)
                        nextNextStr = TrList[i + 2].getNodeText().Replace(" ", "");

                    if (nowStr.Length > 0)
                    {
                        // For example, data in rows 4 and 5 flags row 4, because the row under it
                        // is not blank.
                        if (nextStr.Length > 0)
                            ResultList.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開：第" + (i + 1) + "列內容下應為空白列", -10, "table=1_" + (i + 1) + "_0"));
                        // Index i + 2 is the row two below, which is i + 3 when numbered from 1.
                        // This is why the message and location use i + 3.
                        if (nextNextStr.Length == 0)
                            ResultList.Add(new ResultInfo("每一筆資料記錄僅以一空白列相隔開：第" + (i + 3) + "列內容不應為空白列", -10, "table=1_" + (i + 3) + "_0"));
                    }
                }
            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));

            return ResultList;
        }

        /// <summary>
        /// Checks the borders of the data section and the label cell on the total row. The fourth
        /// row needs a thick top border, the last row needs a thick bottom border, and the rows
        /// between must have no visible borders.
        /// </summary>
        private static List<ResultInfo> d4401_13(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode tbl = StartNode.SearchNodeByName("w:tbl");

            if (tbl != null)
            {
                // Border checks use rows from the table node. The label check further down uses
                // rows from the whole start node.
                List<TORSALIONode> TrList = tbl.SearchNodesByName("w:tr");
                int ErrorList = 0;

                // With exactly three rows, the loop below does not run, but the third row is still
                // checked as the last row.
                if (TrList.Count < 3) ResultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // The loop stops before the last row, which gets its own rule after the loop.
                    for (int i = 3; i < TrList.Count - 1; i++)
                    {
                        List<TORSALIONode> TdList = TrList[i].SearchNodesByName("w:tc");

                        switch (i)
                        {
                            // The first data row needs top "single" size 18. Its right, left and
                            // bottom borders must be absent or "nil".
                            case 3:
                                for (int d = 0; d < TdList.Count; d++)
                                {
                                    if (TdList[d].SearchNodeByAttrVal("w:right", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:right") != null ||
                                        TdList[d].SearchNodeByAttrVal("w:top", "w:val", "single") == null || TdList[d].SearchNodeByAttrVal("w:top", "w:sz", "18") == null ||
                                        TdList[d].SearchNodeByAttrVal("w:left", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:left") != null ||
                                        TdList[d].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:bottom") != null)
                                    {
                                        ErrorList++;
                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (d + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (d + 1)));
                                    }
                                }
                                break;
                            // Rows between the first data row and the last row must have every
                            // side either absent or "nil".
                            default:
                                for (int d = 0; d < TdList.Count; d++)
                                {
                                    if (TdList[d].SearchNodeByAttrVal("w:right", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:right") != null ||
                                        TdList[d].SearchNodeByAttrVal("w:top", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:top") != null ||
                                        TdList[d].SearchNodeByAttrVal("w:left", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:left") != null ||
                                        TdList[d].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null && TdList[d].SearchNodeByName("w:bottom") != null)
                                    {
                                        ErrorList++;
                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (d + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (d + 1)));
                                    }
                                }
                                break;
                        }

                    }

                    // The last row needs bottom "single" size 18. Its other three sides must be
                    // absent or "nil".
                    int index = TrList.Count - 1;
                    List<TORSALIONode> TdList1 = TrList[index].SearchNodesByName("w:tc");

                    for (int i = 0; i < TdList1.Count; i++)
                    {
                        if (TdList1[i].SearchNodeByAttrVal("w:right", "w:val", "nil") == null && TdList1[i].SearchNodeByName("w:right") != null ||
                            TdList1[i].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null || TdList1[i].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||
                            TdList1[i].SearchNodeByAttrVal("w:left", "w:val", "nil") == null && TdList1[i].SearchNodeByName("w:left") != null ||
                            TdList1[i].SearchNodeByAttrVal("w:top", "w:val", "nil") == null && TdList1[i].SearchNodeByName("w:top") != null)
                        {
                            ErrorList++;
                            ResultList.Add(new ResultInfo("第" + (TrList.Count) + "列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_" + (TrList.Count) + "_" + (i + 1)));
                        }
                    }
                }

                // The second-to-last cell of the last row must read exactly the total label. It is
                // compared without removing spaces, so any spacing inside the label fails the
                // check. The location column is TdList.Count - 1, the 1-based position of that
                // cell.
                List<TORSALIONode> TrList1 = StartNode.SearchNodesByName("w:tr");
                if (TrList1.Count > 0)
                {
                    List<TORSALIONode> TdList = TrList1[TrList1.Count - 1].SearchNodesByName("w:tc");
                    if (TdList.Count > 1)
                    {
                        string str = TdList[TdList.Count - 2].getNodeText();
                        if ("部門主管獎金總計" != str)
                        {
                            ResultList.Add(new ResultInfo("內容錯誤，找不到部門主管獎金總計", -50, "table=1_" + TrList1.Count + "_" + (TdList.Count - 1)));
                        }
                    }
                    else ResultList.Add(new ResultInfo("找不到【部門主管獎金總計】", -50, ""));
                }
                else ResultList.Add(new ResultInfo("找不到【部門主管獎金總計】", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));

            return ResultList;
        }


    }
}
