/*
 * Grades a table in a word-processing document tree (nodes named w:tbl, w:tr, w:tc and so on)
 * against fixed expected data for one question ID, and returns ResultInfo items that each carry a
 * message, a negative score and a cell locator. Check lowercases the ID and hands StartNode to one
 * private checker. Each checker first needs StartNode to have children and to contain a w:tbl, and
 * otherwise adds a single not-found result. It then walks the w:tr nodes collected from StartNode,
 * reads cell text through TORSALIONodeHelper.getNodeText and compares it with hard-coded values,
 * numeric ranges or formatting attributes. Locators read "table=1_row_col" with 1-based row and
 * column numbers; column 0 marks a finding about a whole row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Stateless grader: every method is static, and each call builds and returns its own result
    /// list.
    /// </summary>
    public class Check_W31
    {
        /// <summary>
        /// StepDetailQuestionID must not be null, because ToLower is called on it directly. An ID
        /// that matches no case leaves the empty list, so that question gets no deductions at all.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            // Lowercasing makes the match case-insensitive, so "D3101_02" and "d3101_02" both
            // reach the same checker.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d3101_02":
                    ErrorList = d3101_02(StartNode);
                    break;
                case "d3101_03":
                    ErrorList = d3101_03(StartNode);
                    break;
                case "d3101_04":
                    ErrorList = d3101_04(StartNode);
                    break;
                case "d3101_05":
                    ErrorList = d3101_05(StartNode);
                    break;
                case "d3101_06":
                    ErrorList = d3101_06(StartNode);
                    break;
                case "d3101_07":
                    ErrorList = d3101_07(StartNode);
                    break;
                case "d3101_08":
                    ErrorList = d3101_08(StartNode);
                    break;
                case "d3101_09":
                    ErrorList = d3101_09(StartNode);
                    break;
                case "d3101_11":
                    ErrorList = d3101_11(StartNode);
                    break;
                case "d3101_13":
                    ErrorList = d3101_13(StartNode);
                    break;
            }
            return ErrorList;
        }
        /// <summary>
        /// Checks the seven data rows under the seniority header cell by cell against five parallel
        /// expected-value arrays, and requires every row after those seven to be blank. Each
        /// mismatch costs -50.
        /// </summary>
        private static List<ResultInfo> d3101_02(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            // Only the existence of a table is required here. Rows are collected from StartNode
            // itself, not from tbl.
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                // firstRow holds the 0-based index of the header row. Data checking starts at
                // firstRow + 1.
                int firstRow = 0;
                bool findfirstRow = false;
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    // More than four cells means at least five, so index 4, the fifth column, can
                    // be read safely.
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[4]).Replace(" ", "");
                        // Spaces are stripped before comparing, so a header typed with spaces
                        // inside the label still matches.
                        if (FieldContent1 == "年資")
                        {
                            firstRow = i;
                            findfirstRow = true;
                            break;
                        }
                    }
                }
                if (!findfirstRow)
                {
                    ErrorList.Add(new ResultInfo("找不到「年資」標題欄位，無法進行評分", -50, ""));
                }
                else if (allRowNode.Count < 7)
                {
                    ErrorList.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    // The arrays run in reverse column order: rule1 is column 1 and rule5 is
                    // column 5. personIndex picks the entry. Only indices 0 to 6 are ever read,
                    // because rows past the seventh take the blank-row branch.
                    string[] rule5 = { "13", "12", "11", "11", "11", "9", "8", "____", "____", "____", "____" };
                    string[] rule4 = { "40", "30", "30", "30", "40", "30", "38", "____", "____", "____", "____" };
                    string[] rule3 = { "維修部", "資訊部", "行政部", "研發二課", "業務一課", "研發三課", "維修部", "____", "____", "____", "____" };
                    string[] rule2 = { "資深工程師", "程式設計師", "行政專員", "副工程師", "業務經理", "研發副理", "助理工程師", "____", "____", "____", "____" };
                    string[] rule1 = { "季正杰", "高鴻烈", "施美芳", "張景松", "陳曉蘭", "楊銘哲", "丁組長", "____", "____", "____", "____" };
                    int personIndex = 0;
                    // personIndex counts data rows used up. A row with too few cells still uses up
                    // one expected person, so every later row is compared with the next person's
                    // values.
                    for (int i = firstRow+1; i < allRowNode.Count; i++)
                    {
                        // After seven data rows, every further row must hold no text. For example,
                        // with the header at index 1, indices 2 to 8 are data, and a non-empty row
                        // at index 9 is reported as row 10.
                        if (personIndex >= 7)
                        {
                            string FieldContent1 = "";
                            FieldContent1 = TORSALIONodeHelper.getNodeText(allRowNode[i]).Replace(" ", "");
                            if (FieldContent1.Length > 0) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列內容應為空白", -50, "table=1_" + (i + 1) + "_0"));
                        }
                        else
                        {
                            List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                            if (allColNode.Count > 4)
                            {
                                // All cells are visited, but the switch handles only indices 0 to
                                // 4, so a sixth or later column is never checked.
                                for (int j = 0; j < allColNode.Count; j++)
                                {
                                    string FieldContent1 = "";
                                    FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[j]).Replace(" ", "");
                                    switch (j)
                                    {
                                        case 0:
                                            // The message states the expected value. The locator
                                            // uses 1-based row i + 1 and column j + 1.
                                            if (FieldContent1 != rule1[personIndex]) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + rule1[personIndex], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                            break;
                                        case 1:
                                            if (FieldContent1 != rule2[personIndex]) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + rule2[personIndex], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                            break;
                                        case 2:
                                            if (FieldContent1 != rule3[personIndex]) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + rule3[personIndex], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                            break;
                                        case 3:
                                            if (FieldContent1 != rule4[personIndex]) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + rule4[personIndex], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                            break;
                                        case 4:
                                            if (FieldContent1 != rule5[personIndex]) ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + rule5[personIndex], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                            break;

                                    }
                                }
                            }
                            else
                            {
                                // A short row is reported against column 0 as a row-level finding
                                // and is not compared further.
                                ErrorList.Add(new ResultInfo("第" + (i + 1) + "列不足五欄", -50, "table=1_" + (i + 1) + "_0"));
                            }
                            personIndex++;
                        }

                    }
                    // Example: header at index 0 with only 5 data rows leaves personIndex at 5,
                    // which reports 7 - 5 = 2 missing records.
                    if (personIndex < 7)
                    {
                        // Rows are numbered 1-based as i + 1, so allRowNode.Count points the
                        // locator at the table's last row.
                        ErrorList.Add(new ResultInfo("資料內容不足，還缺少 " + (7 - personIndex) + " 筆資料", -50, "table=1_" + allRowNode.Count + "_0"));
                    }
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Compares the seniority in column 5 with a name-to-years lookup for every row whose first
        /// cell holds a known name. It then reports each of seven required names that never
        /// appeared.
        /// </summary>
        private static List<ResultInfo> d3101_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // PersonalAge is the set of required names. Entries are removed as they are found,
                // and whatever is left is reported as missing. Its values match the same names in
                // PersonalAll and are used only in the missing-name message.
                Dictionary<string, string> PersonalAge = new Dictionary<string, string>();
                PersonalAge.Add("丁組長", "8");
                PersonalAge.Add("楊銘哲", "9");
                PersonalAge.Add("張景松", "11");
                PersonalAge.Add("陳曉蘭", "11");
                PersonalAge.Add("施美芳", "11");
                PersonalAge.Add("高鴻烈", "12");
                PersonalAge.Add("季正杰", "13");
                // Dictionary.Add throws ArgumentException on a repeated key, so each name may
                // appear only once in this list. Values are compared as exact strings.
                Dictionary<string, string> PersonalAll = new Dictionary<string, string>();
                PersonalAll.Add("何茂宗", "26");
                PersonalAll.Add("方重圍", "21");
                PersonalAll.Add("王德惠", "17");
                PersonalAll.Add("唐德義", "17");
                PersonalAll.Add("林建興", "16");
                PersonalAll.Add("胡富傑", "16");
                PersonalAll.Add("鍾海萍", "16");
                PersonalAll.Add("吳國信", "15");
                PersonalAll.Add("易君揚", "15");
                PersonalAll.Add("林朝財", "15");
                PersonalAll.Add("徐煥坤", "15");
                PersonalAll.Add("黃大倫", "15");
                PersonalAll.Add("蔡豪鈞", "15");
                PersonalAll.Add("王禾", "14");
                PersonalAll.Add("王演銓", "14");
                PersonalAll.Add("江正維", "14");
                PersonalAll.Add("吳美成", "14");
                PersonalAll.Add("林森和", "14");
                PersonalAll.Add("林鵬翔", "14");
                PersonalAll.Add("莊清媚", "14");
                PersonalAll.Add("陳雅賢", "14");
                PersonalAll.Add("程光民", "14");
                PersonalAll.Add("黃慧萍", "14");
                PersonalAll.Add("謝穎青", "14");
                PersonalAll.Add("季正杰", "13");
                PersonalAll.Add("劉柏村", "13");
                PersonalAll.Add("高鴻烈", "12");
                PersonalAll.Add("張藍方", "12");
                PersonalAll.Add("許鴻章", "12");
                PersonalAll.Add("黃振清", "12");
                PersonalAll.Add("盧大為", "12");
                PersonalAll.Add("鍾智慧", "12");
                PersonalAll.Add("方鎮深", "11");
                PersonalAll.Add("李德竹", "11");
                PersonalAll.Add("林靜秋", "11");
                PersonalAll.Add("施美芳", "11");
                PersonalAll.Add("張治", "11");
                PersonalAll.Add("張景松", "11");
                PersonalAll.Add("陳福金", "11");
                PersonalAll.Add("陳曉蘭", "11");
                PersonalAll.Add("劉伯村", "11");
                PersonalAll.Add("謝彗萍", "11");
                PersonalAll.Add("顧舜生", "11");
                PersonalAll.Add("王玉治", "10");
                PersonalAll.Add("朱金倉", "10");
                PersonalAll.Add("吳寶珠", "10");
                PersonalAll.Add("李進祿", "10");
                PersonalAll.Add("林俐君", "10");
                PersonalAll.Add("林鳳春", "10");
                PersonalAll.Add("毛渝南", "9");
                PersonalAll.Add("王繡瑩", "9");
                PersonalAll.Add("向大鵬", "9");
                PersonalAll.Add("何信穎", "9");
                PersonalAll.Add("吳淑芬", "9");
                PersonalAll.Add("李垂文", "9");
                PersonalAll.Add("李秋煌", "9");
                PersonalAll.Add("林國和", "9");
                PersonalAll.Add("張志輝", "9");
                PersonalAll.Add("莊國雄", "9");
                PersonalAll.Add("郭曜明", "9");
                PersonalAll.Add("陳建岳", "9");
                PersonalAll.Add("楊習仁", "9");
                PersonalAll.Add("楊銘哲", "9");
                PersonalAll.Add("鄭力中", "9");
                PersonalAll.Add("簡清皛", "9");
                PersonalAll.Add("魏阿輝", "9");
                PersonalAll.Add("丁組長", "8");
                PersonalAll.Add("林玉堂", "8");
                PersonalAll.Add("林俊成", "8");
                PersonalAll.Add("洪惠芬", "8");
                PersonalAll.Add("祝閔豪", "8");
                PersonalAll.Add("許進發", "8");
                PersonalAll.Add("連邦俊", "8");
                PersonalAll.Add("陳弘昌", "8");
                PersonalAll.Add("陳美玉", "8");
                PersonalAll.Add("陳淑慧", "8");
                PersonalAll.Add("陳惠娟", "8");
                PersonalAll.Add("陳詔芳", "8");
                PersonalAll.Add("黃志文", "8");
                PersonalAll.Add("黃秋好", "8");
                PersonalAll.Add("葉秀珠", "8");
                PersonalAll.Add("鄭元杰", "8");
                PersonalAll.Add("鄭黛明", "8");
                PersonalAll.Add("謝忠証", "8");
                PersonalAll.Add("王芳香", "7");
                PersonalAll.Add("沈榮治", "7");
                PersonalAll.Add("邱資堡", "7");
                PersonalAll.Add("洪毓祥", "7");
                PersonalAll.Add("范揚耀", "7");
                PersonalAll.Add("張世興", "7");
                PersonalAll.Add("張財全", "7");
                PersonalAll.Add("張琪", "7");
                PersonalAll.Add("陳舜庭", "7");
                PersonalAll.Add("黃憲政", "7");
                PersonalAll.Add("溫智傑", "7");
                PersonalAll.Add("劉大慶", "7");
                PersonalAll.Add("鄭秀家", "7");


                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[0]).Replace(" ", "");
                        string FieldContent2 = "";
                        FieldContent2 = TORSALIONodeHelper.getNodeText(allColNode[4]).Replace(" ", "");
                        // Rows with an empty name cell, an empty seniority cell, or a name not in
                        // PersonalAll are skipped without a finding. Because the comparison is on
                        // exact strings, "13" matches but "13年" does not.
                        if (FieldContent1 != "" && FieldContent2 != "" && PersonalAll.ContainsKey(FieldContent1))
                        {
                            if (PersonalAll[FieldContent1] != FieldContent2)
                            {
                                ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第5欄 " + FieldContent1 + "的年資應為： " + PersonalAll[FieldContent1], -50, "table=1_" + (i + 1) + "_5"));
                            }
                            // A name is marked found even when its seniority was wrong, so it is
                            // penalised once rather than also as missing. A required name whose
                            // seniority cell is empty is never removed, however, so it is reported
                            // as missing.
                            if (PersonalAge.ContainsKey(FieldContent1)) PersonalAge.Remove(FieldContent1);
                        }
                    }
                }
                // Each leftover required name yields one -50 result with no locator.
                foreach (KeyValuePair<string, string> keyval in PersonalAge)
                {
                    ErrorList.Add(new ResultInfo("找不到姓名：【" + keyval.Key + "】及年資：【" + keyval.Value + "】", -50, ""));
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Requires the age in column 4 (index 3) to lie between 30 and 40 inclusive on every row
        /// that has at least five cells.
        /// </summary>
        private static List<ResultInfo> d3101_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[3]).Replace(" ", "");
                        // Commas are removed so that a thousands-separated number still parses as
                        // an integer.
                        FieldContent1 = FieldContent1.Replace(",", "");
                        int chkint = 0;
                        // The default of 30 lies inside the range, so text that fails to parse
                        // passes without a finding; this includes the header label and empty
                        // cells. Example: "41" is reported, while "30" and "40" pass.
                        int FieldContent1Int = 30;
                        if (int.TryParse(FieldContent1, out chkint)) FieldContent1Int = Convert.ToInt32(FieldContent1);
                        if (FieldContent1Int < 30 || FieldContent1Int > 40)
                        {
                            ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第4欄內容「年齡」應介於30～40歲", -50, "table=1_" + (i + 1) + "_4"));
                        }
                    }
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Flags every first-column name that is not on the list of people meeting one selection
        /// criterion, then reports any of seven key names that are absent from the table.
        /// </summary>
        private static List<ResultInfo> d3101_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Found names are removed from this list while scanning. A name that appears a
                // second time is therefore no longer found, and it is flagged as not meeting the
                // criterion.
                List<string> allRulePerson = new List<string> { "何茂宗", "林建興", "黃志文", "徐煥坤", "張景松", "李垂文", "江正維", "鍾智慧", "方鎮深", "楊銘哲", "林鳳春", "陳曉蘭", "林國和", "許鴻章", "張治", "洪毓祥", "丁組長", "李秋煌", "何信穎", "季正杰", "顧舜生", "祝閔豪", "鄭力中", "范揚耀", "高鴻烈", "陳美玉", "簡清皛", "施美芳" };

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[0]).Replace(" ", "");
                        FieldContent1 = FieldContent1.Replace(",", "");
                        // Find returns null when the name is not on the list; the comparison is on
                        // exact strings.
                        string chkresult = allRulePerson.Find(x => x == FieldContent1);
                        // Text shorter than three characters is skipped entirely. This covers the
                        // two-character header label and two-character names on the list, which
                        // are then neither flagged nor removed. The two excluded substrings occur
                        // in the title and subtitle texts that d3101_08 expects, so title rows are
                        // not flagged.
                        if (FieldContent1.Length >= 3 && chkresult == null && !FieldContent1.Contains("頂新") && !FieldContent1.Contains("名單"))
                        {
                            ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第1欄【" + FieldContent1 + "】未符合人事資料遴選條件中的歷練", -50, "table=1_" + (i + 1) + "_1"));
                        }
                        else if (FieldContent1.Length >= 3 && chkresult != null)
                        {
                            allRulePerson.Remove(FieldContent1);
                        }
                    }
                }
                // Only the same seven names that d3101_03 requires produce a missing-name finding.
                // Other unmatched names on the list are ignored.
                for (int i = 0; i < allRulePerson.Count; i++)
                {
                    if (allRulePerson[i] == "張景松" || allRulePerson[i] == "楊銘哲" || allRulePerson[i] == "陳曉蘭"
                        || allRulePerson[i] == "丁組長" || allRulePerson[i] == "季正杰" || allRulePerson[i] == "高鴻烈"
                        || allRulePerson[i] == "施美芳")
                    ErrorList.Add(new ResultInfo("找不到姓名【" + allRulePerson[i] + "】之資料，因其符合遴選條件", -50, ""));
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Follows the same flow as d3101_05, but uses a different list of qualifying names, and
        /// the message cites the specialty criterion instead.
        /// </summary>
        private static List<ResultInfo> d3101_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Names are removed here as they are found, so a repeated row is flagged on its
                // second occurrence, exactly as in d3101_05.
                List<string> allRulePerson = new List<string> { "方重圍", "林森和", "黃志文", "張藍方", "王德惠", "莊清媚", "張景松", "李垂文", "盧大為", "鍾智慧", "方鎮深", "楊銘哲", "王演銓", "易君揚", "鄭秀家", "陳曉蘭", "陳詔芳", "林玉堂", "陳弘昌", "張琪", "連邦俊", "丁組長", "李秋煌", "季正杰", "高鴻烈", "許進發", "施美芳", "林俐君", "唐德義", "洪惠芬" };

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[0]).Replace(" ", "");
                        FieldContent1 = FieldContent1.Replace(",", "");
                        string chkresult = allRulePerson.Find(x => x == FieldContent1);
                        // The three-character minimum and the two title substrings exclude the
                        // header and title rows, as in d3101_05.
                        if (FieldContent1.Length >= 3 && chkresult == null && !FieldContent1.Contains("頂新") && !FieldContent1.Contains("名單"))
                        {
                            ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第1欄【" + FieldContent1 + "】未符合人事資料遴選條件中的專長", -50, "table=1_" + (i + 1) + "_1"));
                        }
                        else if (FieldContent1.Length >= 3 && chkresult != null)
                        {
                            allRulePerson.Remove(FieldContent1);
                        }
                    }
                }
                // Reports only the same seven key names when they are missing. Any other unmatched
                // names on the list carry no penalty.
                for (int i = 0; i < allRulePerson.Count; i++)
                {
                    if (allRulePerson[i] == "張景松" || allRulePerson[i] == "楊銘哲" || allRulePerson[i] == "陳曉蘭"
                        || allRulePerson[i] == "丁組長" || allRulePerson[i] == "季正杰" || allRulePerson[i] == "高鴻烈"
                        || allRulePerson[i] == "施美芳")
                    ErrorList.Add(new ResultInfo("找不到姓名【" + allRulePerson[i] + "】之資料，因其符合遴選條件", -50, ""));
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        
        /// <summary>
        /// Requires the seniority in column 5 (index 4) to be at least 3 years on every row that
        /// has at least five cells.
        /// </summary>
        private static List<ResultInfo> d3101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[4]).Replace(" ", "");
                        FieldContent1 = FieldContent1.Replace(",", "");
                        int chkint = 0;
                        // The default of 3 satisfies the rule, so non-numeric text, including the
                        // header label, passes. Example: "2" is reported and "3" passes.
                        int FieldContent1Int = 3;
                        if (int.TryParse(FieldContent1, out chkint)) FieldContent1Int = Convert.ToInt32(FieldContent1);
                        if (FieldContent1Int < 3)
                        {
                            ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第5欄內容「年資」應三年(含)以上", -50, "table=1_" + (i + 1) + "_5"));
                        }
                    }
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Treats the first non-empty row among the first four as the title and the second as the
        /// subtitle. It checks the first cell of each through checkTableCell at -20 and adds a
        /// fixed penalty for each one not found.
        /// </summary>
        private static List<ResultInfo> d3101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool Row1ok = false;
                bool Row2ok = false;
                for (int i = 0; i < allRowNode.Count; i++)
                {
                    // Rows from the fifth onward are never examined, so a title placed lower in
                    // the table counts as missing.
                    if (i >= 4) break; 
                    string FieldContent1 = "";
                    // The text of the whole row is used here, so a row counts as non-empty if any
                    // of its cells holds text.
                    FieldContent1 = TORSALIONodeHelper.getNodeText(allRowNode[i]).Replace(" ", "");
                    if (FieldContent1.Length > 0)
                    {
                        if (!Row1ok)
                        {
                            // checkTableCell receives the 1-based row i + 1 and column 1. Its
                            // findings are merged into ErrorList, and the row is marked as used
                            // whatever those findings are.
                            TORSALIONodeHelper.mergeResultList(ErrorList, 
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 1, -20, new string[] { "text=頂新資訊公司" }));
                            Row1ok = true;
                        }
                        else if (!Row2ok)
                        {
                            TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 1, -20, new string[] { "text=90年研發經理候選人名單" }));
                            Row2ok = true;
                        }
                    }
                    
                }
                // Each penalty is 20 per character named in its message: 6 × 20 = 120 for the
                // title and 12 × 20 = 240 for the subtitle.
                if (!Row1ok) ErrorList.Add(new ResultInfo("找不到報表標題（缺少6個字）", -120, ""));
                if (!Row2ok) ErrorList.Add(new ResultInfo("找不到報表副標題（缺少12個字）", -240, ""));
            }
            else
            {
                // The 18 characters here are the sum of both titles, giving 18 × 20 = 360.
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分（缺少18個字）", -360, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Finds the column-header row among the first five rows and checks its five cells against
        /// the expected labels at -20 each. If no such row exists, a single fixed penalty applies.
        /// </summary>
        private static List<ResultInfo> d3101_09(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool findFillFieldRow = false;
                for (int i = 0; i < allRowNode.Count; i++)
                {
                    if (i >= 5) break;
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    string FieldContent1 = "";
                    FieldContent1 = TORSALIONodeHelper.getNodeText(allRowNode[i]).Replace(" ", "");
                    // A header row must contain text, have at least five cells and contain neither
                    // title substring; this excludes the title rows that d3101_08 grades.
                    if (FieldContent1.Length > 0 && allColNode.Count > 4 && !FieldContent1.Contains("頂新") && !FieldContent1.Contains("名單"))
                    {
                        findFillFieldRow = true;
                        // The five labels have 2, 4, 4, 2 and 2 characters, which gives the 14
                        // characters cited in the not-found message.
                        TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 1, -20, new string[] { "text=姓名" }));
                        TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 2, -20, new string[] { "text=現任職稱" }));
                        TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 3, -20, new string[] { "text=部門名稱" }));
                        TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 4, -20, new string[] { "text=年齡" }));
                        TORSALIONodeHelper.mergeResultList(ErrorList,
                                TORSALIONodeHelper.checkTableCell(tbl, i + 1, 5, -20, new string[] { "text=年資" }));
                        // Only the first qualifying row is checked.
                        break;
                    }

                }
                // -14 * 20 = -280, which charges 20 for each of the 14 label characters. The same
                // penalty applies whether the header row or the whole table is missing.
                if (!findFillFieldRow) ErrorList.Add(new ResultInfo("找不到文件或表格進行評分（缺少14個字）", -14 * 20, ""));
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分（缺少14個字）", -14 * 20, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// For every row that has at least five cells, a row containing the name label is graded
        /// for font size and borders. Each other row has its column-2 job title compared with a
        /// name-to-title lookup. Each cell error costs -10.
        /// </summary>
        private static List<ResultInfo> d3101_11(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> PersonalJob = new Dictionary<string, string>();
                PersonalJob.Add("丁組長", "助理工程師");
                PersonalJob.Add("楊銘哲", "研發副理");
                PersonalJob.Add("張景松", "副工程師");
                PersonalJob.Add("陳曉蘭", "業務經理");
                PersonalJob.Add("施美芳", "行政專員");
                PersonalJob.Add("高鴻烈", "程式設計師");
                PersonalJob.Add("季正杰", "資深工程師");
                // Titles are compared as exact strings after spaces are removed. Rows whose name
                // is not a key here are not checked.
                PersonalJob.Add("鄭秀家", "7");


                bool findHeadRow = false;

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    if (allColNode.Count > 4)
                    {
                        string FieldContent1 = "";
                        // Header detection uses the raw row text, with spaces kept, and tests only
                        // whether it contains the label. Every matching row is graded as a header,
                        // because the loop does not stop at the first.
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allRowNode[i]);
                        if (FieldContent1.Contains("姓名"))
                        {
                            findHeadRow = true;
                            List<TORSALIONode> allCellNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                            for (int j = 0; j < allCellNode.Count; j++)
                            {
                                //檢查字型
                                if (TORSALIONodeHelper.SearchNodeByName(allCellNode[j], "w:sz") != null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:sz", "w:val", "24") == null)
                                    ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 應為12點字型", (-10), "table=1_" + (i + 1) + "_" + (j + 1)));
                                //檢查格線
                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(allCellNode[j], "w:right") == null)
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:bottom", "w:val", "single") != null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:bottom", "w:sz", "18") != null
                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(allCellNode[j], "w:left") == null)
                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(allCellNode[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(allCellNode[j], "w:top") == null)
                                    ))
                                    ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));

                            }
                        }
                        else
                        {
                            string FieldContent2 = "";
                            FieldContent2 = TORSALIONodeHelper.getNodeText(allColNode[0]).Replace(" ", "");
                            string FieldContent3 = "";
                            FieldContent3 = TORSALIONodeHelper.getNodeText(allColNode[1]).Replace(" ", "");
                            // A row is skipped if either cell is empty after spaces are removed or
                            // if the name is unknown.
                            if (FieldContent2 != "" && FieldContent3 != "" && PersonalJob.ContainsKey(FieldContent2))
                            {
                                if (PersonalJob[FieldContent2] != FieldContent3)
                                {
                                    ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第2欄 " + FieldContent2 + "的現任職稱應為： " + PersonalJob[FieldContent2], -10, "table=1_" + (i + 1) + "_2"));
                                }                                
                            }
                        }
                    }
                }
                // A missing header row costs a single -50. Font and border findings are only
                // possible when a header row is present.
                if (!findHeadRow)
                {
                    ErrorList.Add(new ResultInfo("找不到欄位名稱（缺少5個欄位）", -50, ""));
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
        /// <summary>
        /// Requires every cell that holds text to contain a w:jc whose val is center, at -10 per
        /// cell. Empty cells are skipped.
        /// </summary>
        private static List<ResultInfo> d3101_13(TORSALIONode StartNode)
        {
            List<ResultInfo> ErrorList = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> allRowNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                for (int i = 0; i < allRowNode.Count; i++)
                {
                    List<TORSALIONode> allColNode = TORSALIONodeHelper.SearchNodesByName(allRowNode[i], "w:tc");
                    for (int j = 0; j < allColNode.Count; j++)
                    {
                        string FieldContent1 = "";
                        // Spaces are not stripped here, so a cell holding only spaces counts as
                        // non-empty and must also be centered.
                        FieldContent1 = TORSALIONodeHelper.getNodeText(allColNode[j]);
                        if (FieldContent1.Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(allColNode[j], "w:jc", "w:val", "center") == null)
                            ErrorList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應置中對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                    }
                }
            }
            else
            {
                ErrorList.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return ErrorList;
        }
    }
}
