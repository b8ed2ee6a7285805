/*
 * Grades the first table of a word-processing document against a fixed answer key and returns
 * findings. Check lowercases a question ID and hands StartNode to the matching d4101_ method,
 * whose list of ResultInfo entries it returns; each entry carries a message, a negative score and
 * a location such as table=1_row_col. Each method builds a fresh list from the node tree, reading
 * rows (w:tr), cells (w:tc) and formatting elements through TORSALIONodeHelper. The class holds no
 * fields, so calls share no state and may run in any order. Most checks compare cell text in row
 * order with hard-coded values; the rest test borders, alignment, font size and repeated header
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check4
{
    /// <summary>
    /// Holds one public static entry point and one private static check per supported question ID;
    /// every check starts its own result list, so one check's findings never leak into another's.
    /// </summary>
    public class Check_W41
    {
        /// <summary>
        /// Returns the findings for one question. The ID is lowercased before matching, so D4101_02
        /// and d4101_02 reach the same check. An ID without a case leaves the initial empty list,
        /// so an empty result means either no findings or an unrecognised ID. A null
        /// StepDetailQuestionID throws at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d4101_02":
                    listResult = d4101_02(StartNode);
                    break;
                case "d4101_03":
                    listResult = d4101_03(StartNode);
                    break;
                case "d4101_04":
                    listResult = d4101_04(StartNode);
                    break;
                case "d4101_05":
                    listResult = d4101_05(StartNode);
                    break;
                case "d4101_06":
                    listResult = d4101_06(StartNode);
                    break;
                case "d4101_07":
                    listResult = d4101_07(StartNode);
                    break;
                case "d4101_08":
                    listResult = d4101_08(StartNode);
                    break;
                case "d4101_09":
                    listResult = d4101_09(StartNode);
                    break;
                case "d4101_10":
                    listResult = d4101_10(StartNode);
                    break;
                case "d4101_11":
                    listResult = d4101_11(StartNode);
                    break;
                case "d4101_12":
                    listResult = d4101_12(StartNode);
                    break;
                case "d4101_13":
                    listResult = d4101_13(StartNode);
                    break;
                case "d4101_14":
                    listResult = d4101_14(StartNode);
                    break;
                case "d4101_15":
                    listResult = d4101_15(StartNode);
                    break;
                case "d4101_16":
                    listResult = d4101_16(StartNode);
                    break;
                case "d4101_17":
                    listResult = d4101_17(StartNode);
                    break;
                case "d4101_18":
                    listResult = d4101_18(StartNode);
                    break;
                case "d4101_19":
                    listResult = d4101_19(StartNode);
                    break;
                case "d4101_21":
                    listResult = d4101_21(StartNode);
                    break;
                case "d4101_22":
                    listResult = d4101_22(StartNode);
                    break;
                case "d4101_23":
                    listResult = d4101_23(StartNode);
                    break;
                case "d4101_24":
                    listResult = d4101_24(StartNode);
                    break;
            }

            return listResult;
        }
        /// <summary>
        /// Checks the first three columns: department names in column 0, manager names and 部門總和
        /// subtotal markers in column 1, and salesperson names in column 2. The rows are walked
        /// once, and several independent order cursors advance as expected names appear; the
        /// verdicts that depend on the whole table are added after the loop. Every finding in this
        /// method costs -50.
        /// </summary>
        static List<ResultInfo> d4101_02(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            // A null or childless StartNode skips every check and yields one no-document entry
            // instead; the other methods that test StartNode follow the same pattern.
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // Rows are taken in list order; t is the index in this list, and t + 1 is the
                // 1-based row used in location strings.
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                int iErr = 0;
                // The cursor iArrDepartment walks through these four names in order. The trailing
                // empty string is a sentinel that sDepartment never equals, so the cursor reaches 4
                // only after all four names were seen in order.
                string[] arr_sDepartments = { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                int iArrDepartment = 0;
                // Counts rows whose column 0 holds the company-total label; only zero versus
                // non-zero matters after the loop.
                int iDepatmentSum = 0;
                // Managers not yet seen. Each is removed on its first appearance in column 1, so
                // whatever remains after the loop is reported as missing. The list is rebuilt on
                // every call, so each call starts with all four.
                List<string> arrSalesssManager = new List<string>() { "周四海", "衛八方", "蔣九州", "許兆豐" };
                // Counts rows whose column 1 reads 部門總和; exactly four are expected.
                int iDepartment4 = 0;
                // Expected salesperson order for each of the four departments, checked against
                // column 2. Like arr_sDepartments, each array ends with an empty sentinel, so its
                // cursor reaches 4 only after all four names appear in order. No name appears in
                // more than one of these arrays, so a given name can move at most one cursor.
                string[] strSalesMan1 = new string[] { "趙一帆", "錢二林", "孫三木", "周四海", "" };
                string[] strSalesMan2 = new string[] { "鄭五岳", "馮六和", "褚七星", "衛八方", "" };
                string[] strSalesMan3 = new string[] { "蔣九州", "沈十全", "韓百川", "楊千里", "" };
                string[] strSalesMan4 = new string[] { "秦萬山", "尤億安", "許兆豐", "何京華", "" };

                // Cursors into strSalesMan1 to strSalesMan4; each advances only when its own next
                // expected name is seen.
                int iCountMan1 = 0, iCountMan2 = 0, iCountMan3 = 0, iCountMan4 = 0;

                // Out-of-turn hits for each sequence: a row names a member of that sequence that
                // is not the one its cursor currently expects.
                int iManErr1 = 0, iManErr2 = 0, iManErr3 = 0, iManErr4 = 0;

                // All checks share this single pass, so each row is judged against the cursor
                // positions that earlier rows left behind.
                for (int t = 0; t < listtr.Count; t++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[t], "w:tc");
                    // Rows with fewer than four cells are skipped entirely, so they never move a
                    // cursor or add to any count.
                    if (tdlist.Count > 3)
                    {
                        // Text of the first three cells. Empty text means the row has nothing in
                        // that role, and each block below runs only when its text is non-empty.
                        string sDepartment = TORSALIONodeHelper.getNodeText(tdlist[0]);
                        string sSalesman = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        string sBu = TORSALIONodeHelper.getNodeText(tdlist[2]);
                        if (sDepartment != "")
                        {
                            // A match with the expected department means the rest of that row must
                            // be blank. Each non-empty cell after column 0 adds one finding at its
                            // own column; for example, text in tdlist[3] of row t = 4 is reported
                            // at table=1_5_4.
                            if (sDepartment == arr_sDepartments[iArrDepartment])
                            {
                                for (int t1 = 0; t1 < tdlist.Count; t1++)
                                {
                                    if (t1 != 0)
                                    {
                                        string s1 = TORSALIONodeHelper.getNodeText(tdlist[t1]);
                                        if (s1.Length > 0)
                                            listResult.Add(new ResultInfo("部門名稱【" + sDepartment + "】右方應為空白", -50, "table=1_" + (t + 1) + "_" + (t1 + 1)));
                                    }
                                }

                                // Stops the cursor at the sentinel index 4, so
                                // arr_sDepartments[iArrDepartment] stays in range for later rows.
                                if (arr_sDepartments.Length - 1 > iArrDepartment)
                                    iArrDepartment++;
                            }
                            else
                            {
                                // The name is not the one expected. If it matches any other
                                // department name, either a repeat or one out of turn, one finding
                                // is added; unrelated text such as the company-total label adds
                                // nothing here. The cursor does not move, so the expected name can
                                // still match on a later row.
                                for (int d = 0; d < arr_sDepartments.Length; d++)
                                    if (arr_sDepartments[d] == sDepartment)
                                        listResult.Add(new ResultInfo("每一「部門名稱」只能出現一次", -50, "table=1_" + (t + 1) + "_1"));
                            }

                            // Any of the listed spellings counts as the company-total row.
                            if (sDepartment == "公司年度總和" || sDepartment == "公司年度總和" || sDepartment == "公司年度總合")
                                iDepatmentSum++;
                        }
                        if (sSalesman != "")
                        {
                            // Column 1 is compared only with managers not yet seen. For a match,
                            // every cell other than column 1 must be blank, so a manager's row
                            // holds nothing else; each filled cell is one finding that quotes its
                            // text.
                            for (int a = 0; a < arrSalesssManager.Count(); a++)
                            {
                                if (sSalesman == arrSalesssManager[a])
                                {
                                    for (int tdIndex = 0; tdIndex < tdlist.Count; tdIndex++)
                                    {
                                        if (tdIndex != 1)
                                        {
                                            string notEmptyStr = TORSALIONodeHelper.getNodeText(tdlist[tdIndex]);
                                            if (notEmptyStr.Length > 0)
                                                listResult.Add(new ResultInfo("主管姓名【" + sSalesman + "】左右方應為空白，需清除" + notEmptyStr + "內容", -50, "table=1_" + (t + 1) + "_" + (tdIndex + 1)));
                                        }
                                    }


                                    // After removal, a second row with the same manager is not
                                    // rechecked for blank cells, and the name can no longer be
                                    // reported as missing. The break ends the search for this row.
                                    arrSalesssManager.RemoveAt(a);
                                    a--;
                                    break;
                                }
                            }

                            // A subtotal row needs only columns 0 and 2 to be blank, unlike a
                            // manager row; its other columns may hold figures.
                            if (sSalesman == "部門總和")
                            {
                                iDepartment4++;
                                for (int SalesmanIndex = 0; SalesmanIndex < tdlist.Count; SalesmanIndex++)
                                {
                                    if (SalesmanIndex == 0 || SalesmanIndex == 2)
                                    {
                                        string notEmptyStr = TORSALIONodeHelper.getNodeText(tdlist[SalesmanIndex]);
                                        if (notEmptyStr.Length > 0)
                                            listResult.Add(new ResultInfo("主管姓名【" + sSalesman + "】左右方應為空白，需清除" + notEmptyStr + "內容", -50, "table=1_" + (t + 1) + "_" + (SalesmanIndex + 1)));
                                    }
                                }
                            }
                        }

                        // Column 2 is offered to all four sequences in turn. A sequence whose
                        // expected name matches advances. Otherwise the name counts as an error
                        // only if it belongs to that sequence, so names from other departments
                        // leave it untouched. For example, with iCountMan2 at 2, meeting that
                        // sequence's first name again sets iManErr2 to 1 and leaves the cursor at
                        // 2.
                        if (sBu != "")
                        {

                            if (sBu == strSalesMan1[iCountMan1])
                            {
                                // Like the department cursor, this cursor halts at the sentinel
                                // index 4. Once there, any later name from the same array is
                                // counted as an error, because the sentinel never equals non-empty
                                // text.
                                if (strSalesMan1.Length - 1 > iCountMan1)
                                    iCountMan1++;
                            }
                            else
                            {
                                for (int sbuIndex = 0; sbuIndex < strSalesMan1.Count(); sbuIndex++)
                                    if (strSalesMan1[sbuIndex] == sBu)
                                        iManErr1 += 1;
                            }


                            if (sBu == strSalesMan2[iCountMan2])
                            {
                                if (strSalesMan2.Length - 1 > iCountMan2)
                                    iCountMan2++;
                            }
                            else
                            {
                                for (int sbuIndex = 0; sbuIndex < strSalesMan2.Count(); sbuIndex++)
                                    if (strSalesMan2[sbuIndex] == sBu)
                                        iManErr2 += 1;
                            }


                            if (sBu == strSalesMan3[iCountMan3])
                            {
                                if (strSalesMan3.Length - 1 > iCountMan3)
                                    iCountMan3++;
                            }
                            else
                            {
                                for (int sbuIndex = 0; sbuIndex < strSalesMan3.Count(); sbuIndex++)
                                    if (strSalesMan3[sbuIndex] == sBu)
                                        iManErr3 += 1;
                            }


                            if (sBu == strSalesMan4[iCountMan4])
                            {
                                if (strSalesMan4.Length - 1 > iCountMan4)
                                    iCountMan4++;
                            }
                            else
                            {
                                for (int sbuIndex = 0; sbuIndex < strSalesMan4.Count(); sbuIndex++)
                                    if (strSalesMan4[sbuIndex] == sBu)
                                        iManErr4 += 1;
                            }

                        }
                    }
                }

                // This passes only when the department cursor reached the sentinel. Departments
                // that are absent, repeated before the end, or out of order keep it below 4.
                if (iErr > 0 || iArrDepartment != 4)
                    listResult.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50, ""));

                // A table with no company-total row in column 0 gets exactly one finding, however
                // many other errors it has.
                if (iDepatmentSum == 0)
                    listResult.Add(new ResultInfo("找不到公司年度總和", -50, ""));

                // Leftover managers are joined with 、 into a single message; with two leftovers X
                // and Y the text after the colon reads X、Y.
                if (arrSalesssManager.Count() > 0)
                {
                    string stemp = "";
                    for (int inf1 = 0; inf1 < arrSalesssManager.Count(); inf1++)
                        stemp += (stemp == "" ? arrSalesssManager[inf1] : "、" + arrSalesssManager[inf1]);
                    listResult.Add(new ResultInfo("找不到主管姓名：" + stemp, -50, ""));

                }
                // Too few and too many subtotal rows both fail; five such rows produce 實際有5個.
                if (iDepartment4 != 4)
                    listResult.Add(new ResultInfo("部門總和應有4個，實際有" + iDepartment4 + "個", -50, ""));


                // A sequence fails if any out-of-turn hit occurred or if its cursor did not reach
                // 4. For example, three names in order with the fourth absent leave the cursor at
                // 3, so the sequence fails even with no errors.
                if (iManErr1 > 0 || iCountMan1 != 4)
                    listResult.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：趙一帆、錢二林、孫三木、周四海", -50, ""));

                if (iManErr2 > 0 || iCountMan2 != 4)
                    listResult.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：鄭五岳、馮六和、褚七星、衛八方", -50, ""));

                if (iManErr3 > 0 || iCountMan3 != 4)
                    listResult.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：蔣九州、沈十全、韓百川、楊千里", -50, ""));

                if (iManErr4 > 0 || iCountMan4 != 4)
                    listResult.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：秦萬山、尤億安、許兆豐、何京華", -50, ""));

            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }
        /// <summary>
        /// Compares column 4 (the fifth) of each person row with sixteen expected figures, taken in
        /// order of appearance. Rows are recognised by their content rather than by position, and
        /// each mismatch is reported at its own row and column and costs -50.
        /// </summary>
        static List<ResultInfo> d4101_03(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // Expected texts in row order. iEachCount picks the entry for the next qualifying
                // row, so a missing or extra row shifts every later comparison by one.
                string[] a_val = new string[] { "59329290", "77134650", "70161300", "41242150", "27513690", "64682552", "66217360"
                    , "61356130", "101364940", "55465540", "49453610", "103868250", "69012160", "81077210", "82954970", "55400550" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 4)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[4], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[4]);
                        // Spaces are removed before comparing, so a figure typed with spaces
                        // between digit groups still matches; any other separator stays in the
                        // text and causes a mismatch.
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[2], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[2]);
                        // Column 2 is read only to tell person rows from rows that leave it blank,
                        // such as the 部門總和 rows that d4101_02 requires to be blank there.
                        val2 = str.Replace(" ", "");

                        // A row qualifies when its value is non-empty, is not the column header,
                        // is longer than six characters, and column 2 is filled. A value such as 0
                        // fails the length test, so it neither matches nor uses up an expected
                        // slot.
                        if (val != "" && val != "達成業績" && val.Length > 6 && val2 != "")
                        {
                            // The bound stops a_val from being read past index 15. A seventeenth
                            // qualifying row is still counted but is not compared.
                            if (iEachCount < 16 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (i + 1) + "列第5欄內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_5"));
                            }

                            iEachCount++;
                        }
                    }
                }

                // Only a shortfall is reported: 14 qualifying rows give 僅找到14筆 with 還差2筆, while
                // more than 16 add no count finding.
                if (iEachCount < 16)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【達成業績】之總額 還差" + (16 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Flags every row whose fifth cell reads exactly 0, because rows with zero achievement
        /// should not be listed. It also adds one finding when no row has five or more cells.
        /// </summary>
        static List<ResultInfo> d4101_04(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                int iTrCount = 0;
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 4)
                    {
                        // Every row with at least five cells counts, header rows included; the
                        // count only detects the case where no such row exists.
                        iTrCount += 1;
                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[4], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[4]);
                        val = str.Replace(" ", "");

                        // Only the exact text 0, after spaces are removed, is caught; 0.0 or 00
                        // pass.
                        if (val == "0")
                            listResult.Add(new ResultInfo("第" + (i + 1) + "列第5欄內容之個人達成業績若為零者，不須列印 ", -50, "table=1_" + (i + 1) + "_5"));
                    }
                }

                if (iTrCount == 0)
                    listResult.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Applies the same ordered comparison as d4101_03 to the rate text in column 5 (the
        /// sixth), with findings located in column 6.
        /// </summary>
        static List<ResultInfo> d4101_05(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // Rates are compared as exact text, so a value with two decimals such as 68.30%
                // fails, and so does one without the % sign.
                string[] a_val = new string[] { "68.3%", "88.7%", "80.7%", "47.4%", "36.7%", "86.3%", "88.4%"
                    , "81.9%", "101.4%", "55.5%", "49.5%", "103.9%", "77.5%", "91.0%", "93.1%", "62.2%" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 5)
                    {
                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[5], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[5]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[2], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[2]);
                        val2 = str.Replace(" ", "");

                        // The length floor is 1 rather than 6 because rates are short: 68.3% has
                        // five characters and would be dropped by the rule used for money columns.
                        // A one-character value is still skipped.
                        if (val != "" && val != "業績達成率" && val.Length > 1 && val2 != "")
                        {
                            if (iEachCount < 16 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (i + 1) + "列第6欄內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_6"));
                            }

                            iEachCount++;
                        }
                    }
                }

                if (iEachCount < 16)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【業績達成率】還差" + (16 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Applies the same ordered comparison to column 6 (the seventh), against sixteen expected
        /// figures. Rows with a blank column 2, and values of six or fewer characters, are not
        /// counted.
        /// </summary>
        static List<ResultInfo> d4101_06(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                string[] a_val = new string[] { "25514060", "33170560", "30170840", "17737890", "11832440", "27814650", "28476860"
                    , "26383670", "43594490", "23854150", "21266930", "44666610", "29679270", "34869930", "35674760", "23826550" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 6)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[6], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[6]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[2], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[2]);
                        val2 = str.Replace(" ", "");

                        if (val != "" && val != "毛利" && val.Length > 6 && val2 != "")
                        {
                            if (iEachCount < 16 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (i + 1) + "列第7欄內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_7"));
                            }

                            iEachCount++;
                        }
                    }
                }

                // As in the other ordered checks, 13 qualifying rows yield one finding saying
                // 還差3筆.
                if (iEachCount < 16)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【毛利】還差" + (16 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Counts rows whose column 1 reads 部門總和 after spaces are removed. Any count other than
        /// exactly four yields a single finding whose score grows with the distance from four.
        /// </summary>
        static List<ResultInfo> d4101_07(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();

            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    // Only column 1 is read, so every row with two or more cells takes part.
                    if (tdlist.Count > 1)
                    {
                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[1], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        val = str.Replace(" ", "");

                        if (val == "部門總和")
                            iEachCount++;
                    }
                }

                if (iEachCount != 4)
                    listResult.Add(new ResultInfo("部門總和應有4個，實際有" + iEachCount + "個", (-20 * Math.Abs(4 - iEachCount)) * 4, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Checks the target figure in column 3 (the fourth) of the four 部門總和 rows against expected
        /// values in order. Here a row qualifies when column 1 reads 部門總和, not when column 2 is
        /// filled.
        /// </summary>
        static List<ResultInfo> d4101_08(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // One value for each subtotal row, in the order those rows appear.
                string[] a_val = new string[] { "347680000", "299720000", "400000000", "356400000" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 4)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[3], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[3]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[1], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        val2 = str.Replace(" ", "");

                        // Non-subtotal rows never qualify, whatever their figures. The five-cell
                        // requirement above applies even though only columns 1 and 3 are read.
                        if (val != "" && val != "業績目標" && val.Length > 6 && val2 == "部門總和")
                        {
                            if (iEachCount < 4 && val != a_val[iEachCount])
                            {
                                // The message numbers the subtotal from 1 to 4, while the location
                                // gives the table row and the 1-based column 4.
                                listResult.Add(new ResultInfo("第" + (iEachCount + 1) + "筆【部門總和-業績目標】內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_4"));
                            }

                            iEachCount++;
                        }
                    }
                }

                if (iEachCount < 4)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【部門總和-業績目標】 還差" + (4 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Applies the same subtotal comparison to the achieved figure in column 4, requiring more
        /// than five cells per row; findings are located in column 5.
        /// </summary>
        static List<ResultInfo> d4101_09(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                string[] a_val = new string[] { "247867390", "219769732", "310152340", "288444890" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 5)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[4], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[4]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[1], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        val2 = str.Replace(" ", "");

                        if (val != "" && val != "達成業績" && val.Length > 6 && val2 == "部門總和")
                        {
                            if (iEachCount < 4 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (iEachCount + 1) + "筆【部門總和-達成業績】內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_5"));
                            }
                            iEachCount++;
                        }
                    }
                }

                if (iEachCount < 4)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【部門總和-達成業績】 還差" + (4 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Applies the same subtotal comparison to the rate text in column 5, with findings located
        /// in column 6.
        /// </summary>
        static List<ResultInfo> d4101_10(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                string[] a_val = new string[] { "71.3%", "73.3%", "77.5%", "80.9%" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 6)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[5], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[5]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[1], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        val2 = str.Replace(" ", "");

                        // As in d4101_05, the length floor is 1 so that short rate texts such as
                        // 71.3% still qualify.
                        if (val != "" && val != "業績達成率" && val.Length > 1 && val2 == "部門總和")
                        {
                            if (iEachCount < 4 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (iEachCount + 1) + "筆【部門總和-業績達成率】內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_6"));
                            }

                            iEachCount++;
                        }
                    }
                }

                if (iEachCount < 4)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【部門總和-業績達成率】 還差" + (4 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Applies the same subtotal comparison to column 6, with four expected values and findings
        /// located in column 7.
        /// </summary>
        static List<ResultInfo> d4101_11(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                string[] a_val = new string[] { "106593350", "94507620", "133382180", "124050510" };
                int iEachCount = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (tdlist.Count > 6)
                    {

                        string val = "";
                        List<TORSALIO.Core.TORSALIONode> texts = TORSALIONodeHelper.SearchNodesByName(tdlist[6], "w:t");
                        string str = TORSALIONodeHelper.getNodeText(tdlist[6]);
                        val = str.Replace(" ", "");

                        string val2 = "";
                        texts = TORSALIONodeHelper.SearchNodesByName(tdlist[1], "w:t");
                        str = TORSALIONodeHelper.getNodeText(tdlist[1]);
                        val2 = str.Replace(" ", "");

                        if (val != "" && val != "毛利" && val.Length > 6 && val2 == "部門總和")
                        {
                            if (iEachCount < 4 && val != a_val[iEachCount])
                            {
                                listResult.Add(new ResultInfo("第" + (iEachCount + 1) + "筆【部門總和-毛利】內容應為： " + a_val[iEachCount], -50, "table=1_" + (i + 1) + "_7"));
                            }
                            iEachCount++;
                        }
                    }
                }

                if (iEachCount < 4)
                    listResult.Add(new ResultInfo("僅找到" + iEachCount + "筆【部門總和-毛利】 還差" + (4 - iEachCount) + "筆", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Checks that the first cell of the last row reads 公司年度總和. It passes the first w:tbl, the
        /// last row's 1-based number and column 1 to checkTableCell at -20 per unit, then merges
        /// that call's findings into the result.
        /// </summary>
        static List<ResultInfo> d4101_12(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTR = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTR.Count > 0)
                {
                    // Only the last row of the whole w:tr list is inspected.
                    List<TORSALIO.Core.TORSALIONode> listTD = TORSALIONodeHelper.SearchNodesByName(listTR[listTR.Count - 1], "w:tc");
                    if (listTD.Count > 0)
                    {
                        TORSALIO.Core.TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
                        // listTR.Count serves as the row argument; because checkTableCell takes
                        // 1-based rows (d4101_17 passes 1 for the first row), this names the last
                        // row.
                        TORSALIONodeHelper.mergeResultList(listResult,
                            TORSALIONodeHelper.checkTableCell(tbl, listTR.Count, 1, -20, new string[] { "text=公司年度總和" })
                           );
                    }
                    else
                        listResult.Add(new ResultInfo("找不到「公司年度總和」之標題", -120, ""));
                }
                else
                    listResult.Add(new ResultInfo("找不到「公司年度總和」之標題", -120, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Checks the target total in the last row by counting cells from the right-hand end rather
        /// than from column 0.
        /// </summary>
        static List<ResultInfo> d4101_13(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTR = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTR.Count > 0)
                {
                    List<TORSALIO.Core.TORSALIONode> listTD = TORSALIONodeHelper.SearchNodesByName(listTR[listTR.Count - 1], "w:tc");
                    // Requiring more than four cells keeps listTD.Count - 4 at index 1 or higher.
                    if (listTD.Count > 4)
                    {
                        // With seven cells this reads index 3, and the location column
                        // listTD.Count - 3 = 4 is the same cell counted from 1.
                        string sVal = TORSALIONodeHelper.getNodeText(listTD[listTD.Count - 4]);
                        if (sVal != "1403800000")
                            listResult.Add(new ResultInfo("找不到【公司年度總和-業績目標】：1403800000", -50, "table=1_" + listTR.Count + "_" + (listTD.Count - 3)));

                    }
                    else
                        listResult.Add(new ResultInfo("找不到【公司年度總和-業績目標】：1403800000", -50, "table=1_" + (listTR.Count - 1) + "_0"));
                }
                else
                    listResult.Add(new ResultInfo("找不到【公司年度總和-業績目標】：1403800000", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        static List<ResultInfo> d4101_14(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTR = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTR.Count > 0)
                {
                    List<TORSALIO.Core.TORSALIONode> listTD = TORSALIONodeHelper.SearchNodesByName(listTR[listTR.Count - 1], "w:tc");
                    if (listTD.Count > 4)
                    {
                        // Reads the third cell from the end, which is index 4 of a seven-cell row,
                        // reported as column 5.
                        string sVal = TORSALIONodeHelper.getNodeText(listTD[listTD.Count - 3]);
                        if (sVal != "1066234352")
                            listResult.Add(new ResultInfo("找不到【公司年度總和-達成業績】：1066234352", -50, "table=1_" + listTR.Count + "_" + (listTD.Count - 2)));
                    }
                    else
                        listResult.Add(new ResultInfo("找不到【公司年度總和-達成業績】：1066234352", -50, "table=1_" + (listTR.Count - 1) + "_0"));
                }
                else
                    listResult.Add(new ResultInfo("找不到【公司年度總和-達成業績】：1066234352", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        static List<ResultInfo> d4101_15(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTR = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTR.Count > 0)
                {
                    List<TORSALIO.Core.TORSALIONode> listTD = TORSALIONodeHelper.SearchNodesByName(listTR[listTR.Count - 1], "w:tc");
                    if (listTD.Count > 4)
                    {
                        // Reads the second cell from the end; the comparison is exact text, so
                        // both the percent sign and exactly one decimal place are required.
                        string sVal = TORSALIONodeHelper.getNodeText(listTD[listTD.Count - 2]);
                        if (sVal != "76.0%")
                            listResult.Add(new ResultInfo("找不到【公司年度總和-業績達成率】：76.0%", -50, "table=1_" + listTR.Count + "_" + (listTD.Count - 1)));

                    }
                    else
                        listResult.Add(new ResultInfo("找不到【公司年度總和-業績達成率】：76.0%", -50, "table=1_" + (listTR.Count - 1) + "_0"));
                }
                else
                    listResult.Add(new ResultInfo("找不到【公司年度總和-業績達成率】：76.0%", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        static List<ResultInfo> d4101_16(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTR = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTR.Count > 0)
                {
                    List<TORSALIO.Core.TORSALIONode> listTD = TORSALIONodeHelper.SearchNodesByName(listTR[listTR.Count - 1], "w:tc");
                    if (listTD.Count > 4)
                    {
                        // Reads the last cell; its 1-based column equals listTD.Count.
                        string sVal = TORSALIONodeHelper.getNodeText(listTD[listTD.Count - 1]);
                        if (sVal != "458533660")
                            listResult.Add(new ResultInfo("找不到【公司年度總和-毛利】：458533660", -50, "table=1_" + listTR.Count + "_" + listTD.Count));
                    }
                    else
                        listResult.Add(new ResultInfo("找不到【公司年度總和-毛利】：458533660", -50, "table=1_" + (listTR.Count - 1) + "_0"));
                }
                else
                    listResult.Add(new ResultInfo("找不到【公司年度總和-毛利】：458533660", -50, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Checks that row 1, column 1 of the first table holds the report title, through
        /// checkTableCell at -20 per unit. Only the presence of a w:tbl is tested here, not
        /// StartNode.
        /// </summary>
        static List<ResultInfo> d4101_17(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();

            TORSALIO.Core.TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tbl == null)
            {
                // -280 is the -20 rate times the 14 characters of the title, matching the 14
                // missing characters named in the message.
                ResultInfo resulterror = new ResultInfo("找不到表格第一列，遺失14個字", -280, "");
                listResult.Add(resulterror);
            }
            else
                TORSALIONodeHelper.mergeResultList(listResult
                    , TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -20, new string[] { "text=90年公司各部門業績統計報表" })
            );

            return listResult;
        }


        /// <summary>
        /// Finds the column-header row among the first three rows and checks its seven captions
        /// through checkTableCell at -20 per unit each. If no header row is found, or the document
        /// or table is absent, a single finding charges -560: the -20 rate times the 28 characters
        /// of the seven captions (4+4+5+4+4+5+2).
        /// </summary>
        static List<ResultInfo> d4101_18(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            TORSALIO.Core.TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                bool binHeader = false;
                for (int tri = 0; tri < listtr.Count; tri++)
                {
                    // Only rows 0 to 2 are examined.
                    if (tri >= 3)
                        break;

                    List<TORSALIO.Core.TORSALIONode> tdlist = TORSALIONodeHelper.SearchNodesByName(listtr[tri], "w:tc");
                    string val = TORSALIONodeHelper.getNodeText(listtr[tri]).Replace(" ", "");
                    // A row counts as the header when it has text, more than five cells and none
                    // of the digits 9, 2, 1 or 0, which rules out the title row because it
                    // contains 9 and 0. A row also counts if it contains 姓名, and the third row
                    // counts in any case. So with three or more rows a header is always chosen.
                    if ((val.Length > 0 && tdlist.Count > 5
                        && !val.Contains("9") && !val.Contains("2") && !val.Contains("1") && !val.Contains("0"))
                        || tri == 2 || (val.Contains("姓名")))
                    {
                        binHeader = true;

                        // Columns 1 to 7 of the chosen row are checked in order; tri + 1 converts
                        // the loop index to checkTableCell's 1-based row.
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 1, -20, new string[] { "text=部門名稱" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 2, -20, new string[] { "text=主管姓名" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 3, -20, new string[] { "text=業務員姓名" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 4, -20, new string[] { "text=業績目標" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 5, -20, new string[] { "text=達成業績" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 6, -20, new string[] { "text=業績達成率" })
                        );
                        TORSALIONodeHelper.mergeResultList(listResult
                            , TORSALIONodeHelper.checkTableCell(tbl, tri + 1, 7, -20, new string[] { "text=毛利" })
                        );

                        // Only the first row that qualifies is checked.
                        break;
                    }
                }

                if (!binHeader)
                    listResult.Add(
                        new ResultInfo("找不到文件或表格進行評分（缺少28個字）", -560, "")
                    );

            }
            else
                listResult.Add(
                    new ResultInfo("找不到文件或表格進行評分（缺少28個字）", -560, "")
                );

            return listResult;
        }

        /// <summary>
        /// Checks the title formatting and the repeated header rows of the first table. The title
        /// paragraph is found by its text. Its font size, centring and single underline are each
        /// tested by looking for an element with a given attribute value, and each missing setting
        /// is a separate -10 finding.
        /// </summary>
        static List<ResultInfo> d4101_19(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            TORSALIO.Core.TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (tbl == null)
            {
                // Without a table all three title findings are added, -30 in total, and the
                // header-row check is never reached.
                listResult.Add(new ResultInfo("找不到表格第一列，標題應設定為18 點", -10, ""));
                listResult.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                listResult.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
            }
            else
            {
                TORSALIO.Core.TORSALIONode para = TORSALIONodeHelper.SearchParagraph(tbl, new string[] { "90年公司各部門業績統計報表" });
                if (para == null)
                {
                    listResult.Add(new ResultInfo("找不到【90年公司各部門業績統計報表】，標題應設定為18 點", -10, "table=1_1_0"));
                    listResult.Add(new ResultInfo("找不到【90年公司各部門業績統計報表】，應置中對齊", -10, "table=1_1_0"));
                    listResult.Add(new ResultInfo("找不到【90年公司各部門業績統計報表】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // w:sz is measured in half-points, so a value of 36 means 18 points.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(para, "w:sz", "w:val", "36") == null)
                        listResult.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(para, "w:jc", "w:val", "center") == null)
                        listResult.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    // The underline passes only with w:val single; any other underline style
                    // counts as missing.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(para, "w:u", "w:val", "single") == null)
                        listResult.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }

                // A w:tblHeader marks a row to be repeated at the top of each page. Fewer than
                // three such elements fails, whichever rows carry them.
                if (tbl == null || TORSALIONodeHelper.SearchNodesByName(tbl, "w:tblHeader").Count < 3)
                    listResult.Add(new ResultInfo("表格應設定重複標題列為前三列", -10, ""));
            }
            return listResult;
        }

        /// <summary>
        /// Checks the font size and borders of each cell in the third row of the first table. Each
        /// cell can produce one size finding and one border finding, at -10 each.
        /// </summary>
        static List<ResultInfo> d4101_21(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();

            TORSALIO.Core.TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tbl != null)
            {
                List<TORSALIO.Core.TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");
                int iErr = 0;
                // With fewer than three rows there is no third row to inspect, so one finding
                // replaces all the cell checks.
                if (listtr.Count < 3)
                    listResult.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    int iRowCount = listtr.Count;

                    List<TORSALIO.Core.TORSALIONode> hertd = TORSALIONodeHelper.SearchNodesByName(listtr[2], "w:tc");
                    for (int i = 0; i < hertd.Count; i++)
                    {
                        // Size is checked only where the cell sets one: a cell with no w:sz
                        // passes, and a cell that has w:sz fails unless one of them has value 24,
                        // which is 12 points in half-points.
                        if (TORSALIONodeHelper.SearchNodeByName(hertd[i], "w:sz") != null)
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:sz", "w:val", "24") == null)
                                listResult.Add(new ResultInfo("第3列第" + (i + 1) + "欄 應為12點字型", -10, "table=1_3_" + (i + 1)));

                        // Border rule: left and right must be absent or nil, while top and bottom
                        // must both be single lines of size 18. Border w:sz counts eighths of a
                        // point, so 18 is 2.25 points. Any failing side gives one finding for the
                        // cell.
                        if (
                            (TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:right", "w:val", "nil") == null
                            && TORSALIONodeHelper.SearchNodeByName(hertd[i], "w:right") != null)

                            || (TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:bottom", "w:val", "single") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:bottom", "w:sz", "18") == null)

                            || (TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:left", "w:val", "nil") == null
                            && TORSALIONodeHelper.SearchNodeByName(hertd[i], "w:left") != null)

                            || TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:top", "w:val", "single") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(hertd[i], "w:top", "w:sz", "18") == null
                            )
                        {
                            iErr += 1;
                            listResult.Add(new ResultInfo("第3列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_3_" + (i + 1)));
                        }

                    }
                }
            }
            else
                listResult.Add(new ResultInfo("找不到表格", -10, ""));

            return listResult;
        }

        /// <summary>
        /// Checks borders and blank spacer rows for every row with more than two cells. 部門總和 rows
        /// get subtotal borders and must be followed by exactly one blank row, ordinary data rows
        /// must have no borders, and the last row must be preceded by exactly two blank rows. Each
        /// problem costs -10, and each missing subtotal row adds -10.
        /// </summary>
        static List<ResultInfo> d4101_22(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");


                int div_total_count = 0;

                for (int i = 0; i < listTr.Count; i++)
                {

                    List<TORSALIO.Core.TORSALIONode> listTd = TORSALIONodeHelper.SearchNodesByName(listTr[i], "w:tc");
                    if (listTd.Count > 2)
                    {
                        // Texts of the neighbouring rows, with spaces removed; a neighbour outside
                        // the list reads as empty text.
                        string supLine = (i - 1 < 0 ? "" : TORSALIONodeHelper.getNodeText(listTr[i - 1]).Replace(" ", ""));
                        string sLine = TORSALIONodeHelper.getNodeText(listTr[i]).Replace(" ", "");
                        string nextLine = (i + 1 >= listTr.Count ? "" : TORSALIONodeHelper.getNodeText(listTr[i + 1]).Replace(" ", ""));
                        string tdStr = TORSALIONodeHelper.getNodeText(listTd[1]).Replace(" ", "");
                        // Rows are classed by column 1 alone, so a subtotal row is recognised
                        // wherever it sits in the table.
                        if (tdStr == "部門總和")
                        {
                            div_total_count += 1;
                            for (int h = 0; h < listTd.Count; h++)
                            {
                                // The first cell of a subtotal row must have no border on any
                                // side; a side passes when its element is absent or has w:val nil.
                                // The other cells must have no left, right or bottom border, but
                                // need a single top line of size 8, which is one point in eighths,
                                // so only the figure cells carry a top line.
                                if (h == 0)
                                {
                                    //框線設定(左右上下)  left & right & bottom & top
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:right", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:right") == null
                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:bottom", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:bottom") == null

                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:left", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:left") == null

                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:top", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:top") == null))
                                    )
                                        listResult.Add(new ResultInfo("第" + (i + 1) + "列第" + (h + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (h + 1)));
                                }
                                else
                                {
                                    //框線設定(左右上下)  left & right & bottom & top
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:right", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:right") == null
                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:bottom", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:bottom") == null

                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:left", "w:val", "nil") != null
                                    || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:left") == null

                                    ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:top", "w:val", "single") != null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:top", "w:sz", "8") != null))
                                    )
                                        listResult.Add(new ResultInfo("第" + (i + 1) + "列第" + (h + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (h + 1)));
                                }

                            }

                            // The row after a subtotal must be blank; for example, a subtotal at
                            // index 5 needs row 6 to have no text.
                            if (i + 1 < listTr.Count)
                            {
                                string nxStr = TORSALIONodeHelper.getNodeText(listTr[i + 1]).Replace(" ", "");
                                if (nxStr.Length > 0)
                                {
                                    listResult.Add(new ResultInfo("第" + (i + 1) + "列部門總和後 應與下一個部門間以一空白列相間隔", -10, "table=1_" + (i + 1) + "_0"));
                                }

                                // When enough rows follow, the row after the spacer must hold
                                // text, so the gap is a single row; with 20 rows and i = 5, index
                                // 7 is tested. For a subtotal within four rows of the end the test
                                // is skipped, which leaves room for the two-row gap before the
                                // last row.
                                if (i + 3 < listTr.Count - 1)
                                {
                                    string nx2Str = TORSALIONodeHelper.getNodeText(listTr[i + 2]).Replace(" ", "");
                                    if (nx2Str.Length == 0)
                                        listResult.Add(new ResultInfo("第" + (i + 1) + "列部門總和後 與下一個部門間 僅需以一空白列相間隔", -10, "table=1_" + (i + 3) + "_0"));
                                }
                            }
                        }
                        else if (!sLine.Contains("部門") && !sLine.Contains("公司") && !supLine.Contains("部門名稱") && !nextLine.Contains("部門總和"))
                        {
                            // Rows reaching this loop contain neither 部門 nor 公司, do not follow a
                            // row containing 部門名稱, and do not precede a 部門總和 row. So the title,
                            // header and total rows, the first data row under the header, and the
                            // row just before each subtotal are all left out. Every cell of the
                            // remaining rows must be borderless on all four sides.
                            for (int h = 0; h < listTd.Count; h++)
                            {
                                //框線設定(左右上下)  left & right & bottom & top
                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:right", "w:val", "nil") != null
                                || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:right") == null
                                ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:bottom", "w:val", "nil") != null
                                || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:bottom") == null

                                ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:left", "w:val", "nil") != null
                                || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:left") == null

                                ) && (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:top", "w:val", "nil") != null
                                || TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:top") == null))
                                )
                                    listResult.Add(new ResultInfo("第" + (i + 1) + "列第" + (h + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (h + 1)));
                            }
                        }

                        // The gap before the last row is checked only when that row has more than
                        // two cells, because this test sits inside the cell-count condition.
                        if (i == listTr.Count - 1)
                        {
                            // Requires at least four earlier rows. With 40 rows, i = 39: rows 38
                            // and 37 must be blank and row 36 must hold text, which gives exactly
                            // two spacer rows.
                            if (i - 3 > 0)
                            {
                                string r1 = TORSALIONodeHelper.getNodeText(listTr[i - 1]).Replace(" ", "");
                                string r2 = TORSALIONodeHelper.getNodeText(listTr[i - 2]).Replace(" ", "");
                                string r3 = TORSALIONodeHelper.getNodeText(listTr[i - 3]).Replace(" ", "");
                                if (r1.Length > 0 || r2.Length > 0)
                                    listResult.Add(new ResultInfo("最後一列公司年度總和應以二空白列相間隔", -10, "table=1_" + (i + 1) + "_0"));

                                if (r3.Length == 0)
                                    listResult.Add(new ResultInfo("最後一列公司年度總和僅需以二空白列相間隔", -10, "table=1_" + (i + 1) + "_0"));
                            }
                        }

                    }
                }

                // Finding only one subtotal yields a single finding worth -30.
                if (div_total_count < 4)
                    listResult.Add(new ResultInfo("缺少" + (4 - div_total_count) + "個 部門總和", -10 * (4 - div_total_count), ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            return listResult;
        }

        /// <summary>
        /// Checks the horizontal alignment of non-empty cells from the third row on: text columns
        /// must be aligned left and figure columns right, and each violation costs -10. Empty cells
        /// are never checked.
        /// </summary>
        static List<ResultInfo> d4101_23(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTr.Count < 3)
                    listResult.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // t starts at 2, so the first two rows are skipped.
                    for (int t = 2; t < listTr.Count; t++)
                    {
                        List<TORSALIO.Core.TORSALIONode> listTd = TORSALIONodeHelper.SearchNodesByName(listTr[t], "w:tc");
                        // In the last row, column 0 is the only text column; in other rows with
                        // three or more cells, columns 0 to 2 are text columns. Other rows with
                        // fewer than three cells are not checked.
                        if (t == listTr.Count - 1)
                        {
                            for (int h = 0; h < listTd.Count; h++)
                            {
                                if (h == 0)
                                {
                                    // A text cell fails only when it has some w:jc and none with
                                    // value left or both, so a cell with no alignment setting
                                    // passes.
                                    if (TORSALIONodeHelper.getNodeText(listTd[h]).Length > 0)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "left") == null
                                            && TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "both") == null
                                            && TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:jc") != null)
                                            listResult.Add(new ResultInfo("第" + (t + 1) + "列第" + (h + 1) + "欄內容應靠左對齊", -10, "table=1_" + (t + 1) + "_" + (h + 1)));
                                }
                                else
                                {
                                    // Right alignment has no such allowance: a cell with no w:jc
                                    // of value right fails, including a cell with no alignment
                                    // setting at all.
                                    if (TORSALIONodeHelper.getNodeText(listTd[h]).Length > 0)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "right") == null)
                                            listResult.Add(new ResultInfo("第" + (t + 1) + "列第" + (h + 1) + "欄內容應靠右對齊", -10, "table=1_" + (t + 1) + "_" + (h + 1)));
                                }
                            }
                        }
                        else if (listTd.Count > 2)
                        {
                            // Columns 3 onward of ordinary rows hold figures and follow the
                            // right-alignment rule; columns 0 to 2 follow the left rule.
                            for (int h = 0; h < listTd.Count; h++)
                            {
                                if (h == 0 || h == 1 || h == 2)
                                {
                                    if (TORSALIONodeHelper.getNodeText(listTd[h]).Length > 0)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "left") == null
                                            && TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "both") == null
                                            && TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:jc") != null)
                                            listResult.Add(new ResultInfo("第" + (t + 1) + "列第" + (h + 1) + "欄內容應靠左對齊", -10, "table=1_" + (t + 1) + "_" + (h + 1)));
                                }
                                else
                                {
                                    if (TORSALIONodeHelper.getNodeText(listTd[h]).Length > 0)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:jc", "w:val", "right") == null)
                                            listResult.Add(new ResultInfo("第" + (t + 1) + "列第" + (h + 1) + "欄內容應靠右對齊", -10, "table=1_" + (t + 1) + "_" + (h + 1)));
                                }
                            }
                        }
                    }
                }
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            return listResult;
        }

        /// <summary>
        /// When the row list has more than three rows, checks the borders of every cell in the last
        /// row: top, left and right must be absent or nil, and the bottom must be a single line of
        /// size 18, the same bottom rule d4101_21 applies. Each failing cell is one -10 finding
        /// located at the last row's 1-based number.
        /// </summary>
        static List<ResultInfo> d4101_24(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIO.Core.TORSALIONode> listTr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (listTr.Count > 3)
                {
                    List<TORSALIO.Core.TORSALIONode> listTd = TORSALIONodeHelper.SearchNodesByName(listTr[listTr.Count - 1], "w:tc");
                    for (int h = 0; h < listTd.Count; h++)
                    {

                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:right", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:right") != null)

                                || (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:top", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:top") != null)

                                || (TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:left", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(listTd[h], "w:left") != null)

                                || TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:bottom", "w:val", "single") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(listTd[h], "w:bottom", "w:sz", "18") == null)
                        {
                            listResult.Add(new ResultInfo("第" + (listTr.Count) + "列第" + (h + 1) + "欄 框線設定錯誤", -10, "table=1_" + (listTr.Count) + "_" + (h + 1)));
                        }
                    }
                }
                else
                    listResult.Add(new ResultInfo("找不到報表", -10, ""));
            }
            else
                listResult.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            return listResult;
        }
    }
}
