/*
 * Grades one worksheet against fixed answer data. Check takes a question ID and a worksheet node
 * and routes to one of nine private checks. Each check returns a list of ResultInfo entries, and
 * an empty list means nothing was found wrong. Every check treats a null node as a missing sheet
 * and uses the row whose r attribute is "1" as the header row. Most checks then match header text
 * by keyword to learn which column letter holds each field, and reach data cells by swapping that
 * letter while keeping the row number. Expected values are built inside each call, and most checks
 * remove entries as they match them so that whatever remains can be reported as missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;


namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Has only static members and no fields, so every call rebuilds its answer tables from scratch
    /// and nothing carries over between checks or between calls. The order in which checks are run
    /// therefore does not affect any result.
    /// </summary>
    public class Check_S20
    {
        /// <summary>
        /// The ID is lower-cased before the switch, so "S2001_03" and "s2001_03" both reach
        /// s2001_03. An ID outside the nine cases falls through and returns the empty list created
        /// first, which looks the same as a check with no findings. The ID must not be null,
        /// because ToLower is called on it directly. StartNode is passed on unchanged and may be
        /// null, since each check reports that case itself.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> r = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "s2001_01":
                    r = s2001_01(StartNode);
                    break;
                case "s2001_02":
                    r = s2001_02(StartNode);
                    break;
                case "s2001_03":
                    r = s2001_03(StartNode);
                    break;
                case "s2001_04":
                    r = s2001_04(StartNode);
                    break;
                case "s2001_05":
                    r = s2001_05(StartNode);
                    break;
                case "s2001_06":
                    r = s2001_06(StartNode);
                    break;
                case "s2001_07":
                    r = s2001_07(StartNode);
                    break;
                case "s2001_08":
                    r = s2001_08(StartNode);
                    break;
                case "s2001_09":
                    r = s2001_09(StartNode);
                    break;
            }
            return r;
        }

        /// <summary>
        /// 1. 檢查excel工作表 2-0-OK欄位是否存在，如不存在不給分
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_01(TORSALIONode StartNode)
        {
            // Passes by returning an empty list. It checks only that the sheet node exists and
            // that it holds a row with r="1", without reading any cell. Either failure adds a
            // single entry worth -100, so a missing sheet and a missing header row score the same.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Asks SearchNodeByAttrVal for a "row" node whose "r" attribute equals "1". Every
                // later check treats that same row as the header row, so this test is the
                // precondition for all of them.
                TORSALIONode ChildNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (ChildNode == null)
                {
                    r.Add(new ResultInfo("找不到任何欄位", -100));
                }
            }
            else
            {
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -100));
            }
            return r;
        }

        /// <summary>
        /// 2. 找附件一起產生的列之標題列
        /// 員工姓名、部門、職稱、月薪、年假天數、未休天數、未休假獎金、加班時數、加班費、年薪資、業績總額
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_02(TORSALIONode StartNode)
        {
            // Reports one entry for each expected header keyword that no header cell was found to
            // hold. Each entry is worth -20 per character of the keyword. Every location string is
            // "2-0-OK=A1=K1", whatever columns the headers actually occupy.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Same row-1 lookup as s2001_01. When it fails, the whole deduction for this check
                // is taken at once in the else branch further down.
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");

                    // Drops header cells that have no v child, which are treated as holding no
                    // value. RemoveAt shifts the later items left by one, so i is stepped back to
                    // look at the same index again. Example: for [A1 with v, B1 without, C1 with
                    // v], B1 is removed at i=1 and i drops to 0. The loop then increments i to 1,
                    // so C1 is checked next instead of being skipped.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }


                    // The eleven expected header keywords. The loop below removes a keyword once a
                    // header cell matches it, and whatever is left is reported. Their lengths add
                    // up to 39 characters. That is the 39 in the two failure messages, and the
                    // -780 there equals 39 × -20.
                    List<string> MustToFindList = new List<string>() { "部門名稱", "員工姓名", "職稱", "月薪", "年假天數", "未休天數", "未休假獎金", "加班時數", "加班費", "年薪資", "業績總額" };
                    // Walks the filtered header cells in row order. It stops as soon as the
                    // keyword list is empty, so no more SearchFieldContent calls are made once
                    // everything has been matched.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (MustToFindList.Count == 0)
                        {
                            break;
                        }

                        // Reads the cell's r attribute, its reference such as "C1". A cell without
                        // one is skipped and cannot satisfy any keyword.
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            for (int j = 0; j < MustToFindList.Count(); j++)
                            {
                                // SearchFieldContent receives the whole sheet, the cell reference
                                // and one keyword. A non-null result is taken as that cell holding
                                // the keyword, and the keyword is dropped from MustToFindList so
                                // later cells no longer look for it.
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, FindBast64Attr.value, MustToFindList[j]) != null)
                                {
                                    MustToFindList.RemoveAt(j);
                                }
                            }
                        }
                    }
                    // Each keyword still in the list costs 20 per character. "職稱" has 2 characters
                    // and gives -40; "未休假獎金" has 5 and gives -100. If every keyword is missing,
                    // the entries sum to -780.
                    for (int i = 0; i < MustToFindList.Count; i++)
                    {
                        r.Add(new ResultInfo("找不到【" + MustToFindList[i] + "】欄位", -20 * MustToFindList[i].Length, "2-0-OK=A1=K1"));
                    }
                }
                else
                {
                    // With no header row, one entry takes the full -780 at once, the same as all
                    // eleven keywords missing, and points at the range A1 to E1.
                    r.Add(new ResultInfo("找不到附件一任何欄位（缺少39字）", -780, "2-0-OK=A1=E1"));
                }
            }
            else
            {
                // A missing sheet also costs the full -780, but the entry carries no location
                // string.
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表（缺少39字）", -780));
            }
            return r;
        }

        /// <summary>
        /// 3. 找員工姓名與及未休天數欄位名稱
        /// 檢查所有員工姓名與及其旁未休天數欄位是否正確（若因比對未執行遺漏不應扣分）
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_03(TORSALIONode StartNode)
        {
            // Checks one value column per employee. It finds the name column and the
            // unused-leave-days column from the header row. For every name cell holding a known
            // employee, it compares the cell in the same row of the other column with a fixed
            // expected string. Each wrong value and each employee never found adds its own -50
            // entry, so the total grows with the number of problems rather than being capped.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Header row lookup. If it fails, one -50 entry is returned further down.
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    // Same v-child filtering as s2001_02. Only header cells that hold a value take
                    // part in the column search, and the index step-back keeps the shifted item
                    // from being skipped.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }


                    // keyName and KeyNoVacation will hold the header texts of the two wanted
                    // columns. Title maps a header cell reference to its text, so the reference,
                    // and from it the column letter, can be looked up from the text after the
                    // scan.
                    string keyName, KeyNoVacation;
                    Dictionary<string, string> Title = new Dictionary<string, string>();

                    keyName = "";
                    KeyNoVacation = "";
                    // FindCount counts accepted headers and ends the scan at two. Only the first
                    // two qualifying headers in row order are considered, so a later header that
                    // would also qualify is never read.
                    int FindCount = 0;
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (FindCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            // A header qualifies if it contains "姓名", or if it contains both "未休"
                            // and "天數". The second test separates the leave-days column from the
                            // leave-bonus column, whose header "未休假獎金" has "未休" but not "天數".
                            if (FindValue.Contains("姓名") || (FindValue.Contains("未休") && FindValue.Contains("天數")))
                            {
                                if (FindValue.Contains("姓名"))
                                    keyName = FindValue;
                                if (FindValue.Contains("未休"))
                                    KeyNoVacation = FindValue;
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                                FindCount++;
                            }
                        }
                    }

                    // Looks up the stored reference whose text equals the chosen header. When no
                    // header of that kind was accepted, no pair matches and FirstOrDefault returns
                    // the default pair, whose Key is null. The checks below catch that.
                    string NumRStart = Title.FirstOrDefault(x => x.Value == keyName).Key;
                    string VacationRStart = Title.FirstOrDefault(x => x.Value == KeyNoVacation).Key;

                    // Both column references must be known before any data is compared. Otherwise
                    // a single -50 entry is returned instead of per-employee results.
                    if (NumRStart != null && VacationRStart != null && NumRStart != "" && VacationRStart != "")
                    {
                        // Only the first character of each reference is kept as the column letter,
                        // e.g. "B1" → "B" and "H1" → "H". This assumes columns A to Z: a
                        // two-letter reference such as "AB1" would be cut to "A".
                        NumRStart = NumRStart.Substring(0, 1);
                        VacationRStart = VacationRStart.Substring(0, 1);
                        // Expected unused-leave days keyed by employee name, stored as strings and
                        // compared as exact text. The sheet must therefore show "7", not "7.0". A
                        // name is removed when it is found, and what is left at the end is
                        // reported as missing.
                        Dictionary<string, string> NumR = new Dictionary<string, string>();
                        NumR.Add("陳舜庭", "7");
                        NumR.Add("張財全", "7");
                        NumR.Add("楊習仁", "7");
                        NumR.Add("劉伯村", "7");
                        NumR.Add("陳建岳", "7");
                        NumR.Add("王禾", "14");
                        NumR.Add("鄭黛明", "10");
                        NumR.Add("黃憲政", "6");
                        NumR.Add("謝彗萍", "6");
                        NumR.Add("林俊成", "4");
                        NumR.Add("吳淑芬", "3");
                        NumR.Add("鄭元杰", "14");
                        NumR.Add("簡清皛", "1");
                        NumR.Add("魏阿輝", "7");
                        NumR.Add("謝忠証", "7");
                        NumR.Add("程光民", "7");
                        NumR.Add("施美芳", "0");
                        NumR.Add("劉大慶", "14");
                        NumR.Add("王芳香", "1");
                        NumR.Add("陳淑慧", "1");
                        NumR.Add("許進發", "13");
                        NumR.Add("張藍方", "14");
                        NumR.Add("黃志文", "14");
                        NumR.Add("林森和", "7");
                        NumR.Add("王德惠", "0");
                        NumR.Add("徐煥坤", "7");
                        NumR.Add("江正維", "14");
                        NumR.Add("李垂文", "0");
                        NumR.Add("莊清媚", "0");
                        NumR.Add("盧大為", "9");
                        NumR.Add("張景松", "0");
                        NumR.Add("易君揚", "9");
                        NumR.Add("王演銓", "4");
                        NumR.Add("鄭秀家", "5");
                        NumR.Add("方鎮深", "14");
                        NumR.Add("鍾智慧", "3");
                        NumR.Add("楊銘哲", "14");
                        NumR.Add("林國和", "9");
                        NumR.Add("黃振清", "8");
                        NumR.Add("黃大倫", "0");
                        NumR.Add("許鴻章", "0");
                        NumR.Add("黃秋好", "0");
                        NumR.Add("張琪", "1");
                        NumR.Add("陳弘昌", "0");
                        NumR.Add("李德竹", "7");
                        NumR.Add("沈榮治", "13");
                        NumR.Add("王繡瑩", "2");
                        NumR.Add("胡富傑", "0");
                        NumR.Add("唐德義", "7");
                        NumR.Add("林俐君", "7");
                        NumR.Add("鍾海萍", "1");
                        NumR.Add("林鳳春", "5");
                        NumR.Add("王玉治", "14");
                        NumR.Add("吳美成", "2");
                        NumR.Add("陳曉蘭", "7");
                        NumR.Add("葉秀珠", "4");
                        NumR.Add("陳雅賢", "14");
                        NumR.Add("莊國雄", "5");
                        NumR.Add("吳國信", "7");
                        NumR.Add("陳詔芳", "4");
                        NumR.Add("向大鵬", "6");
                        NumR.Add("張世興", "6");
                        NumR.Add("朱金倉", "9");
                        NumR.Add("張志輝", "7");
                        NumR.Add("林玉堂", "4");
                        NumR.Add("謝穎青", "1");
                        NumR.Add("毛渝南", "4");
                        NumR.Add("林鵬翔", "3");
                        NumR.Add("郭曜明", "3");
                        NumR.Add("李進祿", "5");
                        NumR.Add("陳惠娟", "14");

                        NumR.Add("方重圍", "5");
                        NumR.Add("林朝財", "4");
                        NumR.Add("陳美玉", "2");
                        NumR.Add("顧舜生", "1");
                        NumR.Add("鄭力中", "1");
                        NumR.Add("范揚耀", "7");
                        NumR.Add("祝閔豪", "13");
                        NumR.Add("高鴻烈", "0");
                        NumR.Add("邱資堡", "0");
                        NumR.Add("溫智傑", "6");
                        NumR.Add("洪惠芬", "10");
                        NumR.Add("季正杰", "5");
                        NumR.Add("林靜秋", "12");
                        NumR.Add("洪毓祥", "14");
                        NumR.Add("何信穎", "7");
                        NumR.Add("張治", "14");
                        NumR.Add("吳寶珠", "14");
                        NumR.Add("劉柏村", "7");
                        NumR.Add("連邦俊", "14");
                        NumR.Add("丁組長", "7");
                        NumR.Add("陳福金", "7");
                        NumR.Add("李秋煌", "7");

                        NumR.Add("何茂宗", "11");
                        NumR.Add("林建興", "14");
                        NumR.Add("黃慧萍", "14");
                        NumR.Add("蔡豪鈞", "0");

                        // Scans every c cell in the sheet, not only the name column. A cell counts
                        // as a name cell when its reference contains the name column letter: with
                        // names in "B", cells "B2", "B3" and so on qualify. The header "B1"
                        // qualifies as well, but its text is not a key, so it is passed over.
                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NumRStart))
                            {
                                // Spaces are stripped from the cell text before the lookup, so a
                                // name typed with spaces between its characters still matches its
                                // key.
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                if (NumR.ContainsKey(NameVal))
                                {
                                    // Removing the column letter from the reference leaves the row
                                    // number, e.g. "B7" → "7". Prefixing the leave column letter
                                    // gives the cell to check, e.g. "F" + "7" → "F7".
                                    string NameRVal = FindBast64Attr.value.Replace(NumRStart, "");
                                    string NumVal = NumR[NameVal];
                                    string NumValCheck = VacationRStart + NameRVal;
                                    // Compared as raw text with only spaces removed, with no
                                    // number parsing. A mismatch adds -50 with a location naming
                                    // that one cell, e.g. "2-0-OK=F7=F7", and the expected value
                                    // in the message.
                                    if (NumVal != TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", ""))
                                        r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的未休天數錯誤，應為：" + NumVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                    // Removing the name makes a second row with the same name no
                                    // longer a key, so it is ignored. It also leaves NumR holding
                                    // only employees whose names never appeared.
                                    if (NumR.ContainsKey(NameVal))
                                        NumR.Remove(NameVal);
                                }
                            }
                        }
                        //剩餘項目錯誤
                        foreach (var data in NumR)
                        {
                            // Each employee not seen in the name column gets a separate -50 entry.
                            // The location spans both whole columns, e.g. "2-0-OK=B:B,F:F=multi"
                            // for name column B and leave column F.
                            r.Add(new ResultInfo("找不到" + data.Key + "及未休天數：" + data.Value, -50, "2-0-OK=" + NumRStart + ":" + NumRStart + "," + VacationRStart + ":" + VacationRStart + "=multi"));
                        }
                    }
                    else
                    {
                        // Missing either header ends the check with one -50 entry, and no employee
                        // is compared.
                        r.Add(new ResultInfo("找不到員工姓名或未休天數欄位", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                // A missing sheet here yields one -50 entry, unlike the -780 of s2001_02.
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }

        /// <summary>
        /// 4. 找員工姓名與及未休假獎金欄位名稱
        /// 檢查所有員工姓名與及其旁未休假獎金欄位是否正確（若因比對未執行遺漏不應扣分）
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_04(TORSALIONode StartNode)
        {
            // Same flow as s2001_03, but for the unused-leave bonus column. The sheet value is
            // also normalised as a number before comparing, so "7983.0" passes where an exact text
            // match would fail.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    // Header cells without a v child are dropped first, with the same index
                    // step-back after each removal.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }


                    string keyName, KeyNoVacation;
                    Dictionary<string, string> Title = new Dictionary<string, string>();

                    keyName = "";
                    KeyNoVacation = "";
                    // The scan stops after two accepted headers. The name header and the bonus
                    // header must be the first two qualifying cells in the header row, or one of
                    // them will be missed.
                    int FindCount = 0;
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (FindCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            // The second column must contain both "未休" and "獎金". This rejects the
                            // leave-days header "未休天數", so only the bonus header becomes
                            // KeyNoVacation when the two sit side by side.
                            if (FindValue.Contains("姓名") || (FindValue.Contains("未休") && FindValue.Contains("獎金")))
                            {
                                if (FindValue.Contains("姓名"))
                                    keyName = FindValue;
                                if (FindValue.Contains("未休"))
                                    KeyNoVacation = FindValue;
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                                FindCount++;
                            }
                        }
                    }

                    // Turns the chosen header texts back into references. A text with no matching
                    // pair yields a null Key, which leads to the single -50 "column not found"
                    // entry below.
                    string NumRStart = Title.FirstOrDefault(x => x.Value == keyName).Key;
                    string VacationRStart = Title.FirstOrDefault(x => x.Value == KeyNoVacation).Key;

                    if (NumRStart != null && VacationRStart != null && NumRStart != "" && VacationRStart != "")
                    {
                        // Column letters are the first character of each header reference, e.g.
                        // "C1" → "C" and "G1" → "G".
                        NumRStart = NumRStart.Substring(0, 1);
                        VacationRStart = VacationRStart.Substring(0, 1);
                        // Expected bonus amounts per employee as whole-number strings. They are
                        // compared with the sheet value after rounding, so they must never be
                        // written with decimals or they could not match.
                        Dictionary<string, string> NumR = new Dictionary<string, string>();
                        NumR.Add("張財全", "7983");
                        NumR.Add("陳建岳", "5923");
                        NumR.Add("陳舜庭", "13133");
                        NumR.Add("楊習仁", "7442");
                        NumR.Add("劉伯村", "7081");
                        NumR.Add("王禾", "30385");
                        NumR.Add("吳淑芬", "3476");
                        NumR.Add("林俊成", "4782");
                        NumR.Add("程光民", "6592");
                        NumR.Add("黃憲政", "7615");
                        NumR.Add("鄭元杰", "15965");
                        NumR.Add("鄭黛明", "13059");
                        NumR.Add("謝忠証", "7468");
                        NumR.Add("謝彗萍", "7615");
                        NumR.Add("簡清皛", "1140");
                        NumR.Add("魏阿輝", "7725");
                        NumR.Add("王芳香", "1030");
                        NumR.Add("施美芳", "0");
                        NumR.Add("許進發", "10043");
                        NumR.Add("陳淑慧", "846");
                        NumR.Add("劉大慶", "15450");
                        NumR.Add("王德惠", "0");
                        NumR.Add("林森和", "9785");
                        NumR.Add("徐煥坤", "9270");
                        NumR.Add("張藍方", "34711");
                        NumR.Add("黃志文", "34093");
                        NumR.Add("江正維", "31415");
                        NumR.Add("李垂文", "0");
                        NumR.Add("張景松", "0");
                        NumR.Add("莊清媚", "0");
                        NumR.Add("盧大為", "10925");
                        NumR.Add("方鎮深", "16480");
                        NumR.Add("王演銓", "5621");
                        NumR.Add("易君揚", "24897");
                        NumR.Add("楊銘哲", "14008");
                        NumR.Add("鄭秀家", "6713");
                        NumR.Add("鍾智慧", "3256");
                        NumR.Add("林國和", "20526");
                        NumR.Add("張琪", "828");
                        NumR.Add("許鴻章", "0");
                        NumR.Add("陳弘昌", "0");
                        NumR.Add("黃大倫", "0");
                        NumR.Add("黃秋好", "0");
                        NumR.Add("黃振清", "10153");
                        NumR.Add("王繡瑩", "2943");
                        NumR.Add("李德竹", "16738");
                        NumR.Add("沈榮治", "19702");
                        NumR.Add("林俐君", "7004");
                        NumR.Add("胡富傑", "0");
                        NumR.Add("唐德義", "8111");
                        NumR.Add("鍾海萍", "920");
                        NumR.Add("王玉治", "17922");
                        NumR.Add("吳美成", "2560");
                        NumR.Add("林鳳春", "10852");
                        NumR.Add("陳曉蘭", "7596");
                        NumR.Add("葉秀珠", "3649");
                        NumR.Add("向大鵬", "5165");
                        NumR.Add("吳國信", "9528");
                        NumR.Add("莊國雄", "7210");
                        NumR.Add("陳詔芳", "4091");
                        NumR.Add("陳雅賢", "27913");
                        NumR.Add("朱金倉", "12879");
                        NumR.Add("林玉堂", "3752");
                        NumR.Add("張世興", "15450");
                        NumR.Add("張志輝", "8111");
                        NumR.Add("謝穎青", "901");
                        NumR.Add("毛渝南", "11183");
                        NumR.Add("李進祿", "4598");
                        NumR.Add("林鵬翔", "3973");
                        NumR.Add("郭曜明", "2869");
                        NumR.Add("陳惠娟", "11845");
                        NumR.Add("方重圍", "34027");
                        NumR.Add("林朝財", "10594");
                        NumR.Add("范揚耀", "8111");
                        NumR.Add("祝閔豪", "15064");
                        NumR.Add("高鴻烈", "0");
                        NumR.Add("陳美玉", "2538");
                        NumR.Add("鄭力中", "1196");
                        NumR.Add("顧舜生", "1225");
                        NumR.Add("邱資堡", "0");
                        NumR.Add("洪惠芬", "4046");
                        NumR.Add("溫智傑", "4635");
                        NumR.Add("丁組長", "7339");
                        NumR.Add("何信穎", "9759");
                        NumR.Add("吳寶珠", "16738");
                        NumR.Add("李秋煌", "6592");
                        NumR.Add("季正杰", "11220");
                        NumR.Add("林靜秋", "26265");
                        NumR.Add("洪毓祥", "20600");
                        NumR.Add("張治", "19467");
                        NumR.Add("連邦俊", "14884");
                        NumR.Add("陳福金", "7210");
                        NumR.Add("劉柏村", "7983");
                        NumR.Add("何茂宗", "62315");
                        NumR.Add("林建興", "71070");
                        NumR.Add("黃慧萍", "42230");
                        NumR.Add("蔡豪鈞", "0");

                        // Every cell whose reference contains the name column letter is read as a
                        // possible name. Only texts that are still keys of NumR go on to the
                        // comparison.
                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NumRStart))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                if (NumR.ContainsKey(NameVal))
                                {
                                    // The row number from the name cell plus the bonus column
                                    // letter gives the cell to check, e.g. name cell "B12" with
                                    // bonus column "G" → "G12".
                                    string NameRVal = FindBast64Attr.value.Replace(NumRStart, "");
                                    string NumVal = NumR[NameVal];
                                    string NumValCheck = VacationRStart + NameRVal;

                                    //因輸入錯誤，改為數字比對代先去除小數點
                                    string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                    double numT;
                                    // When the text parses as a double, it is rewritten with the
                                    // "0" format, which rounds to a whole number: "7983.4" becomes
                                    // "7983". Text that does not parse is kept unchanged and is
                                    // then compared as it stands.
                                    if (double.TryParse(STValueT, out numT))
                                        STValueT = Convert.ToDouble(STValueT).ToString("0");
                                    if (NumVal != STValueT)
                                        r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的未休假獎金錯誤，應為：" + NumVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                    // Removing the matched name stops a repeated row from being
                                    // checked twice. It also leaves NumR holding only employees
                                    // never found.
                                    if (NumR.ContainsKey(NameVal))
                                        NumR.Remove(NameVal);
                                }
                            }
                        }
                        //剩餘項目錯誤
                        foreach (var data in NumR)
                        {
                            // Each leftover employee becomes its own -50 entry, stating the
                            // expected bonus and pointing at both whole columns.
                            r.Add(new ResultInfo("找不到" + data.Key + "及未休假獎金：" + data.Value, -50, "2-0-OK=" + NumRStart + ":" + NumRStart + "," + VacationRStart + ":" + VacationRStart + "=multi"));
                        }
                    }
                    else
                    {
                        r.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }

        /// <summary>
        /// 5. 找員工姓名與及加班費欄位名稱
        /// 檢查所有員工姓名與及其旁加班費欄位是否正確（若因比對未執行遺漏不應扣分）
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_05(TORSALIONode StartNode)
        {
            // Same flow for the overtime-pay column, with the numeric rounding of s2001_04 applied
            // to the sheet value before comparing.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }

                    string keyName, KeyNoVacation;
                    Dictionary<string, string> Title = new Dictionary<string, string>();

                    keyName = "";
                    KeyNoVacation = "";
                    int FindCount = 0;
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (FindCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            // The second header must contain "加班費". The overtime-hours header
                            // "加班時數" does not, so the two overtime columns are kept apart. Because
                            // the scan stops after two accepted headers, an earlier header
                            // containing either keyword would take one of the two slots.
                            if (FindValue.Contains("姓名") || FindValue.Contains("加班費"))
                            {
                                if (FindValue.Contains("姓名"))
                                    keyName = FindValue;
                                if (FindValue.Contains("加班費"))
                                    KeyNoVacation = FindValue;
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                                FindCount++;
                            }
                        }
                    }

                    // Still full references at this point, e.g. "B1" and "J1". They are cut down
                    // to column letters only inside the if below.
                    string NumRStart = Title.FirstOrDefault(x => x.Value == keyName).Key;
                    string VacationRStart = Title.FirstOrDefault(x => x.Value == KeyNoVacation).Key;

                    if (NumRStart != null && VacationRStart != null && NumRStart != "" && VacationRStart != "")
                    {
                        NumRStart = NumRStart.Substring(0, 1);
                        VacationRStart = VacationRStart.Substring(0, 1);
                        // Expected overtime pay per employee. Many entries are "0", and a sheet
                        // value such as "0.00" still passes because it parses and rounds to "0".
                        Dictionary<string, string> NumR = new Dictionary<string, string>();
                        NumR.Add("張財全", "1069");
                        NumR.Add("陳建岳", "635");
                        NumR.Add("陳舜庭", "0");
                        NumR.Add("楊習仁", "0");
                        NumR.Add("劉伯村", "759");
                        NumR.Add("王禾", "2035");
                        NumR.Add("吳淑芬", "0");
                        NumR.Add("林俊成", "448");
                        NumR.Add("程光民", "0");
                        NumR.Add("黃憲政", "476");
                        NumR.Add("鄭元杰", "0");
                        NumR.Add("鄭黛明", "0");
                        NumR.Add("謝忠証", "0");
                        NumR.Add("謝彗萍", "476");
                        NumR.Add("簡清皛", "641");
                        NumR.Add("魏阿輝", "0");
                        NumR.Add("王芳香", "386");
                        NumR.Add("施美芳", "1446");
                        NumR.Add("許進發", "0");
                        NumR.Add("陳淑慧", "635");
                        NumR.Add("劉大慶", "414");
                        NumR.Add("王德惠", "1021");
                        NumR.Add("林森和", "524");
                        NumR.Add("徐煥坤", "2731");
                        NumR.Add("張藍方", "4649");
                        NumR.Add("黃志文", "4109");
                        NumR.Add("江正維", "3366");
                        NumR.Add("李垂文", "2142");
                        NumR.Add("張景松", "3042");
                        NumR.Add("莊清媚", "1593");
                        NumR.Add("盧大為", "2959");
                        NumR.Add("方鎮深", "1104");
                        NumR.Add("王演銓", "790");
                        NumR.Add("易君揚", "2075");
                        NumR.Add("楊銘哲", "938");
                        NumR.Add("鄭秀家", "0");
                        NumR.Add("鍾智慧", "1221");
                        NumR.Add("林國和", "2993");
                        NumR.Add("張琪", "466");
                        NumR.Add("許鴻章", "1055");
                        NumR.Add("陳弘昌", "607");
                        NumR.Add("黃大倫", "559");
                        NumR.Add("黃秋好", "0");
                        NumR.Add("黃振清", "1190");
                        NumR.Add("王繡瑩", "1379");
                        NumR.Add("李德竹", "1793");
                        NumR.Add("沈榮治", "853");
                        NumR.Add("林俐君", "750");
                        NumR.Add("胡富傑", "714");
                        NumR.Add("唐德義", "1521");
                        NumR.Add("鍾海萍", "690");
                        NumR.Add("王玉治", "0");
                        NumR.Add("吳美成", "480");
                        NumR.Add("林鳳春", "1221");
                        NumR.Add("陳曉蘭", "814");
                        NumR.Add("葉秀珠", "342");
                        NumR.Add("向大鵬", "0");
                        NumR.Add("吳國信", "1276");
                        NumR.Add("莊國雄", "1082");
                        NumR.Add("陳詔芳", "1150");
                        NumR.Add("陳雅賢", "1495");
                        NumR.Add("朱金倉", "0");
                        NumR.Add("林玉堂", "352");
                        NumR.Add("張世興", "0");
                        NumR.Add("張志輝", "1304");
                        NumR.Add("謝穎青", "0");
                        NumR.Add("毛渝南", "2097");
                        NumR.Add("李進祿", "690");
                        NumR.Add("林鵬翔", "1738");
                        NumR.Add("郭曜明", "359");
                        NumR.Add("陳惠娟", "793");

                        NumR.Add("方重圍", "0");
                        NumR.Add("林朝財", "0");
                        NumR.Add("范揚耀", "0");
                        NumR.Add("祝閔豪", "869");
                        NumR.Add("高鴻烈", "0");
                        NumR.Add("陳美玉", "0");
                        NumR.Add("鄭力中", "1121");
                        NumR.Add("顧舜生", "0");
                        NumR.Add("邱資堡", "775");
                        NumR.Add("洪惠芬", "0");
                        NumR.Add("溫智傑", "579");
                        NumR.Add("丁組長", "197");
                        NumR.Add("何信穎", "1046");
                        NumR.Add("吳寶珠", "897");
                        NumR.Add("李秋煌", "353");
                        NumR.Add("季正杰", "0");
                        NumR.Add("林靜秋", "0");
                        NumR.Add("洪毓祥", "1104");
                        NumR.Add("張治", "2086");
                        NumR.Add("連邦俊", "0");
                        NumR.Add("陳福金", "579");
                        NumR.Add("劉柏村", "641");
                        NumR.Add("何茂宗", "0");
                        NumR.Add("林建興", "3807");
                        NumR.Add("黃慧萍", "6221");
                        NumR.Add("蔡豪鈞", "0");

                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            // Uses Contains rather than a prefix test, so any reference holding
                            // the name column letter counts as a name cell.
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NumRStart))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                if (NumR.ContainsKey(NameVal))
                                {
                                    string NameRVal = FindBast64Attr.value.Replace(NumRStart, "");
                                    string NumVal = NumR[NameVal];
                                    // The overtime-pay cell shares the name cell's row, e.g. name
                                    // cell "B20" and pay column "I" give "I20".
                                    string NumValCheck = VacationRStart + NameRVal;

                                    //因輸入錯誤，改為數字比對代先去除小數點
                                    string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                    double numT;
                                    // Rounding with the "0" format lets a value with a fraction
                                    // meet the whole-number entries, e.g. "1068.6" → "1069".
                                    // Unparseable text is compared unchanged.
                                    if (double.TryParse(STValueT, out numT))
                                        STValueT = Convert.ToDouble(STValueT).ToString("0");
                                    if (NumVal != STValueT)
                                        r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的加班費錯誤，應為：" + NumVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                    if (NumR.ContainsKey(NameVal))
                                        NumR.Remove(NameVal);
                                }
                            }
                        }
                        //剩餘項目錯誤
                        foreach (var data in NumR)
                        {
                            // Employees still in NumR were never seen in the name column. Each is
                            // reported at -50 with the expected overtime pay.
                            r.Add(new ResultInfo("找不到" + data.Key + "及加班費：" + data.Value, -50, "2-0-OK=" + NumRStart + ":" + NumRStart + "," + VacationRStart + ":" + VacationRStart + "=multi"));
                        }
                    }
                    else
                    {
                        r.Add(new ResultInfo("找不到員工姓名或加班費欄位", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }

        /// <summary>
        /// 6. 找員工姓名與及年薪資欄位名稱
        /// 檢查所有員工姓名與及其旁年薪資欄位是否正確（若因比對未執行遺漏不應扣分）
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_06(TORSALIONode StartNode)
        {
            // Annual-pay check: same flow as s2001_04, with rounding, compared against yearly
            // totals.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }

                    string keyName, KeyNoVacation;
                    Dictionary<string, string> Title = new Dictionary<string, string>();

                    keyName = "";
                    KeyNoVacation = "";
                    int FindCount = 0;
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (FindCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            // Headers containing "年薪" or "年終" are accepted for the second column.
                            // A header like "年假天數" is not accepted, because it contains neither
                            // word.
                            if (FindValue.Contains("姓名") || FindValue.Contains("年薪") || FindValue.Contains("年終"))
                            {
                                if (FindValue.Contains("姓名"))
                                    keyName = FindValue;
                                // Only "年" is tested when choosing KeyNoVacation. Every accepted
                                // annual header contains it, so the annual header that passed the
                                // outer test is the one stored.
                                if (FindValue.Contains("年"))
                                    KeyNoVacation = FindValue;
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                                FindCount++;
                            }
                        }
                    }

                    string NumRStart = Title.FirstOrDefault(x => x.Value == keyName).Key;
                    string VacationRStart = Title.FirstOrDefault(x => x.Value == KeyNoVacation).Key;

                    // Both references must be present. Otherwise one -50 entry is returned and no
                    // employee is compared.
                    if (NumRStart != null && VacationRStart != null && NumRStart != "" && VacationRStart != "")
                    {
                        NumRStart = NumRStart.Substring(0, 1);
                        VacationRStart = VacationRStart.Substring(0, 1);
                        // Expected annual pay per employee, compared with the sheet value after
                        // rounding. For example, a sheet value of "526845.0" becomes "526845"
                        // before the comparison.
                        Dictionary<string, string> NumR = new Dictionary<string, string>();
                        NumR.Add("張財全", "526845");
                        NumR.Add("陳建岳", "390885");
                        NumR.Add("陳舜庭", "866745");
                        NumR.Add("楊習仁", "491156");
                        NumR.Add("劉伯村", "467363");
                        NumR.Add("王禾", "1002705");
                        NumR.Add("吳淑芬", "535343");
                        NumR.Add("林俊成", "552338");
                        NumR.Add("程光民", "435072");
                        NumR.Add("黃憲政", "586328");
                        NumR.Add("鄭元杰", "526845");
                        NumR.Add("鄭黛明", "603323");
                        NumR.Add("謝忠証", "492855");
                        NumR.Add("謝彗萍", "586328");
                        NumR.Add("簡清皛", "526845");
                        NumR.Add("魏阿輝", "509850");
                        NumR.Add("王芳香", "475860");
                        NumR.Add("施美芳", "1187951");
                        NumR.Add("許進發", "356895");
                        NumR.Add("陳淑慧", "390885");
                        NumR.Add("劉大慶", "509850");
                        NumR.Add("王德惠", "628815");
                        NumR.Add("林森和", "645810");
                        NumR.Add("徐煥坤", "611820");
                        NumR.Add("張藍方", "1145463");
                        NumR.Add("黃志文", "1125069");
                        NumR.Add("江正維", "1036695");
                        NumR.Add("李垂文", "586328");
                        NumR.Add("張景松", "535343");
                        NumR.Add("莊清媚", "560835");
                        NumR.Add("盧大為", "560835");
                        NumR.Add("方鎮深", "543840");
                        NumR.Add("王演銓", "649209");
                        NumR.Add("易君揚", "1278024");
                        NumR.Add("楊銘哲", "462264");
                        NumR.Add("鄭秀家", "620318");
                        NumR.Add("鍾智慧", "501353");
                        NumR.Add("林國和", "1053690");
                        NumR.Add("張琪", "382388");
                        NumR.Add("許鴻章", "433373");
                        NumR.Add("陳弘昌", "373890");
                        NumR.Add("黃大倫", "458865");
                        NumR.Add("黃秋好", "397683");
                        NumR.Add("黃振清", "586328");
                        NumR.Add("王繡瑩", "679800");
                        NumR.Add("李德竹", "1104675");
                        NumR.Add("沈榮治", "700194");
                        NumR.Add("林俐君", "462264");
                        NumR.Add("胡富傑", "586328");
                        NumR.Add("唐德義", "535343");
                        NumR.Add("鍾海萍", "424875");
                        NumR.Add("王玉治", "591426");
                        NumR.Add("吳美成", "591426");
                        NumR.Add("林鳳春", "1002705");
                        NumR.Add("陳曉蘭", "501353");
                        NumR.Add("葉秀珠", "421476");
                        NumR.Add("向大鵬", "397683");
                        NumR.Add("吳國信", "628815");
                        NumR.Add("莊國雄", "666204");
                        NumR.Add("陳詔芳", "472461");
                        NumR.Add("陳雅賢", "921129");
                        NumR.Add("朱金倉", "661106");
                        NumR.Add("林玉堂", "433373");
                        NumR.Add("張世興", "1189650");
                        NumR.Add("張志輝", "535343");
                        NumR.Add("謝穎青", "416378");
                        NumR.Add("毛渝南", "1291620");
                        NumR.Add("李進祿", "424875");
                        NumR.Add("林鵬翔", "611820");
                        NumR.Add("郭曜明", "441870");
                        NumR.Add("陳惠娟", "390885");

                        NumR.Add("方重圍", "3144075");
                        NumR.Add("林朝財", "1223640");
                        NumR.Add("范揚耀", "535343");
                        NumR.Add("祝閔豪", "535343");
                        NumR.Add("高鴻烈", "535343");
                        NumR.Add("陳美玉", "586328");
                        NumR.Add("鄭力中", "552338");
                        NumR.Add("顧舜生", "565934");
                        NumR.Add("邱資堡", "477560");
                        NumR.Add("洪惠芬", "186945");
                        NumR.Add("溫智傑", "356895");
                        NumR.Add("丁組長", "484358");
                        NumR.Add("何信穎", "644111");
                        NumR.Add("吳寶珠", "552338");
                        NumR.Add("李秋煌", "435072");
                        NumR.Add("季正杰", "1036695");
                        NumR.Add("林靜秋", "1011203");
                        NumR.Add("洪毓祥", "679800");
                        NumR.Add("張治", "642411");
                        NumR.Add("連邦俊", "491156");
                        NumR.Add("陳福金", "475860");
                        NumR.Add("劉柏村", "526845");
                        NumR.Add("何茂宗", "2617230");
                        NumR.Add("林建興", "2345310");
                        NumR.Add("黃慧萍", "1393590");
                        NumR.Add("蔡豪鈞", "611820");

                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NumRStart))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                if (NumR.ContainsKey(NameVal))
                                {
                                    string NameRVal = FindBast64Attr.value.Replace(NumRStart, "");
                                    string NumVal = NumR[NameVal];
                                    // The cell to check is the annual column letter plus the name
                                    // cell's row number, e.g. "L" + "5" → "L5".
                                    string NumValCheck = VacationRStart + NameRVal;
                                    //因輸入錯誤，改為數字比對代先去除小數點
                                    string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                    double numT;
                                    // Values that parse as numbers are rounded to whole numbers
                                    // before the comparison; other text is compared as is.
                                    if (double.TryParse(STValueT, out numT))
                                        STValueT = Convert.ToDouble(STValueT).ToString("0");
                                    if (NumVal != STValueT)
                                        r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的年薪資錯誤，應為：" + NumVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                    if (NumR.ContainsKey(NameVal))
                                        NumR.Remove(NameVal);
                                }
                            }
                        }
                        //剩餘項目錯誤
                        foreach (var data in NumR)
                        {
                            // Employees never found in the name column are reported one by one at
                            // -50 with their expected annual pay.
                            r.Add(new ResultInfo("找不到" + data.Key + "及年薪資：" + data.Value, -50, "2-0-OK=" + NumRStart + ":" + NumRStart + "," + VacationRStart + ":" + VacationRStart + "=multi"));
                        }
                    }
                    else
                    {
                        r.Add(new ResultInfo("找不到員工姓名或年薪資欄位", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }

        /// <summary>
        /// 7. 找員工姓名與及業績總額欄位名稱
        /// 檢查所有員工姓名與及其旁業績總額欄位是否正確（若因比對未執行遺漏不應扣分）
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_07(TORSALIONode StartNode)
        {
            // Sales-total check: same flow as s2001_03, with exact text comparison and no
            // rounding.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }

                    string keyName, KeyNoVacation;
                    Dictionary<string, string> Title = new Dictionary<string, string>();

                    keyName = "";
                    KeyNoVacation = "";
                    int FindCount = 0;
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        if (FindCount == 2)
                        {
                            break;
                        }
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            // The second header only needs to contain "業績". As in the other
                            // checks, the scan ends after two accepted headers.
                            if (FindValue.Contains("姓名") || FindValue.Contains("業績"))
                            {
                                if (FindValue.Contains("姓名"))
                                    keyName = FindValue;
                                if (FindValue.Contains("業績"))
                                    KeyNoVacation = FindValue;
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                                FindCount++;
                            }
                        }
                    }

                    string NumRStart = Title.FirstOrDefault(x => x.Value == keyName).Key;
                    string VacationRStart = Title.FirstOrDefault(x => x.Value == KeyNoVacation).Key;

                    if (NumRStart != null && VacationRStart != null && NumRStart != "" && VacationRStart != "")
                    {
                        NumRStart = NumRStart.Substring(0, 1);
                        VacationRStart = VacationRStart.Substring(0, 1);
                        // Expected sales totals per employee. Most are "0" and a smaller group
                        // hold large amounts. Because the comparison is exact text, a sheet
                        // showing "0.0" would not match "0".
                        Dictionary<string, string> NumR = new Dictionary<string, string>();
                        NumR.Add("張財全", "0");
                        NumR.Add("陳建岳", "0");
                        NumR.Add("陳舜庭", "0");
                        NumR.Add("楊習仁", "0");
                        NumR.Add("劉伯村", "0");
                        NumR.Add("王禾", "0");
                        NumR.Add("吳淑芬", "0");
                        NumR.Add("林俊成", "0");
                        NumR.Add("程光民", "0");
                        NumR.Add("黃憲政", "0");
                        NumR.Add("鄭元杰", "0");
                        NumR.Add("鄭黛明", "0");
                        NumR.Add("謝忠証", "0");
                        NumR.Add("謝彗萍", "0");
                        NumR.Add("簡清皛", "0");
                        NumR.Add("魏阿輝", "0");
                        NumR.Add("王芳香", "0");
                        NumR.Add("施美芳", "0");
                        NumR.Add("許進發", "0");
                        NumR.Add("陳淑慧", "0");
                        NumR.Add("劉大慶", "0");
                        NumR.Add("王德惠", "0");
                        NumR.Add("林森和", "0");
                        NumR.Add("徐煥坤", "0");
                        NumR.Add("張藍方", "0");
                        NumR.Add("黃志文", "0");
                        NumR.Add("江正維", "0");
                        NumR.Add("李垂文", "0");
                        NumR.Add("張景松", "0");
                        NumR.Add("莊清媚", "0");
                        NumR.Add("盧大為", "0");
                        NumR.Add("方鎮深", "0");
                        NumR.Add("王演銓", "0");
                        NumR.Add("易君揚", "0");
                        NumR.Add("楊銘哲", "0");
                        NumR.Add("鄭秀家", "0");
                        NumR.Add("鍾智慧", "0");
                        NumR.Add("林國和", "0");
                        NumR.Add("張琪", "0");
                        NumR.Add("許鴻章", "0");
                        NumR.Add("陳弘昌", "0");
                        NumR.Add("黃大倫", "0");
                        NumR.Add("黃秋好", "0");
                        NumR.Add("黃振清", "0");
                        NumR.Add("王繡瑩", "0");
                        NumR.Add("李德竹", "0");
                        NumR.Add("沈榮治", "0");
                        NumR.Add("林俐君", "0");
                        NumR.Add("胡富傑", "0");
                        NumR.Add("唐德義", "0");
                        NumR.Add("鍾海萍", "0");

                        NumR.Add("王玉治", "35726580");
                        NumR.Add("吳美成", "67818740");
                        NumR.Add("林鳳春", "22019700");
                        NumR.Add("陳曉蘭", "49158100");
                        NumR.Add("葉秀珠", "0");
                        NumR.Add("向大鵬", "4967460");
                        NumR.Add("吳國信", "5221520");
                        NumR.Add("莊國雄", "168615360");
                        NumR.Add("陳詔芳", "0");
                        NumR.Add("陳雅賢", "48609740");
                        NumR.Add("朱金倉", "73169360");
                        NumR.Add("林玉堂", "19007500");
                        NumR.Add("張世興", "0");
                        NumR.Add("張志輝", "31911340");
                        NumR.Add("謝穎青", "17763300");
                        NumR.Add("毛渝南", "32644040");
                        NumR.Add("李進祿", "98060610");
                        NumR.Add("林鵬翔", "27404860");
                        NumR.Add("郭曜明", "53105670");
                        NumR.Add("陳惠娟", "0");

                        NumR.Add("方重圍", "0");
                        NumR.Add("林朝財", "0");
                        NumR.Add("范揚耀", "0");
                        NumR.Add("祝閔豪", "0");
                        NumR.Add("高鴻烈", "0");
                        NumR.Add("陳美玉", "0");
                        NumR.Add("鄭力中", "0");
                        NumR.Add("顧舜生", "0");
                        NumR.Add("邱資堡", "0");
                        NumR.Add("洪惠芬", "0");
                        NumR.Add("溫智傑", "0");
                        NumR.Add("丁組長", "0");
                        NumR.Add("何信穎", "0");
                        NumR.Add("吳寶珠", "0");
                        NumR.Add("李秋煌", "0");
                        NumR.Add("季正杰", "0");
                        NumR.Add("林靜秋", "0");
                        NumR.Add("洪毓祥", "0");
                        NumR.Add("張治", "0");
                        NumR.Add("連邦俊", "0");
                        NumR.Add("陳福金", "0");
                        NumR.Add("劉柏村", "0");
                        NumR.Add("何茂宗", "0");
                        NumR.Add("林建興", "0");
                        NumR.Add("黃慧萍", "0");
                        NumR.Add("蔡豪鈞", "0");

                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NumRStart))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                if (NumR.ContainsKey(NameVal))
                                {
                                    string NameRVal = FindBast64Attr.value.Replace(NumRStart, "");
                                    string NumVal = NumR[NameVal];
                                    string NumValCheck = VacationRStart + NameRVal;

                                    // Exact text comparison after removing spaces. Unlike s2001_04
                                    // to s2001_06 there is no numeric rounding, so large amounts
                                    // must appear exactly as the expected digit string.
                                    if (NumVal != TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", ""))
                                        r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的業績總額錯誤，應為：" + NumVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                    if (NumR.ContainsKey(NameVal))
                                        NumR.Remove(NameVal);
                                }
                            }
                        }
                        //剩餘項目錯誤
                        foreach (var data in NumR)
                        {
                            // Leftover employees, never seen in the name column, each add a -50
                            // entry naming the expected sales total.
                            r.Add(new ResultInfo("找不到" + data.Key + "及業績總額：" + data.Value, -50, "2-0-OK=" + NumRStart + ":" + NumRStart + "," + VacationRStart + ":" + VacationRStart + "=multi"));
                        }
                    }
                    else
                    {
                        r.Add(new ResultInfo("找不到員工姓名或業績總額欄位", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }

        /// <summary>
        /// 8. 檢查工作表所有資料是否正確。檢查姓名、部門、職稱、月薪、年假天數、加班時數
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_08(TORSALIONode StartNode)
        {
            // Checks five fields for every known employee in one pass. It maps six headers (name,
            // department, title, monthly pay, annual leave days, overtime hours) to columns, then
            // compares the five other cells in each name cell's row. Unlike s2001_03 to s2001_07,
            // it reports names that are not in the list as extra rows, and it puts all missing
            // employees into a single entry.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }
                    // Each Key variable holds the text of the header found for its field. A
                    // variable that stays empty means that header was not seen, and the branch
                    // after the loop uses this to list the missing columns.
                    string KeyName, KeyDepart, KeyJob, KeyPayroll, KeyYearDay, KeyOvertime;
                    Dictionary<string, string> Title = new Dictionary<string, string>();
                    KeyName = "";
                    KeyDepart = "";
                    KeyJob = "";
                    KeyPayroll = "";
                    KeyYearDay = "";
                    KeyOvertime = "";

                    // No early exit here: every header cell is examined. A later header that
                    // matches the same field replaces the earlier text in its Key variable.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            //若能搜尋到則不增判。防止資料輸入重複字、姓名不同
                            bool FindAllEmpty = false;
                            // The else-if chain gives each header one field only, tried in this
                            // order: name, department, title, monthly pay, annual leave, overtime
                            // hours. A header holding both "姓名" and "部門" therefore counts only as
                            // the name column. FindAllEmpty records that some field matched, so
                            // the header is stored in Title.
                            if (FindValue.Contains("姓名"))
                            {
                                KeyName = FindValue;
                                FindAllEmpty = true;
                            }
                            else if (FindValue.Contains("部門"))
                            {
                                KeyDepart = FindValue;
                                FindAllEmpty = true;
                            }
                            else if (FindValue.Contains("職稱"))
                            {
                                KeyJob = FindValue;
                                FindAllEmpty = true;
                            }
                            else if (FindValue.Contains("月薪"))
                            {
                                KeyPayroll = FindValue;
                                FindAllEmpty = true;
                            }
                            else if (FindValue.Contains("年假"))
                            {
                                // Only "年假" is needed, so the annual-leave header matches while
                                // "未休天數" and "年薪資" do not.
                                KeyYearDay = FindValue;
                                FindAllEmpty = true;
                            }
                            else if (FindValue.Contains("加班時數"))
                            {
                                // The full phrase "加班時數" is required, which keeps the overtime-pay
                                // header "加班費" out of this field.
                                KeyOvertime = FindValue;
                                FindAllEmpty = true;
                            }
                            // Only headers assigned to a field are stored, keyed by cell
                            // reference, so each chosen header text can be mapped back to its
                            // reference.
                            if (FindAllEmpty)
                                if (!Title.ContainsKey(FindValue))
                                    Title.Add(FindBast64Attr.value, FindValue);
                        }
                    }

                    // All six headers are required. If any is missing, no employee is checked, and
                    // the else branch returns one -100 entry naming every missing header.
                    if (KeyName != "" && KeyDepart != "" && KeyJob != "" && KeyPayroll != "" && KeyYearDay != "" && KeyOvertime != "")
                    {
                        // Each column letter comes from the reference of the first stored header
                        // with that exact text, e.g. "A1" → "A". Every later cell address is built
                        // from these letters.
                        string NameRStart = Title.FirstOrDefault(x => x.Value == KeyName).Key.Substring(0, 1);
                        string DepartRStart = Title.FirstOrDefault(x => x.Value == KeyDepart).Key.Substring(0, 1);
                        string JobRStart = Title.FirstOrDefault(x => x.Value == KeyJob).Key.Substring(0, 1);
                        string PayrollRStart = Title.FirstOrDefault(x => x.Value == KeyPayroll).Key.Substring(0, 1);
                        string YearDayRStart = Title.FirstOrDefault(x => x.Value == KeyYearDay).Key.Substring(0, 1);
                        string OvertimeRStart = Title.FirstOrDefault(x => x.Value == KeyOvertime).Key.Substring(0, 1);

                        //使用到的人名清單
                        List<string> NameList = new List<string>() { "陳舜庭","張財全","楊習仁","劉伯村","陳建岳","王禾",
                            "鄭黛明","黃憲政","謝彗萍","林俊成","吳淑芬","鄭元杰","簡清皛","魏阿輝","謝忠証","程光民","施美芳",
                            "劉大慶","王芳香","陳淑慧","許進發","張藍方","黃志文","林森和","王德惠","徐煥坤","江正維","李垂文",
                            "莊清媚","盧大為","張景松","易君揚","王演銓","鄭秀家","方鎮深","鍾智慧","楊銘哲","林國和","黃振清",
                            "黃大倫","許鴻章","黃秋好","張琪","陳弘昌","李德竹","沈榮治","王繡瑩","胡富傑","唐德義","林俐君",
                            "鍾海萍","林鳳春","王玉治","吳美成","陳曉蘭","葉秀珠","陳雅賢","莊國雄","吳國信","陳詔芳","向大鵬",
                            "張世興","朱金倉","張志輝","林玉堂","謝穎青","毛渝南","林鵬翔","郭曜明","李進祿","陳惠娟","方重圍",
                            "林朝財","陳美玉","顧舜生","鄭力中","范揚耀","祝閔豪","高鴻烈","邱資堡","溫智傑","洪惠芬","季正杰",
                            "林靜秋","洪毓祥","何信穎","張治","吳寶珠","劉柏村","連邦俊","丁組長","陳福金","李秋煌","何茂宗",
                            "林建興","黃慧萍","蔡豪鈞"
                        };
                        // NameList is the set of employees expected in the sheet. Each name is
                        // removed when found, and whatever remains is reported in one entry at the
                        // end. Depart holds each employee's expected department, compared as exact
                        // text after spaces are stripped.
                        Dictionary<string, string> Depart = new Dictionary<string, string>();
                        Depart.Add("張財全", "人事部");
                        Depart.Add("陳建岳", "人事部");
                        Depart.Add("陳舜庭", "人事部");
                        Depart.Add("楊習仁", "人事部");
                        Depart.Add("劉伯村", "人事部");
                        Depart.Add("王禾", "企劃部");
                        Depart.Add("吳淑芬", "企劃部");
                        Depart.Add("林俊成", "企劃部");
                        Depart.Add("程光民", "企劃部");
                        Depart.Add("黃憲政", "企劃部");
                        Depart.Add("鄭元杰", "企劃部");
                        Depart.Add("鄭黛明", "企劃部");
                        Depart.Add("謝忠証", "企劃部");
                        Depart.Add("謝彗萍", "企劃部");
                        Depart.Add("簡清皛", "企劃部");
                        Depart.Add("魏阿輝", "企劃部");
                        Depart.Add("王芳香", "行政部");
                        Depart.Add("施美芳", "行政部");
                        Depart.Add("許進發", "行政部");
                        Depart.Add("陳淑慧", "行政部");
                        Depart.Add("劉大慶", "行政部");
                        Depart.Add("王德惠", "研發一課");
                        Depart.Add("林森和", "研發一課");
                        Depart.Add("徐煥坤", "研發一課");
                        Depart.Add("張藍方", "研發一課");
                        Depart.Add("黃志文", "研發一課");
                        Depart.Add("江正維", "研發二課");
                        Depart.Add("李垂文", "研發二課");
                        Depart.Add("張景松", "研發二課");
                        Depart.Add("莊清媚", "研發二課");
                        Depart.Add("盧大為", "研發二課");
                        Depart.Add("方鎮深", "研發三課");
                        Depart.Add("王演銓", "研發三課");
                        Depart.Add("易君揚", "研發三課");
                        Depart.Add("楊銘哲", "研發三課");
                        Depart.Add("鄭秀家", "研發三課");
                        Depart.Add("鍾智慧", "研發三課");
                        Depart.Add("林國和", "採購部");
                        Depart.Add("張琪", "採購部");
                        Depart.Add("許鴻章", "採購部");
                        Depart.Add("陳弘昌", "採購部");
                        Depart.Add("黃大倫", "採購部");
                        Depart.Add("黃秋好", "採購部");
                        Depart.Add("黃振清", "採購部");
                        Depart.Add("王繡瑩", "會計部");
                        Depart.Add("李德竹", "會計部");
                        Depart.Add("沈榮治", "會計部");
                        Depart.Add("林俐君", "會計部");
                        Depart.Add("胡富傑", "會計部");
                        Depart.Add("唐德義", "會計部");
                        Depart.Add("鍾海萍", "會計部");
                        Depart.Add("王玉治", "業務一課");
                        Depart.Add("吳美成", "業務一課");
                        Depart.Add("林鳳春", "業務一課");
                        Depart.Add("陳曉蘭", "業務一課");
                        Depart.Add("葉秀珠", "業務一課");
                        Depart.Add("向大鵬", "業務二課");
                        Depart.Add("吳國信", "業務二課");
                        Depart.Add("莊國雄", "業務二課");
                        Depart.Add("陳詔芳", "業務二課");
                        Depart.Add("陳雅賢", "業務二課");
                        Depart.Add("朱金倉", "業務三課");
                        Depart.Add("林玉堂", "業務三課");
                        Depart.Add("張世興", "業務三課");
                        Depart.Add("張志輝", "業務三課");
                        Depart.Add("謝穎青", "業務三課");
                        Depart.Add("毛渝南", "業務四課");
                        Depart.Add("林鵬翔", "業務四課");
                        Depart.Add("郭曜明", "業務四課");
                        Depart.Add("李進祿", "業務四課");
                        Depart.Add("陳惠娟", "業務四課");

                        Depart.Add("方重圍", "董事長室");

                        Depart.Add("林朝財", "資訊部");
                        Depart.Add("陳美玉", "資訊部");
                        Depart.Add("顧舜生", "資訊部");
                        Depart.Add("鄭力中", "資訊部");
                        Depart.Add("范揚耀", "資訊部");
                        Depart.Add("祝閔豪", "資訊部");
                        Depart.Add("高鴻烈", "資訊部");
                        Depart.Add("邱資堡", "圖書室");
                        Depart.Add("溫智傑", "圖書室");
                        Depart.Add("洪惠芬", "圖書室");
                        Depart.Add("季正杰", "維修部");
                        Depart.Add("林靜秋", "維修部");
                        Depart.Add("洪毓祥", "維修部");
                        Depart.Add("何信穎", "維修部");
                        Depart.Add("張治", "維修部");
                        Depart.Add("吳寶珠", "維修部");
                        Depart.Add("劉柏村", "維修部");
                        Depart.Add("連邦俊", "維修部");
                        Depart.Add("丁組長", "維修部");
                        Depart.Add("陳福金", "維修部");
                        Depart.Add("李秋煌", "維修部");
                        Depart.Add("何茂宗", "總經理室");
                        Depart.Add("林建興", "總經理室");
                        Depart.Add("黃慧萍", "總經理室");
                        Depart.Add("蔡豪鈞", "總經理室");

                        // Expected job title per employee, also compared as exact text after
                        // spaces are removed.
                        Dictionary<string, string> Job = new Dictionary<string, string>();
                        Job.Add("張財全", "人事助理");
                        Job.Add("陳建岳", "人事專員");
                        Job.Add("陳舜庭", "人事專員");
                        Job.Add("楊習仁", "人事經理");
                        Job.Add("劉伯村", "人事專員");
                        Job.Add("王禾", "企劃副理");
                        Job.Add("吳淑芬", "市場分析師");
                        Job.Add("林俊成", "企劃專員");
                        Job.Add("程光民", "企劃經理");
                        Job.Add("黃憲政", "企劃專員");
                        Job.Add("鄭元杰", "美工專員");
                        Job.Add("鄭黛明", "企劃助理");
                        Job.Add("謝忠証", "美工助理");
                        Job.Add("謝彗萍", "企劃專員");
                        Job.Add("簡清皛", "企劃專員");
                        Job.Add("魏阿輝", "美工專員");
                        Job.Add("王芳香", "行政專員");
                        Job.Add("施美芳", "行政專員");
                        Job.Add("許進發", "行政經理");
                        Job.Add("陳淑慧", "行政助理");
                        Job.Add("劉大慶", "總機");
                        Job.Add("王德惠", "研發工程師");
                        Job.Add("林森和", "助理工程師");
                        Job.Add("徐煥坤", "資深工程師");
                        Job.Add("張藍方", "研發經理");
                        Job.Add("黃志文", "研發副理");
                        Job.Add("江正維", "研發工程師");
                        Job.Add("李垂文", "研發副理");
                        Job.Add("張景松", "副工程師");
                        Job.Add("莊清媚", "研發工程師");
                        Job.Add("盧大為", "研發經理");
                        Job.Add("方鎮深", "副工程師");
                        Job.Add("王演銓", "研發經理");
                        Job.Add("易君揚", "助理工程師");
                        Job.Add("楊銘哲", "研發副理");
                        Job.Add("鄭秀家", "研發工程師");
                        Job.Add("鍾智慧", "研發工程師");
                        Job.Add("林國和", "採購專員");
                        Job.Add("張琪", "採購助理");
                        Job.Add("許鴻章", "維修經理");
                        Job.Add("陳弘昌", "採購助理");
                        Job.Add("黃大倫", "採購經理");
                        Job.Add("黃秋好", "採購專員");
                        Job.Add("黃振清", "採購副理");
                        Job.Add("王繡瑩", "會計助理");
                        Job.Add("李德竹", "會計師");
                        Job.Add("沈榮治", "會計助理");
                        Job.Add("林俐君", "會計師");
                        Job.Add("胡富傑", "會計經理");
                        Job.Add("唐德義", "資深會計師");
                        Job.Add("鍾海萍", "資深會計師");
                        Job.Add("王玉治", "業務副理");
                        Job.Add("吳美成", "資深專員");
                        Job.Add("林鳳春", "業務專員");
                        Job.Add("陳曉蘭", "業務經理");
                        Job.Add("葉秀珠", "業務助理");
                        Job.Add("向大鵬", "業務專員");
                        Job.Add("吳國信", "資深專員");
                        Job.Add("莊國雄", "業務副理");
                        Job.Add("陳詔芳", "業務助理");
                        Job.Add("陳雅賢", "業務經理");
                        Job.Add("朱金倉", "業務經理");
                        Job.Add("林玉堂", "業務專員");
                        Job.Add("張世興", "業務助理");
                        Job.Add("張志輝", "業務副理");
                        Job.Add("謝穎青", "資深專員");
                        Job.Add("毛渝南", "業務副理");
                        Job.Add("李進祿", "業務專員");
                        Job.Add("林鵬翔", "業務經理");
                        Job.Add("郭曜明", "業務專員");
                        Job.Add("陳惠娟", "業務助理");

                        Job.Add("方重圍", "顧問工程師");
                        Job.Add("林朝財", "資訊經理");
                        Job.Add("范揚耀", "程式設計師");
                        Job.Add("祝閔豪", "系統工程師");
                        Job.Add("高鴻烈", "程式設計師");
                        Job.Add("陳美玉", "網路工程師");
                        Job.Add("鄭力中", "硬體工程師");
                        Job.Add("顧舜生", "系統工程師");
                        Job.Add("邱資堡", "圖書助理");
                        Job.Add("洪惠芬", "圖書館專員");
                        Job.Add("溫智傑", "圖書助理");
                        Job.Add("丁組長", "助理工程師");
                        Job.Add("何信穎", "副工程師");
                        Job.Add("吳寶珠", "維修工程師");
                        Job.Add("李秋煌", "助理工程師");
                        Job.Add("季正杰", "資深工程師");
                        Job.Add("林靜秋", "維修副理");
                        Job.Add("洪毓祥", "維修工程師");
                        Job.Add("張治", "維修工程師");
                        Job.Add("連邦俊", "維修助理");
                        Job.Add("陳福金", "副工程師");
                        Job.Add("劉柏村", "維修經理");
                        Job.Add("何茂宗", "總經理");
                        Job.Add("林建興", "研發副總");
                        Job.Add("黃慧萍", "特別助理");
                        Job.Add("蔡豪鈞", "業務副總");

                        // Expected monthly pay as whole-number strings. The sheet value is rounded
                        // before comparing, e.g. "31930.0" → "31930".
                        Dictionary<string, string> Payroll = new Dictionary<string, string>();
                        Payroll.Add("張財全", "31930");
                        Payroll.Add("陳建岳", "23690");
                        Payroll.Add("陳舜庭", "52530");
                        Payroll.Add("楊習仁", "29767");
                        Payroll.Add("劉伯村", "28325");
                        Payroll.Add("王禾", "60770");
                        Payroll.Add("吳淑芬", "32445");
                        Payroll.Add("林俊成", "33475");
                        Payroll.Add("程光民", "26368");
                        Payroll.Add("黃憲政", "35535");
                        Payroll.Add("鄭元杰", "31930");
                        Payroll.Add("鄭黛明", "36565");
                        Payroll.Add("謝忠証", "29870");
                        Payroll.Add("謝彗萍", "35535");
                        Payroll.Add("簡清皛", "31930");
                        Payroll.Add("魏阿輝", "30900");
                        Payroll.Add("王芳香", "28840");
                        Payroll.Add("施美芳", "71997");
                        Payroll.Add("許進發", "21630");
                        Payroll.Add("陳淑慧", "23690");
                        Payroll.Add("劉大慶", "30900");
                        Payroll.Add("王德惠", "38110");
                        Payroll.Add("林森和", "39140");
                        Payroll.Add("徐煥坤", "37080");
                        Payroll.Add("張藍方", "69422");
                        Payroll.Add("黃志文", "68186");
                        Payroll.Add("江正維", "62830");
                        Payroll.Add("李垂文", "35535");
                        Payroll.Add("張景松", "32445");
                        Payroll.Add("莊清媚", "33990");
                        Payroll.Add("盧大為", "33990");
                        Payroll.Add("方鎮深", "32960");
                        Payroll.Add("王演銓", "39346");
                        Payroll.Add("易君揚", "77456");
                        Payroll.Add("楊銘哲", "28016");
                        Payroll.Add("鄭秀家", "37595");
                        Payroll.Add("鍾智慧", "30385");
                        Payroll.Add("林國和", "63860");
                        Payroll.Add("張琪", "23175");
                        Payroll.Add("許鴻章", "26265");
                        Payroll.Add("陳弘昌", "22660");
                        Payroll.Add("黃大倫", "27810");
                        Payroll.Add("黃秋好", "24102");
                        Payroll.Add("黃振清", "35535");
                        Payroll.Add("王繡瑩", "41200");
                        Payroll.Add("李德竹", "66950");
                        Payroll.Add("沈榮治", "42436");
                        Payroll.Add("林俐君", "28016");
                        Payroll.Add("胡富傑", "35535");
                        Payroll.Add("唐德義", "32445");
                        Payroll.Add("鍾海萍", "25750");
                        Payroll.Add("王玉治", "35844");
                        Payroll.Add("吳美成", "35844");
                        Payroll.Add("林鳳春", "60770");
                        Payroll.Add("陳曉蘭", "30385");
                        Payroll.Add("葉秀珠", "25544");
                        Payroll.Add("向大鵬", "24102");
                        Payroll.Add("吳國信", "38110");
                        Payroll.Add("莊國雄", "40376");
                        Payroll.Add("陳詔芳", "28634");
                        Payroll.Add("陳雅賢", "55826");
                        Payroll.Add("朱金倉", "40067");
                        Payroll.Add("林玉堂", "26265");
                        Payroll.Add("張世興", "72100");
                        Payroll.Add("張志輝", "32445");
                        Payroll.Add("謝穎青", "25235");
                        Payroll.Add("毛渝南", "78280");
                        Payroll.Add("李進祿", "25750");
                        Payroll.Add("林鵬翔", "37080");
                        Payroll.Add("郭曜明", "26780");
                        Payroll.Add("陳惠娟", "23690");

                        Payroll.Add("方重圍", "190550");
                        Payroll.Add("林朝財", "74160");
                        Payroll.Add("范揚耀", "32445");
                        Payroll.Add("祝閔豪", "32445");
                        Payroll.Add("高鴻烈", "32445");
                        Payroll.Add("陳美玉", "35535");
                        Payroll.Add("鄭力中", "33475");
                        Payroll.Add("顧舜生", "34299");
                        Payroll.Add("邱資堡", "28943");
                        Payroll.Add("洪惠芬", "11330");
                        Payroll.Add("溫智傑", "21630");
                        Payroll.Add("丁組長", "29355");
                        Payroll.Add("何信穎", "39037");
                        Payroll.Add("吳寶珠", "33475");
                        Payroll.Add("李秋煌", "26368");
                        Payroll.Add("季正杰", "62830");
                        Payroll.Add("林靜秋", "61285");
                        Payroll.Add("洪毓祥", "41200");
                        Payroll.Add("張治", "38934");
                        Payroll.Add("連邦俊", "29767");
                        Payroll.Add("陳福金", "28840");
                        Payroll.Add("劉柏村", "31930");
                        Payroll.Add("何茂宗", "158620");
                        Payroll.Add("林建興", "142140");
                        Payroll.Add("黃慧萍", "84460");
                        Payroll.Add("蔡豪鈞", "37080");

                        // Expected annual leave days. The comparison uses the same rounding as
                        // monthly pay, so "7.0" counts as "7".
                        Dictionary<string, string> YearDay = new Dictionary<string, string>();
                        YearDay.Add("張財全", "7");
                        YearDay.Add("陳建岳", "7");
                        YearDay.Add("陳舜庭", "7");
                        YearDay.Add("楊習仁", "7");
                        YearDay.Add("劉伯村", "7");
                        YearDay.Add("王禾", "14");
                        YearDay.Add("吳淑芬", "7");
                        YearDay.Add("林俊成", "7");
                        YearDay.Add("程光民", "7");
                        YearDay.Add("黃憲政", "7");
                        YearDay.Add("鄭元杰", "14");
                        YearDay.Add("鄭黛明", "14");
                        YearDay.Add("謝忠証", "7");
                        YearDay.Add("謝彗萍", "7");
                        YearDay.Add("簡清皛", "7");
                        YearDay.Add("魏阿輝", "7");
                        YearDay.Add("王芳香", "7");
                        YearDay.Add("施美芳", "7");
                        YearDay.Add("許進發", "14");
                        YearDay.Add("陳淑慧", "7");
                        YearDay.Add("劉大慶", "14");
                        YearDay.Add("王德惠", "7");
                        YearDay.Add("林森和", "7");
                        YearDay.Add("徐煥坤", "14");
                        YearDay.Add("張藍方", "14");
                        YearDay.Add("黃志文", "14");
                        YearDay.Add("江正維", "14");
                        YearDay.Add("李垂文", "7");
                        YearDay.Add("張景松", "14");
                        YearDay.Add("莊清媚", "14");
                        YearDay.Add("盧大為", "14");
                        YearDay.Add("方鎮深", "14");
                        YearDay.Add("王演銓", "14");
                        YearDay.Add("易君揚", "14");
                        YearDay.Add("楊銘哲", "14");
                        YearDay.Add("鄭秀家", "7");
                        YearDay.Add("鍾智慧", "7");
                        YearDay.Add("林國和", "14");
                        YearDay.Add("張琪", "7");
                        YearDay.Add("許鴻章", "7");
                        YearDay.Add("陳弘昌", "7");
                        YearDay.Add("黃大倫", "14");
                        YearDay.Add("黃秋好", "7");
                        YearDay.Add("黃振清", "14");
                        YearDay.Add("王繡瑩", "7");
                        YearDay.Add("李德竹", "7");
                        YearDay.Add("沈榮治", "14");
                        YearDay.Add("林俐君", "7");
                        YearDay.Add("胡富傑", "7");
                        YearDay.Add("唐德義", "14");
                        YearDay.Add("鍾海萍", "7");
                        YearDay.Add("王玉治", "14");
                        YearDay.Add("吳美成", "7");
                        YearDay.Add("林鳳春", "14");
                        YearDay.Add("陳曉蘭", "7");
                        YearDay.Add("葉秀珠", "7");
                        YearDay.Add("向大鵬", "7");
                        YearDay.Add("吳國信", "7");
                        YearDay.Add("莊國雄", "7");
                        YearDay.Add("陳詔芳", "7");
                        YearDay.Add("陳雅賢", "14");
                        YearDay.Add("朱金倉", "14");
                        YearDay.Add("林玉堂", "7");
                        YearDay.Add("張世興", "14");
                        YearDay.Add("張志輝", "7");
                        YearDay.Add("謝穎青", "7");
                        YearDay.Add("毛渝南", "7");
                        YearDay.Add("李進祿", "7");
                        YearDay.Add("林鵬翔", "7");
                        YearDay.Add("郭曜明", "7");
                        YearDay.Add("陳惠娟", "14");

                        YearDay.Add("方重圍", "7");
                        YearDay.Add("林朝財", "14");
                        YearDay.Add("范揚耀", "7");
                        YearDay.Add("祝閔豪", "14");
                        YearDay.Add("高鴻烈", "7");
                        YearDay.Add("陳美玉", "7");
                        YearDay.Add("鄭力中", "7");
                        YearDay.Add("顧舜生", "7");
                        YearDay.Add("邱資堡", "7");
                        YearDay.Add("洪惠芬", "14");
                        YearDay.Add("溫智傑", "7");
                        YearDay.Add("丁組長", "7");
                        YearDay.Add("何信穎", "7");
                        YearDay.Add("吳寶珠", "14");
                        YearDay.Add("李秋煌", "7");
                        YearDay.Add("季正杰", "7");
                        YearDay.Add("林靜秋", "14");
                        YearDay.Add("洪毓祥", "14");
                        YearDay.Add("張治", "14");
                        YearDay.Add("連邦俊", "14");
                        YearDay.Add("陳福金", "7");
                        YearDay.Add("劉柏村", "7");
                        YearDay.Add("何茂宗", "14");
                        YearDay.Add("林建興", "14");
                        YearDay.Add("黃慧萍", "14");
                        YearDay.Add("蔡豪鈞", "7");

                        // Expected overtime hours. Entries of "0" also accept sheet values such as
                        // "0.2", because formatting 0.2 with "0" gives "0".
                        Dictionary<string, string> OverTime = new Dictionary<string, string>();
                        OverTime.Add("張財全", "5");
                        OverTime.Add("陳建岳", "4");
                        OverTime.Add("陳舜庭", "0");
                        OverTime.Add("楊習仁", "0");
                        OverTime.Add("劉伯村", "4");
                        OverTime.Add("王禾", "5");
                        OverTime.Add("吳淑芬", "0");
                        OverTime.Add("林俊成", "2");
                        OverTime.Add("程光民", "0");
                        OverTime.Add("黃憲政", "2");
                        OverTime.Add("鄭元杰", "0");
                        OverTime.Add("鄭黛明", "0");
                        OverTime.Add("謝忠証", "0");
                        OverTime.Add("謝彗萍", "2");
                        OverTime.Add("簡清皛", "3");
                        OverTime.Add("魏阿輝", "0");
                        OverTime.Add("王芳香", "2");
                        OverTime.Add("施美芳", "3");
                        OverTime.Add("許進發", "0");
                        OverTime.Add("陳淑慧", "4");
                        OverTime.Add("劉大慶", "2");
                        OverTime.Add("王德惠", "4");
                        OverTime.Add("林森和", "2");
                        OverTime.Add("徐煥坤", "11");
                        OverTime.Add("張藍方", "10");
                        OverTime.Add("黃志文", "9");
                        OverTime.Add("江正維", "8");
                        OverTime.Add("李垂文", "9");
                        OverTime.Add("張景松", "14");
                        OverTime.Add("莊清媚", "7");
                        OverTime.Add("盧大為", "13");
                        OverTime.Add("方鎮深", "5");
                        OverTime.Add("王演銓", "3");
                        OverTime.Add("易君揚", "4");
                        OverTime.Add("楊銘哲", "5");
                        OverTime.Add("鄭秀家", "0");
                        OverTime.Add("鍾智慧", "6");
                        OverTime.Add("林國和", "7");
                        OverTime.Add("張琪", "3");
                        OverTime.Add("許鴻章", "6");
                        OverTime.Add("陳弘昌", "4");
                        OverTime.Add("黃大倫", "3");
                        OverTime.Add("黃秋好", "0");
                        OverTime.Add("黃振清", "5");
                        OverTime.Add("王繡瑩", "5");
                        OverTime.Add("李德竹", "4");
                        OverTime.Add("沈榮治", "3");
                        OverTime.Add("林俐君", "4");
                        OverTime.Add("胡富傑", "3");
                        OverTime.Add("唐德義", "7");
                        OverTime.Add("鍾海萍", "4");
                        OverTime.Add("王玉治", "0");
                        OverTime.Add("吳美成", "2");
                        OverTime.Add("林鳳春", "3");
                        OverTime.Add("陳曉蘭", "4");
                        OverTime.Add("葉秀珠", "2");
                        OverTime.Add("向大鵬", "0");
                        OverTime.Add("吳國信", "5");
                        OverTime.Add("莊國雄", "4");
                        OverTime.Add("陳詔芳", "6");
                        OverTime.Add("陳雅賢", "4");
                        OverTime.Add("朱金倉", "0");
                        OverTime.Add("林玉堂", "2");
                        OverTime.Add("張世興", "0");
                        OverTime.Add("張志輝", "6");
                        OverTime.Add("謝穎青", "0");
                        OverTime.Add("毛渝南", "4");
                        OverTime.Add("李進祿", "4");
                        OverTime.Add("林鵬翔", "7");
                        OverTime.Add("郭曜明", "2");
                        OverTime.Add("陳惠娟", "5");

                        OverTime.Add("方重圍", "0");
                        OverTime.Add("林朝財", "0");
                        OverTime.Add("范揚耀", "0");
                        OverTime.Add("祝閔豪", "4");
                        OverTime.Add("高鴻烈", "0");
                        OverTime.Add("陳美玉", "0");
                        OverTime.Add("鄭力中", "5");
                        OverTime.Add("顧舜生", "0");
                        OverTime.Add("邱資堡", "4");
                        OverTime.Add("洪惠芬", "0");
                        OverTime.Add("溫智傑", "4");
                        OverTime.Add("丁組長", "1");
                        OverTime.Add("何信穎", "4");
                        OverTime.Add("吳寶珠", "4");
                        OverTime.Add("李秋煌", "2");
                        OverTime.Add("季正杰", "0");
                        OverTime.Add("林靜秋", "0");
                        OverTime.Add("洪毓祥", "4");
                        OverTime.Add("張治", "8");
                        OverTime.Add("連邦俊", "0");
                        OverTime.Add("陳福金", "3");
                        OverTime.Add("劉柏村", "3");
                        OverTime.Add("何茂宗", "0");
                        OverTime.Add("林建興", "4");
                        OverTime.Add("黃慧萍", "11");
                        OverTime.Add("蔡豪鈞", "0");

                        // Every sheet cell is scanned. Those whose reference contains the name
                        // column letter are treated as name cells, the header cell included.
                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        string NameVal;
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(NameRStart))
                            {
                                NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                // RVal is the row number left after removing the name column
                                // letter, e.g. "A15" → "15". It is reused to build the cell of
                                // every field and as the row number in the extra-row message.
                                string RVal = FindBast64Attr.value.Replace(NameRStart, "");
                                // Find returns null when the name is not in NameList, or is no
                                // longer in it. A name entered twice is checked on its first row,
                                // removed from NameList, and then reported as extra on its second
                                // row.
                                if (NameList.Find(x => x == NameVal) != null)
                                {
                                    //資料檢查
                                    if (Depart.ContainsKey(NameVal))
                                    {
                                        // Department text is compared exactly. A wrong value adds
                                        // -50 pointing at that single cell, e.g. "2-0-OK=C15=C15",
                                        // with the expected department in the message.
                                        string DepartVal = Depart[NameVal];
                                        string NumValCheck = DepartRStart + RVal;
                                        string CheckVal = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                        if (DepartVal != CheckVal)
                                            r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的部門名稱錯誤，應為：" + DepartVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                        // Each field dictionary drops the name after its check.
                                        // Only NameList decides what is reported as missing at the
                                        // end.
                                        if (Depart.ContainsKey(NameVal))
                                            Depart.Remove(NameVal);
                                    }
                                    if (Job.ContainsKey(NameVal))
                                    {
                                        // The title check reuses the same local names as the
                                        // department block, but reads Job and the title column.
                                        string DepartVal = Job[NameVal];
                                        string NumValCheck = JobRStart + RVal;
                                        string CheckVal = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                        if (DepartVal != CheckVal)
                                            r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的現任職稱錯誤，應為：" + DepartVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                        if (Job.ContainsKey(NameVal))
                                            Job.Remove(NameVal);
                                    }
                                    if (Payroll.ContainsKey(NameVal))
                                    {
                                        string DepartVal = Payroll[NameVal];
                                        string NumValCheck = PayrollRStart + RVal;
                                        //因輸入錯誤，改為數字比對代先去除小數點
                                        string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                        double numT;
                                        // Monthly pay is rounded to a whole number when it parses,
                                        // so cells showing decimals still match.
                                        if (double.TryParse(STValueT, out numT))
                                            STValueT = Convert.ToDouble(STValueT).ToString("0");
                                        if (DepartVal != STValueT)
                                            r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的目前月薪資錯誤，應為：" + DepartVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                        if (Payroll.ContainsKey(NameVal))
                                            Payroll.Remove(NameVal);
                                    }
                                    if (YearDay.ContainsKey(NameVal))
                                    {
                                        string DepartVal = YearDay[NameVal];
                                        string NumValCheck = YearDayRStart + RVal;
                                        //因輸入錯誤，改為數字比對代先去除小數點
                                        string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                        double numT;
                                        // Annual leave days use the same parse-and-round step
                                        // before comparing.
                                        if (double.TryParse(STValueT, out numT))
                                            STValueT = Convert.ToDouble(STValueT).ToString("0");
                                        if (DepartVal != STValueT)
                                            r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的年假天數錯誤，應為：" + DepartVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                        if (YearDay.ContainsKey(NameVal))
                                            YearDay.Remove(NameVal);
                                    }
                                    if (OverTime.ContainsKey(NameVal))
                                    {
                                        string DepartVal = OverTime[NameVal];
                                        string NumValCheck = OvertimeRStart + RVal;
                                        //因輸入錯誤，改為數字比對代先去除小數點
                                        string STValueT = TORSALIONodeHelper.getFieldValueString(StartNode, NumValCheck).Replace(" ", "");
                                        double numT;
                                        // Overtime hours also go through parse and round. Text
                                        // that does not parse is compared unchanged against the
                                        // expected digits.
                                        if (double.TryParse(STValueT, out numT))
                                            STValueT = Convert.ToDouble(STValueT).ToString("0");
                                        if (DepartVal != STValueT)
                                            r.Add(new ResultInfo("【" + NumValCheck + "】欄位" + NameVal + "的加班時數錯誤，應為：" + DepartVal, -50, "2-0-OK=" + NumValCheck + "=" + NumValCheck));
                                        if (OverTime.ContainsKey(NameVal))
                                            OverTime.Remove(NameVal);
                                    }
                                    //移除名字
                                    NameList.Remove(NameVal);
                                }
                                else if(!NameVal.Contains("姓名"))
                                {
                                    // Any other text in the name column, apart from text
                                    // containing "姓名" such as the header, is reported as an extra
                                    // row at -50. Its location is a row-range string such as
                                    // "2-0-OK=42:42=Type.Missing".
                                    r.Add(new ResultInfo("第 " + RVal + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-0-OK=" + RVal + ":" + RVal + "=Type.Missing"));
                                }
                            }
                        }

                        //剩餘項目錯誤
                        string MissingName = "";
                        // Remaining names are joined with "、" into one message. A single -50 entry
                        // is added however many names are missing, e.g. three missing names still
                        // cost -50 in total.
                        for (int i = 0; i < NameList.Count; i++)
                            MissingName += MissingName == "" ? NameList[i] : "、" + NameList[i];
                        if (MissingName != "")
                            r.Add(new ResultInfo("找不到：" + MissingName + " 等人之資料", -50));
                    }
                    else
                    {
                        // Builds the list of missing headers in field order, joined with "、". For
                        // example, if only the title and overtime headers are absent, the message
                        // lists "現任職稱、加班時數".
                        string NameVal = "";
                        if (KeyName == "")
                            NameVal += NameVal == "" ? "員工姓名" : "、員工姓名";
                        if (KeyDepart == "")
                            NameVal += NameVal == "" ? "部門名稱" : "、部門名稱";
                        if (KeyJob == "")
                            NameVal += NameVal == "" ? "現任職稱" : "、現任職稱";
                        if (KeyPayroll == "")
                            NameVal += NameVal == "" ? "目前月薪資" : "、目前月薪資";
                        if (KeyYearDay == "")
                            NameVal += NameVal == "" ? "年假天數" : "、年假天數";
                        if (KeyOvertime == "")
                            NameVal += NameVal == "" ? "加班時數" : "、加班時數";
                        // Worth -100, twice the per-item value, since no row could be compared.
                        // The location points at row 1.
                        r.Add(new ResultInfo("資料內容有誤 找不到：" + NameVal + " 等欄位，無法進行資料比對", -100, "2-0-OK=1:1=Type.Missing"));
                    }
                }
                else
                {
                    // Without a header row, the check ends with one -100 entry.
                    r.Add(new ResultInfo("找不到任何欄位", -100));
                }
            }
            else
            {
                // A missing sheet also costs -100 in this check.
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -100));
            }
            return r;
        }

        /// <summary>
        /// 9. 依部門名稱>月薪>姓名順序排序，並列出排序後所有項目
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2001_09(TORSALIONode StartNode)
        {
            // Checks that the data rows appear in a fixed order. For each non-header cell in the
            // department column, it reads department, name and monthly pay from the same row and
            // compares them with the next entry of an expected sequence. Position decides the
            // comparison, so one inserted or missing row shifts every later comparison by one.
            List<ResultInfo> r = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode CorrectNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (CorrectNode != null)
                {
                    //有欄位數值的資料
                    List<TORSALIONode> CorrectNodeList = TORSALIONodeHelper.SearchNodesByName(CorrectNode, "c");
                    // Same v-child filtering of header cells as in the other checks.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIONode TestingChildNode = TORSALIONodeHelper.SearchNodeByName(CorrectNodeList[i], "v");
                        if (TestingChildNode == null)
                        {
                            CorrectNodeList.RemoveAt(i);
                            i = i - 1;
                        }
                    }

                    string keyDepart, keyName, keyPayroll;
                    keyDepart = "";
                    keyName = "";
                    keyPayroll = "";
                    // Unlike the other checks, these keys hold the header reference itself, not
                    // its text. A plain if for each keyword lets one header set several keys, and
                    // a later matching header overwrites an earlier one.
                    for (int i = 0; i < CorrectNodeList.Count; i++)
                    {
                        TORSALIOAttribute FindBast64Attr = CorrectNodeList[i].attributes.Find(CorrectNodeList[i].ByAttrName("r"));
                        if (FindBast64Attr != null)
                        {
                            string FindValue = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value);
                            if (FindValue.Contains("部門"))
                            {
                                keyDepart = FindBast64Attr.value;
                            }
                            if (FindValue.Contains("姓名"))
                            {
                                keyName = FindBast64Attr.value;
                            }
                            if (FindValue.Contains("月薪"))
                            {
                                keyPayroll = FindBast64Attr.value;
                            }
                        }
                    }

                    // All three columns are needed. Otherwise one -50 entry is returned.
                    if (keyDepart != "" && keyName != "" && keyPayroll != "")
                    {
                        // Reduced to column letters, e.g. "A1" → "A", "B1" → "B", "D1" → "D".
                        keyDepart = keyDepart.Substring(0, 1);
                        keyName = keyName.Substring(0, 1);
                        keyPayroll = keyPayroll.Substring(0, 1);
                        // Expected rows in order, each "department,name,monthly pay", split on
                        // commas below. Departments follow a fixed sequence, and within each one
                        // the pay figures run from highest to lowest: the first group goes 52530,
                        // 31930, 29767, 28325, 23690. The list has 97 entries.
                        List<string> NameList = new List<string>() {
                            "人事部,陳舜庭,52530","人事部,張財全,31930","人事部,楊習仁,29767","人事部,劉伯村,28325","人事部,陳建岳,23690",
                            "企劃部,王禾,60770","企劃部,鄭黛明,36565","企劃部,黃憲政,35535","企劃部,謝彗萍,35535","企劃部,林俊成,33475",
                            "企劃部,吳淑芬,32445","企劃部,鄭元杰,31930","企劃部,簡清皛,31930","企劃部,魏阿輝,30900","企劃部,謝忠証,29870",
                            "企劃部,程光民,26368",
                            "行政部,施美芳,71997","行政部,劉大慶,30900","行政部,王芳香,28840","行政部,陳淑慧,23690","行政部,許進發,21630",
                            "研發一課,張藍方,69422","研發一課,黃志文,68186","研發一課,林森和,39140","研發一課,王德惠,38110","研發一課,徐煥坤,37080",
                            "研發二課,江正維,62830","研發二課,李垂文,35535","研發二課,莊清媚,33990","研發二課,盧大為,33990","研發二課,張景松,32445",
                            "研發三課,易君揚,77456","研發三課,王演銓,39346","研發三課,鄭秀家,37595","研發三課,方鎮深,32960","研發三課,鍾智慧,30385",
                            "研發三課,楊銘哲,28016",
                            "採購部,林國和,63860","採購部,黃振清,35535","採購部,黃大倫,27810","採購部,許鴻章,26265","採購部,黃秋好,24102",
                            "採購部,張琪,23175","採購部,陳弘昌,22660",
                            "會計部,李德竹,66950","會計部,沈榮治,42436","會計部,王繡瑩,41200","會計部,胡富傑,35535","會計部,唐德義,32445",
                            "會計部,林俐君,28016","會計部,鍾海萍,25750",
                            "業務一課,林鳳春,60770","業務一課,王玉治,35844","業務一課,吳美成,35844","業務一課,陳曉蘭,30385","業務一課,葉秀珠,25544",
                            "業務二課,陳雅賢,55826","業務二課,莊國雄,40376","業務二課,吳國信,38110","業務二課,陳詔芳,28634","業務二課,向大鵬,24102",
                            "業務三課,張世興,72100","業務三課,朱金倉,40067","業務三課,張志輝,32445","業務三課,林玉堂,26265","業務三課,謝穎青,25235",
                            "業務四課,毛渝南,78280","業務四課,林鵬翔,37080","業務四課,郭曜明,26780","業務四課,李進祿,25750","業務四課,陳惠娟,23690",
                            "董事長室,方重圍,190550",
                            "資訊部,林朝財,74160","資訊部,陳美玉,35535","資訊部,顧舜生,34299","資訊部,鄭力中,33475","資訊部,范揚耀,32445",
                            "資訊部,祝閔豪,32445","資訊部,高鴻烈,32445",
                            "圖書室,邱資堡,28943","圖書室,溫智傑,21630","圖書室,洪惠芬,11330",
                            "維修部,季正杰,62830","維修部,林靜秋,61285","維修部,洪毓祥,41200","維修部,何信穎,39037","維修部,張治,38934",
                            "維修部,吳寶珠,33475","維修部,劉柏村,31930","維修部,連邦俊,29767","維修部,丁組長,29355","維修部,陳福金,28840",
                            "維修部,李秋煌,26368",
                            "總經理室,何茂宗,158620","總經理室,林建興,142140","總經理室,黃慧萍,84460","總經理室,蔡豪鈞,37080"
                        };
                        // NameCount is the index of the next expected entry and also the number of
                        // rows compared so far.
                        int NameCount = 0;
                        List<TORSALIONode> CheckList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < CheckList.Count; i++)
                        {
                            TORSALIOAttribute FindBast64Attr = CheckList[i].attributes.Find(CheckList[i].ByAttrName("r"));
                            // Department cells are those whose reference contains the department
                            // letter, except the header cell. For example, "A1" is skipped when
                            // the department column is "A".
                            if (FindBast64Attr != null && FindBast64Attr.value.Contains(keyDepart) && FindBast64Attr.value != keyDepart + "1")
                            {
                                string DepartI = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value).Replace(" ", "");
                                // The name and pay cells are found by swapping the column letter
                                // in the same reference. With name column "B" and pay column "D",
                                // "A5" gives "B5" and "D5".
                                string NameI = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value.Replace(keyDepart, keyName)).Replace(" ", "");
                                // Pay is compared as raw text without rounding, so "52530.0" would
                                // not match "52530".
                                string NumI = TORSALIONodeHelper.getFieldValueString(StartNode, FindBast64Attr.value.Replace(keyDepart, keyPayroll)).Replace(" ", "");
                                // RV is the row number. It is used only in the message and the
                                // location string.
                                string RV = FindBast64Attr.value.Replace(keyDepart, "");
                                // Cells beyond the length of the expected list are read but not
                                // compared, so extra rows at the end are not reported.
                                if (NameCount < NameList.Count)
                                {
                                    bool ErrorFind = false;
                                    // Any one of the three fields differing marks the row wrong.
                                    // Each wrong row gets one -50 entry stating the expected
                                    // entry.
                                    string[] NowVal = NameList[NameCount].Split(',');
                                    if (DepartI != NowVal[0])
                                        ErrorFind = true;
                                    if (NameI != NowVal[1])
                                        ErrorFind = true;
                                    if (NumI != NowVal[2])
                                        ErrorFind = true;
                                    if (ErrorFind)
                                        r.Add(new ResultInfo("依部門名稱>月薪>姓名順序，第" + RV + "列內容應為：" + NowVal[0] + "-" + NowVal[1] + ",月薪:" + NowVal[2], -50, "2-0-OK=" + RV + ":" + RV + "=Type.Missing"));
                                    // NameCount advances for every department cell read, matched
                                    // or not, so a row's position in the sheet decides which
                                    // expected entry it is compared with.
                                    NameCount++;
                                }
                            }
                        }
                        // Fewer department cells than expected entries gives one -50 entry stating
                        // the shortfall. For example, 90 rows against 97 entries reports 7
                        // missing.
                        if (NameCount != NameList.Count)
                            r.Add(new ResultInfo("資料筆數不正確還少" + (NameList.Count - NameCount) + "筆", -50));//剩餘項目錯誤
                    }
                    else
                    {
                        // One -50 entry when any of the three headers was not found. No rows are
                        // compared.
                        r.Add(new ResultInfo("找不到部門名稱或月薪或姓名欄位，無法進行資料比對", -50));
                    }
                }
                else
                {
                    r.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                // A missing sheet yields a single -50 entry, as in s2001_03 to s2001_07.
                r.Add(new ResultInfo("找不到【2-0-OK】之工作表", -50));
            }
            return r;
        }
    }
}
