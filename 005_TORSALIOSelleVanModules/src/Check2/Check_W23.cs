/*
 * Grades an exercise's Word table against a fixed answer key; the table is read as a tree of
 * TORSALIONode elements named after WordprocessingML tags. Check maps a question ID to one private
 * routine. Each routine searches the tree on its own, shares no state with the others, and returns
 * ResultInfo findings, each pairing a message with a negative score and a location such as
 * "table=1_row_column". The content routines find a header row by keyword, walk the rows after it
 * and compare each named row's cell with a hard-coded dictionary of expected strings, reporting
 * wrong values, extra rows, absent people or wrong order. The remaining routines check layout:
 * title text and formatting, column headings, blank separator rows, repeated header rows,
 * thousands separators and right alignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Buffer;
using TORSALIO.Core;
using System.Text.RegularExpressions;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Every member is static and every list of findings is built fresh on each call. Calls for
    /// different question IDs can therefore run in any order, and none depends on another having
    /// run first.
    /// </summary>
    public class Check_W23
    {
        /// <summary>
        /// StartNode is the document root that the chosen routine searches. The returned list is
        /// empty when that routine finds nothing wrong, and also for any ID the switch does not
        /// list.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // Lower-casing makes the lookup case-insensitive, so "D2301_02" and "d2301_02" reach
            // the same routine; every case label below must therefore be written in lower case to
            // be reachable.
            string funcName = StepDetailQuestionID.ToLower();
            // There is no default branch: an ID not listed here leaves Result as the empty list
            // created above, which reads the same as a result with no findings.
            switch (funcName)
            {
                case "d2301_02":
                    Result = d2301_02(StartNode);
                    break;
                case "d2301_03":
                    Result = d2301_03(StartNode);
                    break;
                case "d2301_04":
                    Result = d2301_04(StartNode);
                    break;
                case "d2301_05":
                    Result = d2301_05(StartNode);
                    break;
                case "d2301_06":
                    Result = d2301_06(StartNode);
                    break;
                case "d2301_07":
                    Result = d2301_07(StartNode);
                    break;
                case "d2301_08":
                    Result = d2301_08(StartNode);
                    break;
                case "d2301_09":
                    Result = d2301_09(StartNode);
                    break;
                case "d2301_10":
                    Result = d2301_10(StartNode);
                    break;
                case "d2301_11":
                    Result = d2301_11(StartNode);
                    break;
                case "d2301_12":
                    Result = d2301_12(StartNode);
                    break;
                case "d2301_14":
                    Result = d2301_14(StartNode);
                    break;
                case "d2301_16":
                    Result = d2301_16(StartNode);
                    break;
                case "d2301_17":
                    Result = d2301_17(StartNode);
                    break;
                case "d2301_18":
                    Result = d2301_18(StartNode);
                    break;
            }
            return Result;
        }
        //部門名稱
        private static List<ResultInfo> d2301_02(TORSALIONode StartNode)
        {
            // Checks the four department heading rows. Each must appear once, in the order held by
            // Cs, with every other cell in its row left blank. Every finding here costs -50.
            List<ResultInfo> Result = new List<ResultInfo>();

            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            // StartNode must be non-null with children, and a table must have been found;
            // otherwise one -50 finding replaces every check. Most routines below open with the
            // same guard.
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NdataCount = 0;
                // Expected department names in their required order; posCs indexes the name
                // expected next, starting at the first.
                string[] Cs = { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                int posCs = 0;
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    // Only rows with more than three cells whose first cell has text are examined,
                    // so rows with fewer cells never count toward the order or the duplicate test.
                    if (listc.Count > 3)
                    {
                        string NameVal = TORSALIONodeHelper.getNodeText(listc[0]);
                        if(NameVal!="")
                        {
                            // The first cell equals the name expected next, so this row counts as
                            // that department's heading.
                            if (NameVal == Cs[posCs])
                            {
                                //右方應為空白
                                for (int j = 0; j < listc.Count; j++)
                                {
                                    // Cell 0 holds the name itself; every other non-empty cell
                                    // gets its own finding with a 1-based location. Example: a
                                    // stray value in the third cell of the sixth row is reported
                                    // at "table=1_6_3".
                                    if (j != 0)
                                    {
                                        string checkVal = TORSALIONodeHelper.getNodeText(listc[j]);
                                        if(checkVal.Length>0)
                                            Result.Add(new ResultInfo("部門名稱【" + NameVal + "】右方應為空白", -50, "table=1_" + (i + 1) + "_" + (j + 1)));                                        
                                    }
                                }
                                // posCs is capped at the last index so that Cs[posCs] never goes
                                // out of range. The trailing "" lets the index reach 4 only after
                                // the fourth name matches.
                                if (Cs.Length - 1 > posCs)
                                    posCs++;
                            }
                            else
                            {
                                // The name is not the one expected next. If it matches any
                                // department name, it is reported at the row's first cell, whether
                                // it is a repeat or comes out of order. The "" entry cannot match
                                // here because NameVal is non-empty, and text that is no
                                // department name is ignored. Example: with posCs at 0, a
                                // second-department row is reported and posCs stays at 0.
                                for (int x = 0; x < Cs.Length; x++)
                                {
                                    if (Cs[x] == NameVal)
                                    {
                                        Result.Add(new ResultInfo("每一「部門名稱」只能出現一次", -50, "table=1_" + (i + 1) + "_1"));                                        
                                    }
                                }
                            }
                        }
                    }
                }
                // This summary finding is added unless posCs reached the last index, which
                // requires all four departments to have been matched in order.
                if (NdataCount > 0 || posCs != (Cs.Length - 1))
                    Result.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50, ""));
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        /// <summary>
        /// Checks annual salaries by name and the order of the five members listed under each of
        /// four departments. Unlike d2301_06, it does not list absent people; a department member
        /// who is absent shows up only through that department's order finding.
        /// </summary>
        private static List<ResultInfo> d2301_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int Nyear = -1;
                // In each row with more than four cells, a cell whose space-stripped text contains
                // "姓名" sets NamePos, and a cell containing "年薪" sets Nyear. The last matching cell
                // in a row wins, and the two columns may come from different rows.
                for (int i = 0; i < listtr.Count; i++)
                {
                    // This test runs at the top of the next iteration, so startPos becomes the
                    // index of the row after the one that completed the header. If that row is the
                    // table's last, the loop ends with startPos still -1 and the header is
                    // reported as not found.
                    if (NamePos != -1 && Nyear != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            if (NameVal.Contains("年薪"))
                                Nyear = j;
                        }
                    }
                }
                // A missing header takes precedence over the row-count test. At most one of these
                // two findings is added, and when either is added the data comparison is skipped.
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或年薪資欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    // Fewer than four rows in the whole table, counting title and header rows, is
                    // treated as too little data to compare.
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    // Expected annual salary per person as a plain digit string. Dictionary.Add
                    // throws on a repeated key, so each name may be added only once. Values are
                    // compared as text, not as numbers.
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("張財全","526845");
                    dataD.Add("陳建岳","390885");
                    dataD.Add("陳舜庭","866745");
                    dataD.Add("楊習仁","491156");
                    dataD.Add("劉伯村","467363");
                    dataD.Add("王禾","1002705");
                    dataD.Add("吳淑芬","535343");
                    dataD.Add("林俊成","552338");
                    dataD.Add("程光民","435072");
                    dataD.Add("黃憲政","586328");
                    dataD.Add("鄭元杰","526845");
                    dataD.Add("鄭黛明","603323");
                    dataD.Add("謝忠証","492855");
                    dataD.Add("謝彗萍","586328");
                    dataD.Add("簡清皛","526845");
                    dataD.Add("魏阿輝","509850");
                    dataD.Add("王芳香","475860");
                    dataD.Add("施美芳","1187951");
                    dataD.Add("許進發","356895");
                    dataD.Add("陳淑慧","390885");
                    dataD.Add("劉大慶","509850");
                    dataD.Add("王德惠","628815");
                    dataD.Add("林森和","645810");
                    dataD.Add("徐煥坤","611820");
                    dataD.Add("張藍方","1145463");
                    dataD.Add("黃志文","1125069");
                    dataD.Add("江正維","1036695");
                    dataD.Add("李垂文","586328");
                    dataD.Add("張景松","535343");
                    dataD.Add("莊清媚","560835");
                    dataD.Add("盧大為","560835");
                    dataD.Add("方鎮深","543840");
                    dataD.Add("王演銓","649209");
                    dataD.Add("易君揚","1278024");
                    dataD.Add("楊銘哲","462264");
                    dataD.Add("鄭秀家","620318");
                    dataD.Add("鍾智慧","501353");
                    dataD.Add("林國和","1053690");
                    dataD.Add("張琪","382388");
                    dataD.Add("許鴻章","433373");
                    dataD.Add("陳弘昌","373890");
                    dataD.Add("黃大倫","458865");
                    dataD.Add("黃秋好","397683");
                    dataD.Add("黃振清","586328");
                    dataD.Add("王繡瑩","679800");
                    dataD.Add("李德竹","1104675");
                    dataD.Add("沈榮治","700194");
                    dataD.Add("林俐君","462264");
                    dataD.Add("胡富傑","586328");
                    dataD.Add("唐德義","535343");
                    dataD.Add("鍾海萍","424875");
                    dataD.Add("王玉治","591426");
                    dataD.Add("吳美成","591426");
                    dataD.Add("林鳳春","1002705");
                    dataD.Add("陳曉蘭","501353");
                    dataD.Add("葉秀珠","421476");
                    dataD.Add("向大鵬","397683");
                    dataD.Add("吳國信","628815");
                    dataD.Add("莊國雄","666204");
                    dataD.Add("陳詔芳","472461");
                    dataD.Add("陳雅賢","921129");
                    dataD.Add("朱金倉","661106");
                    dataD.Add("林玉堂","433373");
                    dataD.Add("張世興","1189650");
                    dataD.Add("張志輝","535343");
                    dataD.Add("謝穎青","416378");
                    dataD.Add("毛渝南","1291620");
                    dataD.Add("李進祿","424875");
                    dataD.Add("林鵬翔","611820");
                    dataD.Add("郭曜明","441870");
                    dataD.Add("陳惠娟","390885");
                    dataD.Add("方重圍","3144075");
                    dataD.Add("林朝財","1223640");
                    dataD.Add("范揚耀","535343");
                    dataD.Add("祝閔豪","535343");
                    dataD.Add("高鴻烈","535343");
                    dataD.Add("陳美玉","586328");
                    dataD.Add("鄭力中","552338");
                    dataD.Add("顧舜生","565934");
                    dataD.Add("邱資堡","477560");
                    dataD.Add("洪惠芬","186945");
                    dataD.Add("溫智傑","356895");
                    dataD.Add("丁組長","484358");
                    dataD.Add("何信穎","644111");
                    dataD.Add("吳寶珠","552338");
                    dataD.Add("李秋煌","435072");
                    dataD.Add("季正杰","1036695");
                    dataD.Add("林靜秋","1011203");
                    dataD.Add("洪毓祥","679800");
                    dataD.Add("張治","642411");
                    dataD.Add("連邦俊","491156");
                    dataD.Add("陳福金","475860");
                    dataD.Add("劉柏村","526845");
                    dataD.Add("何茂宗","2617230");
                    dataD.Add("林建興","2345310");
                    dataD.Add("黃慧萍","1393590");
                    dataD.Add("蔡豪鈞","611820");

                    // Required order of each department's five members. The trailing "" keeps
                    // ncK[ncNamePos] in range once all five have matched, since the pointer stops
                    // at index 5.
                    string[] ncK = { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "" };
                    string[] ncK2 = { "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "" };
                    string[] ncK3 = { "張世興", "朱金倉", "張志輝","林玉堂", "謝穎青", "" };
                    string[] ncK4 = { "毛渝南", "林鵬翔", "郭曜明","李進祿", "陳惠娟", "" };
                    // Each ncNamePos indexes the member expected next in its list; each ncCnt
                    // counts names from that list that were seen out of turn.
                    int ncNamePos = 0;
                    int ncCnt = 0;
                    int ncNamePos2 = 0;
                    int ncCnt2 = 0;
                    int ncNamePos3 = 0;
                    int ncCnt3 = 0;
                    int ncNamePos4 = 0;
                    int ncCnt4 = 0;
                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        // When the row has too few cells to reach NamePos, the name becomes "".
                        // That is not a key, and the else branch below ignores empty text, so
                        // short rows are skipped without a finding.
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        if (dataD.ContainsKey(NameVal))
                        {                            
                            string valItem = dataD[NameVal];
                            // Spaces and thousands separators are stripped before the exact string
                            // compare. "1,002,705" becomes "1002705" and matches, while
                            // "1002705.00" or a "$" prefix does not. A missing cell compares as ""
                            // and is reported.
                            string ItemVal = listc.Count <= Nyear ? "" : TORSALIONodeHelper.getNodeText(listc[Nyear]).Replace(" ", "").Replace(",", "");
                            if (valItem != ItemVal)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 "+(Nyear + 1)+" 欄" + NameVal + "的年薪資錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (Nyear + 1)));
                            }

                            // Removing the entry after its first row means a later row with the
                            // same name is no longer a key. That row falls to the else branch and
                            // is reported as extra content.
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                            // Uses the same scheme as d2301_02, run separately for each of the
                            // four lists: a name equal to the expected member advances that list's
                            // pointer, capped at the index of the "" entry.
                            if (NameVal == ncK[ncNamePos])
                            {
                                if (ncK.Length - 1 > ncNamePos)
                                    ncNamePos++;
                            }
                            else
                            {
                                // A name from this list seen out of turn is counted. Names from
                                // the other lists never match here, so each list judges only its
                                // own members. Example: members 1, 3, 2 in that order leave the
                                // pointer at 2 and the count at 1, so the order finding is added.
                                for (int q = 0; q < ncK.Length; q++)
                                {
                                    if (ncK[q] == NameVal)
                                        ncCnt++;
                                }
                            }

                            if (NameVal == ncK2[ncNamePos2])
                            {
                                if (ncK2.Length - 1 > ncNamePos2)
                                    ncNamePos2++;
                            }
                            else
                            {
                                for (int q = 0; q < ncK2.Length; q++)
                                {
                                    if (ncK2[q] == NameVal)
                                        ncCnt2++;
                                }
                            }

                            if (NameVal == ncK3[ncNamePos3])
                            {
                                if (ncK3.Length - 1 > ncNamePos3)
                                    ncNamePos3++;
                            }
                            else
                            {
                                for (int q = 0; q < ncK3.Length; q++)
                                {
                                    if (ncK3[q] == NameVal)
                                        ncCnt3++;
                                }
                            }

                            if (NameVal == ncK4[ncNamePos4])
                            {
                                if (ncK4.Length - 1 > ncNamePos4)
                                    ncNamePos4++;
                            }
                            else
                            {
                                for (int q = 0; q < ncK4.Length; q++)
                                {
                                    if (ncK4[q] == NameVal)
                                        ncCnt4++;
                                }
                            }


                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("課") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length>0)
                        {
                            // A row whose name is not in the key is reported as extra, unless it
                            // is empty or contains "姓名", "課", "總", "部門" or "計". That lets heading,
                            // department and total rows pass. Column 0 in the location is used
                            // where no single cell is meant.
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    // Passing needs all five members matched in order (pointer at 5) and no
                    // out-of-turn sighting. A member who is absent or written differently stops
                    // the pointer early and triggers the finding. Each department adds at most one
                    // -50 finding here.
                    if (ncCnt > 0 || ncNamePos!=5)
                        Result.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：林鳳春、王玉治、吳美成、陳曉蘭、葉秀珠", -50, ""));
                    if (ncCnt2 > 0 || ncNamePos2 != 5)
                        Result.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：陳雅賢、莊國雄、吳國信、陳詔芳、向大鵬", -50, ""));
                    if (ncCnt3 > 0 || ncNamePos3 != 5)
                        Result.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：張世興、朱金倉、張志輝、林玉堂、謝穎青", -50, ""));
                    if (ncCnt4 > 0 || ncNamePos4 != 5)
                        Result.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：毛渝南、林鵬翔、郭曜明、李進祿、陳惠娟", -50, ""));

                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        //未休假獎金
        private static List<ResultInfo> d2301_04(TORSALIONode StartNode)
        {
            // Checks each person's unused-leave bonus against the key and lists any of the twenty
            // required department members who never appear. Each wrong value costs -50, and all
            // absent members share one further -50 finding.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int ItemPos = -1;
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (NamePos != -1 && ItemPos != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            // The bonus column is the header cell whose text contains both "未休"
                            // and "獎金", in either order. If several cells in the header row
                            // qualify, the rightmost one is used.
                            if (NameVal.Contains("未休") && NameVal.Contains("獎金"))
                                ItemPos = j;
                        }
                    }
                }
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    // The twenty people who must appear. Entries are removed as their rows are
                    // seen, and whatever remains is reported after the loop. Only these names are
                    // checked for absence; other people in the key may be left out without a
                    // finding.
                    List<string> keyD = new List<string>() { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝","林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明","李進祿", "陳惠娟" };
                    // Expected bonus per person as digit strings. A zero bonus is written "0", so
                    // a blank cell for that person is still reported as wrong.
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("張財全","7983");
                    dataD.Add("陳建岳","5923");
                    dataD.Add("陳舜庭","13133");
                    dataD.Add("楊習仁","7442");
                    dataD.Add("劉伯村","7081");
                    dataD.Add("王禾","30385");
                    dataD.Add("吳淑芬","3476");
                    dataD.Add("林俊成","4782");
                    dataD.Add("程光民","6592");
                    dataD.Add("黃憲政","7615");
                    dataD.Add("鄭元杰","15965");
                    dataD.Add("鄭黛明","13059");
                    dataD.Add("謝忠証","7468");
                    dataD.Add("謝彗萍","7615");
                    dataD.Add("簡清皛","1140");
                    dataD.Add("魏阿輝","7725");
                    dataD.Add("王芳香","1030");
                    dataD.Add("施美芳","0");
                    dataD.Add("許進發","10043");
                    dataD.Add("陳淑慧","846");
                    dataD.Add("劉大慶","15450");
                    dataD.Add("王德惠","0");
                    dataD.Add("林森和","9785");
                    dataD.Add("徐煥坤","9270");
                    dataD.Add("張藍方","34711");
                    dataD.Add("黃志文","34093");
                    dataD.Add("江正維","31415");
                    dataD.Add("李垂文","0");
                    dataD.Add("張景松","0");
                    dataD.Add("莊清媚","0");
                    dataD.Add("盧大為","10925");
                    dataD.Add("方鎮深","16480");
                    dataD.Add("王演銓","5621");
                    dataD.Add("易君揚","24897");
                    dataD.Add("楊銘哲","14008");
                    dataD.Add("鄭秀家","6713");
                    dataD.Add("鍾智慧","3256");
                    dataD.Add("林國和","20526");
                    dataD.Add("張琪","828");
                    dataD.Add("許鴻章","0");
                    dataD.Add("陳弘昌","0");
                    dataD.Add("黃大倫","0");
                    dataD.Add("黃秋好","0");
                    dataD.Add("黃振清","10153");
                    dataD.Add("王繡瑩","2943");
                    dataD.Add("李德竹","16738");
                    dataD.Add("沈榮治","19702");
                    dataD.Add("林俐君","7004");
                    dataD.Add("胡富傑","0");
                    dataD.Add("唐德義","8111");
                    dataD.Add("鍾海萍","920");
                    dataD.Add("王玉治","17922");
                    dataD.Add("吳美成","2560");
                    dataD.Add("林鳳春","10852");
                    dataD.Add("陳曉蘭","7596");
                    dataD.Add("葉秀珠","3649");
                    dataD.Add("向大鵬","5165");
                    dataD.Add("吳國信","9528");
                    dataD.Add("莊國雄","7210");                    
                    dataD.Add("陳詔芳","4091");
                    dataD.Add("陳雅賢","27913");
                    dataD.Add("朱金倉","12879");
                    dataD.Add("林玉堂","3752");
                    dataD.Add("張世興","15450");
                    dataD.Add("張志輝","8111");
                    dataD.Add("謝穎青","901");
                    dataD.Add("毛渝南","11183");
                    dataD.Add("李進祿","4598");
                    dataD.Add("林鵬翔","3973");
                    dataD.Add("郭曜明","2869");
                    dataD.Add("陳惠娟","11845");
                    dataD.Add("方重圍","34027");
                    dataD.Add("林朝財","10594");                    
                    dataD.Add("范揚耀","8111");
                    dataD.Add("祝閔豪","15064");
                    dataD.Add("高鴻烈","0");
                    dataD.Add("陳美玉","2538");
                    dataD.Add("鄭力中","1196");
                    dataD.Add("顧舜生","1225");
                    dataD.Add("邱資堡","0");
                    dataD.Add("洪惠芬","4046");
                    dataD.Add("溫智傑","4635");
                    dataD.Add("丁組長","7339");
                    dataD.Add("何信穎","9759");
                    dataD.Add("吳寶珠","16738");
                    dataD.Add("李秋煌","6592");
                    dataD.Add("季正杰","11220");
                    dataD.Add("林靜秋","26265");
                    dataD.Add("洪毓祥","20600");
                    dataD.Add("張治","19467");
                    dataD.Add("連邦俊","14884");
                    dataD.Add("陳福金","7210");
                    dataD.Add("劉柏村","7983");
                    dataD.Add("何茂宗","62315");
                    dataD.Add("林建興","71070");
                    dataD.Add("黃慧萍","42230");
                    dataD.Add("蔡豪鈞","0");

                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        if (dataD.ContainsKey(NameVal))
                        {
                            // Find returns null when the name is not in keyD, so only required
                            // names are removed. A repeated row never reaches this point, because
                            // its key was already dropped from dataD.
                            var f1 = keyD.Find(x => x == NameVal);
                            if (f1 != null)
                                keyD.Remove(NameVal);

                            string valItem = dataD[NameVal];
                            // As in the salary check, spaces and commas are removed from the cell
                            // text, which must then equal the key's string exactly. With too few
                            // cells the value is "" and is reported.
                            string ItemVal = listc.Count <= ItemPos ? "" :  TORSALIONodeHelper.getNodeText(listc[ItemPos]).Replace(" ", "").Replace(",", "");
                            if (valItem != ItemVal)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (ItemPos + 1) + " 欄" + NameVal + "的未休假獎金錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (ItemPos + 1)));
                            }
                            // Dropping the key after first use turns any second row for the same
                            // person into extra content for the else branch below.
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                        {
                            // Same exemption list as d2301_03, except that "業務" replaces "課". A
                            // department heading row still passes because its name contains "業務".
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    // Joins the leftover required names with "、", with no separator before the
                    // first: two absent names A and B give "A、B". The summary finding is skipped
                    // when no names are left.
                    string strmp = "";
                    for (int mi = 0; mi < keyD.Count; mi++)
                    {
                        strmp += strmp == "" ? keyD[mi] : "、" + keyD[mi];
                    }
                    if (strmp != "")
                        Result.Add(new ResultInfo("找不到：" + strmp + " 等人之未休假獎金", -50, ""));
                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }
        //加班費
        private static List<ResultInfo> d2301_05(TORSALIONode StartNode)
        {
            // Follows the same flow as d2301_04 for overtime pay. A header cell containing "加班"
            // picks the column, each named row's value must equal the key, and absent required
            // members are listed in one finding.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int ItemPos = -1;
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (NamePos != -1 && ItemPos != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            // Any header text containing "加班" qualifies, including a longer
                            // heading. If several header cells contain it, the rightmost one is
                            // used.
                            if (NameVal.Contains("加班"))
                                ItemPos = j;
                        }
                    }
                }
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或加班費欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    List<string> keyD = new List<string>() { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };
                    // Expected overtime per person as digit strings. Zero is written "0", and a
                    // blank cell does not equal it.
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("張財全","1069");
                    dataD.Add("陳建岳","635");
                    dataD.Add("陳舜庭","0");
                    dataD.Add("楊習仁","0");
                    dataD.Add("劉伯村","759");
                    dataD.Add("王禾","2035");
                    dataD.Add("吳淑芬","0");
                    dataD.Add("林俊成","448");
                    dataD.Add("程光民","0");
                    dataD.Add("黃憲政","476");
                    dataD.Add("鄭元杰","0");
                    dataD.Add("鄭黛明","0");
                    dataD.Add("謝忠証","0");
                    dataD.Add("謝彗萍","476");
                    dataD.Add("簡清皛","641");
                    dataD.Add("魏阿輝","0");
                    dataD.Add("王芳香","386");
                    dataD.Add("施美芳","1446");
                    dataD.Add("許進發","0");
                    dataD.Add("陳淑慧","635");
                    dataD.Add("劉大慶","414");
                    dataD.Add("王德惠","1021");                    
                    dataD.Add("林森和","524");
                    dataD.Add("徐煥坤","2731");
                    dataD.Add("張藍方","4649");
                    dataD.Add("黃志文","4109");
                    dataD.Add("江正維","3366");
                    dataD.Add("李垂文","2142");
                    dataD.Add("張景松","3042");
                    dataD.Add("莊清媚","1593");
                    dataD.Add("盧大為","2959");
                    dataD.Add("方鎮深","1104");
                    dataD.Add("王演銓","790");
                    dataD.Add("易君揚","2075");
                    dataD.Add("楊銘哲","938");
                    dataD.Add("鄭秀家","0");
                    dataD.Add("鍾智慧","1221");
                    dataD.Add("林國和","2993");
                    dataD.Add("張琪","466");
                    dataD.Add("許鴻章","1055");
                    dataD.Add("陳弘昌","607");
                    dataD.Add("黃大倫","559");
                    dataD.Add("黃秋好","0");
                    dataD.Add("黃振清","1190");
                    dataD.Add("王繡瑩","1379");
                    dataD.Add("李德竹","1793");
                    dataD.Add("沈榮治","853");
                    dataD.Add("林俐君","750");
                    dataD.Add("胡富傑","714");
                    dataD.Add("唐德義","1521");
                    dataD.Add("鍾海萍","690");
                    dataD.Add("王玉治","0");
                    dataD.Add("吳美成","480");
                    dataD.Add("林鳳春","1221");
                    dataD.Add("陳曉蘭","814");
                    dataD.Add("葉秀珠","342");
                    dataD.Add("向大鵬","0");
                    dataD.Add("吳國信","1276");
                    dataD.Add("莊國雄","1082");
                    dataD.Add("陳詔芳","1150");
                    dataD.Add("陳雅賢","1495");
                    dataD.Add("朱金倉","0");
                    dataD.Add("林玉堂","352");
                    dataD.Add("張世興","0");
                    dataD.Add("張志輝","1304");
                    dataD.Add("謝穎青","0");
                    dataD.Add("毛渝南","2097");
                    dataD.Add("李進祿","690");
                    dataD.Add("林鵬翔","1738");
                    dataD.Add("郭曜明","359");
                    dataD.Add("陳惠娟","793");
                    dataD.Add("方重圍","0");
                    dataD.Add("林朝財","0");
                    dataD.Add("范揚耀","0");
                    dataD.Add("祝閔豪","869");
                    dataD.Add("高鴻烈","0");
                    dataD.Add("陳美玉","0");
                    dataD.Add("鄭力中","1121");
                    dataD.Add("顧舜生","0");
                    dataD.Add("邱資堡","775");
                    dataD.Add("洪惠芬","0");
                    dataD.Add("溫智傑","579");
                    dataD.Add("丁組長","197");
                    dataD.Add("何信穎","1046");
                    dataD.Add("吳寶珠","897");
                    dataD.Add("李秋煌","353");
                    dataD.Add("季正杰","0");
                    dataD.Add("林靜秋","0");
                    dataD.Add("洪毓祥","1104");
                    dataD.Add("張治","2086");
                    dataD.Add("連邦俊","0");
                    dataD.Add("陳福金","579");
                    dataD.Add("劉柏村","641");
                    dataD.Add("何茂宗","0");
                    dataD.Add("林建興","3807");
                    dataD.Add("黃慧萍","6221");
                    dataD.Add("蔡豪鈞","0");

                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        if (dataD.ContainsKey(NameVal))
                        {
                            var f1 = keyD.Find(x => x == NameVal);
                            if (f1 != null)
                                keyD.Remove(NameVal);

                            string valItem = dataD[NameVal];
                            // The cell text loses spaces and commas and must then equal the key
                            // exactly, so "1,221" passes as "1221".
                            string ItemVal = listc.Count <= ItemPos ? "" :  TORSALIONodeHelper.getNodeText(listc[ItemPos]).Replace(" ", "").Replace(",", "");
                            if (valItem != ItemVal)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (ItemPos + 1) + " 欄" + NameVal + "的加班費錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (ItemPos + 1)));
                            }
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                        {
                            // A row whose name is not, or is no longer, in the key counts as
                            // extra, unless it is blank or carries one of the exempt words.
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    // Every required member not removed from keyD above is listed here, in the
                    // list's original order.
                    string strmp = "";
                    for (int mi = 0; mi < keyD.Count; mi++)
                    {
                        strmp += strmp == "" ? keyD[mi] : "、" + keyD[mi];
                    }
                    if (strmp != "")
                        Result.Add(new ResultInfo("找不到：" + strmp + " 等人之加班費", -50, ""));

                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        //年薪資
        private static List<ResultInfo> d2301_06(TORSALIONode StartNode)
        {
            // Checks annual salaries with the same key as d2301_03 but in the style of d2301_04.
            // No department order is checked, and the twenty required members who are absent are
            // listed in one finding.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int Nyear = -1;
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (NamePos != -1 && Nyear != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            if (NameVal.Contains("年薪"))
                                Nyear = j;
                        }
                    }
                }
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或年薪資欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    // Required members, removed as their rows are met; the rest are reported after
                    // the loop.
                    List<string> keyD = new List<string>() { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("張財全","526845");
                    dataD.Add("陳建岳","390885");
                    dataD.Add("陳舜庭","866745");
                    dataD.Add("楊習仁","491156");
                    dataD.Add("劉伯村","467363");
                    dataD.Add("王禾","1002705");
                    dataD.Add("吳淑芬","535343");
                    dataD.Add("林俊成","552338");
                    dataD.Add("程光民","435072");
                    dataD.Add("黃憲政","586328");
                    dataD.Add("鄭元杰","526845");
                    dataD.Add("鄭黛明","603323");
                    dataD.Add("謝忠証","492855");
                    dataD.Add("謝彗萍","586328");
                    dataD.Add("簡清皛","526845");
                    dataD.Add("魏阿輝","509850");
                    dataD.Add("王芳香","475860");
                    dataD.Add("施美芳","1187951");
                    dataD.Add("許進發","356895");
                    dataD.Add("陳淑慧","390885");
                    dataD.Add("劉大慶","509850");
                    dataD.Add("王德惠","628815");
                    dataD.Add("林森和","645810");
                    dataD.Add("徐煥坤","611820");
                    dataD.Add("張藍方","1145463");
                    dataD.Add("黃志文","1125069");
                    dataD.Add("江正維","1036695");
                    dataD.Add("李垂文","586328");
                    dataD.Add("張景松","535343");
                    dataD.Add("莊清媚","560835");
                    dataD.Add("盧大為","560835");
                    dataD.Add("方鎮深","543840");
                    dataD.Add("王演銓","649209");
                    dataD.Add("易君揚","1278024");
                    dataD.Add("楊銘哲","462264");
                    dataD.Add("鄭秀家","620318");
                    dataD.Add("鍾智慧","501353");
                    dataD.Add("林國和","1053690");
                    dataD.Add("張琪","382388");
                    dataD.Add("許鴻章","433373");
                    dataD.Add("陳弘昌","373890");
                    dataD.Add("黃大倫","458865");
                    dataD.Add("黃秋好","397683");
                    dataD.Add("黃振清","586328");
                    dataD.Add("王繡瑩","679800");
                    dataD.Add("李德竹","1104675");
                    dataD.Add("沈榮治","700194");
                    dataD.Add("林俐君","462264");
                    dataD.Add("胡富傑","586328");
                    dataD.Add("唐德義","535343");
                    dataD.Add("鍾海萍","424875");
                    dataD.Add("王玉治","591426");
                    dataD.Add("吳美成","591426");
                    dataD.Add("林鳳春","1002705");
                    dataD.Add("陳曉蘭","501353");
                    dataD.Add("葉秀珠","421476");
                    dataD.Add("向大鵬","397683");
                    dataD.Add("吳國信","628815");
                    dataD.Add("莊國雄","666204");
                    dataD.Add("陳詔芳","472461");
                    dataD.Add("陳雅賢","921129");
                    dataD.Add("朱金倉","661106");
                    dataD.Add("林玉堂","433373");
                    dataD.Add("張世興","1189650");
                    dataD.Add("張志輝","535343");
                    dataD.Add("謝穎青","416378");
                    dataD.Add("毛渝南","1291620");
                    dataD.Add("李進祿","424875");
                    dataD.Add("林鵬翔","611820");
                    dataD.Add("郭曜明","441870");
                    dataD.Add("陳惠娟","390885");
                    dataD.Add("方重圍","3144075");
                    dataD.Add("林朝財","1223640");
                    dataD.Add("范揚耀","535343");
                    dataD.Add("祝閔豪","535343");
                    dataD.Add("高鴻烈","535343");
                    dataD.Add("陳美玉","586328");
                    dataD.Add("鄭力中","552338");
                    dataD.Add("顧舜生","565934");
                    dataD.Add("邱資堡","477560");
                    dataD.Add("洪惠芬","186945");
                    dataD.Add("溫智傑","356895");
                    dataD.Add("丁組長","484358");
                    dataD.Add("何信穎","644111");
                    dataD.Add("吳寶珠","552338");
                    dataD.Add("李秋煌","435072");
                    dataD.Add("季正杰","1036695");
                    dataD.Add("林靜秋","1011203");
                    dataD.Add("洪毓祥","679800");
                    dataD.Add("張治","642411");
                    dataD.Add("連邦俊","491156");
                    dataD.Add("陳福金","475860");
                    dataD.Add("劉柏村","526845");
                    dataD.Add("何茂宗","2617230");
                    dataD.Add("林建興","2345310");
                    dataD.Add("黃慧萍","1393590");
                    dataD.Add("蔡豪鈞","611820");
                    
                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        if (dataD.ContainsKey(NameVal))
                        {
                            var f1 = keyD.Find(x => x == NameVal);
                            if (f1 != null)
                                keyD.Remove(NameVal);

                            string valItem = dataD[NameVal];
                            // Spaces and commas are removed before the exact compare, so "591,426"
                            // equals the key's "591426".
                            string ItemVal = listc.Count <= Nyear ? "" :  TORSALIONodeHelper.getNodeText(listc[Nyear]).Replace(" ", "").Replace(",", "");
                            if (valItem != ItemVal)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (Nyear + 1) + " 欄" + NameVal + "的年薪資錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (Nyear + 1)));
                            }
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                        {
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    string strmp = "";
                    for (int mi = 0; mi < keyD.Count; mi++)
                    {
                        strmp += strmp == "" ? keyD[mi] : "、" + keyD[mi];
                    }
                    if (strmp != "")
                        Result.Add(new ResultInfo("找不到：" + strmp + " 等人之年薪資", -50, ""));
                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }
        //業績總額
        private static List<ResultInfo> d2301_07(TORSALIONode StartNode)
        {
            // Checks sales totals in the same shape as d2301_04, keyed on the column whose header
            // contains "業績".
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int ItemPos = -1;
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (NamePos != -1 && ItemPos != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            if (NameVal.Contains("業績"))
                                ItemPos = j;
                        }
                    }
                }
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或業績總額欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    List<string> keyD = new List<string>() { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };
                    // Only some of the twenty department members have non-zero sales; everyone
                    // else expects "0". Because the compare is on text, a blank or "-" in such a
                    // cell does not equal "0" and is reported.
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("張財全","0");
                    dataD.Add("陳建岳","0");
                    dataD.Add("陳舜庭","0");
                    dataD.Add("楊習仁","0");
                    dataD.Add("劉伯村","0");
                    dataD.Add("王禾","0");
                    dataD.Add("吳淑芬","0");
                    dataD.Add("林俊成","0");
                    dataD.Add("程光民","0");
                    dataD.Add("黃憲政","0");
                    dataD.Add("鄭元杰","0");
                    dataD.Add("鄭黛明","0");
                    dataD.Add("謝忠証","0");
                    dataD.Add("謝彗萍","0");
                    dataD.Add("簡清皛","0");
                    dataD.Add("魏阿輝","0");
                    dataD.Add("王芳香","0");
                    dataD.Add("施美芳","0");
                    dataD.Add("許進發","0");
                    dataD.Add("陳淑慧","0");
                    dataD.Add("劉大慶","0");
                    dataD.Add("王德惠","0");
                    dataD.Add("林森和","0");
                    dataD.Add("徐煥坤","0");
                    dataD.Add("張藍方","0");
                    dataD.Add("黃志文","0");
                    dataD.Add("江正維","0");
                    dataD.Add("李垂文","0");
                    dataD.Add("張景松","0");
                    dataD.Add("莊清媚","0");
                    dataD.Add("盧大為","0");
                    dataD.Add("方鎮深","0");
                    dataD.Add("王演銓","0");
                    dataD.Add("易君揚","0");
                    dataD.Add("楊銘哲","0");
                    dataD.Add("鄭秀家","0");
                    dataD.Add("鍾智慧","0");
                    dataD.Add("林國和","0");
                    dataD.Add("張琪","0");
                    dataD.Add("許鴻章","0");
                    dataD.Add("陳弘昌","0");
                    dataD.Add("黃大倫","0");
                    dataD.Add("黃秋好","0");
                    dataD.Add("黃振清","0");
                    dataD.Add("王繡瑩","0");
                    dataD.Add("李德竹","0");
                    dataD.Add("沈榮治","0");
                    dataD.Add("林俐君","0");
                    dataD.Add("胡富傑","0");
                    dataD.Add("唐德義","0");
                    dataD.Add("鍾海萍","0");
                    dataD.Add("王玉治","35726580");
                    dataD.Add("吳美成","67818740");
                    dataD.Add("林鳳春","22019700");
                    dataD.Add("陳曉蘭","49158100");
                    dataD.Add("葉秀珠","0");
                    dataD.Add("向大鵬","4967460");
                    dataD.Add("吳國信","5221520");
                    dataD.Add("莊國雄","168615360");
                    dataD.Add("陳詔芳","0");
                    dataD.Add("陳雅賢","48609740");
                    dataD.Add("朱金倉","73169360");
                    dataD.Add("林玉堂","19007500");
                    dataD.Add("張世興","0");
                    dataD.Add("張志輝","31911340");
                    dataD.Add("謝穎青","17763300");
                    dataD.Add("毛渝南","32644040");
                    dataD.Add("李進祿","98060610");
                    dataD.Add("林鵬翔","27404860");
                    dataD.Add("郭曜明","53105670");
                    dataD.Add("陳惠娟","0");
                    dataD.Add("方重圍","0");
                    dataD.Add("林朝財","0");
                    dataD.Add("范揚耀","0");
                    dataD.Add("祝閔豪","0");
                    dataD.Add("高鴻烈","0");
                    dataD.Add("陳美玉","0");
                    dataD.Add("鄭力中","0");
                    dataD.Add("顧舜生","0");
                    dataD.Add("邱資堡","0");
                    dataD.Add("洪惠芬","0");
                    dataD.Add("溫智傑","0");
                    dataD.Add("丁組長","0");
                    dataD.Add("何信穎","0");
                    dataD.Add("吳寶珠","0");
                    dataD.Add("李秋煌","0");
                    dataD.Add("季正杰","0");
                    dataD.Add("林靜秋","0");
                    dataD.Add("洪毓祥","0");
                    dataD.Add("張治","0");
                    dataD.Add("連邦俊","0");
                    dataD.Add("陳福金","0");
                    dataD.Add("劉柏村","0");
                    dataD.Add("何茂宗","0");
                    dataD.Add("林建興","0");
                    dataD.Add("黃慧萍","0");
                    dataD.Add("蔡豪鈞","0");

                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        if (dataD.ContainsKey(NameVal))
                        {
                            var f1 = keyD.Find(x => x == NameVal);
                            if (f1 != null)
                                keyD.Remove(NameVal);

                            string valItem = dataD[NameVal];
                            // Sales figures run to nine digits, e.g. "168,615,360" reduced to
                            // "168615360". The compare stays on strings, so no numeric conversion
                            // or range limit is involved.
                            string ItemVal = listc.Count <= ItemPos ? "" :  TORSALIONodeHelper.getNodeText(listc[ItemPos]).Replace(" ", "").Replace(",", "");
                            if (valItem != ItemVal)
                            {
                                Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (ItemPos + 1) + " 欄" + NameVal + "的業績總額錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (ItemPos + 1)));
                            }
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                        {
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    string strmp = "";
                    for (int mi = 0; mi < keyD.Count; mi++)
                    {
                        strmp += strmp == "" ? keyD[mi] : "、" + keyD[mi];
                    }
                    if (strmp != "")
                        Result.Add(new ResultInfo("找不到：" + strmp + " 等人之業績總額", -50, ""));

                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        //比例
        private static List<ResultInfo> d2301_08(TORSALIONode StartNode)
        {
            // Checks the ratio column for the twenty department members. The ratio may sit whole
            // in one cell, or its number may sit in the ratio column with ":1" in the next cell.
            List<ResultInfo> Result = new List<ResultInfo>();           
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列
                int NamePos = -1;
                int ItemPos = -1;
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (NamePos != -1 && ItemPos != -1)
                    {
                        startPos = i;
                        break;
                    }
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        for (int j = 0; j < listc.Count; j++)
                        {
                            string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                            if (NameVal.Contains("姓名"))
                                NamePos = j;
                            // A header cell containing "比例" selects the ratio column; the
                            // rightmost match in the header row is kept.
                            if (NameVal.Contains("比例"))
                                ItemPos = j;
                        }
                    }
                }
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到員工姓名或比例欄位，無法進行資料比對", -50, ""));
                }
                else if (listtr.Count < 4)
                {
                    Result.Add(new ResultInfo("資料內容不足", -50, ""));
                }
                else
                {
                    List<string> keyD = new List<string>() { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };
                    // The key values agree with sales divided by the sum of annual salary,
                    // unused-leave bonus and overtime, to two decimals, followed by ":1". For the
                    // first entry: 22019700 / (1002705 + 10852 + 1221) = 22019700 / 1014778 ≈
                    // 21.70, giving "21.70:1".
                    Dictionary<string, string> dataD = new Dictionary<string, string>();
                    dataD.Add("林鳳春", "21.70:1");
                    dataD.Add("王玉治", "58.63:1");
                    dataD.Add("吳美成", "114.08:1");
                    dataD.Add("陳曉蘭", "96.43:1");
                    dataD.Add("葉秀珠", "0.00:1");
                    dataD.Add("陳雅賢", "51.14:1");
                    dataD.Add("莊國雄", "249.99:1");
                    dataD.Add("吳國信", "8.16:1");
                    dataD.Add("陳詔芳", "0.00:1");
                    dataD.Add("向大鵬", "12.33:1");
                    dataD.Add("張世興", "0.00:1");
                    dataD.Add("朱金倉", "108.56:1");
                    dataD.Add("張志輝", "58.58:1");
                    dataD.Add("林玉堂", "43.45:1");
                    dataD.Add("謝穎青", "42.57:1");
                    dataD.Add("毛渝南", "25.02:1");
                    dataD.Add("林鵬翔", "44.38:1");
                    dataD.Add("郭曜明", "119.31:1");
                    dataD.Add("李進祿", "227.96:1");
                    dataD.Add("陳惠娟", "0.00:1");

                    for (int i = startPos; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        string NameVal = listc.Count <= NamePos ? "" : TORSALIONodeHelper.getNodeText(listc[NamePos]).Replace(" ", "");
                        // The key holds only the twenty members, so any other named row without an
                        // exempt word is reported as extra content.
                        if (dataD.ContainsKey(NameVal))
                        {
                            var f1 = keyD.Find(x => x == NameVal);
                            if (f1 != null)
                                keyD.Remove(NameVal);

                            string valItem = dataD[NameVal];
                            string ItemVal = listc.Count <= ItemPos ? "" :  TORSALIONodeHelper.getNodeText(listc[ItemPos]).Replace(" ", "").Replace(",", "");
                            // An exact match, such as a cell reading "21.70:1", passes with no
                            // further test.
                            if (valItem != ItemVal)
                            {
                                // The ratio counts as wrong if no cell exists to the right, or if
                                // the numbers still differ once ":1" is removed from both sides.
                                // Example: a cell reading "21.7" against "21.70:1" fails here,
                                // because "21.7" is not "21.70".
                                if (listc.Count <= ItemPos + 1 || valItem.Replace(":1","") != TORSALIONodeHelper.getNodeText(listc[ItemPos]).Replace(" ", "").Replace(",", "").Replace(":1", "") )
                                {
                                    Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (ItemPos + 1) + " 欄" + NameVal + "的比例錯誤，應為：" + valItem, -50, "table=1_" + (i + 1) + "_" + (ItemPos + 1)));
                                }
                                else if (TORSALIONodeHelper.getNodeText(listc[ItemPos + 1]).Replace(" ", "").Replace(",", "") != ":1")
                                {
                                    // Reached when the number alone matches, e.g. the cell reads
                                    // "21.70". The next cell must then hold exactly ":1", and its
                                    // finding points one column to the right.
                                    Result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (ItemPos + 2) + " 欄" + NameVal + "的比例右方須為【:1】", -50, "table=1_" + (i + 1) + "_" + (ItemPos + 2)));
                                }
                            }
                            if (dataD.ContainsKey(NameVal))
                                dataD.Remove(NameVal);
                        }
                        else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                        {
                            Result.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                    string strmp = "";
                    for (int mi = 0; mi < keyD.Count; mi++)
                    {
                        strmp += strmp == "" ? keyD[mi] : "、" + keyD[mi];
                    }
                    if (strmp != "")
                        Result.Add(new ResultInfo("找不到：" + strmp + " 等人之比例", -50, ""));
                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        /// <summary>
        /// Checks the four departments' column totals by plain text search. Each figure must appear
        /// somewhere in the table's text; which row or column holds it is not checked.
        /// </summary>
        private static List<ResultInfo> d2301_09(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {                
                // The whole table's text with spaces and commas removed, so "42,579" is found as
                // "42579". Because this is a substring test, a figure also counts as present when
                // it appears inside a longer number.
                string strData = TORSALIONodeHelper.getNodeText(tableN).Replace(" ", "").Replace(",", "");
                // The first department's figures are sums over its five members in the keys above.
                // Unused-leave bonus: 10852 + 17922 + 2560 + 7596 + 3649 = 42579.
                if (!strData.Contains("42579"))
                    Result.Add(new ResultInfo("找不到 【業務一課-部門加總-未休假獎金：42579】", -50, ""));                                        
                // Overtime for the same five members: 1221 + 0 + 480 + 814 + 342 = 2857.
                if (!strData.Contains("2857"))
                    Result.Add(new ResultInfo("找不到 【業務一課-部門加總-加班費：2857】", -50, ""));                
                // Annual salary: 1002705 + 591426 + 591426 + 501353 + 421476 = 3108386.
                if (!strData.Contains("3108386"))
                    Result.Add(new ResultInfo("找不到 【業務一課-部門加總-年薪資：3108386】", -50, ""));                
                // Sales total: 22019700 + 35726580 + 67818740 + 49158100 + 0 = 174723120.
                if (!strData.Contains("174723120"))
                    Result.Add(new ResultInfo("找不到 【業務一課-部門加總-業績總額：174723120】", -50, ""));


                // The other departments follow the same pattern. Each of the sixteen figures
                // missing from the text adds its own -50 finding, so the total can reach -800.
                if (!strData.Contains("53907"))
                    Result.Add(new ResultInfo("找不到 【業務二課-部門加總-未休假獎金：53907】", -50, ""));                                        
                if (!strData.Contains("5003"))
                    Result.Add(new ResultInfo("找不到 【業務二課-部門加總-加班費：5003】", -50, ""));                
                if (!strData.Contains("3086292"))
                    Result.Add(new ResultInfo("找不到 【業務二課-部門加總-年薪資：3086292】", -50, ""));                
                if (!strData.Contains("227414080"))
                    Result.Add(new ResultInfo("找不到 【業務二課-部門加總-業績總額：227414080】", -50, ""));


                if (!strData.Contains("41093"))
                    Result.Add(new ResultInfo("找不到 【業務三課-部門加總-未休假獎金：41093】", -50, ""));                                        
                if (!strData.Contains("1656"))
                    Result.Add(new ResultInfo("找不到 【業務三課-部門加總-加班費：1656】", -50, ""));                
                if (!strData.Contains("3235850"))
                    Result.Add(new ResultInfo("找不到 【業務三課-部門加總-年薪資：3235850】", -50, ""));                
                if (!strData.Contains("141851500"))
                    Result.Add(new ResultInfo("找不到 【業務三課-部門加總-業績總額：141851500】", -50, ""));


                if (!strData.Contains("34468"))
                    Result.Add(new ResultInfo("找不到 【業務四課-部門加總-未休假獎金：34468】", -50, ""));                                        
                if (!strData.Contains("5677"))
                    Result.Add(new ResultInfo("找不到 【業務四課-部門加總-加班費：5677】", -50, ""));                
                if (!strData.Contains("3161070"))
                    Result.Add(new ResultInfo("找不到 【業務四課-部門加總-年薪資：3161070】", -50, ""));                
                if (!strData.Contains("211215180"))
                    Result.Add(new ResultInfo("找不到 【業務四課-部門加總-業績總額：211215180】", -50, ""));                
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }
        //標題
        private static List<ResultInfo> d2301_10(TORSALIONode StartNode)
        {
            // Checks that the first cell of the table's first row holds the expected title text,
            // passing -20 as the score to checkTableCell.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            // Unlike most routines, only the table's presence is tested here, not StartNode's
            // children.
            if (tableN == null)
            {
                // With no table, one finding covers the whole title: -440 is 22 × -20, and 22 is
                // the character count of the expected title, which the message also states.
                ResultInfo item = new ResultInfo("找不到表格第一列，遺失22個字", -440, "");
                Result.Add(item);
            }
            else
                TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, 1, 1, -20, "text=頂新資訊公司民國八十九年業務部門績效評比報表"));
            return Result;
        }
        //欄位名稱
        private static List<ResultInfo> d2301_11(TORSALIONode StartNode)
        {
            // Finds the column-heading row near the top and checks its first seven cells against
            // seven expected headings, passing -20 per cell to checkTableCell.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                // Rows are gathered under StartNode, not tableN, and the index found is then
                // passed as a 1-based row number of tableN.
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//列
                bool bcheck = false;
                for (int i = 0; i < listtr.Count; i++)
                {
                    // Only the first five rows are searched; a heading row further down is treated
                    // as not found.
                    if (i >= 5)
                        break;//找不到就跳出迴圈
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    string NameVal = TORSALIONodeHelper.getNodeText(listtr[i]).Replace(" ", "");
                    // The heading row is the first row with text, more than five cells, and
                    // without the title's opening characters, so a wide title row is not taken for
                    // it.
                    if (NameVal.Length>0 && listc.Count > 5 && !NameVal.Contains("頂新"))
                    {
                        bcheck = true;
                        // checkTableCell takes 1-based rows, hence i + 1. Columns 1 to 7 must
                        // read, in order: employee name, job title, unused-leave bonus, overtime,
                        // annual salary, sales total and ratio.
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 1, -20, "text=員工姓名"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 2, -20, "text=職稱"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 3, -20, "text=未休假獎金"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 4, -20, "text=加班費"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 5, -20, "text=年薪資"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 6, -20, "text=業績總額"));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(tableN, i + 1, 7, -20, "text=比例"));
                        break;
                    }
                }
                // No heading row was found: -460 is 23 × -20, and 23 is the total character count
                // of the seven headings checked above.
                if (!bcheck)
                    Result.Add(new ResultInfo("找不到文件或表格進行評分（缺少23個字）", -460, ""));
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return Result;
        }

        //標題格式
        private static List<ResultInfo> d2301_12(TORSALIONode StartNode)
        {
            // Checks three properties of the title row: 20-point size, centring and bold, each
            // missing one costing -10. When the table or its first row cannot be found, all three
            // findings are added together.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (tableN == null)
            {
                ResultInfo item = new ResultInfo("找不到表格第一列，標題應設定為20 點", -10, "");
                Result.Add(item);
                item = new ResultInfo("找不到表格第一列，應置中對齊", -10, "");
                Result.Add(item);
                item = new ResultInfo("找不到表格第一列，應設定粗體", -10, "");
                Result.Add(item);
            }
            else
            {
                // The row tested is the w:tr node that SearchNodeByName returns from the table.
                // All three tests search this row node, not a particular cell.
                TORSALIONode tableRowN = TORSALIONodeHelper.SearchNodeByName(tableN, "w:tr");
                if (tableRowN == null)
                {
                    ResultInfo item = new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，標題應設定為20 點", -10, "table=1_1_0");
                    Result.Add(item);
                    item = new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，應置中對齊", -10, "table=1_1_0");
                    Result.Add(item);
                    item = new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，應設定粗體", -10, "table=1_1_0");
                    Result.Add(item);
                }
                else
                {
                    // WordprocessingML gives w:sz in half-points, so the value "40" means 20
                    // points.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(tableRowN, "w:sz", "w:val", "40") == null)
                        Result.Add(new ResultInfo("標題應設定為20 點", -10, "table=1_1_0"));
                    // A w:jc element with the value "center" marks paragraph centring.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(tableRowN, "w:jc", "w:val", "center") == null)
                        Result.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    // Bold is judged only by the presence of a w:b element; its w:val attribute is
                    // not read.
                    if (TORSALIONodeHelper.SearchNodeByName(tableRowN, "w:b") == null)
                        Result.Add(new ResultInfo("標題應設定粗體", -10, "table=1_1_0"));
                }
            }
            return Result;
        }

        //日期與欄位名稱間隔
        private static List<ResultInfo> d2301_14(TORSALIONode StartNode)
        {
            // Checks that a blank row separates the row above the column headings, the date row
            // according to the message, from the heading row itself.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            bool isC = false;
            if (tableN != null)
            {
                // Rows come from StartNode, and only the first five are examined.
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//列
                for (int i = 0; i < listtr.Count; i++)
                {
                    if (i >= 5)
                        break;
                    string NameVal = TORSALIONodeHelper.getNodeText(listtr[i]).Replace(" ", "");
                    // The first of those rows whose text contains "姓名" is taken as the heading
                    // row.
                    if (NameVal.Contains("姓名"))
                    {
                        // A heading in the very first row has no row above it, so it is passed
                        // over and the search continues. isC is set only once a heading row with a
                        // predecessor is found.
                        if (i - 1 >= 0)
                        {
                            isC = true;
                            string valNa = TORSALIONodeHelper.getNodeText(listtr[i - 1]).Replace(" ", "");
                            // The row above must have no text at all; spaces were stripped, so a
                            // row of spaces counts as blank. The finding points at the heading
                            // row, e.g. "table=1_4_0" for a heading at index 3.
                            if (valNa.Length > 0)
                                Result.Add(new ResultInfo("日期列與欄位的名稱列之間應以一空白列予以間隔", -10, "table=1_" + (i + 1) + "_0"));
                            break;
                        }
                    }
                }
            }
            // No usable heading row in the first five rows: the same -10 finding is added without
            // a location.
            if (!isC)
                Result.Add(new ResultInfo("日期列與欄位的名稱列之間應以一空白列予以間隔", -10, ""));
            return Result;
        }
        //表格標題、欄位名稱重複
        private static List<ResultInfo> d2301_16(TORSALIONode StartNode)
        {
            // Checks that the table marks its leading rows, up to and including the column-heading
            // row, as repeating header rows (w:tblHeader). This is what makes the title and
            // headings repeat on each page.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                int startPos = -1;
                // Every row under StartNode is scanned without a break. startPos therefore ends at
                // the last row with more than four cells whose text contains "姓名"; the text is not
                // space-stripped here.
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//列               
                for (int i = 0; i < listtr.Count; i++)
                {
                    List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                    if (listc.Count > 4)
                    {
                        string NameVal = TORSALIONodeHelper.getNodeText(listtr[i]);
                        if (NameVal.Contains("姓名"))
                        {
                            startPos = i;                            
                        }
                    }
                }
                // With no heading row, the header-repeat test cannot run, and a -10 finding is
                // added instead.
                if (startPos == -1)
                {
                    Result.Add(new ResultInfo("找不到欄位名稱", -10, ""));
                }
                else if (TORSALIONodeHelper.SearchNodesByName(tableN, "w:tblHeader").Count < startPos + 1)
                {
                    // The table needs at least startPos + 1 w:tblHeader elements, one per row from
                    // the first row through the heading row. Example: headings at index 2 need
                    // three, and two give this finding. Only the count is compared, not which rows
                    // carry the mark.
                    Result.Add(new ResultInfo("表格未設定重複標題及欄位名稱列", -10, "table=1_" + (startPos + 1) + "_0"));
                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }
            return Result;
        }
        //部門與部門間隔
        private static List<ResultInfo> d2301_17(TORSALIONode StartNode)
        {
            // Checks that each department heading row is preceded by exactly one blank row, unless
            // it sits directly under the column-heading row, and that all four headings exist.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//列
                int hasCheck = 0;
                // Scanning starts at index 3 so that listtr[i - 2] below is always in range.
                for (int i = 3; i < listtr.Count; i++)
                {
                    // Only the first cell's text is compared, and after spaces are removed it must
                    // equal one of the four department names exactly.
                    string NameVal = TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchNodeByName(listtr[i], "w:tc")).Replace(" ", "");
                    if (NameVal == "業務一課" || NameVal == "業務二課" || NameVal == "業務三課" || NameVal == "業務四課")
                    {
                        // hasCheck counts every heading row met, so a repeated department name is
                        // counted again.
                        hasCheck++;
                        //假設a1,a2,空白,a3(或a2為空白)
                        string sNameVal1 = "";
                        string sNameVal2 = "";
                        sNameVal1 = TORSALIONodeHelper.getNodeText(listtr[i - 1]).Replace(" ", "");
                        sNameVal2 = TORSALIONodeHelper.getNodeText(listtr[i - 2]).Replace(" ", "");

                        // A heading directly under the column-heading row needs no blank row above
                        // it. Otherwise the row above must be empty and the row above that must
                        // have text, so two blank rows in a row are reported.
                        if (!sNameVal1.Contains("姓名"))
                        {
                            if (sNameVal1.Length > 0)
                                Result.Add(new ResultInfo("課與課間以一空白列予以間隔：第" + (i + 1) + "列內容前應為空白列", -10, "table=1_" + (i + 1) + "_0"));
                            if (sNameVal2.Length == 0)
                                Result.Add(new ResultInfo("課與課間僅以一空白列予以間隔：第" + i + "列內容不應為空白列", -10, "table=1_" + i + "_0"));
                        }
                    }
                }
                // One finding covers every heading row not met, at -10 each; e.g. three found
                // gives -10. When repeats push hasCheck to 4 or more, nothing is added.
                if (hasCheck < 4)
                    Result.Add(new ResultInfo("僅找到" + (4-hasCheck) + "筆部門", -10*(4 - hasCheck), ""));
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }
            return Result;
        }
        //金錢格式
        private static List<ResultInfo> d2301_18(TORSALIONode StartNode)
        {
            // Checks number formatting in the amount columns of the data rows. Cells that parse as
            // numbers need thousands separators, and every non-empty cell must be right-aligned.
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode tableN = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tableN != null)
            {
                List<TORSALIONode> listtr = TORSALIONodeHelper.SearchNodesByName(tableN, "w:tr");//列               
                // Fewer than three rows leaves no data row once the first two rows are skipped
                // below.
                if(listtr.Count<3)
                {
                    Result.Add(new ResultInfo("找不到資料內容", -10, ""));
                }
                else
                {
                    // Data starts at the third row, and heading rows are skipped. Only columns 3
                    // to 7 (indices 2 to 6), which are the amount columns, are checked.
                    for (int i = 2; i < listtr.Count; i++)
                    {
                        List<TORSALIONode> listc = TORSALIONodeHelper.SearchNodesByName(listtr[i], "w:tc");
                        // Rows with more than four cells qualify, except those whose text contains
                        // "姓名", so heading rows are not treated as data.
                        if (listc.Count > 4 && !TORSALIONodeHelper.getNodeText(listtr[i]).Replace(" ", "").Contains("姓名"))
                        {                            
                            for (int j = 2; j < listc.Count; j++)
                            {
                                if (j >= 7)
                                    break;
                                // Spaces are stripped before parsing and before commas are
                                // counted. An empty cell fails to parse and also skips the
                                // alignment test.
                                string NameVal = TORSALIONodeHelper.getNodeText(listc[j]).Replace(" ", "");
                                double vNumber = 0;
                                string cn = NameVal.Replace(",", "");
                                cn = NameVal.Replace("$", "");
                                // The parse only decides whether the cell is numeric. Text cells
                                // such as ":1" skip the comma check but still get the alignment
                                // check.
                                if (double.TryParse(cn, out vNumber))
                                {
                                    // c becomes the integer part without separators or "$". The
                                    // decimal part is cut at the first "." when that is not the
                                    // first character, e.g. "1,002,705.50" becomes "1002705".
                                    string c = NameVal.Replace(",", "");
                                    c = c.Replace(",", "");
                                    c = c.Replace("$", "");
                                    int iPos = c.IndexOf(".");
                                    if (iPos > 0)
                                        c = c.Substring(0, iPos);                                    
                                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(",");
                                    // Commas are counted in the cell's text as written, not in c.
                                    System.Text.RegularExpressions.MatchCollection mc = r.Matches(NameVal);
                                    int ncCn = mc.Count;
                                    // The digit count of the integer part sets the required number
                                    // of commas: 4 to 6 digits need 1, 7 to 9 need 2, and 10 to 12
                                    // need 3. Example: "1002705" has 7 digits and no comma, so it
                                    // is reported, while "1,002,705" passes. Values shorter or
                                    // longer than these ranges are not checked.
                                    if (c.Length > 3 && c.Length<7)
                                    {
                                        if (ncCn != 1)
                                        {
                                            Result.Add(new ResultInfo("第" + (i+1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                        }
                                    }
                                    else if (c.Length > 6 && c.Length < 10)
                                    {
                                        if (ncCn != 2)
                                        {
                                            Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                        }
                                    }
                                    else if (c.Length > 9 && c.Length < 13)
                                    {
                                        if (ncCn != 3)
                                        {
                                            Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                        }
                                    }
                                }

                                // Every non-empty cell in these columns, numeric or not, must
                                // contain a w:jc with the value "right"; each cell that lacks one
                                // costs -10.
                                if (NameVal.Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(listc[j], "w:jc", "w:val", "right") == null)
                                    Result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應靠右對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));                                
                            }
                        }
                    }
                }
            }
            else
            {
                Result.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }
            return Result;
        }         
    }
}
