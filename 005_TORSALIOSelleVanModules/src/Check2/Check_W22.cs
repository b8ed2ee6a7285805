/*
 * Grades the tables of a word-processing document against one fixed answer key. Check maps a
 * question ID to one private rule method. Each rule walks the TORSALIONode tree with
 * TORSALIONodeHelper searches for WordprocessingML elements (w:tbl, w:tr, w:tc and property
 * elements such as w:jc, w:sz and border sides) and returns its own list of ResultInfo findings. A
 * finding carries a message, a negative score and, where a place is known, a location string such
 * as table=1_row_col built from 1-based numbers, with 0 as the column for a whole row. Content
 * rules compare cell text, with spaces and often commas removed, against hard-coded names,
 * amounts, hours, percentages and labels; format rules look for alignment, size and border
 * attributes. The class has no fields and every key table is built inside the call, so rules share
 * no state and can run in any order.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Holds only static members. Check is the public entry point, and the rule methods have no
    /// access modifier, so they are private to the class.
    /// </summary>
    public class Check_W22
    {
        /// <summary>
        /// Lowercases the question ID before matching, so an upper-case ID selects the same rule as
        /// its lower-case form. A null ID throws on ToLower. StartNode is passed to the chosen rule
        /// unchanged.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Returned as is, still empty, when the switch falls to the default branch. An unknown
            // ID therefore yields no findings rather than an error; each matched case replaces
            // this list with the rule's own list.
            List<ResultInfo> Result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d2201_02":
                    Result = d2201_02(StartNode);
                    break;
                case "d2201_03":
                    Result = d2201_03(StartNode);
                    break;
                case "d2201_04":
                    Result = d2201_04(StartNode);
                    break;
                case "d2201_05":
                    Result = d2201_05(StartNode);
                    break;
                case "d2201_06":
                    Result = d2201_06(StartNode);
                    break;
                case "d2201_07":
                    Result = d2201_07(StartNode);
                    break;
                case "d2201_08":
                    Result = d2201_08(StartNode);
                    break;
                case "d2201_09":
                    Result = d2201_09(StartNode);
                    break;
                case "d2201_10":
                    Result = d2201_10(StartNode);
                    break;
                case "d2201_11":
                    Result = d2201_11(StartNode);
                    break;
                case "d2201_12":
                    Result = d2201_12(StartNode);
                    break;
                case "d2201_13":
                    Result = d2201_13(StartNode);
                    break;
                case "d2201_16":
                    Result = d2201_16(StartNode);
                    break;
                case "d2201_17":
                    Result = d2201_17(StartNode);
                    break;
                case "d2201_19":
                    Result = d2201_19(StartNode);
                    break;
                case "d2201_20":
                    Result = d2201_20(StartNode);
                    break;
                default:
                    break;
            }


            return Result;
        }

        /// <summary>
        /// Checks that the three department names appear in the first column of the first table, in
        /// the listed order and once each, and that every other cell in a department row is empty.
        /// </summary>
        static List<ResultInfo> d2201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            // This guard recurs in most rules below. A null or childless start node, or no table
            // found, yields one general not-found finding and nothing else.
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                // Rows are kept in the order the helper returns them. Row index i + 1 is used as
                // the 1-based row number in every location string below.
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");

                //如果有多餘列 則檢查是否為部門名稱
                string[] strSource = { "研發一課", "研發二課", "研發三課", "" };
                // Points at the next department name that is expected. It only moves forward and
                // stops at the empty last element, which it reaches once all three were matched.
                int strSourceIndex = 0;
                // One pass over all rows does both jobs: it matches department names in sequence
                // and checks that the cells to their right are empty.
                for (int i = 0; i < trs.Count; i++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    // Only rows with more than three cells are examined. A title row held in one
                    // merged cell, or any shorter row, is skipped, so it can neither match nor be
                    // reported.
                    if (tcs.Count > 3)
                    {
                        string name = TORSALIONodeHelper.getNodeText(tcs[0]);
                        // Rows whose first cell text is empty are skipped entirely, so blank rows
                        // between departments have no effect on the sequence.
                        if (name != "")
                        {
                            // Matches only the name expected next. For example, three rows whose
                            // first cells hold the three department names in listed order move
                            // strSourceIndex from 0 to 1, 2 and 3, landing on the empty last
                            // entry.
                            if (name == strSource[strSourceIndex]) //找到下一個指定對象
                            {
                                //檢查右下方是否均為空白
                                for (int j = 0; j < tcs.Count; j++)
                                {
                                    // Column 0 holds the department name itself, so only cells to
                                    // its right are tested. Each non-empty one adds its own
                                    // finding; for example, the fourth cell of the fifth row gives
                                    // table=1_5_4.
                                    if (j != 0)
                                    {
                                        string val = TORSALIONodeHelper.getNodeText(tcs[j]);
                                        if (val.Length > 0)
                                            Result.Add(new ResultInfo("部門名稱【" + name + "】右方應為空白", -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                }
                                // The bound keeps the index from moving past the empty sentinel.
                                // Since name is non-empty here, it can never match that sentinel
                                // anyway.
                                if (strSource.Length - 1 > strSourceIndex) strSourceIndex++;
                            }
                            else //檢查是否為重複列出
                            {
                                // Any listed name met when it is not the expected next one lands
                                // here. A repeat and an out-of-order name therefore both get the
                                // once-only message, located at column 1 of that row. Names not in
                                // the list add nothing.
                                for (int j = 0; j < strSource.Length; j++)
                                {
                                    if (strSource[j] == name)
                                        Result.Add(new ResultInfo("每一「部門名稱」只能出現一次", -50, "table=1_" + (i + 1) + "_" + 1));
                                }
                            }
                        }
                    }
                }
                // Passing requires the index to reach 3, the sentinel position. Example: rows in
                // the order second, first, third flag the second name, match the first (index 1)
                // and flag the third, so the index ends at 1 and this general finding without a
                // location is added as well.
                if (strSourceIndex != (strSource.Length - 1))
                    Result.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Finds the name and monthly-salary columns from a header row, compares each known
        /// employee's salary with a fixed key, and checks the order of five employees inside each
        /// of three department groups.
        /// </summary>
        static List<ResultInfo> d2201_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                // Becomes the index of the row after the header. It stays -1 when no row supplies
                // both columns, and also when the header is the last row, because the assignment
                // happens at the top of the next iteration.
                int dataIndex = -1;
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                int nameIndex = -1;
                int MonthIndex = -1;
                for (int i = 0; i < trs.Count; i++)
                {
                    // Tested before the current row is read, so dataIndex is the first row after
                    // the one that supplied the last missing column index.
                    if (nameIndex != -1 && MonthIndex != -1)
                    {
                        dataIndex = i;
                        break;
                    }
                    // Cells are searched per row, so a row's cell list order gives the 0-based
                    // column index j stored below.
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    // Header detection looks only at rows with more than four cells. A later
                    // matching cell overwrites an earlier one, so within a row the rightmost cell
                    // containing the label wins.
                    if (tcs.Count > 4)
                    {
                        for (int j = 0; j < tcs.Count; j++)
                        {
                            // Spaces are stripped so that a label typed with spaces between its
                            // characters still matches.
                            string val = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ", "");
                            if (val.Contains("姓名")) nameIndex = j;
                            // A cell holding the salary word together with the ratio word belongs
                            // to the percentage column. It is excluded so that column cannot be
                            // taken for the salary column.
                            if (val.Contains("月薪") && !val.Contains("比例")) MonthIndex = j;
                        }
                    }
                }
                // A missing header is reported first. A table with fewer than four rows is
                // rejected even when the header was found, and in either case no row is compared.
                if (dataIndex == -1)
                    Result.Add(new ResultInfo("找不到員工姓名或目前月薪資欄位，無法進行資料比對", -50));
                else if (trs.Count < 4)
                    Result.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // Maps employee name to expected monthly salary as plain digit text without
                    // separators. Each entry is removed once matched, so a second row with the
                    // same name no longer finds a key.
                    Dictionary<string, string> Source = new Dictionary<string, string>();
                    Source.Add("張財全", "31930");
                    Source.Add("陳建岳", "23690");
                    Source.Add("陳舜庭", "52530");
                    Source.Add("楊習仁", "29767");
                    Source.Add("劉伯村", "28325");
                    Source.Add("王禾", "60770");
                    Source.Add("吳淑芬", "32445");
                    Source.Add("林俊成", "33475");
                    Source.Add("程光民", "26368");
                    Source.Add("黃憲政", "35535");
                    Source.Add("鄭元杰", "31930");
                    Source.Add("鄭黛明", "36565");
                    Source.Add("謝忠証", "29870");
                    Source.Add("謝彗萍", "35535");
                    Source.Add("簡清皛", "31930");
                    Source.Add("魏阿輝", "30900");
                    Source.Add("王芳香", "28840");
                    Source.Add("施美芳", "71997");
                    Source.Add("許進發", "21630");
                    Source.Add("陳淑慧", "23690");
                    Source.Add("劉大慶", "30900");
                    Source.Add("王德惠", "38110");
                    Source.Add("林森和", "39140");
                    Source.Add("徐煥坤", "37080");
                    Source.Add("張藍方", "69422");
                    Source.Add("黃志文", "68186");
                    Source.Add("江正維", "62830");
                    Source.Add("李垂文", "35535");
                    Source.Add("張景松", "32445");
                    Source.Add("莊清媚", "33990");
                    Source.Add("盧大為", "33990");
                    Source.Add("方鎮深", "32960");
                    Source.Add("王演銓", "39346");
                    Source.Add("易君揚", "77456");
                    Source.Add("楊銘哲", "28016");
                    Source.Add("鄭秀家", "37595");
                    Source.Add("鍾智慧", "30385");
                    Source.Add("林國和", "63860");
                    Source.Add("張琪", "23175");
                    Source.Add("許鴻章", "26265");
                    Source.Add("陳弘昌", "22660");
                    Source.Add("黃大倫", "27810");
                    Source.Add("黃秋好", "24102");
                    Source.Add("黃振清", "35535");
                    Source.Add("王繡瑩", "41200");
                    Source.Add("李德竹", "66950");
                    Source.Add("沈榮治", "42436");
                    Source.Add("林俐君", "28016");
                    Source.Add("胡富傑", "35535");
                    Source.Add("唐德義", "32445");
                    Source.Add("鍾海萍", "25750");
                    Source.Add("王玉治", "35844");
                    Source.Add("吳美成", "35844");
                    Source.Add("林鳳春", "60770");
                    Source.Add("陳曉蘭", "30385");
                    Source.Add("葉秀珠", "25544");
                    Source.Add("向大鵬", "24102");
                    Source.Add("吳國信", "38110");
                    Source.Add("莊國雄", "40376");
                    Source.Add("陳詔芳", "28634");
                    Source.Add("陳雅賢", "55826");
                    Source.Add("朱金倉", "40067");
                    Source.Add("林玉堂", "26265");
                    Source.Add("張世興", "72100");
                    Source.Add("張志輝", "32445");
                    Source.Add("謝穎青", "25235");
                    Source.Add("毛渝南", "78280");
                    Source.Add("李進祿", "25750");
                    Source.Add("林鵬翔", "37080");
                    Source.Add("郭曜明", "26780");
                    Source.Add("陳惠娟", "23690");
                    Source.Add("方重圍", "190550");
                    Source.Add("林朝財", "74160");
                    Source.Add("范揚耀", "32445");
                    Source.Add("祝閔豪", "32445");
                    Source.Add("高鴻烈", "32445");
                    Source.Add("陳美玉", "35535");
                    Source.Add("鄭力中", "33475");
                    Source.Add("顧舜生", "34299");
                    Source.Add("邱資堡", "28943");
                    Source.Add("洪惠芬", "11330");
                    Source.Add("溫智傑", "21630");
                    Source.Add("丁組長", "29355");
                    Source.Add("何信穎", "39037");
                    Source.Add("吳寶珠", "33475");
                    Source.Add("李秋煌", "26368");
                    Source.Add("季正杰", "62830");
                    Source.Add("林靜秋", "61285");
                    Source.Add("洪毓祥", "41200");
                    Source.Add("張治", "38934");
                    Source.Add("連邦俊", "29767");
                    Source.Add("陳福金", "28840");
                    Source.Add("劉柏村", "31930");
                    Source.Add("何茂宗", "158620");
                    Source.Add("林建興", "142140");
                    Source.Add("黃慧萍", "84460");
                    Source.Add("蔡豪鈞", "37080");

                    // Each array lists the expected order of five employees within one department
                    // group. The trailing empty string is a sentinel that the group's index stops
                    // on after all five are matched in sequence.
                    string[] strSource1 = { "張藍方", "黃志文", "林森和", "王德惠", "徐煥坤", "" };
                    string[] strSource2 = { "江正維", "李垂文", "莊清媚", "盧大為", "張景松", "" };
                    string[] strSource3 = { "易君揚", "王演銓", "方鎮深", "鍾智慧", "楊銘哲", "" };
                    // Each index points at the next expected name in its group. Each count tallies
                    // names of that group met out of turn.
                    int strSource1Index = 0, count1 = 0;
                    int strSource2Index = 0, count2 = 0;
                    int strSource3Index = 0, count3 = 0;
                    //檢查員工姓名金額錯誤 及 是否有多餘內容且該內容不是部門名稱
                    for (int i = dataIndex; i < trs.Count; i++)
                    {
                        // Cells are re-read per row because merged or short rows may have fewer
                        // cells than the header row.
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        // A row with too few cells to reach the name column is treated as having
                        // an empty name. It then falls through both branches without a finding.
                        string NameVal = tcs.Count <= nameIndex ? "" : TORSALIONodeHelper.getNodeText(tcs[nameIndex]).Replace(" ", "");
                        // Only names still in the key are compared. After the first match the key
                        // is removed, so a repeated name goes to the else branch and, lacking the
                        // excluded words, is reported as extra content.
                        if (Source.ContainsKey(NameVal))
                        {
                            string Money = Source[NameVal];
                            // Spaces and commas are removed before comparing, so 31,930 equals
                            // 31930, while a decimal tail such as 31930.00 or a currency sign
                            // makes the texts differ. A row too short to reach the column compares
                            // as empty.
                            string Money1 = tcs.Count <= MonthIndex ? "" : TORSALIONodeHelper.getNodeText(tcs[MonthIndex]).Replace(" ", "").Replace(",", "");
                            // Reports the 1-based row and salary column and quotes the expected
                            // value, so the message shows the correct figure.
                            if (Money != Money1) Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (MonthIndex + 1) + " 欄" + NameVal + "的月薪錯誤，應為：" + Money, -50, "table=1_" + (i + 1) + "_" + (MonthIndex + 1)));
                            // Removal is what stops a duplicate row from getting a second salary
                            // comparison.
                            if (Source.ContainsKey(NameVal)) Source.Remove(NameVal);

                            // Every known name is tested against all three groups. A name from
                            // another group, or from outside the groups, matches none of them and
                            // changes no count, because the inner loops count only names that are
                            // members of the group.
                            if (NameVal == strSource1[strSource1Index])
                            {
                                if (strSource1.Length - 1 > strSource1Index) strSource1Index++;
                            }
                            else
                            {
                                // Reached when the name belongs to this group but is not the next
                                // expected one. Example: if the group's first two names are
                                // swapped, the second name arrives first and count1 becomes 1. The
                                // first then matches and the index becomes 1, and the third
                                // arrives while the second is expected, so count1 becomes 2.
                                for (int j = 0; j < strSource1.Count(); j++)
                                {
                                    if (strSource1[j] == NameVal)
                                        count1++;
                                }
                            }
                            // Same sequence logic as the first group, with its own index and
                            // count.
                            if (NameVal == strSource2[strSource2Index])
                            {
                                if (strSource2.Length - 1 > strSource2Index) strSource2Index++;
                            }
                            else
                            {
                                for (int j = 0; j < strSource2.Count(); j++)
                                {
                                    if (strSource2[j] == NameVal)
                                        count2++;
                                }
                            }
                            // Same sequence logic for the third group.
                            if (NameVal == strSource3[strSource3Index])
                            {
                                if (strSource3.Length - 1 > strSource3Index) strSource3Index++;
                            }
                            else
                            {
                                for (int j = 0; j < strSource3.Count(); j++)
                                {
                                    if (strSource3[j] == NameVal)
                                        count3++;
                                }
                            }
                        }
                        else if (!NameVal.Contains("姓名") && 
                                    !NameVal.Contains("課") &&
                                    !NameVal.Contains("總") &&
                                    !NameVal.Contains("部門") &&
                                    !NameVal.Contains("計") &&
                                    NameVal.Length > 0)
                        {
                            // Any other non-empty name-cell text is reported as an unknown person,
                            // unless it contains the header, section, total, department or sum
                            // words. Column 0 in the location marks the whole row.
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    // A group passes only when all five names were matched in sequence, which puts
                    // its index on the sentinel at 5, and none came out of turn. Each failing
                    // group adds one finding without a location that quotes the required order.
                    if (count1 > 0 || strSource1Index < 5)
                        Result.Add(new ResultInfo("研發一課下員工姓名順序錯誤應為：張藍方、黃志文、林森和、王德惠、徐煥坤", -50));
                    if (count2 > 0 || strSource2Index < 5)
                        Result.Add(new ResultInfo("研發二課下員工姓名順序錯誤應為：江正維、李垂文、莊清媚、盧大為、張景松", -50));
                    if (count3 > 0 || strSource3Index < 5)
                        Result.Add(new ResultInfo("研發三課下員工姓名順序錯誤應為：易君揚、王演銓、方鎮深、鍾智慧、楊銘哲", -50));
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Uses the same header discovery and row walk as the salary check, but for overtime pay
        /// and overtime hours. It ends with one finding that lists department employees whose rows
        /// were never found.
        /// </summary>
        static List<ResultInfo> d2201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                int dataIndex = -1;
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                int nameIndex = -1;
                int val1Index = -1;
                int val2Index = -1;
                for (int i = 0; i < trs.Count; i++)
                {
                    // All three columns must be found before dataIndex is set. The pay label and
                    // the hours label share a prefix but differ after it, so each cell sets at
                    // most one of the two.
                    if (nameIndex != -1 && val1Index != -1 && val2Index != -1)
                    {
                        dataIndex = i;
                        break;
                    }
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    if (tcs.Count > 4)
                    {
                        for (int j = 0; j < tcs.Count; j++)
                        {
                            string val = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ", "");
                            if (val.Contains("姓名")) nameIndex = j;
                            if (val.Contains("加班費")) val1Index = j;
                            if (val.Contains("加班時數")) val2Index = j;
                        }
                    }
                }
                if (dataIndex == -1)
                    Result.Add(new ResultInfo("找不到員工姓名或加班費或加班時數欄位，無法進行資料比對", -50));
                else if (trs.Count < 4)
                    Result.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // Two answer keys indexed by employee name: Source1 holds expected overtime
                    // pay and Source2 holds expected overtime hours, both as plain digit text.
                    Dictionary<string, string> Source1 = new Dictionary<string, string>();
                    Dictionary<string, string> Source2 = new Dictionary<string, string>();
                    Source1.Add("張財全", "1069");
                    Source1.Add("陳建岳", "635");
                    Source1.Add("陳舜庭", "0");
                    Source1.Add("楊習仁", "0");
                    Source1.Add("劉伯村", "759");
                    Source1.Add("王禾", "2035");
                    Source1.Add("吳淑芬", "0");
                    Source1.Add("林俊成", "448");
                    Source1.Add("程光民", "0");
                    Source1.Add("黃憲政", "476");
                    Source1.Add("鄭元杰", "0");
                    Source1.Add("鄭黛明", "0");
                    Source1.Add("謝忠証", "0");
                    Source1.Add("謝彗萍", "476");
                    Source1.Add("簡清皛", "641");
                    Source1.Add("魏阿輝", "0");
                    Source1.Add("王芳香", "386");
                    Source1.Add("施美芳", "1446");
                    Source1.Add("許進發", "0");
                    Source1.Add("陳淑慧", "635");
                    Source1.Add("劉大慶", "414");
                    Source1.Add("王德惠", "1021");
                    Source1.Add("林森和", "524");
                    Source1.Add("徐煥坤", "2731");
                    Source1.Add("張藍方", "4649");
                    Source1.Add("黃志文", "4109");
                    Source1.Add("江正維", "3366");
                    Source1.Add("李垂文", "2142");
                    Source1.Add("張景松", "3042");
                    Source1.Add("莊清媚", "1593");
                    Source1.Add("盧大為", "2959");
                    Source1.Add("方鎮深", "1104");
                    Source1.Add("王演銓", "790");
                    Source1.Add("易君揚", "2075");
                    Source1.Add("楊銘哲", "938");
                    Source1.Add("鄭秀家", "0");
                    Source1.Add("鍾智慧", "1221");
                    Source1.Add("林國和", "2993");
                    Source1.Add("張琪", "466");
                    Source1.Add("許鴻章", "1055");
                    Source1.Add("陳弘昌", "607");
                    Source1.Add("黃大倫", "559");
                    Source1.Add("黃秋好", "0");
                    Source1.Add("黃振清", "1190");
                    Source1.Add("王繡瑩", "1379");
                    Source1.Add("李德竹", "1793");
                    Source1.Add("沈榮治", "853");
                    Source1.Add("林俐君", "750");
                    Source1.Add("胡富傑", "714");
                    Source1.Add("唐德義", "1521");
                    Source1.Add("鍾海萍", "690");
                    Source1.Add("王玉治", "0");
                    Source1.Add("吳美成", "480");
                    Source1.Add("林鳳春", "1221");
                    Source1.Add("陳曉蘭", "814");
                    Source1.Add("葉秀珠", "342");
                    Source1.Add("向大鵬", "0");
                    Source1.Add("吳國信", "1276");
                    Source1.Add("莊國雄", "1082");
                    Source1.Add("陳詔芳", "1150");
                    Source1.Add("陳雅賢", "1495");
                    Source1.Add("朱金倉", "0");
                    Source1.Add("林玉堂", "352");
                    Source1.Add("張世興", "0");
                    Source1.Add("張志輝", "1304");
                    Source1.Add("謝穎青", "0");
                    Source1.Add("毛渝南", "2097");
                    Source1.Add("李進祿", "690");
                    Source1.Add("林鵬翔", "1738");
                    Source1.Add("郭曜明", "359");
                    Source1.Add("陳惠娟", "793");
                    Source1.Add("方重圍", "0");
                    Source1.Add("林朝財", "0");
                    Source1.Add("范揚耀", "0");
                    Source1.Add("祝閔豪", "869");
                    Source1.Add("高鴻烈", "0");
                    Source1.Add("陳美玉", "0");
                    Source1.Add("鄭力中", "1121");
                    Source1.Add("顧舜生", "0");
                    Source1.Add("邱資堡", "775");
                    Source1.Add("洪惠芬", "0");
                    Source1.Add("溫智傑", "579");
                    Source1.Add("丁組長", "197");
                    Source1.Add("何信穎", "1046");
                    Source1.Add("吳寶珠", "897");
                    Source1.Add("李秋煌", "353");
                    Source1.Add("季正杰", "0");
                    Source1.Add("林靜秋", "0");
                    Source1.Add("洪毓祥", "1104");
                    Source1.Add("張治", "2086");
                    Source1.Add("連邦俊", "0");
                    Source1.Add("陳福金", "579");
                    Source1.Add("劉柏村", "641");
                    Source1.Add("何茂宗", "0");
                    Source1.Add("林建興", "3807");
                    Source1.Add("黃慧萍", "6221");
                    Source1.Add("蔡豪鈞", "0");

                    Source2.Add("張財全", "5");
                    Source2.Add("陳建岳", "4");
                    Source2.Add("陳舜庭", "0");
                    Source2.Add("楊習仁", "0");
                    Source2.Add("劉伯村", "4");
                    Source2.Add("王禾", "5");
                    Source2.Add("吳淑芬", "0");
                    Source2.Add("林俊成", "2");
                    Source2.Add("程光民", "0");
                    Source2.Add("黃憲政", "2");
                    Source2.Add("鄭元杰", "0");
                    Source2.Add("鄭黛明", "0");
                    Source2.Add("謝忠証", "0");
                    Source2.Add("謝彗萍", "2");
                    Source2.Add("簡清皛", "3");
                    Source2.Add("魏阿輝", "0");
                    Source2.Add("王芳香", "2");
                    Source2.Add("施美芳", "3");
                    Source2.Add("許進發", "0");
                    Source2.Add("陳淑慧", "4");
                    Source2.Add("劉大慶", "2");
                    Source2.Add("王德惠", "4");
                    Source2.Add("林森和", "2");
                    Source2.Add("徐煥坤", "11");
                    Source2.Add("張藍方", "10");
                    Source2.Add("黃志文", "9");
                    Source2.Add("江正維", "8");
                    Source2.Add("李垂文", "9");
                    Source2.Add("張景松", "14");
                    Source2.Add("莊清媚", "7");
                    Source2.Add("盧大為", "13");
                    Source2.Add("方鎮深", "5");
                    Source2.Add("王演銓", "3");
                    Source2.Add("易君揚", "4");
                    Source2.Add("楊銘哲", "5");
                    Source2.Add("鄭秀家", "0");
                    Source2.Add("鍾智慧", "6");
                    Source2.Add("林國和", "7");
                    Source2.Add("張琪", "3");
                    Source2.Add("許鴻章", "6");
                    Source2.Add("陳弘昌", "4");
                    Source2.Add("黃大倫", "3");
                    Source2.Add("黃秋好", "0");
                    Source2.Add("黃振清", "5");
                    Source2.Add("王繡瑩", "5");
                    Source2.Add("李德竹", "4");
                    Source2.Add("沈榮治", "3");
                    Source2.Add("林俐君", "4");
                    Source2.Add("胡富傑", "3");
                    Source2.Add("唐德義", "7");
                    Source2.Add("鍾海萍", "4");
                    Source2.Add("王玉治", "0");
                    Source2.Add("吳美成", "2");
                    Source2.Add("林鳳春", "3");
                    Source2.Add("陳曉蘭", "4");
                    Source2.Add("葉秀珠", "2");
                    Source2.Add("向大鵬", "0");
                    Source2.Add("吳國信", "5");
                    Source2.Add("莊國雄", "4");
                    Source2.Add("陳詔芳", "6");
                    Source2.Add("陳雅賢", "4");
                    Source2.Add("朱金倉", "0");
                    Source2.Add("林玉堂", "2");
                    Source2.Add("張世興", "0");
                    Source2.Add("張志輝", "6");
                    Source2.Add("謝穎青", "0");
                    Source2.Add("毛渝南", "4");
                    Source2.Add("李進祿", "4");
                    Source2.Add("林鵬翔", "7");
                    Source2.Add("郭曜明", "2");
                    Source2.Add("陳惠娟", "5");
                    Source2.Add("方重圍", "0");
                    Source2.Add("林朝財", "0");
                    Source2.Add("范揚耀", "0");
                    Source2.Add("祝閔豪", "4");
                    Source2.Add("高鴻烈", "0");
                    Source2.Add("陳美玉", "0");
                    Source2.Add("鄭力中", "5");
                    Source2.Add("顧舜生", "0");
                    Source2.Add("邱資堡", "4");
                    Source2.Add("洪惠芬", "0");
                    Source2.Add("溫智傑", "4");
                    Source2.Add("丁組長", "1");
                    Source2.Add("何信穎", "4");
                    Source2.Add("吳寶珠", "4");
                    Source2.Add("李秋煌", "2");
                    Source2.Add("季正杰", "0");
                    Source2.Add("林靜秋", "0");
                    Source2.Add("洪毓祥", "4");
                    Source2.Add("張治", "8");
                    Source2.Add("連邦俊", "0");
                    Source2.Add("陳福金", "3");
                    Source2.Add("劉柏村", "3");
                    Source2.Add("何茂宗", "0");
                    Source2.Add("林建興", "4");
                    Source2.Add("黃慧萍", "11");
                    Source2.Add("蔡豪鈞", "0");

                    // The fifteen employees of the three departments. Each is removed when its row
                    // is found, so whatever remains at the end is reported as missing.
                    List<string> Source3 = new List<string>() { "張藍方", "黃志文", "林森和", "王德惠", "徐煥坤", "江正維", "李垂文", "莊清媚", "盧大為", "張景松", "易君揚", "王演銓", "方鎮深", "鍾智慧", "楊銘哲" };
                    //檢查員工姓名金額錯誤 及 是否有多餘內容且該內容不是部門名稱
                    for (int i = dataIndex; i < trs.Count; i++)
                    {
                        // Each row after the header is read the same way as in the salary check.
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        // A row too short to reach the name column gets an empty name and is
                        // skipped silently.
                        string NameVal = tcs.Count <= nameIndex ? "" : TORSALIONodeHelper.getNodeText(tcs[nameIndex]).Replace(" ", "");
                        if (Source1.ContainsKey(NameVal))
                        {
                            // Only names in the list are removed. List.Remove takes out the first
                            // occurrence, which is enough because each name appears once in it.
                            if (Source3.Find(x => x == NameVal) != null) Source3.Remove(NameVal);
                            string Money = Source1[NameVal];
                            // Here a row too short to reach the pay column counts as wrong rather
                            // than empty. The cell text has spaces and commas removed, so 4,649
                            // equals 4649.
                            if (tcs.Count <= val1Index || Money != TORSALIONodeHelper.getNodeText(tcs[val1Index]).Replace(" ", "").Replace(",", "")) Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (val1Index + 1) + " 欄" + NameVal + "的加班費錯誤，應為：" + Money, -50, "table=1_" + (i + 1) + "_" + (val1Index + 1)));
                            // Removing the pay entry sends any later row with the same name to the
                            // extra-content branch.
                            if (Source1.ContainsKey(NameVal)) Source1.Remove(NameVal);

                            // Hours are compared only while the name is still a key of the hours
                            // table.
                            if (Source2.ContainsKey(NameVal))
                            {
                                string Minute = Source2[NameVal];
                                // Only spaces are stripped here, not commas. A short row again
                                // counts as wrong, and the expected hours are quoted in the
                                // message.
                                if (tcs.Count <= val2Index || Minute != TORSALIONodeHelper.getNodeText(tcs[val2Index]).Replace(" ", "")) Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (val2Index + 1) + " 欄" + NameVal + "的加班時數錯誤，應為：" + Minute, -50, "table=1_" + (i + 1) + "_" + (val2Index + 1)));
                                // Removed after the comparison so a repeated row is not compared
                                // again.
                                if (Source2.ContainsKey(NameVal)) Source2.Remove(NameVal);
                            }
                        }
                        else if (!NameVal.Contains("姓名") &&
                                    !NameVal.Contains("課") &&
                                    !NameVal.Contains("總") &&
                                    !NameVal.Contains("部門") &&
                                    !NameVal.Contains("計") &&
                                    NameVal.Length > 0)
                        {
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    //剩餘檢查
                    string val = "";
                    // Joins the unseen names with the enumeration mark 、. For example, two missing
                    // names A and B give A、B, and a single finding without a location is added.
                    for (int i = 0; i < Source3.Count; i++)
                        val += val == "" ? Source3[i] : "、" + Source3[i];
                    if (val != "") Result.Add(new ResultInfo("找不到：" + val + " 等人之加班費", -50));
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks the percentage column that compares overtime with monthly salary, for the fifteen
        /// department employees only. It matches exact text such as 6.70%.
        /// </summary>
        static List<ResultInfo> d2201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                int dataIndex = -1;
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                int nameIndex = -1;
                int valIndex = -1;
                for (int i = 0; i < trs.Count; i++)
                {
                    if (nameIndex != -1 && valIndex != -1)
                    {
                        dataIndex = i;
                        break;
                    }
                    // Header discovery needs both the name and the ratio columns before data rows
                    // begin.
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    if (tcs.Count > 4)
                    {
                        for (int j = 0; j < tcs.Count; j++)
                        {
                            string val = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ", "");
                            if (val.Contains("姓名")) nameIndex = j;
                            // Any header cell containing the ratio word sets valIndex, and the
                            // last such cell in a row wins.
                            if (val.Contains("比例")) valIndex = j;
                        }
                    }
                }
                if (dataIndex == -1)
                    Result.Add(new ResultInfo("找不到員工姓名或佔月薪比例欄位，無法進行資料比對", -50));
                else if (trs.Count < 4)
                    Result.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // Source1 is the list of employees not yet seen, and Source2 holds the
                    // expected percentage text for the same fifteen names.
                    List<string> Source1 = new List<string>() { "張藍方", "黃志文", "林森和", "王德惠", "徐煥坤", "江正維", "李垂文", "莊清媚", "盧大為", "張景松", "易君揚", "王演銓", "方鎮深", "鍾智慧", "楊銘哲" };
                    Dictionary<string, string> Source2 = new Dictionary<string, string>();
                    Source2.Add("張藍方", "6.70%");
                    Source2.Add("黃志文", "6.03%");
                    Source2.Add("林森和", "1.34%");
                    Source2.Add("王德惠", "2.68%");
                    Source2.Add("徐煥坤", "7.37%");
                    Source2.Add("江正維", "5.36%");
                    Source2.Add("李垂文", "6.03%");
                    Source2.Add("莊清媚", "4.69%");
                    Source2.Add("盧大為", "8.71%");
                    Source2.Add("張景松", "9.38%");
                    Source2.Add("易君揚", "2.68%");
                    Source2.Add("王演銓", "2.01%");
                    Source2.Add("方鎮深", "3.35%");
                    Source2.Add("鍾智慧", "4.02%");
                    Source2.Add("楊銘哲", "3.35%");

                    //檢查員工姓名金額錯誤 及 是否有多餘內容且該內容不是部門名稱
                    for (int i = dataIndex; i < trs.Count; i++)
                    {
                        // Cells are re-read per row, as in the other data walks.
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        string NameVal = tcs.Count <= nameIndex ? "" : TORSALIONodeHelper.getNodeText(tcs[nameIndex]).Replace(" ", "");
                        // The key here is Source2, so only the fifteen listed employees are
                        // compared. Any other non-empty name without the excluded words, including
                        // staff found in the salary key, goes to the extra-content branch.
                        if (Source2.ContainsKey(NameVal))
                        {
                            if (Source1.Find(x => x == NameVal) != null) Source1.Remove(NameVal);
                            string Money = Source2[NameVal];
                            // Comparison is exact text after removing spaces and commas. For
                            // example, 6.7% or 0.067 does not equal 6.70%, and a row too short to
                            // reach the column is reported as wrong.
                            if (tcs.Count <= valIndex || Money != TORSALIONodeHelper.getNodeText(tcs[valIndex]).Replace(" ", "").Replace(",", "")) Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (valIndex + 1) + " 欄" + NameVal + "的佔月薪比例錯誤，應為：" + Money, -50, "table=1_" + (i + 1) + "_" + (valIndex + 1)));
                            // Removal makes a second row with the same name count as extra
                            // content.
                            if (Source2.ContainsKey(NameVal)) Source2.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") &&
                                    !NameVal.Contains("課") &&
                                    !NameVal.Contains("總") &&
                                    !NameVal.Contains("部門") &&
                                    !NameVal.Contains("計") &&
                                    NameVal.Length > 0)
                        {
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    //剩餘檢查
                    string val = "";
                    for (int i = 0; i < Source1.Count; i++)
                        val += val == "" ? Source1[i] : "、" + Source1[i];
                    // One finding lists every employee whose row was never found.
                    if (val != "") Result.Add(new ResultInfo("找不到：" + val + " 等人之佔月薪比例", -50));
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks that three department total figures appear somewhere in the first table.
        /// </summary>
        static List<ResultInfo> d2201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                // The whole table is flattened into one string with spaces and commas removed, so
                // 13,034 in any cell passes the first test. Containment is the only test, so the
                // digits also pass when they sit inside a longer number.
                string tableText = TORSALIONodeHelper.getNodeText(table).Replace(" ", "").Replace(",", "");
                if (!tableText.Contains("13034")) Result.Add(new ResultInfo("找不到【研發一課-部門加總：13034】", -50));
                if (!tableText.Contains("13102")) Result.Add(new ResultInfo("找不到【研發二課-部門加總：13102】", -50));
                if (!tableText.Contains("6128")) Result.Add(new ResultInfo("找不到【研發三課-部門加總：6128】", -50));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Uses the same containment test as d2201_06, applied to the single overtime grand total.
        /// </summary>
        static List<ResultInfo> d2201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                string tableText = TORSALIONodeHelper.getNodeText(table).Replace(" ", "").Replace(",", "");
                if (!tableText.Contains("32264")) Result.Add(new ResultInfo("找不到【加班費總計金額：32264】", -50));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks every header and value cell of the second table's numeric body, one cell at a
        /// time.
        /// </summary>
        static List<ResultInfo> d2201_08(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl"); //表格1
            // Needs at least two tables, and tables[1] is the second w:tbl the search returns.
            // With fewer tables, one general finding is added.
            if (StartNode != null && StartNode.subnodes.Count > 0 && tables.Count > 1)
            {
                TORSALIONode table = tables[1];
                // Each call passes the table, a row number, a column number, a penalty and a
                // text=... condition, and the returned list is merged into Result. In row 1 only
                // the last header cell, the subtotal column, is checked here.
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 8, -50, new string[] { "text=小計" }));
                // Rows 2 to 4 hold one department each and columns 2 to 7 one job title each,
                // which matches the labels checked by d2201_09.
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 2, -50, new string[] { "text=2" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 3, -50, new string[] { "text=4" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 4, -50, new string[] { "text=9" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 5, -50, new string[] { "text=10" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 6, -50, new string[] { "text=0" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 7, -50, new string[] { "text=11" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 8, -50, new string[] { "text=36" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 2, -50, new string[] { "text=0" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 3, -50, new string[] { "text=15" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 4, -50, new string[] { "text=9" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 5, -50, new string[] { "text=13" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 6, -50, new string[] { "text=14" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 7, -50, new string[] { "text=0" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 8, -50, new string[] { "text=51" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 2, -50, new string[] { "text=4" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 3, -50, new string[] { "text=6" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 4, -50, new string[] { "text=5" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 5, -50, new string[] { "text=3" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 6, -50, new string[] { "text=5" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 7, -50, new string[] { "text=0" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 8, -50, new string[] { "text=23" }));
                // Row 5 is the subtotal row. Its expected values are the column sums of rows 2 to
                // 4; for example, column 2 is 2 + 0 + 4 = 6 and column 3 is 4 + 15 + 6 = 25.
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 1, -50, new string[] { "text=小計" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 2, -50, new string[] { "text=6" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 3, -50, new string[] { "text=25" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 4, -50, new string[] { "text=23" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 5, -50, new string[] { "text=26" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 6, -50, new string[] { "text=19" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 7, -50, new string[] { "text=11" }));
                // The corner value 110 is both the sum of the row subtotals (36 + 51 + 23) and the
                // sum of row 5 (6 + 25 + 23 + 26 + 19 + 11). Each row subtotal in column 8 adds
                // its six cells; for example, row 2 is 2 + 4 + 9 + 10 + 0 + 11 = 36.
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 5, 8, -50, new string[] { "text=110" }));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks the labels of the second table: six job titles across row 1 after the corner
        /// label, and the three department names down column 1 in rows 2 to 4.
        /// </summary>
        static List<ResultInfo> d2201_09(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && tables.Count > 1)
            {
                TORSALIONode table = tables[1];
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 1, -50, new string[] { "text=部門名稱" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 2, -50, new string[] { "text=助理工程師" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 3, -50, new string[] { "text=研發工程師" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 4, -50, new string[] { "text=研發副理" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 5, -50, new string[] { "text=研發經理" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 6, -50, new string[] { "text=副工程師" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 7, -50, new string[] { "text=資深工程師" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 2, 1, -50, new string[] { "text=研發一課" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 3, 1, -50, new string[] { "text=研發二課" }));
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 4, 1, -50, new string[] { "text=研發三課" }));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks the title text in the first cell of the first table.
        /// </summary>
        static List<ResultInfo> d2201_10(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            // Here only the table lookup is tested. Without a table, one finding with a larger
            // penalty replaces the cell check.
            if (table == null)
            {
                ResultInfo re = new ResultInfo("找不到表格第一列，遺失27個字", -540);
                Result.Add(re);
            }
            else
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, 1, 1, -20, new string[] { "text=頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊" }));
            return Result;
        }

        /// <summary>
        /// Finds the column-header row near the top of the document and checks its six labels in
        /// order.
        /// </summary>
        static List<ResultInfo> d2201_11(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                // Rows are gathered from the whole tree under StartNode, not from the table. The
                // index found is then used as a row number inside the first table, so the two
                // agree only while the scanned rows are that table's rows.
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool found = false;
                for (int i = 0; i < trs.Count; i++)
                {
                    // Only the first five rows are considered. A header row later than that counts
                    // as not found.
                    if (i >= 5) { break; }
                    List<TORSALIONode> lstTc = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    string trText = TORSALIONodeHelper.getNodeText(trs[i]).Replace(" ", "");
                    // The header row is the first row that has text, more than five cells and no
                    // occurrence of the title's opening word. Spaces are removed before the word
                    // test.
                    if (trText.Length > 0 && lstTc.Count > 5 && !trText.Contains("頂新"))
                    {
                        found = true;
                        // i + 1 turns the 0-based list index into the 1-based row number passed to
                        // the helper. Columns 1 to 6 are checked in order.
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 1, -20, new string[] { "text=員工姓名" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 2, -20, new string[] { "text=職稱" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 3, -20, new string[] { "text=月薪" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 4, -20, new string[] { "text=加班時數" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 5, -20, new string[] { "text=加班費" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(table, i + 1, 6, -20, new string[] { "text=佔月薪比例" }));
                        // Stops at the first qualifying row, so at most one row is checked.
                        break;
                    }
                }
                // The not-found case uses the same message and the larger penalty as the
                // missing-table case below.
                if (!found)
                    Result.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700));
            return Result;
        }

        /// <summary>
        /// Checks the caption paragraph directly above the second table.
        /// </summary>
        static List<ResultInfo> d2201_12(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && tables.Count > 1)
            {
                TORSALIONode table = tables[1];
                // The node just before the table must read exactly the caption once spaces are
                // removed, so a half-width colon or extra characters fail. The location comes from
                // getParagraphNum for that node.
                if (TORSALIONodeHelper.getNodeText(table.PreviousNode).Replace(" ", "") != "附表：加班時數摘要")
                    Result.Add(new ResultInfo("未在附表上方加上名稱：「附表：加班時數摘要」", -10, TORSALIONodeHelper.getParagraphNum(StartNode, table.PreviousNode)));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the formatting of the first table's first row: size, centering, border and
        /// shadow.
        /// </summary>
        static List<ResultInfo> d2201_13(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tables = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tables == null)
            {
                // With no table, all four findings are added without a location, so each
                // formatting item still costs its penalty.
                Result.Add(new ResultInfo("找不到表格第一列，標題應設定為15 點", -10));
                Result.Add(new ResultInfo("找不到表格第一列，標題應置中對齊", -10));
                Result.Add(new ResultInfo("找不到表格第一列，標題應加框", -10));
                Result.Add(new ResultInfo("找不到表格第一列，標題應加陰影", -10));
            }
            else
            {
                // Only the first row is examined. The searches below cover the whole row, so one
                // matching element anywhere in it satisfies each test.
                TORSALIONode trs = TORSALIONodeHelper.SearchNodeByName(tables, "w:tr");
                if (trs == null)
                {
                    Result.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊】，標題應設定為15 點", -10, "table=1_1_0"));
                    Result.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊】，標題應置中對齊", -10, "table=1_1_0"));
                    Result.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊】，標題應加框", -10, "table=1_1_0"));
                    Result.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年研發部門員工加班費支領統計清冊】，標題應加陰影", -10, "table=1_1_0"));
                }
                else
                {
                    // WordprocessingML w:sz is measured in half-points, so the value 30
                    // corresponds to the 15-point size named in the message.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(trs, "w:sz", "w:val", "30") == null) Result.Add(new ResultInfo("標題應設定為15 點", -10, "table=1_1_0"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(trs, "w:jc", "w:val", "center") == null) Result.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    // Border style and shadow are separate tests on w:bdr attributes. A bordered
                    // row with no w:shadow of 1 fails only the shadow test.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(trs, "w:bdr", "w:val", "single") == null) Result.Add(new ResultInfo("標題應加外框", -10, "table=1_1_0"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(trs, "w:bdr", "w:shadow", "1") == null) Result.Add(new ResultInfo("標題應加陰影", -10, "table=1_1_0"));
                }
            }
            return Result;
        }

        /// <summary>
        /// Checks that the first-column text in department and employee rows is aligned left.
        /// </summary>
        static List<ResultInfo> d2201_16(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                for (int i = 0; i < trs.Count; i++)
                {
                    // Cells are read per row, and only rows with more than four cells are checked.
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                    if (tcs.Count > 4)
                    {
                        string name = TORSALIONodeHelper.getNodeText(tcs[0]).Replace(" ", "");
                        // The substrings exclude the title row, the header row and total rows.
                        // Spaces are removed first, and rows with an empty first cell are skipped.
                        if (name.Length > 0 && !name.Contains("頂新") && !name.Contains("民國") && !name.Contains("年") &&
                            !name.Contains("姓名") && !name.Contains("金") && !name.Contains("未"))
                        {
                            // A cell fails only when it has some w:jc and none of them is left or
                            // both. A cell with no w:jc passes, and so does justified text.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[0], "w:jc", "w:val", "left") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(tcs[0], "w:jc", "w:val", "both") == null &&
                                TORSALIONodeHelper.SearchNodeByName(tcs[0], "w:jc") != null)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列第 1 欄 部門名稱與員工姓名欄應對齊(靠左)", -10, "table=1_" + (i + 1) + "_1"));
                            }
                        }
                    }
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the numeric cells of the first table's data rows for thousands separators and
        /// right alignment.
        /// </summary>
        static List<ResultInfo> d2201_17(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                if (trs.Count < 3)
                {
                    Result.Add(new ResultInfo("找不到資料內容", -10));
                }
                else
                {
                    // Starts at index 2, so the first two rows are never checked. A table with
                    // fewer than three rows gets one finding instead.
                    for (int i = 2; i < trs.Count; i++)
                    {
                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        if (tcs.Count > 4)
                        {
                            // Only the third to fifth cells (j = 2, 3, 4) are checked, because the
                            // break at 5 ends the loop.
                            for (int j = 2; j < tcs.Count; j++)
                            {
                                if (j >= 5) { break; }

                                // Spaces are removed first, so a value typed with spaces around
                                // its digits is still treated as one number.
                                string val = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ", "");
                                double val1 = 0;
                                string val2 = val.Replace(",", "");
                                val2 = val.Replace("$", "");
                                // Only text that parses as a double after the replacement is
                                // tested for separators. Non-numeric text goes straight to the
                                // alignment test.
                                if (double.TryParse(val2, out val1))
                                {
                                    // val3 is the integer part: commas and dollar signs are
                                    // removed and everything from the first dot is dropped, so
                                    // 12,345.50 becomes 12345. A dot at position 0 is kept,
                                    // because the cut needs an index above 0.
                                    string val3 = val.Replace(",", "");
                                    val3 = val3.Replace(",", "");
                                    val3 = val3.Replace("$", "");
                                    int val4 = val3.IndexOf(".");
                                    if (val4 > 0) val3 = val3.Substring(0, val4);
                                    MatchCollection mc;
                                    // The comma count is taken from the spaced-stripped original
                                    // text, not from val3, so it counts the separators the user
                                    // typed.
                                    Regex regStr = new Regex(",");
                                    mc = regStr.Matches(val);
                                    int valCount = mc.Count;
                                    // The required number of commas follows the integer-part
                                    // length: 4 to 6 characters need 1, 7 to 9 need 2, and 10 to
                                    // 12 need 3. For example, 1234567 has length 7 and must be
                                    // written 1,234,567. Three or fewer characters, or 13 or more,
                                    // are not tested.
                                    if (val3.Length > 3 && val3.Length < 7)
                                    {
                                        if (valCount != 1)
                                            Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (val3.Length > 6 && val3.Length < 10)
                                    {
                                        if (valCount != 2)
                                            Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (val3.Length > 9 && val3.Length < 13)
                                    {
                                        if (valCount != 3)
                                            Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                }
                                // Alignment is tested for every non-empty checked cell, numeric or
                                // not. Unlike the left-alignment checks, a cell with no w:jc fails
                                // here, because a right value must be present.
                                if (val.Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j], "w:jc", "w:val", "right") == null) Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應靠右對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                            }
                        }
                    }
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the grand-total row at the bottom of the first table: its label, the alignment of
        /// its first cell, and that no empty row comes just before it.
        /// </summary>
        static List<ResultInfo> d2201_19(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && table != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(table, "w:tr");
                // Requires at least five rows. Otherwise one general finding replaces all three
                // tests.
                if (trs.Count > 4)
                {
                    // The last two rows are read with spaces removed, which the label test and the
                    // gap test below depend on.
                    string LastTrData = TORSALIONodeHelper.getNodeText(trs[trs.Count - 1]).Replace(" ", "");
                    string NextLastTrData = TORSALIONodeHelper.getNodeText(trs[trs.Count - 2]).Replace(" ", "");
                    // trs.Count is the 1-based number of the last row, so it names both the
                    // message row and the location.
                    if (!LastTrData.Contains("加班費總計金額")) Result.Add(new ResultInfo("第" + trs.Count + "列 應列印「加班費總計金額」", -10, "table=1_" + trs.Count + "_0"));
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[trs.Count - 1], "w:tc");
                    if (tcs.Count > 0)
                    {
                        // Uses the same alignment rule as d2201_16: the cell fails only if it has
                        // a w:jc that is neither left nor both.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[0], "w:jc", "w:val", "left") == null &&
                            TORSALIONodeHelper.SearchNodeByAttrVal(tcs[0], "w:jc", "w:val", "both") == null &&
                            TORSALIONodeHelper.SearchNodeByName(tcs[0], "w:jc") != null)
                        {
                            Result.Add(new ResultInfo("第" + trs.Count + "列第1欄內容應靠左對齊", -10, "table=1_" + trs.Count + "_1"));
                        }
                    }
                    // An empty row directly above the total row is reported as a gap. Because
                    // spaces were removed, a row holding only spaces also counts as empty.
                    if (NextLastTrData.Length == 0) Result.Add(new ResultInfo("最後一列「未休假獎金總計金額」列與所列印最後一個部門不需間隔", -10, "table=1_" + trs.Count + "_0"));
                }
                else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the border layout of the second table row by row, and that the table has exactly
        /// five rows.
        /// </summary>
        static List<ResultInfo> d2201_20(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            List<TORSALIONode> tables = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl"); //表格1
            if (StartNode != null && StartNode.subnodes.Count > 0 && tables.Count > 1)
            {
                // Counts only the rows within the first five, so len ends at the smaller of the
                // row count and 5.
                int len = 0;
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(tables[1], "w:tr");
                for (int i = 0; i < trs.Count; i++)
                {
                    // Every row past the fifth gets its own finding. Its location starts with
                    // table=2 for the second table.
                    if (i >= 5)
                    {
                        Result.Add(new ResultInfo("第" + (i + 1) + "列 為多的列，附表僅有 5 列", -10, "table=2_" + (i + 1) + "_0"));
                    }
                    else
                    {
                        len++;
                        List<TORSALIONode> lstTc = TORSALIONodeHelper.SearchNodesByName(trs[i], "w:tc");
                        for (int j = 0; j < lstTc.Count; j++)
                        {
                            // Each of the five rows has its own border pattern, applied to every
                            // cell in that row. In every pattern, a side counts as borderless when
                            // its element is absent or has w:val nil.
                            switch (i)
                            {
                                // Row 1 needs single top and bottom lines of size 18 and no left
                                // or right border. Border w:sz is in eighths of a point, so 18 is
                                // 2.25 pt.
                                case 0:
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:right") == null) &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:val", "single") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:sz", "18") != null &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:left") == null) &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:val", "single") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:sz", "18") != null))
                                        Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=2_" + (i + 1) + "_" + (j + 1)));
                                    break;
                                // Row 2 needs no left, right or bottom border. Its top side is not
                                // tested.
                                case 1:
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:right") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:left") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:bottom") == null)))
                                        Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=2_" + (i + 1) + "_" + (j + 1)));
                                    break;
                                // Row 3 needs no border on any of its four sides.
                                case 2:
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:right") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:top") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:left") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:bottom") == null)))
                                        Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=2_" + (i + 1) + "_" + (j + 1)));
                                    break;
                                // Row 4 needs no top, left or right border. Its bottom side is not
                                // tested.
                                case 3:
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:right") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:top") == null) &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:left") == null)))
                                        Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=2_" + (i + 1) + "_" + (j + 1)));
                                    break;
                                // Row 5 needs a single top line and a double bottom line, both of
                                // size 12 (1.5 pt), and no left or right border.
                                case 4:
                                    if (!((TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:right") == null) &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:val", "single") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:top", "w:sz", "12") != null &&
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(lstTc[j], "w:left") == null) &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:val", "double") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(lstTc[j], "w:bottom", "w:sz", "12") != null))
                                        Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=2_" + (i + 1) + "_" + (j + 1)));
                                    break;
                            }
                        }
                    }
                }
                // A table with fewer than five rows gets one finding that names how many rows were
                // found. Extra rows were already reported above.
                if (len < 5)
                {
                    Result.Add(new ResultInfo("附表需有 5 列，僅找到 " + len + " 列", -10));
                }
            }
            else
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }
    }
}
