/*
 * Grades one worksheet of a sales-section payroll report by comparing its cells with fixed
 * expected content and returning scored findings. Check lower-cases a question id and hands the
 * same start node to one of twelve private checks. Each check builds its own lookup tables and
 * result list, so no state is shared and the checks may run in any order. Most checks walk the
 * cell nodes named c, read each cell's r reference such as A7, fetch text through
 * TORSALIONodeHelper and compare it with expected values keyed by the name in column A. Each
 * finding is a ResultInfo holding a message, a negative value and usually a locator string that
 * begins with 2-3-OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Every member is static and every call starts from its own local tables, so no instance is
    /// needed and separate calls share nothing held by this class.
    /// </summary>
    public class Check_S23
    {
        /// <summary>
        /// Routes a question id to its check by comparing the lower-cased id, so S2301_05 and
        /// s2301_05 both reach s2301_05. A null id throws from ToLower before any check runs.
        /// StartNode is passed through unchanged, and each check handles a null node itself by
        /// adding one sheet-not-found finding.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts as an empty list, so an id outside s2301_01 to s2301_12 matches no case and
            // the caller gets an empty list rather than null.
            List<ResultInfo> rr = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "s2301_01":
                    rr = s2301_01(StartNode);
                    break;
                case "s2301_02":
                    rr = s2301_02(StartNode);
                    break;
                case "s2301_03":
                    rr = s2301_03(StartNode);
                    break;
                case "s2301_04":
                    rr = s2301_04(StartNode);
                    break;
                case "s2301_05":
                    rr = s2301_05(StartNode);
                    break;
                case "s2301_06":
                    rr = s2301_06(StartNode);
                    break;
                case "s2301_07":
                    rr = s2301_07(StartNode);
                    break;
                case "s2301_08":
                    rr = s2301_08(StartNode);
                    break;
                case "s2301_09":
                    rr = s2301_09(StartNode);
                    break;
                case "s2301_10":
                    rr = s2301_10(StartNode);
                    break;
                case "s2301_11":
                    rr = s2301_11(StartNode);
                    break;
                case "s2301_12":
                    rr = s2301_12(StartNode);
                    break;
            }

            return rr;
        }

        #region s2301_01
        /// <summary>
        /// 2-3-1:順序 = 業務一課、業務二課、業務三課、業務四課 B~H欄為空白
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_01(TORSALIONode StartNode)
        {
            // Checks that the four section headings appear in column A in the order of nameAry,
            // and that columns B to H beside each heading are empty. jj is the position of the
            // next expected heading and cts counts column-A cells that hold a known heading out of
            // turn. Both feed the single order verdict at the end.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Collects every cell node under the sheet. The loop below keeps only the cells
                // whose r reference contains the letter A.
                List<TORSALIONode> ch = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                int cts = 0;
                // The trailing empty entry lets jj stop at index 4 once all four headings have
                // been seen, so nameAry[jj] stays in range. The final test expects jj to be
                // exactly 4.
                string[] nameAry = new string[] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                int jj = 0;

                for (int i = 0; i < ch.Count; i++)
                {
                    TORSALIOAttribute attr = ch[i].attributes.Find(ch[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains("A"))
                    {
                        // Only the heading expected next can advance jj. A heading seen early or
                        // late goes to the else branch instead.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, nameAry[jj]) != null)
                        {
                            // Derives the neighbouring cells by swapping the column letter: for a
                            // heading in A62 it reads B62, C62 and so on up to H62. Text in any
                            // one of them is enough to raise the finding.
                            if (TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "B")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "C")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "D")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "E")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "F")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "G")).Length > 0
                                || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "H")).Length > 0)
                            {
                                // The locator spans the heading's row from column B to column I,
                                // for example B62=I62 for a heading in A62.
                                rr.Add(new ResultInfo("課別名稱【" + nameAry[jj] + " - " + attr.value + "】右方應為空白", -50, "2-3-OK=" + attr.value.Replace("A", "B") + "=" + attr.value.Replace("A", "I")));
                            }

                            // Moves to the next expected heading but never past the empty sentinel
                            // at index 4.
                            if (nameAry.Length - 1 > jj) jj++;
                        }

                        else
                        {
                            // A column-A cell that is not the expected next heading is tested
                            // against every entry in nameAry, and each hit raises cts. Example: if
                            // the second section's heading comes before the first's, it fails the
                            // nameAry[0] test and is counted here, which later forces the order
                            // finding.
                            for (int j = 0; j < nameAry.Length; j++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, nameAry[j]) != null) cts++;
                            }
                        }
                    }
                }

                // Raises one order finding when any heading appeared out of turn or fewer than
                // four headings were matched in order. For example, three headings in order leave
                // jj at 3. The A:A locator points at the whole column.
                if (cts > 0 || jj != 4) rr.Add(new ResultInfo("找不到課別名稱或課別名稱順序錯誤", -50, "2-3-OK=A:A=Type.Missing"));
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_02
        /// <summary>
        /// 2-3-2:時間 = C：
        /// 業務一課 = A7、A8、A9、A10、A11 張財全、陳建岳、陳舜庭、楊習仁、劉伯村
        ///            A12、A13、A14、A15、A16 王禾、吳淑芬、林俊成、程光民、黃憲政
        ///            A17、A18、A19、A20、A21 鄭元杰、鄭黛明、謝忠証、謝彗萍、簡清皛
        ///            A22、A23、A24、A25、A26 魏阿輝、王芳香、施美芳、許進發、陳淑慧
        ///            A27、A28、A29、A30、A31 劉大慶、王德惠、林森和、徐煥坤、張藍方
        ///            A32、A33、A34、A35、A36 黃志文、江正維、李垂文、張景松、莊清媚
        ///            A37、A38、A39、A40、A41 盧大為、方鎮深、王演銓、易君揚、楊銘哲
        ///            A42、A43、A44、A45、A46 鄭秀家、鍾智慧、林國和、張琪、許鴻章
        ///            A47、A48、A49、A50、A51 陳弘昌、黃大倫、黃秋好、黃振清、王繡瑩
        ///            A52、A53、A54、A55、A56 李德竹、沈榮治、林俐君、胡富傑、唐德義
        ///            A57、A58、A59、A60、A61 鍾海萍
        /// 業務二課 = A63、A64、A65、A66、A67 林鳳春、王玉治、吳美成、陳曉蘭、葉秀珠
        ///            A69、A70、A71、A72、A73 陳雅賢、莊國雄、吳國信、陳詔芳、向大鵬
        ///            A75、A76、A77、A78、A79 張世興、朱金倉、張志輝、林玉堂、謝穎青
        ///            A81、A82、A83、A84、A85 毛渝南、林鵬翔、郭曜明、李進祿、陳惠娟
        /// 業務三課 = A87、A88、A89、A90、A91 方重圍、林朝財、范揚耀、祝閔豪、高鴻烈
        ///            A92、A93、A94、A95、A96 陳美玉、鄭力中、顧舜生、邱資堡、洪惠芬
        ///            A97、A98、A99、A100、A101 溫智傑、丁組長、何信穎、吳寶珠、李秋煌
        /// 業務四課 = A102、A103、A104、A105、A106 季正杰、林靜秋、洪毓祥、張治、連邦俊
        ///            A107、A108、A109、A110、A111 陳福金、劉柏村、何茂宗、林建興、黃慧萍
        ///            A112、A113、A114、A115、A116 蔡豪鈞
        ///業務一課下業務員姓名順序：林鳳春、王玉治、吳美成、陳曉蘭、葉秀珠
        ///業務二課下業務員姓名順序：陳雅賢、莊國雄、吳國信、陳詔芳、向大鵬
        ///業務三課下業務員姓名順序：張世興、朱金倉、張志輝、林玉堂、謝穎青
        ///業務四課下業務員姓名順序：毛渝南、林鵬翔、郭曜明、李進祿、陳惠娟
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_02(TORSALIONode StartNode)
        {
            // Compares each employee row's column E value with a fixed figure and checks that four
            // rosters of five people each appear in their required relative order. The data table
            // is used up as names are found, and four index and counter pairs track the order
            // check. All of this state is local to the call.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> ch = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                // Maps each name to its expected value as a whole-number string. The comparison is
                // plain text equality, so the sheet value is normalised to the same form before it
                // is compared.
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("張財全", "526845");
                data.Add("陳建岳", "390885");
                data.Add("陳舜庭", "866745");
                data.Add("楊習仁", "491156");
                data.Add("劉伯村", "467363");
                data.Add("王禾", "1002705");
                data.Add("吳淑芬", "535343");
                data.Add("林俊成", "552338");
                data.Add("程光民", "435072");
                data.Add("黃憲政", "586328");
                data.Add("鄭元杰", "526845");
                data.Add("鄭黛明", "603323");
                data.Add("謝忠証", "492855");
                data.Add("謝彗萍", "586328");
                data.Add("簡清皛", "526845");
                data.Add("魏阿輝", "509850");
                data.Add("王芳香", "475860");
                data.Add("施美芳", "1187951");
                data.Add("許進發", "356895");
                data.Add("陳淑慧", "390885");
                data.Add("劉大慶", "509850");
                data.Add("王德惠", "628815");
                data.Add("林森和", "645810");
                data.Add("徐煥坤", "611820");
                data.Add("張藍方", "1145463");
                data.Add("黃志文", "1125069");
                data.Add("江正維", "1036695");
                data.Add("李垂文", "586328");
                data.Add("張景松", "535343");
                data.Add("莊清媚", "560835");
                data.Add("盧大為", "560835");
                data.Add("方鎮深", "543840");
                data.Add("王演銓", "649209");
                data.Add("易君揚", "1278024");
                data.Add("楊銘哲", "462264");
                data.Add("鄭秀家", "620318");
                data.Add("鍾智慧", "501353");
                data.Add("林國和", "1053690");
                data.Add("張琪", "382388");
                data.Add("許鴻章", "433373");
                data.Add("陳弘昌", "373890");
                data.Add("黃大倫", "458865");
                data.Add("黃秋好", "397683");
                data.Add("黃振清", "586328");
                data.Add("王繡瑩", "679800");
                data.Add("李德竹", "1104675");
                data.Add("沈榮治", "700194");
                data.Add("林俐君", "462264");
                data.Add("胡富傑", "586328");
                data.Add("唐德義", "535343");
                data.Add("鍾海萍", "424875");
                data.Add("王玉治", "591426");
                data.Add("吳美成", "591426");
                data.Add("林鳳春", "1002705");
                data.Add("陳曉蘭", "501353");
                data.Add("葉秀珠", "421476");
                data.Add("向大鵬", "397683");
                data.Add("吳國信", "628815");
                data.Add("莊國雄", "666204");
                data.Add("陳詔芳", "472461");
                data.Add("陳雅賢", "921129");
                data.Add("朱金倉", "661106");
                data.Add("林玉堂", "433373");
                data.Add("張世興", "1189650");
                data.Add("張志輝", "535343");
                data.Add("謝穎青", "416378");
                data.Add("毛渝南", "1291620");
                data.Add("李進祿", "424875");
                data.Add("林鵬翔", "611820");
                data.Add("郭曜明", "441870");
                data.Add("陳惠娟", "390885");
                data.Add("方重圍", "3144075");
                data.Add("林朝財", "1223640");
                data.Add("范揚耀", "535343");
                data.Add("祝閔豪", "535343");
                data.Add("高鴻烈", "535343");
                data.Add("陳美玉", "586328");
                data.Add("鄭力中", "552338");
                data.Add("顧舜生", "565934");
                data.Add("邱資堡", "477560");
                data.Add("洪惠芬", "186945");
                data.Add("溫智傑", "356895");
                data.Add("丁組長", "484358");
                data.Add("何信穎", "644111");
                data.Add("吳寶珠", "552338");
                data.Add("李秋煌", "435072");
                data.Add("季正杰", "1036695");
                data.Add("林靜秋", "1011203");
                data.Add("洪毓祥", "679800");
                data.Add("張治", "642411");
                data.Add("連邦俊", "491156");
                data.Add("陳福金", "475860");
                data.Add("劉柏村", "526845");
                data.Add("何茂宗", "2617230");
                data.Add("林建興", "2345310");
                data.Add("黃慧萍", "1393590");
                data.Add("蔡豪鈞", "611820");

                // Each roster lists five names in the required order, followed by an empty
                // sentinel, so its index can reach 5 without running past the array. A
                // three-character name never equals the sentinel, so an index that reaches 5 stays
                // there.
                string[] name1 = new string[] { "林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "" };
                string[] name2 = new string[] { "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "" };
                string[] name3 = new string[] { "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "" };
                string[] name4 = new string[] { "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟", "" };

                // For each roster, the index is the position of the next expected name, and the
                // not counter counts that roster's names seen out of turn.
                int name1_index = 0, name1_not = 0;
                int name2_index = 0, name2_not = 0;
                int name3_index = 0, name3_not = 0;
                int name4_index = 0, name4_not = 0;

                for (int i = 0; i < ch.Count; i++)
                {
                    TORSALIOAttribute attr = ch[i].attributes.Find(ch[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains("A"))
                    {
                        // Strips both half-width and full-width spaces, so a name typed with
                        // spacing between its characters still matches its key.
                        string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "").Replace("　", "");
                        // Only three-character names still in data are checked. Names of any other
                        // length are skipped here. Because a matched name is removed from data
                        // below, a later row with the same name is skipped as well.
                        if (NameVal.Length == 3 && data.ContainsKey(NameVal))
                        {

                            // Row number of the current cell: A17 gives 17. It is used to address
                            // column E of the same row.
                            string incId = attr.value.Replace("A", "");
                            string rightVal = data[NameVal];
                            string rightCell = "E" + incId;

                            double dd;
                            string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                            // Numeric text is rounded to a whole number before comparing, so
                            // 526845.3 becomes 526845. Text that does not parse is compared as it
                            // stands, and so it cannot equal an all-digit expected figure.
                            if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0");

                            // The locator names the column E cell twice, as a single-cell range.
                            if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的年薪資錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));
                            // Removing the name marks it as handled. The table is local, so this
                            // only affects later rows of the same call.
                            if (data.ContainsKey(NameVal)) data.Remove(NameVal);

                            #region 姓名順序判定
                            // The current name is tested against all four rosters. A roster
                            // advances only when the name is the one it expects next. A name
                            // belonging to that roster but arriving out of turn raises its not
                            // counter, and a name outside the roster leaves it untouched.
                            if (NameVal == name1[name1_index])
                            {
                                #region name1_index
                                if (name1.Length - 1 > name1_index) name1_index++;
                                #endregion
                            }
                            else
                            {
                                // Counts the name's occurrences in this roster, so a member seen
                                // out of turn becomes an order error. Example: if a roster's
                                // second name is the first of its members seen, index 0 does not
                                // match and the counter goes to 1.
                                for (int nameCt = 0; nameCt < name1.Count(); nameCt++)
                                {
                                    if (name1[nameCt] == NameVal)
                                        name1_not++;
                                }
                            }

                            if (NameVal == name2[name2_index])
                            {
                                #region name2_index
                                if (name2.Length - 1 > name2_index) name2_index++;
                                #endregion
                            }
                            else
                            {
                                for (int nameCt = 0; nameCt < name2.Count(); nameCt++)
                                {
                                    if (name2[nameCt] == NameVal)
                                        name2_not++;
                                }
                            }

                            if (NameVal == name3[name3_index])
                            {
                                #region name3_index
                                if (name3.Length - 1 > name3_index) name3_index++;
                                #endregion
                            }
                            else
                            {
                                for (int nameCt = 0; nameCt < name3.Count(); nameCt++)
                                {
                                    if (name3[nameCt] == NameVal)
                                        name3_not++;
                                }
                            }

                            if (NameVal == name4[name4_index])
                            {
                                #region name4_index
                                if (name4.Length - 1 > name4_index) name4_index++;
                                #endregion
                            }
                            else
                            {
                                for (int nameCt = 0; nameCt < name4.Count(); nameCt++)
                                {
                                    if (name4[nameCt] == NameVal)
                                        name4_not++;
                                }
                            }
                            #endregion
                        }
                    }
                }

                // A roster passes only when all five names were met in order (index 5) and none
                // came out of turn. Otherwise one finding per roster quotes the expected order.
                if (name1_not > 0 || name1_index != 5) rr.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：林鳳春、王玉治、吳美成、陳曉蘭、葉秀珠", -50, "2-3-OK=A:A=Type.Missing"));
                if (name2_not > 0 || name2_index != 5) rr.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：陳雅賢、莊國雄、吳國信、陳詔芳、向大鵬", -50, "2-3-OK=A:A=Type.Missing"));
                if (name3_not > 0 || name3_index != 5) rr.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：張世興、朱金倉、張志輝、林玉堂、謝穎青", -50, "2-3-OK=A:A=Type.Missing"));
                if (name4_not > 0 || name4_index != 5) rr.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：毛渝南、林鵬翔、郭曜明、李進祿、陳惠娟", -50, "2-3-OK=A:A=Type.Missing"));
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_03
        /// <summary>
        /// 2-3-3:數值 = D：
        /// 業務一課 = A7~A61
        /// 業務二課 = A63~A85
        /// 業務三課 = A87~A101
        /// 業務四課 = A102~A116
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_03(TORSALIONode StartNode)
        {
            // Checks the unused-leave bonus column. It first locates the name and bonus columns
            // from header row 1. It then compares each employee's bonus with a fixed table, flags
            // decimals shown without an integer number format, reports unexpected rows, and lists
            // any of the twenty roster names never found.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Finds the row node whose r attribute is 1. Without it no header can be read, and
                // the method reports that no fields were found.
                TORSALIONode NameColumn = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (NameColumn != null)
                {
                    List<TORSALIONode> chs = TORSALIONodeHelper.SearchNodesByName(NameColumn, "c");

                    // Drops header cells that have no v child, so only cells carrying a value are
                    // scanned. Decrementing i keeps the element that shifts into slot i from being
                    // skipped.
                    for (int i = 0; i < chs.Count; i++)
                        if (TORSALIONodeHelper.SearchNodeByName(chs[i], "v") == null)
                        {
                            chs.RemoveAt(i);
                            i--;
                        }

                    // keyName and KeyTarget hold header texts, not references. They stay empty
                    // when no matching header is seen, which makes the lookups below return a null
                    // key.
                    string keyName = "", KeyTarget = "";
                    Dictionary<string, string> names = new Dictionary<string, string>();
                    int cts = 0;
                    // The scan stops once two qualifying headers have been counted.
                    for (int i = 0; i < chs.Count; i++)
                    {
                        if (cts == 2)//只要姓名欄旁邊兩個欄位
                            break;

                        TORSALIOAttribute attr = chs[i].attributes.Find(chs[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            string attrVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);
                            // A header qualifies when its text contains the name keyword, or
                            // contains both parts of the bonus keyword. For each kind, the text of
                            // the last qualifying cell is the one kept.
                            if ((attrVal.Contains("姓名") || (attrVal.Contains("未休") && attrVal.Contains("獎金")))
                                )
                            {
                                if (attrVal.Contains("姓名")) keyName = attrVal;
                                if (attrVal.Contains("未休")) KeyTarget = attrVal;

                                // names maps a cell reference such as C1 to its header text, so
                                // the reference can be recovered from the text below.
                                if (!names.ContainsKey(attrVal)) names.Add(attr.value, attrVal);

                                cts++;//只要姓名欄旁邊兩個欄位
                            }
                        }
                    }
                    // Looks up the reference of the first header whose text equals the kept text.
                    // If no header was kept, the search text is empty, no entry matches, and Key
                    // comes back null.
                    string keyAttr = names.FirstOrDefault(x => x.Value == keyName).Key;
                    string targetAttr = names.FirstOrDefault(x => x.Value == KeyTarget).Key;
                    // A missing name header falls back to column A. As a result, only a missing
                    // bonus header leads to the cannot-compare finding below.
                    if (keyAttr == null) keyAttr = "A1";


                    if (keyAttr != null && targetAttr != null && keyAttr != "" && targetAttr != "")
                    {
                        // Keeps only the first character as the column letter, so C1 becomes C.
                        // The lookups below therefore work with single-letter columns.
                        keyAttr = keyAttr.Substring(0, 1);
                        targetAttr = targetAttr.Substring(0, 1);

                        // The twenty roster members that must be present. Each is removed when
                        // found, and whatever remains is reported as missing at the end.
                        List<string> name = new List<string>{"林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };

                        // Expected bonus per person as whole-number strings. These are compared as
                        // text after the sheet value has been rounded.
                        Dictionary<string, string> data = new Dictionary<string, string>();
                        data.Add("張財全", "7983");
                        data.Add("陳建岳", "5923");
                        data.Add("陳舜庭", "13133");
                        data.Add("楊習仁", "7442");
                        data.Add("劉伯村", "7081");
                        data.Add("王禾", "30385");
                        data.Add("吳淑芬", "3476");
                        data.Add("林俊成", "4782");
                        data.Add("程光民", "6592");
                        data.Add("黃憲政", "7615");
                        data.Add("鄭元杰", "15965");
                        data.Add("鄭黛明", "13059");
                        data.Add("謝忠証", "7468");
                        data.Add("謝彗萍", "7615");
                        data.Add("簡清皛", "1140");
                        data.Add("魏阿輝", "7725");
                        data.Add("王芳香", "1030");
                        data.Add("施美芳", "0");
                        data.Add("許進發", "10043");
                        data.Add("陳淑慧", "846");
                        data.Add("劉大慶", "15450");
                        data.Add("王德惠", "0");
                        data.Add("林森和", "9785");
                        data.Add("徐煥坤", "9270");
                        data.Add("張藍方", "34711");
                        data.Add("黃志文", "34093");
                        data.Add("江正維", "31415");
                        data.Add("李垂文", "0");
                        data.Add("張景松", "0");
                        data.Add("莊清媚", "0");
                        data.Add("盧大為", "10925");
                        data.Add("方鎮深", "16480");
                        data.Add("王演銓", "5621");
                        data.Add("易君揚", "24897");
                        data.Add("楊銘哲", "14008");
                        data.Add("鄭秀家", "6713");
                        data.Add("鍾智慧", "3256");
                        data.Add("林國和", "20526");
                        data.Add("張琪", "828");
                        data.Add("許鴻章", "0");
                        data.Add("陳弘昌", "0");
                        data.Add("黃大倫", "0");
                        data.Add("黃秋好", "0");
                        data.Add("黃振清", "10153");
                        data.Add("王繡瑩", "2943");
                        data.Add("李德竹", "16738");
                        data.Add("沈榮治", "19702");
                        data.Add("林俐君", "7004");
                        data.Add("胡富傑", "0");
                        data.Add("唐德義", "8111");
                        data.Add("鍾海萍", "920");
                        data.Add("王玉治", "17922");
                        data.Add("吳美成", "2560");
                        data.Add("林鳳春", "10852");
                        data.Add("陳曉蘭", "7596");
                        data.Add("葉秀珠", "3649");
                        data.Add("向大鵬", "5165");
                        data.Add("吳國信", "9528");
                        data.Add("莊國雄", "7210");
                        data.Add("陳詔芳", "4091");
                        data.Add("陳雅賢", "27913");
                        data.Add("朱金倉", "12879");
                        data.Add("林玉堂", "3752");
                        data.Add("張世興", "15450");
                        data.Add("張志輝", "8111");
                        data.Add("謝穎青", "901");
                        data.Add("毛渝南", "11183");
                        data.Add("李進祿", "4598");
                        data.Add("林鵬翔", "3973");
                        data.Add("郭曜明", "2869");
                        data.Add("陳惠娟", "11845");
                        data.Add("方重圍", "34027");
                        data.Add("林朝財", "10594");
                        data.Add("范揚耀", "8111");
                        data.Add("祝閔豪", "15064");
                        data.Add("高鴻烈", "0");
                        data.Add("陳美玉", "2538");
                        data.Add("鄭力中", "1196");
                        data.Add("顧舜生", "1225");
                        data.Add("邱資堡", "0");
                        data.Add("洪惠芬", "4046");
                        data.Add("溫智傑", "4635");
                        data.Add("丁組長", "7339");
                        data.Add("何信穎", "9759");
                        data.Add("吳寶珠", "16738");
                        data.Add("李秋煌", "6592");
                        data.Add("季正杰", "11220");
                        data.Add("林靜秋", "26265");
                        data.Add("洪毓祥", "20600");
                        data.Add("張治", "19467");
                        data.Add("連邦俊", "14884");
                        data.Add("陳福金", "7210");
                        data.Add("劉柏村", "7983");
                        data.Add("何茂宗", "62315");
                        data.Add("林建興", "71070");
                        data.Add("黃慧萍", "42230");
                        data.Add("蔡豪鈞", "0");

                        #region check
                        //讀取內容
                        List<TORSALIONode> chd = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < chd.Count; i++)
                        {
                            TORSALIOAttribute attr = chd[i].attributes.Find(chd[i].ByAttrName("r"));
                            // Selects cells whose reference contains the name-column letter. incId
                            // is what remains after that letter is removed, so A17 gives 17, and
                            // the bonus is read from the target column in the same row.
                            if (attr != null && attr.value.Contains(keyAttr))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                                string incId = attr.value.Replace(keyAttr, "");
                                if (data.ContainsKey(NameVal))
                                {
                                    #region name已找到
                                    // Removes the person from the required list. A name outside
                                    // the list leaves it unchanged.
                                    if (name.Find(x => x == NameVal) != null)//若找到的人有在重要業務名單中將其查出
                                    {
                                        name.Remove(NameVal);
                                    }

                                    string rightVal = data[NameVal];
                                    string rightCell = targetAttr + incId;
                                    double dd;
                                    string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                                    string rightCellVal1 = rightCellVal;
                                    // Rounds numeric text to a whole number, so 7983.4 is compared
                                    // as 7983. rightCellVal1 keeps the unrounded text for the
                                    // format check below.
                                    if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0");

                                    // Raised when the rounded value still differs; the message
                                    // names the expected figure.
                                    if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的未休假獎金錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    if (data.ContainsKey(NameVal)) data.Remove(NameVal);

                                    #region 金額以整數計算
                                    // Runs only when the raw text differs from the expected
                                    // figure. Example: expected 7983 with cell text 7983.4 passes
                                    // the rounded comparison but differs raw. It is flagged when
                                    // the text has a decimal point and the cell has none of the
                                    // formats #,##0_ or 0_, or number format id 1.
                                    if (rightVal != rightCellVal1)
                                    {
                                        if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "#,##0_") == null && TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "1") == null && rightCellVal1.Contains(".")) rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    }
                                    #endregion
                                    #endregion
                                }
                                else
                                {
                                    // Non-empty text not found in data is reported as an extra row
                                    // unless it contains 姓名, 業務, 總, 部門 or 計. The locator covers
                                    // the whole row, such as 17:17. A person already matched has
                                    // been removed from data, so a repeated name row also lands
                                    // here.
                                    if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0) rr.Add(new ResultInfo("第 " + incId + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-3-OK=" + incId + ":" + incId + "=Type.Missing"));
                                }
                            }
                        }
                        #endregion

                        #region 剩餘人員資料
                        // Joins the names never found, separated by the ideographic comma, into
                        // one message. An empty list means every roster member was seen.
                        string excessData = "";
                        for (int i = 0; i < name.Count; i++) { excessData += excessData == "" ? name[i] : "、" + name[i]; }
                        if (excessData != "") rr.Add(new ResultInfo("找不到：" + excessData + " 等人之未休假獎金", -50, ""));
                        #endregion
                    }
                    else
                    {
                        // Reached when no bonus header was found, so there is no target column to
                        // read.
                        rr.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位，無法進行資料比對", -50));
                    }
                }
                else rr.Add(new ResultInfo("找不到任何欄位", -50));
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_04
        /// <summary>
        /// 2-3-4:數值 = E：
        /// 業務一課 = A7~A61
        /// 業務二課 = A63~A85
        /// 業務三課 = A87~A101
        /// 業務四課 = A102~A116
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_04(TORSALIONode StartNode)
        {
            // Checks the overtime pay figures. Unlike the bonus check it does not read the header
            // row: names come from column a and values from column b. They are compared,
            // format-checked and tallied with the same steps as s2301_03.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Fixed name column A and value column D. Changing these two strings moves the
                // whole check to other columns.
                string a = "A";
                string b = "D";

                List<string> name = new List<string>{"林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };

                // Expected overtime pay per person as whole-number strings.
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("張財全", "1069");
                data.Add("陳建岳", "635");
                data.Add("陳舜庭", "0");
                data.Add("楊習仁", "0");
                data.Add("劉伯村", "759");
                data.Add("王禾", "2035");
                data.Add("吳淑芬", "0");
                data.Add("林俊成", "448");
                data.Add("程光民", "0");
                data.Add("黃憲政", "476");
                data.Add("鄭元杰", "0");
                data.Add("鄭黛明", "0");
                data.Add("謝忠証", "0");
                data.Add("謝彗萍", "476");
                data.Add("簡清皛", "641");
                data.Add("魏阿輝", "0");
                data.Add("王芳香", "386");
                data.Add("施美芳", "1446");
                data.Add("許進發", "0");
                data.Add("陳淑慧", "635");
                data.Add("劉大慶", "414");
                data.Add("王德惠", "1021");
                data.Add("林森和", "524");
                data.Add("徐煥坤", "2731");
                data.Add("張藍方", "4649");
                data.Add("黃志文", "4109");
                data.Add("江正維", "3366");
                data.Add("李垂文", "2142");
                data.Add("張景松", "3042");
                data.Add("莊清媚", "1593");
                data.Add("盧大為", "2959");
                data.Add("方鎮深", "1104");
                data.Add("王演銓", "790");
                data.Add("易君揚", "2075");
                data.Add("楊銘哲", "938");
                data.Add("鄭秀家", "0");
                data.Add("鍾智慧", "1221");
                data.Add("林國和", "2993");
                data.Add("張琪", "466");
                data.Add("許鴻章", "1055");
                data.Add("陳弘昌", "607");
                data.Add("黃大倫", "559");
                data.Add("黃秋好", "0");
                data.Add("黃振清", "1190");
                data.Add("王繡瑩", "1379");
                data.Add("李德竹", "1793");
                data.Add("沈榮治", "853");
                data.Add("林俐君", "750");
                data.Add("胡富傑", "714");
                data.Add("唐德義", "1521");
                data.Add("鍾海萍", "690");
                data.Add("王玉治", "0");
                data.Add("吳美成", "480");
                data.Add("林鳳春", "1221");
                data.Add("陳曉蘭", "814");
                data.Add("葉秀珠", "342");
                data.Add("向大鵬", "0");
                data.Add("吳國信", "1276");
                data.Add("莊國雄", "1082");
                data.Add("陳詔芳", "1150");
                data.Add("陳雅賢", "1495");
                data.Add("朱金倉", "0");
                data.Add("林玉堂", "352");
                data.Add("張世興", "0");
                data.Add("張志輝", "1304");
                data.Add("謝穎青", "0");
                data.Add("毛渝南", "2097");
                data.Add("李進祿", "690");
                data.Add("林鵬翔", "1738");
                data.Add("郭曜明", "359");
                data.Add("陳惠娟", "793");
                data.Add("方重圍", "0");
                data.Add("林朝財", "0");
                data.Add("范揚耀", "0");
                data.Add("祝閔豪", "869");
                data.Add("高鴻烈", "0");
                data.Add("陳美玉", "0");
                data.Add("鄭力中", "1121");
                data.Add("顧舜生", "0");
                data.Add("邱資堡", "775");
                data.Add("洪惠芬", "0");
                data.Add("溫智傑", "579");
                data.Add("丁組長", "197");
                data.Add("何信穎", "1046");
                data.Add("吳寶珠", "897");
                data.Add("李秋煌", "353");
                data.Add("季正杰", "0");
                data.Add("林靜秋", "0");
                data.Add("洪毓祥", "1104");
                data.Add("張治", "2086");
                data.Add("連邦俊", "0");
                data.Add("陳福金", "579");
                data.Add("劉柏村", "641");
                data.Add("何茂宗", "0");
                data.Add("林建興", "3807");
                data.Add("黃慧萍", "6221");
                data.Add("蔡豪鈞", "0");

                #region check
                //讀取內容
                List<TORSALIONode> chd = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                // Every cell in the sheet is visited in document order. Only references containing
                // the name-column letter go further.
                for (int i = 0; i < chd.Count; i++)
                {
                    TORSALIOAttribute attr = chd[i].attributes.Find(chd[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(a))
                    {
                        string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        string incId = attr.value.Replace(a, "");
                        // Only names still in data are compared. A name seen a second time has
                        // already been removed, so it drops to the extra-content branch.
                        if (data.ContainsKey(NameVal))
                        {
                            #region name已找到
                            if (name.Find(x => x == NameVal) != null)//若找到的人有在重要業務名單中將其查出
                            {
                                name.Remove(NameVal);
                            }

                            string rightVal = data[NameVal];
                            string rightCell = b + incId;
                            double dd;
                            string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                            string rightCellVal1 = rightCellVal;
                            // Numeric text is rounded with format 0, so 1069.6 becomes 1070. It is
                            // then compared as text with the table value.
                            if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0");

                            if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的加班費錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));
                            if (data.ContainsKey(NameVal)) data.Remove(NameVal);

                            #region 金額以整數計算
                            // The integer-format finding depends on the raw text. A value like
                            // 635.2 beside an expected 635 is flagged unless the cell uses #,##0_
                            // or 0_, or number format id 1.
                            if (rightVal != rightCellVal1)
                            {
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "#,##0_") == null && TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "1") == null && rightCellVal1.Contains(".")) rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            // Empty cells and text containing a heading or total word are ignored.
                            // Any other unknown text is reported as extra content.
                            if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0) rr.Add(new ResultInfo("第 " + incId + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-3-OK=" + incId + ":" + incId + "=Type.Missing"));
                        }
                    }
                }
                #endregion

                #region 剩餘人員資料
                // Lists the roster members whose rows were never found.
                string excessData = "";
                for (int i = 0; i < name.Count; i++) { excessData += excessData == "" ? name[i] : "、" + name[i]; }
                if (excessData != "") rr.Add(new ResultInfo("找不到：" + excessData + " 等人之加班費", -50, ""));
                #endregion
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_05
        /// <summary>
        /// 2-3-5:數值 = F：
        /// 業務一課 = A7~A61
        /// 業務二課 = A63~A85
        /// 業務三課 = A87~A101
        /// 業務四課 = A102~A116
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_05(TORSALIONode StartNode)
        {
            // Checks the annual salary in column E against the same figures as s2301_02. Here
            // there is no three-character filter and no roster order check, and only half-width
            // spaces are stripped. In their place it adds the integer-format check, extra-row
            // reports and the missing-roster list.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> chd = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                List<string> name = new List<string>{"林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };

                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("張財全", "526845");
                data.Add("陳建岳", "390885");
                data.Add("陳舜庭", "866745");
                data.Add("楊習仁", "491156");
                data.Add("劉伯村", "467363");
                data.Add("王禾", "1002705");
                data.Add("吳淑芬", "535343");
                data.Add("林俊成", "552338");
                data.Add("程光民", "435072");
                data.Add("黃憲政", "586328");
                data.Add("鄭元杰", "526845");
                data.Add("鄭黛明", "603323");
                data.Add("謝忠証", "492855");
                data.Add("謝彗萍", "586328");
                data.Add("簡清皛", "526845");
                data.Add("魏阿輝", "509850");
                data.Add("王芳香", "475860");
                data.Add("施美芳", "1187951");
                data.Add("許進發", "356895");
                data.Add("陳淑慧", "390885");
                data.Add("劉大慶", "509850");
                data.Add("王德惠", "628815");
                data.Add("林森和", "645810");
                data.Add("徐煥坤", "611820");
                data.Add("張藍方", "1145463");
                data.Add("黃志文", "1125069");
                data.Add("江正維", "1036695");
                data.Add("李垂文", "586328");
                data.Add("張景松", "535343");
                data.Add("莊清媚", "560835");
                data.Add("盧大為", "560835");
                data.Add("方鎮深", "543840");
                data.Add("王演銓", "649209");
                data.Add("易君揚", "1278024");
                data.Add("楊銘哲", "462264");
                data.Add("鄭秀家", "620318");
                data.Add("鍾智慧", "501353");
                data.Add("林國和", "1053690");
                data.Add("張琪", "382388");
                data.Add("許鴻章", "433373");
                data.Add("陳弘昌", "373890");
                data.Add("黃大倫", "458865");
                data.Add("黃秋好", "397683");
                data.Add("黃振清", "586328");
                data.Add("王繡瑩", "679800");
                data.Add("李德竹", "1104675");
                data.Add("沈榮治", "700194");
                data.Add("林俐君", "462264");
                data.Add("胡富傑", "586328");
                data.Add("唐德義", "535343");
                data.Add("鍾海萍", "424875");
                data.Add("王玉治", "591426");
                data.Add("吳美成", "591426");
                data.Add("林鳳春", "1002705");
                data.Add("陳曉蘭", "501353");
                data.Add("葉秀珠", "421476");
                data.Add("向大鵬", "397683");
                data.Add("吳國信", "628815");
                data.Add("莊國雄", "666204");
                data.Add("陳詔芳", "472461");
                data.Add("陳雅賢", "921129");
                data.Add("朱金倉", "661106");
                data.Add("林玉堂", "433373");
                data.Add("張世興", "1189650");
                data.Add("張志輝", "535343");
                data.Add("謝穎青", "416378");
                data.Add("毛渝南", "1291620");
                data.Add("李進祿", "424875");
                data.Add("林鵬翔", "611820");
                data.Add("郭曜明", "441870");
                data.Add("陳惠娟", "390885");
                data.Add("方重圍", "3144075");
                data.Add("林朝財", "1223640");
                data.Add("范揚耀", "535343");
                data.Add("祝閔豪", "535343");
                data.Add("高鴻烈", "535343");
                data.Add("陳美玉", "586328");
                data.Add("鄭力中", "552338");
                data.Add("顧舜生", "565934");
                data.Add("邱資堡", "477560");
                data.Add("洪惠芬", "186945");
                data.Add("溫智傑", "356895");
                data.Add("丁組長", "484358");
                data.Add("何信穎", "644111");
                data.Add("吳寶珠", "552338");
                data.Add("李秋煌", "435072");
                data.Add("季正杰", "1036695");
                data.Add("林靜秋", "1011203");
                data.Add("洪毓祥", "679800");
                data.Add("張治", "642411");
                data.Add("連邦俊", "491156");
                data.Add("陳福金", "475860");
                data.Add("劉柏村", "526845");
                data.Add("何茂宗", "2617230");
                data.Add("林建興", "2345310");
                data.Add("黃慧萍", "1393590");
                data.Add("蔡豪鈞", "611820");

                #region check
                //讀取內容
                for (int i = 0; i < chd.Count; i++)
                {
                    TORSALIOAttribute attr = chd[i].attributes.Find(chd[i].ByAttrName("r"));
                    // Cells whose reference contains A are treated as name cells.
                    if (attr != null && attr.value.Contains("A"))
                    {
                        string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        string incId = attr.value.Replace("A", "");
                        if (data.ContainsKey(NameVal))
                        {
                            #region name已找到
                            if (name.Find(x => x == NameVal) != null)//若找到的人有在重要業務名單中將其查出
                            {
                                name.Remove(NameVal);
                            }

                            string rightVal = data[NameVal];
                            // The salary is read from column E of the name's row: A17 leads to
                            // E17.
                            string rightCell = "E" + incId;
                            double dd;
                            string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                            string rightCellVal1 = rightCellVal;
                            if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0");

                            // The locator repeats the column E cell as a single-cell range.
                            if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的年薪資錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));
                            if (data.ContainsKey(NameVal)) data.Remove(NameVal);

                            #region 金額以整數計算
                            if (rightVal != rightCellVal1)
                            {
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "#,##0_") == null && TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "1") == null && rightCellVal1.Contains(".")) rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            // Text containing a heading or total word, and empty cells, are not
                            // reported.
                            if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                            {
                                rr.Add(new ResultInfo("第 " + incId + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-3-OK=" + incId + ":" + incId + "=Type.Missing"));
                            }
                        }
                    }
                }
                #endregion

                #region 剩餘人員資料
                string excessData = "";
                for (int i = 0; i < name.Count; i++) { excessData += excessData == "" ? name[i] : "、" + name[i]; }
                // One finding lists every roster member whose salary row was not found.
                if (excessData != "") rr.Add(new ResultInfo("找不到：" + excessData + " 等人之年薪資", -50, ""));
                #endregion
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_06
        /// <summary>
        /// 2-3-6:數值 = G：
        /// 業務一課 = A7~A61
        /// 業務二課 = A63~A85
        /// 業務三課 = A87~A101
        /// 業務四課 = A102~A116
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_06(TORSALIONode StartNode)
        {
            // Checks the performance-total column, located from header row 1 by its keyword. Names
            // come from the name-keyword column, or from column A by default. Everyone outside the
            // twenty roster members is expected to show 0.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Without a row 1 node the method reports that no fields were found and compares
                // nothing.
                TORSALIONode NameColumn = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                if (NameColumn != null)
                {
                    List<TORSALIONode> chs = TORSALIONodeHelper.SearchNodesByName(NameColumn, "c");

                    for (int i = 0; i < chs.Count; i++)
                        if (TORSALIONodeHelper.SearchNodeByName(chs[i], "v") == null)
                        {
                            chs.RemoveAt(i);
                            i--;
                        }

                    string keyName = "", KeyTarget = "";
                    Dictionary<string, string> names = new Dictionary<string, string>();
                    for (int i = 0; i < chs.Count; i++)
                    {
                        TORSALIOAttribute attr = chs[i].attributes.Find(chs[i].ByAttrName("r"));
                        if (attr != null)
                        {
                            string attrVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);
                            // Unlike s2301_03 there is no cap on matches, so every header
                            // containing either keyword is recorded. The last match of each kind
                            // supplies the text that is looked up below.
                            if (attrVal.Contains("姓名") || attrVal.Contains("業績")
                                )
                            {
                                if (attrVal.Contains("姓名")) keyName = attrVal;
                                if (attrVal.Contains("業績")) KeyTarget = attrVal;

                                if (!names.ContainsKey(attrVal)) names.Add(attr.value, attrVal);

                            }
                        }
                    }
                    // Example: A1 holding the name keyword and F1 holding the performance keyword
                    // give keyAttr A1 and targetAttr F1. These are reduced to A and F below.
                    string keyAttr = names.FirstOrDefault(x => x.Value == keyName).Key;
                    string targetAttr = names.FirstOrDefault(x => x.Value == KeyTarget).Key;
                    if (keyAttr == null) keyAttr = "A1";


                    if (keyAttr != null && targetAttr != null && keyAttr != "" && targetAttr != "")
                    {
                        keyAttr = keyAttr.Substring(0, 1);
                        targetAttr = targetAttr.Substring(0, 1);

                        List<string> name = new List<string>{"林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };

                        // Expected totals. The roster members carry their figures and every other
                        // employee 0. An empty cell yields empty text, which does not parse and so
                        // does not equal 0.
                        Dictionary<string, string> data = new Dictionary<string, string>();
                        data.Add("張財全", "0");
                        data.Add("陳建岳", "0");
                        data.Add("陳舜庭", "0");
                        data.Add("楊習仁", "0");
                        data.Add("劉伯村", "0");
                        data.Add("王禾", "0");
                        data.Add("吳淑芬", "0");
                        data.Add("林俊成", "0");
                        data.Add("程光民", "0");
                        data.Add("黃憲政", "0");
                        data.Add("鄭元杰", "0");
                        data.Add("鄭黛明", "0");
                        data.Add("謝忠証", "0");
                        data.Add("謝彗萍", "0");
                        data.Add("簡清皛", "0");
                        data.Add("魏阿輝", "0");
                        data.Add("王芳香", "0");
                        data.Add("施美芳", "0");
                        data.Add("許進發", "0");
                        data.Add("陳淑慧", "0");
                        data.Add("劉大慶", "0");
                        data.Add("王德惠", "0");
                        data.Add("林森和", "0");
                        data.Add("徐煥坤", "0");
                        data.Add("張藍方", "0");
                        data.Add("黃志文", "0");
                        data.Add("江正維", "0");
                        data.Add("李垂文", "0");
                        data.Add("張景松", "0");
                        data.Add("莊清媚", "0");
                        data.Add("盧大為", "0");
                        data.Add("方鎮深", "0");
                        data.Add("王演銓", "0");
                        data.Add("易君揚", "0");
                        data.Add("楊銘哲", "0");
                        data.Add("鄭秀家", "0");
                        data.Add("鍾智慧", "0");
                        data.Add("林國和", "0");
                        data.Add("張琪", "0");
                        data.Add("許鴻章", "0");
                        data.Add("陳弘昌", "0");
                        data.Add("黃大倫", "0");
                        data.Add("黃秋好", "0");
                        data.Add("黃振清", "0");
                        data.Add("王繡瑩", "0");
                        data.Add("李德竹", "0");
                        data.Add("沈榮治", "0");
                        data.Add("林俐君", "0");
                        data.Add("胡富傑", "0");
                        data.Add("唐德義", "0");
                        data.Add("鍾海萍", "0");
                        data.Add("王玉治", "35726580");
                        data.Add("吳美成", "67818740");
                        data.Add("林鳳春", "22019700");
                        data.Add("陳曉蘭", "49158100");
                        data.Add("葉秀珠", "0");
                        data.Add("向大鵬", "4967460");
                        data.Add("吳國信", "5221520");
                        data.Add("莊國雄", "168615360");
                        data.Add("陳詔芳", "0");
                        data.Add("陳雅賢", "48609740");
                        data.Add("朱金倉", "73169360");
                        data.Add("林玉堂", "19007500");
                        data.Add("張世興", "0");
                        data.Add("張志輝", "31911340");
                        data.Add("謝穎青", "17763300");
                        data.Add("毛渝南", "32644040");
                        data.Add("李進祿", "98060610");
                        data.Add("林鵬翔", "27404860");
                        data.Add("郭曜明", "53105670");
                        data.Add("陳惠娟", "0");
                        data.Add("方重圍", "0");
                        data.Add("林朝財", "0");
                        data.Add("范揚耀", "0");
                        data.Add("祝閔豪", "0");
                        data.Add("高鴻烈", "0");
                        data.Add("陳美玉", "0");
                        data.Add("鄭力中", "0");
                        data.Add("顧舜生", "0");
                        data.Add("邱資堡", "0");
                        data.Add("洪惠芬", "0");
                        data.Add("溫智傑", "0");
                        data.Add("丁組長", "0");
                        data.Add("何信穎", "0");
                        data.Add("吳寶珠", "0");
                        data.Add("李秋煌", "0");
                        data.Add("季正杰", "0");
                        data.Add("林靜秋", "0");
                        data.Add("洪毓祥", "0");
                        data.Add("張治", "0");
                        data.Add("連邦俊", "0");
                        data.Add("陳福金", "0");
                        data.Add("劉柏村", "0");
                        data.Add("何茂宗", "0");
                        data.Add("林建興", "0");
                        data.Add("黃慧萍", "0");
                        data.Add("蔡豪鈞", "0");

                        #region check
                        //讀取內容
                        List<TORSALIONode> chd = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                        for (int i = 0; i < chd.Count; i++)
                        {
                            TORSALIOAttribute attr = chd[i].attributes.Find(chd[i].ByAttrName("r"));
                            // Cells whose reference contains the name-column letter are read as
                            // names, and incId is the remaining row number.
                            if (attr != null && attr.value.Contains(keyAttr))
                            {
                                string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                                string incId = attr.value.Replace(keyAttr, "");
                                if (data.ContainsKey(NameVal))
                                {
                                    #region name已找到
                                    if (name.Find(x => x == NameVal) != null)//若找到的人有在重要業務名單中將其查出
                                    {
                                        name.Remove(NameVal);
                                    }

                                    string rightVal = data[NameVal];
                                    string rightCell = targetAttr + incId;
                                    double dd;
                                    string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                                    string rightCellVal1 = rightCellVal;
                                    // Rounded to a whole number before the text comparison, so
                                    // 35726580.2 becomes 35726580.
                                    if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0");

                                    if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的業績總額錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    if (data.ContainsKey(NameVal)) data.Remove(NameVal);

                                    #region 金額以整數計算
                                    if (rightVal != rightCellVal1)
                                    {
                                        // Flags a value with a decimal point that differs raw from
                                        // the expected figure, unless the cell carries #,##0_ or
                                        // 0_, or number format id 1.
                                        if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "#,##0_") == null && TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "1") == null && rightCellVal1.Contains(".")) rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定金額以整數計算，小數四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    }
                                    #endregion
                                    #endregion
                                }
                                else
                                {
                                    // Unknown non-empty text without a heading or total word is
                                    // reported as an extra row.
                                    if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                                    {
                                        rr.Add(new ResultInfo("第 " + incId + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-3-OK=" + incId + ":" + incId + "=Type.Missing"));
                                    }
                                }
                            }
                        }
                        #endregion

                        #region 剩餘人員資料
                        string excessData = "";
                        for (int i = 0; i < name.Count; i++) { excessData += excessData == "" ? name[i] : "、" + name[i]; }
                        if (excessData != "") rr.Add(new ResultInfo("找不到：" + excessData + " 等人之業績總額", -50, ""));
                        #endregion
                    }
                    else
                    {
                        // Reached when no header contains the performance keyword.
                        rr.Add(new ResultInfo("找不到員工姓名或未休假獎金欄位，無法進行資料比對", -50));
                    }
                }
                else rr.Add(new ResultInfo("找不到任何欄位", -50));
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_07
        /// <summary>
        /// 2-3-7:數值 = H：
        /// 業務一課 = A7~A61
        /// 業務二課 = A63~A85
        /// 業務三課 = A87~A101
        /// 業務四課 = A102~A116
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_07(TORSALIONode StartNode)
        {
            // Checks the ratio in column G for the twenty roster members. The value, rounded to
            // two decimals, must match the table, the cell must show two decimals, and a :1 suffix
            // must follow. The suffix may be text in H, part of the number format, or typed into G
            // itself, and each placement has its own branch below.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Fixed name column A and ratio column G.
                string a = "A";
                string b = "G";

                List<string> name = new List<string>{"林鳳春", "王玉治", "吳美成", "陳曉蘭", "葉秀珠", "陳雅賢", "莊國雄", "吳國信", "陳詔芳", "向大鵬", "張世興", "朱金倉", "張志輝", "林玉堂", "謝穎青", "毛渝南", "林鵬翔", "郭曜明", "李進祿", "陳惠娟" };

                // Expected ratios as two-decimal strings. The sheet value is formatted with 0.00
                // before comparing, so 21.7 in the sheet becomes 21.70.
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("林鳳春", "21.70"); //林鳳春		21.7
                data.Add("吳美成", "114.08");//吳美成		114.08
                data.Add("王玉治", "58.63"); //王玉治		58.63
                data.Add("陳曉蘭", "96.43"); //陳曉蘭		96.43
                data.Add("葉秀珠", "0.00");  //葉秀珠		0
                data.Add("陳雅賢", "51.14"); //陳雅賢		51.14
                data.Add("莊國雄", "249.99");//莊國雄		249.99
                data.Add("吳國信", "8.16");  //吳國信		8.16
                data.Add("陳詔芳", "0.00");  //陳詔芳		0
                data.Add("向大鵬", "12.33"); //向大鵬		12.33
                data.Add("張世興", "0.00");  //張世興		0
                data.Add("朱金倉", "108.56");//朱金倉		108.56
                data.Add("張志輝", "58.58"); //張志輝		58.58
                data.Add("林玉堂", "43.45"); //林玉堂		43.45
                data.Add("謝穎青", "42.57"); //謝穎青		42.57
                data.Add("毛渝南", "25.02"); //毛渝南		25.02
                data.Add("林鵬翔", "44.38"); //林鵬翔		44.38
                data.Add("郭曜明", "119.31");//郭曜明		119.31
                data.Add("李進祿", "227.96");//李進祿		227.96
                data.Add("陳惠娟", "0.00");  //陳惠娟		0

                #region check
                //讀取內容
                List<TORSALIONode> chd = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < chd.Count; i++)
                {
                    TORSALIOAttribute attr = chd[i].attributes.Find(chd[i].ByAttrName("r"));
                    // Only roster names are in data here. Any other non-empty column-A text
                    // without a heading or total word therefore goes to the extra-content branch.
                    if (attr != null && attr.value.Contains(a))
                    {
                        string NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        string incId = attr.value.Replace(a, "");
                        if (data.ContainsKey(NameVal))
                        {
                            #region name已找到
                            if (name.Find(x => x == NameVal) != null)//若找到的人有在重要業務名單中將其查出
                            {
                                name.Remove(NameVal);
                            }

                            string rightVal = data[NameVal];
                            string rightCell = b + incId;

                            TORSALIONode rightCellNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", rightCell);

                            double dd;
                            string rightCellVal = TORSALIONodeHelper.getFieldValueString(StartNode, rightCell).Replace(" ", "");
                            string rightCellVal1 = rightCellVal;

                            // Removes a typed :1 suffix before parsing, so 21.7:1 compares as
                            // 21.70. rightCellVal1 keeps the original text for the suffix and
                            // decimal checks.
                            rightCellVal = rightCellVal.Replace(":1", "");
                            if (double.TryParse(rightCellVal, out dd)) rightCellVal = Convert.ToDouble(rightCellVal).ToString("0.00");

                            // The value finding is independent of where the suffix sits; it only
                            // compares the two-decimal form.
                            if (rightVal != rightCellVal) rr.Add(new ResultInfo("【" + rightCell + "】欄位" + NameVal + "的比例錯誤，應為：" + rightVal, -50, "2-3-OK=" + rightCell + "=" + rightCell));

                            // Reads column H of the same row. The exact text :1 there means the
                            // suffix was placed in its own cell.
                            string context = TORSALIONodeHelper.getFieldValueString(StartNode, "H" + incId).Replace(" ", "");
                            if (context == ":1")
                            {
                                // With the suffix in H, the decimal check runs only when the raw G
                                // text differs from the expected string. Example: expected 21.70
                                // and raw 21.7 differ, and the fractional part 7 has one digit. It
                                // is flagged unless the cell has format 0.00_ or number format id
                                // 2.
                                if (rightVal != rightCellVal1)
                                {
                                    if (rightCellVal1.Contains("."))
                                    {
                                        // Splits on the decimal point. Element 1 holds the
                                        // fractional digits, which must number exactly two.
                                        string[] nums = rightCellVal1.Split('.');
                                        if (nums.GetValue(1).ToString().Length != 2)
                                            if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0.00_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "2") == null)
                                                rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    }
                                    else
                                    {
                                        // Raw text with no decimal point, such as 0 for an
                                        // expected 0.00, is flagged unless one of the two-decimal
                                        // formats is set.
                                        if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0.00_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "2") == null)
                                            rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    }
                                }
                            }
                            else
                            {
                                // No colon in G, so the suffix can only come from the number
                                // format, whose code is read next.
                                if (!rightCellVal1.Contains(":"))
                                {
                                    string ozNumFormat = TORSALIONodeHelper.GetNumformat(StartNode, rightCell);
                                    // A format code containing :1 supplies the suffix. It must
                                    // also contain 0.00 to show two decimals, and no suffix
                                    // finding is raised in this case.
                                    if (ozNumFormat.Contains(":1"))
                                    {
                                        if (!ozNumFormat.Contains("0.00"))
                                            rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                    }
                                    else
                                    {
                                        // Without :1 in the format, the decimal checks run whether
                                        // or not the value matched. The missing-suffix finding
                                        // below is then always added.
                                        if (rightCellVal1.Contains("."))
                                        {
                                            string[] nums = rightCellVal1.Split('.');
                                            if (nums.GetValue(1).ToString().Length != 2)
                                                if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0.00_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "2") == null)
                                                    rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                        }
                                        else
                                        {
                                            if (TORSALIONodeHelper.SearchNumformat(StartNode, rightCell, "0.00_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, rightCell, "2") == null)
                                                rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                        }
                                        // The suffix locator points at column H of the same row.
                                        rr.Add(new ResultInfo("【" + rightCell + "】欄位比例右方未加入 【:1】 ", -50, "2-3-OK=H" + incId + "=H" + incId));
                                    }
                                }
                                else//小數問題處理
                                {
                                    // The suffix was typed into G. Example: 21.70:1 splits into 21
                                    // and 70:1, then into 70 and 1. The two digits pass, and so
                                    // does the suffix 1.
                                    if (rightCellVal1.Contains("."))
                                    {
                                        string[] nums = rightCellVal1.Split('.');
                                        string newNum = nums.GetValue(1).ToString();
                                        string[] numsLast = newNum.Split(':');
                                        newNum = numsLast.GetValue(0).ToString();
                                        string numsSuffix = numsLast.GetValue(1).ToString();

                                        if (newNum.Length != 2)
                                            rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));
                                        if (numsSuffix != "1")
                                            rr.Add(new ResultInfo("【" + rightCell + "】欄位比例右方未加入 【:1】 ", -50, "2-3-OK=H" + incId + "=H" + incId));
                                    }
                                    else
                                    {
                                        rr.Add(new ResultInfo("【" + rightCell + "】欄位未設定計算到小數點第二位，並將第三位四捨五入", -50, "2-3-OK=" + rightCell + "=" + rightCell));//後方加入:1會誤判小數點，依實施作法小數點已轉整數不需驗證，即為誤判。           
                                    }
                                }
                            }


                            // The name is removed from data only after all ratio checks. A
                            // repeated name row later in the sheet therefore falls to the
                            // extra-content branch.
                            if (data.ContainsKey(NameVal)) data.Remove(NameVal);
                            #endregion
                        }
                        else
                        {
                            if (!NameVal.Contains("姓名") && !NameVal.Contains("業務") && !NameVal.Contains("總") && !NameVal.Contains("部門") && !NameVal.Contains("計") && NameVal.Length > 0)
                            {
                                rr.Add(new ResultInfo("第 " + incId + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "2-3-OK=" + incId + ":" + incId + "=Type.Missing"));
                            }
                        }
                    }
                }
                #endregion

                #region 剩餘人員資料
                string excessData = "";
                for (int i = 0; i < name.Count; i++) { excessData += excessData == "" ? name[i] : "、" + name[i]; }
                // One finding lists the roster members for whom no row was found.
                if (excessData != "") rr.Add(new ResultInfo("找不到：" + excessData + " 等人之業績總額", -50, ""));
                #endregion
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_08
        /// <summary>
        /// 2-3-8:部門加總 = 業務一課
        ///                 部門加總-未休假獎金 42579 = C62 = sum(C7:C61)
        ///                 部門加總-加班費 2856 | 2857 = D62 = sum(D7:D61)
        ///                 部門加總-年薪資 3108385 | 3108386 = E62 = sum(E7:E61)
        ///                 部門加總-業績總額 174723120 = F62 = sum(F7:F61)
        ///         業務二課
        ///                 部門加總-未休假獎金 53905 | 53906 | 53907 = C86 = sum(C63:C85)
        ///                 部門加總-加班費 5003 = D86 = sum(D63:D85)
        ///                 部門加總-年薪資 3086292 = E86 = sum(E63:E85)
        ///                 部門加總-業績總額 227414080 = F86 = sum(F63:F85)
        ///         業務三課
        ///                 部門加總-未休假獎金 41093 = C62 = sum(C87:C101)
        ///                 部門加總-加班費 1655 | 1656 = D62 = sum(D87:D101)
        ///                 部門加總-年薪資 3235848 | 3235849 | 3235850 = E62 = sum(E87:E101)
        ///                 部門加總-業績總額 141851500 = F62 = sum(F87:F101)
        ///         業務四課
        ///                 部門加總-未休假獎金 34468 = C62 = sum(C102:C116)
        ///                 部門加總-加班費 5676 | 5677 = D62 = sum(D102:D116)
        ///                 部門加總-年薪資 3161070 = E62 = sum(E102:E116)
        ///                 部門加總-業績總額 211215180 = F62 = sum(F102:F116)
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_08(TORSALIONode StartNode)
        {
            // Looks for each section's column totals anywhere in the sheet. A total counts as
            // present when the helper finds a v node whose value contains the figure; it is not
            // tied to a particular cell. Where several adjacent figures are listed, any one of
            // them passes, and the message quotes the last.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                //業務一課
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "42579") == null) rr.Add(new ResultInfo("找不到業務一課的 部門加總-未休假獎金：【42579】", -50, "2-3-OK=C:C=Type.Missing"));
                // Passes when either 2856 or 2857 is found; the finding is raised only when both
                // are absent.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "2856") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "2857") == null) rr.Add(new ResultInfo("找不到業務一課的 部門加總-加班費：【2857】", -50, "2-3-OK=D:D=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3108385") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3108386") == null) rr.Add(new ResultInfo("找不到業務一課的 部門加總-年薪資：【3108386】", -50, "2-3-OK=E:E=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "174723120") == null) rr.Add(new ResultInfo("找不到業務一課的 部門加總-業績總額：【174723120】", -50, "2-3-OK=F:F=Type.Missing"));


                //業務二課
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "53905") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "53906") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "53907") == null) rr.Add(new ResultInfo("找不到業務二課的 部門加總-未休假獎金：【53907】", -50, "2-3-OK=C:C=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "5003") == null) rr.Add(new ResultInfo("找不到業務二課的 部門加總-加班費：【5003】", -50, "2-3-OK=D:D=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3086292") == null) rr.Add(new ResultInfo("找不到業務二課的 部門加總-年薪資：【3086292】", -50, "2-3-OK=E:E=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "227414080") == null) rr.Add(new ResultInfo("找不到業務二課的 部門加總-業績總額：【227414080】", -50, "2-3-OK=F:F=Type.Missing"));


                //業務三課 
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "41093") == null) rr.Add(new ResultInfo("找不到業務三課的 部門加總-未休假獎金：【41093】", -50, "2-3-OK=C:C=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "1655") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "1656") == null) rr.Add(new ResultInfo("找不到業務三課的 部門加總-加班費：【1656】", -50, "2-3-OK=D:D=Type.Missing"));
                // The salary total accepts any of three figures, from 3235848 to 3235850.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3235848") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3235849") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3235850") == null) rr.Add(new ResultInfo("找不到業務三課的 部門加總-年薪資：【3235850】", -50, "2-3-OK=E:E=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "141851500") == null) rr.Add(new ResultInfo("找不到業務三課的 部門加總-業績總額：【141851500】", -50, "2-3-OK=F:F=Type.Missing"));


                //業務四課
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "34468") == null) rr.Add(new ResultInfo("找不到業務四課的 部門加總-未休假獎金：【34468】", -50, "2-3-OK=C:C=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "5676") == null && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "5677") == null) rr.Add(new ResultInfo("找不到業務四課的 部門加總-加班費：【5677】", -50, "2-3-OK=D:D=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "3161070") == null) rr.Add(new ResultInfo("找不到業務四課的 部門加總-年薪資：【3161070】", -50, "2-3-OK=E:E=Type.Missing"));
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "211215180") == null) rr.Add(new ResultInfo("找不到業務四課的 部門加總-業績總額：【211215180】", -50, "2-3-OK=F:F=Type.Missing"));


            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_09
        /// <summary>
        /// 2-3-9:欄位
        ///         報表需含【員工姓名】【職稱】【未休假獎金】【加班費】【年薪資】【業績總額】【比例】之欄位標題
        ///         A 【員工姓名】
        ///         B 【職 稱】
        ///         C 【未休假獎金】
        ///         D 【加 班 費】
        ///         E【年 薪 資】
        ///         F【業績總額】
        ///         G【比 例】
        ///         不應有任何別的欄位，如備註、iD號等
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_09(TORSALIONode StartNode)
        {
            // Checks the header row. Missing headings in A1 to G1 are penalised by weight, and
            // each valued header cell beyond seven costs extra. A null node returns -20 here
            // rather than the -50 used by most other checks.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 標題
                // This combined test is true only when none of the seven headings is in its cell.
                // With any heading present, the else branch scores each missing heading
                // separately.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "員工姓名") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "職稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "未休假獎金") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "加班費") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年薪資") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "業績總額") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "比例") == null
                    )
                {
                    // The single penalty of -460 equals the sum of the seven separate penalties:
                    // 80+40+100+60+60+80+40 = 460.
                    rr.Add(new ResultInfo("報表需含「員工姓名、職稱、未休假獎金、加班費、年薪資、業績總額、比例」等之欄位標題", -460, "2-3-OK=A:G=Type.Missing"));
                }
                else
                {
                    // Flags recomputed from the same seven lookups, so that each missing heading
                    // carries its own penalty and column locator.
                    bool AError = false; //A欄位標題錯誤 員工姓名
                    bool BError = false; //B欄位標題錯誤 職稱
                    bool CError = false; //C欄位標題錯誤 未休假獎金
                    bool DError = false; //D欄位標題錯誤 加班費
                    bool EError = false; //E欄位標題錯誤 年薪資
                    bool FError = false; //F欄位標題錯誤 業績總額
                    bool GError = false; //G欄位標題錯誤 比例
                    #region 錯誤檢查判斷
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "員工姓名") == null) AError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "職稱") == null) BError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "未休假獎金") == null) CError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "加班費") == null) DError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年薪資") == null) EError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "業績總額") == null) FError = true;
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "比例") == null) GError = true;
                    #endregion
                    if (AError) rr.Add(new ResultInfo("報表需含「員工姓名」之欄位標題", -80, "2-3-OK=A:A=Type.Missing"));
                    if (BError) rr.Add(new ResultInfo("報表需含「職稱」之欄位標題", -40, "2-3-OK=B:B=Type.Missing"));
                    if (CError) rr.Add(new ResultInfo("報表需含「未休假獎金」之欄位標題", -100, "2-3-OK=C:C=Type.Missing"));
                    if (DError) rr.Add(new ResultInfo("報表需含「加班費」之欄位標題", -60, "2-3-OK=D:D=Type.Missing"));
                    if (EError) rr.Add(new ResultInfo("報表需含「年薪資」之欄位標題", -60, "2-3-OK=E:E=Type.Missing"));
                    if (FError) rr.Add(new ResultInfo("報表需含「業績總額」之欄位標題", -80, "2-3-OK=F:F=Type.Missing"));
                    if (GError) rr.Add(new ResultInfo("報表需含「比例」之欄位標題", -40, "2-3-OK=G:G=Type.Missing"));
                }
                #endregion

                #region 超出欄
                // Counts the header-row cells that carry a value; the row node is passed straight
                // to SearchNodesByName.
                TORSALIONode NameColumn = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                List<TORSALIONode> chs = TORSALIONodeHelper.SearchNodesByName(NameColumn, "c");

                for (int i = 0; i < chs.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(chs[i], "v") == null)
                    {
                        chs.RemoveAt(i);
                        i--;
                    }
                }
                // Every header cell beyond seven costs 20. For example, nine valued cells give the
                // message of 2 extra columns and a value of -40. The locator always points at
                // column H.
                if (chs.Count > 7) rr.Add(new ResultInfo("報表多出" + (chs.Count - 7) + "欄", (-20 * (chs.Count - 7)), "2-3-OK=H:H=Type.Missing"));
                #endregion

            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -20));
            return rr;
        }
        #endregion

        #region s2301_10
        /// <summary>
        /// 2-3-10:空白
        ///     課與課之間應有1列空白
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_10(TORSALIONode StartNode)
        {
            // Checks the spacing between sections. For each column-A cell below the title rows
            // whose text contains 業務, the row directly above must be empty apart from column A,
            // and the row two above must have content.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> chs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                // Removes cells without a v child, so empty formatted cells do not count as
                // content.
                for (int i = 0; i < chs.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(chs[i], "v") == null)
                    {
                        chs.RemoveAt(i);
                        i--;
                    }
                }

                // Counts the headings found; zero at the end means nothing could be checked.
                int nameColumnCt = 0;

                for (int i = 0; i < chs.Count; i++)
                {
                    TORSALIOAttribute attr = chs[i].attributes.Find(chs[i].ByAttrName("r"));

                    // Skips A1 to A3, which hold titles, and then considers only references
                    // containing A.
                    if (attr != null)
                    if (attr.value != "A1" && attr.value != "A2" && attr.value != "A3")//不是標題
                    {
                        if (attr.value.Contains("A"))
                        {
                            // Takes the row number from the parent row node's r attribute. A
                            // parent without an r attribute, or with a non-numeric one, makes this
                            // line throw.
                            int row = Convert.ToInt32(chs[i].ParentNode.attributes.Find(chs[i].ParentNode.ByAttrName("r")).value);
                            string strVal = TORSALIONodeHelper.getFieldValueString(StartNode, chs[i].attributes.Find(chs[i].ByAttrName("r")).value);
                            if (strVal.Contains("業務"))
                            {
                                nameColumnCt++;

                                int chd1Ct = 0, chd2Ct = 0;

                                // Example: a heading in row 62 looks up row 61, which must be
                                // blank, and row 60, which must hold content. A row with no row
                                // node counts as empty.
                                TORSALIONode chd1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (row - 1).ToString());
                                TORSALIONode chd2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (row - 2).ToString());

                                if (chd1 != null)
                                {
                                    List<TORSALIONode> chds = TORSALIONodeHelper.SearchNodesByName(chd1, "c");

                                    // Keeps only valued cells outside column A, so a label in
                                    // column A of a neighbouring row does not count as content.
                                    for (int j = 0; j < chds.Count; j++)
                                    {
                                        if (TORSALIONodeHelper.SearchNodeByName(chds[j], "v") == null || (chds[j].attributes.Find(chds[j].ByAttrName("r")) != null && chds[j].attributes.Find(chds[j].ByAttrName("r")).value.Contains("A")))//不算A欄
                                        {
                                            chds.RemoveAt(j);
                                            j--;
                                        }
                                    }

                                    chd1Ct += chds.Count;
                                }

                                if (chd2 != null)
                                {
                                    List<TORSALIONode> chds = TORSALIONodeHelper.SearchNodesByName(chd2, "c");

                                    for (int j = 0; j < chds.Count; j++)
                                    {
                                        if (TORSALIONodeHelper.SearchNodeByName(chds[j], "v") == null || (chds[j].attributes.Find(chds[j].ByAttrName("r")) != null && chds[j].attributes.Find(chds[j].ByAttrName("r")).value.Contains("A")))//不算A欄
                                        {
                                            chds.RemoveAt(j);
                                            j--;
                                        }
                                    }

                                    chd2Ct += chds.Count;
                                }
                                // Any valued non-A cell in the row above means there is no blank
                                // separator.
                                if (chd1Ct != 0) rr.Add(new ResultInfo("不同課與課間應以一個空白列間隔", -10, "2-3-OK=" + row + ":" + row + "=Type.Missing"));
                                // A row two above with no valued non-A cell is reported as too
                                // many blank rows.
                                if (chd2Ct == 0) rr.Add(new ResultInfo("不同課與課間僅以一個空白列間隔", -10, "2-3-OK=" + row + ":" + row + "=Type.Missing"));
                            }
                        }
                    }
                }

                // No heading containing 業務 was found in column A below row 3.
                if (nameColumnCt == 0) rr.Add(new ResultInfo("找不到任何欄位", -10));
            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_11
        /// <summary>
        /// 2-3-11:數字
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_11(TORSALIONode StartNode)
        {
            // Checks the presentation of columns C to F. Every non-string cell with text must use
            // the #,##0_ thousands format, and every non-empty cell must pass the helper's
            // alignment lookup. Row 1 only has to exist; the scan covers all cells of the sheet,
            // header cells included.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {

                #region 標題
                TORSALIONode NameColumn = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (NameColumn != null)
                {
                    //讀取內容
                    List<TORSALIONode> ch = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < ch.Count; i++)
                    {
                        TORSALIOAttribute attr = ch[i].attributes.Find(ch[i].ByAttrName("r"));
                        // A reference qualifies when it contains any of the letters C, D, E or F.
                        if (attr != null && (attr.value.Contains("C") || attr.value.Contains("D") || attr.value.Contains("E") || attr.value.Contains("F")))
                        {
                            #region NumFormat
                            // In SpreadsheetML a t attribute of s marks a shared-string cell, that
                            // is text, so no number format is demanded of it.
                            if (ch[i].attributes.Find(ch[i].ByAttrName("t")) != null && ch[i].attributes.Find(ch[i].ByAttrName("t")).value == "s")
                            {
                                //字串
                            }
                            else//千分位
                            {
                                // Empty numeric cells are exempt. Every other non-string cell
                                // without the #,##0_ format gets its own finding.
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, attr.value, "#,##0_") == null && TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "").Length > 0) rr.Add(new ResultInfo("【" + attr.value + "】未設定數值均應標示千分位符號", -10, "2-3-OK=" + attr.value + "=" + attr.value));
                            }
                            #endregion

                            #region 靠右
                            string context = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value);
                            if (context.Replace(" ", "").Length > 0)
                            {
                                // Header text in C1 to F1 is non-empty, so those cells are held to
                                // the same alignment rule as the figures.
                                if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, attr.value, "center", "right") == null) rr.Add(new ResultInfo(attr.value + "應靠右對齊", -10, "2-3-OK=" + attr.value + "=" + attr.value));
                            }
                            #endregion
                        }
                    }
                }
                else rr.Add(new ResultInfo("找不到任何欄位", -10));
                #endregion

            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表", -50));
            return rr;
        }
        #endregion

        #region s2301_12
        /// <summary>
        /// 2-3-12:設計
        ///     1.每科末端加入統計結果
        ///     2課別名稱
        ///     8.課與課格與格間的一行不能有內容，包含公式
        ///     9.合計：
        ///             B 行為空白
        ///     10.科目別：
        ///             G 行為空白
        ///     11.數值計算結果：
        ///             H行僅有文字 :1	
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2301_12(TORSALIONode StartNode)
        {
            // Checks that each of the four sections ends with a department-total row whose B, G
            // and H cells are empty. It walks column A from top to bottom, remembers the last
            // section heading seen, and credits each total row to that section.
            List<ResultInfo> rr = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> chs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                #region 每科末端加入統計結果 / 課 / 課格與格間的一行不能有內容，包含公式 / 科目別
                int depts =1;//業務一課
                string deptName = "業務一課";

                int haveStatisticsInTheEnd = 0;//部門加總 size 為4
                // One flag per section, set when a total row follows its heading. Each flag still
                // unset after the scan yields its own finding.
                bool depart1FIndNumber = false;
                bool depart2FIndNumber = false;
                bool depart3FIndNumber = false;
                bool depart4FIndNumber = false;

                for (int i = 0; i < chs.Count; i++)
                {
                    TORSALIOAttribute attr = chs[i].attributes.Find(chs[i].ByAttrName("r"));

                    // Only valued cells whose reference contains A are inspected.
                    if (TORSALIONodeHelper.SearchNodeByName(chs[i], "v") != null && attr != null && attr.value.Contains("A"))
                    {
                        string field = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.ToString()).Replace(" ", "");

                        // Spaces are removed first, so a heading typed with spaces still matches
                        // exactly. Any other text falls through the switch unchanged.
                        switch (field)
                        {
                            case "業務一課":
                                depts = 1;
                                deptName = field;
                                break;
                            case "業務二課":
                                depts = 2;
                                deptName = field;
                                break;
                            case "業務三課":
                                depts = 3;
                                deptName = field;
                                break;
                            case "業務四課":
                                depts = 4;
                                deptName = field;
                                break;
                            // Each total row adds to the counter and has its B, G and H cells
                            // checked for content.
                            case "部門加總":
                                haveStatisticsInTheEnd++;

                                // Row number of the total: A62 gives 62, which is used to address
                                // B62, G62 and H62.
                                string rowPoint = attr.value.Replace("A", "");

                                //課 / 課格與格間的一行不能有內容，包含公式 / 科目別
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, "B" + rowPoint).Replace(" ", "").Length > 0) rr.Add(new ResultInfo("【B" + rowPoint + "】欄位的的內容應為空白", -10, "2-3-OK=B" + rowPoint + "=B" + rowPoint));
                                // Column G holds the ratio and H the :1 suffix on employee rows.
                                // On a total row both must be empty.
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, "G" + rowPoint).Replace(" ", "").Length > 0) rr.Add(new ResultInfo("【G" + rowPoint + "】欄位的的內容應為空白", -10, "2-3-OK=G" + rowPoint + "=G" + rowPoint));
                                if (TORSALIONodeHelper.getFieldValueString(StartNode, "H" + rowPoint).Replace(" ", "").Length > 0) rr.Add(new ResultInfo("【H" + rowPoint + "】欄位的的內容應為空白", -10, "2-3-OK=H" + rowPoint + "=H" + rowPoint));

                                // Credits the total to the section whose heading came last. A
                                // total before any heading counts for section one, because depts
                                // starts at 1. Example: headings in rows 6 and 62 followed by a
                                // total in row 86 credit section two.
                                switch (depts)
                                {
                                    case 1:
                                        depart1FIndNumber = true;
                                        break;
                                    case 2:
                                        depart2FIndNumber = true;
                                        break;
                                    case 3:
                                        depart3FIndNumber = true;
                                        break;
                                    case 4:
                                        depart4FIndNumber = true;
                                        break;
                                }
                                break;
                        }
                    }
                }

                //部門加總 size 為4
                if (!depart1FIndNumber) rr.Add(new ResultInfo("找不到業務一課的部門加總", -10));
                if (!depart2FIndNumber) rr.Add(new ResultInfo("找不到業務二課的部門加總", -10));
                if (!depart3FIndNumber) rr.Add(new ResultInfo("找不到業務三課的部門加總", -10));
                if (!depart4FIndNumber) rr.Add(new ResultInfo("找不到業務四課的部門加總", -10));
                #endregion

            }
            else rr.Add(new ResultInfo("找不到【2-3-OK】之工作表（缺少四個部門加總）", -40));
            // A null node returns one -40 finding instead of the four per-section findings.
            return rr;
        }
        #endregion
    }
}
