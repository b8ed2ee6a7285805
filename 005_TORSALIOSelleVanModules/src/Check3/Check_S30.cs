/*
 * Grades one worksheet of an answer file, held as a node tree of row elements, cell c elements
 * with an r reference such as A1, and v value children. Check picks one private routine by the
 * lower-cased question ID and hands it the same StartNode. Each routine expects a row whose r is
 * 1, finds which cell in that row holds each required header text, and keeps the first character
 * of that cell's reference as the column letter. It then compares cells in those columns with
 * hard-coded expected values and returns ResultInfo items, each with a message, a negative amount
 * and a locator string. All state is local to each call, so the routines can run in any order.
 */
using TORSALIO.Core;
using TORSALIO.SelleVan;
using TORSALIO.SelleVan.Modules;
using TORSALIO.SelleVan.Modules.Check3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Holds the dispatcher and eight check routines, all static, so nothing is carried from one
    /// call to the next.
    /// </summary>
    public class Check_S30
    {
        /// <summary>
        /// 抓檢核資料
        /// </summary>
        public static List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts as an empty list, so an ID that matches no case returns an empty list rather
            // than null.
            List<ResultInfo> results = new List<ResultInfo>();

            // ToLower lets IDs match regardless of case, so S3001_03 reaches the same routine as
            // s3001_03; a null ID throws NullReferenceException here.
            switch (StepDetailQuestionID.ToLower())
            {
                // Each case replaces the empty list with the list its routine builds; no case
                // falls through to another routine.
                case "s3001_01":
                    results = s3001_01(StartNode);
                    break;
                    
                case "s3001_02":
                    results = s3001_02(StartNode);
                    break;

                case "s3001_03":
                    results = s3001_03(StartNode);
                    break;

                case "s3001_04":
                    results = s3001_04(StartNode);
                    break;

                case "s3001_05":
                    results = s3001_05(StartNode);
                    break;

                case "s3001_06":
                    results = s3001_06(StartNode);
                    break;

                case "s3001_07":
                    results = s3001_07(StartNode);
                    break;

                case "s3001_08":
                    results = s3001_08(StartNode);
                    break;
            }

            return results;
        }

        #region 第三題 - s
        /// <summary>
        /// Only confirms that the sheet node exists and that it has a row whose r attribute is 1;
        /// it reads no cell values, and either failure adds one -100 item.
        /// </summary>
        private static List<ResultInfo> s3001_01(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            // A null StartNode is reported with the worksheet-not-found message instead of being
            // dereferenced.
            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 == null)
                {
                    results.Add(new ResultInfo("找不到任何欄位", (-100), ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-100), ""));
            }

            return results;
        }

        /// <summary>
        /// Checks that the header row holds all eight staff header texts in references containing
        /// one of the letters A to I, and deducts 20 per character for each header text that is
        /// never matched.
        /// </summary>
        private static List<ResultInfo> s3001_02(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    // Collects the cells of the header row; the loop below drops those without a v
                    // child, so empty header cells are never compared with header texts.
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            // Decrementing i after RemoveAt makes the loop look again at the index
                            // the next cell has shifted into; without it, a cell that follows a
                            // removed one would escape the check.
                            nodeCs.RemoveAt(i); i--;
                        }
                    }

                    // Pending header texts; each match removes its entry, so whatever remains
                    // after the scan is reported as missing.
                    List<string> exist = new List<string>(new string[] { "姓名", "現任職稱", "部門名稱", "年齡", "年資", "歷練", "本職", "專長" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null && (attr.value.Contains("A") || attr.value.Contains("B") || attr.value.Contains("C") || attr.value.Contains("D") || attr.value.Contains("E") || attr.value.Contains("F") || attr.value.Contains("G") || attr.value.Contains("H") || attr.value.Contains("I")))
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                // A non-null result from SearchFieldContent for this reference and
                                // header text counts as a match; the reference is recorded against
                                // the header text in call and the header leaves the pending list.
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                }
                            }
                        }
                    }

                    // Each leftover header costs 20 per character of its text, for example a
                    // missing 現任職稱 (4 characters) gives -80 and a missing 年齡 (2 characters) gives
                    // -40.
                    for (int l = 0; l < exist.Count; l++)
                    {
                        // The last argument follows the pattern sheet name, then two cells, joined
                        // by '='; here the cells are A1 and H1.
                        results.Add(new ResultInfo("找不到【" + exist[l] + "】欄位", ((-20) * exist[l].Length), "3-0-OK=A1=H1"));
                    }
                }
                else
                {
                    // When no row has r equal to 1, one fixed -560 item replaces the per-header
                    // items.
                    results.Add(new ResultInfo("找不到附件一任何欄位（缺少20字）", (-560), "3-0-OK=A1=H1"));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表（缺少20字）", (-560), ""));
            }

            return results;
        }

        /// <summary>
        /// Finds the 姓名 and 年資 header columns, then walks every cell of the sheet: for each cell in
        /// the name column whose text is a key of dic, it compares the 年資 cell on the same row with
        /// the expected value. Each name in dic01 must also turn up in the name column; any that
        /// never does is reported with its expected value.
        /// </summary>
        private static List<ResultInfo> s3001_03(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null) // 判斷是否找到該節點
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1"); //找 row

                if (nodeRow1 != null)
                {
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c"); //找 rows -> Row -> c

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v"); //如果該節點沒有值

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); //刪除
                            i--; //正移動找到下一個節點
                        }
                    }

                    // Only two header texts are needed here, and this search has no column-letter
                    // filter, so the headers may sit in any column.
                    List<string> exist = new List<string>(new string[] { "姓名", "年資" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null)
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                }
                            }
                        }
                    }

                    // FirstOrDefault over a dictionary returns a default pair when nothing
                    // matches, and that pair's Key is null, so an unmatched header reaches the
                    // else branch below instead of throwing.
                    string Name = call.FirstOrDefault(x => x.Value == "姓名").Key;
                    string YearOfService = call.FirstOrDefault(x => x.Value == "年資").Key;

                    if (Name != null && YearOfService != null && Name != "" && YearOfService != "")
                    {
                        // Keeps only the first character of each header reference as the column
                        // letter, for example B1 becomes B and F1 becomes F.
                        Name = Name.Substring(0, 1);
                        YearOfService = YearOfService.Substring(0, 1);

                        // Names that must be present; each is struck off when a matching row is
                        // found, and any survivors become "not found" items at the end.
                        Dictionary<string, string> dic01 = new Dictionary<string, string>();
                        dic01.Add("丁組長", "8");
                        dic01.Add("楊銘哲", "9");
                        dic01.Add("張景松", "11");
                        dic01.Add("陳曉蘭", "11");
                        dic01.Add("施美芳", "11");
                        dic01.Add("高鴻烈", "12");
                        dic01.Add("季正杰", "13");
                        
                        // Expected 年資 text for each name; values are strings and are compared by
                        // string equality with the cell text after spaces are removed. Every dic01
                        // key also appears here with the same value, which matters because dic01
                        // entries are struck off only inside the dic match below.
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("何茂宗", "26");
                        dic.Add("方重圍", "21");
                        dic.Add("王德惠", "17");
                        dic.Add("唐德義", "17");
                        dic.Add("林建興", "16");
                        dic.Add("胡富傑", "16");
                        dic.Add("鍾海萍", "16");
                        dic.Add("吳國信", "15");
                        dic.Add("易君揚", "15");
                        dic.Add("林朝財", "15");
                        dic.Add("徐煥坤", "15");
                        dic.Add("黃大倫", "15");
                        dic.Add("蔡豪鈞", "15");
                        dic.Add("王禾", "14");
                        dic.Add("王演銓", "14");
                        dic.Add("江正維", "14");
                        dic.Add("吳美成", "14");
                        dic.Add("林森和", "14");
                        dic.Add("林鵬翔", "14");
                        dic.Add("莊清媚", "14");
                        dic.Add("陳雅賢", "14");
                        dic.Add("程光民", "14");
                        dic.Add("黃慧萍", "14");
                        dic.Add("謝穎青", "14");
                        dic.Add("季正杰", "13");
                        dic.Add("劉柏村", "13");
                        dic.Add("高鴻烈", "12");
                        dic.Add("張藍方", "12");
                        dic.Add("許鴻章", "12");
                        dic.Add("黃振清", "12");
                        dic.Add("盧大為", "12");
                        dic.Add("鍾智慧", "12");
                        dic.Add("方鎮深", "11");
                        dic.Add("李德竹", "11");
                        dic.Add("林靜秋", "11");
                        dic.Add("施美芳", "11");
                        dic.Add("張治", "11");
                        dic.Add("張景松", "11");
                        dic.Add("陳福金", "11");
                        dic.Add("陳曉蘭", "11");
                        dic.Add("劉伯村", "11");
                        dic.Add("謝彗萍", "11");
                        dic.Add("顧舜生", "11");
                        dic.Add("王玉治", "10");
                        dic.Add("朱金倉", "10");
                        dic.Add("吳寶珠", "10");
                        dic.Add("李進祿", "10");
                        dic.Add("林俐君", "10");
                        dic.Add("林鳳春", "10");
                        dic.Add("毛渝南", "9");
                        dic.Add("王繡瑩", "9");
                        dic.Add("向大鵬", "9");
                        dic.Add("何信穎", "9");
                        dic.Add("吳淑芬", "9");
                        dic.Add("李垂文", "9");
                        dic.Add("李秋煌", "9");
                        dic.Add("林國和", "9");
                        dic.Add("張志輝", "9");
                        dic.Add("莊國雄", "9");
                        dic.Add("郭曜明", "9");
                        dic.Add("陳建岳", "9");
                        dic.Add("楊習仁", "9");
                        dic.Add("楊銘哲", "9");
                        dic.Add("鄭力中", "9");
                        dic.Add("簡清皛", "9");
                        dic.Add("魏阿輝", "9");
                        dic.Add("丁組長", "8");
                        dic.Add("林玉堂", "8");
                        dic.Add("林俊成", "8");
                        dic.Add("洪惠芬", "8");
                        dic.Add("祝閔豪", "8");
                        dic.Add("許進發", "8");
                        dic.Add("連邦俊", "8");
                        dic.Add("陳弘昌", "8");
                        dic.Add("陳美玉", "8");
                        dic.Add("陳淑慧", "8");
                        dic.Add("陳惠娟", "8");
                        dic.Add("陳詔芳", "8");
                        dic.Add("黃志文", "8");
                        dic.Add("黃秋好", "8");
                        dic.Add("葉秀珠", "8");
                        dic.Add("鄭元杰", "8");
                        dic.Add("鄭黛明", "8");
                        dic.Add("謝忠証", "8");
                        dic.Add("王芳香", "7");
                        dic.Add("沈榮治", "7");
                        dic.Add("邱資堡", "7");
                        dic.Add("洪毓祥", "7");
                        dic.Add("范揚耀", "7");
                        dic.Add("張世興", "7");
                        dic.Add("張財全", "7");
                        dic.Add("張琪", "7");
                        dic.Add("陳舜庭", "7");
                        dic.Add("黃憲政", "7");
                        dic.Add("溫智傑", "7");
                        dic.Add("劉大慶", "7");
                        dic.Add("鄭秀家", "7");

                        // Scans every cell of the sheet, not just the header row, so the header
                        // cell is visited too; its text is a header and not a key of dic, so it
                        // produces no item.
                        List<TORSALIONode> nodeRs2 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < nodeRs2.Count; i++)
                        {
                            TORSALIOAttribute attr = nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r"));
                            // Contains on the reference selects cells in the name column, for
                            // example with Name equal to B, a cell B12 qualifies.
                            if (attr != null && attr.value.Contains(Name))
                            {
                                //找到所有的員工名子
                                string findName = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");

                                // Only names listed in dic are checked; any other text in the
                                // column, blank or unknown, adds nothing.
                                if (dic.ContainsKey(findName))
                                {
                                    // Removing the column letter leaves the row part of the
                                    // reference, so B12 gives 12 and, with 年資 in column F, fY
                                    // becomes F12.
                                    string tJ = attr.value.Replace(Name, "");
                                    string YearVal = dic[findName];
                                    string fY = YearOfService + tJ;

                                    // A mismatch costs 50 and the locator points at the single 年資
                                    // cell, for example 3-0-OK=F12=F12.
                                    if (YearVal != TORSALIONodeHelper.getFieldValueString(StartNode, fY).Replace(" ", ""))
                                    {
                                        results.Add(new ResultInfo("【" + fY + "】欄位" + findName + "的年資錯誤，應為：" + YearVal, (-50), "3-0-OK=" + fY + "=" + fY));
                                    }

                                    // The name is struck off as soon as its row is found, whether
                                    // or not its 年資 value was right, so a wrong value is reported
                                    // only by the item above.
                                    if (dic01.ContainsKey(findName))
                                    {
                                        dic01.Remove(findName);
                                    }
                                }
                            }
                        }

                        // Each dic01 name never found adds one -50 item; the locator names both
                        // whole columns and ends in multi, for example 3-0-OK=B:B,F:F=multi.
                        foreach (KeyValuePair<string, string> NameOfU in dic01)
                        {
                            results.Add(new ResultInfo("找不到" + NameOfU.Key + "及年資：" + NameOfU.Value, (-50), "3-0-OK=" + Name + ":" + Name + "," + YearOfService + ":" + YearOfService + "=multi"));
                        }
                    }
                    else
                    {
                        // Reached when either header text was not matched, because FirstOrDefault
                        // then yields a null key.
                        results.Add(new ResultInfo("找不到姓名或年資欄位", (-50), ""));
                    }
                }
                else
                {
                    // No row with r equal to 1 means no headers can be located, so one -50 item is
                    // returned.
                    results.Add(new ResultInfo("找不到任何欄位", (-50), ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-50), ""));
            }

            return results;
        }

        /// <summary>
        /// Mirrors the header search of s3001_02 for the six sales header texts, again scoring each
        /// unmatched header at 20 per character of its text.
        /// </summary>
        private static List<ResultInfo> s3001_04(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); i--;
                        }
                    }

                    // The six texts total 23 characters (4 + 4 + 4 + 5 + 4 + 2), so the fixed -460
                    // used below when row 1 or the sheet is missing equals 23 × -20.
                    List<string> exist = new List<string>(new string[] { "部門名稱", "業務姓名", "業績目標", "90年業績", "達成毛利", "年薪" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        // Columns A to I hold the staff headers, so only references that contain
                        // none of those letters are searched here.
                        if (attr != null && !(attr.value.Contains("A") || attr.value.Contains("B") || attr.value.Contains("C") || attr.value.Contains("D") || attr.value.Contains("E") || attr.value.Contains("F") || attr.value.Contains("G") || attr.value.Contains("H") || attr.value.Contains("I")))
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                // A match records the reference against the header text and
                                // removes that text from the pending list.
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                }
                            }
                        }
                    }

                    for (int l = 0; l < exist.Count; l++)
                    {
                        // For example a missing 90年業績 (5 characters) gives -100; the locator
                        // points at J1 and O1.
                        results.Add(new ResultInfo("找不到【" + exist[l] + "】欄位", ((-20) * exist[l].Length), "3-0-OK=J1=O1"));
                    }
                }
                else
                {
                    // Replaces the per-header items with one fixed -460 item when no row has r
                    // equal to 1.
                    results.Add(new ResultInfo("找不到附件二~五所必要之欄位（缺少23字）", (-460), "3-0-OK=J1=O1"));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表（缺少23字）", (-460), ""));
            }

            return results;
        }

        /// <summary>
        /// Finds the 90年業績 header column, then checks every value below it against a fixed list of
        /// expected strings: each cell must consume one unused equal entry, and entries left
        /// unconsumed are reported as missing.
        /// </summary>
        private static List<ResultInfo> s3001_05(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); i--;
                        }
                    }

                    // Only one header text is sought, so the scan ends as soon as it is found.
                    List<string> exist = new List<string>(new string[] { "90年業績" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null)
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                    // Breaks after a match so each header text is claimed by the
                                    // first matching cell only.
                                    break;
                                }
                            }
                        }
                    }

                    // Null when no header cell matched; the else branch then reports the missing
                    // column.
                    string G = call.FirstOrDefault(x => x.Value == "90年業績").Key;

                    if (G != null && G != "")
                    {
                        // First character of the header reference, for example K1 gives K.
                        G = G.Substring(0, 1);

                        // Expected values as strings; a value listed twice, such as 527520, must
                        // appear in two cells, and a third cell holding it counts as extra.
                        List<string> dic = new List<string>(new string[] { "194700", "527520", "527520", "615360", "748000", "823000", "823000", "841500", "841500", "981540", "1028500", "1111050", "1246400", "1401840", "1618440", "1651480", "1753310", "1758400", "1830180", "1830180", "1878300", "1884540", "1927530", "1963080", "1978200", "2022160", "2351860", "2441790", "2461760", "2648600", "2787480", "2787480", "3037200", "3037200", "3076800", "3076800", "3076800", "3132250", "3153720", "3236880", "3560400", "3599750", "3716640", "3716640", "4073850", "4073850", "4100220", "4180970", "4403050", "4450500", "4675680", "4695750", "4895550", "4915400", "4915400", "4999800", "5184900", "5499780", "5770680", "5983450", "6069150", "6761880", "7013520", "7732800", "7732800", "8200440", "8200440", "8504160", "8831840", "9263460", "9666000", "9710640", "9846090", "9870900", "10740000", "11059650", "11085780", "11126250", "11169680", "11599200", "11599200", "12388800", "13128120", "13271580", "13711590", "13763120", "14247120", "14368740", "14556840", "15026400", "15034140", "15065292", "16053180", "16993620", "17184000", "18172230", "18172230", "18207450", "19692180", "19692180", "21404240", "21404240", "21975720", "22227480", "22227480", "22820940", "26624430", "26755300", "27798840", "27924000", "28079590", "30427920", "32517980", "34987700", "39019690" });

                        List<TORSALIONode> nodeRs2 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < nodeRs2.Count; i++)
                        {
                            // Keeps only cells that have a v child and an r attribute containing
                            // the column letter; the || short-circuits, so the r value is read
                            // only after both existence tests have passed.
                            if (!(TORSALIONodeHelper.SearchNodeByName(nodeRs2[i], "v") != null && nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")) != null) || !nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")).value.Contains(G))
                            {
                                nodeRs2.RemoveAt(i); i--;
                            }
                        }

                        for (int j = 0; j < nodeRs2.Count; j++)
                        {
                            TORSALIOAttribute attr = nodeRs2[j].attributes.Find(nodeRs2[j].ByAttrName("r"));

                            // Excludes the header cell itself, for example K1, so only data rows
                            // are compared with the list.
                            if (attr != null && attr.value.Contains(G) && attr.value != G + "1")
                            {
                                bool isfound = false;
                                string getValue = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);

                                // Linear search that removes the first equal entry, so each
                                // expected value can satisfy only one cell.
                                for (int l = 0; l < dic.Count; l++)
                                {
                                    if (getValue == dic[l])
                                    {
                                        dic.RemoveAt(l);
                                        isfound = true;
                                        break;
                                    }
                                }

                                if (!isfound)
                                {
                                    // A value not in the list, or appearing more often than
                                    // listed, yields one -50 item locating that cell.
                                    results.Add(new ResultInfo(attr.value + "欄位為多的或錯誤的內容", (-50), "3-0-OK=" + attr.value + "=" + attr.value));
                                }
                            }
                        }

                        // Entries never consumed are values the column lacks; each adds a -50 item
                        // with an empty locator.
                        if (dic.Count > 0)
                        {
                            for (int l = 0; l < dic.Count; l++)
                            {
                                results.Add(new ResultInfo("找不到【" + dic[l] + "】之90年業績", (-50), ""));
                            }
                        }
                    }
                    else
                    {
                        // Reported with the J1 to O1 locator when no header cell holds 90年業績.
                        results.Add(new ResultInfo("找不到90年業績欄位", (-50), "3-0-OK=J1=O1"));
                    }
                }
                else
                {
                    // No row with r equal to 1 means the header cannot be located, so one -50 item
                    // is returned.
                    results.Add(new ResultInfo("找不到任何欄位", (-50), ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-50), ""));
            }

            return results;
        }

        /// <summary>
        /// Applies the procedure of s3001_05 to the 達成毛利 column and its own list of expected
        /// values.
        /// </summary>
        private static List<ResultInfo> s3001_06(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); i--;
                        }
                    }

                    // The header text is listed twice, so the scan continues after the first match
                    // and stops only when a second header cell also matches or the cells run out.
                    List<string> exist = new List<string>(new string[] { "達成毛利", "達成毛利" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null)
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    // Records the reference against the header text; a second
                                    // matching header cell would add a second entry under its own
                                    // reference.
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                    break;
                                }
                            }
                        }
                    }

                    string H = call.FirstOrDefault(x => x.Value == "達成毛利").Key;

                    if (H == null || H == "") { H = call.FirstOrDefault(x => x.Value == "達成毛利").Key; }
                    if (H == null || H == "") { H = call.FirstOrDefault(x => x.Value == "達成毛利").Key; }

                    // Reached with a null key only when no header cell matched 達成毛利.
                    if (H == null || H == "")
                    {
                        results.Add(new ResultInfo("找不到達成毛利欄位", (-50), "3-0-OK=J1=O1"));
                    }
                    else
                    {
                        // First character of the header reference becomes the column letter, for
                        // example L1 gives L.
                        H = H.Substring(0, 1);

                        // Expected 達成毛利 values as strings; each entry can be consumed by one cell
                        // only, and repeated entries must each be matched separately.
                        List<string> dic = new List<string>(new string[] { "83800", "227040", "227040", "264800", "321760", "354000", "354000", "361980", "361980", "422730", "442420", "477900", "536800", "603360", "696000", "711260", "754000", "756800", "787720", "787720", "807800", "810950", "829620", "845460", "851400", "870320", "1012220", "1050140", "1059520", "1140700", "1198800", "1198800", "1306000", "1306000", "1324000", "1324000", "1324000", "1347370", "1357100", "1392000", "1531440", "1548470", "1598400", "1598400", "1752300", "1752300", "1763100", "1798000", "1893900", "1914300", "2010600", "2019500", "2105730", "2113600", "2113600", "2151500", "2230200", "2366650", "2481400", "2573670", "2610000", "2908080", "3015900", "3325320", "3325320", "3526200", "3526200", "3656800", "3797800", "3983300", "4156650", "4176000", "4234140", "4244500", "4618500", "4755600", "4766900", "4785750", "4803100", "4987980", "4987980", "5328000", "5645520", "5706720", "5896940", "5918080", "6127200", "6178820", "6260400", "6462400", "6464700", "6478200", "6903000", "7308000", "7389600", "7814390", "7814390", "7830000", "8468280", "8468280", "9204000", "9204000", "9449960", "9558000", "9558000", "9813420", "11448990", "11505000", "11955440", "12008100", "12075140", "13084560", "13983000", "15045000", "16779740" });

                        List<TORSALIONode> nodeRs2 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < nodeRs2.Count; i++)
                        {
                            // Same filter as in s3001_05: cells without a v child or r attribute
                            // are dropped before the r value is read, and so are cells outside the
                            // column.
                            if (!(TORSALIONodeHelper.SearchNodeByName(nodeRs2[i], "v") != null && nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")) != null) || !nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")).value.Contains(H))
                            {
                                nodeRs2.RemoveAt(i); i--;
                            }
                        }

                        for (int j = 0; j < nodeRs2.Count; j++)
                        {
                            TORSALIOAttribute attr = nodeRs2[j].attributes.Find(nodeRs2[j].ByAttrName("r"));

                            // Skips the header cell, for example L1, so only data rows are
                            // compared.
                            if (attr != null && attr.value.Contains(H) && attr.value != H + "1")
                            {
                                bool isfound = false;
                                string getValue = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);

                                // Removes the first equal entry, so a value listed once cannot
                                // satisfy two cells.
                                for (int l = 0; l < dic.Count; l++)
                                {
                                    if (getValue == (dic[l]))
                                    {
                                        dic.RemoveAt(l);
                                        isfound = true;
                                        break;
                                    }
                                }

                                if (!isfound)
                                {
                                    // A value absent from the list, or present more often than
                                    // listed, adds a -50 item locating that cell.
                                    results.Add(new ResultInfo(attr.value + "欄位為多的或錯誤的內容", (-50), "3-0-OK=" + attr.value + "=" + attr.value));
                                }
                            }
                        }

                        // Each unconsumed entry adds a -50 item naming the value that the column
                        // lacks.
                        if (dic.Count > 0)
                        {
                            for (int l = 0; l < dic.Count; l++)
                            {
                                results.Add(new ResultInfo("找不到【" + dic[l] + "】之達成毛利", (-50), ""));
                            }
                        }
                    }
                }
                else
                {
                    results.Add(new ResultInfo("找不到任何欄位", (-50), ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-50), ""));
            }

            return results;
        }

        /// <summary>
        /// Applies the procedure of s3001_05 to the 年薪 column with its own list of expected values.
        /// </summary>
        private static List<ResultInfo> s3001_07(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(nodeRow1, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); i--;
                        }
                    }

                    // As in s3001_06, the header text is listed twice, so the scan runs until a
                    // second header cell matches or the cells run out.
                    List<string> exist = new List<string>(new string[] { "年薪", "年薪" });
                    Dictionary<string, string> call = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (exist.Count == 0) { break; }  // 全部都有了 不需再找

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null)
                        {
                            for (int k = 0; k < exist.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, exist[k]) != null)
                                {
                                    callExist++;
                                    call.Add(attr.value, exist[k]);
                                    exist.RemoveAt(k);
                                    break;
                                }
                            }
                        }
                    }

                    // Null key when no header cell matched 年薪, which sends control to the
                    // missing-column item.
                    string I = call.FirstOrDefault(x => x.Value == "年薪").Key;

                    if (I == null || I == "") { I = call.FirstOrDefault(x => x.Value == "年薪").Key; }

                    if (I == null || I == "")
                    {
                        results.Add(new ResultInfo("找不到年薪欄位", (-50), "3-0-OK=J1=O1"));
                    }
                    else
                    {
                        // First character of the header reference, for example M1 gives M.
                        I = I.Substring(0, 1);

                        // Many values repeat, for example 939360 occurs several times, and each
                        // occurrence must be matched by its own cell; the order of entries does
                        // not matter because each lookup searches the whole remaining list.
                        List<string> dic = new List<string>(new string[] { "484512", "939360", "939360", "480804", "302820", "480804", "480804", "309000", "309000", "480804", "302820", "939360", "444960", "309000", "389340", "364620", "309000", "480804", "484512", "484512", "315180", "321360", "430128", "309000", "309000", "364620", "364620", "309000", "729240", "444960", "430128", "430128", "729240", "289224", "480804", "480804", "484512", "364620", "321360", "302820", "315180", "389340", "457320", "457320", "321360", "321360", "309000", "939360", "430128", "430128", "430128", "289224", "302820", "939360", "669912", "480804", "315180", "939360", "444960", "315180", "289224", "430128", "321360", "939360", "939360", "430128", "302820", "729240", "430128", "364620", "457320", "444960", "480804", "389340", "430128", "315180", "430128", "309000", "484512", "309000", "309000", "389340", "484512", "444960", "289224", "669912", "309000", "729240", "939360", "302820", "729240", "457320", "669912", "321360", "309000", "480804", "480804", "321360", "430128", "430128", "302820", "302820", "389340", "444960", "939360", "364620", "669912", "729240", "315180", "302820", "444960", "430128", "457320", "484512", "480804" });

                        List<TORSALIONode> nodeRs2 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < nodeRs2.Count; i++)
                        {
                            // Drops cells lacking a v child or an r attribute before reading the r
                            // value, and then drops cells outside the 年薪 column.
                            if (!(TORSALIONodeHelper.SearchNodeByName(nodeRs2[i], "v") != null && nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")) != null) || !nodeRs2[i].attributes.Find(nodeRs2[i].ByAttrName("r")).value.Contains(I))
                            {
                                nodeRs2.RemoveAt(i); i--;
                            }
                        }

                        for (int j = 0; j < nodeRs2.Count; j++)
                        {
                            TORSALIOAttribute attr = nodeRs2[j].attributes.Find(nodeRs2[j].ByAttrName("r"));

                            // Skips the header cell so only data values are compared with the
                            // list.
                            if (attr != null && attr.value.Contains(I) && attr.value != I + "1")
                            {
                                bool isfound = false;
                                string getValue = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);

                                // Consumes the first equal entry so each listed occurrence
                                // satisfies one cell.
                                for (int l = 0; l < dic.Count; l++)
                                {
                                    if (getValue == dic[l])
                                    {
                                        dic.RemoveAt(l);
                                        isfound = true;
                                        break;
                                    }
                                }

                                if (!isfound)
                                {
                                    // Extra or unexpected values each cost 50 and point at their
                                    // own cell.
                                    results.Add(new ResultInfo(attr.value + "欄位為多的或錯誤的內容", (-50), "3-0-OK=" + attr.value + "=" + attr.value));
                                }
                            }
                        }

                        // Leftover entries each add a -50 item naming the missing 年薪 value.
                        if (dic.Count > 0)
                        {
                            for (int l = 0; l < dic.Count; l++)
                            {
                                results.Add(new ResultInfo("找不到【" + dic[l] + "】之年薪", (-50), ""));
                            }
                        }
                    }
                }
                else
                {
                    results.Add(new ResultInfo("找不到任何欄位", (-50), ""));
                }
            }
            else
            {
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-50), ""));
            }

            return results;
        }

        private static List<ResultInfo> s3001_08(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode nodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (nodeRow1 != null)
                {
                    // Counts every row node of the sheet, header row included.
                    List<TORSALIONode> getAllRow = TORSALIONodeHelper.SearchNodesByName(StartNode, "row");
                    int getAllRowCount = getAllRow.Count;
                    
                    // Any count other than 116 adds a -50 item, but the checks below still run.
                    if (!(getAllRow.Count == 116))
                    {
                        results.Add(new ResultInfo("內容需為民國90年的所有交易", (-50), ""));
                    }

                    // Takes every cell of the sheet, unlike the header-row list of the other
                    // routines, because the staff match below searches data rows.
                    List<TORSALIONode> nodeCs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                    for (int i = 0; i < nodeCs.Count; i++)
                    {
                        TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCs[i], "v");

                        if (nodeV == null)
                        {
                            nodeCs.RemoveAt(i); i--;
                        }

                        // Stops filtering once i reaches 1000, so cells beyond that point stay in
                        // the list even without a v child.
                        if (i >= 1000) { break; }
                    }

                    // 部門名稱 appears in both lists; which list claims a header cell depends on its
                    // column letter, as decided below.
                    List<string> existStaff = new List<string>(new string[] { "姓名", "現任職稱", "部門名稱", "年齡", "年資", "歷練", "本職", "專長" });
                    Dictionary<string, string> callStaff = new Dictionary<string, string>();
                    List<string> existSales = new List<string>(new string[] { "部門名稱", "業務姓名", "業績目標", "90年業績", "達成毛利", "年薪" });
                    Dictionary<string, string> callSales = new Dictionary<string, string>();
                    int callExist = 0;

                    for (int j = 0; j < nodeCs.Count; j++)
                    {
                        if (existStaff.Count == 0 && existSales.Count == 0) { break; }  // 全部都有了 不需再找

                        // A cell's ParentNode is its row node, whose r attribute holds the row
                        // number.
                        TORSALIOAttribute rowAttr = nodeCs[j].ParentNode.attributes.Find(nodeCs[j].ParentNode.ByAttrName("r"));

                        // Ends the header scan at the first cell whose row number exceeds 1;
                        // Convert.ToInt32 throws FormatException if that attribute is not numeric.
                        if (rowAttr != null && Convert.ToInt32(rowAttr.value) > 1) { break; }  // 只找第一列

                        TORSALIOAttribute attr = nodeCs[j].attributes.Find(nodeCs[j].ByAttrName("r"));

                        if (attr != null && (attr.value.Contains("A") || attr.value.Contains("B") || attr.value.Contains("C") || attr.value.Contains("D") || attr.value.Contains("E") || attr.value.Contains("F") || attr.value.Contains("G") || attr.value.Contains("H") || attr.value.Contains("I")))
                        {
                            for (int k = 0; k < existStaff.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, existStaff[k]) != null)
                                {
                                    callExist++;
                                    callStaff.Add(attr.value, existStaff[k]);
                                    existStaff.RemoveAt(k);
                                    // Stops at the first matching header so one cell fills one
                                    // header.
                                    break;
                                }
                            }
                        }
                        else if (attr != null)
                        {
                            for (int k = 0; k < existSales.Count(); k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, existSales[k]) != null)
                                {
                                    callExist++;
                                    callSales.Add(attr.value, existSales[k]);
                                    existSales.RemoveAt(k);
                                    // Same one-cell, one-header rule for the sales headers.
                                    break;
                                }
                            }
                        }

                        // Caps the header scan at 101 cells, indexes 0 to 100, even if headers are
                        // still pending.
                        if (j >= 100) { break; }
                    }

                    // Content checks need every column letter, so any unmatched header skips them
                    // and lists what was not found instead.
                    if (existStaff.Count == 0 && existSales.Count == 0)
                    {
                        // Every lookup here finds a key, because this branch runs only after each
                        // header text was moved into callStaff or callSales once; Substring keeps
                        // the column letter.
                        string Name = callStaff.FirstOrDefault(x => x.Value == "姓名").Key.Substring(0, 1);
                        string Title = callStaff.FirstOrDefault(x => x.Value == "現任職稱").Key.Substring(0, 1);
                        string Department = callStaff.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);
                        string Age = callStaff.FirstOrDefault(x => x.Value == "年齡").Key.Substring(0, 1);
                        string YearOfService = callStaff.FirstOrDefault(x => x.Value == "年資").Key.Substring(0, 1);
                        string Experience = callStaff.FirstOrDefault(x => x.Value == "歷練").Key.Substring(0, 1);
                        string Position = callStaff.FirstOrDefault(x => x.Value == "本職").Key.Substring(0, 1);
                        string Specialty = callStaff.FirstOrDefault(x => x.Value == "專長").Key.Substring(0, 1);
                        string SalesDepartment = callSales.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);
                        string SalesName = callSales.FirstOrDefault(x => x.Value == "業務姓名").Key.Substring(0, 1);
                        string Target = callSales.FirstOrDefault(x => x.Value == "業績目標").Key.Substring(0, 1);
                        string Sales = callSales.FirstOrDefault(x => x.Value == "90年業績").Key.Substring(0, 1);
                        string Profit = callSales.FirstOrDefault(x => x.Value == "達成毛利").Key.Substring(0, 1);
                        string Salary = callSales.FirstOrDefault(x => x.Value == "年薪").Key.Substring(0, 1);

                        // Starts false, so if no row holds the expected name the staff record
                        // counts as wrong.
                        bool isStaffCorrect = false;
                        int salesErrors = 0;

                        for (int i = 0; i < nodeCs.Count; i++)
                        {
                            TORSALIOAttribute attr = nodeCs[i].attributes.Find(nodeCs[i].ByAttrName("r"));

                            // A row qualifies when its name-column cell reads the expected name
                            // after spaces are removed.
                            if (attr != null && attr.value.Contains(Name) && TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "") == "丁組長")
                            {
                                // Set to true for each qualifying row and cleared by any failed
                                // field, so when the name occurs on several rows the last one
                                // decides.
                                isStaffCorrect = true;
                                // Row part of the reference, used to address the other staff
                                // columns on the same row, for example A40 gives 40 and, with 年齡
                                // in D, the age cell is D40.
                                string row = attr.value.Replace(Name, "");

                                if (TORSALIONodeHelper.getFieldValueString(StartNode, Name + row).Replace(" ", "") != "丁組長") { isStaffCorrect = false; }
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, Title + row).Replace(" ", "") != "助理工程師") { isStaffCorrect = false; }
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, Department + row).Replace(" ", "") != "維修部") { isStaffCorrect = false; }
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, Age + row).Replace(" ", "") != "38") { isStaffCorrect = false; }
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, YearOfService + row).Replace(" ", "") != "8") { isStaffCorrect = false; }

                                string experienceValue = TORSALIONodeHelper.getFieldValueString(StartNode, Experience + row).Replace(" ", "");
                                // The 歷練 cell passes only when all four titles occur in it, in any
                                // order and with other text allowed around them.
                                if (!(experienceValue.Contains("助理工程師") && experienceValue.Contains("研發工程師") && experienceValue.Contains("研發助理")) || !experienceValue.Contains("測試工程師")) { isStaffCorrect = false; }

                                string positionValue = TORSALIONodeHelper.getFieldValueString(StartNode, Position + row).Replace(" ", "");
                                // Both titles must occur in the 本職 cell; either one absent fails
                                // the record.
                                if (!positionValue.Contains("助理工程師") || !positionValue.Contains("研發工程師")) { isStaffCorrect = false; }

                                string specialtyValue = TORSALIONodeHelper.getFieldValueString(StartNode, Specialty + row).Replace(" ", "");
                                // The 專長 cell must contain both texts to pass.
                                if (!specialtyValue.Contains("卡維修") || !specialtyValue.Contains("電子電路")) { isStaffCorrect = false; }
                            }
                        }

                        // Finds the value nodes holding these two numbers as text; their rows
                        // identify which sales records to compare.
                        TORSALIONode nodeMinProfit = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "83800");
                        TORSALIONode nodeMaxProfit = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "16779740");

                        if (nodeMinProfit != null && nodeMaxProfit != null)
                        {
                            // The v node's parent is the cell and the cell's parent is the row, so
                            // two ParentNode steps reach the row number.
                            TORSALIOAttribute rowAttr = nodeMinProfit.ParentNode.ParentNode.attributes.Find(nodeMinProfit.ParentNode.ParentNode.ByAttrName("r"));
                            string row = rowAttr.value;

                            // Each mismatched field adds one to salesErrors; text fields are
                            // tested with SearchFieldContent and numeric fields by comparing
                            // getFieldValue with a number.
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, SalesDepartment + row, "業務二課") == null) { salesErrors++; }
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, SalesName + row, "莊國雄") == null) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Target + row) != 74930000) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Sales + row) != 194700) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Profit + row) != 83800) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Salary + row) != 484512) { salesErrors++; }

                            // Reuses rowAttr and row for the second record, the row holding
                            // 16779740.
                            rowAttr = nodeMaxProfit.ParentNode.ParentNode.attributes.Find(nodeMaxProfit.ParentNode.ParentNode.ByAttrName("r"));
                            row = rowAttr.value;

                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, SalesDepartment + row, "業務三課") == null) { salesErrors++; }
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, SalesName + row, "朱金倉") == null) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Target + row) != 100000000) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Sales + row) != 39019690) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Profit + row) != 16779740) { salesErrors++; }
                            if (TORSALIONodeHelper.getFieldValue(StartNode, Salary + row) != 480804) { salesErrors++; }
                        }
                        else
                        {
                            // When either number is absent no sales fields are compared, so
                            // salesErrors stays 0 and only a staff failure can add the second item
                            // below.
                            results.Add(new ResultInfo("資料內容有誤", (-100), ""));
                        }

                        // Staff and sales failures share this one -100 item, however many fields
                        // were wrong.
                        if (!isStaffCorrect || salesErrors > 0)
                        {
                            results.Add(new ResultInfo("資料內容有誤", (-100), ""));
                        }
                    }
                    else
                    {
                        // Joins the leftover header texts with 、, staff ones first, for example
                        // 年齡、年薪.
                        string missing = "";

                        for (int l = 0; l < existStaff.Count; l++)
                        {
                            missing += missing == "" ? existStaff[l] : "、" + existStaff[l];
                        }

                        for (int l = 0; l < existSales.Count; l++)
                        {
                            missing += missing == "" ? existSales[l] : "、" + existSales[l];
                        }

                        // A single -100 item lists every header that was not found.
                        results.Add(new ResultInfo("資料內容有誤 找不到：" + missing + " 等欄位，無法進行資料比對", (-100), "3-0-OK=1:1=Type.Missing"));
                    }
                }
                else
                {
                    // Without a row whose r is 1 no headers can be found, so the routine returns
                    // one -100 item.
                    results.Add(new ResultInfo("找不到任何欄位", (-100), ""));
                }
            }
            else
            {
                // A null StartNode gets the worksheet-not-found item at the same -100 as the
                // content failures.
                results.Add(new ResultInfo("找不到【3-0-OK】之工作表", (-100), ""));
            }

            return results;
        }
        #endregion
    }
}
