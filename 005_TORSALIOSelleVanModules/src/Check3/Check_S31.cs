/*
 * Grades a worksheet called 3-1-OK against fixed answers. Check lowercases a question ID and sends
 * it to one of nine private checks. Each check takes the same sheet node and returns a list of
 * ResultInfo findings. A finding carries a message, a negative amount and, where a cell can be
 * pointed to, a location string of the form 3-1-OK=start=end. Six of the checks first search the
 * cells of row 1 for a header label, keep that cell's column letter, and then inspect every cell
 * whose reference contains that letter. An empty list means nothing was found wrong; a null sheet
 * node gives a single not-found result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Every member is static and the class holds no fields, so the checks share no state and may
    /// be called in any order or repeated.
    /// </summary>
    public class Check_S31
    {
        /// <summary>
        /// 確認修改完成欄位涵式
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts as an empty list, so an ID that matches no case returns no findings rather
            // than an error.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // Matching is case-insensitive because the ID is lowercased first, so "S3101_01" and
            // "s3101_01" reach the same check. A null ID throws here, since ToLower is called on
            // it directly.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s3101_01":
                    resultList = s3101_01(StartNode);
                    break;
                case "s3101_02":
                    resultList = s3101_02(StartNode);
                    break;
                case "s3101_03":
                    resultList = s3101_03(StartNode);
                    break;
                case "s3101_04":
                    resultList = s3101_04(StartNode);
                    break;
                case "s3101_05":
                    resultList = s3101_05(StartNode);
                    break;
                case "s3101_06":
                    resultList = s3101_06(StartNode);
                    break;
                case "s3101_07":
                    resultList = s3101_07(StartNode);
                    break;
                case "s3101_08":
                    resultList = s3101_08(StartNode);
                    break;
                case "s3101_09":
                    resultList = s3101_09(StartNode);
                    break;
            }
            return resultList;
        }

        /// <summary>
        /// 有按照「姓名、現任職稱等之欄位填寫資訊」填寫內容
        /// </summary>
        private static List<ResultInfo> s3101_01(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Expected contents of column C and column E, where index i stands for row i + 2;
                // for example, index 0 is compared with C2 and E2.
                string[] dept = new[] { "維修部", "資訊部", "行政部", "研發二課", "業務一課", "研發三課", "維修部", "空白" }; //C2~C9
                string[] seq = new[] { "13", "12", "11", "11", "11", "9", "8", "空白" }; //E2~E9
                // i runs from 0 to 6, so rows 2 to 8 of columns C and E are compared with the
                // first seven entries of each array.
                for (var i = 0; i < 7; i++)
                {
                    var cValue = TORSALIONodeHelper.getFieldValueString(StartNode, "C" + (i + 2));
                    var eValue = TORSALIONodeHelper.getFieldValueString(StartNode, "E" + (i + 2));
                    // The cell text is compared exactly as the helper returns it, without the
                    // space stripping applied further down, and each mismatch adds its own -50
                    // finding pointing at that single cell.
                    if (cValue != dept[i])
                        resultList.Add(new ResultInfo("【A" + (i + 2) + "】內容應為：" + dept[i], -50, "3-1-OK=C" + (i + 2) + "=C" + (i + 2)));
                    if (eValue != seq[i])
                        resultList.Add(new ResultInfo("【B" + (i + 2) + "】內容應為：" + seq[i], -50, "3-1-OK=E" + (i + 2) + "=E" + (i + 2)));
                }

                // Collects every cell element on the sheet so the following loops can find any
                // cell that holds content where the report should be blank.
                List<TORSALIONode> ns = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < ns.Count; i++)
                {
                    // A cell element with no v child has no stored value, so it is dropped before
                    // the emptiness test below.
                    if (TORSALIONodeHelper.SearchNodeByName(ns[i], "v") == null)
                    {
                        // After RemoveAt the next element moves into slot i, and the i-- makes the
                        // loop look at that slot again instead of skipping it.
                        ns.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < ns.Count; i++)
                {
                    // The r attribute is the cell reference, such as "B7", and it is used both to
                    // read the value and to build the location string.
                    string r = ns[i].attributes.Find(ns[i].ByAttrName("r")).value;
                    // Both ASCII spaces and the full-width space U+3000 are removed, so a cell
                    // that holds only whitespace of either kind counts as empty and is not
                    // flagged.
                    string value = TORSALIONodeHelper.getFieldValueString(StartNode, r).Replace(" ", "").Replace("　", "");
                    // The row number is the reference from its first digit onward, so "B12" gives
                    // 12 and "AA5" gives 5.
                    int r_num = Convert.ToInt32(r.Substring(r.IndexOfAny("0123456789".ToCharArray())));
                    if (value.Length > 0)
                    {
                        // A non-empty cell is flagged when its reference contains none of the
                        // letters A to E, or when its row is 9 or higher. For example, "F3" is
                        // flagged for its column, "B9" for its row, and "B8" passes.
                        if (!(r.Contains("A") || r.Contains("B") || r.Contains("C") || r.Contains("D") || r.Contains("E")) ||
                            r_num >= 9)
                        {
                            // Each stray cell gets its own -50 finding whose location starts and
                            // ends at that cell.
                            resultList.Add(new ResultInfo("【" + r + "】內容應為：空白", -50, "3-1-OK=" + r + "=" + r));
                        }
                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 有按照「姓名及年資」填寫
        /// </summary>
        private static List<ResultInfo> s3101_02(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Finds the row element whose r attribute is "1", which is the header row that
                // holds the column labels.
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    // Only header cells that store a value are kept, using the same
                    // remove-and-step-back filter as above.
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }
                    
                    // Labels still to be located, here name and seniority. A label is removed once
                    // found, so it is tied to the first header cell, in row order, that contains
                    // it.
                    List<string> word = new List<string>() { "姓名", "年資" };
                    // Maps a header cell reference, such as "A1", to the label found in it.
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        // Once both labels are found, the remaining header cells are not searched.
                        if (word.Count == 0) {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            // A non-null result from SearchFieldContent is taken to mean that this
                            // header cell contains the label word[j].
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    // FirstOrDefault on a dictionary returns a default pair with a null Key when
                    // no entry matches, which is why a and b are checked for null before use.
                    string a = list.FirstOrDefault(x => x.Value == "姓名").Key;
                    string b = list.FirstOrDefault(x => x.Value == "年資").Key;

                    if (a != null && b != null && a != "" && b != "")
                    {
                        // Only the first character is kept as the column letter, so "A1" becomes
                        // "A" and "E1" becomes "E".
                        a = a.Substring(0, 1);
                        b = b.Substring(0, 1);
                        // Seven name–seniority pairs the report must contain. Each pair is removed
                        // when its name is found, so whatever is left after the scan is reported
                        // as missing.
                        Dictionary<string, string> list1 = new Dictionary<string, string>()
                        {
                            { "呂若晴", "8" },
                            { "周若晴", "9" },
                            { "董立凱", "11" },
                            { "宋立凱", "11" },
                            { "余立凱", "11" },
                            { "呂立凱", "12" },
                            { "蕭立凱", "13" },
                        };
                        // Seniority for every name the check knows. Any listed name found in the
                        // name column is checked against it, not only the seven required ones.
                        Dictionary<string, string> list2 = new Dictionary<string, string>()
                        {
                            { "趙子安", "26" },
                            { "孫子安", "21" },
                            { "周子安", "17" },
                            { "馮子安", "17" },
                            { "蕭子安", "16" },
                            { "曾子安", "16" },
                            { "呂子安", "16" },
                            { "蘇子安", "15" },
                            { "潘子安", "15" },
                            { "杜子安", "15" },
                            { "戴子安", "15" },
                            { "夏子安", "15" },
                            { "袁子安", "15" },
                            { "汪子安", "14" },
                            { "田子安", "14" },
                            { "余子安", "14" },
                            { "彭子安", "14" },
                            { "董子安", "14" },
                            { "梁子安", "14" },
                            { "宋子安", "14" },
                            { "趙立凱", "14" },
                            { "孫立凱", "14" },
                            { "周立凱", "14" },
                            { "馮立凱", "14" },
                            { "蕭立凱", "13" },
                            { "曾立凱", "13" },
                            { "呂立凱", "12" },
                            { "蘇立凱", "12" },
                            { "潘立凱", "12" },
                            { "杜立凱", "12" },
                            { "戴立凱", "12" },
                            { "夏立凱", "12" },
                            { "袁立凱", "11" },
                            { "汪立凱", "11" },
                            { "田立凱", "11" },
                            { "余立凱", "11" },
                            { "彭立凱", "11" },
                            { "董立凱", "11" },
                            { "梁立凱", "11" },
                            { "宋立凱", "11" },
                            { "趙宇恩", "11" },
                            { "孫宇恩", "11" },
                            { "周宇恩", "11" },
                            { "馮宇恩", "10" },
                            { "蕭宇恩", "10" },
                            { "曾宇恩", "10" },
                            { "呂宇恩", "10" },
                            { "蘇宇恩", "10" },
                            { "潘宇恩", "10" },
                            { "杜宇恩", "9" },
                            { "戴宇恩", "9" },
                            { "夏宇恩", "9" },
                            { "袁宇恩", "9" },
                            { "汪宇恩", "9" },
                            { "田宇恩", "9" },
                            { "余宇恩", "9" },
                            { "彭宇恩", "9" },
                            { "董宇恩", "9" },
                            { "梁宇恩", "9" },
                            { "宋宇恩", "9" },
                            { "趙若晴", "9" },
                            { "孫若晴", "9" },
                            { "周若晴", "9" },
                            { "馮若晴", "9" },
                            { "蕭若晴", "9" },
                            { "曾若晴", "9" },
                            { "呂若晴", "8" },
                            { "蘇若晴", "8" },
                            { "潘若晴", "8" },
                            { "杜若晴", "8" },
                            { "戴若晴", "8" },
                            { "夏若晴", "8" },
                            { "袁若晴", "8" },
                            { "汪若晴", "8" },
                            { "田若晴", "8" },
                            { "余若晴", "8" },
                            { "彭若晴", "8" },
                            { "董若晴", "8" },
                            { "梁若晴", "8" },
                            { "宋若晴", "8" },
                            { "趙佳欣", "8" },
                            { "孫佳欣", "8" },
                            { "周佳欣", "8" },
                            { "馮佳欣", "8" },
                            { "蕭佳欣", "7" },
                            { "曾佳欣", "7" },
                            { "呂佳欣", "7" },
                            { "蘇佳欣", "7" },
                            { "潘佳欣", "7" },
                            { "杜佳欣", "7" },
                            { "戴佳欣", "7" },
                            { "夏佳欣", "7" },
                            { "袁佳欣", "7" },
                            { "汪佳欣", "7" },
                            { "田佳欣", "7" },
                            { "余佳欣", "7" },
                            { "彭佳欣", "7" }
                        };
                        // Every cell on the sheet is scanned, not only the rows below the header.
                        List<TORSALIONode> Nodes1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (var i = 0; i < Nodes1.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes1[i].attributes.Find(Nodes1[i].ByAttrName("r"));
                            // Contains(a) keeps every reference that contains the name column
                            // letter, including the header cell; the header text is not a key in
                            // list2, so that cell is passed over.
                            if (attr != null && attr.value.Contains(a))
                            {
                                // Spaces are removed before the lookup so that a name typed with
                                // spaces between characters still matches its key.
                                string check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");

                                if (list2.ContainsKey(check))
                                {
                                    // Removing the column letter leaves the row. For example, with
                                    // a = "A" and b = "E", the cell "A5" gives c = "5", and the
                                    // seniority is read from "E5".
                                    var c = attr.value.Replace(a, "");
                                    var answer = list2[check];
                                    // The comparison is between strings after removing spaces, so
                                    // "08" does not match an expected "8".
                                    if (answer != TORSALIONodeHelper.getFieldValueString(StartNode, b + c).Replace(" ", ""))
                                        resultList.Add(new ResultInfo("【" + b + c + "】欄位" + check + "的年資錯誤，應為：" + answer, -50,
                                            "3-1-OK=" + b + c + "=" + b + c));
                                    // Marks the name as present so that it is not reported as
                                    // missing in the loop below.
                                    if (list1.ContainsKey(check)) list1.Remove(check);
                                }
                            }
                        }

                        // Each required pair that was never seen adds a -50 finding. Its location
                        // covers both whole columns, for example "3-1-OK=A:A,E:E=multi" when names
                        // are in A and seniority is in E.
                        foreach (var item in list1)
                        {
                            resultList.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及年資：【" + item.Value + "】", -50,
                                "3-1-OK=" + a + ":" + a + "," + b + ":" + b + "=multi"));
                        }
                    }
                    else
                    {
                        // Reached when either label is absent from row 1; no row-by-row check is
                        // possible then.
                        resultList.Add(new ResultInfo("找不到姓名或年資欄位", -50)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位", -50)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 報表內容含「姓名及現任職稱等」欄位
        /// </summary>
        private static List<ResultInfo> s3101_03(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                // When none of the five labels is at its fixed cell, one combined finding of -280
                // is given. That is the sum 40 + 80 + 80 + 40 + 40 of the single-label amounts
                // below.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "姓名") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "現任職稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "部門名稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "年齡") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年資") == null
                )
                    resultList.Add(new ResultInfo("報表需含「姓名、現任職稱、部門名稱、年齡、年資」等之欄位標題", -280));
                else
                {
                    // Otherwise each label is checked alone at its own cell, A1 to E1. The title
                    // and department labels carry -80, and the other three carry -40.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "姓名") == null)
                        resultList.Add(new ResultInfo("報表需含「姓名」之欄位標題", -40, "3-1-OK=A1=A1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "現任職稱") == null)
                        resultList.Add(new ResultInfo("報表需含「現任職稱」之欄位標題", -80, "3-1-OK=B1=B1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "部門名稱") == null)
                        resultList.Add(new ResultInfo("報表需含「部門名稱」之欄位標題", -80, "3-1-OK=C1=C1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "年齡") == null)
                        resultList.Add(new ResultInfo("報表需含「年齡」之欄位標題", -40, "3-1-OK=D1=D1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年資") == null)
                        resultList.Add(new ResultInfo("報表需含「年資」之欄位標題", -40, "3-1-OK=E1=E1"));
                }

                // Row 1 is looked up again to count how many header cells hold a value.
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                for (int i = 0; i < NodeCs1.Count; i++)
                    if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null)
                    {
                        NodeCs1.RemoveAt(i); i--;
                    }

                // Each non-empty header cell beyond five costs -20. For example, seven such cells
                // give the message for two extra columns and -40, located at A1 to E1.
                if (NodeCs1.Count > 5) resultList.Add(new ResultInfo("▲報表多出" + (NodeCs1.Count - 5) + "欄", -20 * (NodeCs1.Count - 5), "3-1-OK=A1=E1")); //Error

            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 有依「現任職稱」進行填寫
        /// </summary>
        private static List<ResultInfo> s3101_04(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }

                    // Labels to locate, here name and current title, with the same
                    // first-match-wins search as in s3101_02.
                    List<string> word = new List<string>() { "姓名", "現任職稱" };
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        if (word.Count == 0)
                        {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    string a = list.FirstOrDefault(x => x.Value == "姓名").Key;
                    string b = list.FirstOrDefault(x => x.Value == "現任職稱").Key;

                    if (a != null && b != null && a != "" && b != "")
                    {
                        a = a.Substring(0, 1);
                        b = b.Substring(0, 1);
                        // Seven required name–title pairs. They serve both as the answer lookup
                        // and as the checklist of rows the report must contain.
                        Dictionary<string, string> list1 = new Dictionary<string, string>()
                        {
                            { "呂若晴", "助理工程師" },
                            { "周若晴", "研發副理" },
                            { "董立凱", "副工程師" },
                            { "宋立凱", "業務經理" },
                            { "余立凱", "行政專員" },
                            { "呂立凱", "程式設計師" },
                            { "蕭立凱", "資深工程師" },
                        };
                        List<TORSALIONode> Nodes1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < Nodes1.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes1[i].attributes.Find(Nodes1[i].ByAttrName("r"));
                            // Same column-letter filter as in s3101_02. Cells whose text is not a
                            // key, the header among them, are passed over.
                            if (attr != null && attr.value.Contains(a))
                            {
                                var check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");

                                if (list1.ContainsKey(check))
                                {
                                    // For example, with a = "A" and b = "B", the cell "A3" gives c
                                    // = "3", so the title is read from "B3".
                                    var c = attr.value.Replace(a, "");
                                    var answer = list1[check];
                                    // Each wrong title costs -10 and points at the title cell of
                                    // that row.
                                    if (answer != TORSALIONodeHelper.getFieldValueString(StartNode, b + c).Replace(" ", ""))
                                        resultList.Add(new ResultInfo("【" + b + c + "】欄位" + check + "的現任職稱錯誤，應為：" + answer, -10,
                                                "3-1-OK=" + b + c + "=" + b + c));
                                    // Removing the name marks it found, so only names never seen
                                    // reach the loop below.
                                    if (list1.ContainsKey(check)) list1.Remove(check);
                                }
                            }
                        }

                        // Each missing pair costs -10, so if all seven are missing the total is
                        // -70.
                        foreach (var item in list1)
                        {
                            resultList.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及現任職稱：【" + item.Value + "】", -10,
                                "3-1-OK=" + a + ":" + a + "," + b + ":" + b + "=multi"));
                        }
                    }
                    else
                    {
                        // The -70 here and in the two branches below equals seven entries at -10
                        // each, given when no row can be checked at all.
                        resultList.Add(new ResultInfo("找不到姓名或年資欄位（缺少7筆資料）", -70)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位（缺少7筆資料）", -70)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表（缺少7筆資料）", -70, "3-1-OK=A1=E1")); //Error
            return resultList;
        }

        /// <summary>
        /// 有依「年齡」進行填寫
        /// </summary>
        private static List<ResultInfo> s3101_05(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }

                    // Only the age label is needed, since this check looks at a single column.
                    List<string> word = new List<string>() { "年齡" };
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        if (word.Count == 0)
                        {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    string a = list.FirstOrDefault(x => x.Value == "年齡").Key;

                    if (a != null && a != "")
                    {
                        // Keeps the age column letter, for example "D" from "D1".
                        a = a.Substring(0, 1);
                        List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        // Every cell whose reference contains the letter is tested, including the
                        // header cell and any empty cells in that column.
                        for (var i = 0; i < Nodes.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes[i].attributes.Find(Nodes[i].ByAttrName("r"));
                            if (attr != null && attr.value.Contains(a))
                            {
                                var check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");

                                // Age defaults to 30, so any text that does not parse as an
                                // integer, such as the header label or an empty cell, passes the
                                // range test below.
                                int test; int age = 30;
                                if (Int32.TryParse(check, out test))
                                    age = Convert.ToInt32(check);

                                // The allowed range is 30 to 40 inclusive. For example, 29 and 41
                                // are flagged, while 30 and 40 pass.
                                if (age < 30 || age > 40)
                                {
                                    resultList.Add(new ResultInfo("【" + attr.value + "】欄位之年齡不符人事資料遴選條件，年齡：30～40 歲", -50, "3-1-OK=" + attr.value + "=" + attr.value));
                                }
                            }
                        }
                    }
                    else
                    {
                        resultList.Add(new ResultInfo("找不到年齡欄位", -50)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位", -50)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 有依「姓名」進行遴選
        /// </summary>
        private static List<ResultInfo> s3101_06(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }

                    // Only the name label is needed to find the column that is checked against the
                    // list of accepted names.
                    List<string> word = new List<string>() { "姓名" };
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        if (word.Count == 0)
                        {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    string a = list.FirstOrDefault(x => x.Value == "姓名").Key;

                    if (a != null && a != "")
                    {
                        a = a.Substring(0, 1);
                        // Names accepted under this criterion. Each match is removed, so a name
                        // can be accepted only once and a second row with the same name is
                        // flagged.
                        var nameList = new List<string>()
                        {
                            "趙子安", "蕭子安", "梁若晴", "戴子安", "董立凱", "田宇恩", "余子安", "夏立凱", "袁立凱", "周若晴", "潘宇恩", "宋立凱", "彭宇恩", "潘立凱", "彭立凱", "蘇佳欣", "呂若晴", "余宇恩", "袁宇恩", "蕭立凱", "周宇恩", "戴若晴", "馮若晴", "潘佳欣", "呂立凱", "田若晴", "蕭若晴", "余立凱"
                        };
                        List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (var i = 0; i < Nodes.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes[i].attributes.Find(Nodes[i].ByAttrName("r"));
                            // The header cell, the column letter followed by "1", is left out so
                            // that its label is not tested as a name.
                            if (attr != null && attr.value.Contains(a) && attr.value != a + "1")
                            {
                                var check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                                var flag = false;
                                // Linear search of the remaining accepted names; it stops at the
                                // first match so that only one entry is removed.
                                for (var j = 0; j < nameList.Count; j++)
                                {
                                    if (nameList[j] == check)
                                    {
                                        flag = true;
                                        nameList.RemoveAt(j);
                                        break;
                                    }
                                }
                                // Empty cells are ignored. Any other name that is not still in the
                                // list gets -50, and its location is the whole row; for example,
                                // "A5" gives "3-1-OK=5:5=Type.Missing".
                                if(flag == false && check.Length > 0)
                                    resultList.Add(new ResultInfo("【" + attr.value + "：" + check + "】列未符合人事資料遴選條件中的歷練", -50, "3-1-OK=" + attr.value.Replace(a, "") + ":" + attr.value.Replace(a, "") + "=Type.Missing"));
                            }
                        }
                        // Accepted names never seen are reported only if they are one of seven
                        // fixed names; other unmatched accepted names add nothing.
                        for(var j = 0; j < nameList.Count; j++)
                        {
                            if(nameList[j] == "董立凱" || nameList[j] == "周若晴" || nameList[j] == "宋立凱" || nameList[j] == "呂若晴" || nameList[j] == "蕭立凱" || nameList[j] == "呂立凱" || nameList[j] == "余立凱")
                                resultList.Add(new ResultInfo("找不到姓名【" + nameList[j] + "】之資料，因其符合遴選條件", -50));
                        }
                    }
                    else
                    {
                        resultList.Add(new ResultInfo("找不到姓名欄位", -50)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位", -50)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 有依「專長」進行遴選
        /// </summary>
        private static List<ResultInfo> s3101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }

                    // Same single-label search as s3101_06, finding the name column for the
                    // specialty criterion.
                    List<string> word = new List<string>() { "姓名" };
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        if (word.Count == 0)
                        {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    string a = list.FirstOrDefault(x => x.Value == "姓名").Key;

                    if (a != null && a != "")
                    {
                        a = a.Substring(0, 1);
                        // Names accepted under the specialty criterion. Matched entries are
                        // removed, just as in s3101_06.
                        var nameList = new List<string>()
                        {
                            "孫子安", "董子安", "梁若晴", "蘇立凱", "周子安", "宋子安", "董立凱", "田宇恩", "戴立凱", "夏立凱", "袁立凱", "周若晴", "田子安", "潘子安", "彭佳欣", "宋立凱", "董若晴", "蘇若晴", "汪若晴", "夏佳欣", "袁若晴", "呂若晴", "余宇恩", "蕭立凱", "呂立凱", "夏若晴", "余立凱", "蘇宇恩", "馮子安", "杜若晴"
                        };
                        List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (var i = 0; i < Nodes.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes[i].attributes.Find(Nodes[i].ByAttrName("r"));
                            // Cells in the name column are taken, with the header cell in row 1
                            // left out.
                            if (attr != null && attr.value.Contains(a) && attr.value != a + "1")
                            {
                                var check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                                var flag = false;
                                for (var j = 0; j < nameList.Count; j++)
                                {
                                    if (nameList[j] == check)
                                    {
                                        flag = true;
                                        nameList.RemoveAt(j);
                                        break;
                                    }
                                }
                                // A non-empty name that is not accepted, or that repeats an
                                // accepted name already matched, adds -50 with a location covering
                                // the whole row.
                                if (flag == false && check.Length > 0)
                                    resultList.Add(new ResultInfo("【" + attr.value + "：" + check + "】列未符合人事資料遴選條件中的專長", -50, "3-1-OK=" + attr.value.Replace(a, "") + ":" + attr.value.Replace(a, "") + "=Type.Missing"));
                            }
                        }
                        // Only the same seven fixed names are reported as missing when no row held
                        // them.
                        for (var j = 0; j < nameList.Count; j++)
                        {
                            if (nameList[j] == "董立凱" || nameList[j] == "周若晴" || nameList[j] == "宋立凱" || nameList[j] == "呂若晴" || nameList[j] == "蕭立凱" || nameList[j] == "呂立凱" || nameList[j] == "余立凱")
                                resultList.Add(new ResultInfo("找不到姓名【" + nameList[j] + "】之資料，因其符合遴選條件", -50));
                        }
                    }
                    else
                    {
                        resultList.Add(new ResultInfo("找不到姓名欄位", -50)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位", -50)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// 有依「年資」進行遴選
        /// </summary>
        private static List<ResultInfo> s3101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NodeRow1 != null)
                {
                    List<TORSALIONode> NodeCs1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                    for (int i = 0; i < NodeCs1.Count; i++) if (TORSALIONodeHelper.SearchNodeByName(NodeCs1[i], "v") == null) { NodeCs1.RemoveAt(i); i--; }

                    // Only the seniority label is needed to find the column to range-check.
                    List<string> word = new List<string>() { "年資" };
                    Dictionary<string, string> list = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < NodeCs1.Count; i++)
                    {
                        if (word.Count == 0)
                        {
                            break;
                        }

                        TORSALIOAttribute attr = NodeCs1[i].attributes.Find(NodeCs1[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            for (var j = 0; j < word.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, word[j]) != null)
                                {
                                    count++;
                                    list.Add(attr.value, word[j]);
                                    word.RemoveAt(j);
                                }
                        }
                    }

                    string a = list.FirstOrDefault(x => x.Value == "年資").Key;

                    if (a != null && a != "")
                    {
                        // Keeps the seniority column letter from the header cell reference.
                        a = a.Substring(0, 1);
                        List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (var i = 0; i < Nodes.Count; i++)
                        {
                            TORSALIOAttribute attr = Nodes[i].attributes.Find(Nodes[i].ByAttrName("r"));
                            if (attr != null && attr.value.Contains(a))
                            {
                                var check = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");

                                // Seniority defaults to 3, so text that does not parse as an
                                // integer, such as the header label or an empty cell, passes the
                                // test below.
                                int test; int tenure = 3;
                                if (Int32.TryParse(check, out test))
                                    tenure = Convert.ToInt32(check);

                                // Three years or more passes. For example, 2 is flagged with -10,
                                // and 3 or 15 pass.
                                if (tenure < 3)
                                {
                                    resultList.Add(new ResultInfo("【" + attr.value + "】欄位之年資不符人事資料遴選條件，年資：三年(含)以上", -10, "3-1-OK=" + attr.value + "=" + attr.value));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when no header cell in row 1 contains the seniority label.
                        resultList.Add(new ResultInfo("找不到年資欄位", -50)); //Error
                    }
                }
                else
                    resultList.Add(new ResultInfo("找不到任何欄位", -50)); //Error
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }

        /// <summary>
        /// A至E欄有內容之儲存格應置中對齊
        /// </summary>
        private static List<ResultInfo> s3101_09(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            if (StartNode != null)
            {
                // All cells on the sheet are gathered, then cells without a v child are dropped
                // with the remove-and-step-back loop.
                List<TORSALIONode> ns = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < ns.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(ns[i], "v") == null)
                    {
                        ns.RemoveAt(i);
                        i--;
                    }
                }

                for (var i = 0; i < ns.Count; i++)
                {
                    // A cell with no r attribute is skipped, since there is no reference to read
                    // or report.
                    if (ns[i].attributes.Find(ns[i].ByAttrName("r")) != null)
                    {
                        var r = ns[i].attributes.Find(ns[i].ByAttrName("r")).value;
                        // A reference that contains any of the letters A to E qualifies, so the
                        // test looks at the letters anywhere in the reference, not only at its
                        // first character.
                        if (r.Contains("A") || r.Contains("B") || r.Contains("C") || r.Contains("D") ||
                             r.Contains("E"))
                        {
                            var value = TORSALIONodeHelper.getFieldValueString(StartNode, r);
                            // Cells that are blank after removing ASCII spaces are skipped. For
                            // the rest, a null result from SearchAlignmentStyle for "center" both
                            // ways is taken as not centered and costs -10.
                            if (value.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, r, "center", "center") == null)
                                resultList.Add(new ResultInfo(r + "應置中對齊", -10, "3-1-OK=" + r + "=" + r));
                        }
                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到【3-1-OK】之工作表", -50)); //Error
            return resultList;
        }
    }
}
