/*
 * Checks one worksheet, given as the root node of its XML tree, against fixed expected content.
 * The checks cover department names, employee rows and their order, monthly pay, overtime pay and
 * hours, salary ratios, totals, column titles, alignment, number formats and a summary grid in
 * H1:O5. Check is the only public entry point: it lowercases a question id and routes the sheet
 * node to one of thirteen private checkers. Each checker builds and returns its own list of
 * ResultInfo findings, and no state is shared between them, so the checkers can be called in any
 * order. Every checker reports a missing sheet when handed a null node instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.Linq;
using TORSALIO.Security;
using System.Data;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Stateless holder of static checkers; it has no fields, and every expected value lives in
    /// locals that are rebuilt on each call.
    /// </summary>
    public class Check_S22
    {
        /// <summary>
        /// Dispatches one question id to its checker and returns that checker's findings unchanged;
        /// an empty list therefore means either a clean sheet or an id that matched no case.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            // Lowercasing lets ids such as "S2201_01" and "s2201_01" both reach the same case; a
            // null id throws here before any checker runs.
            switch (StepDetailQuestionID.ToLower())
            {
                case ("s2201_01"): results = s2201_01(StartNode); break;
                case ("s2201_02"): results = s2201_02(StartNode); break;
                case ("s2201_03"): results = s2201_03(StartNode); break;
                case ("s2201_04"): results = s2201_04(StartNode); break;
                case ("s2201_05"): results = s2201_05(StartNode); break;
                case ("s2201_06"): results = s2201_06(StartNode); break;
                case ("s2201_07"): results = s2201_07(StartNode); break;
                case ("s2201_08"): results = s2201_08(StartNode); break;
                case ("s2201_09"): results = s2201_09(StartNode); break;
                case ("s2201_10"): results = s2201_10(StartNode); break;
                case ("s2201_11"): results = s2201_11(StartNode); break;
                case ("s2201_12"): results = s2201_12(StartNode); break;
                case ("s2201_13"): results = s2201_13(StartNode); break;
            }
            // Ids outside s2201_01 to s2201_13 fall through the switch, so callers get the empty
            // list created above rather than an error.
            return results;
        }

        /// <summary>
        /// 2.2.1.1	課別名稱在本檔案的A欄，第二欄之右方為空（B~D欄應為空白）。
        /// </summary>
        private static List<ResultInfo> s2201_01(TORSALIONode StartNode)
        {
            // Verifies that the three department names appear in column A in the expected order,
            // and that the cells to their right in the same row are blank.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //搜尋有「A」的儲存格
                List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                int ErrCount = 0;
                // The three department names are followed by a fourth empty slot. That slot gives
                // DepNameOrder somewhere to stop after the third match, so reading
                // RightDepName[DepNameOrder] never goes past the end.
                string[] RightDepName = new string[]{"研發一課",
                                                     "研發二課",
                                                     "研發三課",
                                                     ""};
                // Index of the department name expected next; it only moves forward, so one
                // department name that turns up out of turn cannot reset progress.
                int DepNameOrder = 0;
                // Walks every c node in the sheet, taking each cell's reference from its r
                // attribute. Cells without an r attribute are skipped.
                for (int i = 0; i < dataNodes.Count; i++)
                {
                    TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                    if (A != null)
                    {
                        // Any reference containing the letter A qualifies, so besides "A5" a
                        // reference such as "AB5" or "CA5" is also examined here.
                        if (A.value.Contains("A"))
                        {
                            // A non-null return from SearchFieldContent for this cell and the
                            // currently expected name counts as the expected department appearing
                            // at this position.
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, A.value, RightDepName[DepNameOrder]) != null)
                            {
                                // The same row's B to F cells are found by swapping the letter,
                                // e.g. "A7" becomes "B7" through "F7"; any non-empty one produces
                                // a single finding for the row, not one per cell.
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, A.value.Replace("A", "B")).Length > 0 ||
                                    TORSALIONodeHelper.getFieldValueString(StartNode, A.value.Replace("A", "C")).Length > 0 ||
                                    TORSALIONodeHelper.getFieldValueString(StartNode, A.value.Replace("A", "D")).Length > 0 ||
                                    TORSALIONodeHelper.getFieldValueString(StartNode, A.value.Replace("A", "E")).Length > 0 ||
                                    TORSALIONodeHelper.getFieldValueString(StartNode, A.value.Replace("A", "F")).Length > 0)
                                {
                                    // The location string names the sheet and the span B to F of
                                    // this row, e.g. "2-2-OK=B7=F7" for a name in A7.
                                    results.Add(new ResultInfo("課別名稱【" + RightDepName[DepNameOrder] + " - " + A.value + "】右方應為空白", -50, "2-2-OK=" + A.value.Replace("A", "B") + "=" + A.value.Replace("A", "F")));
                                }
                                // The counter advances only while it is below the last index (3),
                                // so after all three names have matched, further matches leave it
                                // at 3.
                                if(RightDepName.Length - 1 > DepNameOrder)
                                {
                                    DepNameOrder++;
                                }
                            }
                            else
                            {
                                // When the cell is not the expected name, every listed name is
                                // tried against it, so a department name appearing ahead of its
                                // turn raises ErrCount. For example, if the second department is
                                // the first one met, it does not match index 0, but the loop finds
                                // it at index 1 and counts one error.
                                for (int DepSearchIndex = 0; DepSearchIndex < RightDepName.Length; DepSearchIndex++)
                                {
                                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, A.value, RightDepName[DepSearchIndex]) != null)
                                    {
                                        ErrCount++;
                                    }
                                }
                            }
                        }
                    }
                }
                // The order check passes only with no out-of-turn hits and DepNameOrder at exactly
                // 3, which it reaches only after the three names have matched in sequence. A sheet
                // missing any department name therefore lands here too.
                if (ErrCount > 0 || DepNameOrder != 3)
                {
                    results.Add(new ResultInfo("找不到課別名稱或課別名稱順序錯誤", -50, "2-2-OK=A:A=Type.Missing"));
                }
            }
            else
            {
                // A null sheet node yields this one finding, and no cell is read.
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.2	員工姓名欄位的內容應符合「2-2-OK」工作表之員工姓名及其順序……等（下列女員工皆為特休適用，且男女合計7人）。
        /// </summary>
        private static List<ResultInfo> s2201_02(TORSALIONode StartNode)
        {
            // Compares each recognised employee's monthly pay in column C with the expected
            // figure, and checks that each of the three departments lists its five employees in
            // the right order.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //搜尋有「A」的儲存格
                List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                #region 正確資料
                // Maps each expected employee name to the monthly pay as a whole-number string.
                // Dictionary.Add throws on a repeated key, so every name added here must be
                // unique.
                Dictionary<string, string> allNames = new Dictionary<string, string>();
                allNames.Add("張財全", "31930");
                allNames.Add("陳建岳", "23690");
                allNames.Add("陳舜庭", "52530");
                allNames.Add("楊習仁", "29767");
                allNames.Add("劉伯村", "28325");
                allNames.Add("王禾", "60770");
                allNames.Add("吳淑芬", "32445");
                allNames.Add("林俊成", "33475");
                allNames.Add("程光民", "26368");
                allNames.Add("黃憲政", "35535");
                allNames.Add("鄭元杰", "31930");
                allNames.Add("鄭黛明", "36565");
                allNames.Add("謝忠証", "29870");
                allNames.Add("謝彗萍", "35535");
                allNames.Add("簡清皛", "31930");
                allNames.Add("魏阿輝", "30900");
                allNames.Add("王芳香", "28840");
                allNames.Add("施美芳", "71997");
                allNames.Add("許進發", "21630");
                allNames.Add("陳淑慧", "23690");
                allNames.Add("劉大慶", "30900");
                allNames.Add("王德惠", "38110");
                allNames.Add("林森和", "39140");
                allNames.Add("徐煥坤", "37080");
                allNames.Add("張藍方", "69422");
                allNames.Add("黃志文", "68186");
                allNames.Add("江正維", "62830");
                allNames.Add("李垂文", "35535");
                allNames.Add("張景松", "32445");
                allNames.Add("莊清媚", "33990");
                allNames.Add("盧大為", "33990");
                allNames.Add("方鎮深", "32960");
                allNames.Add("王演銓", "39346");
                allNames.Add("易君揚", "77456");
                allNames.Add("楊銘哲", "28016");
                allNames.Add("鄭秀家", "37595");
                allNames.Add("鍾智慧", "30385");
                allNames.Add("林國和", "63860");
                allNames.Add("張琪", "23175");
                allNames.Add("許鴻章", "26265");
                allNames.Add("陳弘昌", "22660");
                allNames.Add("黃大倫", "27810");
                allNames.Add("黃秋好", "24102");
                allNames.Add("黃振清", "35535");
                allNames.Add("王繡瑩", "41200");
                allNames.Add("李德竹", "66950");
                allNames.Add("沈榮治", "42436");
                allNames.Add("林俐君", "28016");
                allNames.Add("胡富傑", "35535");
                allNames.Add("唐德義", "32445");
                allNames.Add("鍾海萍", "25750");
                allNames.Add("王玉治", "35844");
                allNames.Add("吳美成", "35844");
                allNames.Add("林鳳春", "60770");
                allNames.Add("陳曉蘭", "30385");
                allNames.Add("葉秀珠", "25544");
                allNames.Add("向大鵬", "24102");
                allNames.Add("吳國信", "38110");
                allNames.Add("莊國雄", "40376");
                allNames.Add("陳詔芳", "28634");
                allNames.Add("陳雅賢", "55826");
                allNames.Add("朱金倉", "40067");
                allNames.Add("林玉堂", "26265");
                allNames.Add("張世興", "72100");
                allNames.Add("張志輝", "32445");
                allNames.Add("謝穎青", "25235");
                allNames.Add("毛渝南", "78280");
                allNames.Add("李進祿", "25750");
                allNames.Add("林鵬翔", "37080");
                allNames.Add("郭曜明", "26780");
                allNames.Add("陳惠娟", "23690");
                allNames.Add("方重圍", "190550");
                allNames.Add("林朝財", "74160");
                allNames.Add("范揚耀", "32445");
                allNames.Add("祝閔豪", "32445");
                allNames.Add("高鴻烈", "32445");
                allNames.Add("陳美玉", "35535");
                allNames.Add("鄭力中", "33475");
                allNames.Add("顧舜生", "34299");
                allNames.Add("邱資堡", "28943");
                allNames.Add("洪惠芬", "11330");
                allNames.Add("溫智傑", "21630");
                allNames.Add("丁組長", "29355");
                allNames.Add("何信穎", "39037");
                allNames.Add("吳寶珠", "33475");
                allNames.Add("李秋煌", "26368");
                allNames.Add("季正杰", "62830");
                allNames.Add("林靜秋", "61285");
                allNames.Add("洪毓祥", "41200");
                allNames.Add("張治", "38934");
                allNames.Add("連邦俊", "29767");
                allNames.Add("陳福金", "28840");
                allNames.Add("劉柏村", "31930");
                allNames.Add("何茂宗", "158620");
                allNames.Add("林建興", "142140");
                allNames.Add("黃慧萍", "84460");
				allNames.Add("蔡豪鈞", "37080");
                #region 研發一課
                // Expected first-department order, with an empty last slot that gives the order
                // counter a place to stop once all five names have matched (the same pattern as
                // s2201_01).
                string[] RD1DepName = new string[]{ "張藍方",
                                                    "黃志文",
                                                    "林森和",
                                                    "王德惠",
                                                    "徐煥坤",
                                                    ""};
                #endregion
                #region 研發二課
                string[] RD2DepName = new string[]{  "江正維",
                                                     "李垂文",
                                                     "莊清媚",
                                                     "盧大為",
                                                     "張景松",
                                                     ""};
                #endregion
                #region 研發三課
                string[] RD3DepName = new string[]{  "易君揚",
                                                     "王演銓",
                                                     "方鎮深",
                                                     "鍾智慧",
                                                     "楊銘哲",
                                                     ""};
                #endregion
                #endregion
                // Each department has an error counter for names met out of turn and a progress
                // counter for names matched in order; the final checks need errors at 0 and
                // progress at exactly 5.
                int RD1ErrName = 0;
                int RD1NameCount = 0;
                int RD2ErrName = 0;
                int RD2NameCount = 0;
                int RD3ErrName = 0;
                int RD3NameCount = 0;
                // Scans every cell in the sheet; only column-A references with a recognisable name
                // take part in the pay and order checks.
                for (int i = 0; i < dataNodes.Count; i++)
                {
                    TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                    if (A != null)
                    {
                        if (A.value.Contains("A"))
                        {
                            // Both half-width and full-width spaces are stripped, so a name typed
                            // with padding between its characters still matches a key.
                            string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, A.value).Replace(" ", "").Replace("　", "");
                            // Only three-character names go further, so a key of any other length
                            // in allNames can never be matched by this checker.
                            if (NameVal.Length == 3)
                            {
                                if (allNames.ContainsKey(NameVal))
                                {
                                    #region 月薪資
                                    //比對月薪資
                                    string _row = A.value.Replace("A", "");
                                    // The row number is the reference with the letter A removed
                                    // (e.g. "A12" gives "12"), so the pay is read from "C12".
                                    string val = allNames[NameVal];
                                    string ColName = "C" + _row;
                                    double ValDouble;
                                    string ExcelVal = TORSALIONodeHelper.getFieldValueString(StartNode, ColName).Replace(" ", "");
                                    // A parseable value is re-rendered with format "0", which
                                    // rounds to a whole number, so "31930.4" compares equal to
                                    // "31930". Text that does not parse is compared as typed.
                                    if (double.TryParse(ExcelVal, out ValDouble))
                                    {
                                        ExcelVal = Convert.ToDouble(ExcelVal).ToString("0");
                                    }
                                    if (val != ExcelVal)
                                    {
                                        results.Add(new ResultInfo("【" + ColName + "】欄位" + NameVal + "的目前月薪資錯誤，應為：" + val, -50, "2-2-OK=" + ColName + "=" + ColName));
                                    }
                                    // Removing the name after its first use means a later
                                    // duplicate of the same name is no longer a key. It then skips
                                    // both the pay check and the order tracking.
                                    if (allNames.ContainsKey(NameVal)) allNames.Remove(NameVal);
                                    #endregion
                                    #region 研發一課
                                    // Every recognised name is tested against all three department
                                    // trackers. A name from another department matches neither the
                                    // expected slot nor the array, so it leaves this department's
                                    // counters untouched.
                                    if (NameVal == RD1DepName[RD1NameCount])
                                    {
                                        if (RD1DepName.Length - 1 > RD1NameCount)
                                        {
                                            RD1NameCount++;
                                        }
                                    }
                                    else
                                    {
                                        // A name that belongs to this department but is not the
                                        // one expected next counts as an ordering error. For
                                        // example, meeting the second listed name while index 0 is
                                        // still expected adds 1.
                                        for (int DepSearchIndex = 0; DepSearchIndex < RD1DepName.Count(); DepSearchIndex++)
                                        {
                                            if (RD1DepName[DepSearchIndex] == NameVal)
                                            {
                                                RD1ErrName++;
                                            }
                                        }
                                    }
                                    #endregion
                                    #region 研發二課
                                    if (NameVal == RD2DepName[RD2NameCount])
                                    {
                                        if (RD2DepName.Length - 1 > RD2NameCount)
                                        {
                                            RD2NameCount++;
                                        }
                                    }
                                    else
                                    {
                                        for (int DepSearchIndex = 0; DepSearchIndex < RD2DepName.Count(); DepSearchIndex++)
                                        {
                                            if (RD2DepName[DepSearchIndex] == NameVal)
                                            {
                                                RD2ErrName++;
                                            }
                                        }
                                    }
                                    #endregion
                                    #region 研發三課
                                    if (NameVal == RD3DepName[RD3NameCount])
                                    {
                                        if (RD3DepName.Length - 1 > RD3NameCount)
                                        {
                                            RD3NameCount++;
                                        }
                                    }
                                    else
                                    {
                                        for (int DepSearchIndex = 0; DepSearchIndex < RD3DepName.Count(); DepSearchIndex++)
                                        {
                                            if (RD3DepName[DepSearchIndex] == NameVal)
                                            {
                                                RD3ErrName++;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                // Each department is reported separately, so a sheet with one misordered
                // department gets exactly one order finding while the others pass.
                if (RD1ErrName > 0 || RD1NameCount != 5)
                {
                    results.Add(new ResultInfo("研發一課下員工姓名順序錯誤應為：張藍方、黃志文、林森和、王德惠、徐煥坤", -50, "2-2-OK=A:A=Type.Missing"));
                }
                if (RD2ErrName > 0 || RD2NameCount != 5)
                {
                    results.Add(new ResultInfo("研發二課下員工姓名順序錯誤應為：江正維、李垂文、莊清媚、盧大為、張景松", -50, "2-2-OK=A:A=Type.Missing"));
                }
                if (RD3ErrName > 0 || RD3NameCount != 5)
                {
                    results.Add(new ResultInfo("研發三課下員工姓名順序錯誤應為：易君揚、王演銓、方鎮深、鍾智慧、楊銘哲", -50, "2-2-OK=A:A=Type.Missing"));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.3	員工姓名相對加班費之欄位應符請「2-2-OK」工作表之員工姓名及相對加班費、加班時數……等（上述女員工加班時數皆無）。
        /// </summary>
        private static List<ResultInfo> s2201_03(TORSALIONode StartNode)
        {
            // Finds the name, overtime-pay and overtime-hours columns from their titles in row 1.
            // It then checks each known employee's pay and hours in those columns, the rounding
            // format of the pay cells, and that all fifteen department employees appear.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //第一行（欄名）
                TORSALIONode FirstRowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Without a row whose r attribute is "1", the column letters cannot be derived, so
                // a single "no columns" finding is returned.
                if (FirstRowNode != null)
                {
                    //去掉無字串的座標
                    List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(FirstRowNode, "c");
                    // Cells with no v child hold no value and are dropped; the index steps back
                    // after RemoveAt so the next cell, which shifts into position i, is not
                    // skipped.
                    for (int i = 0; i < dataNodes.Count; i++)
                    {
                        TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(dataNodes[i], "v");
                        if (v == null)
                        {
                            dataNodes.RemoveAt(i);
                            i--;
                        }
                    }
                    // Each key holds the last title text containing its word. If several titles
                    // contain "加班費", the rightmost one processed wins.
                    string keyName = "";
                    string KeyNoVacation = "";
                    string KeyOvertime = "";
                    Dictionary<string, string> TitleDict = new Dictionary<string, string>();
                    //把第一行（欄名）字串放到TitleDict(儲存格座標,對應字串)
                    for (int i = 0; i < dataNodes.Count; i++)
                    {
                        TORSALIOAttribute r = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                        if (r != null)
                        {
                            string val = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                            // Only titles containing one of the three words are recorded, keyed by
                            // cell reference, so TitleDict maps references such as "E1" to their
                            // title text.
                            if (val.Contains("姓名") ||
                               val.Contains("加班費") ||
                               val.Contains("加班時數"))
                            {
                                if (val.Contains("姓名")) keyName = val;
                                if (val.Contains("加班費")) KeyNoVacation = val;
                                if (val.Contains("加班時數")) KeyOvertime = val;
                                if (!TitleDict.ContainsKey(val))
                                    TitleDict.Add(r.value, val);
                            }
                        }
                    }
                    //找出TitleDict(儲存格座標,對應字串)符合姓名、加班費和加班時數的資料欄位對應的座標欄位
                    string NameKey = TitleDict.Where(x => x.Value == keyName).FirstOrDefault().Key;
                    // FirstOrDefault on an empty match returns a default KeyValuePair whose Key is
                    // null, which the check below treats as a missing column.
                    string NoVacationKey = TitleDict.Where(x => x.Value == KeyNoVacation).FirstOrDefault().Key;
                    string OvertimeKey = TitleDict.Where(x => x.Value == KeyOvertime).FirstOrDefault().Key;
                    // With no name title found, column A is assumed, so only a missing pay or
                    // hours column can fail the check below.
                    if (NameKey == null) NameKey = "A1";
                    // The pay and hours columns must both be found, and all three references must
                    // be non-empty, before any employee row is checked.
                    if (NameKey != null &&
                       NoVacationKey != null &&
                       OvertimeKey != null &&
                       NameKey != "" &&
                       NoVacationKey != "" &&
                       OvertimeKey != "")//確認三個欄位存在
                    {
                        //去掉行號
                        NameKey = NameKey.Substring(0, 1);
                        // The first character of each reference becomes the column letter, e.g.
                        // "E1" gives "E"; this assumes single-letter columns.
                        NoVacationKey = NoVacationKey.Substring(0, 1);
                        OvertimeKey = OvertimeKey.Substring(0, 1);
                        #region 正確資料
                        // Expected overtime pay per employee as whole-number strings; an employee
                        // with no overtime is listed as "0", so a blank cell does not match.
                        Dictionary<string, string> allNames = new Dictionary<string, string>();
                        allNames.Add("張財全", "1069");
                        allNames.Add("陳建岳", "635");
                        allNames.Add("陳舜庭", "0");
                        allNames.Add("楊習仁", "0");
                        allNames.Add("劉伯村", "759");
                        allNames.Add("王禾", "2035");
                        allNames.Add("吳淑芬", "0");
                        allNames.Add("林俊成", "448");
                        allNames.Add("程光民", "0");
                        allNames.Add("黃憲政", "476");
                        allNames.Add("鄭元杰", "0");
                        allNames.Add("鄭黛明", "0");
                        allNames.Add("謝忠証", "0");
                        allNames.Add("謝彗萍", "476");
                        allNames.Add("簡清皛", "641");
                        allNames.Add("魏阿輝", "0");
                        allNames.Add("王芳香", "386");
                        allNames.Add("施美芳", "1446");
                        allNames.Add("許進發", "0");
                        allNames.Add("陳淑慧", "635");
                        allNames.Add("劉大慶", "414");
                        allNames.Add("王德惠", "1021");
                        allNames.Add("林森和", "524");
                        allNames.Add("徐煥坤", "2731");
                        allNames.Add("張藍方", "4649");
                        allNames.Add("黃志文", "4109");
                        allNames.Add("江正維", "3366");
                        allNames.Add("李垂文", "2142");
                        allNames.Add("張景松", "3042");
                        allNames.Add("莊清媚", "1593");
                        allNames.Add("盧大為", "2959");
                        allNames.Add("方鎮深", "1104");
                        allNames.Add("王演銓", "790");
                        allNames.Add("易君揚", "2075");
                        allNames.Add("楊銘哲", "938");
                        allNames.Add("鄭秀家", "0");
                        allNames.Add("鍾智慧", "1221");
                        allNames.Add("林國和", "2993");
                        allNames.Add("張琪", "466");
                        allNames.Add("許鴻章", "1055");
                        allNames.Add("陳弘昌", "607");
                        allNames.Add("黃大倫", "559");
                        allNames.Add("黃秋好", "0");
                        allNames.Add("黃振清", "1190");
                        allNames.Add("王繡瑩", "1379");
                        allNames.Add("李德竹", "1793");
                        allNames.Add("沈榮治", "853");
                        allNames.Add("林俐君", "750");
                        allNames.Add("胡富傑", "714");
                        allNames.Add("唐德義", "1521");
                        allNames.Add("鍾海萍", "690");
                        allNames.Add("王玉治", "0");
                        allNames.Add("吳美成", "480");
                        allNames.Add("林鳳春", "1221");
                        allNames.Add("陳曉蘭", "814");
                        allNames.Add("葉秀珠", "342");
                        allNames.Add("向大鵬", "0");
                        allNames.Add("吳國信", "1276");
                        allNames.Add("莊國雄", "1082");
                        allNames.Add("陳詔芳", "1150");
                        allNames.Add("陳雅賢", "1495");
                        allNames.Add("朱金倉", "0");
                        allNames.Add("林玉堂", "352");
                        allNames.Add("張世興", "0");
                        allNames.Add("張志輝", "1304");
                        allNames.Add("謝穎青", "0");
                        allNames.Add("毛渝南", "2097");
                        allNames.Add("李進祿", "690");
                        allNames.Add("林鵬翔", "1738");
                        allNames.Add("郭曜明", "359");
                        allNames.Add("陳惠娟", "793");
                        allNames.Add("方重圍", "0");
                        allNames.Add("林朝財", "0");
                        allNames.Add("范揚耀", "0");
                        allNames.Add("祝閔豪", "869");
                        allNames.Add("高鴻烈", "0");
                        allNames.Add("陳美玉", "0");
                        allNames.Add("鄭力中", "1121");
                        allNames.Add("顧舜生", "0");
                        allNames.Add("邱資堡", "775");
                        allNames.Add("洪惠芬", "0");
                        allNames.Add("溫智傑", "579");
                        allNames.Add("丁組長", "197");
                        allNames.Add("何信穎", "1046");
                        allNames.Add("吳寶珠", "897");
                        allNames.Add("李秋煌", "353");
                        allNames.Add("季正杰", "0");
                        allNames.Add("林靜秋", "0");
                        allNames.Add("洪毓祥", "1104");
                        allNames.Add("張治", "2086");
                        allNames.Add("連邦俊", "0");
                        allNames.Add("陳福金", "579");
                        allNames.Add("劉柏村", "641");
                        allNames.Add("何茂宗", "0");
                        allNames.Add("林建興", "3807");
                        allNames.Add("黃慧萍", "6221");
                        allNames.Add("蔡豪鈞", "0");
                        #endregion
                        #region 正確資料
                        /// <summary>
                        /// 2.2.1.3	員工姓名相對加班費之欄位應符「2-2-OK」工作表之員工姓名及相對加班費、加班時數……等（上述女員工加班時數皆無）。
                        /// </summary>
                        Dictionary<string, string> allHours = new Dictionary<string, string>();
                        // Expected overtime hours per employee, compared later as exact strings
                        // without numeric parsing.
                        allHours.Add("張財全", "5");
                        allHours.Add("陳建岳", "4");
                        allHours.Add("陳舜庭", "0");
                        allHours.Add("楊習仁", "0");
                        allHours.Add("劉伯村", "4");
                        allHours.Add("王禾", "5");
                        allHours.Add("吳淑芬", "0");
                        allHours.Add("林俊成", "2");
                        allHours.Add("程光民", "0");
                        allHours.Add("黃憲政", "2");
                        allHours.Add("鄭元杰", "0");
                        allHours.Add("鄭黛明", "0");
                        allHours.Add("謝忠証", "0");
                        allHours.Add("謝彗萍", "2");
                        allHours.Add("簡清皛", "3");
                        allHours.Add("魏阿輝", "0");
                        allHours.Add("王芳香", "2");
                        allHours.Add("施美芳", "3");
                        allHours.Add("許進發", "0");
                        allHours.Add("陳淑慧", "4");
                        allHours.Add("劉大慶", "2");
                        allHours.Add("王德惠", "4");
                        allHours.Add("林森和", "2");
                        allHours.Add("徐煥坤", "11");
                        allHours.Add("張藍方", "10");
                        allHours.Add("黃志文", "9");
                        allHours.Add("江正維", "8");
                        allHours.Add("李垂文", "9");
                        allHours.Add("張景松", "14");
                        allHours.Add("莊清媚", "7");
                        allHours.Add("盧大為", "13");
                        allHours.Add("方鎮深", "5");
                        allHours.Add("王演銓", "3");
                        allHours.Add("易君揚", "4");
                        allHours.Add("楊銘哲", "5");
                        allHours.Add("鄭秀家", "0");
                        allHours.Add("鍾智慧", "6");
                        allHours.Add("林國和", "7");
                        allHours.Add("張琪", "3");
                        allHours.Add("許鴻章", "6");
                        allHours.Add("陳弘昌", "4");
                        allHours.Add("黃大倫", "3");
                        allHours.Add("黃秋好", "0");
                        allHours.Add("黃振清", "5");
                        allHours.Add("王繡瑩", "5");
                        allHours.Add("李德竹", "4");
                        allHours.Add("沈榮治", "3");
                        allHours.Add("林俐君", "4");
                        allHours.Add("胡富傑", "3");
                        allHours.Add("唐德義", "7");
                        allHours.Add("鍾海萍", "4");
                        allHours.Add("王玉治", "0");
                        allHours.Add("吳美成", "2");
                        allHours.Add("林鳳春", "3");
                        allHours.Add("陳曉蘭", "4");
                        allHours.Add("葉秀珠", "2");
                        allHours.Add("向大鵬", "0");
                        allHours.Add("吳國信", "5");
                        allHours.Add("莊國雄", "4");
                        allHours.Add("陳詔芳", "6");
                        allHours.Add("陳雅賢", "4");
                        allHours.Add("朱金倉", "0");
                        allHours.Add("林玉堂", "2");
                        allHours.Add("張世興", "0");
                        allHours.Add("張志輝", "6");
                        allHours.Add("謝穎青", "0");
                        allHours.Add("毛渝南", "4");
                        allHours.Add("李進祿", "4");
                        allHours.Add("林鵬翔", "7");
                        allHours.Add("郭曜明", "2");
                        allHours.Add("陳惠娟", "5");
                        allHours.Add("方重圍", "0");
                        allHours.Add("林朝財", "0");
                        allHours.Add("范揚耀", "0");
                        allHours.Add("祝閔豪", "4");
                        allHours.Add("高鴻烈", "0");
                        allHours.Add("陳美玉", "0");
                        allHours.Add("鄭力中", "5");
                        allHours.Add("顧舜生", "0");
                        allHours.Add("邱資堡", "4");
                        allHours.Add("洪惠芬", "0");
                        allHours.Add("溫智傑", "4");
                        allHours.Add("丁組長", "1");
                        allHours.Add("何信穎", "4");
                        allHours.Add("吳寶珠", "4");
                        allHours.Add("李秋煌", "2");
                        allHours.Add("季正杰", "0");
                        allHours.Add("林靜秋", "0");
                        allHours.Add("洪毓祥", "4");
                        allHours.Add("張治", "8");
                        allHours.Add("連邦俊", "0");
                        allHours.Add("陳福金", "3");
                        allHours.Add("劉柏村", "3");
                        allHours.Add("何茂宗", "0");
                        allHours.Add("林建興", "4");
                        allHours.Add("黃慧萍", "11");
                        allHours.Add("蔡豪鈞", "0");
                        #endregion
                        #region 順序資料
                        // Starts as the fifteen employees of the three departments. Each one found
                        // is removed, so whatever remains after the scan is reported as missing.
                        List<string> RD1DepName = new List<string>(){"張藍方",
                                                                     "黃志文",
                                                                     "林森和",
                                                                     "王德惠",
                                                                     "徐煥坤",
                                                                     "江正維",
                                                                     "李垂文",
                                                                     "莊清媚",
                                                                     "盧大為",
                                                                     "張景松",
                                                                     "易君揚",
                                                                     "王演銓",
                                                                     "方鎮深",
                                                                     "鍾智慧",
                                                                     "楊銘哲"};
                        #endregion
                        //搜尋有「姓名欄位的A」的儲存格
                        dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        // Rescans the whole sheet; the dataNodes list that held the title cells is
                        // replaced at this point.
                        for (int i = 0; i < dataNodes.Count; i++)
                        {
                            TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                            if (A != null)
                            {
                                // Matching by Contains means any reference holding the name-column
                                // letter is examined, including the title cell in row 1. That
                                // title is not a key in allNames, so it is ignored.
                                if (A.value.Contains(NameKey))
                                {
                                    //員工姓名
                                    string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, A.value).Replace(" ", "");
                                    // Names are only space-stripped here, unlike s2201_02, so a
                                    // full-width space inside a name prevents a match.
                                    if (allNames.ContainsKey(NameVal))
                                    {
                                        #region 研發一課順序
                                        // Removes the name from the outstanding list on first
                                        // sight, so order does not matter for this check, only
                                        // presence.
                                        if (RD1DepName.Find(x => x == NameVal) is string NoPerson)
                                        {
                                            RD1DepName.Remove(NoPerson);
                                        }
                                        #endregion
                                        #region 加班費
                                        // Stripping the column letter leaves the row, e.g. "A9"
                                        // with NameKey "A" gives "9", and that row is reused for
                                        // the pay and hours cells.
                                        string _row = A.value.Replace(NameKey, "");
                                        string val = allNames[NameVal];
                                        string ColName = NoVacationKey + _row;
                                        double ValDouble;
                                        string ExcelVal = TORSALIONodeHelper.getFieldValueString(StartNode, ColName).Replace(" ", "");
                                        // The raw cell text is kept before rounding so the format
                                        // check below can see whether decimals were present.
                                        string TempText = ExcelVal;
                                        // A parseable pay is rounded to a whole number for the
                                        // value comparison, so "1069.4" passes as "1069".
                                        if (double.TryParse(ExcelVal, out ValDouble))
                                        {
                                            ExcelVal = Convert.ToDouble(ExcelVal).ToString("0");
                                        }
                                        if (val != ExcelVal)
                                        {
                                            results.Add(new ResultInfo("【" + ColName + "】欄位" + NameVal + "的加班費錯誤，應為：" + val, -50, "2-2-OK=" + ColName + "=" + ColName));
                                        }
                                        if (allNames.ContainsKey(NameVal)) allNames.Remove(NameVal);
                                        #endregion
                                        #region 加班費格式
                                        // The format check runs only when the raw text differs
                                        // from the expected whole number, e.g. "1069.4" against
                                        // "1069".
                                        if (val != TempText)
                                        {
                                            // A finding is raised only when the raw text contains
                                            // a decimal point and none of the formats "#,##0_",
                                            // "0_" or built-in format id 1 is found on the cell.
                                            if (
                                               TORSALIONodeHelper.SearchNumformat(StartNode, ColName, "#,##0_") == null &&
                                               TORSALIONodeHelper.SearchNumformat(StartNode, ColName, "0_") == null &&
                                               TORSALIONodeHelper.SearchNumformatId(StartNode, ColName, "1") == null &&
                                               TempText.Contains(".")
                                               )
                                            {
                                                results.Add(new ResultInfo("【" + ColName + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-2-OK=" + ColName + "=" + ColName));
                                            }
                                        }
                                        #endregion
                                        #region 加班時數
                                        // Hours use the same row as the pay. Because the text is
                                        // not normalised, "5.0" does not equal the expected "5".
                                        if (allHours.ContainsKey(NameVal))
                                        {
                                            string HValue = allHours[NameVal];
                                            string HRow = OvertimeKey + _row;
                                            string HExcelVal = TORSALIONodeHelper.getFieldValueString(StartNode, HRow).Replace(" ", "");
                                            // Each hours mismatch points at the single offending
                                            // cell, e.g. "2-2-OK=D9=D9".
                                            if (HValue != HExcelVal)
                                            {
                                                results.Add(new ResultInfo("【" + HRow + "】欄位" + NameVal + "的加班時數錯誤，應為：" + HValue, -50, "2-2-OK=" + HRow + "=" + HRow));
                                            }
                                            if (allHours.ContainsKey(NameVal)) allHours.Remove(NameVal);
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                        #region 順序檢查
                        // Joins the employees never seen into one list with "、" between names, so
                        // all of them end up in a single finding.
                        string ErrAllDepName = "";
                        for (int DepSearchIndex = 0; DepSearchIndex < RD1DepName.Count(); DepSearchIndex++)
                        {
                            ErrAllDepName += (ErrAllDepName == "" ? RD1DepName[DepSearchIndex] : "、" + RD1DepName[DepSearchIndex]);
                        }
                        // An empty join means all fifteen department employees were found
                        // somewhere in the name column.
                        if (ErrAllDepName != "")
                        {
                            results.Add(new ResultInfo("找不到：" + ErrAllDepName + " 等人之加班費", -50, ""));
                        }
                        #endregion
                    }
                    else
                    {
                        // Reached when the pay or hours title is absent or yields an empty
                        // reference.
                        results.Add(new ResultInfo("找不到員工姓名或加班費欄位", -50, ""));
                    }
                }
                else
                {
                    // Reached when row 1 itself is absent from the sheet.
                    results.Add(new ResultInfo("找不到任何欄位", -50, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.4	佔月薪比例相對加班費、加班時數之欄位應符請「2-2-OK」工作表之員工姓名及佔月薪比例……等（說明：佔月薪比例若計算到小數點第三位，請第三位四捨五入，例如：4.524，則計算到第二位即可，即為4.52 %）。
        /// </summary>
        private static List<ResultInfo> s2201_04(TORSALIONode StartNode)
        {
            // Checks each of the fifteen department employees' salary ratio in column F, either as
            // display text or as a number with a percentage format. It also reports unknown names
            // in column A and any expected names that never appear.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                // Columns are fixed here rather than read from titles: names are taken from A and
                // ratios from F.
                string FirstColumn = "A";
                string SixColumn = "F";
                #region 正確資料
                // Expected ratios as displayed text, used when the F cell holds a string and in
                // the messages.
                Dictionary<string, string> allNames = new Dictionary<string, string>();
                allNames.Add("張藍方", "6.70%");
                allNames.Add("黃志文", "6.03%");
                allNames.Add("林森和", "1.34%");
                allNames.Add("王德惠", "2.68%");
                allNames.Add("徐煥坤", "7.37%");
                allNames.Add("江正維", "5.36%");
                allNames.Add("李垂文", "6.03%");
                allNames.Add("莊清媚", "4.69%");
                allNames.Add("盧大為", "8.71%");
                allNames.Add("張景松", "9.38%");
                allNames.Add("易君揚", "2.68%");
                allNames.Add("王演銓", "2.01%");
                allNames.Add("方鎮深", "3.35%");
                allNames.Add("鍾智慧", "4.02%");
                allNames.Add("楊銘哲", "3.35%");
                #endregion
                #region 正確資料
                /// <summary>
                /// 2.2.1.4	NP占月薪比例相對加班費、加班時數之欄位應符「2-2-OK」工作表之員工姓名及NP占月薪比例……等（說明：NP占月薪比例若計算到小數點第三位，請第三位四捨五入，例如：4.524，則計算到第二位即可，即為4.52 %）。
                /// </summary>
                Dictionary<string, string> allrates = new Dictionary<string, string>();
                // The same ratios as four-decimal fractions, e.g. 6.70% is "0.0670", used when the
                // F cell holds a number.
                allrates.Add("張藍方", "0.0670");
                allrates.Add("黃志文", "0.0603");
                allrates.Add("林森和", "0.0134");
                allrates.Add("王德惠", "0.0268");
                allrates.Add("徐煥坤", "0.0737");
                allrates.Add("江正維", "0.0536");
                allrates.Add("李垂文", "0.0603");
                allrates.Add("莊清媚", "0.0469");
                allrates.Add("盧大為", "0.0871");
                allrates.Add("張景松", "0.0938");
                allrates.Add("易君揚", "0.0268");
                allrates.Add("王演銓", "0.0201");
                allrates.Add("方鎮深", "0.0335");
                allrates.Add("鍾智慧", "0.0402");
                allrates.Add("楊銘哲", "0.0335");
                #endregion
                //搜尋有「A」的儲存格
                List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < dataNodes.Count; i++)
                {
                    TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                    if (A != null)
                    {
                        // Any reference containing A is taken as a name cell, so titles and
                        // department rows are read too and filtered out further down.
                        if (A.value.Contains(FirstColumn))
                        {
                            //員工姓名
                            string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, A.value).Replace(" ", "");
                            // Only names still present in allNames are checked; once a name is
                            // removed, a repeat of it falls into the unknown-name branch.
                            if (allNames.ContainsKey(NameVal))
                            {
                                string _row = A.value.Replace(FirstColumn, "");
                                string val = allNames[NameVal];
                                string val2 = allrates[NameVal];
                                string ColName = SixColumn + _row;
                                TORSALIONode ColNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", ColName);
                                // In SpreadsheetML a t attribute of "s" marks a shared-string
                                // cell, so such a ratio is compared as text against values such as
                                // "6.70%".
                                if (ColNode != null &&
                                    ColNode.attributes.Find(dataNodes[i].ByAttrName("t")) is TORSALIOAttribute t &&
                                    t.value == "s")
                                {
                                    string ExcelVal = TORSALIONodeHelper.getFieldValueString(StartNode, ColName).Replace(" ", "");
                                    if (val != ExcelVal)
                                    {
                                        results.Add(new ResultInfo(NameVal + " 的 佔月薪比例 錯誤，應為：【" + val + "】", -50, "2-2-OK=" + ColName + "=" + ColName));
                                    }
                                }
                                else
                                {
                                    // A numeric ratio is formatted to four decimals before
                                    // comparison, e.g. 0.06703 gives "0.0670", which matches.
                                    double ValDouble = TORSALIONodeHelper.getFieldValue(StartNode, ColName);
                                    if (val2 != ValDouble.ToString("0.0000"))
                                    {
                                        results.Add(new ResultInfo(NameVal + " 的 佔月薪比例 錯誤，應為：【" + val + "】", -50, "2-2-OK=" + ColName + "=" + ColName));
                                    }
                                    #region 加班時間以百分比方式表示，並達到小數點第二位，第三位後應進行四捨五入的動作
                                    // Numeric cells also need either the custom format "0.00%" or
                                    // built-in format id 10, the SpreadsheetML percentage with two
                                    // decimals.
                                    if (TORSALIONodeHelper.SearchNumformat(StartNode, ColName, "0.00%") == null &&
                                        TORSALIONodeHelper.SearchNumformatId(StartNode, ColName, "10") == null
                                        )
                                    {
                                        results.Add(new ResultInfo("【" + ColName + "】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入", -50, "2-2-OK=" + ColName + "=" + ColName));
                                    }
                                    #endregion
                                }
                                // Both tables drop the name together, so whatever remains in
                                // allNames after the scan is exactly the set of employees never
                                // seen.
                                if (allNames.ContainsKey(NameVal)) allNames.Remove(NameVal);
                                if (allrates.ContainsKey(NameVal)) allrates.Remove(NameVal);
                            }
                            else
                            {
                                // Blank cells and text containing the title word, a department
                                // prefix, a total marker or a department word are not reported as
                                // extra names.
                                if (NameVal.Length > 0 && !NameVal.Contains("姓名") && !NameVal.Contains("研發") && !NameVal.Contains("總") && !NameVal.Contains("部門"))
                                {
                                    // Substring(1) drops the first character of the reference,
                                    // e.g. "A14" gives "14" and the location
                                    // "2-2-OK=14:14=Type.Missing" for the whole row.
                                    results.Add(new ResultInfo("員工姓名：【" + NameVal + "】列為多的或錯誤內容", -50, "2-2-OK=" + A.value.Substring(1, A.value.Length - 1) + ":" + A.value.Substring(1, A.value.Length - 1) + "=Type.Missing"));
                                }
                            }
                        }
                    }
                }
                // One finding per missing employee, pointing at columns A and F together.
                foreach (KeyValuePair<string, string> ResNames in allNames)
                {
                    results.Add(new ResultInfo("找不到姓名：【" + ResNames.Key + "】及 佔月薪比例：【" + ResNames.Value + "】", -50, "2-2-OK=" + FirstColumn + ":" + FirstColumn + "," + SixColumn + ":" + SixColumn + "=multi"));
                }                
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.5	部門加總13034、13102、6128保留原題目（陳詔芳於研發三課，題目上標示6127，假人則為6128）。
        /// </summary>
        private static List<ResultInfo> s2201_05(TORSALIONode StartNode)
        {
            // Looks for each department total anywhere in the sheet's values, accepting either of
            // two adjacent numbers for each department.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                // Both searches must come back null to report the total missing. The match is on
                // containment, so a value such as "113034" would also satisfy it.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "13034") == null &&
                    TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "13035") == null)
                {
                    results.Add(new ResultInfo("找不到 【研發一課-部門加總：13034】", -50, ""));
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "13101") == null &&
                    TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "13102") == null)
                {
                    results.Add(new ResultInfo("找不到 【研發二課-部門加總：13102】", -50, ""));
                }
                // The third department's total is accepted as either 6127 or 6128, matching the
                // two figures given in the summary.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "6127") == null &&
                    TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "6128") == null)
                {
                    results.Add(new ResultInfo("找不到 【研發三課-部門加總：6128】", -50, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.6	加班費總計金額32264保留原題目（陳詔芳於研發三課，題目上 金額相同但 課別與部門加總不同，因此專業測驗此細項假人 無失分，都符合32264）。
        /// </summary>
        private static List<ResultInfo> s2201_06(TORSALIONode StartNode)
        {
            // Looks for the grand overtime total anywhere in the sheet's values, accepting 32263
            // or 32264.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "32263") == null &&
                    TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "32264") == null)
                {
                    results.Add(new ResultInfo("找不到【加班費總計金額：32264】", -50, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.7	欄位名稱中，宣告的項目（姓名、職稱、月薪、加班時數、加班費、佔月薪比例）皆須說明出。
        /// </summary>
        private static List<ResultInfo> s2201_07(TORSALIONode StartNode)
        {
            // Checks the six column titles in A1 to F1.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                // Used only in the combined message when every title is missing.
                string OriginalTitle = "員工姓名、職稱、月薪、加班時數、加班費、佔月薪比例";
                // The conditions are joined with &&, so this combined finding appears only when
                // all six titles are absent. Any present title switches to the separate checks
                // below.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "員工姓名") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "職稱") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "月薪") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "加班時數") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "加班費") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "佔月薪比例") == null
                    )
                {
                    results.Add(new ResultInfo("報表需含「" + OriginalTitle + "」等之欄位標題", -400, "2-2-OK=A:F=Type.Missing"));
                }
                else
                {
                    // Each absent title gets its own finding and its own value, so one missing
                    // title produces exactly one result.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "員工姓名") == null)
                    {
                        results.Add(new ResultInfo("報表需含「員工姓名」之欄位標題", -80, "2-2-OK=A:A=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "職稱") == null)
                    {
                        results.Add(new ResultInfo("報表需含「職稱」之欄位標題", -40, "2-2-OK=B:B=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "月薪") == null)
                    {
                        results.Add(new ResultInfo("報表需含「月薪」之欄位標題", -40, "2-2-OK=C:C=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "加班時數") == null)
                    {
                        results.Add(new ResultInfo("報表需含「加班時數」之欄位標題", -80, "2-2-OK=D:D=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "加班費") == null)
                    {
                        results.Add(new ResultInfo("報表需含「加班費」之欄位標題", -60, "2-2-OK=E:E=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "佔月薪比例") == null)
                    {
                        results.Add(new ResultInfo("報表需含「佔月薪比例」之欄位標題", -100, "2-2-OK=F:F=Type.Missing"));
                    }
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表（缺少6個欄位）", -120, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.8	第一欄欄位內容應靠左對齊。
        /// </summary>
        private static List<ResultInfo> s2201_08(TORSALIONode StartNode)
        {
            // Requires every non-blank column-A cell to be left-aligned.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //搜尋有「A」的儲存格
                List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Each cell's reference is looked up twice, once to test for it and once to read
                // it.
                for (int i = 0; i < dataNodes.Count; i++)
                {
                    if (dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r")) != null)
                    {
                        string r = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r")).value;
                        // Any reference containing A is included, which covers titles, names and
                        // total rows in column A.
                        if (r.Contains("A"))
                        {
                            string val = TORSALIONodeHelper.getFieldValueString(StartNode, r);
                            // Blank cells are exempt. A non-null result from SearchAlignmentStyle
                            // with "center" and "left" is what counts as correctly aligned.
                            if (val.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, r, "center", "left") == null)
                            {
                                results.Add(new ResultInfo(r + "應靠左對齊", -10, "2-2-OK=" + r + "=" + r));
                            }
                        }
                    }
                }
                // Reported alongside any per-cell findings, only when the sheet has no c nodes at
                // all.
                if (dataNodes.Count == 0)
                {
                    results.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -50, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.9	月薪的格式應以數字表示，且可顯示千分位符號，並靠右表示。
        /// </summary>
        private static List<ResultInfo> s2201_09(TORSALIONode StartNode)
        {
            // Checks number formats and right alignment on cells in columns C to F.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //第一行（欄名）
                TORSALIONode FirstRowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Row 1 only gates the check; the cells examined below come from the whole sheet,
                // not just that row.
                if (FirstRowNode != null)
                {
                    // Every c node is scanned, so title cells in C1 to F1 are also tested for
                    // alignment.
                    List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < dataNodes.Count; i++)
                    {
                        TORSALIOAttribute r = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                        // Containment again: a reference such as "AC3" or "H10" without these
                        // letters is excluded, while "DC3" would be included.
                        if (r != null && (r.value.Contains("C") || r.value.Contains("D") || r.value.Contains("E") || r.value.Contains("F")))
                        {
                            // Text cells (t="s") skip the number-format requirement but still fall
                            // through to the alignment check.
                            if (dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("t")) is TORSALIOAttribute t &&
                                t.value == "s")
                            {

                            }
                            else
                            {
                                // Numeric cells in C, D and E need the "#,##0_" format; column F
                                // is exempt here because s2201_04 checks its percentage format.
                                if(TORSALIONodeHelper.SearchNumformat(StartNode, r.value, "#,##0_") == null &&
                                   !r.value.Contains("F"))
                                {
                                    results.Add(new ResultInfo("【" + r.value + "】未設定數值均應標示千分位符號", -10, "2-2-OK=" + r.value + "=" + r.value));
                                }
                            }
                            string val = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                            // Any non-blank cell in these columns, text or number, must pass the
                            // alignment lookup with "center" and "right".
                            if (val.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, r.value, "center", "right") == null)
                            {
                                results.Add(new ResultInfo(r.value + "應靠右對齊", -10, "2-2-OK=" + r.value + "=" + r.value));
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when row 1 is absent.
                    results.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -10, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.10	「部門加總」的內容應靠右對齊，並於課別名稱的右方應留白。
        /// </summary>
        private static List<ResultInfo> s2201_10(TORSALIONode StartNode)
        {
            // Walks column A from top to bottom, tracking which department block it is in. It
            // requires each "部門加總" row to have blank B, C, D and F cells and records which
            // departments had such a row.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //搜尋有「A」的儲存格
                List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // TodayOrder starts at 1, so a total row met before any department name is
                // credited to the first department.
                int TodayOrder = 1;
                string TodayName = "研發一課";
                int DepTotalCount = 0;
                Dictionary<int, string> RightVale = new Dictionary<int, string>();
                RightVale.Add(1, "13034");
                RightVale.Add(2, "13102");
                RightVale.Add(3, "32264");
                // One flag per department, set when a total row is found inside that department's
                // block.
                bool rd1 = false;
                bool rd2 = false;
                bool rd3 = false;
                for (int i = 0; i < dataNodes.Count; i++)
                {
                    TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(dataNodes[i], "v");
                    TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                    //去空白資料
                    if (v != null)
                    {
                        if (A != null)
                        {
                            if (A.value.Contains("A"))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, A.value).Replace(" ", "");
                                // Matches on exact text after removing spaces, so a department
                                // name with extra characters does not start a new block.
                                switch (NameVal)
                                {
                                    case ("研發一課"):
                                        TodayOrder = 1;
                                        TodayName = NameVal;
                                        // This continue moves the for loop on to the next cell,
                                        // not just out of the switch.
                                        continue;
                                    case ("研發二課"):
                                        TodayOrder = 2;
                                        TodayName = NameVal;
                                        continue;
                                    case ("研發三課"):
                                        TodayOrder = 3;
                                        TodayName = NameVal;
                                        continue;
                                    // A total row is matched by its exact label in column A; its
                                    // row number is then used for the neighbouring cells.
                                    case ("部門加總"):
                                        DepTotalCount++;
                                        string _row = A.value.Replace("A", "");
                                        if (!RightVale.ContainsKey(TodayOrder))
                                        {
                                            string Val = RightVale[TodayOrder];
                                            string ColName = "E" + _row;
                                            double ValDouble;
                                            string ExcelVal = TORSALIONodeHelper.getFieldValueString(StartNode, ColName).Replace(" ", "");
                                            if (double.TryParse(ExcelVal, out ValDouble))
                                            {
                                                ExcelVal = Convert.ToDouble(ExcelVal).ToString("0");
                                            }
                                            if (Val != ExcelVal) results.Add(new ResultInfo("【" + ColName + "】欄位" + TodayName + "的部門加總錯誤，應為：" + Val, -10, "2-2-OK=" + ColName + "=" + ColName));
                                        }
                                        // Column E is left out of the blank checks because it
                                        // holds the total; each non-blank neighbour gets its own
                                        // finding.
                                        if (TORSALIONodeHelper.getFieldValueString(StartNode, "B" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【B" + _row + "】欄位的的內容應為空白", -10, "2-2-OK=B" + _row + "=B" + _row));
                                        if (TORSALIONodeHelper.getFieldValueString(StartNode, "C" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【C" + _row + "】欄位的的內容應為空白", -10, "2-2-OK=C" + _row + "=C" + _row));
                                        if (TORSALIONodeHelper.getFieldValueString(StartNode, "D" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【D" + _row + "】欄位的的內容應為空白", -10, "2-2-OK=D" + _row + "=D" + _row));
                                        if (TORSALIONodeHelper.getFieldValueString(StartNode, "F" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【F" + _row + "】欄位的的內容應為空白", -10, "2-2-OK=F" + _row + "=F" + _row));
                                        // Marks the current block as having a total. A second
                                        // total in the same block leaves the flag true and raises
                                        // nothing further.
                                        switch (TodayOrder)
                                        {
                                            case (1): rd1 = true; break;
                                            case (2): rd2 = true; break;
                                            case (3): rd3 = true; break;
                                        }
                                        continue;
                                }
                            }
                        }
                    }
                }
                // Each department without a total row gets its own finding.
                if (!rd1) results.Add(new ResultInfo("找不到研發一課的部門加總", -10, ""));
                if (!rd2) results.Add(new ResultInfo("找不到研發二課的部門加總", -10, ""));
                if (!rd3) results.Add(new ResultInfo("找不到研發三課的部門加總", -10, ""));
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -20, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.11	加班費總計金額於最後一個應列印的部門（研發三課）結束後，並隔一列。
        /// </summary>
        private static List<ResultInfo> s2201_11(TORSALIONode StartNode)
        {
            // Finds the grand-total label in column A, checks that C, D and F on that row are
            // blank, and then inspects the row just above it.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //第一行（欄名）
                TORSALIONode FirstRowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (FirstRowNode != null)
                {
                    //搜尋有「A」的儲存格
                    List<TORSALIONode> dataNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    // Despite its name, ErrCount counts how often the label was found; because of
                    // the break below it is either 0 or 1.
                    int ErrCount = 0;
                    string AValue = "";
                    for (int i = 0; i < dataNodes.Count; i++)
                    {
                        TORSALIOAttribute A = dataNodes[i].attributes.Find(dataNodes[i].ByAttrName("r"));
                        if (A != null)
                        {
                            if (A.value.Contains("A"))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, A.value);
                                // The label must match exactly, with no space stripping, unlike
                                // the other checkers.
                                if (NameVal == "加班費總計金額")
                                {
                                    ErrCount++;
                                    AValue = A.value;
                                    string _row = A.value.Replace("A", "");
                                    // Columns B and E are not checked here; only C, D and F must
                                    // be blank on the total row.
                                    if (TORSALIONodeHelper.getFieldValueString(StartNode, "C" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【C" + _row + "】欄位的的內容應為空白", -50, "2-2-OK=C" + _row + "=C" + _row));
                                    if (TORSALIONodeHelper.getFieldValueString(StartNode, "D" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【D" + _row + "】欄位的的內容應為空白", -50, "2-2-OK=D" + _row + "=D" + _row));
                                    if (TORSALIONodeHelper.getFieldValueString(StartNode, "F" + _row).Replace(" ", "").Length > 0) results.Add(new ResultInfo("【F" + _row + "】欄位的的內容應為空白", -50, "2-2-OK=F" + _row + "=F" + _row));
                                    // Stops at the first matching cell, so only the first
                                    // occurrence of the label is checked.
                                    break;
                                }
                            }
                        }
                    }
                    // Defaults to row 1 when the sheet has no cells; otherwise it becomes the row
                    // after the parent row of the last cell scanned.
                    int NotEmpRowIndex = 1;
                    if (dataNodes.Count > 0)
                    {
                        TORSALIONode TempNode = dataNodes[dataNodes.Count - 1].ParentNode;
                        string ParRowIndex = TempNode.attributes.Find(TempNode.ByAttrName("r")).value;
                        // The parent row's r is the row number; Convert.ToInt16 throws
                        // OverflowException for rows beyond 32767. For example, a last row of 30
                        // gives 31.
                        NotEmpRowIndex = (Convert.ToInt16(ParRowIndex) + 1);
                    }
                    // Builds a row span such as "31:31", used to point at the place where the
                    // missing label was expected.
                    string AddText = NotEmpRowIndex + ":" + NotEmpRowIndex;

                    if (ErrCount < 1)
                    {
                        results.Add(new ResultInfo("找不到【加班費總計金額】", -10, "2-2-OK=" + AddText + "=Type.Missing"));
                    }
                    else
                    {
                        //回推加班費總計金額上面是否有格開一行
                        int RowIndex = Convert.ToInt32(AValue.Replace("A", ""));
                        // RowIndex comes from the label's reference with A removed, e.g. "A28"
                        // gives 28, so the row examined is 27.
                        List<TORSALIONode> AboveRow = new List<TORSALIONode>();
                        // The list only ever holds this one row node, so the loop below runs once.
                        AboveRow.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowIndex - 1).ToString()));
                        int EmpAreaCount = 0;

                        for (int i = 0; i < AboveRow.Count; i++)
                        {
                            List<TORSALIONode> cs = TORSALIONodeHelper.SearchNodesByName(AboveRow[i], "c");
                            // Cells with no v child are dropped, stepping the index back after
                            // each removal, so only cells that hold a value are counted.
                            for (int j = 0; j < cs.Count; j++)
                            {
                                TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(cs[j], "v");
                                if (v == null)
                                {
                                    cs.RemoveAt(j);
                                    j--;
                                }
                            }
                            // The row counts as occupied when it still has at least one valued
                            // cell.
                            if (cs != null && cs.Count > 0) EmpAreaCount++;
                        }
                        // The finding is added when the row directly above the label has no valued
                        // cell.
                        if (EmpAreaCount == 0) results.Add(new ResultInfo("未於「加班費總計金額」列與所列印最後一個部門不需間隔", -10, "2-2-OK=" + RowIndex + ":" + RowIndex + "=Type.Missing"));
                    }
                }
                else
                {
                    results.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -20, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.12	「2-2-OK」工作表之各部門加班時數應於相對欄位資料位置正確後，將今年度演練範圍內計算NP（小計）總表之總計（I6：N6）欄取代「小計」。
        /// </summary>
        private static List<ResultInfo> s2201_12(TORSALIONode StartNode)
        {
            // Compares fixed cells of the summary grid H1:O5 with exact expected strings: the
            // titles, each department's hours by job title, the column subtotals and the row
            // totals.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //正確資料
                #region 「2-2-OK」工作表之各部門加班時數資料
                #region 第一行
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H1") != "部門名稱") results.Add(new ResultInfo("【H1】欄位 內容應為：部門名稱", -50, "2-2-OK=H1=H1"));
                // Each cell is compared as a string with no numeric parsing, so the helper must
                // return exactly "小計" or, for numeric cells, the exact digits.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "O1") != "小計") results.Add(new ResultInfo("【O1】欄位 內容應為：小計", -50, "2-2-OK=O1=O1"));
                #endregion
                #region 研發一課
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "I2") != "2") results.Add(new ResultInfo("【I2】欄位 研發一課-助理工程師 的加班時數應為：2", -50, "2-2-OK=I2=I2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "J2") != "4") results.Add(new ResultInfo("【J2】欄位 研發一課-研發工程師 的加班時數應為：4", -50, "2-2-OK=J2=J2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "K2") != "9") results.Add(new ResultInfo("【K2】欄位 研發一課-研發副理 的加班時數應為：9", -50, "2-2-OK=K2=K2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "L2") != "10") results.Add(new ResultInfo("【L2】欄位 研發一課-研發經理 的加班時數應為：10", -50, "2-2-OK=L2=L2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "M2") != "0") results.Add(new ResultInfo("【M2】欄位 研發一課-副工程師 的加班時數應為：0", -50, "2-2-OK=M2=M2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "N2") != "11") results.Add(new ResultInfo("【N2】欄位 研發一課-資深工程師 的加班時數應為：11", -50, "2-2-OK=N2=N2"));
                #endregion
                #region 研發二課
                // Row 3 holds the second department's hours, in the same column order as row 2.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "I3") != "0") results.Add(new ResultInfo("【I3】欄位 研發二課-助理工程師 的加班時數應為：0", -50, "2-2-OK=I3=I3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "J3") != "15") results.Add(new ResultInfo("【J3】欄位 研發二課-研發工程師 的加班時數應為：15", -50, "2-2-OK=J3=J3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "K3") != "9") results.Add(new ResultInfo("【K3】欄位 研發二課-研發副理 的加班時數應為：9", -50, "2-2-OK=K3=K3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "L3") != "13") results.Add(new ResultInfo("【L3】欄位 研發二課-研發經理 的加班時數應為：13", -50, "2-2-OK=L3=L3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "M3") != "14") results.Add(new ResultInfo("【M3】欄位 研發二課-副工程師 的加班時數應為：14", -50, "2-2-OK=M3=M3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "N3") != "0") results.Add(new ResultInfo("【N3】欄位 研發二課-資深工程師 的加班時數應為：0", -50, "2-2-OK=N3=N3"));
                #endregion
                #region 研發三課
                // Row 4 holds the third department's hours.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "I4") != "4") results.Add(new ResultInfo("【I4】欄位 研發三課-助理工程師 的加班時數應為：4", -50, "2-2-OK=I4=I4"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "J4") != "6") results.Add(new ResultInfo("【J4】欄位 研發三課-研發工程師 的加班時數應為：6", -50, "2-2-OK=J4=J4"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "K4") != "5") results.Add(new ResultInfo("【K4】欄位 研發三課-研發副理 的加班時數應為：5", -50, "2-2-OK=K4=K4"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "L4") != "3") results.Add(new ResultInfo("【L4】欄位 研發三課-研發經理 的加班時數應為：3", -50, "2-2-OK=L4=L4"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "M4") != "5") results.Add(new ResultInfo("【M4】欄位 研發三課-副工程師 的加班時數應為：5", -50, "2-2-OK=M4=M4"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "N4") != "0") results.Add(new ResultInfo("【N4】欄位 研發三課-資深工程師 的加班時數應為：0", -50, "2-2-OK=N4=N4"));
                #endregion
                #region 小計
                // Row 5 holds the column subtotals. Each is the sum of rows 2 to 4 in its column,
                // e.g. column J: 4 + 15 + 6 = 25.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H5") != "小計") results.Add(new ResultInfo("【H5】欄位 內容應為：小計", -50, "2-2-OK=H5=H5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "I5") != "6") results.Add(new ResultInfo("【I5】欄位 助理工程師-小計 的加班時數應為：6", -50, "2-2-OK=I5=I5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "J5") != "25") results.Add(new ResultInfo("【J5】欄位 研發工程師-小計 的加班時數應為：25", -50, "2-2-OK=J5=J5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "K5") != "23") results.Add(new ResultInfo("【K5】欄位 研發副理-小計 的加班時數應為：23", -50, "2-2-OK=K5=K5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "L5") != "26") results.Add(new ResultInfo("【L5】欄位 研發經理-小計 的加班時數應為：26", -50, "2-2-OK=L5=L5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "M5") != "19") results.Add(new ResultInfo("【M5】欄位 副工程師-小計 的加班時數應為：19", -50, "2-2-OK=M5=M5"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "N5") != "11") results.Add(new ResultInfo("【N5】欄位 資深工程師 的加班時數應為：11", -50, "2-2-OK=N5=N5"));
                #endregion
                #region 部門小計
                // Column O holds the row totals, e.g. row 2: 2 + 4 + 9 + 10 + 0 + 11 = 36, row 3:
                // 0 + 15 + 9 + 13 + 14 + 0 = 51, and row 4: 4 + 6 + 5 + 3 + 5 + 0 = 23.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "O2") != "36") results.Add(new ResultInfo("【O2】欄位 研發一課-小計 的加班時數應為：36", -50, "2-2-OK=O2=O2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "O3") != "51") results.Add(new ResultInfo("【O3】欄位 研發二課-小計 的加班時數應為：51", -50, "2-2-OK=O3=O3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "O4") != "23") results.Add(new ResultInfo("【O4】欄位 研發三課-小計 的加班時數應為：23", -50, "2-2-OK=O4=O4"));
                #endregion
                #endregion
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -20, ""));
            }
            return results;
        }

        /// <summary>
        /// 2.2.1.13	「2-2-OK」工作表上課別及課別下員工相對欄位資料位置正確後，在「日出食品股份有限公司加班費預算檢核彙總表」（H1：N5）表頭之「×××」應取代為「助理工程師、研發工程師、研發副理、研發經理、副工程師及資深工程師」。
        /// </summary>
        private static List<ResultInfo> s2201_13(TORSALIONode StartNode)
        {
            // Compares the grid's column titles in I1:N1 and its department labels in H2:H4 with
            // exact expected strings. It uses the same title order as the hours checked in
            // s2201_12.
            List<ResultInfo> results = new List<ResultInfo>();
            //工作表
            if (StartNode != null)
            {
                //正確資料
                #region 「2-2-OK」工作表上課別及課別下員工

                if (TORSALIONodeHelper.getFieldValueString(StartNode, "I1") != "助理工程師") results.Add(new ResultInfo("【I1】欄位 內容應為：助理工程師", -50, "2-2-OK=I1=I1"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "J1") != "研發工程師") results.Add(new ResultInfo("【J1】欄位 內容應為：研發工程師", -50, "2-2-OK=J1=J1"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "K1") != "研發副理") results.Add(new ResultInfo("【K1】欄位 內容應為：研發副理", -50, "2-2-OK=K1=K1"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "L1") != "研發經理") results.Add(new ResultInfo("【L1】欄位 內容應為：研發經理", -50, "2-2-OK=L1=L1"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "M1") != "副工程師") results.Add(new ResultInfo("【M1】欄位 內容應為：副工程師", -50, "2-2-OK=M1=M1"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "N1") != "資深工程師") results.Add(new ResultInfo("【N1】欄位 內容應為：資深工程師", -50, "2-2-OK=N1=N1"));
                // Rows 2 to 4 of column H label the three departments in the same order as the
                // hour rows checked in s2201_12.
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H2") != "研發一課") results.Add(new ResultInfo("【H2】欄位 內容應為：研發一課", -50, "2-2-OK=H2=H2"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H3") != "研發二課") results.Add(new ResultInfo("【H3】欄位 內容應為：研發二課", -50, "2-2-OK=H3=H3"));
                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H4") != "研發三課") results.Add(new ResultInfo("【H4】欄位 內容應為：研發三課", -50, "2-2-OK=H4=H4"));
                #endregion
            }
            else
            {
                results.Add(new ResultInfo("找不到【2-2-OK】之工作表", -20, ""));
            }
            // One finding per mismatched cell, so a grid with every label wrong yields nine
            // findings.
            return results;
        }
    }
}
