/*
 * Grades one worksheet, passed in as a node tree, against a fixed set of attendance data for
 * classes 101 to 110. The data covers class codes in A2:A11, per-class leave totals, attendance
 * rates, attendance rankings, the seven header titles and centred alignment. Check picks one of
 * six private checks by question id. Each check takes the same start node and returns a list of
 * ResultInfo entries, one per problem, so an empty list means nothing was flagged. Most checks
 * first find the header row (row r="1") and map header text to a column letter. They then scan
 * every "c" cell whose reference contains that letter. Each result carries a message, an
 * ErrorLevel and a locator string beginning "1-2-OK=" that names the cells involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Web;
using System.Reflection;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1 {
    public class Check_S12 {
        /// <summary>
        /// The id is lowercased before matching, so "S1201_03" and "s1201_03" reach the same check.
        /// An id with no case returns the empty list created below. A null id throws at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower()) {
                case "s1201_01":
                    result = s1201_01(StartNode);
                    break;
                case "s1201_02":
                    result = s1201_02(StartNode);
                    break;
                case "s1201_03":
                    result = s1201_03(StartNode);
                    break;
                case "s1201_04":
                    result = s1201_04(StartNode);
                    break;
                case "s1201_05":
                    result = s1201_05(StartNode);
                    break;
                case "s1201_06":
                    result = s1201_06(StartNode);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Requires rows 2 to 11 of column A to hold 101 to 110 in ascending order, with spaces
        /// ignored. One Point result is added per wrong row.
        /// </summary>
        static List<ResultInfo> s1201_01(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                #region 檢核內容
                // The expected codes are consumed from the front, so aryClass[0] is always the
                // value for the current row.
                List<string> aryClass = new List<string>() { "101", "102", "103", "104", "105", "106", "107", "108", "109", "110" };
                // i runs from 2 to 11, giving ten rows for ten codes. For example, i=2 expects
                // "101" and i=5 expects "104".
                for (int i = 2; i < 12; i++) {
                    string Key = "A" + i;
                    // Spaces are stripped, so a cell reading "1 01" still matches "101".
                    string Value = TORSALIONodeHelper.getFieldValueString(StartNode, Key).Replace(" ", "");
                    // The locator "i:i" spans the whole row, for example
                    // "1-2-OK=4:4=Type.Missing".
                    if (Value != aryClass[0])
                        result.Add(new ResultInfo("【" + Key + "】欄位 " + Value + " 錯誤，按依班級代號遞增排序此列內容應為：" + aryClass[0], (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + i + ":" + i + "=Type.Missing"));
                    // The code is dropped whether or not the row matched, which keeps the list
                    // aligned with i. The Count test keeps RemoveAt from running on an empty list.
                    if (aryClass.Count() != 0)
                        aryClass.RemoveAt(0);
                }
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表", (int)ResultInfo.ErrorLevel.Point, ""));
            return result;
        }

        /// <summary>
        /// Checks each class's four leave totals against a fixed table. It first finds which
        /// columns hold the class, 事假, 病假, 公假 and 曠課 headers. It then walks the class column, and
        /// for each class code it compares the four cells on the same row with the expected
        /// numbers.
        /// </summary>
        static List<ResultInfo> s1201_02(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                #region 檢核內容
                // The header row is found as a "row" node whose "r" attribute is "1". Without it
                // nothing can be located, so the else branch reports that no fields exist.
                TORSALIONode MainRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, new string[] { "row", "r", "1" });
                if (MainRow != null) {
                    // Header cells without a "v" child have no stored value and are dropped. The
                    // i-- stops the element shifted into slot i from being skipped.
                    List<TORSALIONode> Cs = TORSALIONodeHelper.SearchNodesByName(MainRow, "c");
                    for (int i = 0; i < Cs.Count; i++) {
                        if (TORSALIONodeHelper.SearchNodeByName(Cs[i], "v") == null) {
                            Cs.RemoveAt(i);
                            i--;
                        }
                    }
                    // Each Key variable holds the header text that matched, so an empty string
                    // here means that header was not found.
                    string KeyClass = "";
                    string KeyJobVacation = "";
                    string KeyThingVacation = "";
                    string KeySickVacation = "";
                    string KeyAbsenteeism = "";
                    Dictionary<string, string> temp = new Dictionary<string, string>();
                    for (int i = 0; i < Cs.Count; i++) {
                        // The cell's "r" attribute is its reference, such as "C1". That reference
                        // is used both to read the header text and, later, to derive the column
                        // letter.
                        TORSALIOAttribute Attr = Cs[i].attributes.Find(Cs[i].ByAttrName("r"));
                        if (Attr != null) {
                            string Content = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value).Replace(" ", "");
                            bool inarray = false;
                            // 班級, 病假 and 曠課 must match exactly after removing spaces. 公假 and 事假
                            // only need to appear inside the text, so a header like "公假合計" is
                            // still accepted.
                            if (Content == "班級") {
                                KeyClass = Content;
                                inarray = true;
                            }
                            else if (Content.Contains("公假")) {
                                KeyJobVacation = Content;
                                inarray = true;
                            }
                            else if (Content.Contains("事假")) {
                                KeyThingVacation = Content;
                                inarray = true;
                            }
                            else if (Content == "病假") {
                                KeySickVacation = Content;
                                inarray = true;
                            }
                            else if (Content == "曠課") {
                                KeyAbsenteeism = Content;
                                inarray = true;
                            }
                            // Only recognised headers go into temp, which maps cell reference to
                            // header text so the column can be recovered from the text.
                            if (inarray)
                                if (!temp.ContainsKey(Content)) temp.Add(Attr.value, Content);
                        }
                    }
                    // All five headers are required. If any is missing, no data row is checked and
                    // the else branch lists the missing names instead.
                    if (KeyClass != "" && KeyJobVacation != "" && KeyThingVacation != "" && KeySickVacation != "" && KeyAbsenteeism != "") {
                        //取得英文代號
                        string valKeyClass = temp.FirstOrDefault(x => x.Value == KeyClass).Key.Substring(0, 1);
                        // The column letter is the first character of the header reference, for
                        // example "D1" gives "D". Only that character is kept, so headers are
                        // expected in single-letter columns.
                        string valKeyJobVacation = temp.FirstOrDefault(x => x.Value == KeyJobVacation).Key.Substring(0, 1);
                        string valKeyThingVacation = temp.FirstOrDefault(x => x.Value == KeyThingVacation).Key.Substring(0, 1);
                        string valKeySickVacation = temp.FirstOrDefault(x => x.Value == KeySickVacation).Key.Substring(0, 1);
                        string valKeyAbsenteeism = temp.FirstOrDefault(x => x.Value == KeyAbsenteeism).Key.Substring(0, 1);
                        // Each entry is "class,事假,病假,公假,曠課", and fields 1 to 4 line up with the
                        // switch cases below. For example, "102,18,16,32,32" expects class 102 to
                        // show 18 事假, 16 病假, 32 公假 and 32 曠課.
                        List<string> ary = new List<string>() { "101,59,59,21,37", "102,18,16,32,32", "103,73,72,32,38", "104,51,36,26,24", "105,35,44,2,25", "106,28,45,21,20", "107,22,36,22,18", "108,24,10,12,18", "109,64,52,44,13", "110,56,77,57,32" };
                        // Every cell in the sheet is scanned, not just the header row. The filter
                        // below keeps cells in the class column.
                        List<TORSALIONode> Cs1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < Cs1.Count; i++) {
                            // Once every expected class has been matched, the remaining cells are
                            // not examined.
                            if (ary.Count == 0) break;
                            TORSALIOAttribute Attr = Cs1[i].attributes.Find(Cs1[i].ByAttrName("r"));
                            // The header cell itself (letter + "1") is excluded so the 班級 title is
                            // not treated as a data row.
                            if (Attr != null && Attr.value.Contains(valKeyClass) && Attr.value != valKeyClass + "1") {
                                string Row1 = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value).Replace(" ", "");
                                // Removing the column letter leaves the row number, for example
                                // "A5" becomes "5". Appending it to another column letter then
                                // addresses the same row, such as "B5".
                                string Row2 = Attr.value.Replace(valKeyClass, "");
                                bool inarray = false;
                                for (int j = 0; j < ary.Count; j++) {
                                    string[] tempary = ary[j].Split(',');
                                    // Entries are matched by their first field, the class code, so
                                    // data rows may appear in any order.
                                    if (tempary.GetValue(0).ToString() != Row1) continue;
                                    inarray = true;
                                    // Field 0 is the class code itself. It gets no Key in the
                                    // switch, so the Key != "" test skips it.
                                    for (int c = 0; c < tempary.Count(); c++) {
                                        string ShowKey = "";
                                        string Key = "";
                                        switch (c) {
                                            case 1:
                                                ShowKey = "事假";
                                                Key = valKeyThingVacation + Row2;
                                                break;
                                            case 2:
                                                ShowKey = "病假";
                                                Key = valKeySickVacation + Row2;
                                                break;
                                            case 3:
                                                ShowKey = "公假";
                                                Key = valKeyJobVacation + Row2;
                                                break;
                                            case 4:
                                                ShowKey = "曠課";
                                                Key = valKeyAbsenteeism + Row2;
                                                break;
                                            default:
                                                break;
                                        }
                                        if (Key != "") {
                                            string Value = TORSALIONodeHelper.getFieldValueString(StartNode, Key).Replace(" ", "");
                                            // The comparison is on space-stripped text, so a
                                            // numeric cell holding 18 must read back as "18".
                                            if (Value != tempary[c])
                                                result.Add(new ResultInfo("【" + Key + "】欄位 " + Value + " 錯誤，" + Row1 + "班的" + ShowKey + "合計應為：" + tempary[c], (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + Key + "=" + Key));
                                        }
                                    }
                                    // The matched class is removed. A second row for the same
                                    // class then finds no entry and is reported as extra, and
                                    // classes never seen stay behind for the summary below.
                                    ary.RemoveAt(j);
                                    break;
                                }
                                // A class code not in the remaining table flags the whole row.
                                // This also happens for a repeated class and for any non-empty
                                // text in the column.
                                if (!inarray)
                                    result.Add(new ResultInfo("第" + Row2 + "列為多的或錯誤的內容，並無此【" + Row1 + "】班級請假相關資料", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + Row2 + ":" + Row2 + "=Type.Missing"));
                            }
                        }
                        // Leftover class codes are joined with "、". For example, if 105 and 109
                        // never appeared, the message lists "105、109".
                        string Str = "";
                        for (int i = 0; i < ary.Count; i++)
                            Str += Str == "" ? ary[i].Split(',').GetValue(0).ToString() : "、" + ary[i].Split(',').GetValue(0).ToString();
                        if (Str != "")
                            result.Add(new ResultInfo("找不到：" + Str + " 等班級之資料", (int)ResultInfo.ErrorLevel.Point, ""));
                    }
                    else {
                        // The names are listed in a fixed order, 班級, 事假, 病假, 公假, 曠課, whatever
                        // their column order in the sheet. The locator covers A1:G1.
                        string Str = "";
                        if (KeyClass == "") Str += Str == "" ? "班級" : "、班級";
                        if (KeyThingVacation == "") Str += Str == "" ? "事假" : "、事假";
                        if (KeySickVacation == "") Str += Str == "" ? "病假" : "、病假";
                        if (KeyJobVacation == "") Str += Str == "" ? "公假" : "、公假";
                        if (KeyAbsenteeism == "") Str += Str == "" ? "曠課" : "、曠課";
                        result.Add(new ResultInfo("資料內容有誤 找不到：" + Str + " 等欄位，無法進行資料比對", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=A1=G1"));
                    }
                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", (int)ResultInfo.ErrorLevel.Point, ""));
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表", (int)ResultInfo.ErrorLevel.Point, ""));
            return result;
        }

        /// <summary>
        /// Runs two independent passes over the same header row. The first checks each class's
        /// attendance rate and its number format, and the second checks each class's attendance
        /// rank. Results from both passes go into one list, and a missing header row is reported
        /// once per pass.
        /// </summary>
        static List<ResultInfo> s1201_03(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                TORSALIONode MainRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, new string[] { "row", "r", "1" });
                #region 到課率
                if (MainRow != null) {
                    List<TORSALIONode> Cs = TORSALIONodeHelper.SearchNodesByName(MainRow, "c");
                    for (int i = 0; i < Cs.Count; i++) {
                        if (TORSALIONodeHelper.SearchNodeByName(Cs[i], "v") == null) {
                            Cs.RemoveAt(i);
                            i--;
                        }
                    }
                    string KeyClass = "";
                    string KeyTo = "";
                    Dictionary<string, string> temp = new Dictionary<string, string>();
                    for (int i = 0; i < Cs.Count; i++) {
                        TORSALIOAttribute Attr = Cs[i].attributes.Find(Cs[i].ByAttrName("r"));
                        if (Attr != null) {
                            string Content = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value);
                            // Here the header text is not space-stripped, and both titles are
                            // matched with Contains. So "到課率" and "班級代號" are both accepted.
                            if (Content.Contains("班級") || Content.Contains("到課")) {
                                if (Content.Contains("班級")) KeyClass = Content;
                                if (Content.Contains("到課")) KeyTo = Content;
                                if (!temp.ContainsKey(Content)) temp.Add(Attr.value, Content);
                            }
                        }
                    }
                    // FirstOrDefault on a dictionary yields a default pair with a null Key when
                    // nothing matches. Hence the null test before Substring.
                    string valKeyClass = temp.FirstOrDefault(x => x.Value == KeyClass).Key;
                    string valKeyTo = temp.FirstOrDefault(x => x.Value == KeyTo).Key;
                    if (valKeyClass != null && valKeyTo != null && valKeyClass != "" && valKeyTo != "") {
                        valKeyClass = valKeyClass.Substring(0, 1);
                        valKeyTo = valKeyTo.Substring(0, 1);
                        Dictionary<string, string> ary = new Dictionary<string, string>();
                        // The same rates are given in two forms. ary holds the percentage text
                        // expected in a text cell, and ary1 holds the fraction to four places
                        // expected in a numeric cell. For class 101 these are "97.70%" and 0.9770.
                        ary.Add("101", "97.70%"); ary.Add("102", "98.35%"); ary.Add("103", "97.58%"); ary.Add("104", "98.51%"); ary.Add("105", "98.76%"); ary.Add("106", "98.48%"); ary.Add("107", "98.66%"); ary.Add("108", "99.05%"); ary.Add("109", "97.36%"); ary.Add("110", "96.53%");
                        Dictionary<string, string> ary1 = new Dictionary<string, string>();
                        ary1.Add("101", "0.9770"); ary1.Add("102", "0.9835"); ary1.Add("103", "0.9758"); ary1.Add("104", "0.9851"); ary1.Add("105", "0.9876"); ary1.Add("106", "0.9848"); ary1.Add("107", "0.9866"); ary1.Add("108", "0.9905"); ary1.Add("109", "0.9736"); ary1.Add("110", "0.9653");
                        List<TORSALIONode> Cs1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < Cs1.Count; i++) {
                            TORSALIOAttribute Attr = Cs1[i].attributes.Find(Cs1[i].ByAttrName("r"));
                            // The header cell passes this filter too. Its text 班級 is not a key in
                            // ary and is skipped by the Contains("班級") test in the else branch.
                            if (Attr != null && Attr.value.Contains(valKeyClass)) {
                                string Row1 = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value).Replace(" ", "");
                                if (ary.ContainsKey(Row1)) {
                                    string Row2 = Attr.value.Replace(valKeyClass, "");
                                    string val1 = ary[Row1];
                                    string val2 = ary1[Row1];

                                    string KyeTo = valKeyTo + Row2;
                                    // The rate cell on the same row is looked up directly. If it
                                    // does not exist, the rate is reported as wrong along with its
                                    // expected value.
                                    TORSALIONode srcNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", KyeTo);
                                    if (srcNode == null)
                                        result.Add(new ResultInfo(Row1 + " 的 到課率 錯誤，應為：【" + val1 + "】", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + KyeTo + "=" + KyeTo));
                                    else if (srcNode.attributes.Find(Cs1[i].ByAttrName("t")) != null && srcNode.attributes.Find(Cs1[i].ByAttrName("t")).value == "s") {
                                        string val = TORSALIONodeHelper.getFieldValueString(StartNode, KyeTo).Replace(" ", "");

                                        if (val1 != val)
                                            result.Add(new ResultInfo(Row1 + " 的 到課率 錯誤，應為：【" + val1 + "】", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + KyeTo + "=" + KyeTo));
                                    }
                                    else {
                                        // For a numeric cell, the value is rounded to four places
                                        // before comparing. For example, 0.97698 formats as
                                        // "0.9770" and passes for class 101.
                                        double val = TORSALIONodeHelper.getFieldValue(StartNode, KyeTo);

                                        if (val2 != val.ToString("0.0000"))
                                            result.Add(new ResultInfo(Row1 + " 的 到課率 錯誤，應為：【" + val1 + "】", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + KyeTo + "=" + KyeTo));
                                        // The cell also needs a percentage format with two
                                        // decimals. Either a "0.00%" format code or number format
                                        // id 10, the built-in 0.00% format in spreadsheet XML, is
                                        // accepted.
                                        if (TORSALIONodeHelper.SearchNumformat(StartNode, KyeTo, "0.00%") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, KyeTo, "10") == null)
                                            result.Add(new ResultInfo("【" + KyeTo + "】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + KyeTo + "=" + KyeTo));
                                    }
                                    // Both tables lose the class once it has been checked.
                                    // Leftovers are then reported as missing, and a repeated class
                                    // falls to the else branch as an extra row.
                                    if (ary.ContainsKey(Row1)) ary.Remove(Row1);
                                    if (ary1.ContainsKey(Row1)) ary1.Remove(Row1);
                                }
                                else if (Row1.Length > 0 && !Row1.Contains("班級"))
                                    result.Add(new ResultInfo("班級：【" + Row1 + "】列為多的或錯誤內容", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + Attr.value.Substring(1, Attr.value.Length - 1) + ":" + Attr.value.Substring(1, Attr.value.Length - 1) + "=Type.Missing"));
                            }
                        }
                        // Every class never found gets one result, with a locator spanning both
                        // the class and rate columns.
                        foreach (KeyValuePair<string, string> Obj in ary)
                            result.Add(new ResultInfo("找不到班級：【" + Obj.Key + "】及 到課率：【" + Obj.Value + "】", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + valKeyClass + ":" + valKeyClass + "," + valKeyTo + ":" + valKeyTo + "=multi"));
                    }
                    else {
                        result.Add(new ResultInfo("找不到班級或到課率欄位", (int)ResultInfo.ErrorLevel.Point, ""));
                    }
                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", (int)ResultInfo.ErrorLevel.Point, ""));
                #endregion

                #region 到課率名次
                // The rank pass repeats the header lookup with 名次 in place of 到課, reusing the same
                // MainRow.
                if (MainRow != null) {
                    List<TORSALIONode> Cs = TORSALIONodeHelper.SearchNodesByName(MainRow, "c");
                    for (int i = 0; i < Cs.Count; i++) {
                        if (TORSALIONodeHelper.SearchNodeByName(Cs[i], "v") == null) {
                            Cs.RemoveAt(i);
                            i--;
                        }
                    }
                    string KeyClass = "";
                    string KeyRank = "";
                    Dictionary<string, string> temp = new Dictionary<string, string>();
                    int num = 0;
                    for (int i = 0; i < Cs.Count; i++) {
                        // num counts headers that matched, and the scan stops after two. Only the
                        // first two headers containing 班級 or 名次 are considered.
                        if (num == 2) break;
                        TORSALIOAttribute Attr = Cs[i].attributes.Find(Cs[i].ByAttrName("r"));
                        if (Attr != null) {
                            string Content = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value);
                            if (Content.Contains("班級") || Content.Contains("名次")) {
                                if (Content.Contains("班級")) KeyClass = Content;
                                if (Content.Contains("名次")) KeyRank = Content;
                                if (!temp.ContainsKey(Content)) temp.Add(Attr.value, Content);
                                num += 1;
                            }
                        }
                    }
                    string valKeyClass = temp.FirstOrDefault(x => x.Value == KeyClass).Key;
                    string valKeyRank = temp.FirstOrDefault(x => x.Value == KeyRank).Key;
                    if (valKeyClass != null && valKeyRank != null && valKeyClass != "" && valKeyRank != "") {
                        valKeyClass = valKeyClass.Substring(0, 1);
                        valKeyRank = valKeyRank.Substring(0, 1);
                        Dictionary<string, string> ary = new Dictionary<string, string>();
                        // The ranks follow the rates above from highest to lowest. 108 has 99.05%
                        // and ranks 1, 105 has 98.76% and ranks 2, and 110 has 96.53% and ranks
                        // 10.
                        ary.Add("101", "7"); ary.Add("102", "6"); ary.Add("103", "8"); ary.Add("104", "4"); ary.Add("105", "2"); ary.Add("106", "5"); ary.Add("107", "3"); ary.Add("108", "1"); ary.Add("109", "9"); ary.Add("110", "10");
                        List<TORSALIONode> Cs1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < Cs1.Count; i++) {
                            TORSALIOAttribute Attr = Cs1[i].attributes.Find(Cs1[i].ByAttrName("r"));
                            if (Attr != null && Attr.value.Contains(valKeyClass)) {
                                string Row1 = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value).Replace(" ", "");
                                string Row2 = Attr.value.Replace(valKeyClass, "");
                                if (ary.ContainsKey(Row1)) {
                                    string val1 = ary[Row1];

                                    string KyeRank = valKeyRank + Row2;
                                    string val2 = TORSALIONodeHelper.getFieldValueString(StartNode, KyeRank).Replace(" ", "");
                                    // The rank is compared as space-stripped text, so a numeric 7
                                    // passes when it reads back as "7".
                                    if (val1 != val2)
                                        result.Add(new ResultInfo("【" + KyeRank + "】欄位" + Row1 + "的到課率名次錯誤，應為：" + val1, (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + KyeRank + "=" + KyeRank));
                                    if (ary.ContainsKey(Row1)) ary.Remove(Row1);
                                }
                                else {
                                    // The header cell and empty cells in the class column are not
                                    // reported as extra rows.
                                    if (!Row1.Contains("班級") && Row1.Length > 0) {
                                        result.Add(new ResultInfo("第 " + Row2 + " 列" + Row1 + " 為多的內容，並無此班級相關資料", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + Row2 + ":" + Row2 + "=Type.Missing"));
                                    }
                                }
                            }
                        }
                        // One result per unmatched class, with the expected rank shown and a
                        // locator covering the class and rank columns.
                        foreach (KeyValuePair<string, string> Obj in ary)
                            result.Add(new ResultInfo("找不到班級：【" + Obj.Key + "】 及 到課率名次：【" + Obj.Value + "】", (int)ResultInfo.ErrorLevel.Point, "1-2-OK=" + valKeyClass + ":" + valKeyClass + "," + valKeyRank + ":" + valKeyRank + "=multi"));
                    }
                    else {
                        result.Add(new ResultInfo("找不到班級或名次欄位，無法進行資料比對", (int)ResultInfo.ErrorLevel.Point, ""));
                    }
                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", (int)ResultInfo.ErrorLevel.Point, ""));
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表", (int)ResultInfo.ErrorLevel.Point, ""));
            return result;
        }

        /// <summary>
        /// Only checks that the sheet and its header row exist. When both are present, the list
        /// comes back empty.
        /// </summary>
        static List<ResultInfo> s1201_04(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                #region 檢核內容
                TORSALIONode MainRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, new string[] { "row", "r", "1" });
                if (MainRow == null) {
                    result.Add(new ResultInfo("找不到任何欄位", (int)ResultInfo.ErrorLevel.Point, ""));
                }
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表", (int)ResultInfo.ErrorLevel.Point, ""));
            return result;
        }

        /// <summary>
        /// Checks that A1 to G1 hold the seven expected titles. The comparison itself is done by
        /// SearchFieldContent, which returns null when a title is not found.
        /// </summary>
        static List<ResultInfo> s1201_05(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                #region 檢核內容
                // The conditions are joined with &&, so this single Bad result appears only when
                // all seven titles are missing. If even one is present, the else branch reports
                // each missing title on its own.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "班級") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "事假") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "病假") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "公假") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "曠課") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "到課率") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "名次") == null) {
                    // The locator A:G spans all seven columns, while the per-title results below
                    // each name a single column.
                    result.Add(new ResultInfo("報表需含「班級、事假、病假、公假、曠課、到課率、名次」等之欄位標題", (int)ResultInfo.ErrorLevel.Bad, "1-2-OK=A:G=Type.Missing"));
                }
                else {
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "班級") == null)
                        result.Add(new ResultInfo("報表需含「班級」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "A" + ":" + "A" + "=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "事假") == null)
                        result.Add(new ResultInfo("報表需含「事假」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "B" + ":" + "B" + "=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "病假") == null)
                        result.Add(new ResultInfo("報表需含「病假」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "C" + ":" + "C" + "=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "公假") == null)
                        result.Add(new ResultInfo("報表需含「公假」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "D" + ":" + "D" + "=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "曠課") == null)
                        result.Add(new ResultInfo("報表需含「曠課」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "E" + ":" + "E" + "=Type.Missing"));
                    // This title is reported at the Ridicule level, while the other six use
                    // Execrable.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "到課率") == null)
                        result.Add(new ResultInfo("報表需含「到課率」之欄位標題", (int)ResultInfo.ErrorLevel.Ridicule, "1-2-OK=" + "F" + ":" + "F" + "=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "名次") == null)
                        result.Add(new ResultInfo("報表需含「名次」之欄位標題", (int)ResultInfo.ErrorLevel.Execrable, "1-2-OK=" + "G" + ":" + "G" + "=Type.Missing"));
                }
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表（缺少15個字）", (int)ResultInfo.ErrorLevel.Bad, ""));
            return result;
        }

        /// <summary>
        /// Requires every non-blank cell in the sheet, not only the header row, to be centred both
        /// horizontally and vertically. One Cold result is added per offending cell.
        /// </summary>
        static List<ResultInfo> s1201_06(TORSALIONode StartNode) {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null) {
                #region 檢核內容
                TORSALIONode MainRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, new string[] { "row", "r", "1" });
                if (MainRow != null) {
                    // The header row is only used as a sign that the sheet has content. The scan
                    // itself covers all "c" cells under StartNode.
                    List<TORSALIONode> Cs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < Cs.Count; i++) {
                        TORSALIOAttribute Attr = Cs[i].attributes.Find(Cs[i].ByAttrName("r"));
                        if (Attr != null) {
                            string Value = TORSALIONodeHelper.getFieldValueString(StartNode, Attr.value);
                            // Cells that are empty or hold only spaces are skipped, so blank
                            // formatted cells never need alignment.
                            if (Value.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, Attr.value, "center", "center") == null)
                                result.Add(new ResultInfo(Attr.value + "應置中對齊", (int)ResultInfo.ErrorLevel.Cold, "1-2-OK=" + Attr.value + "=" + Attr.value));
                        }
                    }
                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", (int)ResultInfo.ErrorLevel.Cold, ""));
                #endregion
            }
            else
                result.Add(new ResultInfo("找不到【1-2-OK】之工作表", (int)ResultInfo.ErrorLevel.Cold, ""));
            return result;
        }
    }
}
