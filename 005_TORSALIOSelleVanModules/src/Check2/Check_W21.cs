/*
 * Grades a word-processing document against the expected results of one exercise. Check picks one
 * private checker from a question code. Each checker finds the table with SearchNodeByName over
 * the WordprocessingML tree (w:tbl, w:tr, w:tc) and returns a list of ResultInfo findings, one per
 * problem, each carrying a negative value and often a location of the form table=1_row_column. The
 * data checkers locate header columns by their label text, then compare each data row's name and
 * value with hard-coded dictionaries, consuming entries as they match so that leftovers and
 * repeats can be reported. The formatting checkers look for attributes such as w:jc, w:sz and w:u,
 * and no state survives between calls because every dictionary and list is rebuilt per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// A stateless holder of static grading routines; nothing is instantiated and Check is the only
    /// public entry point.
    /// </summary>
    public class Check_W21
    {
        /// <summary>
        /// Returns the findings for one question code, and an empty list means nothing was flagged
        /// or the code is not handled. A fresh list is built on every call, so callers may keep or
        /// merge it. StartNode is the document tree to search, and each checker answers a missing
        /// table with a message of its own.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            //檢查項目 -> 評分依據 -> 請輸入問題代號(如：d11003)
            List<ResultInfo> rList = new List<ResultInfo>();

            // The code is lower-cased before matching, so "D2101_02" and "d2101_02" select the
            // same checker; numbers without a case label, such as 01, 12, 13 and 16, reach
            // default.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d2101_02":
                    rList = d2101_02(StartNode);
                    break;
                case "d2101_03":
                    rList = d2101_03(StartNode);
                    break;
                case "d2101_04":
                    rList = d2101_04(StartNode);
                    break;
                case "d2101_05":
                    rList = d2101_05(StartNode);
                    break;
                case "d2101_06":
                    rList = d2101_06(StartNode);
                    break;
                case "d2101_07":
                    rList = d2101_07(StartNode);
                    break;
                case "d2101_08":
                    rList = d2101_08(StartNode);
                    break;
                case "d2101_09":
                    rList = d2101_09(StartNode);
                    break;
                case "d2101_10":
                    rList = d2101_10(StartNode);
                    break;
                case "d2101_11":
                    rList = d2101_11(StartNode);
                    break;
                case "d2101_14":
                    rList = d2101_14(StartNode);
                    break;
                case "d2101_15":
                    rList = d2101_15(StartNode);
                    break;
                case "d2101_17":
                    rList = d2101_17(StartNode);
                    break;
                // Unrecognised codes leave rList as the empty list created above, so the caller
                // receives no findings rather than an error.
                default:
                    break;
            }

            return rList;
        }

        /// <summary>
        /// Grades two columns per employee row: untaken days against answer and annual-leave days
        /// against answer2. It first locates the header columns, then walks the data rows and
        /// removes dictionary entries as names match, so a repeated name falls into the extra-row
        /// branch. Finally it reports every name left in checkList as not found.
        /// </summary>
        private static List<ResultInfo> d2101_02(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            // The table must exist and StartNode must have children; otherwise the only finding is
            // the generic "no document or table" message.
            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                // Stays -1 until a header row has supplied all three column indexes, and then
                // holds the index of the row after that header, where data comparison begins.
                int i_StartRow = -1;

                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode2, "w:tr");

                int iXname = -1;
                int iDays = -1;
                int iY = -1;

                // The completeness test sits at the top of the loop, so it sees indexes found on
                // earlier rows. If the labels are only completed on the table's last row, the loop
                // ends without setting i_StartRow and the method reports the columns as missing.
                // Labels split across several wide rows still accumulate, and the row after the
                // one that completes them becomes the start.
                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (iXname != -1 && iDays != -1 && iY != -1)
                    {
                        i_StartRow = i;
                        break;
                    }

                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    // Only rows with more than four cells are scanned for labels, which skips a
                    // merged title row and short rows such as blank separators.
                    if (cellList.Count > 4)
                    {
                        for (int j = 0; j < cellList.Count; j++)
                        {
                            // Spaces are stripped before matching, so a label typed with spaces
                            // between its characters still matches. Later matches overwrite
                            // earlier ones, so the rightmost matching cell wins. For headers 員工姓名
                            // | 職稱 | 月薪 | 年假天數 | 未休天數 | 未休假獎金 | 備註, the indexes become iXname=0,
                            // iY=3 and iDays=4, because 未休假獎金 lacks 天數.
                            string s = TORSALIONodeHelper.getNodeText(cellList[j]).Replace(" ", "");

                            if (s.Contains("姓名"))
                                iXname = j;

                            if (s.Contains("未休") && s.Contains("天數"))
                                iDays = j;

                            if (s.Contains("年假"))
                                iY = j;
                        }
                    }
                }

                // The column test comes first. The row-count guard below only runs once a header
                // was found, and it counts all rows of the table, title and header included.
                if (i_StartRow == -1)
                {
                    rList.Add(new ResultInfo("找不到員工姓名或未休天數或年假天數欄位，無法進行資料比對", -50));
                    return rList;
                }
                else if (NodeList.Count < 4)
                {
                    rList.Add(new ResultInfo("資料內容不足", -50));
                    return rList;
                }

                // Lists the twenty names whose rows must appear. Each name is removed when its row
                // matches, and whatever remains at the end goes into one "not found" message. It
                // holds the same names as the keys of answer.
                List<string> checkList = new List<string>()
                {
                    "林鳳春","王玉治","吳美成","陳曉蘭","葉秀珠","陳雅賢","莊國雄","吳國信","陳詔芳","向大鵬",
                    "張世興","朱金倉","張志輝","林玉堂","謝穎青","毛渝南","林鵬翔","郭曜明","李進祿","陳惠娟"
                };

                // Expected untaken-day counts are stored as strings and compared by exact equality
                // with the cell text after spaces are removed. "5" matches, but "05" or "5天" does
                // not.
                Dictionary<string, string> answer = new Dictionary<string, string>();
                answer.Add("林鳳春", "5");
                answer.Add("王玉治", "14");
                answer.Add("吳美成", "2");
                answer.Add("陳曉蘭", "7");
                answer.Add("葉秀珠", "4");
                answer.Add("陳雅賢", "14");
                answer.Add("莊國雄", "5");
                answer.Add("吳國信", "7");
                answer.Add("陳詔芳", "4");
                answer.Add("向大鵬", "6");
                answer.Add("張世興", "6");
                answer.Add("朱金倉", "9");
                answer.Add("張志輝", "7");
                answer.Add("林玉堂", "4");
                answer.Add("謝穎青", "1");
                answer.Add("毛渝南", "4");
                answer.Add("林鵬翔", "3");
                answer.Add("郭曜明", "3");
                answer.Add("李進祿", "5");
                answer.Add("陳惠娟", "14");

                // Expected annual-leave days keyed by name. Only rows whose name is already a key
                // of answer reach this lookup, so values are compared just for those names.
                Dictionary<string, string> answer2 = new Dictionary<string, string>();
                answer2.Add("張財全", "7");
                answer2.Add("陳建岳", "7");
                answer2.Add("陳舜庭", "7");
                answer2.Add("楊習仁", "7");
                answer2.Add("劉伯村", "7");
                answer2.Add("王禾", "14");
                answer2.Add("吳淑芬", "7");
                answer2.Add("林俊成", "7");
                answer2.Add("程光民", "7");
                answer2.Add("黃憲政", "7");
                answer2.Add("鄭元杰", "14");
                answer2.Add("鄭黛明", "14");
                answer2.Add("謝忠証", "7");
                answer2.Add("謝彗萍", "7");
                answer2.Add("簡清皛", "7");
                answer2.Add("魏阿輝", "7");
                answer2.Add("王芳香", "7");
                answer2.Add("施美芳", "7");
                answer2.Add("許進發", "14");
                answer2.Add("陳淑慧", "7");
                answer2.Add("劉大慶", "14");
                answer2.Add("王德惠", "7");
                answer2.Add("林森和", "7");
                answer2.Add("徐煥坤", "14");
                answer2.Add("張藍方", "14");
                answer2.Add("黃志文", "14");
                answer2.Add("江正維", "14");
                answer2.Add("李垂文", "7");
                answer2.Add("張景松", "14");
                answer2.Add("莊清媚", "14");
                answer2.Add("盧大為", "14");
                answer2.Add("方鎮深", "14");
                answer2.Add("王演銓", "14");
                answer2.Add("易君揚", "14");
                answer2.Add("楊銘哲", "14");
                answer2.Add("鄭秀家", "7");
                answer2.Add("鍾智慧", "7");
                answer2.Add("林國和", "14");
                answer2.Add("張琪", "7");
                answer2.Add("許鴻章", "7");
                answer2.Add("陳弘昌", "7");
                answer2.Add("黃大倫", "14");
                answer2.Add("黃秋好", "7");
                answer2.Add("黃振清", "14");
                answer2.Add("王繡瑩", "7");
                answer2.Add("李德竹", "7");
                answer2.Add("沈榮治", "14");
                answer2.Add("林俐君", "7");
                answer2.Add("胡富傑", "7");
                answer2.Add("唐德義", "14");
                answer2.Add("鍾海萍", "7");
                answer2.Add("王玉治", "14");
                answer2.Add("吳美成", "7");
                answer2.Add("林鳳春", "14");
                answer2.Add("陳曉蘭", "7");
                answer2.Add("葉秀珠", "7");
                answer2.Add("向大鵬", "7");
                answer2.Add("吳國信", "7");
                answer2.Add("莊國雄", "7");
                answer2.Add("陳詔芳", "7");
                answer2.Add("陳雅賢", "14");
                answer2.Add("朱金倉", "14");
                answer2.Add("林玉堂", "7");
                answer2.Add("張世興", "14");
                answer2.Add("張志輝", "7");
                answer2.Add("謝穎青", "7");
                answer2.Add("毛渝南", "7");
                answer2.Add("李進祿", "7");
                answer2.Add("林鵬翔", "7");
                answer2.Add("郭曜明", "7");
                answer2.Add("陳惠娟", "14");
                answer2.Add("方重圍", "7");
                answer2.Add("林朝財", "14");
                answer2.Add("范揚耀", "7");
                answer2.Add("祝閔豪", "14");
                answer2.Add("高鴻烈", "7");
                answer2.Add("陳美玉", "7");
                answer2.Add("鄭力中", "7");
                answer2.Add("顧舜生", "7");
                answer2.Add("邱資堡", "7");
                answer2.Add("洪惠芬", "14");
                answer2.Add("溫智傑", "7");
                answer2.Add("丁組長", "7");
                answer2.Add("何信穎", "7");
                answer2.Add("吳寶珠", "14");
                answer2.Add("李秋煌", "7");
                answer2.Add("季正杰", "7");
                answer2.Add("林靜秋", "14");
                answer2.Add("洪毓祥", "14");
                answer2.Add("張治", "14");
                answer2.Add("連邦俊", "14");
                answer2.Add("陳福金", "7");
                answer2.Add("劉柏村", "7");
                answer2.Add("何茂宗", "14");
                answer2.Add("林建興", "14");
                answer2.Add("黃慧萍", "14");
                answer2.Add("蔡豪鈞", "7");

                // Data rows run from i_StartRow to the end of the table. Department labels, blank
                // rows and total rows are included and are told apart only by the text in the name
                // cell.
                for (int i = i_StartRow; i < NodeList.Count; i++)                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    // A row too short to have the name column yields an empty name. That matches
                    // no key and is skipped by the length test in the extra-row branch.
                    string NameVal = cellList.Count <= iXname ? "" : TORSALIONodeHelper.getNodeText(cellList[iXname]).Replace(" ", "");

                    if (answer.ContainsKey(NameVal))
                    {
                        // Find returns null for an absent string, so a name already removed from
                        // checkList is not removed again.
                        if (checkList.Find(x => x == NameVal) != null)
                            checkList.Remove(NameVal);

                        string sAnswer = answer[NameVal];

                        // A row too short to reach the days column counts as wrong. Messages use
                        // 1-based row and column numbers; a mismatch on the sixth row in the fifth
                        // column gives the location table=1_6_5.
                        if (cellList.Count <= iDays || sAnswer != TORSALIONodeHelper.getNodeText(cellList[iDays]).Replace(" ", ""))
                            rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iDays + 1) + " 欄" + NameVal + "的未休天數錯誤，應為：" + sAnswer, -50, "table=1_" + (i + 1) + "_" + (iDays + 1)));

                        // Removing the entry means a second row with the same name no longer
                        // matches answer, so it is reported as extra content instead of being
                        // graded twice.
                        if (answer.ContainsKey(NameVal))
                            answer.Remove(NameVal);

                        // The annual-leave check runs only for names that answer2 still holds, and
                        // each entry is removed after use in the same way as answer.
                        if (answer2.ContainsKey(NameVal))
                        {
                            string sAnswer2 = answer2[NameVal];

                            if (cellList.Count <= iY || sAnswer2 != TORSALIONodeHelper.getNodeText(cellList[iY]).Replace(" ", ""))
                                rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iY + 1) + " 欄" + NameVal + "的年假天數錯誤，應為：" + sAnswer2, -50, "table=1_" + (i + 1) + "_" + (iY + 1)));

                            if (answer2.ContainsKey(NameVal))
                                answer2.Remove(NameVal);
                        }
                    }
                    else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                    {
                        // Rows whose name matches no remaining key are reported as extra unless
                        // the text is empty or contains a header, department, total or sum word.
                        // The location ends in _0, naming the whole row rather than one column.
                        rList.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) +"_0"));
                    }
                }

                // Joins the leftover names with "、", adding the separator only from the second
                // name on; leftovers A and B give "A、B".
                string error = "";
                for (int i = 0; i < checkList.Count; i++)
                    error += error == "" ? checkList[i] : "、" + checkList[i];

                // Nothing is appended when every name in checkList was seen.
                if (error != "")
                    rList.Add(new ResultInfo("找不到：" + error + " 等人之未休假天數", -50));
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }
        /// <summary>
        /// Follows the same header-then-rows scheme as d2101_02 for a single column, the
        /// untaken-leave bonus. answer covers many more names than checkList, so any listed
        /// employee's bonus is graded, but only the twenty in checkList are reported when absent.
        /// </summary>
        private static List<ResultInfo> d2101_03(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                int i_StartRow = -1;

                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode2, "w:tr");

                int iXname = -1;
                int iPay = -1;

                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (iXname != -1 && iPay != -1)
                    {
                        i_StartRow = i;
                        break;
                    }

                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    if (cellList.Count > 4)
                    {
                        for (int j = 0; j < cellList.Count; j++)
                        {
                            string s = TORSALIONodeHelper.getNodeText(cellList[j]).Replace(" ", "");

                            if (s.Contains("姓名"))
                                iXname = j;

                            // The bonus header must contain both 未休 and 獎金. A cell reading 未休天數
                            // lacks 獎金, so the days column is not taken for it.
                            if (s.Contains("未休") && s.Contains("獎金"))
                                iPay = j;
                        }
                    }
                }

                if (i_StartRow == -1)
                {
                    rList.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位，無法進行資料比對", -50));
                    return rList;
                }
                else if (NodeList.Count < 4)
                {
                    rList.Add(new ResultInfo("資料內容不足", -50));
                    return rList;
                }

                List<string> checkList = new List<string>()
                {
                    "林鳳春","王玉治","吳美成","陳曉蘭","葉秀珠","陳雅賢","莊國雄","吳國信","陳詔芳","向大鵬",
                    "張世興","朱金倉","張志輝","林玉堂","謝穎青","毛渝南","林鵬翔","郭曜明","李進祿","陳惠娟"
                };

                // Expected bonus amounts are digit strings without separators. Entries of "0"
                // require the cell to read 0, because an empty cell does not equal "0".
                Dictionary<string, string> answer = new Dictionary<string, string>();
                answer.Add("張財全", "7983");
                answer.Add("陳建岳", "5923");
                answer.Add("陳舜庭", "13133");
                answer.Add("楊習仁", "7442");
                answer.Add("劉伯村", "7081");
                answer.Add("王禾", "30385");
                answer.Add("吳淑芬", "3476");
                answer.Add("林俊成", "4782");
                answer.Add("程光民", "6592");
                answer.Add("黃憲政", "7615");
                answer.Add("鄭元杰", "15965");
                answer.Add("鄭黛明", "13059");
                answer.Add("謝忠証", "7468");
                answer.Add("謝彗萍", "7615");
                answer.Add("簡清皛", "1140");
                answer.Add("魏阿輝", "7725");
                answer.Add("王芳香", "1030");
                answer.Add("施美芳", "0");
                answer.Add("許進發", "10043");
                answer.Add("陳淑慧", "846");
                answer.Add("劉大慶", "15450");
                answer.Add("王德惠", "0");
                answer.Add("林森和", "9785");
                answer.Add("徐煥坤", "9270");
                answer.Add("張藍方", "34711");
                answer.Add("黃志文", "34093");
                answer.Add("江正維", "31415");
                answer.Add("李垂文", "0");
                answer.Add("張景松", "0");
                answer.Add("莊清媚", "0");
                answer.Add("盧大為", "10925");
                answer.Add("方鎮深", "16480");
                answer.Add("王演銓", "5621");
                answer.Add("易君揚", "24897");
                answer.Add("楊銘哲", "14008");
                answer.Add("鄭秀家", "6713");
                answer.Add("鍾智慧", "3256");
                answer.Add("林國和", "20526");
                answer.Add("張琪", "828");
                answer.Add("許鴻章", "0");
                answer.Add("陳弘昌", "0");
                answer.Add("黃大倫", "0");
                answer.Add("黃秋好", "0");
                answer.Add("黃振清", "10153");
                answer.Add("王繡瑩", "2943");
                answer.Add("李德竹", "16738");
                answer.Add("沈榮治", "19702");
                answer.Add("林俐君", "7004");
                answer.Add("胡富傑", "0");
                answer.Add("唐德義", "8111");
                answer.Add("鍾海萍", "920");
                answer.Add("王玉治", "17922");
                answer.Add("吳美成", "2560");
                answer.Add("林鳳春", "10852");
                answer.Add("陳曉蘭", "7596");
                answer.Add("葉秀珠", "3649");
                answer.Add("向大鵬", "5165");
                answer.Add("吳國信", "9528");
                answer.Add("莊國雄", "7210");
                answer.Add("陳詔芳", "4091");
                answer.Add("陳雅賢", "27913");
                answer.Add("朱金倉", "12879");
                answer.Add("林玉堂", "3752");
                answer.Add("張世興", "15450");
                answer.Add("張志輝", "8111");
                answer.Add("謝穎青", "901");
                answer.Add("毛渝南", "11183");
                answer.Add("李進祿", "4598");
                answer.Add("林鵬翔", "3973");
                answer.Add("郭曜明", "2869");
                answer.Add("陳惠娟", "11845");
                answer.Add("方重圍", "34027");
                answer.Add("林朝財", "10594");
                answer.Add("范揚耀", "8111");
                answer.Add("祝閔豪", "15064");
                answer.Add("高鴻烈", "0");
                answer.Add("陳美玉", "2538");
                answer.Add("鄭力中", "1196");
                answer.Add("顧舜生", "1225");
                answer.Add("邱資堡", "0");
                answer.Add("洪惠芬", "4046");
                answer.Add("溫智傑", "4635");
                answer.Add("丁組長", "7339");
                answer.Add("何信穎", "9759");
                answer.Add("吳寶珠", "16738");
                answer.Add("李秋煌", "6592");
                answer.Add("季正杰", "11220");
                answer.Add("林靜秋", "26265");
                answer.Add("洪毓祥", "20600");
                answer.Add("張治", "19467");
                answer.Add("連邦俊", "14884");
                answer.Add("陳福金", "7210");
                answer.Add("劉柏村", "7983");
                answer.Add("何茂宗", "62315");
                answer.Add("林建興", "71070");
                answer.Add("黃慧萍", "42230");
                answer.Add("蔡豪鈞", "0");

                for (int i = i_StartRow; i < NodeList.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    string NameVal = cellList.Count <= iXname ? "" : TORSALIONodeHelper.getNodeText(cellList[iXname]).Replace(" ", "");

                    if (answer.ContainsKey(NameVal))
                    {
                        if (checkList.Find(x => x == NameVal) != null)
                            checkList.Remove(NameVal);

                        string sAnswer = answer[NameVal];

                        // Commas are removed as well as spaces, so "10,852" in the cell equals
                        // "10852". Any other decoration, such as a currency sign or a decimal
                        // part, causes a mismatch, and a missing column counts as wrong.
                        if (cellList.Count <= iPay || sAnswer != TORSALIONodeHelper.getNodeText(cellList[iPay]).Replace(" ", "").Replace(",", ""))
                            rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iPay + 1) + " 欄" + NameVal + "的未休假獎金錯誤，應為：" + sAnswer, -50, "table=1_" + (i + 1) + "_" + (iPay + 1)));

                        if (answer.ContainsKey(NameVal))
                            answer.Remove(NameVal);
                    }
                    else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                    {
                        // Unknown non-empty names are reported as extra content, using the same
                        // keyword exclusions as d2101_02.
                        rList.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                    }
                }

                string error = "";
                for (int i = 0; i < checkList.Count; i++)
                    error += error == "" ? checkList[i] : "、" + checkList[i];

                // Only names from checkList are listed here; names in answer that never appeared
                // are not reported.
                if (error != "")
                    rList.Add(new ResultInfo("找不到：" + error + " 等人之未休假獎金", -50));
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }
        /// <summary>
        /// Passes when four department totals appear somewhere in the table text, and each missing
        /// figure adds its own message.
        /// </summary>
        private static List<ResultInfo> d2101_04(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            //取得表格
            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                // Reads the whole table's text as one string with spaces and commas removed, so
                // "42,579" counts. Because the tests below are substring searches, a figure may
                // sit in any cell and may also be part of a longer number.
                string s = TORSALIONodeHelper.getNodeText(StartNode2).Replace(" ", "").Replace(",", "");

                if (!s.Contains("42579"))
                    rList.Add(new ResultInfo("找不到 【業務一課-部門加總：42579】", -50));

                if (!s.Contains("53907"))
                    rList.Add(new ResultInfo("找不到 【業務二課-部門加總：53907】", -50));

                if (!s.Contains("41093"))
                    rList.Add(new ResultInfo("找不到 【業務三課-部門加總：41093】", -50));

                if (!s.Contains("34468"))
                    rList.Add(new ResultInfo("找不到 【業務四課-部門加總：34468】", -50));
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }
        /// <summary>
        /// Uses the same whole-table substring test as d2101_04, here for the single grand total.
        /// </summary>
        private static List<ResultInfo> d2101_05(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                string s = TORSALIONodeHelper.getNodeText(StartNode2).Replace(" ", "").Replace(",", "");

                // Commas were stripped above, so both "172,047" and "172047" satisfy the test.
                if (!s.Contains("172047"))
                    rList.Add(new ResultInfo("找不到【未休假獎金總計金額：172047】", -50));
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }
        /// <summary>
        /// Requires the four department labels in the first cell of wide rows, in the order of s1,
        /// each exactly once, with every other cell of the label row empty.
        /// </summary>
        private static List<ResultInfo> d2101_06(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode2, "w:tr");

                // Lists the expected labels in order; the index below walks this array.
                string[] s1 = new string[] { "業務一課", "業務二課", "業務三課", "業務四課" };
                // This index points at the next expected department. After the fourth label has
                // been found it reaches 4, past the last entry.
                int i = 0;

                for (int j = 0; j < NodeList.Count; j++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[j], "w:tc");

                    if (cellList.Count > 4)
                    {
                        // The first cell is compared exactly, without removing spaces, so a label
                        // typed with an inner space matches nothing.
                        string s = TORSALIONodeHelper.getNodeText(cellList[0]);

                        if (s != "")
                        {
                            // For labels appearing as 一課, 三課, 二課, 四課: 一課 matches s1[0] and i
                            // becomes 1. 三課 fails against s1[1] and, being in s1, adds the
                            // once-only message. 二課 matches and i becomes 2. 四課 fails against
                            // s1[2] and adds the message again. i ends at 2, so the order message
                            // is added as well.
                            if (i < s1.Length && s == s1[i])
                            {
                                for (int k = 0; k < cellList.Count; k++)
                                {
                                    if (k != 0)
                                    {
                                        // Text is compared with its spaces kept, so a cell holding
                                        // only a space is treated as not blank.
                                        string s2 = TORSALIONodeHelper.getNodeText(cellList[k]);

                                        if (s2.Length > 0)
                                            rList.Add(new ResultInfo("課別名稱【" + s + "】右方應為空白", -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                    }
                                }

                                // The index advances past each matched department. The bounds
                                // test above keeps s1[i] within range on later rows.
                                i++;
                            }
                            else
                            {
                                // Receives any first-cell text equal to a label other than the one
                                // expected next, whether it is a repeat or out of order, and
                                // reports it at column 1. Text matching no label, such as an
                                // employee name, adds nothing.
                                for (int k = 0; k < s1.Length; k++)
                                    if (s1[k] == s)
                                        rList.Add(new ResultInfo("每一「部門名稱」只能出現一次", -50, "table=1_" + (j + 1) + "_1"));
                            }
                        }
                    }
                }

                // The index reaches 4 only once all four labels have been matched in order.
                if (i != 4)
                    rList.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50));

            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }
        /// <summary>
        /// Grades each matched employee's monthly salary, then checks that each department's five
        /// names appear in a fixed order.
        /// </summary>
        private static List<ResultInfo> d2101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {
                int i_StartRow = -1;

                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode2, "w:tr");

                int iXname = -1;
                int iPay = -1;

                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (iXname != -1 && iPay != -1)
                    {
                        i_StartRow = i;
                        break;
                    }

                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    if (cellList.Count > 4)
                    {
                        for (int j = 0; j < cellList.Count; j++)
                        {
                            string s = TORSALIONodeHelper.getNodeText(cellList[j]).Replace(" ", "");

                            if (s.Contains("姓名"))
                                iXname = j;

                            // Any header cell containing 月薪 becomes the salary column; if several
                            // do, the rightmost wins.
                            if (s.Contains("月薪"))
                                iPay = j;
                        }
                    }
                }

                if (i_StartRow == -1)
                {
                    rList.Add(new ResultInfo("找不到員工姓名或目前月薪資欄位，無法進行資料比對", -50));
                    return rList;
                }
                else if (NodeList.Count < 4)
                {
                    rList.Add(new ResultInfo("資料內容不足", -50));
                    return rList;
                }

                // Expected monthly salaries as plain digit strings, compared with the cell text
                // after spaces and commas are removed.
                Dictionary<string, string> answer = new Dictionary<string, string>();
                answer.Add("張財全", "31930");
                answer.Add("陳建岳", "23690");
                answer.Add("陳舜庭", "52530");
                answer.Add("楊習仁", "29767");
                answer.Add("劉伯村", "28325");
                answer.Add("王禾", "60770");
                answer.Add("吳淑芬", "32445");
                answer.Add("林俊成", "33475");
                answer.Add("程光民", "26368");
                answer.Add("黃憲政", "35535");
                answer.Add("鄭元杰", "31930");
                answer.Add("鄭黛明", "36565");
                answer.Add("謝忠証", "29870");
                answer.Add("謝彗萍", "35535");
                answer.Add("簡清皛", "31930");
                answer.Add("魏阿輝", "30900");
                answer.Add("王芳香", "28840");
                answer.Add("施美芳", "71997");
                answer.Add("許進發", "21630");
                answer.Add("陳淑慧", "23690");
                answer.Add("劉大慶", "30900");
                answer.Add("王德惠", "38110");
                answer.Add("林森和", "39140");
                answer.Add("徐煥坤", "37080");
                answer.Add("張藍方", "69422");
                answer.Add("黃志文", "68186");
                answer.Add("江正維", "62830");
                answer.Add("李垂文", "35535");
                answer.Add("張景松", "32445");
                answer.Add("莊清媚", "33990");
                answer.Add("盧大為", "33990");
                answer.Add("方鎮深", "32960");
                answer.Add("王演銓", "39346");
                answer.Add("易君揚", "77456");
                answer.Add("楊銘哲", "28016");
                answer.Add("鄭秀家", "37595");
                answer.Add("鍾智慧", "30385");
                answer.Add("林國和", "63860");
                answer.Add("張琪", "23175");
                answer.Add("許鴻章", "26265");
                answer.Add("陳弘昌", "22660");
                answer.Add("黃大倫", "27810");
                answer.Add("黃秋好", "24102");
                answer.Add("黃振清", "35535");
                answer.Add("王繡瑩", "41200");
                answer.Add("李德竹", "66950");
                answer.Add("沈榮治", "42436");
                answer.Add("林俐君", "28016");
                answer.Add("胡富傑", "35535");
                answer.Add("唐德義", "32445");
                answer.Add("鍾海萍", "25750");
                answer.Add("王玉治", "35844");
                answer.Add("吳美成", "35844");
                answer.Add("林鳳春", "60770");
                answer.Add("陳曉蘭", "30385");
                answer.Add("葉秀珠", "25544");
                answer.Add("向大鵬", "24102");
                answer.Add("吳國信", "38110");
                answer.Add("莊國雄", "40376");
                answer.Add("陳詔芳", "28634");
                answer.Add("陳雅賢", "55826");
                answer.Add("朱金倉", "40067");
                answer.Add("林玉堂", "26265");
                answer.Add("張世興", "72100");
                answer.Add("張志輝", "32445");
                answer.Add("謝穎青", "25235");
                answer.Add("毛渝南", "78280");
                answer.Add("李進祿", "25750");
                answer.Add("林鵬翔", "37080");
                answer.Add("郭曜明", "26780");
                answer.Add("陳惠娟", "23690");
                answer.Add("方重圍", "190550");
                answer.Add("林朝財", "74160");
                answer.Add("范揚耀", "32445");
                answer.Add("祝閔豪", "32445");
                answer.Add("高鴻烈", "32445");
                answer.Add("陳美玉", "35535");
                answer.Add("鄭力中", "33475");
                answer.Add("顧舜生", "34299");
                answer.Add("邱資堡", "28943");
                answer.Add("洪惠芬", "11330");
                answer.Add("溫智傑", "21630");
                answer.Add("丁組長", "29355");
                answer.Add("何信穎", "39037");
                answer.Add("吳寶珠", "33475");
                answer.Add("李秋煌", "26368");
                answer.Add("季正杰", "62830");
                answer.Add("林靜秋", "61285");
                answer.Add("洪毓祥", "41200");
                answer.Add("張治", "38934");
                answer.Add("連邦俊", "29767");
                answer.Add("陳福金", "28840");
                answer.Add("劉柏村", "31930");
                answer.Add("何茂宗", "158620");
                answer.Add("林建興", "142140");
                answer.Add("黃慧萍", "84460");
                answer.Add("蔡豪鈞", "37080");

                // Each string ends with a comma, so Split yields six entries: the five names in
                // order plus an empty string at index 5.
                string s1 = "林鳳春,王玉治,吳美成,陳曉蘭,葉秀珠,";
                string s2 = "陳雅賢,莊國雄,吳國信,陳詔芳,向大鵬,";
                string s3 = "張世興,朱金倉,張志輝,林玉堂,謝穎青,";
                string s4 = "毛渝南,林鵬翔,郭曜明,李進祿,陳惠娟,";

                string[] checkList1 = s1.Split(',');
                string[] checkList2 = s2.Split(',');
                string[] checkList3 = s3.Split(',');
                string[] checkList4 = s4.Split(',');

                // Each index points at the name expected next in its group. It moves forward on a
                // match but stops at 5, the empty trailing entry, so array access stays in range.
                int iC1Index = 0;
                int iC2Index = 0;
                int iC3Index = 0;
                int iC4Index = 0;

                // Each counter tallies rows whose name belongs to that group but is not the name
                // expected at that moment; any nonzero count fails the group.
                int iC1All = 0;
                int iC2All = 0;
                int iC3All = 0;
                int iC4All = 0;

                for (int i = i_StartRow; i < NodeList.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    string NameVal = cellList.Count <= iXname ? "" : TORSALIONodeHelper.getNodeText(cellList[iXname]).Replace(" ", "");

                    // A name is graded only the first time it appears, because its entry is
                    // removed below.
                    if (answer.ContainsKey(NameVal))
                    {
                        string sAnswer = answer[NameVal];

                        // A row too short for the salary column gives an empty string, which never
                        // equals an expected value, so the salary is reported wrong.
                        string sPayVal = cellList.Count <= iPay ? "" : TORSALIONodeHelper.getNodeText(cellList[iPay]).Replace(" ", "").Replace(",", "");

                        if (sAnswer != sPayVal)
                            rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iPay + 1) + " 欄" + NameVal + "的目前月薪資錯誤，應為：" + sAnswer, -50, "table=1_" + (i + 1) + "_" + (iPay + 1)));

                        // After removal, a repeat row of the same person falls into the extra-row
                        // branch and leaves the order counters untouched.
                        if (answer.ContainsKey(NameVal))
                            answer.Remove(NameVal);

                        // Each matched row is tested against all four groups. For group one in the
                        // order 1,3,2,4,5: name 1 matches and the index becomes 1. Name 3 is not
                        // checkList1[1] but is in the group, so iC1All becomes 1. Name 2 matches
                        // and the index becomes 2. Names 4 and 5 are compared with the
                        // still-expected name 3 and each raise iC1All. The group ends at index 2
                        // with a count of 3 and fails. Names from other groups are not in this
                        // list and leave its counters alone.
                        if (NameVal == checkList1[iC1Index])
                        {
                            // Caps the index at 5. Once the fifth name has matched, the index
                            // rests on the empty entry, which no non-empty name equals, so a later
                            // row carrying a group-one name raises iC1All.
                            if (checkList1.Length - 1 > iC1Index)
                                iC1Index++;
                        }
                        else
                        {
                            // Count() is the LINQ extension over the array and equals Length here.
                            for (int j = 0; j < checkList1.Count(); j++)
                                if (checkList1[j] == NameVal)
                                    iC1All++;
                        }


                        if (NameVal == checkList2[iC2Index])
                        {
                            if (checkList2.Length - 1 > iC2Index)
                                iC2Index++;
                        }
                        else
                        {
                            for (int j = 0; j < checkList2.Count(); j++)
                                if (checkList2[j] == NameVal)
                                    iC2All++;
                        }


                        if (NameVal == checkList3[iC3Index])
                        {
                            if (checkList3.Length - 1 > iC3Index)
                                iC3Index++;
                        }
                        else
                        {
                            for (int j = 0; j < checkList3.Count(); j++)
                                if (checkList3[j] == NameVal)
                                    iC3All++;
                        }


                        if (NameVal == checkList4[iC4Index])
                        {
                            if (checkList4.Length - 1 > iC4Index)
                                iC4Index++;
                        }
                        else
                        {
                            for (int j = 0; j < checkList4.Count(); j++)
                                if (checkList4[j] == NameVal)
                                    iC4All++;
                        }


                    }
                    else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                    {
                        // Unknown non-empty names are reported as extra rows using the same
                        // keyword exclusions as the other checkers.
                        rList.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                    }
                }

                // A group passes only if its index reached 5, meaning all five names were seen in
                // sequence, and no out-of-sequence row was counted. A group whose names never
                // appear stays at index 0 and fails. The four groups are tracked independently, so
                // their rows may interleave without affecting one another.
                if (
                    iC1All > 0 || iC1Index != 5)
                    rList.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：林鳳春、王玉治、吳美成、陳曉蘭、葉秀珠", -50));
                if (iC2All > 0 || iC2Index != 5)
                    rList.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：陳雅賢、莊國雄、吳國信、陳詔芳、向大鵬", -50));
                if (iC3All > 0 || iC3Index != 5)
                    rList.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：張世興、朱金倉、張志輝、林玉堂、謝穎青", -50));
                if (iC4All > 0 || iC4Index != 5)
                    rList.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：毛渝南、林鵬翔、郭曜明、李進祿、陳惠娟", -50));

            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -50));

            return rList;
        }

        /// <summary>
        /// Checks the remarks column. Rows for names marked true must read exactly 未休, rows for the
        /// other names must be blank, and names never matched are reported at the end.
        /// </summary>
        private static List<ResultInfo> d2101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode StartNode2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && StartNode2 != null)
            {

                int i_StartRow = -1;

                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode2, "w:tr");

                int iXname = -1;
                int iPay = -1;

                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (iXname != -1 && iPay != -1)
                    {
                        i_StartRow = i;
                        break;
                    }

                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    if (cellList.Count > 4)
                    {
                        for (int j = 0; j < cellList.Count; j++)
                        {
                            string s = TORSALIONodeHelper.getNodeText(cellList[j]).Replace(" ", "");

                            if (s.Contains("姓名"))
                                iXname = j;

                            // A header cell containing 備註 marks the remarks column; the variable
                            // iPay holds that column's index here.
                            if (s.Contains("備註"))
                                iPay = j;
                        }
                    }
                }

                if (i_StartRow == -1)
                {
                    rList.Add(new ResultInfo("找不到員工姓名或備註欄位，無法進行資料比對", -50));
                    return rList;
                }
                else if (NodeList.Count < 4)
                {
                    rList.Add(new ResultInfo("資料內容不足", -50));
                    return rList;
                }
    
                // true means the remark must be 未休, and false means the cell must be empty after
                // spaces are removed. All twenty names are keys, so the leftover report covers
                // each of them.
                Dictionary<string, bool> answer = new Dictionary<string, bool>();
                answer.Add("林鳳春", false);
                answer.Add("王玉治", true);
                answer.Add("吳美成", false);
                answer.Add("陳曉蘭", true);
                answer.Add("葉秀珠", false);
                answer.Add("陳雅賢", true);
                answer.Add("莊國雄", false);
                answer.Add("吳國信", true);
                answer.Add("陳詔芳", false);
                answer.Add("向大鵬", false);
                answer.Add("張世興", false);
                answer.Add("朱金倉", false);
                answer.Add("張志輝", true);
                answer.Add("林玉堂", false);
                answer.Add("謝穎青", false);
                answer.Add("毛渝南", false);
                answer.Add("林鵬翔", false);
                answer.Add("郭曜明", false);
                answer.Add("李進祿", false);
                answer.Add("陳惠娟", true);

                for (int i = i_StartRow; i < NodeList.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");

                    string NameVal = cellList.Count <= iXname ? "" : TORSALIONodeHelper.getNodeText(cellList[iXname]).Replace(" ", "");

                    if (answer.ContainsKey(NameVal))
                    {
                        bool flag = answer[NameVal];

                        if (flag)
                        {
                            // Only spaces are stripped, so "未休。" or "未休假" fails, and a row too
                            // short for the column fails too. Each finding here carries -20 rather
                            // than the -50 used for extra rows.
                            if (cellList.Count <= iPay || TORSALIONodeHelper.getNodeText(cellList[iPay]).Replace(" ", "") != "未休")
                                rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iPay + 1) + " 欄" + NameVal + "的標記錯誤，應為：未休", -20, "table=1_" + (i + 1) + "_" + (iPay + 1)));
                        }
                        else
                        {
                            // Any remaining character, including punctuation, makes a cell that
                            // should be blank count as marked.
                            if (cellList.Count <= iPay || TORSALIONodeHelper.getNodeText(cellList[iPay]).Replace(" ", "").Length > 0)
                                rList.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (iPay + 1) + " 欄" + NameVal + "的標記錯誤，應為：空白", -20, "table=1_" + (i + 1) + "_" + (iPay + 1)));
                        }

                        // Removing the name after grading sends a repeat row to the extra-row
                        // branch and leaves only unseen names for the report below.
                        if (answer.ContainsKey(NameVal))
                            answer.Remove(NameVal);
                    }
                    else if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                    {
                        rList.Add(new ResultInfo("第 " + (i + 1) + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "table=1_" + (i + 1) + "_0"));
                    }
                }

                // The keys still left were never matched, since matched keys were removed in the
                // loop, and they are joined with "、".
                string error = "";
                foreach (KeyValuePair<string, bool> de in answer)
                    error += error == "" ? de.Key : "、" + de.Key;

                if (error != "")
                    rList.Add(new ResultInfo("找不到：" + error + " 等人之備註", -50));

            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分（缺少18個字）", -360));

            return rList;
        }

        /// <summary>
        /// Checks the title cell at row 1, column 1 against the expected title text through
        /// checkTableCell, and merges its findings into rList.
        /// </summary>
        private static List<ResultInfo> d2101_09(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            // Only a missing table is tested here; StartNode itself is not tested.
            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (wTbl == null)
            {
                ResultInfo rInfo = new ResultInfo("找不到表格第一列，遺失27個字", -540);
                rList.Add(rInfo);
            }
            else
            {
                // The expected text is passed with a text= prefix, and -20 is the value for the
                // cell check. What counts as a match is decided inside checkTableCell.
                TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, 1, 1, -20, "text=頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表"));
            }

            return rList;
        }

        /// <summary>
        /// Finds the column-header row near the top of the table and checks its seven cells, left
        /// to right, against the expected labels.
        /// </summary>
        private static List<ResultInfo> d2101_10(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode,"w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && wTbl != null)
            {
                List<TORSALIONode> wRows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // Records whether a header-like row was found; without one, a single larger
                // message is added after the loop.
                bool flag = false;
                for (int i = 0; i < wRows.Count; i++)
                {
                    // Only the first five rows are considered, so a header placed lower is treated
                    // as missing.
                    if (i >= 5)
                        break;

                    List<TORSALIONode> wCells = TORSALIONodeHelper.SearchNodesByName(wRows[i], "w:tc");
                    string s = TORSALIONodeHelper.getNodeText(wRows[i]).Replace(" ", "");

                    // A header-like row is the first one with text, more than five cells, and
                    // without the title's leading word. That keeps the title row from qualifying
                    // even when it spans many cells.
                    if (s.Length > 0 && wCells.Count > 5 && !s.Contains("頂新"))
                    {
                        flag = true;
                        // i is zero-based, so i+1 is passed as the 1-based row number. Each of the
                        // seven cells is checked separately at -20, so each wrong label adds its
                        // own finding.
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 1, -20, "text=員工姓名"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 2, -20, "text=職稱"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 3, -20, "text=月薪"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 4, -20, "text=年假天數"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 5, -20, "text=未休天數"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 6, -20, "text=未休假獎金"));
                        TORSALIONodeHelper.mergeResultList(rList, TORSALIONodeHelper.checkTableCell(wTbl, (i + 1), 7, -20, "text=備註"));
                        break;
                    }
                 }

                // Adds the same message as a missing table when no qualifying row was seen among
                // the first five.
                if (!flag)
                    rList.Add(new ResultInfo("找不到文件或表格進行評分（缺少23個字）", -460));
                
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分（缺少23個字）", -460));

            return rList;
        }

        /// <summary>
        /// Checks three formatting rules on the title row (size, centring and single underline),
        /// each worth -10 when missing.
        /// </summary>
        private static List<ResultInfo> d2101_11(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (wTbl == null)
            {
                // With no table, all three messages are added, one per formatting rule.
                rList.Add(new ResultInfo("找不到表格第一列，標題應設定為15 點", -10));
                rList.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10));
                rList.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10));
            }
            else
            {
                // Only the row that SearchNodeByName returns for w:tr is examined, and the
                // messages treat it as the first row.
                TORSALIONode wRow = TORSALIONodeHelper.SearchNodeByName(wTbl, "w:tr");

                if (wRow == null)
                {
                    rList.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，標題應設定為15 點", -10, "table=1_1_0"));
                    rList.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，應置中對齊", -10, "table=1_1_0"));
                    rList.Add(new ResultInfo("找不到【頂新資訊公司民國八十九年業務部門員工未休假獎金統計報表】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // In WordprocessingML w:sz is given in half-points, so a value of 30 means 15
                    // pt. Any element in the row with that size satisfies the test, and runs of
                    // other sizes are not inspected.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(wRow, "w:sz","w:val","30") == null)
                        rList.Add(new ResultInfo("標題應設定為15 點", -10, "table=1_1_0"));

                    // Any w:jc with the value center anywhere in the row passes.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(wRow, "w:jc","w:val","center") == null)
                        rList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));

                    // Requires a w:u whose w:val is single; other underline styles such as double
                    // do not count.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(wRow, "w:u", "w:val", "single") == null)
                        rList.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }
            }

            return rList;
        }

        /// <summary>
        /// Checks that rows with a department label or name in the first cell have that cell
        /// left-aligned, skipping title, header and total rows by keyword.
        /// </summary>
        private static List<ResultInfo> d2101_14(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && wTbl != null)
            {
                List<TORSALIONode> wRows = TORSALIONodeHelper.SearchNodesByName(wTbl, "w:tr");

                for (int i = 0; i < wRows.Count; i++)
                {
                    List<TORSALIONode> wCells = TORSALIONodeHelper.SearchNodesByName(wRows[i], "w:tc");

                    // Only rows with more than four cells are examined, which skips the merged
                    // title and short rows.
                    if (wCells.Count > 4)
                    {
                        string s1 = TORSALIONodeHelper.getNodeText(wCells[0]).Replace(" ", "");

                        // The filter drops first cells that are empty or contain the title's
                        // leading word, 民國, 年, 姓名, 金 or 未. This removes the title, header and
                        // total rows; a first cell whose own text contains one of these characters
                        // is skipped as well.
                        if (s1.Length > 0 &&  !s1.Contains("頂新") && !s1.Contains("民國") && !s1.Contains("年") && !s1.Contains("姓名") && !s1.Contains("金") && !s1.Contains("未"))
                        {

                            // A cell with no w:jc passes, because WordprocessingML then aligns
                            // left by default. Only an explicit alignment other than left or both
                            // (justified) is reported.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(wCells[0], "w:jc", "w:val", "left") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(wCells[0], "w:jc", "w:val", "both") == null  
                                && TORSALIONodeHelper.SearchNodeByName(wCells[0],"w:jc")!=null)
                                rList.Add(new ResultInfo("第 " + (i + 1) + " 列第 1 欄 課別名稱與員工姓名欄應對齊(靠左)", -10, "table=1_"+(i+1)+"_1"));
                        }
                    }
                }
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -10));

            return rList;
        }

        /// <summary>
        /// Checks cells in columns 3 to 6 from the third row on, for thousands separators and right
        /// alignment.
        /// </summary>
        private static List<ResultInfo> d2101_15(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && wTbl != null)
            {
                List<TORSALIONode> wRows = TORSALIONodeHelper.SearchNodesByName(wTbl, "w:tr");

                // With fewer than three rows, only a title and a header could exist, so there is
                // no data to check.
                if (wRows.Count < 3)
                {
                    rList.Add(new ResultInfo("找不到資料內容", -10));
                    return rList;
                }

                // Starting at index 2 skips the title and header rows, assumed to be the first
                // two.
                for (int i = 2; i < wRows.Count; i++)
                {
                    List<TORSALIONode> wCells = TORSALIONodeHelper.SearchNodesByName(wRows[i], "w:tc");

                    if (wCells.Count > 4)
                    {
                        // j covers the zero-based columns 2 to 5, and the break at 6 limits each
                        // row to four columns.
                        for (var j = 2; j < wCells.Count; j++)
                        {
                            if (j >= 6)
                                break;

                            // s keeps its commas, since the comma count below is taken from it.
                            string s = TORSALIONodeHelper.getNodeText(wCells[j]).Replace(" ", "");

                            double d = 0;

                            string ss = s.Replace(",","");
                            ss = s.Replace("$", "");

                            if (Double.TryParse(ss, out d))
                            {
                                // Holds the value with commas and $ removed and any decimal part
                                // cut off, giving the integer-part length used below.
                                string text = s.Replace(",", "");
                                text = text.Replace(",", "");
                                text = text.Replace("$","");

                                // The test j_Index > 0 leaves a value like ".5" whole, because its
                                // dot sits at position 0.
                                int j_Index = text.IndexOf(".");

                                if (j_Index > 0)
                                    text = text.Substring(0, j_Index);

                                // n counts the commas in the original cell text s.
                                MatchCollection matches;
                                Regex reg = new Regex(",");
                                matches = reg.Matches(s);

                                int n = matches.Count;

                                // Expected comma counts follow the integer length: 4 to 6 digits
                                // need one, 7 to 9 need two, and 10 to 12 need three. Lengths up
                                // to 3 or from 13 on are not checked. "172047" has length 6 and no
                                // comma, so n=0 and it is reported; "172,047" gives n=1 and
                                // passes. A leading minus sign counts toward the length.
                                if (text.Length > 3 && text.Length < 7)
                                {
                                    if (n != 1)
                                        rList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                                else if (text.Length > 6 && text.Length < 10)
                                {

                                    if (n != 2)
                                        rList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                                else if (text.Length > 9 && text.Length < 13)
                                {
                                    if (n != 3)
                                        rList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }


                            // Alignment is checked for every non-empty cell in range, numeric or
                            // not, and independently of the comma test, so one cell can add two
                            // findings.
                            if (s.Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(wCells[j], "w:jc", "w:val", "right") == null)
                                rList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應靠右對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                        }
                    }
                }
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -10));

            return rList;
        }

        /// <summary>
        /// Checks the last row. It must contain the grand-total label, its first cell must not be
        /// explicitly aligned other than left or justified, and the row above it must be blank.
        /// </summary>
        private static List<ResultInfo> d2101_17(TORSALIONode StartNode)
        {
            List<ResultInfo> rList = new List<ResultInfo>();

            TORSALIONode wTbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && wTbl != null)
            {
                List<TORSALIONode> wRows = TORSALIONodeHelper.SearchNodesByName(wTbl, "w:tr");

                // Requires more than four rows; otherwise only the generic message is added.
                if (wRows.Count > 4)
                {
                    // text is the last row and text2 the row before it, both with spaces removed.
                    string text = TORSALIONodeHelper.getNodeText(wRows[wRows.Count - 1]).Replace(" ", "");
                    string text2 = TORSALIONodeHelper.getNodeText(wRows[wRows.Count - 2]).Replace(" ", "");

                    // wRows.Count serves as the 1-based number of the last row in both the message
                    // and the location.
                    if (!text.Contains("未休假獎金總計金額"))
                        rList.Add(new ResultInfo("第" + wRows.Count + "列 應列印「未休假獎金總計金額」", -10, "table=1_"+wRows.Count+"_0"));
                    
                    //第1欄內容應靠左對齊
                    List<TORSALIONode> castList = TORSALIONodeHelper.SearchNodesByName(wRows[wRows.Count - 1], "w:tc");

                    // A last row without cells skips the alignment check.
                    if (castList.Count > 0)
                    {
                        // Uses the same rule as d2101_14: a first cell with no w:jc passes, and
                        // only an explicit alignment other than left or both is reported.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(castList[0], "w:jc", "w:val", "left") == null &&
                              TORSALIONodeHelper.SearchNodeByAttrVal(castList[0], "w:jc", "w:val", "both") == null
                              && TORSALIONodeHelper.SearchNodeByName(castList[0], "w:jc") != null)
                            rList.Add(new ResultInfo("第" + wRows.Count + "列第1欄內容應靠左對齊", -10, "table=1_"+wRows.Count+"_1"));
                    }

                    // Any text in the second-to-last row means no blank row separates the total
                    // from the last department, which is reported; a row holding only spaces
                    // counts as blank.
                    if (text2.Length > 0)
                        rList.Add(new ResultInfo("最後一列「未休假獎金總計金額」列與所列印最後一個部門資料間至少以一空白列予以間隔", -10, "table=1_" + wRows.Count + "_0"));
          
                 }
                else
                    rList.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            }
            else
                rList.Add(new ResultInfo("找不到文件或表格進行評分", -10));

            return rList;
        }
    }
}
