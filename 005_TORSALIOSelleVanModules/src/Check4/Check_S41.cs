/*
 * Grades one spreadsheet worksheet against fixed expected content for a report exercise. The sheet
 * is read as a node tree of row nodes, cell (c) nodes and value (v) nodes. Check maps a step ID to
 * one of eighteen private checkers. Each checker gets the sheet's start node and returns its own
 * new list of ResultInfo findings. The checkers share no state, so they can run alone or in any
 * order. They test labels, totals, rates, header titles, blank-row spacing and alignment in
 * columns A to G, and a null start node gives a single sheet-not-found finding.
 */
namespace TORSALIO.SelleVan.Modules.Check4
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TORSALIO.Core;

    /// <summary>
    /// Every member is static and the class holds no fields, so each Check call depends only on its
    /// two arguments and the sheet they point to.
    /// </summary>
    public class Check_S41
    {

        /// <summary>
        /// Lowercases StepDetailQuestionID before the switch, so S4101_05 and s4101_05 reach the
        /// same checker. An ID outside s4101_01 to s4101_18 matches no case and returns the empty
        /// list created below. A null ID throws on ToLower, so callers must pass a value.
        /// </summary>
        public static List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "s4101_01":
                    ResultInfos = s4101_01(StartNode);
                    break;
                case "s4101_02":
                    ResultInfos = s4101_02(StartNode);
                    break;
                case "s4101_03":
                    ResultInfos = s4101_03(StartNode);
                    break;
                case "s4101_04":
                    ResultInfos = s4101_04(StartNode);
                    break;
                case "s4101_05":
                    ResultInfos = s4101_05(StartNode);
                    break;
                case "s4101_06":
                    ResultInfos = s4101_06(StartNode);
                    break;
                case "s4101_07":
                    ResultInfos = s4101_07(StartNode);
                    break;
                case "s4101_08":
                    ResultInfos = s4101_08(StartNode);
                    break;
                case "s4101_09":
                    ResultInfos = s4101_09(StartNode);
                    break;
                case "s4101_10":
                    ResultInfos = s4101_10(StartNode);
                    break;
                case "s4101_11":
                    ResultInfos = s4101_11(StartNode);
                    break;
                case "s4101_12":
                    ResultInfos = s4101_12(StartNode);
                    break;
                case "s4101_13":
                    ResultInfos = s4101_13(StartNode);
                    break;
                case "s4101_14":
                    ResultInfos = s4101_14(StartNode);
                    break;
                case "s4101_15":
                    ResultInfos = s4101_15(StartNode);
                    break;
                case "s4101_16":
                    ResultInfos = s4101_16(StartNode);
                    break;
                case "s4101_17":
                    ResultInfos = s4101_17(StartNode);
                    break;
                case "s4101_18":
                    ResultInfos = s4101_18(StartNode);
                    break;

            }
            // Findings come back in the order the chosen checker added them; no sorting or merging
            // happens here.
            return ResultInfos;
        }

        #region ★★★★★ 檢查程式  ★★★★★

        /// <summary>
        /// Checks the label columns in one pass over the cells. Column A must hold the section
        /// names in a fixed order and the company-total label. Column B must hold every manager
        /// name and exactly four department-total labels. Column C must follow four per-section
        /// salesperson orders. Counters gathered in the loop are turned into findings after it.
        /// </summary>
        private static List<ResultInfo> s4101_01(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Collects every c node under the sheet and then drops cells that have no v child.
                // After each RemoveAt, i is stepped back so the element that slides into slot i is
                // still examined; later checkers reuse this filter pattern.
                List<TORSALIONode> Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (Rows[i].SearchNodeByName("v") == null)
                    {
                        Rows.RemoveAt(i); i--;
                    }
                }

                // k1_1 is the index of the next expected section name in sk1_1. It advances only
                // on an in-order match and is capped at 4, the trailing empty entry, so a complete
                // and correctly ordered column leaves it at exactly 4.
                int k1_1 = 0;
                String[] sk1_1 = new String[] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                // k1_2 counts column A cells that equal some entry of sk1_1 other than the one
                // expected next, which covers repeats and out-of-order names alike.
                int k1_2 = 0;
                // k1_3 counts company-total labels seen in column A; zero after the loop means the
                // label is missing.
                int k1_3 = 0;
                // Manager names not yet seen in column B. Each is removed once found, so whatever
                // is left after the loop is reported as missing, and a second occurrence of a name
                // is not checked again.
                List<String> sk1_3 = new List<string> { "宋佳芸", "范雨萱", "邱思源", "唐柏勳" };
                // k1_4 counts department-total labels found in column B; the rule after the loop
                // requires exactly four.
                int k1_4 = 0;
                // Expected column C salesperson order for each of the four sections. Each array
                // ends with an empty entry so its position counter can rest at 4 after the last
                // name without running past the array.
                String[] sk1_4_1 = new String[] { "丁子揚", "方書婷", "石立群", "宋佳芸", "" };
                String[] sk1_4_2 = new String[] { "何承恩", "余冠宇", "杜品妍", "范雨萱", "" };
                String[] sk1_4_3 = new String[] { "邱思源", "洪子晴", "馬詠晨", "曹彥廷", "" };
                String[] sk1_4_4 = new String[] { "孔德維", "施佩如", "唐柏勳", "葉家豪", "" };

                // For each of the four sequences, the odd-numbered counter is the position of the
                // next expected name. The even-numbered one after it counts out-of-turn matches,
                // mirroring the roles of k1_1 and k1_2.
                int k2_5_1 = 0, k2_5_2 = 0, k2_5_3 = 0, k2_5_4 = 0, k2_5_5 = 0;
                int k2_5_6 = 0, k2_5_7 = 0, k2_5_8 = 0;

                for (int i = 0; i < Rows.Count; i++)
                {
                    // The r attribute is the cell reference, such as A5. Column membership is
                    // tested with Contains on that text, and the A, B and C branches are tried in
                    // that order, so a reference is handled by the first letter test it passes.
                    TORSALIOAttribute a = Rows[i].attributes.Find(Rows[i].ByAttrName("r"));
                    if (a != null && a.value.Contains("A"))
                    {
                        String fieldContent = StartNode.getFieldValueString(a.value);
                        // Example: with k1_1 at 0, a cell holding the first section name moves
                        // k1_1 to 1. If that name appears again further down, it no longer equals
                        // sk1_1[1], so the else loop finds it at index 0 and raises k1_2, which
                        // later produces the order-or-duplicate finding.
                        if (fieldContent == sk1_1[k1_1])
                        {
                            // An in-order section name must stand alone on its row. Replacing A in
                            // the reference builds the neighbours, so A5 gives B5 through G5. Any
                            // non-empty neighbour produces one finding whose locator spans B to G
                            // of that row.
                            if (StartNode.getFieldValueString(a.value.Replace("A", "B")).Length > 0 ||
                                StartNode.getFieldValueString(a.value.Replace("A", "C")).Length > 0 ||
                                StartNode.getFieldValueString(a.value.Replace("A", "D")).Length > 0 ||
                                StartNode.getFieldValueString(a.value.Replace("A", "E")).Length > 0 ||
                                StartNode.getFieldValueString(a.value.Replace("A", "F")).Length > 0 ||
                                StartNode.getFieldValueString(a.value.Replace("A", "G")).Length > 0)
                                ResultInfos.Add(new ResultInfo("部門名稱【" + sk1_1[k1_1] + " - " + a.value + "】右方應為空白", -50, "4-1-OK=" + a.value.Replace("A", "B") + "=" + a.value.Replace("A", "G")));

                            // Stops k1_1 at the last index of sk1_1, so it never goes past 4 and
                            // the next lookup stays inside the array.
                            if (sk1_1.Length - 1 > k1_1)
                                k1_1++;
                        }
                        else
                        {
                            // A mismatch is only counted when the text is one of the listed names;
                            // any other text in column A leaves both k1_1 and k1_2 unchanged.
                            for (int j = 0; j < sk1_1.Length; j++)
                            {
                                if (fieldContent == sk1_1[j])
                                    k1_2++;
                            }
                        }

                        // The company-total label is accepted in either of its two written forms
                        // and is counted wherever it appears in column A.
                        if (fieldContent == "公司年度總和" || fieldContent == "公司年度總和" || fieldContent == "公司年度總合")
                            k1_3++;
                    }
                    else if (a != null && a.value.Contains("B"))
                    {
                        // Column B: a cell matching a still-unfound manager name has its C to G
                        // neighbours checked for content. The name is then removed from sk1_3, and
                        // j is stepped back to keep the loop index aligned after the removal.
                        String fieldContent = StartNode.getFieldValueString(a.value);
                        for (int j = 0; j < sk1_3.Count(); j++)
                        {
                            if (sk1_3[j] == fieldContent)
                            {
                                if (StartNode.getFieldValueString(a.value.Replace("B", "C")).Length > 0 ||
                                    StartNode.getFieldValueString(a.value.Replace("B", "D")).Length > 0 ||
                                    StartNode.getFieldValueString(a.value.Replace("B", "E")).Length > 0 ||
                                    StartNode.getFieldValueString(a.value.Replace("B", "F")).Length > 0 ||
                                    StartNode.getFieldValueString(a.value.Replace("B", "G")).Length > 0)
                                    ResultInfos.Add(new ResultInfo("主管姓名【" + fieldContent + " - " + a.value + "】右方應為空白", -50, "4-1-OK=" + a.value.Replace("B", "C") + "=" + a.value.Replace("B", "G")));

                                sk1_3.RemoveAt(j); j--;
                            }
                        }
                        // A department-total label in column B counts toward k1_4. The A and C
                        // cells beside it must be blank once spaces are stripped, and each
                        // non-blank side gets its own finding that points at that single cell.
                        if (fieldContent == "部門總和")
                        {
                            k1_4++;
                            String fieldR = StartNode.getFieldValueString(a.value.Replace("B", "A")).Replace(" ", "");
                            String fieldS = StartNode.getFieldValueString(a.value.Replace("B", "C")).Replace(" ", "");
                            if (fieldR.Length > 0)
                                ResultInfos.Add(new ResultInfo("部門總和左右應為空白，需清除" + a.value.Replace("B", "A") + "內容", -50, "4-1-OK=" + a.value.Replace("B", "A") + "=" + a.value.Replace("B", "A")));

                            if (fieldS.Length > 0)
                                ResultInfos.Add(new ResultInfo("部門總和左右應為空白，需清除" + a.value.Replace("B", "C") + "內容", -50, "4-1-OK=" + a.value.Replace("B", "C") + "=" + a.value.Replace("B", "C")));
                        }
                    }
                    else if (a != null && a.value.Contains("C"))
                    {
                        // Only three-character texts in column C are compared, and each is tested
                        // against all four sequences. A name that belongs to one sequence finds no
                        // match in the other three lists, so it moves or flags only its own
                        // sequence's counters.
                        if (a.value.Contains("C"))
                        {
                            String fieldContent = StartNode.getFieldValueString(a.value);

                            if (fieldContent.Length == 3)
                            {
                                // Example: a section whose four names appear in order moves its
                                // position counter through 0, 1, 2, 3 and 4. If the first two are
                                // swapped, the first cell mismatches index 0 and raises the
                                // out-of-turn counter. Each later cell then mismatches index 1, so
                                // the sequence stops at 1 and never reaches 4.
                                if (fieldContent == sk1_4_1[k2_5_1])
                                {
                                    if (sk1_4_1.Length - 1 > k2_5_1)
                                        k2_5_1++;
                                }
                                else
                                {
                                    for (int j = 0; j < sk1_4_1.Count(); j++)
                                    {
                                        if (sk1_4_1[j] == fieldContent)
                                            k2_5_2++;
                                    }
                                }
                                if (fieldContent == sk1_4_2[k2_5_3])
                                {
                                    if (sk1_4_2.Length - 1 > k2_5_3)
                                        k2_5_3++;
                                }
                                else
                                {
                                    for (int j = 0; j < sk1_4_2.Count(); j++)
                                    {
                                        if (sk1_4_2[j] == fieldContent)
                                            k2_5_4++;
                                    }
                                }

                                if (fieldContent == sk1_4_3[k2_5_5])
                                {
                                    if (sk1_4_3.Length - 1 > k2_5_5)
                                        k2_5_5++;
                                }
                                else
                                {
                                    for (int j = 0; j < sk1_4_3.Count(); j++)
                                    {
                                        if (sk1_4_3[j] == fieldContent)
                                            k2_5_6++;
                                    }
                                }

                                if (fieldContent == sk1_4_4[k2_5_7])
                                {
                                    if (sk1_4_4.Length - 1 > k2_5_7)
                                        k2_5_7++;
                                }
                                else
                                {
                                    for (int j = 0; j < sk1_4_4.Count(); j++)
                                    {
                                        if (sk1_4_4[j] == fieldContent)
                                            k2_5_8++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Section order fails if any name came out of turn or if fewer than all four were
                // matched in sequence. One finding covers both cases and points at column A as a
                // whole.
                if (k1_2 > 0 || k1_1 != 4)
                {
                    ResultInfos.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50, "4-1-OK=A:A=Type.Missing"));
                }
                // A missing company-total label produces its own column A finding, independent of
                // the order check above.
                if (k1_3 == 0)
                    ResultInfos.Add(new ResultInfo("找不到公司年度總和", -50, "4-1-OK=A:A=Type.Missing"));

                // Leftover manager names are joined with the ideographic comma into a single
                // finding, so three missing names give one entry, not three.
                if (sk1_3.Count > 0)
                {
                    String maintain = "";
                    for (int i = 0; i < sk1_3.Count(); i++)
                        maintain += (maintain == "" ? sk1_3[i] : "、" + sk1_3[i]);
                    ResultInfos.Add(new ResultInfo("找不到主管姓名：" + maintain, -50, "4-1-OK=B:B=Type.Missing"));
                }

                // Exactly four department-total labels are required. s4101_06 runs the same count
                // again with an amount that grows with the gap.
                if (k1_4 != 4)
                    ResultInfos.Add(new ResultInfo("部門總和應有4個，實際有" + k1_4 + "個", -50, "4-1-OK=B:B=Type.Missing"));

                // Each salesperson sequence fails if any out-of-turn match occurred or if its
                // position counter stopped short of 4. Each of the four sequences reports
                // separately with the full expected order spelled out.
                if (k2_5_2 > 0 || k2_5_1 != 4)
                {
                    ResultInfos.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：丁子揚、方書婷、石立群、宋佳芸", -50, "4-1-OK=C:C=Type.Missing"));
                }
                if (k2_5_4 > 0 || k2_5_3 != 4)
                {
                    ResultInfos.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：何承恩、余冠宇、杜品妍、范雨萱", -50, "4-1-OK=C:C=Type.Missing"));
                }
                if (k2_5_6 > 0 || k2_5_5 != 4)
                {
                    ResultInfos.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：邱思源、洪子晴、馬詠晨、曹彥廷", -50, "4-1-OK=C:C=Type.Missing"));
                }
                if (k2_5_8 > 0 || k2_5_7 != 4)
                {
                    ResultInfos.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：孔德維、施佩如、唐柏勳、葉家豪", -50, "4-1-OK=C:C=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }

        /// <summary>
        /// Looks for each of the sixteen expected per-person achieved totals with
        /// SearchNodeByValueContains over v nodes. The call names no column, and each figure that
        /// is not found gives its own finding pointing at column E.
        /// </summary>
        private static List<ResultInfo> s4101_02(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk2_F = new List<String> { "59329290", "77134650", "70161300", "41242150", "27513690", "64682552", "66217360", "61356130", "101364940", "55465540", "49453610", "103868250", "69012160", "81077210", "82954970", "55400550" };
                for (int i = 0; i < sk2_F.Count; i++)
                {
                    if (StartNode.SearchNodeByValueContains("v", sk2_F[i]) == null)
                        ResultInfos.Add(new ResultInfo("個人之達成業績不正確 找不到【" + sk2_F[i] + "】之總額", -50, "4-1-OK=E:E=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }

        /// <summary>
        /// Flags every cell whose reference contains E and whose text reads exactly 0, with one
        /// finding per such cell. The cell list is not filtered for values first, so the no-fields
        /// finding appears only when the sheet has no c nodes at all.
        /// </summary>
        private static List<ResultInfo> s4101_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> Row = StartNode.SearchNodesByName("c");
                for (int i = 0; i < Row.Count; i++)
                {
                    TORSALIOAttribute a = Row[i].attributes.Find(Row[i].ByAttrName("r"));
                    if (a != null && a.value.Contains("E"))
                    {
                        if (StartNode.getFieldValueString(a.value) == "0")
                        {
                            ResultInfos.Add(new ResultInfo("個人達成業績若為零者，不須列印", -50, "4-1-OK=" + a.value + "=" + a.value));
                        }
                    }
                }
                if (Row.Count == 0)
                {
                    ResultInfos.Add(new ResultInfo("找不到任何欄位", -50, ""));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Verifies the per-person achievement rates in column F. The twenty expected values are
        /// kept twice: as percent text for string cells and as three-decimal fractions for numeric
        /// cells. Each matching cell consumes one entry, so the repeated 77.5% entry lets two cells
        /// carry that rate.
        /// </summary>
        private static List<ResultInfo> s4101_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk3_S = new List<String> { "36.7%", "47.4%", "49.5%", "55.5%", "62.2%", "68.3%", "71.3%", "73.3%", "77.5%", "77.5%", "80.7%", "80.9%", "81.9%", "86.3%", "88.4%", "88.7%", "91.0%", "93.1%", "101.4%", "103.9%" };
                List<String> sk3_F = new List<String> { "0.367", "0.474", "0.495", "0.555", "0.622", "0.683", "0.713", "0.733", "0.775", "0.775", "0.807", "0.809", "0.819", "0.863", "0.884", "0.887", "0.910", "0.931", "1.014", "1.039" };

                // Keeps only cells that have a v child and whose reference contains F, so the
                // loops below see column F values only.
                List<TORSALIONode> sk3_Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk3_Rows.Count; i++)
                {
                    TORSALIOAttribute a2 = sk3_Rows[i].attributes.Find(sk3_Rows[i].ByAttrName("r"));
                    if (sk3_Rows[i].SearchNodeByName("v") == null ||
                        (a2 != null && !a2.value.Contains("F")))
                    {
                        sk3_Rows.RemoveAt(i); i--;
                    }
                }

                for (int i = 0; i < sk3_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk3_Rows[i].attributes.Find(sk3_Rows[i].ByAttrName("r"));
                    // Walks PreviousNode back to the first node in the cell's sibling chain and
                    // reads its text. This gives the row's leading label, which is used below to
                    // exempt department and company summary rows from the extra-content finding.
                    TORSALIONode PN = sk3_Rows[i];
                    while (PN.PreviousNode != null)
                        PN = PN.PreviousNode;

                    String fieldAtR = PN.attributes.Find(PN.ByAttrName("r")).value;
                    String FieldRContent = StartNode.getFieldValueString(fieldAtR);

                    // In SpreadsheetML a t attribute of s marks a string cell, so its text is
                    // compared with the percent strings. Any other cell is read as a number and
                    // compared in fraction form.
                    if (sk3_Rows[i].attributes.Find(sk3_Rows[i].ByAttrName("t")) != null && sk3_Rows[i].attributes.Find(sk3_Rows[i].ByAttrName("t")).value == "s")
                    {
                        bool isCorrect = false;
                        for (int j = 0; j < sk3_S.Count; j++)
                        {
                            if (sk3_S[j] == StartNode.getFieldValueString(a.value))
                            {
                                sk3_S.RemoveAt(j);
                                isCorrect = true;
                                break;
                            }
                        }
                        // Unmatched string cells are reported only when the row's leading text
                        // contains neither the department wording nor the company wording.
                        if (!isCorrect && !FieldRContent.Contains("部門") && !FieldRContent.Contains("公司"))
                        {
                            ResultInfos.Add(new ResultInfo("【" + a.value + "】為多的或錯誤內容", -50, "4-1-OK=" + a.value + "=" + a.value));
                        }
                    }
                    else
                    {
                        bool isCorrect = false;
                        // Example: a stored value of 0.36666 formats as 0.367 under "0.000", given
                        // a period decimal separator in the current culture. It then matches the
                        // first fraction, which is removed from sk3_F.
                        Double FieldResult = StartNode.getFieldValue(a.value);
                        for (int j = 0; j < sk3_F.Count; j++)
                        {
                            if (sk3_F[j] == FieldResult.ToString("0.000"))
                            {
                                sk3_F.RemoveAt(j);
                                isCorrect = true;
                                break;
                            }
                        }
                        if (!isCorrect && !FieldRContent.Contains("部門") && !FieldRContent.Contains("公司"))
                        {
                            ResultInfos.Add(new ResultInfo("【" + a.value + "】為多的或錯誤內容", -50, "4-1-OK=" + a.value + "=" + a.value));
                        }

                        // Every numeric F cell except the header cell F1 must also carry the 0.0%
                        // number format, checked through SearchNumformat. Each cell without it
                        // gets its own finding.
                        if (a.value != "F1")
                            if (StartNode.SearchNumformat(a.value, "0.0%") == null)
                                ResultInfos.Add(new ResultInfo("【" + a.value + "】未設定以百分比表示，計算到小數點第一位，並將第二位四捨五入", -50, "4-1-OK=" + a.value + "=" + a.value));
                    }
                }

                // If both lists still hold all twenty entries, no F cell matched and one summary
                // finding replaces twenty individual ones. Otherwise the leftovers of whichever
                // list shrank more are reported, treating that list as the form the sheet used.
                // Example: if all twenty numeric cells matched, sk3_F is empty, the test 20 <= 0
                // fails, and the loop over the empty sk3_F reports nothing.
                if (sk3_S.Count == 20 && sk3_F.Count == 20)
                {
                    ResultInfos.Add(new ResultInfo("找不到正確的業績達成率", -50, "4-1-OK=F:F=Type.Missing"));
                }
                else
                {
                    if (sk3_S.Count <= sk3_F.Count)
                    {
                        for (int i = 0; i < sk3_S.Count; i++)
                            ResultInfos.Add(new ResultInfo("業績達成率錯誤找不到【" + sk3_S[i] + "】", -50, "4-1-OK=F:F=Type.Missing"));
                    }
                    else
                    {
                        for (int i = 0; i < sk3_F.Count; i++)
                        {
                            // For the message, leftover fractions are turned back into percent
                            // text by multiplying by 100 and appending a percent sign.
                            String tmpS = Convert.ToDouble(sk3_F[i]) * 100 + "%";
                            ResultInfos.Add(new ResultInfo("業績達成率錯誤找不到【" + tmpS + "】", -50, "4-1-OK=F:F=Type.Missing"));
                        }
                    }
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));
            return ResultInfos;
        }
        /// <summary>
        /// Checks column G gross-profit cells as exact text against twenty expected figures,
        /// consuming each figure on its first match. Extra G values outside department or company
        /// summary rows are flagged, and every figure never matched is reported after the loop.
        /// </summary>
        private static List<ResultInfo> s4101_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk4_G = new List<String> { "25514060", "33170560", "30170840", "17737890", "11832440", "27814650", "28476860", "26383670", "43594490", "23854150", "21266930", "44666610", "29679270", "34869930", "35674760", "23826550", "94507620", "106593350", "124050510", "133382180" };
                List<TORSALIONode> sk4_Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk4_Rows.Count; i++)
                {
                    TORSALIOAttribute a2 = sk4_Rows[i].attributes.Find(sk4_Rows[i].ByAttrName("r"));

                    // Same filter as the rate checker: only cells with a v child in column G
                    // remain for matching.
                    if (sk4_Rows[i].SearchNodeByName("v") == null ||
                        (a2 != null && !a2.value.Contains("G")))
                    {
                        sk4_Rows.RemoveAt(i); i--;
                    }
                }

                for (int i = 0; i < sk4_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk4_Rows[i].attributes.Find(sk4_Rows[i].ByAttrName("r"));
                    // Finds the row's leading label through the sibling chain, as in s4101_04, to
                    // exempt summary rows from the extra-content finding.
                    TORSALIONode PN = sk4_Rows[i];
                    while (PN.PreviousNode != null)
                        PN = PN.PreviousNode;

                    String fieldAtR = PN.attributes.Find(PN.ByAttrName("r")).value;
                    String FieldRContent = StartNode.getFieldValueString(fieldAtR);

                    bool isCorrect = false;
                    for (int j = 0; j < sk4_G.Count; j++)
                    {
                        if (sk4_G[j] == StartNode.getFieldValueString(a.value))
                        {
                            sk4_G.RemoveAt(j);
                            isCorrect = true;
                            break;
                        }
                    }
                    if (!isCorrect && !FieldRContent.Contains("部門") && !FieldRContent.Contains("公司"))
                    {
                        ResultInfos.Add(new ResultInfo("【" + a.value + "】為多的或錯誤內容", -50, "4-1-OK=" + a.value + "=" + a.value));
                    }
                }
                for (int i = 0; i < sk4_G.Count; i++)
                    ResultInfos.Add(new ResultInfo("毛利錯誤找不到【" + sk4_G[i] + "】", -50, "4-1-OK=G:G=Type.Missing"));
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Counts department-total labels in column B and scales the amount by how far the count is
        /// from four: -20 × |4 − count| × 4. So 3 labels give -80 and 6 labels give -160. The
        /// null-sheet amount of -320 equals the zero-label case.
        /// </summary>
        private static List<ResultInfo> s4101_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                int k3_h = 0;
                List<TORSALIONode> sk3_Rows = StartNode.SearchNodesByName("c");

                for (int i = 0; i < sk3_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk3_Rows[i].attributes.Find(sk3_Rows[i].ByAttrName("r"));
                    if (a != null && a.value.Contains("B"))
                    {
                        String fieldContent = StartNode.getFieldValueString(a.value);
                        if (fieldContent == "部門總和")
                            k3_h++;
                    }
                }
                // Both too few and too many labels trigger the finding, because the absolute
                // difference is used.
                if (k3_h != 4)
                    ResultInfos.Add(new ResultInfo("部門總和應有4個，實際有" + k3_h + "個", -20 * Math.Abs(4 - k3_h) * 4, "4-1-OK=B:B=Type.Missing"));

            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表 缺少四個部門總和", -320, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Searches the whole sheet for the four expected department target totals in the same way
        /// as s4101_02. Each missing total gives a column D finding.
        /// </summary>
        private static List<ResultInfo> s4101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk5_D = new List<String> { "347680000", "299720000", "400000000", "356400000" };
                for (int i = 0; i < sk5_D.Count; i++)
                {
                    if (StartNode.SearchNodeByValueContains("v", sk5_D[i]) == null)
                        ResultInfos.Add(new ResultInfo("部門內所有業務同仁業績目標之總和不正確 找不到【" + sk5_D[i] + "】之總額", -50, "4-1-OK=D:D=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Same sheet-wide search for the four department achieved totals; each missing one gives a
        /// column E finding.
        /// </summary>
        private static List<ResultInfo> s4101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk6_E = new List<String> { "247867390", "219769732", "310152340", "288444890" };
                for (int i = 0; i < sk6_E.Count; i++)
                {
                    if (StartNode.SearchNodeByValueContains("v", sk6_E[i]) == null)
                        ResultInfos.Add(new ResultInfo("部門內所有業務同仁達成業績之總和不正確 找不到【" + sk6_E[i] + "】之總額", -50, "4-1-OK=E:E=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Matches the four department rates with the same text-or-number scheme as s4101_04. It
        /// skips the extra-content findings, the summary-row exemption and the number-format test,
        /// and uses four instead of twenty in the final reporting.
        /// </summary>
        private static List<ResultInfo> s4101_09(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk7_s = new List<String> { "71.3%", "73.3%", "77.5%", "80.9%" };
                List<String> sk7_f = new List<String> { "0.713", "0.733", "0.775", "0.809" };

                List<TORSALIONode> sk7_Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk7_Rows.Count; i++)
                {
                    TORSALIOAttribute a2 = sk7_Rows[i].attributes.Find(sk7_Rows[i].ByAttrName("r"));
                    if (sk7_Rows[i].SearchNodeByName("v") == null ||
                        (a2 != null && !a2.value.Contains("F")))
                    {
                        sk7_Rows.RemoveAt(i); i--;
                    }
                }
                for (int i = 0; i < sk7_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk7_Rows[i].attributes.Find(sk7_Rows[i].ByAttrName("r"));

                    if (sk7_Rows[i].attributes.Find(sk7_Rows[i].ByAttrName("t")) != null && sk7_Rows[i].attributes.Find(sk7_Rows[i].ByAttrName("t")).value == "s")
                    {
                        for (int j = 0; j < sk7_s.Count; j++)
                        {
                            if (sk7_s[j] == StartNode.getFieldValueString(a.value))
                            {
                                sk7_s.RemoveAt(j);
                                break;
                            }
                        }
                    }
                    else
                    {
                        Double FieldResult = StartNode.getFieldValue(a.value);
                        for (int j = 0; j < sk7_f.Count; j++)
                        {
                            if (sk7_f[j] == FieldResult.ToString("0.000"))
                            {
                                sk7_f.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }

                // Example: if three of the four rates are found as numbers, sk7_f holds 1 and
                // sk7_s holds 4. Because 4 <= 1 is false, only the single leftover fraction is
                // reported.
                if (sk7_s.Count == 4 && sk7_f.Count == 4)
                {
                    ResultInfos.Add(new ResultInfo("找不到正確的部門業績達成率", -50, "4-1-OK=F:F=Type.Missing"));
                }
                else
                {
                    if (sk7_s.Count <= sk7_f.Count)
                    {
                        for (int i = 0; i < sk7_s.Count; i++)
                            ResultInfos.Add(new ResultInfo("業績達成率錯誤找不到【" + sk7_s[i] + "】", -50, "4-1-OK=F:F=Type.Missing"));
                    }
                    else
                    {
                        for (int i = 0; i < sk7_f.Count; i++)
                        {
                            String tmpS = Convert.ToDouble(sk7_f[i]) * 100 + "%";
                            ResultInfos.Add(new ResultInfo("業績達成率錯誤找不到【" + tmpS + "】", -50, "4-1-OK=F:F=Type.Missing"));
                        }
                    }
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));
            return ResultInfos;
        }
        /// <summary>
        /// Searches the whole sheet for the four department gross-profit totals. The same four
        /// figures also appear among the twenty column G values in s4101_05.
        /// </summary>
        private static List<ResultInfo> s4101_10(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> s10_G = new List<String> { "106593350", "94507620", "133382180", "124050510" };
                for (int i = 0; i < s10_G.Count; i++)
                {
                    if (StartNode.SearchNodeByValueContains("v", s10_G[i]) == null)
                        ResultInfos.Add(new ResultInfo("部門內所有業務同仁毛利之總和不正確 找不到【" + s10_G[i] + "】之總額", -50, "4-1-OK=G:G=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Requires the company-total label somewhere in column A, in either written form. A
        /// missing label and a missing sheet both cost -120.
        /// </summary>
        private static List<ResultInfo> s4101_11(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                int k10 = 0;

                List<TORSALIONode> sk10_Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk10_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk10_Rows[i].attributes.Find(sk10_Rows[i].ByAttrName("r"));
                    if (a != null && a.value.Contains("A"))
                    {
                        String fieldContent = StartNode.getFieldValueString(a.value);
                        if (fieldContent == "公司年度總和" || fieldContent == "公司年度總和" || fieldContent == "公司年度總合")
                            k10++;
                    }
                }
                if (k10 == 0)
                    ResultInfos.Add(new ResultInfo("找不到 「公司年度總和」 之標題", -120, "4-1-OK=A:A=Type.Missing"));
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表 缺少6個字", -120, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Searches the whole sheet for the company-wide target total; if it is not found, one
        /// column D finding is added.
        /// </summary>
        private static List<ResultInfo> s4101_12(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (StartNode.SearchNodeByValueContains("v", "1403800000") == null)
                    ResultInfos.Add(new ResultInfo("找不到公司內所有部門業績目標之總和：「1403800000」", -50, "4-1-OK=D:D=Type.Missing"));
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Searches the whole sheet for the company-wide achieved total; if it is not found, one
        /// column E finding is added.
        /// </summary>
        private static List<ResultInfo> s4101_13(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (StartNode.SearchNodeByValueContains("v", "1066234352") == null)
                    ResultInfos.Add(new ResultInfo("找不到公司內所有部門達成業績之總和：「1066234352」", -50, "4-1-OK=E:E=Type.Missing"));
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Checks the single company rate in column F. The finding is raised only when no F cell
        /// matched it, either as percent text or as a three-decimal number, so either form alone is
        /// enough.
        /// </summary>
        private static List<ResultInfo> s4101_14(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<String> sk13_S = new List<String> { "76.0%" };
                List<String> sk13_F = new List<String> { "0.760" };



                List<TORSALIONode> sk13_Rows = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk13_Rows.Count; i++)
                {
                    TORSALIOAttribute a2 = sk13_Rows[i].attributes.Find(sk13_Rows[i].ByAttrName("r"));

                    if (sk13_Rows[i].SearchNodeByName("v") == null ||
                        (a2 != null && !a2.value.Contains("F")))
                    {
                        sk13_Rows.RemoveAt(i); i--;
                    }
                }
                for (int i = 0; i < sk13_Rows.Count; i++)
                {
                    TORSALIOAttribute a = sk13_Rows[i].attributes.Find(sk13_Rows[i].ByAttrName("r"));
                    if (sk13_Rows[i].attributes.Find(sk13_Rows[i].ByAttrName("t")) != null && sk13_Rows[i].attributes.Find(sk13_Rows[i].ByAttrName("t")).value == "s")
                    {
                        for (int j = 0; j < sk13_S.Count; j++)
                        {
                            if (sk13_S[j] == StartNode.getFieldValueString(a.value))
                            {
                                sk13_S.RemoveAt(j);
                                break;
                            }
                        }
                    }
                    else
                    {
                        Double FieldResult = StartNode.getFieldValue(a.value);
                        for (int j = 0; j < sk13_F.Count; j++)
                        {
                            if (sk13_F[j] == FieldResult.ToString("0.000"))
                            {
                                sk13_F.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }

                // Both one-element lists untouched means nothing matched; a match in either list
                // shrinks it to zero and suppresses the finding.
                if (sk13_S.Count == 1 && sk13_F.Count == 1)
                {
                    ResultInfos.Add(new ResultInfo("找不到正確的公司的總業績達成率：「76.0%」", -50, "4-1-OK=F:F=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));
            return ResultInfos;
        }
        /// <summary>
        /// Searches the whole sheet for the company-wide gross-profit total; if it is not found,
        /// one finding is added.
        /// </summary>
        private static List<ResultInfo> s4101_15(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (StartNode.SearchNodeByValueContains("v", "458533660") == null)
                    ResultInfos.Add(new ResultInfo("找不到公司內所有部門毛利之總和：「458533660」", -50, "4-1-OK=E:E=Type.Missing"));
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -50, ""));
            return ResultInfos;
        }
        /// <summary>
        /// Checks the header titles in cells A1 to G1. The combined finding is used only when all
        /// seven lookups fail. Its -560 equals the sum of the seven individual amounts
        /// (80+80+100+80+80+100+40), so the totals match either way. Otherwise each missing title
        /// is reported on its own.
        /// </summary>
        private static List<ResultInfo> s4101_16(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (StartNode.SearchFieldContent("A1", "部門名稱") == null &&
                    StartNode.SearchFieldContent("B1", "主管姓名") == null &&
                    StartNode.SearchFieldContent("C1", "業務員姓名") == null &&
                    StartNode.SearchFieldContent("D1", "業績目標") == null &&
                    StartNode.SearchFieldContent("E1", "達成業績") == null &&
                    StartNode.SearchFieldContent("F1", "業績達成率") == null &&
                    StartNode.SearchFieldContent("G1", "毛利") == null
                    )
                    ResultInfos.Add(new ResultInfo("報表需含「部門名稱、主管姓名、業務員姓名、業績目標、達成業績、業績達成率、毛利」等之欄位標題", -560, "4-1-OK=A:G=Type.Missing"));
                else
                {
                    if (StartNode.SearchFieldContent("A1", "部門名稱") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「部門名稱」之欄位標題", -80, "4-1-OK=A:A=Type.Missing"));
                    if (StartNode.SearchFieldContent("B1", "主管姓名") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「主管姓名」之欄位標題", -80, "4-1-OK=B:B=Type.Missing"));
                    if (StartNode.SearchFieldContent("C1", "業務員姓名") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「業務員姓名」之欄位標題", -100, "4-1-OK=C:C=Type.Missing"));
                    if (StartNode.SearchFieldContent("D1", "業績目標") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「業績目標」之欄位標題", -80, "4-1-OK=D:D=Type.Missing"));
                    if (StartNode.SearchFieldContent("E1", "達成業績") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「達成業績」之欄位標題", -80, "4-1-OK=E:E=Type.Missing"));
                    if (StartNode.SearchFieldContent("F1", "業績達成率") == null && StartNode.SearchFieldContent("F1", "業績達成率") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「業績達成率」之欄位標題", -100, "4-1-OK=F:F=Type.Missing"));
                    if (StartNode.SearchFieldContent("G1", "毛利") == null && StartNode.SearchFieldContent("G1", "毛利") == null)
                        ResultInfos.Add(new ResultInfo("報表需含「毛利」之欄位標題", -40, "4-1-OK=G:G=Type.Missing"));
                }

                // Finds row 1 by its r attribute and counts its cells that have a value. Each cell
                // beyond seven is charged -20, so nine filled header cells report 2 extra columns
                // at -40, located at column H.
                TORSALIONode row1 = StartNode.SearchNodeByAttrVal("row", "r", "1");
                List<TORSALIONode> Cs = row1.SearchNodesByName("c");
                for (int i = 0; i < Cs.Count; i++)
                {
                    if (Cs[i].SearchNodeByName("v") == null)
                    {
                        Cs.RemoveAt(i); i--;
                    }
                }
                if (Cs.Count > 7)
                {
                    ResultInfos.Add(new ResultInfo("報表多出" + (Cs.Count - 7) + "欄", -20 * (Cs.Count - 7), "4-1-OK=H:H=Type.Missing"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表（缺少17字）", -340, ""));

            return ResultInfos;
        }
        /// <summary>
        /// Checks blank-row spacing, using column A labels as anchors. For each A cell with a value
        /// below row 2, it inspects the row directly above and the row two above. Only cells
        /// outside column A that have a value count, so a row holding just an A label still counts
        /// as blank.
        /// </summary>
        private static List<ResultInfo> s4101_17(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> sk17_Row = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk17_Row.Count; i++)
                {
                    if (sk17_Row[i].SearchNodeByName("v") == null)
                    {
                        sk17_Row.RemoveAt(i); i--;
                    }
                }
                for (int i = 0; i < sk17_Row.Count; i++)
                {
                    if (sk17_Row[i].attributes.Find(sk17_Row[i].ByAttrName("r")) != null)
                    {
                        if (sk17_Row[i].attributes.Find(sk17_Row[i].ByAttrName("r")).value != "A1" &&
                        sk17_Row[i].attributes.Find(sk17_Row[i].ByAttrName("r")).value != "A2" &&
                        sk17_Row[i].attributes.Find(sk17_Row[i].ByAttrName("r")).value.Contains("A"))
                        {
                            // The row number comes from the parent row node's r attribute.
                            // Example: a label in A9 gives 9, so Row2 is row 8 and Row3 is row 7.
                            int vAA_R = Convert.ToInt32(sk17_Row[i].ParentNode.attributes.Find(sk17_Row[i].ParentNode.ByAttrName("r")).value);
                            String a17Content = StartNode.getFieldValueString(sk17_Row[i].attributes.Find(sk17_Row[i].ByAttrName("r")).value);

                            TORSALIONode Row2 = StartNode.SearchNodeByAttrVal("row", "r", (vAA_R - 1).ToString());
                            TORSALIONode Row3 = StartNode.SearchNodeByAttrVal("row", "r", (vAA_R - 2).ToString());

                            if (Row2 != null)
                            {
                                // Strips Row2 down to cells that have a value and sit outside
                                // column A; a non-zero count means the row above carries data.
                                List<TORSALIONode> Row2_Cs = Row2.SearchNodesByName("c");
                                for (int j = 0; j < Row2_Cs.Count; j++)
                                {
                                    if (Row2_Cs[j].SearchNodeByName("v") == null ||
                                        (Row2_Cs[j].attributes.Find(Row2_Cs[j].ByAttrName("r")) != null
                                        && Row2_Cs[j].attributes.Find(Row2_Cs[j].ByAttrName("r")).value.Contains("A"))
                                        )
                                    {
                                        Row2_Cs.RemoveAt(j); j--;
                                    }
                                }

                                // An ordinary row needs the row above it empty. Rows whose A text
                                // has the department, company or total wording are exempt here.
                                // Example: a label in A9 with D8 filled gives a finding located at
                                // 9:9.
                                if (Row2_Cs.Count > 0 && !a17Content.Contains("部門") && !a17Content.Contains("公司") && !a17Content.Contains("合計"))
                                    ResultInfos.Add(new ResultInfo("不同部門間應以一空白列相間隔", -10, "4-1-OK=" + vAA_R + ":" + vAA_R + "=Type.Missing"));
                                else
                                {
                                    // Reached when the row above is empty or the label is a
                                    // summary label. If two rows up is also empty for an ordinary
                                    // label, the gap is wider than one row and is reported.
                                    if (Row3 != null)
                                    {
                                        List<TORSALIONode> Row3_Cs = Row3.SearchNodesByName("c");
                                        for (int j = 0; j < Row3_Cs.Count; j++)
                                        {
                                            if (Row3_Cs[j].SearchNodeByName("v") == null ||
                                                (Row3_Cs[j].attributes.Find(Row3_Cs[j].ByAttrName("r")) != null
                                                && Row3_Cs[j].attributes.Find(Row3_Cs[j].ByAttrName("r")).value.Contains("A"))
                                                )
                                            {
                                                Row3_Cs.RemoveAt(j); j--;
                                            }
                                        }

                                        if (Row3_Cs.Count == 0 && !a17Content.Contains("部門") && !a17Content.Contains("公司") && !a17Content.Contains("合計"))
                                            ResultInfos.Add(new ResultInfo("不同部門間應僅以一空白列相間隔", -10, "4-1-OK=" + vAA_R + ":" + vAA_R + "=Type.Missing"));
                                    }
                                }

                                // Company-total rows need both rows above empty of non-A values,
                                // and either one being filled gives the two-blank-rows finding.
                                // This check sits inside the Row2 test, so it runs only when the
                                // row directly above exists.
                                if (a17Content.Contains("公司"))
                                {
                                    if (Row3 != null)
                                    {
                                        List<TORSALIONode> Row3_Cs = Row3.SearchNodesByName("c");
                                        for (int j = 0; j < Row3_Cs.Count; j++)
                                        {
                                            if (Row3_Cs[j].SearchNodeByName("v") == null ||
                                                (Row3_Cs[j].attributes.Find(Row3_Cs[j].ByAttrName("r")) != null
                                                && Row3_Cs[j].attributes.Find(Row3_Cs[j].ByAttrName("r")).value.Contains("A"))
                                                )
                                            {
                                                Row3_Cs.RemoveAt(j); j--;
                                            }
                                        }

                                        if (Row3_Cs.Count != 0 || Row2_Cs.Count != 0)
                                            ResultInfos.Add(new ResultInfo("不同公司年度總和之記錄應以二空白列相間隔", -10, "4-1-OK=" + vAA_R + ":" + vAA_R + "=Type.Missing"));
                                    }
                                }
                            }
                        }
                    }
                }
                // No cell in the sheet has a value, so a single finding located at A1 is added.
                if (sk17_Row.Count == 0)
                {
                    ResultInfos.Add(new ResultInfo("找不到任何資料內容", -10, "4-1-OK=A1=A1"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -10, ""));

            return ResultInfos;
        }

        /// <summary>
        /// Checks alignment: non-blank text in columns A to C must be left aligned and in D to G
        /// right aligned. Each cell is tested with SearchAlignmentStyle, passing center and the
        /// expected side. The column is decided with Contains on the reference, and A, B and C are
        /// tested before D to G.
        /// </summary>
        private static List<ResultInfo> s4101_18(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> sk18_Row = StartNode.SearchNodesByName("c");
                for (int i = 0; i < sk18_Row.Count; i++)
                {
                    if (sk18_Row[i].SearchNodeByName("v") == null)
                    {
                        sk18_Row.RemoveAt(i); i--;
                    }
                }
                for (int i = 0; i < sk18_Row.Count; i++)
                {
                    if (sk18_Row[i].attributes.Find(sk18_Row[i].ByAttrName("r")) != null)
                    {
                        String cellAR = sk18_Row[i].attributes.Find(sk18_Row[i].ByAttrName("r")).value;
                        if (cellAR.Contains("A") || cellAR.Contains("B") || cellAR.Contains("C"))
                        {
                            String fieldContent = StartNode.getFieldValueString(cellAR);
                            // Cells that are blank or hold only spaces are skipped, so empty
                            // spacer cells never produce alignment findings.
                            if (fieldContent.Replace(" ", "").Length > 0 && StartNode.SearchAlignmentStyle(cellAR, "center", "left") == null)
                                ResultInfos.Add(new ResultInfo(cellAR + "應靠左對齊", -10, "4-1-OK=" + cellAR + "=" + cellAR));
                        }
                        else if (cellAR.Contains("D") || cellAR.Contains("E") || cellAR.Contains("F") || cellAR.Contains("G"))
                        {
                            String fieldContent = StartNode.getFieldValueString(cellAR);
                            if (fieldContent.Replace(" ", "").Length > 0 && StartNode.SearchAlignmentStyle(cellAR, "center", "right") == null)
                                ResultInfos.Add(new ResultInfo(cellAR + "應靠右對齊", -10, "4-1-OK=" + cellAR + "=" + cellAR));
                        }
                    }
                }
                // No cell in the sheet has a value, so one finding located at A1 is added instead
                // of any per-cell alignment findings.
                if (sk18_Row.Count == 0)
                {
                    ResultInfos.Add(new ResultInfo("找不到任何資料內容", -10, "4-1-OK=A1=A1"));
                }
            }
            else
                ResultInfos.Add(new ResultInfo("找不到【4-1-OK】之工作表", -10, ""));

            return ResultInfos;
        }
        #endregion
    }
}
