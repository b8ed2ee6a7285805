/*
 * Grades a Word table of sales figures, read as an OOXML node tree of w:tbl, w:tr, w:tc and w:t
 * elements, against fixed expected answers. Check lower-cases a question ID and routes it to one
 * private rule method. Each rule method walks rows and cells through TORSALIONodeHelper and reads
 * either cell text or formatting attributes. For each breach it adds a ResultInfo holding a
 * message, a negative score and a "table=1_row_col" location, which is empty when no cell applies,
 * so an empty list means the rule passed. The rule methods build their expected data locally and
 * keep nothing between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// All members are static and the class declares no fields, so the rule methods can run in any
    /// order against the same StartNode without affecting one another.
    /// </summary>
    public class Check_W52
    {
        /// <summary>
        /// Routes a question ID to its rule method after lower-casing it, so "D5201_07" and
        /// "d5201_07" both reach d5201_07. IDs with no case, d5201_01 among them, fall to default
        /// and return the empty list created first, which looks the same as a rule with no
        /// deductions. StepDetailQuestionID must be non-null, since ToLower is called on it
        /// directly.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            var result = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d5201_02":
                    result = d5201_02(StartNode);
                    break;
                case "d5201_03":
                    result = d5201_03(StartNode);
                    break;
                case "d5201_04":
                    result = d5201_04(StartNode);
                    break;
                case "d5201_05":
                    result = d5201_05(StartNode);
                    break;
                case "d5201_06":
                    result = d5201_06(StartNode);
                    break;
                case "d5201_07":
                    result = d5201_07(StartNode);
                    break;
                case "d5201_08":
                    result = d5201_08(StartNode);
                    break;
                case "d5201_09":
                    result = d5201_09(StartNode);
                    break;
                case "d5201_10":
                    result = d5201_10(StartNode);
                    break;
                case "d5201_11":
                    result = d5201_11(StartNode);
                    break;
                case "d5201_12":
                    result = d5201_12(StartNode);
                    break;
                case "d5201_13":
                    result = d5201_13(StartNode);
                    break;
                case "d5201_14":
                    result = d5201_14(StartNode);
                    break;
                case "d5201_15":
                    result = d5201_15(StartNode);
                    break;
                case "d5201_16":
                    result = d5201_16(StartNode);
                    break;
                case "d5201_17":
                    result = d5201_17(StartNode);
                    break;
                case "d5201_18":
                    result = d5201_18(StartNode);
                    break;
                case "d5201_19":
                    result = d5201_19(StartNode);
                    break;
                case "d5201_20":
                    result = d5201_20(StartNode);
                    break;
                default:
                    break;
            }
            return result;
        }
        #region 做法-基本分數-9X年業務部門銷售狀況與統計
        /// <summary>
        /// 資料內容應為民國90年的所有交易
        /// </summary>
        private static List<ResultInfo> d5201_02(TORSALIONode StartNode)
        {
            // Adds at most one -50 entry, with no cell location, when either of two text tests
            // over w:t nodes fails. Test one fails if the string "55717900" is found or the name
            // searched second is not found; that name is the first entry of d5201_04's first name
            // list. Test two fails if 69,388,350, the total d5201_05 expects for one customer,
            // appears neither with nor without commas. Example: name present, "55717900" absent
            // and "69388350" present make both halves of the condition false, so the list stays
            // empty.
            List<ResultInfo> result = new List<ResultInfo>();
            // 抓漏
            if (!(TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "w:t", "55717900") == null
                && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "w:t", "趙子平") != null)
                || (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "w:t", "69,388,350") == null
                && TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "w:t", "69388350") == null))
                result.Add(new ResultInfo("資料內容應為民國 90 年的所有交易", -50, ""));


            return result;
        }
        /// <summary>
        /// T2 > 0 ->部門上下兩列必須為業務一課、業務二課、業務三課與業務四課
        /// </summary>
        private static List<ResultInfo> d5201_03(TORSALIONode StartNode)
        {
            // A null StartNode or one with no children yields a single -50 "no document" entry;
            // subnodes is read only after the null test has passed.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // 檢查重複部門
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Required department order. i_check points at the department still awaited and
                // stops at index 3, so the last department stays the target after it has matched.
                string[] CheckArray = new string[] { "業務一課", "業務二課", "業務三課", "業務四課" };
                int i_check = 0;
                // Name of the most recent department matched in order; the final report reads it
                // together with i_check to decide which department is missing.
                string LastFullScorePos = "";
                for (int i = 1; i < NodeList.Count; i++)
                {
                    List<TORSALIONode> j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList != null && j_NodeList.Count > 0)
                    {
                        // Only the first cell decides what the row is, and its text is compared
                        // exactly as returned, spaces included.
                        string TitleVal = TORSALIONodeHelper.getNodeText(j_NodeList[0]);
                        if (TitleVal == CheckArray[i_check])
                        {
                            // Joins the text of every cell after the first; a department row must
                            // hold nothing else, so any text there costs -50 at that row.
                            string _data = "";
                            for (int ii = 0; ii < j_NodeList.Count; ii++)
                            {
                                if (ii != 0)
                                    _data += TORSALIONodeHelper.getNodeText(j_NodeList[ii]);
                            }

                            // Advances to the next expected department unless the last one has
                            // just matched. Because i_check stays at 3, a second 業務四課 row matches
                            // again instead of being reported as a duplicate.
                            if (CheckArray.Length - 1 > i_check)
                            {
                                i_check++;
                                LastFullScorePos = TitleVal;
                            }
                            else
                            {
                                LastFullScorePos = TitleVal;
                            }

                            if (_data.Length > 0)
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列 部門名稱【" + TitleVal + "】右方應為空白", -50, "table=1_" + (i + 1) + "_0"));
                        }
                        else
                        {
                            // Handles a row whose first cell is not the awaited department. If it
                            // names any of the four, it is reported as a duplicate even when it is
                            // merely out of order. Example: rows 業務一課, 業務三課, 業務二課 give a duplicate
                            // entry for 業務三課, then 業務二課 matches and i_check reaches 2, so the
                            // final report says 業務三課 is missing.
                            bool IsTRue = false;
                            for (int j = 0; j < CheckArray.Length; j++)
                            {
                                if (CheckArray[j] == TitleVal)
                                {
                                    result.Add(new ResultInfo("第 " + (i + 1) + " 列 第 1 欄【" + TitleVal + "】為重複的部門名稱，每一「部門名稱」只能出現一次", -50, "table=1_" + (i + 1) + "_1"));
                                    IsTRue = true;
                                    break;
                                }
                            }

                            // A row naming no department is flagged as extra only when it is
                            // non-empty and contains none of "1", "0", "部門", "總", "計" or "銷". That
                            // lets title, header, 部門加總 and 銷售總額 rows through without a deduction.
                            if (!IsTRue && TitleVal.Length > 0 && !TitleVal.Contains("1") && !TitleVal.Contains("0") && !TitleVal.Contains("部門") && !TitleVal.Contains("總") && !TitleVal.Contains("計") && !TitleVal.Contains("銷"))
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列 部門名稱【" + TitleVal + "】為多的內容，找不到此部門相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                }

                // If the last in-order match was 業務四課, all four were seen in order and nothing is
                // added. Otherwise i_check names the first department never reached, and exactly
                // one missing-department message is added for it.
                if (LastFullScorePos == "業務四課")
                {
                    if (i_check != 3)
                        result.Add(new ResultInfo("找不到【業務四課】部門名稱或部門名稱順序錯誤", -50, ""));
                }
                else
                {
                    if (i_check == 3)
                        result.Add(new ResultInfo("找不到【業務四課】部門名稱或部門名稱順序錯誤", -50, ""));
                    if (i_check == 2)
                        result.Add(new ResultInfo("找不到【業務三課】部門名稱或部門名稱順序錯誤", -50, ""));
                    if (i_check == 1)
                        result.Add(new ResultInfo("找不到【業務二課】部門名稱或部門名稱順序錯誤", -50, ""));
                    if (i_check == 0)
                        result.Add(new ResultInfo("找不到【業務一課】部門名稱或部門名稱順序錯誤", -50, ""));
                }

            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return result;
        }
        /// <summary>
        /// 部門列下方列必須根據部門，由上而下與題目要求一致
        /// </summary>
        private static List<ResultInfo> d5201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // One array of expected salesperson names per department, in required order. The
                // trailing empty string keeps index 4 valid after all four names have matched, and
                // since only non-empty cells are compared it never matches.
                string[] aryA = new string[] { "趙子平", "錢文山", "孫立德", "周品言", "" };
                string[] aryB = new string[] { "何家安", "馮志遠", "楊恩齊", "許湘芸", "" };
                string[] aryC = new string[] { "呂承翰", "蔡宗霖", "潘柏勳", "杜沛珊", "" };
                string[] aryD = new string[] { "韓振豪", "葉冠廷", "曾士傑", "沈昱辰", "" };

                // For each department, iX counts names matched in order and iErrorX counts rows
                // that carry one of that department's names out of turn.
                int iA = 0;
                int iErrorA = 0;
                int iB = 0;
                int iErrorB = 0;
                int iC = 0;
                int iErrorC = 0;
                int iD = 0;
                int iErrorD = 0;

                // This loop starts at row 0, and rows with fewer than four cells are ignored.
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 3)
                    {
                        // Reads the first cell (department) and the second cell (salesperson) with
                        // spaces removed, so a name typed with inner spaces still matches.
                        string NormalTitle = TORSALIONodeHelper.getNodeText(j_NodeList[0]).Replace(" ", "");
                        string NormalVal = TORSALIONodeHelper.getNodeText(j_NodeList[1]).Replace(" ", "");
                        if (NormalVal != "")
                        {
                            // Each of the four arrays is tested independently. The sixteen names
                            // are all different, so at most one of the four tests can match or
                            // count an error for a given row.
                            if (NormalVal == aryA[iA])
                            {
                                // A salesperson row must have an empty department cell; otherwise
                                // -50 is added at that row.
                                if (NormalTitle.Length > 0)
                                    result.Add(new ResultInfo("業務姓名【" + aryA[iA] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1")); // 業務一課
                                // Stops at index 4, the empty sentinel.
                                if (aryA.Length - 1 > iA)
                                    iA++;
                            }
                            else
                            {
                                // Detects a name out of turn: it is not the awaited name but
                                // appears elsewhere in this array. Example: rows second, first,
                                // third, fourth give an error for the second name, then a match
                                // that sets iA to 1, then errors for the third and fourth names.
                                // That ends with iA at 1 and three errors.
                                for (int j = 0; j < aryA.Count(); j++)
                                {
                                    if (aryA[j] == NormalVal)
                                        iErrorA++;
                                }
                            }

                            if (NormalVal == aryB[iB])
                            {
                                if (NormalTitle.Length > 0)
                                    result.Add(new ResultInfo("業務姓名【" + aryB[iB] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1")); // 業務二課
                                if (aryB.Length - 1 > iB)
                                    iB++;
                            }
                            else
                            {
                                for (int j = 0; j < aryB.Count(); j++)
                                {
                                    if (aryB[j] == NormalVal)
                                        iErrorB++;
                                }
                            }

                            if (NormalVal == aryC[iC])
                            {
                                if (NormalTitle.Length > 0)
                                    result.Add(new ResultInfo("業務姓名【" + aryC[iC] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1")); // 業務三課
                                if (aryC.Length - 1 > iC)
                                    iC++;
                            }
                            else
                            {
                                for (int j = 0; j < aryC.Count(); j++)
                                {
                                    if (aryC[j] == NormalVal)
                                        iErrorC++;
                                }
                            }

                            if (NormalVal == aryD[iD])
                            {
                                if (NormalTitle.Length > 0)
                                    result.Add(new ResultInfo("業務姓名【" + aryD[iD] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1")); // 業務四課
                                if (aryD.Length - 1 > iD)
                                    iD++;
                            }
                            else
                            {
                                for (int j = 0; j < aryD.Count(); j++)
                                {
                                    if (aryD[j] == NormalVal)
                                        iErrorD++;
                                }
                            }
                        }
                    }
                }

                // Adds one -50 message per department however many errors it had. It fires on any
                // out-of-turn row or when fewer than four names matched in order.
                if (iErrorA > 0 || iA != 4)
                    result.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：趙子平、錢文山、孫立德、周品言", -50, ""));

                if (iErrorB > 0 || iB != 4)
                    result.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：何家安、馮志遠、楊恩齊、許湘芸", -50, ""));

                if (iErrorC > 0 || iC != 4)
                    result.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：呂承翰、蔡宗霖、潘柏勳、杜沛珊", -50, ""));

                if (iErrorD > 0 || iD != 4)
                    result.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：韓振豪、葉冠廷、曾士傑、沈昱辰", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return result;
        }
        /// <summary>
        /// 業務員列下方列必須根據部門&業務員，由上而下與題目要求一致
        /// </summary>
        private static List<ResultInfo> d5201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // 客戶寶號必須根據姓名，由上而下與題目要求一致
                #region 答案
                Dictionary<string, string> source = new Dictionary<string, string>();
                source.Add("漢寶農畜產企業公司", "131,452,380");
                source.Add("九和汽車股份有限公司", "48,974,400");
                source.Add("有萬貿易股份有限公司", "22,365,070");
                source.Add("羽田機械股份有限公司", "6,738,860");

                // The order arrays end with an empty string, but the index below is bounded by the
                // dictionary's Count, so that last slot is never read.
                string[] aryA = new string[] { "漢寶農畜產企業公司", "九和汽車股份有限公司", "有萬貿易股份有限公司", "羽田機械股份有限公司", "" };

                Dictionary<string, string> source2 = new Dictionary<string, string>();
                source2.Add("雅企科技(股)", "17,298,340");
                source2.Add("台灣保谷光學股份有限公司", "12,764,340");
                source2.Add("東陽實業(股)公司", "12,403,520");
                source2.Add("遠東氣體工業股份公司", "5,259,930");

                string[] aryB = new string[] { "雅企科技(股)", "台灣保谷光學股份有限公司", "東陽實業(股)公司", "遠東氣體工業股份公司", "" };

                Dictionary<string, string> source3 = new Dictionary<string, string>();
                source3.Add("鐶琪塑膠股份有限公司", "112,783,880");
                source3.Add("國豐電線工廠股份有限公司", "72,187,610");
                source3.Add("金興鋼鐵股份有限公司", "29,811,520");
                source3.Add("九華營造工程股份有限公司", "29,256,860");

                string[] aryC = new string[] { "鐶琪塑膠股份有限公司", "國豐電線工廠股份有限公司", "金興鋼鐵股份有限公司", "九華營造工程股份有限公司", "" };

                Dictionary<string, string> source4 = new Dictionary<string, string>();
                source4.Add("惠亞工程股份有限公司", "9,070,930");
                source4.Add("亞智股份有限公司", "3,102,010");
                source4.Add("佳樂電子股份有限公司", "2,653,740");

                // Four groups have only three customers, so their order index stops at 3.
                string[] aryD = new string[] { "惠亞工程股份有限公司", "亞智股份有限公司", "佳樂電子股份有限公司", "" };

                Dictionary<string, string> source5 = new Dictionary<string, string>();
                source5.Add("周家合板股份有限公司", "121,717,980");
                source5.Add("楓原設計公司", "69,388,350");
                source5.Add("科隆實業股份有限公司", "4,628,250");
                source5.Add("現代農牧股份有限公司", "4,222,730");

                string[] aryE = new string[] { "周家合板股份有限公司", "楓原設計公司", "科隆實業股份有限公司", "現代農牧股份有限公司", "" };

                Dictionary<string, string> source6 = new Dictionary<string, string>();
                source6.Add("強安鋼架工程股份有限公司", "34,372,890");
                source6.Add("台灣釜屋電機股份有限公司", "26,189,000");
                source6.Add("永輝興電機工業股份公司", "6,386,220");
                source6.Add("正五傑機械股份有限公司", "6,131,800");

                string[] aryF = new string[] { "強安鋼架工程股份有限公司", "台灣釜屋電機股份有限公司", "永輝興電機工業股份公司", "正五傑機械股份有限公司", "" };

                Dictionary<string, string> source7 = new Dictionary<string, string>();
                source7.Add("豐興鋼鐵(股)公司", "72,191,190");
                source7.Add("真正精機股份有限公司", "14,426,700");
                source7.Add("金泰成粉廠股份有限公司", "9,341,900");
                source7.Add("諾貝爾生物有限公司", "3,641,490");

                string[] aryG = new string[] { "豐興鋼鐵(股)公司", "真正精機股份有限公司", "金泰成粉廠股份有限公司", "諾貝爾生物有限公司", "" };

                Dictionary<string, string> source8 = new Dictionary<string, string>();
                source8.Add("台灣勝家實業股份有限公司", "41,026,800");
                source8.Add("麥柏股份有限公司", "14,296,220");
                source8.Add("英業達股份有限公司", "4,377,600");
                source8.Add("永光壓鑄企業公司", "1,417,780");

                string[] aryH = new string[] { "台灣勝家實業股份有限公司", "麥柏股份有限公司", "英業達股份有限公司", "永光壓鑄企業公司", "" };

                Dictionary<string, string> source9 = new Dictionary<string, string>();
                source9.Add("菱生精密工業股份有限公司", "102,694,230");
                source9.Add("達亞汽車股份有限公司", "83,806,620");
                source9.Add("中衛聯合開發公司", "6,069,610");
                source9.Add("善品精機股份有限公司", "791,280");

                string[] aryI = new string[] { "菱生精密工業股份有限公司", "達亞汽車股份有限公司", "中衛聯合開發公司", "善品精機股份有限公司", "" };

                Dictionary<string, string> source10 = new Dictionary<string, string>();
                source10.Add("溪泉電器工廠股份公司", "122,134,290");
                source10.Add("喬福機械工業股份有限公司", "41,491,560");
                source10.Add("大喬機械公司", "33,274,850");
                source10.Add("百容電子股份有限公司", "9,351,360");

                string[] aryJ = new string[] { "溪泉電器工廠股份公司", "喬福機械工業股份有限公司", "大喬機械公司", "百容電子股份有限公司", "" };

                Dictionary<string, string> source11 = new Dictionary<string, string>();
                source11.Add("太平洋汽門工業股份公司", "125,904,750");
                source11.Add("國光血清疫苗製造公司", "18,449,040");
                source11.Add("集上科技股份有限公司", "16,876,420");
                source11.Add("長生營造股份有限公司", "13,819,260");

                string[] aryK = new string[] { "太平洋汽門工業股份公司", "國光血清疫苗製造公司", "集上科技股份有限公司", "長生營造股份有限公司", "" };

                Dictionary<string, string> source12 = new Dictionary<string, string>();
                source12.Add("台灣航空電子股份公司", "62,972,440");
                source12.Add("日南紡織股份有限公司", "21,192,910");
                source12.Add("台中精機廠股份有限公司", "10,182,600");
                source12.Add("昆信機械工業股份有限公司", "4,502,620");

                string[] aryL = new string[] { "台灣航空電子股份公司", "日南紡織股份有限公司", "台中精機廠股份有限公司", "昆信機械工業股份有限公司", "" };

                Dictionary<string, string> source13 = new Dictionary<string, string>();
                source13.Add("洽興金屬工業股份公司", "97,419,840");
                source13.Add("東興振業股份有限公司", "60,268,330");
                source13.Add("新寶纖維股份有限公司", "22,559,490");
                source13.Add("詮讚興業公司", "1,802,360");

                string[] aryM = new string[] { "洽興金屬工業股份公司", "東興振業股份有限公司", "新寶纖維股份有限公司", "詮讚興業公司", "" };

                Dictionary<string, string> source14 = new Dictionary<string, string>();
                source14.Add("天源義記機械股份公司", "31,895,400");
                source14.Add("欣中天然氣股份有限公司", "5,265,240");
                source14.Add("四維企業(股)公司", "2,134,460");

                string[] aryN = new string[] { "天源義記機械股份公司", "欣中天然氣股份有限公司", "四維企業(股)公司", "" };

                Dictionary<string, string> source15 = new Dictionary<string, string>();
                source15.Add("台灣製罐工業股份有限公司", "66,081,120");
                source15.Add("家鄉事業股份有限公司", "17,092,530");
                source15.Add("比力機械工業股份公司", "486,750");

                string[] aryO = new string[] { "台灣製罐工業股份有限公司", "家鄉事業股份有限公司", "比力機械工業股份公司", "" };

                Dictionary<string, string> source16 = new Dictionary<string, string>();
                source16.Add("新益機械工廠股份公司", "113,780,010");
                source16.Add("原帥電機股份有限公司", "42,760,400");
                source16.Add("中友開發建設股份有限公司", "21,627,760");

                string[] aryP = new string[] { "新益機械工廠股份公司", "原帥電機股份有限公司", "中友開發建設股份有限公司", "" };
                #endregion

                int iA = 0;
                int iErrorA = 0;
                int iB = 0;
                int iErrorB = 0;
                int iC = 0;
                int iErrorC = 0;
                int iD = 0;
                int iErrorD = 0;
                int iE = 0;
                int iErrorE = 0;
                int iF = 0;
                int iErrorF = 0;
                int iG = 0;
                int iErrorG = 0;
                int iH = 0;
                int iErrorH = 0;
                int iI = 0;
                int iErrorI = 0;
                int iJ = 0;
                int iErrorJ = 0;
                int iK = 0;
                int iErrorK = 0;
                int iL = 0;
                int iErrorL = 0;
                int iM = 0;
                int iErrorM = 0;
                int iN = 0;
                int iErrorN = 0;
                int iO = 0;
                int iErrorO = 0;
                int iP = 0;
                int iErrorP = 0;
                // Counts rows that have any customer text, recognised or not, so a document with
                // no data rows can be detected.
                int DataCount = 0;

                // 客戶寶號必須根據姓名，由上而下與題目要求一致
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Starts at row 1, so row 0 is never graded. A row needs at least five cells: the
                // third holds the customer and the fifth the total.
                for (int i = 1; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 4)
                    {
                        // Both values have spaces removed, so customer names must otherwise match
                        // the keys character for character, parentheses included.
                        string CompanyVal = TORSALIONodeHelper.getNodeText(j_NodeList[2]).Replace(" ", "");
                        string TotalVal = TORSALIONodeHelper.getNodeText(j_NodeList[4]).Replace(" ", "");
                        // Skips empty customer cells and the header cell containing "客戶".
                        if (CompanyVal.Length > 0 && CompanyVal.Contains("客戶") == false)
                        {
                            DataCount++;
                            bool IsBreak = false;
                            // The groups are tried in order and the first dictionary containing
                            // the name wins, so a row is graded against one group only.
                            if (source.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                // Totals are compared with commas removed on both sides, so
                                // "131452380" equals "131,452,380". Any other difference, such as
                                // a decimal part, fails and costs -50 at column 5.
                                if (source[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                // Order is positional: the k-th row seen for a group must equal
                                // the group's k-th array entry. Example: a four-customer group
                                // listed as second, first, third, fourth gives two mismatches and
                                // one final message. Rows beyond a group's count are still checked
                                // for their total but no longer for order.
                                if (iA < source.Count)
                                {
                                    if (CompanyVal != aryA[iA])
                                        iErrorA++;
                                    iA++;
                                }
                            }
                            else if (source2.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source2[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source2[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iB < source2.Count)
                                {
                                    if (CompanyVal != aryB[iB])
                                        iErrorB++;
                                    iB++;
                                }
                            }
                            else if (source3.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source3[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source3[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iC < source3.Count)
                                {
                                    if (CompanyVal != aryC[iC])
                                        iErrorC++;
                                    iC++;
                                }
                            }
                            else if (source4.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source4[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source4[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iD < source4.Count)
                                {
                                    if (CompanyVal != aryD[iD])
                                        iErrorD++;
                                    iD++;
                                }
                            }
                            else if (source5.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source5[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source5[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iE < source5.Count)
                                {
                                    if (CompanyVal != aryE[iE])
                                        iErrorE++;
                                    iE++;
                                }
                            }
                            else if (source6.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source6[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source6[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iF < source6.Count)
                                {
                                    if (CompanyVal != aryF[iF])
                                        iErrorF++;
                                    iF++;
                                }
                            }
                            else if (source7.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source7[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source7[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iG < source7.Count)
                                {
                                    if (CompanyVal != aryG[iG])
                                        iErrorG++;
                                    iG++;
                                }
                            }
                            else if (source8.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source8[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source8[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iH < source8.Count)
                                {
                                    if (CompanyVal != aryH[iH])
                                        iErrorH++;
                                    iH++;
                                }
                            }
                            else if (source9.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source9[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source9[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iI < source9.Count)
                                {
                                    if (CompanyVal != aryI[iI])
                                        iErrorI++;
                                    iI++;
                                }
                            }
                            else if (source10.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source10[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source10[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iJ < source10.Count)
                                {
                                    if (CompanyVal != aryJ[iJ])
                                        iErrorJ++;
                                    iJ++;
                                }
                            }
                            else if (source11.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source11[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source11[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iK < source11.Count)
                                {
                                    if (CompanyVal != aryK[iK])
                                        iErrorK++;
                                    iK++;
                                }
                            }
                            else if (source12.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source12[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source12[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iL < source12.Count)
                                {
                                    if (CompanyVal != aryL[iL])
                                        iErrorL++;
                                    iL++;
                                }
                            }
                            else if(source13.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source13[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source13[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iM < source13.Count)
                                {
                                    if (CompanyVal != aryM[iM])
                                        iErrorM++;
                                    iM++;
                                }
                            }
                            else if (source14.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source14[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source14[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iN < source14.Count)
                                {
                                    if (CompanyVal != aryN[iN])
                                        iErrorN++;
                                    iN++;
                                }
                            }
                            else if (source15.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source15[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source15[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iO < source15.Count)
                                {
                                    if (CompanyVal != aryO[iO])
                                        iErrorO++;
                                    iO++;
                                }
                            }
                            else if (source16.ContainsKey(CompanyVal))
                            {
                                IsBreak = true;
                                if (source16[CompanyVal].Replace(",", "") != TotalVal.Replace(",", ""))
                                    result.Add(new ResultInfo("客戶寶號【" + CompanyVal + "】之「總額」應為：" + source16[CompanyVal], -50, "table=1_" + (i + 1) + "_5"));

                                if (iP < source16.Count)
                                {
                                    if (CompanyVal != aryP[iP])
                                        iErrorP++;
                                    iP++;
                                }
                            }

                            // A customer found in no group costs -50, located at column 0 of its
                            // row.
                            if (IsBreak == false)
                            {
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列 客戶寶號【" + CompanyVal + "】為多的內容，找不到此客戶寶號相關資料", -50, "table=1_" + (i + 1) + "_0"));
                            }
                        }
                    }
                }

                // Raised only when no row had customer text at all.
                if (DataCount == 0)
                    result.Add(new ResultInfo("找不到任何欄位", -50, ""));

                // Adds one -50 message per group with any order error, naming the group's
                // salesperson and its full expected order. Missing customers are not reported
                // here; d5201_06 handles them.
                if (iErrorA > 0)
                    result.Add(new ResultInfo("業務一課下業務員姓名【趙子平】的客戶寶號順序錯誤應為：漢寶農畜產企業公司 >> 九和汽車股份有限公司 >> 有萬貿易股份有限公司 >> 羽田機械股份有限公司", -50, ""));

                if (iErrorB > 0)
                    result.Add(new ResultInfo("業務一課下業務員姓名【錢文山】的客戶寶號順序錯誤應為：雅企科技(股) >> 台灣保谷光學股份有限公司 >> 東陽實業(股)公司 >> 遠東氣體工業股份公司", -50, ""));

                if (iErrorC > 0)
                    result.Add(new ResultInfo("業務一課下業務員姓名【孫立德】的客戶寶號順序錯誤應為：鐶琪塑膠股份有限公司 >> 國豐電線工廠股份有限公司 >> 金興鋼鐵股份有限公司 >> 九華營造工程股份有限公司", -50, ""));
                
                if (iErrorD > 0)
                    result.Add(new ResultInfo("業務一課下業務員姓名【周品言】的客戶寶號順序錯誤應為：惠亞工程股份有限公司 >> 亞智股份有限公司 >> 佳樂電子股份有限公司", -50, ""));
                
                if (iErrorE > 0)
                    result.Add(new ResultInfo("業務二課下業務員姓名【何家安】的客戶寶號順序錯誤應為：周家合板股份有限公司 >> 楓原設計公司 >> 科隆實業股份有限公司 >> 現代農牧股份有限公司", -50, ""));

                if (iErrorF > 0)
                    result.Add(new ResultInfo("業務二課下業務員姓名【馮志遠】的客戶寶號順序錯誤應為：強安鋼架工程股份有限公司 >> 台灣釜屋電機股份有限公司 >> 永輝興電機工業股份公司 >> 正五傑機械股份有限公司", -50, ""));

                if (iErrorG > 0)
                    result.Add(new ResultInfo("業務二課下業務員姓名【楊恩齊】的客戶寶號順序錯誤應為：豐興鋼鐵(股)公司 >> 真正精機股份有限公司 >> 金泰成粉廠股份有限公司 >> 諾貝爾生物有限公司", -50, ""));

                if (iErrorH > 0)
                    result.Add(new ResultInfo("業務二課下業務員姓名【許湘芸】的客戶寶號順序錯誤應為：台灣勝家實業股份有限公司 >> 麥柏股份有限公司 >> 英業達股份有限公司 >> 永光壓鑄企業公司", -50, ""));

                if (iErrorI > 0)
                    result.Add(new ResultInfo("業務三課下業務員姓名【呂承翰】的客戶寶號順序錯誤應為：菱生精密工業股份有限公司 >> 達亞汽車股份有限公司 >> 中衛聯合開發公司 >> 善品精機股份有限公司", -50, ""));

                if (iErrorJ > 0)
                    result.Add(new ResultInfo("業務三課下業務員姓名【蔡宗霖】的客戶寶號順序錯誤應為：溪泉電器工廠股份公司 >> 喬福機械工業股份有限公司 >> 大喬機械公司 >> 百容電子股份有限公司", -50, ""));

                if (iErrorK > 0)
                    result.Add(new ResultInfo("業務三課下業務員姓名【潘柏勳】的客戶寶號順序錯誤應為：太平洋汽門工業股份公司 >> 國光血清疫苗製造公司 >> 集上科技股份有限公司 >> 長生營造股份有限公司", -50, ""));

                if (iErrorL > 0)
                    result.Add(new ResultInfo("業務三課下業務員姓名【杜沛珊】的客戶寶號順序錯誤應為：台灣航空電子股份公司 >> 日南紡織股份有限公司 >> 台中精機廠股份有限公司 >> 昆信機械工業股份有限公司", -50, ""));

                if (iErrorM > 0)
                    result.Add(new ResultInfo("業務四課下業務員姓名【韓振豪】的客戶寶號順序錯誤應為：洽興金屬工業股份公司 >> 東興振業股份有限公司 >> 新寶纖維股份有限公司 >> 詮讚興業公司", -50, ""));

                if (iErrorN > 0)
                    result.Add(new ResultInfo("業務四課下業務員姓名【葉冠廷】的客戶寶號順序錯誤應為：天源義記機械股份公司 >> 欣中天然氣股份有限公司 >> 四維企業(股)公司", -50, ""));

                if (iErrorO > 0)
                    result.Add(new ResultInfo("業務四課下業務員姓名【曾士傑】的客戶寶號順序錯誤應為：台灣製罐工業股份有限公司 >> 家鄉事業股份有限公司 >> 比力機械工業股份公司", -50, ""));

                if (iErrorP > 0)
                    result.Add(new ResultInfo("業務四課下業務員姓名【沈昱辰】的客戶寶號順序錯誤應為：新益機械工廠股份公司 >> 原帥電機股份有限公司 >> 中友開發建設股份有限公司", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return result;
        }
        /// <summary>
        /// 9系與1系客戶寶號名稱要都存在，且在9系出現至一次
        /// </summary>
        private static List<ResultInfo> d5201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                #region 答案
                // Flat list of every expected customer name. Names are removed as rows are found,
                // so whatever remains afterwards is the set never seen.
                List<string> source = new List<string>()
                {
                   "九和汽車股份有限公司",
                    "九華營造工程股份有限公司",
                    "大喬機械公司",
                    "中友開發建設股份有限公司",
                    "中衛聯合開發公司",
                    "天源義記機械股份公司",
                    "太平洋汽門工業股份公司",
                    "日南紡織股份有限公司",
                    "比力機械工業股份公司",
                    "台中精機廠股份有限公司",
                    "台灣保谷光學股份有限公司",
                    "台灣航空電子股份公司",
                    "台灣釜屋電機股份有限公司",
                    "台灣勝家實業股份有限公司",
                    "台灣製罐工業股份有限公司",
                    "四維企業(股)公司",
                    "正五傑機械股份有限公司",
                    "永光壓鑄企業公司",
                    "永輝興電機工業股份公司",
                    "有萬貿易股份有限公司",
                    "百容電子股份有限公司",
                    "羽田機械股份有限公司",
                    "亞智股份有限公司",
                    "佳樂電子股份有限公司",
                    "周家合板股份有限公司",
                    "昆信機械工業股份有限公司",
                    "東陽實業(股)公司",
                    "東興振業股份有限公司",
                    "欣中天然氣股份有限公司",
                    "金泰成粉廠股份有限公司",
                    "金興鋼鐵股份有限公司",
                    "長生營造股份有限公司",
                    "洽興金屬工業股份公司",
                    "科隆實業股份有限公司",
                    "英業達股份有限公司" ,
                    "原帥電機股份有限公司",
                    "家鄉事業股份有限公司",
                    "真正精機股份有限公司",
                    "國光血清疫苗製造公司",
                    "國豐電線工廠股份有限公司",
                    "強安鋼架工程股份有限公司",
                    "現代農牧股份有限公司" ,
                    "麥柏股份有限公司" ,
                    "善品精機股份有限公司",
                    "喬福機械工業股份有限公司",
                    "惠亞工程股份有限公司",
                    "菱生精密工業股份有限公司",
                    "雅企科技(股)",
                    "集上科技股份有限公司",
                    "新益機械工廠股份公司",
                    "新寶纖維股份有限公司",
                    "楓原設計公司",
                    "溪泉電器工廠股份公司",
                    "詮讚興業公司",
                    "達亞汽車股份有限公司",
                    "漢寶農畜產企業公司",
                    "遠東氣體工業股份公司",
                    "諾貝爾生物有限公司",
                    "豐興鋼鐵(股)公司",
                    "鐶琪塑膠股份有限公司"
                };
                #endregion

                // Uses the same row filter as d5201_05: from row 1, at least five cells, and a
                // third cell that is non-empty and not the "客戶" header.
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 1; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 4)
                    {
                        string CompanyVal = TORSALIONodeHelper.getNodeText(j_NodeList[2]).Replace(" ", "");
                        if (CompanyVal.Length > 0 && CompanyVal.Contains("客戶") == false)
                        {
                            // Removing a found name means a second row with the same customer is
                            // reported as extra, so each customer may appear once. A name absent
                            // from the list gets the same extra-content message.
                            if (source.Find(x => x == CompanyVal) != null)
                                source.Remove(CompanyVal);
                            else
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列 客戶寶號【" + CompanyVal + "】為多的內容，找不到此客戶寶號相關資料", -50, "table=1_" + (i + 1) + "_0"));
                        }
                    }
                }

                // Joins every leftover name with "、" into a single -50 message, so any number of
                // missing customers costs one deduction.
                string StrNoData = "";
                for (int i = 0; i < source.Count; i++)
                    StrNoData += (StrNoData == "") ? source[i] : "、" + source[i];
                if (StrNoData != "")
                    result.Add(new ResultInfo("找不到：" + StrNoData + "... 等客戶寶號相關資料", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return result;
        }
        /// <summary>
        /// 總額相關欄位
        /// </summary>
        private static List<ResultInfo> d5201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                #region 答案
                // Expected subtotal per salesperson, keyed by name. Entries are removed as their
                // subtotal rows are graded, and any left at the end are reported missing.
                Dictionary<string, string> source = new Dictionary<string, string>();
                source.Add("韓振豪", "182,050,020");
                source.Add("趙子平", "209,530,710");
                source.Add("何家安", "199,957,310");
                source.Add("呂承翰", "193,361,740");
                source.Add("錢文山", "47,726,130");
                source.Add("馮志遠", "73,079,910");
                source.Add("葉冠廷", "39,295,100");
                source.Add("蔡宗霖", "206,252,060");
                source.Add("孫立德", "244,039,870");
                source.Add("曾士傑", "83,660,400");
                source.Add("潘柏勳", "175,049,470");
                source.Add("楊恩齊", "99,601,280");
                source.Add("沈昱辰", "178,168,170");
                source.Add("許湘芸", "61,118,400");
                source.Add("周品言", "14,826,680");
                source.Add("杜沛珊", "98,850,570");
                #endregion

                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Starts as the first salesperson of the first department, so a subtotal row found
                // before any name row is graded against that person.
                string CurrentCompanyName = "趙子平";
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 4)
                    {
                        // The second cell is not space-stripped, unlike the other three, so a name
                        // typed with spaces is not recognised and does not switch the current
                        // salesperson.
                        string NowTitle = TORSALIONodeHelper.getNodeText(j_NodeList[1]);
                        string TotalVal = TORSALIONodeHelper.getNodeText(j_NodeList[4]).Replace(" ", "");
                        string NormalVal = TORSALIONodeHelper.getNodeText(j_NodeList[3]).Replace(" ", "");
                        string CompanyVal = TORSALIONodeHelper.getNodeText(j_NodeList[0]).Replace(" ", "");

                        // Any row whose second cell is a known name makes that salesperson current
                        // for the rows below it.
                        if (NowTitle.Length > 0 && source.ContainsKey(NowTitle))
                        {
                            CurrentCompanyName = NowTitle;
                        }

                        // A subtotal row has a total other than the "總額" header, an empty contact
                        // cell and an empty first cell, which excludes labelled department and
                        // grand-total rows. It must also belong to a salesperson still in the
                        // dictionary. The border test that follows requires the total cell to have
                        // no left or right border, either absent or "nil". It also requires a
                        // single top border of size 12, which OOXML measures in eighths of a
                        // point, giving 1.5 pt.
                        if (TotalVal != "" && TotalVal != "總額"
                            && NormalVal == "" && CompanyVal == "" && source.ContainsKey(CurrentCompanyName))
                        {
                            // array 比較...
                            if (TotalVal.Replace(",", "") != source[CurrentCompanyName].Replace(",", ""))
                            {
                                // Example: the current salesperson expects "209,530,710" and the
                                // cell reads "209,530,71"; "20953071" differs from "209530710", so
                                // -50 is added at column 5 of that row.
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列第 5 欄【" + CurrentCompanyName + "】的總額小計應為： " + source[CurrentCompanyName], -50, "table=1_" + (i + 1) + "_5"));
                            }

                            // 檢查框線設定
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[4], "w:right", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(j_NodeList[4], "w:right") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[4], "w:left", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(j_NodeList[4], "w:left") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[4], "w:top", "w:val", "single") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[4], "w:top", "w:sz", "12") == null
                                )
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列第 5 欄框線樣式設定錯誤", -50, "table=1_" + (i + 1) + "_5"));

                            // Removing the name means only the first subtotal row after each
                            // salesperson is graded, and the loop below lists the ones never
                            // found.
                            if (source.ContainsKey(CurrentCompanyName))
                                source.Remove(CurrentCompanyName);
                        }
                    }
                }

                // Each salesperson without a graded subtotal row costs a separate -50.
                foreach (var item in source)
                {
                    result.Add(new ResultInfo("找不到【" + item.Key + "】的總額小計【" + item.Value + "】", -50, ""));
                }
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return result;
        }
        /// <summary>
        /// 檢查部門總“額”相關欄位
        /// </summary>
        private static List<ResultInfo> d5201_08(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 檢查
                // Expected total per department. These are graded like d5201_07's subtotals, one
                // row per department.
                Dictionary<string, string> source = new Dictionary<string, string>();
                source.Add("業務一課", "516,123,390");
                source.Add("業務二課", "433,756,900");
                source.Add("業務三課", "673,513,840");
                source.Add("業務四課", "483,173,690");
                #endregion

                // Starts at the first department, so a 部門加總 row before any department name is
                // graded against it.
                string CurrentCompanyName = "業務一課";
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 4)
                    {
                        string NowTitle = TORSALIONodeHelper.getNodeText(j_NodeList[1]);
                        string TotalVal = TORSALIONodeHelper.getNodeText(j_NodeList[4]).Replace(" ", "");
                        string NormalVal = TORSALIONodeHelper.getNodeText(j_NodeList[3]).Replace(" ", "");
                        string CompanyVal = TORSALIONodeHelper.getNodeText(j_NodeList[0]).Replace(" ", "");

                        // The department is taken from the first cell with spaces removed; any row
                        // whose first cell is a known department switches the current one.
                        if (CompanyVal.Length > 0 && source.ContainsKey(CompanyVal))
                        {
                            CurrentCompanyName = CompanyVal;
                        }

                        // A department-total row is recognised by the exact first-cell text
                        // "部門加總", a total other than the header and an empty contact cell. It
                        // belongs to the last department named above it.
                        if (TotalVal != "" && TotalVal != "總額"
                            && NormalVal == "" && CompanyVal == "部門加總" && source.ContainsKey(CurrentCompanyName))
                        {
                            // array 比較...
                            if (TotalVal.Replace(",", "") != source[CurrentCompanyName].Replace(",", ""))
                            {
                                // Example: if 業務二課's row shows "433,756,90", the comma-free
                                // strings differ and -50 is placed at column 5.
                                result.Add(new ResultInfo("第 " + (i + 1) + " 列第 5 欄【" + CurrentCompanyName + "】的部門加總應為： " + source[CurrentCompanyName], -50, "table=1_" + (i + 1) + "_5"));
                            }

                            // Only the first 部門加總 row per department is graded; a later one under
                            // the same department is skipped because the key is gone.
                            if (source.ContainsKey(CurrentCompanyName))
                                source.Remove(CurrentCompanyName);
                        }
                    }
                }

                // Every department without a graded total row costs its own -50.
                foreach (var item in source)
                    result.Add(new ResultInfo("找不到【" + item.Key + "】的部門加總【" + item.Value + "】", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return result;
        }
        /// <summary>
        /// 檢查銷售總額相關欄位
        /// </summary>
        private static List<ResultInfo> d5201_09(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                #region 檢查
                // The single expected grand total, held in an array so i_check can index it.
                string[] source = new string[] { "2,106,567,820" };
                #endregion

                // Counts every 銷售總額 row found, graded or not.
                int i_check = 0;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 4)
                    {
                        string TotalVal = TORSALIONodeHelper.getNodeText(j_NodeList[4]).Replace(" ", "");
                        string NormalVal = TORSALIONodeHelper.getNodeText(j_NodeList[3]).Replace(" ", "");
                        string CompanyVal = TORSALIONodeHelper.getNodeText(j_NodeList[0]).Replace(" ", "");

                        // The grand-total row is recognised by first-cell text "銷售總額", a total
                        // other than the header and an empty contact cell.
                        if (TotalVal != "" && TotalVal != "總額"
                            && NormalVal == "" && CompanyVal == "銷售總額")
                        {
                            // array 比較...
                            if (i_check < source.Length)
                            {
                                // Only the first matching row is compared, because later rows push
                                // i_check past the array. Example: "2,106,567,820" becomes
                                // "2106567820" on both sides, so there is no deduction.
                                if (TotalVal.Replace(",", "") != source[i_check].Replace(",", ""))
                                {
                                    result.Add(new ResultInfo("第" + (i + 1) + "列第5欄內容應為： " + source[i_check], -50, "table=1_" + (i + 1) + "_5"));
                                }
                            }

                            i_check++;
                        }
                    }
                }

                // No 銷售總額 row at all gives one -50.
                if (i_check < 1)
                    result.Add(new ResultInfo("找不到【銷售總額】欄位", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return result;
        }
        /// <summary>
        /// 民國90年業務部門銷售狀況與統計需開啟標題軟體檢查（缺少16個字）
        /// </summary>
        private static List<ResultInfo> d5201_10(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // Takes the first w:tbl found under StartNode; without one the rule adds a single -320
            // entry and returns.
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (node == null)
            {
                ResultInfo info = new ResultInfo("找不到表格第一列，遺失16個字", -320, "");
                result.Add(info);
                return result;
            }
            // checkTableCell is passed 1, 2, -20 and a "text=" spec holding the expected title,
            // and mergeResultList appends whatever entries it returns to result.
            TORSALIONodeHelper.mergeResultList(result,
              TORSALIONodeHelper.checkTableCell(node, 1, 2, -20, "text=民國90年業務部門銷售狀況與統計"));
            return result;
        }
        /// <summary>
        /// 部門名稱檢查
        /// </summary>
        private static List<ResultInfo> d5201_11(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            // Requires a non-empty StartNode and a table; otherwise one -320 entry is added.
            if (StartNode != null && StartNode.subnodes.Count > 0 && node != null)
            {
                // Rows are searched under StartNode, while the cell checks below go through node,
                // the first table.
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool IsFull = false;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    // Only the first three rows are candidates for the header row.
                    if (i >= 3)
                    {
                        break;
                    }
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    string RowTextVal = TORSALIONodeHelper.getNodeText(NodeList[i]).Replace(" ", "");
                    // A row counts as the header when it has text, more than four cells and no
                    // "9", "民國" or "0", which keeps the title row out. A row containing "姓名" also
                    // qualifies, and the third row always does. Example: a title "民國90…" in row 1
                    // and a blank row 2 leave row 3 as the header, whatever it holds.
                    if ((RowTextVal.Length > 0 && j_NodeList.Count > 4 && !RowTextVal.Contains("9") && !RowTextVal.Contains("民國") && !RowTextVal.Contains("0")) || i == 2 || RowTextVal.Contains("姓名"))
                    {
                        IsFull = true;
                        // Calls checkTableCell for row i + 1 and columns 1 to 5 in turn, each with
                        // -20 and the expected header text.
                        TORSALIONodeHelper.mergeResultList(result,
                        TORSALIONodeHelper.checkTableCell(node, i + 1, 1, -20, "text=部門名稱"));
                        TORSALIONodeHelper.mergeResultList(result,
                                TORSALIONodeHelper.checkTableCell(node, i + 1, 2, -20, "text=業務姓名"));
                        TORSALIONodeHelper.mergeResultList(result,
                                TORSALIONodeHelper.checkTableCell(node, i + 1, 3, -20, "text=客戶寶號"));
                        TORSALIONodeHelper.mergeResultList(result,
                                TORSALIONodeHelper.checkTableCell(node, i + 1, 4, -20, "text=聯絡人"));
                        TORSALIONodeHelper.mergeResultList(result,
                                TORSALIONodeHelper.checkTableCell(node, i + 1, 5, -20, "text=總額"));
                        // Only one row is ever graded as the header.
                        break;
                    }
                }
                // IsFull stays false only when fewer than three rows exist and none of them
                // qualified.
                if (!IsFull)
                    result.Add(new ResultInfo("找不到文件或表格進行評分（缺少16個字）", -320, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件或表格進行評分（缺少16個字）", -320, ""));

            return result;
        }
        /// <summary>
        /// 標題文字&框線檢查
        /// </summary>
        private static List<ResultInfo> d5201_12(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // Uses the first table. If there is none, three -10 entries without a location replace
            // the three checks below.
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (node == null)
            {
                result.Add(new ResultInfo("找不到表格第一列，標題應設定為16 點", -10, ""));
                result.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                result.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
            }
            else
            {
                // The title is located as a paragraph in the table by its text. If it is not
                // found, all three checks are charged at 1_1_0.
                var node_P = TORSALIONodeHelper.SearchParagraph(node, "民國90年業務部門銷售狀況與統計");
                if (node_P == null)
                {
                    result.Add(new ResultInfo("找不到【民國90年業務部門銷售狀況與統計】，標題應設定為16 點", -10, "table=1_1_0"));
                    result.Add(new ResultInfo("找不到【民國90年業務部門銷售狀況與統計】，應置中對齊", -10, "table=1_1_0"));
                    result.Add(new ResultInfo("找不到【民國90年業務部門銷售狀況與統計】，應加外框", -10, "table=1_1_0"));
                }
                else
                {
                    // OOXML w:sz counts half-points, so "32" is 16 pt; the check passes when a
                    // w:sz with that w:val is found in the paragraph.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(node_P, "w:sz", "w:val", "32") == null)
                        result.Add(new ResultInfo("標題應設定為16 點", -10, "table=1_1_0"));
                    // Centring is read from a w:jc whose w:val is "center".
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(node_P, "w:jc", "w:val", "center") == null)
                        result.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    // A w:bdr with w:val "single" stands for the paragraph border.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(node_P, "w:bdr", "w:val", "single") == null)
                        result.Add(new ResultInfo("標題應加外框", -10, "table=1_1_0"));
                }
            }

            return result;
        }
        /// <summary>
        /// 表格第3列表格框線變寬，且為12點字--表格框線
        /// </summary>
        private static List<ResultInfo> d5201_13(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (node != null)
            {
                // Works only on the first table's rows; fewer than three rows gives one -10 and
                // nothing else.
                var node_row = TORSALIONodeHelper.SearchNodesByName(node, "w:tr");
                int iErrorCnt = 0;
                if (node_row.Count < 3)
                    result.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    int ALLCnt = node_row.Count;

                    // Only the third row (index 2) is inspected, cell by cell.
                    var node_cell = TORSALIONodeHelper.SearchNodesByName(node_row[2], "w:tc");
                    for (int j = 0; j < node_cell.Count; j++)
                    {
                        // Font test: a cell is charged when it has some w:sz but none with w:val
                        // "24" (12 pt in half-points). A cell with no w:sz at all passes.
                        if (TORSALIONodeHelper.SearchNodeByName(node_cell[j], "w:sz") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:sz", "w:val", "24") == null)
                        {
                            result.Add(new ResultInfo("第3列第" + (j + 1) + "欄 應為12點字型", -10, "table=1_3_" + (j + 1)));
                        }

                        // && binds before ||. The left and right borders must be absent or "nil",
                        // and the top and bottom must both be single with size 18, which is 2.25
                        // pt in eighths of a point. Any failing side costs one -10 for the cell.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:right", "w:val", "nil") == null
                            && TORSALIONodeHelper.SearchNodeByName(node_cell[j], "w:right") != null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:bottom", "w:val", "single") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:bottom", "w:sz", "18") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:left", "w:val", "nil") == null
                            && TORSALIONodeHelper.SearchNodeByName(node_cell[j], "w:left") != null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:top", "w:val", "single") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:top", "w:sz", "18") == null
                            )
                        {
                            iErrorCnt++;
                            result.Add(new ResultInfo("第3列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_3_" + (j + 1)));
                        }
                    }
                }
            }
            else
                result.Add(new ResultInfo("找不到表格", -10, ""));

            return result;
        }
        /// <summary>
        /// 表格12點字體
        /// </summary>
        private static List<ResultInfo> d5201_14(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (node != null)
            {
                var node_row = TORSALIONodeHelper.SearchNodesByName(node, "w:tr");
                int iErrorCnt = 0;
                if (node_row.Count < 3)
                    result.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // Grades rows from index 2 onward.
                    for (int i = 2; i < node_row.Count; i++)
                    {
                        // Reads w:szCs, the complex-script size, not w:sz. Values are half-points,
                        // so only "24" (12 pt) and "20" (10 pt) pass, and a w:szCs without a w:val
                        // is ignored.
                        var node_sz = TORSALIONodeHelper.SearchNodesByName(node_row[i], "w:szCs");
                        for (int j = 0; j < node_sz.Count; j++)
                            if (node_sz[j].attributes.Find(node_sz[j].ByAttrName("w:val")) != null
                                && node_sz[j].attributes.Find(node_sz[j].ByAttrName("w:val")).value != "24"
                                && node_sz[j].attributes.Find(node_sz[j].ByAttrName("w:val")).value != "20")
                                iErrorCnt++;
                    }

                    // Errors are summed over the table into one entry. A single error costs -10;
                    // otherwise the count is halved by integer division before scoring. Example: 5
                    // errors give 5 / 2 = 2, so the message reports 2 and the score is -20; 3
                    // errors give 1 and -10.
                    if (iErrorCnt == 1)
                        result.Add(new ResultInfo("找到" + iErrorCnt + "筆內容不符12點字型", -10 * iErrorCnt, ""));
                    else if (iErrorCnt > 0)
                        result.Add(new ResultInfo("找到" + (iErrorCnt / 2).ToString("0") + "筆內容不符12點字型", -10 * System.Convert.ToInt16((iErrorCnt / 2).ToString("0")), ""));
                }
            }
            else
                result.Add(new ResultInfo("找不到表格", -10, ""));

            return result;
        }
        /// <summary>
        /// 檢查表格兩列需合併
        /// </summary>
        private static List<ResultInfo> d5201_15(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                string StrTitleMerge = "";
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Needs at least four rows; otherwise one -10 "no data" entry.
                if (NodeList.Count > 3)
                {
                    // Joins the w:t text of every cell in the second row with spaces removed, so a
                    // row holding only spaces still counts as blank.
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[1], "w:tc");
                    for (int k = 0; k < j_NodeList.Count; k++)
                    {
                        var textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[k], "w:t");
                        string strVal = "";
                        for (int i = 0; i < textNodes.Count; i++)
                        {
                            strVal += textNodes[i].value;
                        }
                        StrTitleMerge += strVal.Replace(" ", "");
                    }

                    // Any remaining text costs one -10 at 1_2_0.
                    if (StrTitleMerge.Length > 0)
                        result.Add(new ResultInfo("第二列應為空白列", -10, "table=1_2_0"));
                }
                else
                    result.Add(new ResultInfo("找不到資料內容", -10, ""));
            }
            else
                result.Add(new ResultInfo("找不到表格", -10, ""));

            return result;
        }
        /// <summary>
        /// 檢查表格右方邊界
        /// </summary>
        private static List<ResultInfo> d5201_16(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (node != null)
            {
                var node_row = TORSALIONodeHelper.SearchNodesByName(node, "w:tr");
                int iErrorCnt = 0;
                if (node_row.Count < 3)
                    result.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // Walks every cell of every row in the first table, title and header rows
                    // included.
                    for (int i = 0; i < node_row.Count; i++)
                    {
                        var node_cell = TORSALIONodeHelper.SearchNodesByName(node_row[i], "w:tc");
                        for (int j = 0; j < node_cell.Count; j++)
                        {
                            // A cell fails when it has a left or right border whose value is not
                            // "nil"; a cell with no such element passes. Each failing cell costs
                            // its own -10.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:right", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(node_cell[j], "w:right") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[j], "w:left", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(node_cell[j], "w:left") != null)
                            {
                                iErrorCnt++;
                                result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                            }
                        }
                    }
                }
            }
            else
                result.Add(new ResultInfo("找不到表格", -10, ""));

            return result;
        }
        /// <summary>
        /// 數字每3位後加一逗號顯示---格式與字型
        /// </summary>
        private static List<ResultInfo> d5201_17(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (node != null)
            {
                var node_row = TORSALIONodeHelper.SearchNodesByName(node, "w:tr");
                int iErrorCnt = 0;
                if (node_row.Count < 3)
                    result.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    for (int i = 0; i < node_row.Count; i++)
                    {
                        var node_cell = TORSALIONodeHelper.SearchNodesByName(node_row[i], "w:tc");
                        // Only rows with at least five cells are checked; the fifth cell holds the
                        // total.
                        if (node_cell.Count > 4)
                        {
                            string TotalVal = "";

                            // The cell text is joined from its w:t values directly, then spaces
                            // are removed.
                            var textNodes = TORSALIONodeHelper.SearchNodesByName(node_cell[4], "w:t");
                            string positionInfo = "";
                            for (int ii = 0; ii < textNodes.Count; ii++)
                            {
                                positionInfo += textNodes[ii].value;
                            }
                            TotalVal = positionInfo.Replace(" ", "");

                            // Texts of four characters or fewer are skipped, which leaves out "總額"
                            // and short values. For example, "1,234" (five characters) is checked
                            // but "999" is not.
                            if (TotalVal.Length > 4)
                            {
                                // Each checked total needs a w:jc "right" in its cell, or -10 is
                                // added.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(node_cell[4], "w:jc", "w:val", "right") == null)
                                    result.Add(new ResultInfo("第" + (i + 1) + "列第5欄內容應靠右對齊", -10, "table=1_" + (i + 1) + "_5"));

                                string replaceVal = TotalVal.Replace(",", "");
                                System.Text.RegularExpressions.MatchCollection matches;
                                // Counts commas with a regex, while the length used below is taken
                                // from the comma-free text.
                                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(",");
                                matches = regex.Matches(TotalVal); //第一步：判断字符串中有几个","
                                int iValCnt = matches.Count;
                                // Required comma count by length without commas: 4–6 characters
                                // need 1, 7–9 need 2 and 10–12 need 3. Example: "2106567820" has
                                // 10 characters and 0 commas, so -10; "2,106,567,820" passes.
                                // Lengths of 13 or more are not comma-checked.
                                if (replaceVal.Length > 3 && replaceVal.Length < 7)
                                {
                                    if (iValCnt != 1)
                                        result.Add(new ResultInfo("第" + (i + 1) + "列第5欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_5")); // Ex.111,837
                                }
                                else if (replaceVal.Length > 6 && replaceVal.Length < 10)
                                {
                                    if (iValCnt != 2)
                                        result.Add(new ResultInfo("第" + (i + 1) + "列第5欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_5")); // Ex.192,191,620
                                }
                                else if (replaceVal.Length > 9 && replaceVal.Length < 13)
                                {
                                    if (iValCnt != 3)
                                        result.Add(new ResultInfo("第" + (i + 1) + "列第5欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_5")); // Ex.16,192,191,620
                                }
                            }
                        }
                    }
                }
            }
            else
                result.Add(new ResultInfo("找不到表格", -10, ""));

            return result;
        }
        /// <summary>
        /// 業務員前後皆需空白列
        /// </summary>
        private static List<ResultInfo> d5201_18(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // 檢查空白列
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // True when the previous row of five or more cells was blank in columns 2 to 5. It
                // starts false, so a salesperson in the first such row is always charged.
                bool IsEmpty = false;

                int iValCnt = 0;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    // Rows with fewer than five cells are neither checked nor allowed to change
                    // IsEmpty.
                    if (j_NodeList.Count > 4)
                    {
                        iValCnt++;
                        // Each of the four texts below is built by joining the cell's w:t values
                        // and removing spaces.
                        string PassTitle = "";
                        // 總額
                        var textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[4], "w:t");
                        string positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        PassTitle = positionInfo.Replace(" ", "");
                        // 聯絡人
                        string LinkManVal = "";
                        textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[3], "w:t");
                        positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        LinkManVal = positionInfo.Replace(" ", "");
                        // 客戶
                        string CompanyVal = "";
                        textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[2], "w:t");
                        positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        CompanyVal = positionInfo.Replace(" ", "");
                        // 業務姓名
                        string DepartVal = "";
                        textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[1], "w:t");
                        positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        DepartVal = positionInfo.Replace(" ", "");

                        // A salesperson row is one whose second-cell text has at least three
                        // characters and no "業務", which excludes the "業務姓名" header. Each such row
                        // not preceded by a blank row costs -10.
                        if (DepartVal.Length >= 3 && DepartVal.Contains("業務") == false)
                        {
                            if (IsEmpty == false)
                            {
                                result.Add(new ResultInfo("第" + (i + 1) + "列前應以一空白列相隔", -10, "table=1_" + (i + 1) + "_0"));
                            }
                        }

                        // Blankness is judged on columns 2 to 5 only, so a department row with
                        // text only in its first cell counts as the separating blank. Example: a
                        // department row sets IsEmpty true, so the salesperson row under it
                        // passes.
                        if (DepartVal.Length == 0 && LinkManVal.Length == 0 && CompanyVal.Length == 0 && PassTitle.Length == 0)
                            IsEmpty = true;
                        else
                            IsEmpty = false;
                    }
                }
                // Fewer than ten rows of five or more cells counts as missing salesperson data;
                // this -10 comes on top of any others.
                if (iValCnt < 10)
                    result.Add(new ResultInfo("找不到業務姓名資料無法進行評分", -10, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -10, ""));

            return result;
        }
        /// <summary>
        /// 檢查部門後方需空白
        /// </summary>
        private static List<ResultInfo> d5201_19(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                int iValCnt = 0;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    // A row needs more than two cells, and its first cell's w:t text with spaces
                    // removed must equal "部門加總" exactly.
                    if (j_NodeList.Count > 2)
                    {
                        string TagName = "";
                        var textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[0], "w:t");
                        string positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        TagName = positionInfo.Replace(" ", "");
                        if (TagName == "部門加總")
                        {
                            iValCnt++;
                            // Every cell of a department-total row needs its left and right
                            // borders absent or "nil", and single top and bottom borders of size
                            // 12 (1.5 pt in eighths of a point). Each failing cell costs -10.
                            for (int j = 0; j < j_NodeList.Count; j++)
                            {
                                //框線
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:right", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(j_NodeList[j], "w:right") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:bottom", "w:val", "single") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:bottom", "w:sz", "12") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:left", "w:val", "nil") == null
                                && TORSALIONodeHelper.SearchNodeByName(j_NodeList[j], "w:left") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:top", "w:val", "single") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[j], "w:top", "w:sz", "12") == null
                                )
                                {
                                    result.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                        }
                    }
                }
                // With fewer than four department-total rows, one entry deducts -10 per missing
                // row. Example: two found gives "缺少2個" and -20. More than four adds nothing.
                if (iValCnt < 4)
                    result.Add(new ResultInfo("缺少" + (4 - iValCnt) + "個 部門加總", -10 * (4 - iValCnt), ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -10, ""));

            return result;
        }
        /// <summary>
        /// 檢查銷售總額
        /// </summary>
        private static List<ResultInfo> d5201_20(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // 檢查空白列
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                int iValCnt = 0;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    var j_NodeList = TORSALIONodeHelper.SearchNodesByName(NodeList[i], "w:tc");
                    if (j_NodeList.Count > 2)
                    {
                        string TagName = "";
                        var textNodes = TORSALIONodeHelper.SearchNodesByName(j_NodeList[0], "w:t");
                        string positionInfo = "";
                        for (int ii = 0; ii < textNodes.Count; ii++)
                        {
                            positionInfo += textNodes[ii].value;
                        }
                        TagName = positionInfo.Replace(" ", "");
                        if (TagName == "銷售總額")
                        {
                            // Alignment passes when the first cell has no w:jc, or has one with
                            // value "left" or "both". Any other w:jc, such as "center", costs -10.
                            iValCnt++;
                            //靠左
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[0], "w:jc", "w:val", "left") == null
                                && TORSALIONodeHelper.SearchNodeByAttrVal(j_NodeList[0], "w:jc", "w:val", "both") == null
                                && TORSALIONodeHelper.SearchNodeByName(j_NodeList[0], "w:jc") != null)
                            {
                                result.Add(new ResultInfo("第" + (i + 1) + "列第1欄內容應靠左對齊", -10, "table=1_" + (i + 1) + "_1"));
                            }

                            // For a 銷售總額 row at index 4 or beyond, the three rows directly above
                            // must hold no w:t text. Example: a row at index 10 checks indexes 7
                            // to 9, reported as rows 8 to 10. A row at index 3 or less gets no
                            // blank-row check.
                            if (i - 3 > 0)
                            {
                                for (int j = i - 3; j < i; j++)
                                {
                                    string PassTitle = "";
                                    // Text is taken from the whole row rather than one cell, so a
                                    // character in any cell makes the row non-blank.
                                    textNodes = TORSALIONodeHelper.SearchNodesByName(NodeList[j], "w:t");
                                    positionInfo = "";
                                    for (int ii = 0; ii < textNodes.Count; ii++)
                                    {
                                        positionInfo += textNodes[ii].value;
                                    }
                                    PassTitle = positionInfo.Replace(" ", "");

                                    if (PassTitle != "")
                                        result.Add(new ResultInfo("第" + (j + 1) + "列 應為空白列", -10, "table=1_" + (j + 1) + "_0"));
                                }
                            }
                        }
                    }
                }
                // One -10 when no 銷售總額 row exists; when several exist, each is checked.
                if (iValCnt < 1)
                    result.Add(new ResultInfo("找不到總銷售總額", -10, ""));
            }
            else
                result.Add(new ResultInfo("找不到文件進行評分", -10, ""));

            return result;
        }

        #endregion
    }
}
