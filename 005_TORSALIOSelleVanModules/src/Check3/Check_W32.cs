/*
 * Grades the table in a WordprocessingML node tree against fixed expected content. Check
 * lowercases a question ID and hands StartNode to one private routine. Each routine walks the
 * w:tbl, w:tr and w:tc nodes and their property elements through TORSALIONodeHelper. It returns
 * its own list of ResultInfo entries, each holding a message, a signed number and a
 * "table=1_row_col" locator with a 1-based row and column. Some routines compare cell text with
 * answer data; others check titles, headings, totals, font size, alignment and borders, and the
 * class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Holds only static routines and no fields, so calls are independent of each other.
    /// </summary>
    public class Check_W32
    {
        /// <summary>
        /// Matching is case-insensitive because the ID is lowercased first. An ID that matches no
        /// case returns the initial empty list, and a null ID throws from ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d3201_02":
                    infos = d3201_02(StartNode);
                    break;
                case "d3201_03":
                    infos = d3201_03(StartNode);
                    break;
                case "d3201_04":
                    infos = d3201_04(StartNode);
                    break;
                case "d3201_05":
                    infos = d3201_05(StartNode);
                    break;
                case "d3201_06":
                    infos = d3201_06(StartNode);
                    break;
                case "d3201_07":
                    infos = d3201_07(StartNode);
                    break;
                case "d3201_08":
                    infos = d3201_08(StartNode);
                    break;
                case "d3201_09":
                    infos = d3201_09(StartNode);
                    break;
                case "d3201_11":
                    infos = d3201_11(StartNode);
                    break;
                case "d3201_13":
                    infos = d3201_13(StartNode);
                    break;
                case "d3201_14":
                    infos = d3201_14(StartNode);
                    break;
            }
            return infos;
        }
        /// <summary>
        /// Finds the heading row, then compares the 16 rows after it, cell by cell, with parallel
        /// answer arrays indexed by data-row position. Any row after those 16 must be blank unless
        /// it holds the totals text. Each mismatching cell adds its own entry, so one wrong row can
        /// add up to six.
        /// </summary>
        private static List<ResultInfo> d3201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            // This guard recurs in every routine: grading goes on only when StartNode has child
            // nodes and a w:tbl was found under it; otherwise one "no document or table" entry is
            // returned.
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                int iTitleStartRow = 0;
                bool bTitleFind = false;
                #region 找出第一列的標題列

                // Rows are searched from StartNode rather than from tbl; j indexes this list, and
                // j + 1 becomes the row number in every message and locator.
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    // The heading row is the first row with more than five cells whose first cell,
                    // spaces removed, is exactly the department-name heading; the break keeps the
                    // first such row.
                    if (tcs.Count > 5)
                    {
                        // 如果有找到標題列
                        string sFindStr = "";
                        sFindStr = TORSALIONodeHelper.getNodeText(tcs[0]).Replace(" ", "");

                        if (sFindStr == "部門名稱")
                        {
                            iTitleStartRow = j;
                            bTitleFind = true;
                            break;
                        }
                    }
                }
                #endregion

                // A missing heading is reported before the row-count test, and fewer than seven
                // rows in all ends grading with one entry, without comparing any data.
                if (!bTitleFind)
                    infos.Add(new ResultInfo("找不到「部門名稱」標題欄位，無法進行評分", -50, ""));
                else if (trs.Count < 7)
                    infos.Add(new ResultInfo("資料內容不足", -50, ""));
                else
                {
                    #region 先找出題目檔內容
                    // Parallel arrays, where index n is the nth data row below the heading. Per
                    // the switch below, table columns 1 to 6 take answer_9, answer_8, answer_7,
                    // answer_3, answer_4 and answer_5. answer_4 is answer_3 divided by answer_7 as
                    // a percentage to two places, e.g. 59329290 / 86920000 = 0.68257 gives
                    // "68.26%".
                    string[] answer_3 = {"59329290","77134650","70161300","41242150",
                                            "27513690","64682552","66217360","61356130",
                                            "101364940","55465540","49453610","103868250",
                                            "69012160","81077210","82954970","55400550"};
                    string[] answer_4 = {"68.26%","88.74%","80.72%","47.45%",
                                            "36.72%","86.32%","88.37%","81.88%",
                                            "101.36%","55.47%","49.45%","103.87%",
                                            "77.45%","91.00%","93.10%","62.18%"};
                    string[] answer_5 = {"25514060","33170560","30170840","17737890",
                                            "11832440","27814650","28476860","26383670",
                                            "43594490","23854150","21266930","44666610",
                                            "29679270","34869930","35674760","23826550"};
                    // One value per group of four rows; the 16 entries sum to 1403800000, the
                    // total that d3201_07 looks for.
                    string[] answer_7 = {"86920000","86920000","86920000","86920000",
                                            "74930000","74930000","74930000","74930000",
                                            "100000000","100000000","100000000","100000000",
                                            "89100000","89100000","89100000","89100000"};
                    // The same names, in the same order, key the dictionaries of d3201_03,
                    // d3201_05 and d3201_06, which repeat answer_3, answer_4 and answer_5
                    // respectively.
                    string[] answer_8 = {"王玉治", "吳美成", "林鳳春", "陳曉蘭",
                                            "向大鵬", "吳國信", "莊國雄", "陳雅賢",
                                            "朱金倉", "林玉堂", "張志輝", "謝穎青",
                                            "毛渝南", "李進祿", "林鵬翔", "郭曜明"};
                    string[] answer_9 = {"業務一課","業務一課","業務一課","業務一課",
                                            "業務二課","業務二課","業務二課","業務二課",
                                            "業務三課","業務三課","業務三課","業務三課",
                                            "業務四課","業務四課","業務四課","業務四課"};
                    #endregion

                    // Counts rows taken as data rows, including short ones, and doubles as the
                    // answer-array index. The >= 16 branch keeps it from indexing past 15.
                    int iFindRowCount = 0;  //找到的續填資料列數
                    //分析貼上的資料
                    for (int j = iTitleStartRow + 1; j < trs.Count; j++)
                    {
                        // Once 16 data rows are taken, each later row must be empty after removing
                        // spaces. A row containing the totals text is allowed, so the totals row
                        // may follow directly.
                        if (iFindRowCount >= 16)
                        {
                            string sFindStr = "";
                            //過濾部份空白字元
                            sFindStr = TORSALIONodeHelper.getNodeText(trs[j]).Replace(" ", "");

                            //檢查是否為空列
                            if (sFindStr.Length > 0 && !sFindStr.Contains("總計"))
                                infos.Add(new ResultInfo("第" + (j + 1) + "列內容應為空白", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        else
                        {
                            List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                            // Only rows with more than five cells are compared. Cells past the
                            // sixth match no case and are ignored. Comparison is exact string
                            // equality after removing spaces, so "59,329,290" does not match
                            // "59329290".
                            if (tcs.Count > 5)
                            {
                                for (int k = 0; k < tcs.Count; k++)
                                {
                                    string sFindStr = "";
                                    //過濾部份空白字元
                                    sFindStr = TORSALIONodeHelper.getNodeText(tcs[k]).Replace(" ", "");

                                    // Example: with the heading at j = 2, the first data row j = 3
                                    // with k = 1 is compared with answer_8[0], and a mismatch is
                                    // located at "table=1_4_2".
                                    switch (k)
                                    {
                                        case 0:
                                            if (sFindStr != answer_9[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_9[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                        case 1:
                                            if (sFindStr != answer_8[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_8[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                        case 2:
                                            if (sFindStr != answer_7[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_7[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                        case 3:
                                            if (sFindStr != answer_3[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_3[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                        case 4:
                                            if (sFindStr != answer_4[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_4[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                        case 5:
                                            if (sFindStr != answer_5[iFindRowCount])
                                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為：" + answer_5[iFindRowCount], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                            break;
                                    }
                                }

                            }
                            else
                            {
                                // A short row still counts as one of the 16 data rows below, so
                                // the rows after it keep their answer positions.
                                infos.Add(new ResultInfo("第" + (j + 1) + "列不足五欄", -50, "table=1_" + (j + 1) + "_0"));
                            }

                            iFindRowCount++;
                        }
                    }

                    // Example: heading at j = 2 and 12 rows in all leaves j = 3 to 11, nine data
                    // rows, so the message reports 7 missing and points at row 12.
                    if (iFindRowCount < 16)
                        infos.Add(new ResultInfo("資料內容不足，還缺少 " + (16 - iFindRowCount) + " 筆資料", -50, "table=1_" + trs.Count + "_0"));
                }

            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Checks the fourth column of each named row against an answer dictionary keyed by name,
        /// so row order does not matter. Each name is removed after its first use, so a later
        /// duplicate row is ignored. Names never used are reported at the end with their expected
        /// value.
        /// </summary>
        private static List<ResultInfo> d3201_03(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 先找出題目檔內容
                Dictionary<string, string> ansDict = new Dictionary<string, string>();
                ansDict.Add("王玉治", "59329290");
                ansDict.Add("吳美成", "77134650");
                ansDict.Add("林鳳春", "70161300");
                ansDict.Add("陳曉蘭", "41242150");

                ansDict.Add("向大鵬", "27513690");
                ansDict.Add("吳國信", "64682552");
                ansDict.Add("莊國雄", "66217360");
                ansDict.Add("陳雅賢", "61356130");

                ansDict.Add("朱金倉", "101364940");
                ansDict.Add("林玉堂", "55465540");
                ansDict.Add("張志輝", "49453610");
                ansDict.Add("謝穎青", "103868250");

                ansDict.Add("毛渝南", "69012160");
                ansDict.Add("李進祿", "81077210");
                ansDict.Add("林鵬翔", "82954970");
                ansDict.Add("郭曜明", "55400550");

                #endregion
                // Every row is scanned, including heading and totals rows. A row takes part only
                // if it has more than five cells, a non-blank name and value, and a name still in
                // the dictionary.
                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    if (tcs.Count > 5)
                    {
                        string sName = "";   //姓名
                        sName = TORSALIONodeHelper.getNodeText(tcs[1]).Replace(" ", "");
                        string sCheckCode = "";   //90年業績
                        sCheckCode = TORSALIONodeHelper.getNodeText(tcs[3]).Replace(" ", "");
                        //根據姓名找答案
                        if (sName != "" && sCheckCode != "" && ansDict.ContainsKey(sName))
                        {
                            //比對是否一致
                            if (ansDict[sName] != sCheckCode)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第4欄【" + sName + "】的90年度業績應為：【" + ansDict[sName] + "】", -50, "table=1_" + (j + 1) + "_4"));
                            }
                            // Removal happens whether or not the value matched, so a wrong value
                            // gives one mismatch entry and no "not found" entry. A row whose value
                            // cell is blank leaves its name in place, so that name is reported as
                            // not found instead.
                            ansDict.Remove(sName);
                        }
                    }
                }

                //檢查是否有找到，或是少填
                List<KeyValuePair<string, string>> ltMaybeFindResult = ansDict.ToList();
                // Each name left over yields one entry with an empty locator, since no row can be
                // pointed at.
                foreach (KeyValuePair<string, string> pair in ltMaybeFindResult)
                    infos.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及90年業績：【" + pair.Value + "】", -50, ""));
            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Flags each row with more than five cells whose fourth cell, spaces removed, parses as
        /// the integer 0; the message says such a row should not be printed.
        /// </summary>
        private static List<ResultInfo> d3201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            // 找出表格
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {

                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    if (tcs.Count > 5)
                    {
                        string sFindStr = "";
                        sFindStr = TORSALIONodeHelper.getNodeText(tcs[3]).Replace(" ", "");

                        int pointnum;
                        // The nonzero start value means a cell that fails int.TryParse is never
                        // flagged: "0" and "00" are flagged, "" and "N/A" are not.
                        int sourceListMax = 999;
                        if (int.TryParse(sFindStr, out pointnum))
                            sourceListMax = Convert.ToInt32(sFindStr);

                        if (sourceListMax == 0)
                            infos.Add(new ResultInfo("沒有業績的業務員，不須列印", -50, "table=1_" + (j + 1) + "_4"));

                    }
                }
            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Uses the same name-keyed procedure as d3201_03, applied to the fifth column. Since
        /// spaces are removed, "68.26 %" matches "68.26%", but "68.3%" or "0.6826" does not.
        /// </summary>
        private static List<ResultInfo> d3201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 先找出題目檔內容
                Dictionary<string, string> ansDict = new Dictionary<string, string>();
                ansDict.Add("王玉治", "68.26%");
                ansDict.Add("吳美成", "88.74%");
                ansDict.Add("林鳳春", "80.72%");
                ansDict.Add("陳曉蘭", "47.45%");

                ansDict.Add("向大鵬", "36.72%");
                ansDict.Add("吳國信", "86.32%");
                ansDict.Add("莊國雄", "88.37%");
                ansDict.Add("陳雅賢", "81.88%");

                ansDict.Add("朱金倉", "101.36%");
                ansDict.Add("林玉堂", "55.47%");
                ansDict.Add("張志輝", "49.45%");
                ansDict.Add("謝穎青", "103.87%");

                ansDict.Add("毛渝南", "77.45%");
                ansDict.Add("李進祿", "91.00%");
                ansDict.Add("林鵬翔", "93.10%");
                ansDict.Add("郭曜明", "62.18%");

                #endregion
                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    if (tcs.Count > 5)
                    {
                        string sName = "";   //姓名
                        sName = TORSALIONodeHelper.getNodeText(tcs[1]).Replace(" ", "");
                        string sCheckCode = "";   //業績達成率
                        sCheckCode = TORSALIONodeHelper.getNodeText(tcs[4]).Replace(" ", "");
                        //根據姓名找答案
                        if (sName != "" && sCheckCode != "" && ansDict.ContainsKey(sName))
                        {
                            //比對是否一致
                            if (ansDict[sName] != sCheckCode)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第5欄【" + sName + "】的業績達成率應為：【" + ansDict[sName] + "】", -50, "table=1_" + (j + 1) + "_5"));
                            }
                            ansDict.Remove(sName);
                        }
                    }
                }

                //檢查是否有找到，或是少填
                List<KeyValuePair<string, string>> ltMaybeFindResult = ansDict.ToList();
                foreach (KeyValuePair<string, string> pair in ltMaybeFindResult)
                    infos.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及業績達成率：【" + pair.Value + "】", -50, ""));
            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Uses the same name-keyed procedure as d3201_03, applied to the sixth column and the
        /// values of answer_5 in d3201_02.
        /// </summary>
        private static List<ResultInfo> d3201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 先找出題目檔內容
                Dictionary<string, string> ansDict = new Dictionary<string, string>();
                ansDict.Add("王玉治", "25514060");
                ansDict.Add("吳美成", "33170560");
                ansDict.Add("林鳳春", "30170840");
                ansDict.Add("陳曉蘭", "17737890");

                ansDict.Add("向大鵬", "11832440");
                ansDict.Add("吳國信", "27814650");
                ansDict.Add("莊國雄", "28476860");
                ansDict.Add("陳雅賢", "26383670");

                ansDict.Add("朱金倉", "43594490");
                ansDict.Add("林玉堂", "23854150");
                ansDict.Add("張志輝", "21266930");
                ansDict.Add("謝穎青", "44666610");

                ansDict.Add("毛渝南", "29679270");
                ansDict.Add("李進祿", "34869930");
                ansDict.Add("林鵬翔", "35674760");
                ansDict.Add("郭曜明", "23826550");

                #endregion
                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    if (tcs.Count > 5)
                    {
                        string sName = "";   //姓名
                        sName = TORSALIONodeHelper.getNodeText(tcs[1]).Replace(" ", "");
                        string sCheckCode = "";   //達成毛利
                        sCheckCode = TORSALIONodeHelper.getNodeText(tcs[5]).Replace(" ", "");
                        //根據姓名找答案
                        if (sName != "" && sCheckCode != "" && ansDict.ContainsKey(sName))
                        {
                            //比對是否一致
                            if (ansDict[sName] != sCheckCode)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第6欄【" + sName + "】的達成毛利應為：【" + ansDict[sName] + "】", -50, "table=1_" + (j + 1) + "_6"));
                            }
                            ansDict.Remove(sName);
                        }
                    }
                }

                //檢查是否有找到，或是少填
                List<KeyValuePair<string, string>> ltMaybeFindResult = ansDict.ToList();
                foreach (KeyValuePair<string, string> pair in ltMaybeFindResult)
                    infos.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及達成毛利：【" + pair.Value + "】", -50, ""));
            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Looks for rows whose space-free text contains the totals label and checks that the row's
        /// text contains three expected totals as substrings, so the totals are not tied to
        /// particular cells. Every such row is checked, so two totals rows each add their own
        /// entries.
        /// </summary>
        private static List<ResultInfo> d3201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool bIsFind = false;
                for (int j = 0; j < trs.Count; j++)
                {
                    string sFindStr = TORSALIONodeHelper.getNodeText(trs[j]).Replace(" ", "");
                    if (sFindStr.Contains("總計金額"))
                    {
                        bIsFind = true;

                        List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");

                        // The expected totals are column sums of the answers in d3201_02:
                        // 1403800000 sums answer_7, 1066234352 sums answer_3 and 458533660 sums
                        // answer_5.
                        if (!sFindStr.Contains("1403800000"))
                            infos.Add(new ResultInfo("找不到 總計金額-業績目標：【1403800000】", -50, "table=1_" + (j + 1) + "_3"));

                        if (!sFindStr.Contains("1066234352"))
                            infos.Add(new ResultInfo("找不到 總計金額-90年業績：【1066234352】", -50, "table=1_" + (j + 1) + "_4"));

                        // 應為空白
                        if (tcs.Count > 1 && TORSALIONodeHelper.getNodeText(tcs[tcs.Count - 2]).Replace(" ", "").Length > 0)
                            infos.Add(new ResultInfo("總計金額-業績達成率：應為空白", -50, "table=1_" + (j + 1) + "_" + (tcs.Count - 1)));
                        
                        if (!sFindStr.Contains("458533660"))
                            infos.Add(new ResultInfo("找不到 總計金額-達成毛利：【458533660】", -50, "table=1_" + (j + 1) + "_6"));

                    }
                }

                // When no totals row exists, the locator points at the last row in the list.
                if (!bIsFind)
                    infos.Add(new ResultInfo("找不到總計金額", -50, "table=1_" + trs.Count + "_0"));

            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Within the first four rows only, the first non-empty row is checked as the title and the
        /// second as the subtitle. Each check goes through checkTableCell on column 1 of tbl, and
        /// its entries are merged into infos. Blank rows before or between them are skipped.
        /// </summary>
        private static List<ResultInfo> d3201_08(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool bIsFind = false;
                // bIsFind records that the title row was taken and bHadFind the subtitle row; the
                // else-if lets one row fill only one role.
                bool bHadFind = false;

                for (int j = 0; j < trs.Count; j++)
                {
                    if (j >= 4)
                        break;

                    string sFindStr = TORSALIONodeHelper.getNodeText(trs[j]).Replace(" ", "");

                    if (sFindStr.Length > 0)
                    {
                        if (!bIsFind)
                        {
                            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 1, -20, "text=頂新資訊公司"));
                            bIsFind = true;
                        }
                        else if (!bHadFind)
                        {
                            TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 1, -20, "text=90年業務部門業績匯總報表"));
                            bHadFind = true;
                        }

                    }
                }

                // Each figure equals -20, the value passed per cell, times the character count in
                // its message: 6 × -20 = -120 and 13 × -20 = -260. With no non-empty row, both
                // entries are added, totalling -380, the same as the no-table case.
                if (!bIsFind)
                    infos.Add(new ResultInfo("找不到報表標題（缺少6個字）", -120, ""));

                if (!bHadFind)
                    infos.Add(new ResultInfo("找不到報表副標題（缺少13個字）", -260, ""));

            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分（缺少19個字）", -380, ""));
            }
            return infos;
        }
        /// <summary>
        /// Takes as the heading row the first of the first five rows that is non-empty, has more
        /// than five cells and contains neither title keyword. It checks that row's six cells
        /// against the expected headings, then stops.
        /// </summary>
        private static List<ResultInfo> d3201_09(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool bIsFind = false;

                for (int j = 0; j < trs.Count; j++)
                {

                    if (j >= 5)
                        break;

                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    string sFindStr = TORSALIONodeHelper.getNodeText(trs[j]).Replace(" ", "");

                    // The two keyword exclusions skip the title and subtitle rows that d3201_08
                    // expects, since each of those contains one of the keywords.
                    if (sFindStr.Length > 0 && tcs.Count > 5 && !sFindStr.Contains("頂新") && !sFindStr.Contains("報表"))
                    {
                        bIsFind = true;

                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 1, -20, "text=部門名稱"));
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 2, -20, "text=業務姓名"));
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 3, -20, "text=業績目標"));
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 4, -20, "text=90年業績"));
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 5, -20, "text=業績達成率"));
                        TORSALIONodeHelper.mergeResultList(infos, TORSALIONodeHelper.checkTableCell(tbl, j + 1, 6, -20, "text=達成毛利"));

                        break;
                    }
                }

                // The six headings total 4 + 4 + 4 + 5 + 5 + 4 = 26 characters, and 26 × -20 =
                // -520; both failure branches give the same entry.
                if (!bIsFind)
                    infos.Add(new ResultInfo("找不到文件或表格進行評分（缺少26個字）", -520, ""));

            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分（缺少26個字）", -520, ""));
            }
            return infos;
        }
        /// <summary>
        /// Finds the first row with more than four cells whose text contains the name heading, then
        /// checks each of its cells for font size and borders. The break limits the check to that
        /// one row; if no row is found, one entry is added.
        /// </summary>
        private static List<ResultInfo> d3201_11(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 找出表頭檔內容

                bool bIsFind = false;


                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");
                    if (tcs.Count > 4)
                    {
                        string sFindStr = "";
                        // Spaces are not removed here, unlike most routines, so a heading written
                        // with a space between its two characters is not found.
                        sFindStr = TORSALIONodeHelper.getNodeText(trs[j]);

                        if (sFindStr.Contains("姓名"))
                        {
                            bIsFind = true;

                            List<TORSALIONode> firsttcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");

                            #region 檢查每個tc細部設定
                            for (int k = 0; k < firsttcs.Count; k++)
                            {
                                // WordprocessingML w:sz counts half-points, so "24" is 12 pt. A
                                // cell with no w:sz element passes this test.
                                if (TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:sz") != null && TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:sz", "w:val", "24") == null)
                                {
                                    infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄 應為12點字型", -10, "table=1_" + (j + 1) + "_" + (k + 1)));
                                }

                                //檢查框線設定

                                if (
                                    ((TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:right") == null) 
                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:bottom", "w:sz", "18") != null) 
                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:left") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:top") == null)) == false
                                    )
                                {
                                    infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄 框線設定錯誤", -10, "table=1_" + (j + 1) + "_" + (k + 1)));
                                }
                            }
                            break;
                            #endregion
                        }
                    }
                }

                if (!bIsFind)
                    infos.Add(new ResultInfo("找不到欄位名稱（缺少5個欄位）", -50, ""));

                #endregion
            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }

        /// <summary>
        /// Checks paragraph alignment of every non-empty cell in every row. From the third column
        /// on, a cell must carry w:jc right or it adds a -10 entry. A second-column cell without
        /// center adds only a suggestion carrying 0. The first column is not checked.
        /// </summary>
        private static List<ResultInfo> d3201_13(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // 表格內對齊方式設定

                for (int j = 0; j < trs.Count; j++)
                {
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");

                    for (int i = 0; i < tcs.Count; i++)
                    {
                        // Emptiness is judged on the raw text, so a cell holding only spaces is
                        // checked too. Title and heading rows are included, since every row is
                        // scanned.
                        if (i >= 2 && TORSALIONodeHelper.getNodeText(tcs[i]).Length >  0 && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:jc", "w:val", "right") == null)
                        {
                            infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (i + 1) + "欄內容應靠右對齊", -10, "table=1_" + (j + 1) + "_" + (i + 1)));
                        }
                        else if (i == 1 && TORSALIONodeHelper.getNodeText(tcs[i]).Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:jc", "w:val", "center") == null)
                        {
                            infos.Add(new ResultInfo("建議 - 第" + (j + 1) + "列第" + (i + 1) + "欄內容應置中對齊，以符合參考答案", 0, "table=1_" + (j + 1) + "_" + (i + 1)));
                        }
                    }
                }
                

            }
            else
            {
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            }
            return infos;
        }
        /// <summary>
        /// Checks the layout around the final row. Exactly three blank rows must precede it, its
        /// first cell may not carry a w:jc other than left or both, and each of its cells needs set
        /// borders and no "auto" shading. The other rows' borders are then checked, with their own
        /// rules for the row after the name heading and the row before the last.
        /// </summary>
        private static List<ResultInfo> d3201_14(TORSALIONode StartNode)
        {
            List<ResultInfo> infos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
            {
                List<TORSALIONode> trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // More than four rows are needed because the row five from the end is read. With
                // four or fewer, this whole block is skipped and only the border loop below runs.
                if (trs.Count > 4)
                {
                    // The first three strings are the rows directly above the last row, nearest
                    // first; sFindStr3 is the row above those three.
                    string sFindStr = TORSALIONodeHelper.getNodeText(trs[trs.Count - 2]).Replace(" ", "");
                    string sFindStr1 = TORSALIONodeHelper.getNodeText(trs[trs.Count - 3]).Replace(" ", "");
                    string sFindStr2 = TORSALIONodeHelper.getNodeText(trs[trs.Count - 4]).Replace(" ", "");
                    string sFindStr3 = TORSALIONodeHelper.getNodeText(trs[trs.Count - 5]).Replace(" ", "");

                    // 最後一列檢查是否靠左對齊
                    List<TORSALIONode> firsttcs = TORSALIONodeHelper.SearchNodesByName(trs[trs.Count - 1], "w:tc");

                    if (firsttcs.Count > 0)
                    {
                        // 第一欄檢查是否為靠左對齊
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[0], "w:jc", "w:val", "left") == null && TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[0], "w:jc", "w:val", "both") == null &&  TORSALIONodeHelper.SearchNodeByName(firsttcs[0], "w:jc")!= null)
                        {
                            infos.Add(new ResultInfo("第" + (trs.Count) + "列第1欄內容應靠左對齊", -10, "table=1_" + (trs.Count) + "_1"));
                        }

                        for (int k = 0; k < firsttcs.Count; k++)
                        {

                            //檢查框線設定
                            if (
                                ((TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:right") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:top", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:top", "w:sz", "12") != null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(firsttcs[k], "w:left") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:bottom", "w:val", "double") != null)) == false
                                || TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:bottom", "w:sz", "12") == null
                                )
                            {
                                infos.Add(new ResultInfo("第" + (trs.Count) + "列第" + (k + 1) + "欄 框線設定錯誤", -10, "table=1_" + (trs.Count) + "_" + (k + 1)));
                            }


                            // 若有設定底色則為錯誤
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(firsttcs[k], "w:shd", "w:fill", "auto") != null)
                            {
                                infos.Add(new ResultInfo("第" + (trs.Count) + "列第" + (k + 1) + "欄 網底設定錯誤", -10, "table=1_" + (trs.Count) + "_" + (k + 1)));
                            }
                        }
                    }
                                       

                    // 最後一列之前應該要有3個空白列
                    if (!(sFindStr.Length == 0 && sFindStr1.Length == 0 && sFindStr2.Length == 0)) 
                        infos.Add(new ResultInfo("最後一列「總計金額」列應以三列空白列相間隔" , -10, "table=1_" + (trs.Count) + "_0"));

                    if (sFindStr3.Length == 0)
                        infos.Add(new ResultInfo("最後一列「總計金額」列僅以三列空白列相間隔", -10, "table=1_" + (trs.Count) + "_0"));
                }


                bool bIsFind = false;

                // The last row is excluded because its borders were checked above. A row
                // containing the name heading is skipped and sets bIsFind, so only the next row
                // uses the rule without a top-border test.
                for (int j = 0; j < trs.Count - 1; j++)
                {
                    string sFindStr = TORSALIONodeHelper.getNodeText(trs[j]).Replace(" ", "");
                    if (sFindStr.Contains("姓名"))
                    {
                        bIsFind = true;

                        continue;
                    }
                    
                    List<TORSALIONode> tcs = TORSALIONodeHelper.SearchNodesByName(trs[j], "w:tc");

                    for (int i = 0; i < tcs.Count; i++)
                    {
                        if (bIsFind)
                        {
                            // The row right after the heading must have no right, left or bottom
                            // border; its top border is not tested.
                            if (
                                ((TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:right") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:left") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:bottom") == null))==false)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_" + (j + 1) + "_" + (i + 1)));
                            }
                        }
                        else if (j == trs.Count - 2)
                        {
                            if (
                                ((TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:right") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:top") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:left") == null)) == false)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_" + (j + 1) + "_" + (i + 1)));
                            }
                        }
                        else
                        {
                            // All other rows, including any above the heading row, need all four
                            // borders absent or nil.
                            if (
                                ((TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:right") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:top") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:left") == null)
                                && (TORSALIONodeHelper.SearchNodeByAttrVal(tcs[i], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(tcs[i], "w:bottom") == null)) == false)
                            {
                                infos.Add(new ResultInfo("第" + (j + 1) + "列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_" + (j + 1) + "_" + (i + 1)));
                            }
                        }

                    }

                    // Clearing the flag after one row confines the rule for the row after the
                    // heading to a single row.
                    if(bIsFind)
                        bIsFind = false;

                }
            }
            else
            {
                // This routine's no-table entry carries -10, where the other routines' no-table
                // entries carry -50 or more.
                infos.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            }
            return infos;
        }
    }
}
