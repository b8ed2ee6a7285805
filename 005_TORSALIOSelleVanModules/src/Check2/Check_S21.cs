/*
 * Grades one worksheet of a spreadsheet submission against fixed answer data. Check lowercases a
 * question ID and routes it to one of eleven private checks. Each check takes the same sheet node
 * and returns a list of ResultInfo findings, which is empty when nothing is flagged. The checks
 * read cells by address through the node's lookup helpers. They compare text or rounded numbers
 * with hard-coded per-person tables, department totals and header titles, and test layout rules
 * such as order, blank cells and number formats. The checks share no state, so they can run in any
 * order or any subset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;



using System.Web;
using System.IO.Compression;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Has only static methods and no fields, so every call builds its answer tables and working
    /// lists again from scratch and nothing carries over between calls.
    /// </summary>
    public class Check_S21
    {
        /// <summary>
        /// Matching is case-insensitive through ToLower, so "S2101_05" and "s2101_05" both reach
        /// s2101_05. An ID outside the eleven cases returns the empty list created first. A null ID
        /// throws NullReferenceException at ToLower. StartNode is passed on unchanged, so each
        /// check handles a null sheet itself.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // Each case replaces the initial empty list with the list its check returns, so the
            // caller always gets a list and never null.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s2101_01":
                    result = s2101_01(StartNode);
                    break;
                case "s2101_02":
                    result = s2101_02(StartNode);
                    break;
                case "s2101_03":
                    result = s2101_03(StartNode);
                    break;
                case "s2101_04":
                    result = s2101_04(StartNode);
                    break;
                case "s2101_05":
                    result = s2101_05(StartNode);
                    break;
                case "s2101_06":
                    result = s2101_06(StartNode);
                    break;
                case "s2101_07":
                    result = s2101_07(StartNode);
                    break;
                case "s2101_08":
                    result = s2101_08(StartNode);
                    break;
                case "s2101_09":
                    result = s2101_09(StartNode);
                    break;
                case "s2101_10":
                    result = s2101_10(StartNode);
                    break;
                case "s2101_11":
                    result = s2101_11(StartNode);
                    break;

            }
            return result;
        }
        #region *** S21 ***
        /******************************************************************************
        S2101-1
        ******************************************************************************/
        private static List<ResultInfo> s2101_01(TORSALIONode StartNode)
        {
            // s2101_01 checks each required person's remaining-leave days and annual-leave days.
            // It first works out from row 1 which columns hold the name, remaining-days and
            // annual-days titles. It then scans every cell of the name column and compares that
            // row's two cells with the answer tables. Last, it reports expected people it never
            // saw. Each wrong cell adds one ResultInfo with -50 and a location string made of the
            // sheet label and the cell address twice.
            List<ResultInfo> R = new List<ResultInfo>();
            // A null sheet node skips all work and produces a single finding that the 2-1-OK sheet
            // was not found.
            if (StartNode != null)
            {
                //找第一排
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                // Row 1 is found by its r attribute, and its c children are taken as the header
                // cells; without that row the method reports that no fields exist.
                if (titleRow != null)
                {
                    List<TORSALIONode> NodeC = titleRow.SearchNodesByName("c");
                    // Header cells without a v child hold no value and are dropped. After
                    // RemoveAt, i is stepped back so the element that slid into position i is not
                    // skipped. For example, with A1, B1 (no v), C1, removing B1 moves C1 to index
                    // 1, and i-- makes the next pass test it.
                    for (int i = 0; i < NodeC.Count; i++)
                    {
                        TORSALIONode nodeV = NodeC[i].SearchNodeByName("v");
                        if (nodeV == null)
                        {
                            NodeC.RemoveAt(i);
                            i--;
                        }
                    }
                    //取出關鍵欄位
                    string keyName = "", KeyNoVacation = "", KeyYearDay = "";
                    //員工未休天數-關鍵名稱 / 標準值
                    Dictionary<string, string> dicTitle = new Dictionary<string, string>();
                    // Each remaining header's text is fetched by its address. A title containing
                    // 姓名, both 未休 and 天數, or 年假 is kept. If several headers match one keyword, the
                    // last one read sets keyName, KeyNoVacation or KeyYearDay. A bonus title such
                    // as 未休假獎金 lacks 天數 and fails the outer test, so it cannot take over
                    // KeyNoVacation.
                    for (int i = 0; i < NodeC.Count; i++)
                    {
                        TORSALIOAttribute attrR = NodeC[i].attributes.Find(NodeC[i].ByAttrName("r"));
                        if (attrR != null)
                        {
                            // getFieldValueString is used here and below as the way to read a
                            // cell's text by address such as "E1", and its result is used directly
                            // with string methods.
                            string fieldVal = StartNode.getFieldValueString(attrR.value);
                            if (fieldVal.Contains("姓名") || (fieldVal.Contains("未休") && fieldVal.Contains("天數")) || fieldVal.Contains("年假"))
                            {
                                if (fieldVal.Contains("姓名"))
                                    keyName = fieldVal;
                                if (fieldVal.Contains("未休"))
                                    KeyNoVacation = fieldVal;
                                if (fieldVal.Contains("年假"))
                                    KeyYearDay = fieldVal;
                                // dicTitle maps a header address to its title text, for example E1
                                // to the remaining-days title. The three key strings are turned
                                // back into addresses further down by searching these values.
                                if (!dicTitle.ContainsKey(fieldVal))
                                    dicTitle.Add(attrR.value, fieldVal);
                            }
                        }
                    }
                    //取出標準欄位
                    var tStartName = dicTitle.FirstOrDefault(x => x.Value == keyName).Key;
                    // Reverse lookups turn title text back into its cell address. FirstOrDefault
                    // over a Dictionary returns a default pair with a null Key when no value
                    // matches, and that null is how a missing column is detected.
                    var tRemainingDay = dicTitle.FirstOrDefault(x => x.Value == KeyNoVacation).Key;
                    var tAnnual = dicTitle.FirstOrDefault(x => x.Value == KeyYearDay).Key;
                    // A missing name title falls back to A1, so the name column defaults to A
                    // while the remaining-days and annual columns stay mandatory. After this the
                    // null test on tStartName cannot fail.
                    if (tStartName == null)
                        tStartName = "A1";
                    // Comparison runs only when all three addresses are present. Otherwise a
                    // single finding says the name, remaining-days or annual column could not be
                    // found.
                    if (tStartName != null && tRemainingDay != null && tAnnual != null && tStartName != "" && tRemainingDay != "" && tAnnual != "")
                    {
                        // Only the first character of each address is kept as the column letter,
                        // so E1 becomes E. This assumes the columns are single letters.
                        tStartName = tStartName.Substring(0, 1);
                        tRemainingDay = tRemainingDay.Substring(0, 1);
                        tAnnual = tAnnual.Substring(0, 1);


                        //正確人員
                        List<string> tStartNameList = new List<string>{"員54"
                                                        ,"員52"
                                                        ,"員53"
                                                        ,"員55"
                                                        ,"員56"
                                                        ,"員61"
                                                        ,"員59"
                                                        ,"員58"
                                                        ,"員60"
                                                        ,"員57"
                                                        ,"員64"
                                                        ,"員62"
                                                        ,"員65"
                                                        ,"員63"
                                                        ,"員66"
                                                        ,"員67"
                                                        ,"員69"
                                                        ,"員70"
                                                        ,"員68"
                                                        ,"員71"};
                        //正確內容
                        Dictionary<string, string> tRemainingDayList = new Dictionary<string, string>();
                        // tStartNameList holds the 20 people who must appear. Each one is removed
                        // when found, so whatever is left at the end is reported missing.
                        // tRemainingDayList gives the expected remaining days for exactly those 20
                        // and also decides which rows are graded at all. tAnnualList covers a
                        // wider set of identifiers and is consulted only for people already graded
                        // through tRemainingDayList.
                        tRemainingDayList.Add("員54", "5");
                        tRemainingDayList.Add("員52", "14");
                        tRemainingDayList.Add("員53", "2");
                        tRemainingDayList.Add("員55", "7");
                        tRemainingDayList.Add("員56", "4");

                        tRemainingDayList.Add("員61", "14");
                        tRemainingDayList.Add("員59", "5");
                        tRemainingDayList.Add("員58", "7");
                        tRemainingDayList.Add("員60", "4");
                        tRemainingDayList.Add("員57", "6");

                        tRemainingDayList.Add("員64", "6");
                        tRemainingDayList.Add("員62", "9");
                        tRemainingDayList.Add("員65", "7");
                        tRemainingDayList.Add("員63", "4");
                        tRemainingDayList.Add("員66", "1");

                        tRemainingDayList.Add("員67", "4");
                        tRemainingDayList.Add("員69", "3");
                        tRemainingDayList.Add("員70", "3");
                        tRemainingDayList.Add("員68", "5");
                        tRemainingDayList.Add("員71", "14");


                        // All expected values are strings and are compared as exact text after
                        // spaces are removed from the cell; unlike the bonus and salary checks, no
                        // numeric parsing or rounding happens here.
                        Dictionary<string, string> tAnnualList = new Dictionary<string, string>();
                        tAnnualList.Add("員01", "7");
                        tAnnualList.Add("員02", "7");
                        tAnnualList.Add("員03", "7");
                        tAnnualList.Add("員04", "7");
                        tAnnualList.Add("員05", "7");

                        tAnnualList.Add("員甲", "14");
                        tAnnualList.Add("員07", "7");
                        tAnnualList.Add("員08", "7");
                        tAnnualList.Add("員09", "7");
                        tAnnualList.Add("員10", "7");

                        tAnnualList.Add("員11", "14");
                        tAnnualList.Add("員12", "14");
                        tAnnualList.Add("員13", "7");
                        tAnnualList.Add("員14", "7");
                        tAnnualList.Add("員15", "7");

                        tAnnualList.Add("員16", "7");
                        tAnnualList.Add("員17", "7");
                        tAnnualList.Add("員18", "7");
                        tAnnualList.Add("員19", "14");
                        tAnnualList.Add("員20", "7");

                        tAnnualList.Add("員21", "14");
                        tAnnualList.Add("員22", "7");
                        tAnnualList.Add("員23", "7");
                        tAnnualList.Add("員24", "14");
                        tAnnualList.Add("員25", "14");

                        tAnnualList.Add("員26", "14");
                        tAnnualList.Add("員27", "14");
                        tAnnualList.Add("員28", "7");
                        tAnnualList.Add("員29", "14");
                        tAnnualList.Add("員30", "14");

                        tAnnualList.Add("員31", "14");
                        tAnnualList.Add("員32", "14");
                        tAnnualList.Add("員33", "14");
                        tAnnualList.Add("員34", "14");
                        tAnnualList.Add("員35", "14");

                        tAnnualList.Add("員36", "7");
                        tAnnualList.Add("員37", "7");
                        tAnnualList.Add("員38", "14");
                        tAnnualList.Add("員乙", "7");
                        tAnnualList.Add("員40", "7");

                        tAnnualList.Add("員41", "7");
                        tAnnualList.Add("員42", "14");
                        tAnnualList.Add("員43", "7");
                        tAnnualList.Add("員44", "14");
                        tAnnualList.Add("員45", "7");

                        tAnnualList.Add("員46", "7");
                        tAnnualList.Add("員47", "14");
                        tAnnualList.Add("員48", "7");
                        tAnnualList.Add("員49", "7");
                        tAnnualList.Add("員50", "14");

                        tAnnualList.Add("員51", "7");
                        tAnnualList.Add("員52", "14");
                        tAnnualList.Add("員53", "7");
                        tAnnualList.Add("員54", "14");
                        tAnnualList.Add("員55", "7");

                        tAnnualList.Add("員56", "7");
                        tAnnualList.Add("員57", "7");
                        tAnnualList.Add("員58", "7");
                        tAnnualList.Add("員59", "7");
                        tAnnualList.Add("員60", "7");

                        tAnnualList.Add("員61", "14");
                        tAnnualList.Add("員62", "14");
                        tAnnualList.Add("員63", "7");
                        tAnnualList.Add("員64", "14");
                        tAnnualList.Add("員65", "7");

                        tAnnualList.Add("員66", "7");
                        tAnnualList.Add("員67", "7");
                        tAnnualList.Add("員68", "7");
                        tAnnualList.Add("員69", "7");
                        tAnnualList.Add("員70", "7");

                        tAnnualList.Add("員71", "14");
                        tAnnualList.Add("員72", "7");
                        tAnnualList.Add("員73", "14");
                        tAnnualList.Add("員74", "7");
                        tAnnualList.Add("員75", "14");

                        tAnnualList.Add("員76", "7");
                        tAnnualList.Add("員77", "7");
                        tAnnualList.Add("員78", "7");
                        tAnnualList.Add("員79", "7");
                        tAnnualList.Add("員80", "7");

                        tAnnualList.Add("員81", "14");
                        tAnnualList.Add("員82", "7");
                        tAnnualList.Add("員83", "7");
                        tAnnualList.Add("員84", "7");
                        tAnnualList.Add("員85", "14");

                        tAnnualList.Add("員86", "7");
                        tAnnualList.Add("員87", "7");
                        tAnnualList.Add("員88", "14");
                        tAnnualList.Add("員89", "14");
                        tAnnualList.Add("員丙", "14");

                        tAnnualList.Add("員91", "14");
                        tAnnualList.Add("員92", "7");
                        tAnnualList.Add("員93", "7");
                        tAnnualList.Add("員94", "14");
                        tAnnualList.Add("員95", "14");

                        tAnnualList.Add("員96", "14");
                        tAnnualList.Add("員97", "7");


                        // Every c cell of the sheet is visited in document order. A cell counts as
                        // part of the name column when its address contains the column letter
                        // found above.
                        List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");
                        for (int r = 0; r < NodeCList.Count; r++)
                        {
                            TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                            // Cells without an r attribute are skipped, since both the name lookup
                            // and the row number depend on that address.
                            if (attrR != null && attrR.value.Contains(tStartName))
                            {
                                //目前Cell的帳號
                                string NameVal = StartNode.getFieldValueString(attrR.value).Replace(" ", "");
                                // The row number is the address minus the column letter: A7 gives
                                // 7, and ActuallyRecord becomes the remaining-days column plus
                                // that row, for example E7.
                                string NumberRow = attrR.value.Replace(tStartName, "");
                                // Only identifiers in tRemainingDayList are graded, and each is
                                // removed after grading. A second row with the same identifier
                                // therefore falls to the else-if branch and is reported as extra
                                // content.
                                if (tRemainingDayList.ContainsKey(NameVal))
                                {
                                    //因為DB沒有全部的部門，必須移除已出現過的人
                                    if (tStartNameList.Find(x => x == NameVal) != null)
                                    {
                                        tStartNameList.Remove(NameVal);
                                    }
                                    //實發正確天數
                                    string tRD = tRemainingDayList[NameVal];
                                    string ActuallyRecord = tRemainingDay + NumberRow;
                                    // Worked case: 員54 expects 5. If E7 reads "5 ", the space is
                                    // removed and it passes; if it reads "6", a finding names E7
                                    // and the expected 5.
                                    if (tRD != StartNode.getFieldValueString(ActuallyRecord).Replace(" ", ""))
                                        R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + NameVal + "的未休天數錯誤，應為：" + tRD, -50, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));

                                    if (tRemainingDayList.ContainsKey(NameVal))
                                        tRemainingDayList.Remove(NameVal);
                                    //實發年假
                                    if (tAnnualList.ContainsKey(NameVal))
                                    {
                                        // For 員54 the annual column of the same row must read 14.
                                        // The entry is removed after use, so annual days are
                                        // checked once per person, at the first row where that
                                        // person appears.
                                        string tA = tAnnualList[NameVal];
                                        string ActuallyAnnual = tAnnual + NumberRow;
                                        if (tA != StartNode.getFieldValueString(ActuallyAnnual).Replace(" ", ""))
                                            R.Add(new ResultInfo("【" + ActuallyAnnual + "】欄位" + NameVal + "的年假天數錯誤，應為：" + tA, -50, "2-1-OK=" + ActuallyAnnual + "=" + ActuallyAnnual));
                                        if (tAnnualList.ContainsKey(NameVal))
                                            tAnnualList.Remove(NameVal);
                                    }
                                }
                                else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                                {
                                    // A non-empty cell that is neither a graded identifier nor
                                    // contains 姓名, 業務, 總, 部門 or 計 is treated as an unexpected row.
                                    // Its location string names the whole row, such as 7:7,
                                    // followed by a Type.Missing marker.
                                    R.Add(new ResultInfo("第 " + NumberRow + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-1-OK=" + NumberRow + ":" + NumberRow + "=Type.Missing"));
                                }
                            }
                        }

                        string Missingcolumn = "";
                        // Leftover expected names are joined with 、 in list order, for example
                        // 員66、員71, into one finding with an empty location string.
                        for (int z = 0; z < tStartNameList.Count; z++)
                            Missingcolumn += Missingcolumn == "" ? tStartNameList[z] : "、" + tStartNameList[z];
                        if (Missingcolumn != "")
                            R.Add(new ResultInfo("找不到：" + Missingcolumn + " 等人之未休假天數", -50, ""));
                    }
                    else
                    {
                        // Reached when the remaining-days or annual title is absent; the name
                        // column alone never triggers it because of the A1 default.
                        R.Add(new ResultInfo("找不到員工姓名或未休天數或年假天數欄位，無法進行資料比對", -50, ""));
                    }
                }
                else
                    R.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
        S2101-2
        ******************************************************************************/

        private static List<ResultInfo> s2101_02(TORSALIONode StartNode)
        {
            // s2101_02 checks each person's unused-leave bonus in the same way s2101_01 checks
            // days: a header lookup, then a scan of the name column with a comparison on the same
            // row. It differs in three ways. Header scanning stops after two matched titles. The
            // bonus is compared after rounding to a whole number. A second finding is raised when
            // the raw text has decimals and the cell lacks an integer number format.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找第一排
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                if (titleRow != null)
                {
                    List<TORSALIONode> NodeC = titleRow.SearchNodesByName("c");
                    for (int i = 0; i < NodeC.Count; i++)
                    {
                        TORSALIONode nodeV = NodeC[i].SearchNodeByName("v");
                        if (nodeV == null)
                        {
                            NodeC.RemoveAt(i);
                            i--;
                        }
                    }
                    //取出關鍵欄位
                    string keyName = "", KeyNoVacation = "";
                    //員工未休天數-關鍵名稱 / 標準值
                    Dictionary<string, string> dicTitle = new Dictionary<string, string>();
                    // breakCount stops the header scan once two matching titles have been seen.
                    // With 姓名 in A1 and the bonus title in F1, later headers are not read. If two
                    // name-like titles come first, the bonus column is never found and the method
                    // reports that column as missing.
                    int breakCount = 0;
                    for (int i = 0; i < NodeC.Count; i++)
                    {
                        if (breakCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute attrR = NodeC[i].attributes.Find(NodeC[i].ByAttrName("r"));
                        if (attrR != null)
                        {
                            string fieldVal = StartNode.getFieldValueString(attrR.value);
                            // The bonus title must contain both 未休 and 獎金, so a 未休天數 title is
                            // ignored by this check.
                            if (fieldVal.Contains("姓名") || (fieldVal.Contains("未休") && fieldVal.Contains("獎金")))
                            {
                                if (fieldVal.Contains("姓名"))
                                    keyName = fieldVal;
                                if (fieldVal.Contains("未休"))
                                    KeyNoVacation = fieldVal;
                                if (!dicTitle.ContainsKey(fieldVal))
                                    dicTitle.Add(attrR.value, fieldVal);
                                breakCount++;
                            }
                        }
                    }
                    var tStartName = dicTitle.FirstOrDefault(x => x.Value == keyName).Key;
                    var tRemainingDay = dicTitle.FirstOrDefault(x => x.Value == KeyNoVacation).Key;
                    if (tStartName == null)
                        tStartName = "A1";
                    // As in s2101_01, the name column defaults to A. The bonus column is mandatory
                    // and is reduced to its first letter below.
                    if (tStartName != null && tRemainingDay != null && tStartName != "" && tRemainingDay != "")
                    {
                        tStartName = tStartName.Substring(0, 1);
                        tRemainingDay = tRemainingDay.Substring(0, 1);

                        //正確人員
                        List<string> tStartNameList = new List<string>{"員54"
                                                        ,"員52"
                                                        ,"員53"
                                                        ,"員55"
                                                        ,"員56"
                                                        ,"員61"
                                                        ,"員59"
                                                        ,"員58"
                                                        ,"員60"
                                                        ,"員57"
                                                        ,"員64"
                                                        ,"員62"
                                                        ,"員65"
                                                        ,"員63"
                                                        ,"員66"
                                                        ,"員67"
                                                        ,"員69"
                                                        ,"員70"
                                                        ,"員68"
                                                        ,"員71"};
                        //正確內容
                        Dictionary<string, string> tMoneyList = new Dictionary<string, string>();
                        // tMoneyList holds expected bonuses for a wider set of identifiers than
                        // the 20 required names. Unlike s2101_01, any identifier in this table
                        // that appears in the name column is graded and not reported as extra, but
                        // only the 20 in tStartNameList are required.
                        tMoneyList.Add("員01", "7983");
                        tMoneyList.Add("員02", "5923");
                        tMoneyList.Add("員03", "13133");
                        tMoneyList.Add("員04", "7442");
                        tMoneyList.Add("員05", "7081");
                        tMoneyList.Add("員甲", "30385");
                        tMoneyList.Add("員07", "3476");
                        tMoneyList.Add("員08", "4782");
                        tMoneyList.Add("員09", "6592");
                        tMoneyList.Add("員10", "7615");
                        tMoneyList.Add("員11", "15965");
                        tMoneyList.Add("員12", "13059");
                        tMoneyList.Add("員13", "7468");
                        tMoneyList.Add("員14", "7615");
                        tMoneyList.Add("員15", "1140");
                        tMoneyList.Add("員16", "7725");
                        tMoneyList.Add("員17", "1030");
                        tMoneyList.Add("員18", "0");
                        tMoneyList.Add("員19", "10043");
                        tMoneyList.Add("員20", "846");
                        tMoneyList.Add("員21", "15450");
                        tMoneyList.Add("員22", "0");
                        tMoneyList.Add("員23", "9785");
                        tMoneyList.Add("員24", "9270");
                        tMoneyList.Add("員25", "34711");
                        tMoneyList.Add("員26", "34093");
                        tMoneyList.Add("員27", "31415");
                        tMoneyList.Add("員28", "0");
                        tMoneyList.Add("員29", "0");
                        tMoneyList.Add("員30", "0");
                        tMoneyList.Add("員31", "10925");
                        tMoneyList.Add("員32", "16480");
                        tMoneyList.Add("員33", "5621");
                        tMoneyList.Add("員34", "24897");
                        tMoneyList.Add("員35", "14008");
                        tMoneyList.Add("員36", "6713");
                        tMoneyList.Add("員37", "3256");
                        tMoneyList.Add("員38", "20526");
                        tMoneyList.Add("員乙", "828");
                        tMoneyList.Add("員40", "0");
                        tMoneyList.Add("員41", "0");
                        tMoneyList.Add("員42", "0");
                        tMoneyList.Add("員43", "0");
                        tMoneyList.Add("員44", "10153");
                        tMoneyList.Add("員45", "2943");
                        tMoneyList.Add("員46", "16738");
                        tMoneyList.Add("員47", "19702");
                        tMoneyList.Add("員48", "7004");
                        tMoneyList.Add("員49", "0");
                        tMoneyList.Add("員50", "8111");
                        tMoneyList.Add("員51", "920");
                        tMoneyList.Add("員52", "17922");
                        tMoneyList.Add("員53", "2560");
                        tMoneyList.Add("員54", "10852");
                        tMoneyList.Add("員55", "7596");
                        tMoneyList.Add("員56", "3649");
                        tMoneyList.Add("員57", "5165");
                        tMoneyList.Add("員58", "9528");
                        tMoneyList.Add("員59", "7210");
                        tMoneyList.Add("員60", "4091");
                        tMoneyList.Add("員61", "27913");
                        tMoneyList.Add("員62", "12879");
                        tMoneyList.Add("員63", "3752");
                        tMoneyList.Add("員64", "15450");
                        tMoneyList.Add("員65", "8111");
                        tMoneyList.Add("員66", "901");
                        tMoneyList.Add("員67", "11183");
                        tMoneyList.Add("員68", "4598");
                        tMoneyList.Add("員69", "3973");
                        tMoneyList.Add("員70", "2869");
                        tMoneyList.Add("員71", "11845");
                        tMoneyList.Add("員72", "34027");
                        tMoneyList.Add("員73", "10594");
                        tMoneyList.Add("員74", "8111");
                        tMoneyList.Add("員75", "15064");
                        tMoneyList.Add("員76", "0");
                        tMoneyList.Add("員77", "2538");
                        tMoneyList.Add("員78", "1196");
                        tMoneyList.Add("員79", "1225");
                        tMoneyList.Add("員80", "0");
                        tMoneyList.Add("員81", "4046");
                        tMoneyList.Add("員82", "4635");
                        tMoneyList.Add("員83", "7339");
                        tMoneyList.Add("員84", "9759");
                        tMoneyList.Add("員85", "16738");
                        tMoneyList.Add("員86", "6592");
                        tMoneyList.Add("員87", "11220");
                        tMoneyList.Add("員88", "26265");
                        tMoneyList.Add("員89", "20600");
                        tMoneyList.Add("員丙", "19467");
                        tMoneyList.Add("員91", "14884");
                        tMoneyList.Add("員92", "7210");
                        tMoneyList.Add("員93", "7983");
                        tMoneyList.Add("員94", "62315");
                        tMoneyList.Add("員95", "71070");
                        tMoneyList.Add("員96", "42230");
                        tMoneyList.Add("員97", "0");

                        //多餘內容
                        List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");
                        // The same cell scan as in s2101_01: the name column is recognised by the
                        // letter in the address, and the row number comes from removing that
                        // letter.
                        for (int r = 0; r < NodeCList.Count; r++)
                        {
                            TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                            if (attrR != null && attrR.value.Contains(tStartName))
                            {
                                //目前Cell的帳號                            
                                string NameVal = StartNode.getFieldValueString(attrR.value).Replace(" ", "");
                                string NumberRow = attrR.value.Replace(tStartName, "");
                                // Each identifier is graded at its first row only, because it is
                                // removed from tMoneyList afterwards. A later row with the same
                                // identifier reaches the extra-content branch.
                                if (tMoneyList.ContainsKey(NameVal))
                                {
                                    //因為DB沒有全部的部門，必須移除已出現過的人
                                    if (tStartNameList.Find(x => x == NameVal) != null)
                                    {
                                        tStartNameList.Remove(NameVal);
                                    }
                                    //實發正確薪水
                                    string tMY = tMoneyList[NameVal];
                                    string ActuallyRecord = tRemainingDay + NumberRow;
                                    double annualMoney;
                                    // resMoney is the value normalised for comparison, while
                                    // resMoney1 keeps the raw cell text for the number-format test
                                    // further down.
                                    string resMoney = StartNode.getFieldValueString(ActuallyRecord).Replace(" ", "");
                                    string resMoney1 = resMoney;
                                    // When the text parses as a double under the current culture,
                                    // it is rendered again with format "0", a whole number with no
                                    // separators. So 10851.6 becomes 10852 and matches the value
                                    // expected for 員54. Text that does not parse is compared as
                                    // is.
                                    if (Double.TryParse(resMoney, out annualMoney))
                                        resMoney = Convert.ToDouble(resMoney).ToString("0");
                                    if (tMY != resMoney)
                                        R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + NameVal + "的未休假獎金錯誤，應為：" + tMY, -50, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));

                                    //移除使用過的人
                                    if (tMoneyList.ContainsKey(NameVal))
                                        tMoneyList.Remove(NameVal);

                                    // The format rule applies only when the raw text differs from
                                    // the expected value and contains a decimal point. With raw
                                    // 10851.6, the cell passes only if it carries the #,##0_ or 0_
                                    // number format or built-in format id 1. Otherwise a second
                                    // finding is added, even though the rounded value matched.
                                    if (tMY != resMoney1)
                                    {
                                        if (StartNode.SearchNumformat(ActuallyRecord, "#,##0_") == null &&
                                            StartNode.SearchNumformat(ActuallyRecord, "0_") == null &&
                                            StartNode.SearchNumformatId(ActuallyRecord, "1") == null &&
                                            resMoney1.Contains("."))
                                        {
                                            R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));
                                        }
                                    }
                                }
                                else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                                {
                                    R.Add(new ResultInfo("第 " + NumberRow + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-1-OK=" + NumberRow + ":" + NumberRow + "=Type.Missing"));
                                }
                            }
                        }
                        // Required people never met in the name column are listed in one finding,
                        // joined with 、 in list order.
                        string Missingcolumn = "";
                        for (int z = 0; z < tStartNameList.Count; z++)
                            Missingcolumn += Missingcolumn == "" ? tStartNameList[z] : "、" + tStartNameList[z];
                        if (Missingcolumn != "")
                            R.Add(new ResultInfo("找不到：" + Missingcolumn + " 等人之未休假獎金", -50, ""));
                    }
                    else
                    {
                        R.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位，無法進行資料比對", -50, ""));
                    }
                }
                else
                    R.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
        S2101-3
        ******************************************************************************/

        private static List<ResultInfo> s2101_03(TORSALIONode StartNode)
        {
            // s2101_03 only checks that the four department totals appear somewhere on the sheet.
            // For each department it asks SearchNodeByValueContains whether any v node holds one
            // of three consecutive figures, so any of those three values is accepted. The message
            // quotes one figure per department, and the same figures are the ones s2101_10
            // requires in column F.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //部門加總要正確
                if (StartNode.SearchNodeByValueContains("v", "42579") == null
                    && StartNode.SearchNodeByValueContains("v", "42580") == null
                    && StartNode.SearchNodeByValueContains("v", "42581") == null)
                    R.Add(new ResultInfo("找不到 【業務一課-部門加總：42579】", -50, ""));
                // Each department is tested on its own, so several missing totals give several
                // findings, each with -50 and an empty location.
                if (StartNode.SearchNodeByValueContains("v", "53905") == null
                    && StartNode.SearchNodeByValueContains("v", "53906") == null
                    && StartNode.SearchNodeByValueContains("v", "53907") == null)
                    R.Add(new ResultInfo("找不到 【業務二課-部門加總：53907】", -50, ""));
                if (StartNode.SearchNodeByValueContains("v", "41093") == null
                    && StartNode.SearchNodeByValueContains("v", "41094") == null
                    && StartNode.SearchNodeByValueContains("v", "41095") == null)
                    R.Add(new ResultInfo("找不到 【業務三課-部門加總：41093】", -50, ""));
                if (StartNode.SearchNodeByValueContains("v", "34468") == null
                    && StartNode.SearchNodeByValueContains("v", "34469") == null
                    && StartNode.SearchNodeByValueContains("v", "34470") == null)
                    R.Add(new ResultInfo("找不到 【業務四課-部門加總：34468】", -50, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
        S2101-4
        ******************************************************************************/

        private static List<ResultInfo> s2101_04(TORSALIONode StartNode)
        {
            // s2101_04 looks for the grand bonus total anywhere on the sheet. It accepts either
            // 172047 or 172046 and reports once, with -50, when neither is found.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找金額是否正確
                if (StartNode.SearchNodeByValueContains("v", "172047") == null &&
                    StartNode.SearchNodeByValueContains("v", "172046") == null
                   )
                {
                    R.Add(new ResultInfo("找不到【未休假獎金總計金額：172047】", -50, ""));
                }
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
            S2101-5
        ******************************************************************************/

        private static List<ResultInfo> s2101_05(TORSALIONode StartNode)
        {
            // s2101_05 checks that the four department labels appear in column A in their fixed
            // order. It also checks that each label's row is empty to the right of the label.
            // Column A is fixed here instead of being read from the header row.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");
                int undeterminedCount = 0;
                // tPartitionName lists the four department labels in the required order, followed
                // by an empty entry. count points at the next expected label and is capped at
                // index 4, the empty entry, so it never runs past the array.
                string[] tPartitionName = new string[] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                int count = 0;
                for (int r = 0; r < NodeCList.Count; r++)
                {
                    TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                    // Only cells whose address contains A are considered, which takes in the first
                    // column.
                    if (attrR != null && attrR.value.Contains("A"))
                    {
                        if (StartNode.SearchFieldContent(attrR.value, tPartitionName[count]) != null)
                        {
                            //檢查右方欄位都要為空白
                            if (StartNode.getFieldValueString(attrR.value.Replace("A", "B")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "C")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "D")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "E")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "F")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "G")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "H")).Length > 0 ||
                                StartNode.getFieldValueString(attrR.value.Replace("A", "I")).Length > 0)
                                R.Add(new ResultInfo("課別名稱【" + tPartitionName[count] + " - " + attrR.value + "】右方應為空白", -50, "2-1-OK=" + attrR.value.Replace("A", "B") + "=" + attrR.value.Replace("A", "G")));

                            // Once the fourth label is matched, count stays at 4 and further
                            // matches do not move it.
                            if (tPartitionName.Length - 1 > count)
                                count++;
                        }
                        else
                        {
                            // A column-A cell that is not the expected label but matches some
                            // label in the array is counted as out of place. For example, with
                            // 業務一課, 業務三課, 業務二課 in that order, count is 1 when 業務三課 arrives. That
                            // label is not index 1, so undeterminedCount becomes 1 and the method
                            // fails.
                            for (int i = 0; i < tPartitionName.Length; i++)
                                if (StartNode.SearchFieldContent(attrR.value, tPartitionName[i]) != null)
                                    undeterminedCount++;
                        }
                    }
                }

                // The check succeeds only if all four labels were seen in order (count exactly 4)
                // and nothing was out of place. A single finding covers both failure cases and
                // points at column A.
                if (undeterminedCount > 0 || count != 4)
                    R.Add(new ResultInfo("找不到課別名稱或課別名稱順序錯誤", -50, "2-1-OK=A:A=Type.Missing"));

            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
        S2101-6
        ******************************************************************************/

        private static List<ResultInfo> s2101_06(TORSALIONode StartNode)
        {
            // s2101_06 checks two things on column A rows. First, the monthly salary in column C
            // for every identifier in tSalaryList. Second, the top-to-bottom order of the five
            // salespeople in each of the four departments. Columns are fixed (A for names, C for
            // salary) rather than read from the header row. Wrong salaries are reported per cell,
            // and order problems once per department.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");

                // Expected monthly salaries, stored as whole-number strings for text comparison
                // after rounding. Each entry is removed once graded.
                Dictionary<string, string> tSalaryList = new Dictionary<string, string>();
                tSalaryList.Add("員01", "31930");
                tSalaryList.Add("員02", "23690");
                tSalaryList.Add("員03", "52530");
                tSalaryList.Add("員04", "29767");
                tSalaryList.Add("員05", "28325");
                tSalaryList.Add("員甲", "60770");
                tSalaryList.Add("員07", "32445");
                tSalaryList.Add("員08", "33475");
                tSalaryList.Add("員09", "26368");
                tSalaryList.Add("員10", "35535");
                tSalaryList.Add("員11", "31930");
                tSalaryList.Add("員12", "36565");
                tSalaryList.Add("員13", "29870");
                tSalaryList.Add("員14", "35535");
                tSalaryList.Add("員15", "31930");
                tSalaryList.Add("員16", "30900");
                tSalaryList.Add("員17", "28840");
                tSalaryList.Add("員18", "71997");
                tSalaryList.Add("員19", "21630");
                tSalaryList.Add("員20", "23690");
                tSalaryList.Add("員21", "30900");
                tSalaryList.Add("員22", "38110");
                tSalaryList.Add("員23", "39140");
                tSalaryList.Add("員24", "37080");
                tSalaryList.Add("員25", "69422");
                tSalaryList.Add("員26", "68186");
                tSalaryList.Add("員27", "62830");
                tSalaryList.Add("員28", "35535");
                tSalaryList.Add("員29", "32445");
                tSalaryList.Add("員30", "33990");
                tSalaryList.Add("員31", "33990");
                tSalaryList.Add("員32", "32960");
                tSalaryList.Add("員33", "39346");
                tSalaryList.Add("員34", "77456");
                tSalaryList.Add("員35", "28016");
                tSalaryList.Add("員36", "37595");
                tSalaryList.Add("員37", "30385");
                tSalaryList.Add("員38", "63860");
                tSalaryList.Add("員乙", "23175");
                tSalaryList.Add("員40", "26265");
                tSalaryList.Add("員41", "22660");
                tSalaryList.Add("員42", "27810");
                tSalaryList.Add("員43", "24102");
                tSalaryList.Add("員44", "35535");
                tSalaryList.Add("員45", "41200");
                tSalaryList.Add("員46", "66950");
                tSalaryList.Add("員47", "42436");
                tSalaryList.Add("員48", "28016");
                tSalaryList.Add("員49", "35535");
                tSalaryList.Add("員50", "32445");
                tSalaryList.Add("員51", "25750");
                tSalaryList.Add("員52", "35844");
                tSalaryList.Add("員53", "35844");
                tSalaryList.Add("員54", "60770");
                tSalaryList.Add("員55", "30385");
                tSalaryList.Add("員56", "25544");
                tSalaryList.Add("員57", "24102");
                tSalaryList.Add("員58", "38110");
                tSalaryList.Add("員59", "40376");
                tSalaryList.Add("員60", "28634");
                tSalaryList.Add("員61", "55826");
                tSalaryList.Add("員62", "40067");
                tSalaryList.Add("員63", "26265");
                tSalaryList.Add("員64", "72100");
                tSalaryList.Add("員65", "32445");
                tSalaryList.Add("員66", "25235");
                tSalaryList.Add("員67", "78280");
                tSalaryList.Add("員68", "25750");
                tSalaryList.Add("員69", "37080");
                tSalaryList.Add("員70", "26780");
                tSalaryList.Add("員71", "23690");
                tSalaryList.Add("員72", "190550");
                tSalaryList.Add("員73", "74160");
                tSalaryList.Add("員74", "32445");
                tSalaryList.Add("員75", "32445");
                tSalaryList.Add("員76", "32445");
                tSalaryList.Add("員77", "35535");
                tSalaryList.Add("員78", "33475");
                tSalaryList.Add("員79", "34299");
                tSalaryList.Add("員80", "28943");
                tSalaryList.Add("員81", "11330");
                tSalaryList.Add("員82", "21630");
                tSalaryList.Add("員83", "29355");
                tSalaryList.Add("員84", "39037");
                tSalaryList.Add("員85", "33475");
                tSalaryList.Add("員86", "26368");
                tSalaryList.Add("員87", "62830");
                tSalaryList.Add("員88", "61285");
                tSalaryList.Add("員89", "41200");
                tSalaryList.Add("員丙", "38934");
                tSalaryList.Add("員91", "29767");
                tSalaryList.Add("員92", "28840");
                tSalaryList.Add("員93", "31930");
                tSalaryList.Add("員94", "158620");
                tSalaryList.Add("員95", "142140");
                tSalaryList.Add("員96", "84460");
                tSalaryList.Add("員97", "37080");

                // Each order array lists one department's five people from top to bottom, followed
                // by an empty entry. The matching counter stops at 5 at most, where it indexes
                // that empty entry.
                string[] tStartNameList = new string[] { "員54"
                                                        ,"員52"
                                                        ,"員53"
                                                        ,"員55"
                                                        ,"員56"
                                                        ,""};

                string[] tStartNameList2 = new string[] { "員61"
                                                        ,"員59"
                                                        ,"員58"
                                                        ,"員60"
                                                        ,"員57"
                                                        ,""};

                string[] tStartNameList3 = new string[] { "員64"
                                                        ,"員62"
                                                        ,"員65"
                                                        ,"員63"
                                                        ,"員66"
                                                        ,""};

                string[] tStartNameList4 = new string[] { "員67"
                                                        ,"員69"
                                                        ,"員70"
                                                        ,"員68"
                                                        ,"員71"
                                                        ,""};
                // Each department has a counter for the next expected position and a count of
                // members found out of place; they are updated together for every graded name.
                int count1 = 0, undeterminedCount1 = 0;
                int count2 = 0, undeterminedCount2 = 0;
                int count3 = 0, undeterminedCount3 = 0;
                int count4 = 0, undeterminedCount4 = 0;

                for (int r = 0; r < NodeCList.Count; r++)
                {
                    TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                    if (attrR != null && attrR.value.Contains("A"))
                    {
                        //目前Cell的帳號                            
                        string NameVal = StartNode.getFieldValueString(attrR.value).Replace(" ", "").Replace("　", "");
                        // Both ordinary and full-width spaces are removed before the length test.
                        // Only three-character values such as 員54 go further, which skips
                        // department labels and longer titles.
                        if (NameVal.Length == 3)
                        {
                            // Grading depends on tSalaryList, and the entry is removed after use.
                            // So each identifier is checked for salary and order only at its first
                            // row, and later duplicates are ignored entirely.
                            if (tSalaryList.ContainsKey(NameVal))
                            {
                                string NumberRow = attrR.value.Replace("A", "");
                                //實發正確薪水
                                string tMY = tSalaryList[NameVal];
                                // Salary is always read from column C of the same row, for example
                                // A9 to C9. It is compared after the same whole-number rounding
                                // used for the bonus check, so 31930.4 becomes 31930.
                                string ActuallyRecord = "C" + NumberRow;

                                double annualMoney;
                                string resMoney = StartNode.getFieldValueString(ActuallyRecord).Replace(" ", "");
                                if (Double.TryParse(resMoney, out annualMoney))
                                    resMoney = Convert.ToDouble(resMoney).ToString("0");
                                if (tMY != resMoney)
                                    R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + NameVal + "的目前月薪資錯誤，應為：" + tMY, -50, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));
                                //移除使用過的人
                                if (tSalaryList.ContainsKey(NameVal))
                                    tSalaryList.Remove(NameVal);
                                //順序錯誤計算
                                if (NameVal == tStartNameList[count1])
                                {
                                    // Each name is tested against all four departments. It moves
                                    // its own department's counter forward when it is the next
                                    // expected name. It adds to that department's out-of-order
                                    // count when it belongs there but at another position. Other
                                    // departments are left untouched because their inner loops
                                    // find no match. For department one, 員54 then 員53 gives count1
                                    // = 1 and undeterminedCount1 = 1, so it fails. A department
                                    // passes only with all five seen in order and none out of
                                    // place.
                                    if (tStartNameList.Length - 1 > count1)
                                        count1++;
                                }
                                else
                                {
                                    for (int i = 0; i < tStartNameList.Count(); i++)
                                        if (tStartNameList[i] == NameVal)
                                            undeterminedCount1++;
                                }
                                if (NameVal == tStartNameList2[count2])
                                {
                                    if (tStartNameList2.Length - 1 > count2)
                                        count2++;
                                }
                                else
                                {
                                    for (int i = 0; i < tStartNameList2.Count(); i++)
                                        if (tStartNameList2[i] == NameVal)
                                            undeterminedCount2++;
                                }
                                if (NameVal == tStartNameList3[count3])
                                {
                                    if (tStartNameList3.Length - 1 > count3)
                                        count3++;
                                }
                                else
                                {
                                    for (int i = 0; i < tStartNameList3.Count(); i++)
                                        if (tStartNameList3[i] == NameVal)
                                            undeterminedCount3++;
                                }
                                if (NameVal == tStartNameList4[count4])
                                {
                                    if (tStartNameList4.Length - 1 > count4)
                                        count4++;
                                }
                                else
                                {
                                    for (int i = 0; i < tStartNameList4.Count(); i++)
                                        if (tStartNameList4[i] == NameVal)
                                            undeterminedCount4++;
                                }
                            }
                        }
                    }
                }
                //順序錯誤
                if (undeterminedCount1 > 0 || count1 != 5)
                    R.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：員54、員52、員53、員55、員56", -50, "2-1-OK=A:A=Type.Missing"));
                if (undeterminedCount2 > 0 || count2 != 5)
                    R.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：員61、員59、員58、員60、員57", -50, "2-1-OK=A:A=Type.Missing"));
                if (undeterminedCount3 > 0 || count3 != 5)
                    R.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：員64、員62、員65、員63、員66", -50, "2-1-OK=A:A=Type.Missing"));
                if (undeterminedCount4 > 0 || count4 != 5)
                    R.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：員67、員69、員70、員68、員71", -50, "2-1-OK=A:A=Type.Missing"));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /// <summary>
        /// Checks the remark column G for the 20 listed people. A person flagged true must have 未休
        /// in column G of their row; a person flagged false must have G blank, with spaces ignored.
        /// Names are read from fixed column A. Each person found is removed from the table, so
        /// those left over are reported missing in one finding with -50. Wrong marks carry -20. The
        /// header row only needs to exist.
        /// </summary>
        private static List<ResultInfo> s2101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找第一排
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                if (titleRow != null)
                {
                    // Columns are fixed here rather than taken from header titles: names come from
                    // A and marks from G.
                    string tStartName = "A";
                    string tRemainingDay = "G";
                    //正確內容
                    Dictionary<string, Boolean> tNameAndBackground = new Dictionary<string, Boolean>();
                    tNameAndBackground.Add("員54", false);
                    tNameAndBackground.Add("員52", true);
                    tNameAndBackground.Add("員53", false);
                    tNameAndBackground.Add("員55", true);
                    tNameAndBackground.Add("員56", false);
                    tNameAndBackground.Add("員61", true);
                    tNameAndBackground.Add("員59", false);
                    tNameAndBackground.Add("員58", true);
                    tNameAndBackground.Add("員60", false);
                    tNameAndBackground.Add("員57", false);
                    tNameAndBackground.Add("員64", false);
                    tNameAndBackground.Add("員62", false);
                    tNameAndBackground.Add("員65", true);
                    tNameAndBackground.Add("員63", false);
                    tNameAndBackground.Add("員66", false);
                    tNameAndBackground.Add("員67", false);
                    tNameAndBackground.Add("員69", false);
                    tNameAndBackground.Add("員70", false);
                    tNameAndBackground.Add("員68", false);
                    tNameAndBackground.Add("員71", true);
                    List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");
                    for (int r = 0; r < NodeCList.Count; r++)
                    {
                        TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                        if (attrR != null && attrR.value.Contains(tStartName))
                        {
                            //目前Cell的帳號                            
                            string NameVal = StartNode.getFieldValueString(attrR.value).Replace(" ", "");
                            // Only listed identifiers are graded. Ordinary spaces are removed from
                            // the name but full-width spaces are not, and there is no length
                            // filter as in s2101_06.
                            if (tNameAndBackground.ContainsKey(NameVal))
                            {
                                string NumberRow = attrR.value.Replace(tStartName, "");
                                Boolean tDayVal = tNameAndBackground[NameVal];
                                // 員52 is flagged true, so if it sits in A6, G6 must read exactly
                                // 未休 once spaces are removed. 員54 is flagged false, so any text in
                                // its G cell is a finding.
                                string ActuallyRecord = tRemainingDay + NumberRow;
                                if (tDayVal)
                                {
                                    if (StartNode.getFieldValueString(ActuallyRecord).Replace(" ", "") != "未休")
                                        R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + NameVal + "的標記錯誤，應為：未休", -20, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));
                                }
                                else
                                {
                                    if (StartNode.getFieldValueString(ActuallyRecord).Replace(" ", "").Length > 0)
                                        R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + NameVal + "的標記錯誤，應為：空白", -20, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));
                                }

                                // Removing the person after grading means only their first row is
                                // checked, and what stays in the table at the end is exactly the
                                // set never found.
                                if (tNameAndBackground.ContainsKey(NameVal))
                                    tNameAndBackground.Remove(NameVal);

                            }
                        }
                    }

                    // The missing-people finding points at columns A and G together, with a multi
                    // marker in place of a single cell.
                    string Missingcolumn = "";
                    foreach (KeyValuePair<string, Boolean> item in tNameAndBackground)
                        Missingcolumn += Missingcolumn == "" ? item.Key : "、" + item.Key;
                    if (Missingcolumn != "")
                        R.Add(new ResultInfo("找不到：" + Missingcolumn + " 等人", -50, "2-1-OK=" + tStartName + ":" + tStartName + "," + tRemainingDay + ":" + tRemainingDay + "=multi"));

                }
                else
                    R.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
            S2101-8
        ******************************************************************************/

        private static List<ResultInfo> s2101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The combined finding is used only when all seven titles are missing from A1 to
                // G1. If any one is present, each missing title gets its own finding and value;
                // for example, lacking only 月薪 in C1 gives one finding with -40.
                if (StartNode.SearchFieldContent("A1", "員工姓名") == null
                    && StartNode.SearchFieldContent("B1", "職稱") == null
                    && StartNode.SearchFieldContent("C1", "月薪") == null
                    && StartNode.SearchFieldContent("D1", "年假天數") == null
                    && StartNode.SearchFieldContent("E1", "未休天數") == null
                    && StartNode.SearchFieldContent("F1", "未休假獎金") == null
                    && StartNode.SearchFieldContent("G1", "備註") == null)
                {
                    R.Add(new ResultInfo("報表需含「員工姓名、職稱、月薪、年假天數、未休天數、未休假獎金、備註」等之欄位標題", -460, "2-1-OK=A:G=Type.Missing"));
                }
                else
                {
                    // Each title must sit in its fixed cell. A title placed in another column
                    // counts as missing here and may also add to the extra-column count below.
                    if (StartNode.SearchFieldContent("A1", "員工姓名") == null)
                        R.Add(new ResultInfo("報表需含「員工姓名」之欄位標題", -80, "2-1-OK=A:A=Type.Missing"));
                    if (StartNode.SearchFieldContent("B1", "職稱") == null)
                        R.Add(new ResultInfo("報表需含「職稱」之欄位標題", -40, "2-1-OK=B:B=Type.Missing"));
                    if (StartNode.SearchFieldContent("C1", "月薪") == null)
                        R.Add(new ResultInfo("報表需含「月薪」之欄位標題", -40, "2-1-OK=C:C=Type.Missing"));
                    if (StartNode.SearchFieldContent("D1", "年假天數") == null)
                        R.Add(new ResultInfo("報表需含「年假天數」之欄位標題", -80, "2-1-OK=D:D=Type.Missing"));
                    if (StartNode.SearchFieldContent("E1", "未休天數") == null)
                        R.Add(new ResultInfo("報表需含「未休天數」之欄位標題", -80, "2-1-OK=E:E=Type.Missing"));
                    if (StartNode.SearchFieldContent("F1", "未休假獎金") == null)
                        R.Add(new ResultInfo("報表需含「未休假獎金」之欄位標題", -100, "2-1-OK=F:F=Type.Missing"));
                    if (StartNode.SearchFieldContent("G1", "備註") == null)
                        R.Add(new ResultInfo("報表需含「備註」之欄位標題", -40, "2-1-OK=G:G=Type.Missing"));
                }

                //不得多出欄位
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                // A missing row 1 is treated as having no header cells, so the column-count rule
                // then adds nothing.
                List<TORSALIONode> NodeC = titleRow != null ? titleRow.SearchNodesByName("c") : new List<TORSALIONode>();
                // Header cells without a value are dropped, so empty but formatted cells in row 1
                // do not count as extra columns. The index is stepped back after each removal for
                // the same reason as in s2101_01.
                for (int i = 0; i < NodeC.Count; i++)
                {
                    TORSALIONode nodeV = NodeC[i].SearchNodeByName("v");
                    if (nodeV == null)
                    {
                        NodeC.RemoveAt(i);
                        i--;
                    }
                }
                // More than seven valued header cells are penalised per extra column. Nine cells
                // give 報表多出2欄 with -40. Any valued cell in row 1 counts, whichever column it is
                // in, while the location always points at column H.
                if (NodeC.Count > 7)
                    R.Add(new ResultInfo("報表多出" + (NodeC.Count - 7) + "欄", -20 * (NodeC.Count - 7), "2-1-OK=H:H=Type.Missing"));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表（缺少23個字）", -460, ""));
            return R;
        }

        /******************************************************************************
        S2101-9
        ******************************************************************************/

        private static List<ResultInfo> s2101_09(TORSALIONode StartNode)
        {
            // s2101_09 checks the display rules for the numeric columns. Every non-text cell in
            // them must use the #,##0_ number format, and every non-blank cell in them must pass
            // the alignment lookup. Each failing cell gives its own -10 finding, so one bad cell
            // can produce two findings.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找第一排
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                if (titleRow != null)
                {
                    List<TORSALIONode> OKNodeCList = StartNode.SearchNodesByName("c");
                    for (int r = 0; r < OKNodeCList.Count; r++)
                    {
                        TORSALIOAttribute attrR = OKNodeCList[r].attributes.Find(OKNodeCList[r].ByAttrName("r"));
                        // A cell qualifies when its address contains C, D, E or F. Addresses end
                        // in digits, so this is decided by the column letters alone, for example
                        // C5.
                        if (attrR != null && (attrR.value.Contains("C") || attrR.value.Contains("D") || attrR.value.Contains("E") || attrR.value.Contains("F")))
                        {
                            // In SpreadsheetML a cell with t="s" holds a shared string, that is,
                            // text such as the header titles, and is exempt from the number-format
                            // rule. Every other qualifying cell, even one with no value, must
                            // carry #,##0_ or it gets a finding.
                            if (OKNodeCList[r].attributes.Find(OKNodeCList[r].ByAttrName("t")) != null
                                && OKNodeCList[r].attributes.Find(OKNodeCList[r].ByAttrName("t")).value == "s")
                            { }
                            else
                            {
                                if (StartNode.SearchNumformat(attrR.value, "#,##0_") == null)
                                    R.Add(new ResultInfo("【" + attrR.value + "】未設定數值均應標示千分位符號", -10, "2-1-OK=" + attrR.value + "=" + attrR.value));
                            }
                            //右編
                            string nodeValue = StartNode.getFieldValueString(attrR.value);
                            if (nodeValue.Replace(" ", "").Length > 0)
                            {
                                // Alignment is checked only for cells with text left after spaces
                                // are removed, headers included. A cell passes when
                                // SearchAlignmentStyle returns a style for the center and right
                                // arguments.
                                if (StartNode.SearchAlignmentStyle(attrR.value, "center", "right") == null)
                                    R.Add(new ResultInfo(attrR.value + "應靠右對齊", -10, "2-1-OK=" + attrR.value + "=" + attrR.value));
                            }
                        }
                    }
                }
                else
                    R.Add(new ResultInfo("找不到任何欄位", -10, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -10, ""));
            return R;
        }

        /******************************************************************************
        S2101-10
        ******************************************************************************/

        private static List<ResultInfo> s2101_10(TORSALIONode StartNode)
        {
            // s2101_10 walks column A from top to bottom and keeps track of the current department
            // from its label. On each 部門加總 row it checks that department's total in column F and
            // that the other data columns of that row are blank. At the end it reports each
            // department for which no total row was seen.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");
                // tPartitionNo starts at 1, so a 部門加總 row met before any department label is
                // graded as department one.
                int tPartitionNo = 1;
                string tPartitionName = "業務一課";
                int tPartitionCount = 0;
                // Expected totals keyed by department number 1 to 4. They are the same figures
                // s2101_03 searches for anywhere on the sheet.
                Dictionary<int, string> tMoneyList = new Dictionary<int, string>();
                tMoneyList.Add(1, "42579");
                tMoneyList.Add(2, "53907");
                tMoneyList.Add(3, "41093");
                tMoneyList.Add(4, "34468");
                bool VerifyNo1 = false, VerifyNo2 = false, VerifyNo3 = false, VerifyNo4 = false;
                for (int r = 0; r < NodeCList.Count; r++)
                {
                    // Only column-A cells that have a value child and an address are examined.
                    // Their text, with spaces removed, is matched against the four department
                    // labels and the total label; any other text leaves the state unchanged.
                    if (NodeCList[r].SearchNodeByName("v") != null //有值
                        && NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r")) != null
                        && NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r")).value.Contains("A"))
                    {
                        string NameVal = StartNode.getFieldValueString(NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r")).value).Replace(" ", "");
                        switch (NameVal)
                        {
                            case "業務一課":
                                tPartitionNo = 1;
                                tPartitionName = NameVal;
                                break;
                            case "業務二課":
                                tPartitionNo = 2;
                                tPartitionName = NameVal;
                                break;
                            case "業務三課":
                                tPartitionNo = 3;
                                tPartitionName = NameVal;
                                break;
                            case "業務四課":
                                tPartitionNo = 4;
                                tPartitionName = NameVal;
                                break;
                            // tPartitionCount counts total rows but does not affect any finding.
                            case "部門加總":
                                tPartitionCount++;
                                // For A20 the row is 20, so the total is read from F20, and B20,
                                // C20, D20, E20 and G20 must be blank. Apart from the label in A,
                                // F is the only column that may hold text on a total row.
                                string NumberRow = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r")).value.Replace("A", "");
                                // tPartitionNo only ever takes the values 1 to 4, so this lookup
                                // always finds an expected total.
                                if (tMoneyList.ContainsKey(tPartitionNo))
                                {
                                    string tMY = tMoneyList[tPartitionNo];
                                    string ActuallyRecord = "F" + NumberRow;
                                    double annualMoney;
                                    string resMoney = StartNode.getFieldValueString(ActuallyRecord).Replace(" ", "");
                                    // Rounding works as in the bonus check: 53906.7 becomes 53907
                                    // and passes for 業務二課. Text that does not parse is compared
                                    // unchanged.
                                    if (Double.TryParse(resMoney, out annualMoney))
                                        resMoney = Convert.ToDouble(resMoney).ToString("0");
                                    if (tMY != resMoney)
                                        R.Add(new ResultInfo("【" + ActuallyRecord + "】欄位" + tPartitionName + "的部門加總錯誤，應為：" + tMY, -10, "2-1-OK=" + ActuallyRecord + "=" + ActuallyRecord));
                                }
                                //B欄
                                if (StartNode.getFieldValueString("B" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【B" + NumberRow + "】欄位的的內容應為空白", -10, "2-1-OK=B" + NumberRow + "=B" + NumberRow));
                                //C欄
                                if (StartNode.getFieldValueString("C" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【C" + NumberRow + "】欄位的的內容應為空白", -10, "2-1-OK=C" + NumberRow + "=C" + NumberRow));
                                //D欄
                                if (StartNode.getFieldValueString("D" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【D" + NumberRow + "】欄位的的內容應為空白", -10, "2-1-OK=D" + NumberRow + "=D" + NumberRow));
                                //E欄
                                if (StartNode.getFieldValueString("E" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【E" + NumberRow + "】欄位的的內容應為空白", -10, "2-1-OK=E" + NumberRow + "=E" + NumberRow));
                                //G欄
                                if (StartNode.getFieldValueString("G" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【G" + NumberRow + "】欄位的的內容應為空白", -10, "2-1-OK=G" + NumberRow + "=G" + NumberRow));
                                // The flag records that this department had a total row. A
                                // department whose total row never appears, before the next label
                                // or at all, gets a not-found finding. Two total rows under one
                                // label are both graded against the same figure.
                                switch (tPartitionNo)
                                {
                                    case 1:
                                        VerifyNo1 = true;
                                        break;
                                    case 2:
                                        VerifyNo2 = true;
                                        break;
                                    case 3:
                                        VerifyNo3 = true;
                                        break;
                                    case 4:
                                        VerifyNo4 = true;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Each department missing a total row gets its own -10 finding with an empty
                // location.
                if (!VerifyNo1)
                    R.Add(new ResultInfo("找不到業務一課的部門加總", -10, ""));
                if (!VerifyNo2)
                    R.Add(new ResultInfo("找不到業務二課的部門加總", -10, ""));
                if (!VerifyNo3)
                    R.Add(new ResultInfo("找不到業務三課的部門加總", -10, ""));
                if (!VerifyNo4)
                    R.Add(new ResultInfo("找不到業務四課的部門加總", -10, ""));

            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -50, ""));
            return R;
        }

        /******************************************************************************
        S2101-11
        ******************************************************************************/
        private static List<ResultInfo> s2101_11(TORSALIONode StartNode)
        {
            // s2101_11 finds the grand-total row by its exact label in column A and checks that
            // columns B to E and G of that row are blank. It then checks that the row directly
            // above it is empty, so that a blank row separates the total from the last department.
            // If no total row exists, the finding points at the first row after the last cell on
            // the sheet.
            List<ResultInfo> R = new List<ResultInfo>();
            if (StartNode != null)
            {
                //找第一排
                TORSALIONode titleRow = StartNode.SearchNodeByAttrVal("row", "r", "1");
                if (titleRow != null)
                {
                    List<TORSALIONode> NodeCList = StartNode.SearchNodesByName("c");

                    int VerifyNo = 0;
                    string tMaxRows = "";

                    for (int r = 0; r < NodeCList.Count; r++)
                    {
                        TORSALIOAttribute attrR = NodeCList[r].attributes.Find(NodeCList[r].ByAttrName("r"));
                        if (attrR != null && attrR.value.Contains("A"))
                        {
                            string isOkName = StartNode.getFieldValueString(attrR.value);
                            // The label must match exactly, without the space removal used
                            // elsewhere. Only the first such row is used because of the break
                            // below, so VerifyNo is at most 1.
                            if (isOkName == "未休假獎金總計金額")
                            {
                                //新的譲序號
                                VerifyNo++;
                                // The address of the total's label, such as A27, is kept so that
                                // the blank-row test can work out its row number later.
                                tMaxRows = attrR.value;

                                string NumberRow = attrR.value.Replace("A", "");

                                //B欄
                                if (StartNode.getFieldValueString("B" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【B" + NumberRow + "】欄位的的內容應為空白", -50, "2-1-OK=B" + NumberRow + "=B" + NumberRow));
                                //C欄
                                if (StartNode.getFieldValueString("C" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【C" + NumberRow + "】欄位的的內容應為空白", -50, "2-1-OK=C" + NumberRow + "=C" + NumberRow));
                                //D欄
                                if (StartNode.getFieldValueString("D" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【D" + NumberRow + "】欄位的的內容應為空白", -50, "2-1-OK=D" + NumberRow + "=D" + NumberRow));
                                //E欄
                                if (StartNode.getFieldValueString("E" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【E" + NumberRow + "】欄位的的內容應為空白", -50, "2-1-OK=E" + NumberRow + "=E" + NumberRow));
                                //G欄
                                if (StartNode.getFieldValueString("G" + NumberRow).Replace(" ", "").Length > 0)
                                    R.Add(new ResultInfo("【G" + NumberRow + "】欄位的的內容應為空白", -50, "2-1-OK=G" + NumberRow + "=G" + NumberRow));
                                // Column F is not among the blank checks because it holds the
                                // total itself.
                                break;
                            }
                        }
                    }

                    //最後一行
                    int Rkey = 1;
                    // Rkey is one past the row of the last c cell in document order, read from its
                    // parent row's r attribute. A last cell in row 30 gives 31 and the location
                    // 31:31. Convert.ToInt16 limits this to row numbers up to 32767, and with no
                    // cells Rkey stays 1.
                    if (NodeCList.Count > 0)
                    {
                        TORSALIONode ParNode = NodeCList[NodeCList.Count - 1].ParentNode;
                        string ParNode2 = ParNode.attributes.Find(ParNode.ByAttrName("r")).value;
                        Rkey = (Convert.ToInt16(ParNode2) + 1);
                    }
                    string tLastRowCell = Rkey + ":" + Rkey;

                    // A missing total row is reported at the row just after the data, where the
                    // total would be expected.
                    if (VerifyNo < 1)
                    {
                        R.Add(new ResultInfo("找不到【未休假獎金總計金額】", -10, "2-1-OK=" + tLastRowCell + "=Type.Missing"));                       
                    }
                    else
                    {
                        //執行行空白檢查
                        //1取出最一行
                        int catchRow = Convert.ToInt32(tMaxRows.Replace("A", ""));
                        //跳出行
                        List<TORSALIONode> lastNode = new List<TORSALIONode>();
                        //往上一行找
                        TORSALIONode prevRow = StartNode.SearchNodeByAttrVal("row", "r", (catchRow - 1).ToString());
                        // Only the row directly above the total is inspected: for a total in A27,
                        // row 26 is fetched. A row absent from the sheet XML counts as blank, and
                        // lastNode holds at most that one row.
                        if (prevRow != null)
                            lastNode.Add(prevRow);
                        int tNotLastRow = 0;
                        for (int i = 0; i < lastNode.Count; i++)
                        {
                            List<TORSALIONode> NodeList = lastNode[i].SearchNodesByName("c");
                            // Cells without a value are dropped, so a row holding only formatted
                            // empty cells still counts as blank.
                            for (int j = 0; j < NodeList.Count; j++)
                            {
                                TORSALIONode nodeV = NodeList[j].SearchNodeByName("v");
                                if (nodeV == null)
                                {
                                    NodeList.RemoveAt(j);
                                    j--;
                                }
                            }
                            // A row with at least one valued cell means the total has no blank row
                            // above it. This gives one finding that points at the total's own row,
                            // for example 27:27.
                            if (NodeList != null && NodeList.Count > 0)
                                tNotLastRow++;
                        }
                        if (tNotLastRow > 0)
                            R.Add(new ResultInfo("未於「未休假獎金總計金額」列，與所列印最後一個部門資料間至少以一空白列予以間隔", -10, "2-1-OK=" + catchRow + ":" + catchRow + "=Type.Missing"));
                    }

                }
                else
                    R.Add(new ResultInfo("找不到任何欄位", -10, ""));
            }
            else
                R.Add(new ResultInfo("找不到【2-1-OK】之工作表", -10, ""));
            return R;
        }
        #endregion
    }
}
