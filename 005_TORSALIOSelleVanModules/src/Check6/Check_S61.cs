/*
 * Grades a worksheet that lists each salesperson's transaction amounts by comparing it with a
 * fixed answer key, and returns a list of ResultInfo findings in which each entry describes one
 * problem, so an empty list means none was found. Check is the only public method: it lower-cases
 * the step ID and hands the same worksheet node to one of eleven private checks. Each check builds
 * its own list from scratch and shares no state with the others, so they can run in any order. The
 * checks find row and cell nodes through TORSALIONodeHelper, read cell text by reference such as
 * B7, and compare it with fixed headers, names, customers, amounts, layout, alignment and number
 * formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    /// <summary>
    /// (6.1)業務員交易程度統計表(年)
    /// </summary>
    public class Check_S61
    {
        /// <summary>
        /// 檢視群組的詳細明細
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // The list starts empty, so an ID that matches no case below returns the same empty
            // list as a check that found nothing, not null.
            List<ResultInfo> CheckResult = new List<ResultInfo>();

            // ToLower makes the match case-insensitive, so "S6101_05" and "s6101_05" reach the
            // same check. A null ID throws here, before any check runs.
            switch (StepDetailQuestionID.ToLower())
            {
                // Each case replaces the empty list with the list built by the chosen check.
                // Results are never merged across checks, so one call only ever reports one step.
                case "s6101_01":
                    CheckResult = s6101_01(StartNode); break;
                case "s6101_02":
                    CheckResult = s6101_02(StartNode); break;
                case "s6101_03":
                    CheckResult = s6101_03(StartNode); break;
                case "s6101_04":
                    CheckResult = s6101_04(StartNode); break;
                case "s6101_05":
                    CheckResult = s6101_05(StartNode); break;
                case "s6101_06":
                    CheckResult = s6101_06(StartNode); break;
                case "s6101_07":
                    CheckResult = s6101_07(StartNode); break;
                case "s6101_08":
                    CheckResult = s6101_08(StartNode); break;
                case "s6101_09":
                    CheckResult = s6101_09(StartNode); break;
                case "s6101_10":
                    CheckResult = s6101_10(StartNode); break;
                case "s6101_11":
                    CheckResult = s6101_11(StartNode); break;
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-1
        /// </summary>
        private static List<ResultInfo> s6101_01(TORSALIONode StartNode)
        {
            //開始設定檢查「6-1-OK」

            List<ResultInfo> CheckResult = new List<ResultInfo>();
            // Every check opens with this null test. A missing worksheet node gives a single
            // finding that names the sheet, and no cell is examined.
            if (StartNode != null)
            {
                // 第1列
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Only row 1 is examined here because it holds the column headers. If no row
                // element has an r attribute of "1", the check gives one "no fields" finding and
                // does nothing else.
                if (Row1Node != null)
                {
                    // These are the cell elements of the header row. Later code reads each cell's
                    // r attribute, which is its reference such as C1, and uses it to fetch the
                    // cell's text from the whole sheet.
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(Row1Node, "c");
                    // This loop drops cells that have no v child, which hold formatting but no
                    // value. After RemoveAt, the next cell moves into slot n, so n is decremented
                    // to visit it. Example: with A1, B1 (no v) and C1, B1 is removed at n=1, n
                    // drops to 0, and the next pass examines index 1, which is now C1.
                    for (int n = 0; n < FieldNodes.Count; n++)
                    {
                        TORSALIONode FieldV = TORSALIONodeHelper.SearchNodeByName(FieldNodes[n], "v");
                        if (FieldV == null)
                        {
                            FieldNodes.RemoveAt(n);
                            n--;
                        }
                    }
                    // There is one flag per required year header. A flag is set when a header that
                    // mentions a transaction contains that year's number. Any flag still false
                    // after the loop adds its own "not found" finding.
                    bool Flag90 = false, Flag91 = false, Flag92 = false;
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        // A cell without an r attribute gives a null here and is skipped, because
                        // its text cannot be fetched by reference.
                        TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fA != null)
                        {
                            // The text is fetched from StartNode by cell reference rather than
                            // read from the v node found above. The v node is used only to decide
                            // whether the cell counts as filled.
                            string fieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, fA.value);
                            // Only headers that contain the transaction word are judged, so the
                            // name and customer headers pass through without a finding.
                            if (fieldValue.Contains("交易"))
                            {
                                // A transaction header that contains none of the three year
                                // numbers is reported against its own cell. The else-if chain
                                // tests 90 before 91 before 92, so a header containing more than
                                // one of them sets only the first flag that matches. For example,
                                // text containing both "90" and "91" sets Flag90 and leaves Flag91
                                // unset.
                                if (!fieldValue.Contains("90") && !fieldValue.Contains("91") && !fieldValue.Contains("92"))
                                    CheckResult.Add(new ResultInfo("【" + fA.value + "】欄位 為非近三年", -50, "6-1-OK=" + fA.value + "=" + fA.value));
                                else if (fieldValue.Contains("90"))
                                    Flag90 = true;
                                else if (fieldValue.Contains("91"))
                                    Flag91 = true;
                                else if (fieldValue.Contains("92"))
                                    Flag92 = true;
                            }
                        }
                    }
                    // These tests run after every header has been seen, so each year must appear
                    // at least once somewhere in row 1, in any column and any order. A repeated
                    // year header adds no finding here.
                    if (!Flag90) CheckResult.Add(new ResultInfo("找不到90年交易", -50));
                    if (!Flag91) CheckResult.Add(new ResultInfo("找不到91年交易", -50));
                    if (!Flag92) CheckResult.Add(new ResultInfo("找不到92年交易", -50));

                }
                else
                {
                    // This is reached when row 1 is missing altogether. The finding has no
                    // locator, unlike the per-cell findings, which pass a third argument naming
                    // the sheet and the cell.
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                // The sheet name in this message is the same literal that begins every locator
                // string in the class, in the form sheet=cell=cell or sheet=range=Type.Missing.
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;
        }
        /// <summary>
        /// 檢視群組的詳細明細-2
        /// </summary>
        private static List<ResultInfo> s6101_02(TORSALIONode StartNode)
        {
            // This check requires the amounts in columns C, D and E to be exactly the expected
            // collection of values. It reports cells whose text matches nothing and expected
            // values that no cell supplied.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The expected cell texts are compared as exact strings against the text the
                // helper returns, so any difference in how a cell's text reads prevents a match.
                // Some values appear more than once. Because each matched entry is removed, every
                // occurrence needs its own cell: 4461940 appears twice, so two cells holding it
                // both pass, but a third cell with that value finds no entry left and is reported.
                List<string> lstYearList = new List<string>()
                {
                    "19646570", "29893350",
                    "19472240", "13139910", "30427920", "15761460",
                    "6069150", "13711590", "7732950",
                    "38605820", "1758400", "40001230", "20999490",
                    "51987850", "8831840", "16314960",
                    "57249272", "7433280", "29740410", "31675170", "1683000", "16225320",
                    "1753310", "17043100", "3560400", "32983740",
                    "1878300", "14368740", "3037200", "26000060", "26755300",
                    "63578650", "15481320", "2648600", "1246400",
                    "12388800", "9870900", "5218190", "21975720",
                    "194700", "14830040", "3076800", "13128120", "34987700",
                    "7013520", "18207450", "3153720", "25141320", "1884540",
                    "13763120", "20968580", "26624430",
                    "12395710", "27194960", "1651480", "42808480",
                    "43978900", "13843990",
                    "3236880", "19691020", "3991550", "4461940",
                    "6600330", "5703500", "28783200",
                    "4264120", 
                    "1324300", "3209080",
                    "18962480", "11085780",
                    "8353450", 
                    "2945320", "1577070", "2395820",
                    "19186600", "4796650", "43395730",
                    "9069500", "2132060", "37804800",
                    "4144280", "6538200", "3396440",
                    "7441140", "5719850", "2063820",
                    "3497750", "4461940", "30996950",
                    "1698220", "4308080", "3956000",
                    "5095750", "39927140", "35372990",
                    "4692120", "15021420", "1654950",
                    "2395820", "9677250", "20751240",
                    "4220160", "12908100", "28783200",
                    "20473470", "3333150", "26205600",
                    "4692120", "25355560", "10081750",
                    "2110080", "1985940", "4020500",
                    "39523200", "3165120", "1791700", "5055400",
                    "44678720", "15489720", "5925600",
                    "4571840", "3348840",
                    "3165120", "9939450",
                    "11373500", "83874100",
                    "10144750",
                    "4769660", "65084400",
                    "3240640", "8845800",
                    "2025400", "43280100",
                    "5349500", "2122230", 
                    "4197300", "2483740",
                    "31361620", "2025400",
                    "3121160", 
                    "3956000", "12108250",
                    "100846900",
                    "89344150",
                    "6884340","20131800", 
                    "4224990",
                    "3494820",
                    "6732000","33604620",
                    "3165120", "19741800",
                    "27924000", "29864970",
                    "9464500", "21909600", 
                    "4999800",
                    "1066234352","553161450", "861905500"
                };

                // Every cell in the sheet is collected, not just one row. The header row and any
                // total row therefore pass through the comparison below and have to be tolerated
                // there.
                List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // This keeps cells that have a v child and a reference containing C, D or E, and
                // drops the rest with the same index-decrement step used elsewhere. A cell with no
                // r attribute is kept as long as it has a v child, because the letter test only
                // applies when the attribute exists.
                for (int n = 0; n < FieldNodes.Count; n++)
                {
                    TORSALIOAttribute fAR = FieldNodes[n].attributes.Find(FieldNodes[n].ByAttrName("r"));
                    TORSALIONode FieldV = TORSALIONodeHelper.SearchNodeByName(FieldNodes[n], "v");
                    if (FieldV == null || (fAR != null && !fAR.value.Contains("C") && !fAR.value.Contains("D") && !fAR.value.Contains("E")))
                    {
                        FieldNodes.RemoveAt(n);
                        n--;
                    }
                }
                // Each remaining cell's text is looked up in whatever is left of the expected
                // list. The first equal entry is removed and the inner loop stops, so one list
                // entry can satisfy only one cell.
                for (int j = 0; j < FieldNodes.Count; j++)
                {
                    TORSALIOAttribute fA = FieldNodes[j].attributes.Find(FieldNodes[j].ByAttrName("r"));
                    string fV = TORSALIONodeHelper.getFieldValueString(StartNode, fA.value);

                    bool flag = false;
                    for (int i = 0; i < lstYearList.Count; i++)
                    {
                        if (lstYearList[i] == fV)
                        {
                            lstYearList.RemoveAt(i);
                            flag = true;
                            break;
                        }
                    }
                    // A cell that matched no entry is reported unless its text contains the
                    // transaction word, which exempts the headers, or is exactly "0". Example: a
                    // C1 header is skipped, while a C7 reading 123 with no matching entry left
                    // gives one finding that points at C7.
                    if (!flag && !fV.Contains("交易") && fV !="0")
                    {
                        CheckResult.Add(new ResultInfo("【" + fA.value + "】為多的或錯誤內容", -50, "6-1-OK=" + fA.value + "=" + fA.value));
                    }
                }
                // The entries still in the list were never matched by any cell. Each leftover
                // gives its own finding with a locator covering columns C to E, since no
                // particular cell can be named.
                for (int i = 0; i < lstYearList.Count; i++)
                {
                    // The last three entries of the list are exempt from the missing report. They
                    // are the same three values that s6101_07 looks for as totals, so this check
                    // accepts cells holding them but does not require them. They can still be
                    // consumed by a matching cell in the loop above.
                    if (lstYearList[i] != "1066234352" && lstYearList[i] != "553161450" && lstYearList[i] != "861905500")
                    {
                        CheckResult.Add(new ResultInfo("年度「交易」錯誤找不到【" + lstYearList[i] + "】", -50, "6-1-OK=C:E=Type.Missing"));
                    }
                }
            }
            else
            {
                // Same missing-sheet finding as in the other checks.
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-3
        /// </summary>
        private static List<ResultInfo> s6101_03(TORSALIONode StartNode)
        {
            // This check reports rows that repeat the same salesperson name and customer name. The
            // message asks for such rows to be merged into one row with summed amounts.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                //業務姓名、客戶寶號
                //標題
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Row 1 is used to find which columns hold the two required headers, so this check
                // works even if they are not in A and B.
                if (Row1Node != null)
                {
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(Row1Node, "c");
                    // These are the headers still to be found. Each is removed once a cell matches
                    // it, so the scan can stop early once both are placed, and whatever remains at
                    // the end names the missing headers for the error message.
                    List<string> SearchStr = new List<string>() { "業務姓名", "客戶寶號" };
                    Dictionary<string, string> SearchStrTemp = new Dictionary<string, string>();
                    // For each header cell, SearchFieldContent tests the cell at fA.value against
                    // each wanted text in turn. The first match maps that cell to that header and
                    // the break moves on to the next cell, so one cell can satisfy at most one
                    // header.
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        if (SearchStr.Count == 0) break;
                        TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fA != null)
                        {
                            for (int j = 0; j < SearchStr.Count(); j++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, fA.value, SearchStr[j]) != null)
                                {
                                    // The key is the cell reference and the value is the header
                                    // text, which is why the column letter is later found by
                                    // searching values. A second cell with an already-found header
                                    // is never added, because that header is no longer in
                                    // SearchStr.
                                    SearchStrTemp.Add(fA.value, SearchStr[j]);
                                    SearchStr.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                    }
                    // Both headers were found, and their column letters drive the duplicate scan.
                    // Otherwise the else branch reports which headers are missing and no rows are
                    // compared.
                    if (SearchStr.Count == 0)
                    {
                        // Only the first character of each header cell's reference is kept as its
                        // column letter, so a header in B1 gives "B". The row arithmetic below
                        // depends on single-letter columns.
                        string split1 = SearchStrTemp.FirstOrDefault(x => x.Value == "業務姓名").Key.Substring(0, 1);
                        string split2 = SearchStrTemp.FirstOrDefault(x => x.Value == "客戶寶號").Key.Substring(0, 1);
                        List<string> FlagList = new List<string>();
                        // FieldNodes is reused for every cell in the sheet. Cells in the name
                        // column anchor a row, and the customer cell in the same row is reached by
                        // joining the customer column letter with that row's digits.
                        FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < FieldNodes.Count; i++)
                        {
                            TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                            if (fA != null)
                            {
                                // Contains, not StartsWith, decides whether a reference belongs to
                                // the name column. Replace then strips that letter to leave the
                                // row number. Example: with split1 "A", the reference A12 gives
                                // split3 "12", and with split2 "B" the customer cell read is B12.
                                if (fA.value.Contains(split1))
                                {
                                    string split3 = fA.value.Replace(split1, "");
                                    string value1 = TORSALIONodeHelper.getFieldValueString(StartNode, fA.value);
                                    string value2 = TORSALIONodeHelper.getFieldValueString(StartNode, split2 + split3);
                                    // The pair key joins the two texts with a colon. The first row
                                    // with a given pair is remembered and each later row with the
                                    // same pair is reported, so three identical rows give two
                                    // findings. The header row itself is stored as the first key.
                                    string value3 = value1 + ":" + value2;
                                    string flag = FlagList.Find(x => x == value3);
                                    // Rows with an empty name can repeat any number of times
                                    // without a finding, because the report also requires value1
                                    // to be non-empty.
                                    if (flag == null)
                                        FlagList.Add(value3);
                                    else if (value1 != "")
                                        CheckResult.Add(new ResultInfo("第 " + split3 + " 列相同的業務姓名及客戶寶號已重複過，需將相同的加總成一筆資料", -50, "6-1-OK=" + split3 + ":" + split3 + "=Type.Missing"));
                                }
                            }
                        }
                    }
                    else
                    {
                        // This builds a list of the headers that were not found, joined with the
                        // ideographic comma. With both missing it gives the two header names
                        // separated by "、"; with one missing it gives that name alone.
                        string result = "";
                        for (int j = 0; j < SearchStr.Count(); j++)
                            result += (result == "" ? SearchStr[j] : "、" + SearchStr[j]);
                        // The locator covers row 1, where the headers were expected.
                        CheckResult.Add(new ResultInfo("資料內容有誤 找不到：" + result + " 等欄位，無法進行資料比對", -50, "6-1-OK=1:1=Type.Missing"));
                    }

                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-4
        /// </summary>
        private static List<ResultInfo> s6101_04(TORSALIONode StartNode)
        {
            // This check compares columns A and B of rows 2 to 67 with fixed expected salesperson
            // and customer lists, position by position, without looking at any headers.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // This is the expected column-A text for each data row, indexed by row number
                // minus 2. Each salesperson is repeated once for each of their customer rows. The
                // group sizes (4, 4, 4, 4, 4, 3, 5, 4, 4, 4, 4, 5, 5, 3, 4, 5) match the sizes of
                // the sixteen dictionaries in s6101_05, so the two checks expect the same row
                // layout.
                string[] C_defList = new string[] { 
                    "方德宇", "方德宇", "方德宇", "方德宇",
                    "柯承恩", "柯承恩", "柯承恩", "柯承恩",
                    "范思遠", "范思遠", "范思遠", "范思遠",
                    "曾立群", "曾立群", "曾立群", "曾立群",
                    "潘志豪", "潘志豪", "潘志豪", "潘志豪",
                    "蔡宗翰", "蔡宗翰", "蔡宗翰",
                    "黎建邦", "黎建邦", "黎建邦", "黎建邦", "黎建邦",
                    "高文傑", "高文傑", "高文傑", "高文傑",
                    "葉淑芬", "葉淑芬", "葉淑芬", "葉淑芬",
                    "江俊緯", "江俊緯", "江俊緯", "江俊緯",
                    "杜冠廷", "杜冠廷", "杜冠廷", "杜冠廷",
                    "盧家銘", "盧家銘", "盧家銘", "盧家銘", "盧家銘",
                    "簡佑安", "簡佑安", "簡佑安", "簡佑安", "簡佑安",
                    "鄭欣怡", "鄭欣怡", "鄭欣怡",
                    "游珮君", "游珮君", "游珮君", "游珮君",
                    "邱柏宏", "邱柏宏", "邱柏宏", "邱柏宏", "邱柏宏" };

                // This is the expected column-B text in the same row order, so entry i here
                // belongs with entry i of C_defList. Both arrays have 66 entries, which the fixed
                // loop bound depends on. A customer can appear at more than one position when it
                // belongs to more than one salesperson.
                string[] D_defList = new string[] {
                    "九和汽車股份有限公司", "有萬貿易股份有限公司", "羽田機械股份有限公司", "漢寶農畜產企業公司",
                    "中衛聯合開發公司", "善品精機股份有限公司", "菱生精密工業股份有限公司", "達亞汽車股份有限公司",
                    "東興振業股份有限公司", "洽興金屬工業股份公司", "新寶纖維股份有限公司", "詮讚興業公司",
                    "周家合板股份有限公司", "科隆實業股份有限公司", "現代農牧股份有限公司", "楓原設計公司",
                    "大喬機械公司", "百容電子股份有限公司", "喬福機械工業股份有限公司", "溪泉電器工廠股份公司",
                    "天源義記機械股份公司", "四維企業(股)公司", "欣中天然氣股份有限公司",
                    "台灣保谷光學股份有限公司", "東陽實業(股)公司", "科隆實業股份有限公司", "雅企科技(股)", "遠東氣體工業股份公司",
                    "台灣釜屋電機股份有限公司", "正五傑機械股份有限公司", "永輝興電機工業股份公司", "強安鋼架工程股份有限公司",
                    "太平洋汽門工業股份公司", "長生營造股份有限公司", "國光血清疫苗製造公司", "集上科技股份有限公司",
                    "九華營造工程股份有限公司", "金興鋼鐵股份有限公司", "國豐電線工廠股份有限公司", "鐶琪塑膠股份有限公司",
                    "金泰成粉廠股份有限公司", "真正精機股份有限公司", "諾貝爾生物有限公司", "豐興鋼鐵(股)公司",
                    "比力機械工業股份公司", "台灣製罐工業股份有限公司", "家鄉事業股份有限公司", "國豐電線工廠股份有限公司", "鐶琪塑膠股份有限公司",
                    "太平洋汽門工業股份公司", "亞智股份有限公司", "佳樂電子股份有限公司", "惠亞工程股份有限公司", "豐興鋼鐵(股)公司",
                    "中友開發建設股份有限公司", "原帥電機股份有限公司", "新益機械工廠股份公司",
                    "日南紡織股份有限公司", "台中精機廠股份有限公司", "台灣航空電子股份公司", "昆信機械工業股份有限公司",
                    "台灣航空電子股份公司", "台灣勝家實業股份有限公司", "永光壓鑄企業公司", "英業達股份有限公司", "麥柏股份有限公司"
                };

                // The bound 66 equals the length of both arrays, and i maps to sheet row i+2: i=0
                // checks A2 and B2, and i=65 checks A67 and B67. Adding a row to the expected
                // lists means changing both arrays and this bound together, or the array indexer
                // throws.
                for (int i = 0; i < 66; i++)
                {
                    // Columns are fixed at A and B here, unlike s6101_03 and s6101_05, which
                    // locate them from the headers. A sheet with its headers moved therefore gets
                    // findings on every row.
                    string A_data = TORSALIONodeHelper.getFieldValueString(StartNode, "A" + (i + 2));   //業務員內容
                    string B_data = TORSALIONodeHelper.getFieldValueString(StartNode, "B" + (i + 2));   //客戶寶號
                    // In column A, the total-amount label is accepted in place of the expected
                    // name, so a total row that falls within rows 2 to 67 adds no name finding.
                    // Column B has no such exemption, so the same row is still checked against the
                    // expected customer.
                    if (A_data != C_defList[i] && A_data !="總計金額") CheckResult.Add(new ResultInfo("【A" + (i + 2) + "】內容應為：" + C_defList[i], -50, "6-1-OK=A" + (i + 2) + "=A" + (i + 2)));
                    if (B_data != D_defList[i]) CheckResult.Add(new ResultInfo("【B" + (i + 2) + "】內容應為：" + D_defList[i], -50, "6-1-OK=B" + (i + 2) + "=B" + (i + 2)));
                }

            }
            else
            {
                // This missing-sheet finding is the only one in the class that carries a locator,
                // covering A1 to E1. The message text also ends with a full-width closing
                // parenthesis that the other checks do not have.
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表）", -50, "6-1-OK=A1=E1"));
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-5
        /// </summary>
        private static List<ResultInfo> s6101_05(TORSALIONode StartNode)
        {
            // This check compares each data row's three transaction amounts with the expected
            // values for that row's salesperson and customer, then counts expected customers whose
            // rows never appeared.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                //業務姓名、客戶寶號
                //標題                
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(Row1Node, "c");
                    // All five headers must be found in row 1 before any row is compared. They are
                    // found by the same search as in s6101_03, which removes each header once it
                    // is matched.
                    List<string> SearchStr = new List<string>() { "業務姓名", "客戶寶號", "90年交易", "91年交易", "92年交易" };
                    Dictionary<string, string> SearchStrTemp = new Dictionary<string, string>();
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        if (SearchStr.Count == 0) break;
                        TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fA != null)
                        {
                            for (int j = 0; j < SearchStr.Count(); j++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, fA.value, SearchStr[j]) != null)
                                {
                                    SearchStrTemp.Add(fA.value, SearchStr[j]);
                                    SearchStr.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                    }
                    if (SearchStr.Count == 0)
                    {
                        // Each salesperson has one dictionary, which maps a customer name to that
                        // customer's three expected amounts, comma-separated in header order. An
                        // entry is removed once its row has been checked, so what remains at the
                        // end is reported as missing rows for that salesperson.
                        Dictionary<string, string> List01 = new Dictionary<string, string>();
                        // All values are compared as strings, and where a year had no business the
                        // cell is expected to hold the no-transaction text exactly, not 0 or
                        // blank.
                        List01.Add("九和汽車股份有限公司", "19646570,19691020,25355560");
                        List01.Add("有萬貿易股份有限公司", "無交易,3991550,10081750");
                        List01.Add("羽田機械股份有限公司", "29893350,4461940,2110080");
                        List01.Add("漢寶農畜產企業公司", "19472240,6600330,1985940");

                        Dictionary<string, string> List02 = new Dictionary<string, string>();
                        List02.Add("中衛聯合開發公司", "13139910,5703500,4020500");
                        List02.Add("善品精機股份有限公司", "無交易,28783200,39523200");
                        List02.Add("菱生精密工業股份有限公司", "30427920,4264120,3165120");
                        List02.Add("達亞汽車股份有限公司", "15761460,1324300,1791700");

                        Dictionary<string, string> List03 = new Dictionary<string, string>();
                        List03.Add("東興振業股份有限公司", "6069150,3209080,5055400");
                        List03.Add("洽興金屬工業股份公司", "13711590,18962480,44678720");
                        List03.Add("新寶纖維股份有限公司", "7732950,無交易,無交易");
                        List03.Add("詮讚興業公司", "無交易,11085780,15489720");


                        // Some customer names appear under more than one salesperson with
                        // different amounts. Because each salesperson has a separate dictionary,
                        // the row's salesperson text decides which amounts apply.
                        Dictionary<string, string> List04 = new Dictionary<string, string>();
                        List04.Add("周家合板股份有限公司", "38605820,8353450,5925600");
                        List04.Add("科隆實業股份有限公司", "1758400,2945320,4571840");
                        List04.Add("現代農牧股份有限公司", "40001230,1577070,3348840");
                        List04.Add("楓原設計公司", "20999490,無交易,無交易");

                        Dictionary<string, string> List05 = new Dictionary<string, string>();
                        List05.Add("大喬機械公司", "51987850,2395820,3165120");
                        List05.Add("百容電子股份有限公司", "8831840,19186600,9939450");
                        List05.Add("喬福機械工業股份有限公司", "16314960,無交易,無交易");
                        List05.Add("溪泉電器工廠股份公司", "無交易,4796650,11373500");

                        Dictionary<string, string> List06 = new Dictionary<string, string>();
                        List06.Add("天源義記機械股份公司", "57249272,43395730,83874100");
                        List06.Add("四維企業(股)公司", "無交易,9069500,10144750");
                        List06.Add("欣中天然氣股份有限公司", "7433280,2132060,4769660");

                        Dictionary<string, string> List07 = new Dictionary<string, string>();
                        List07.Add("台灣保谷光學股份有限公司", "29740410,37804800,65084400");
                        List07.Add("東陽實業(股)公司", "31675170,4144280,3240640");
                        List07.Add("科隆實業股份有限公司", "1683000,無交易,無交易");
                        List07.Add("雅企科技(股)", "16225320,無交易,無交易");
                        List07.Add("遠東氣體工業股份公司", "1753310,6538200,8845800");


                        Dictionary<string, string> List08 = new Dictionary<string, string>();
                        List08.Add("台灣釜屋電機股份有限公司", "17043100,3396440,2025400");
                        List08.Add("正五傑機械股份有限公司", "3560400,7441140,43280100");
                        List08.Add("永輝興電機工業股份公司", "32983740,5719850,5349500");
                        List08.Add("強安鋼架工程股份有限公司", "1878300,2063820,2122230");

                        Dictionary<string, string> List09 = new Dictionary<string, string>();
                        List09.Add("太平洋汽門工業股份公司", "14368740,無交易,無交易");
                        List09.Add("長生營造股份有限公司", "3037200,3497750,4197300");
                        List09.Add("國光血清疫苗製造公司", "26000060,無交易,無交易");
                        List09.Add("集上科技股份有限公司", "26755300,4461940,2483740");

                        Dictionary<string, string> List10 = new Dictionary<string, string>();
                        List10.Add("九華營造工程股份有限公司", "63578650,30996950,31361620");
                        List10.Add("金興鋼鐵股份有限公司", "15481320,無交易,無交易");
                        List10.Add("國豐電線工廠股份有限公司", "2648600,無交易,無交易");
                        List10.Add("鐶琪塑膠股份有限公司", "1246400,1698220,2025400");

                        Dictionary<string, string> List11 = new Dictionary<string, string>();
                        List11.Add("金泰成粉廠股份有限公司", "12388800,4308080,3121160");
                        List11.Add("真正精機股份有限公司", "9870900,3956000,3956000");
                        List11.Add("諾貝爾生物有限公司", "5218190,5095750,12108250");
                        List11.Add("豐興鋼鐵(股)公司", "21975720,39927140,100846900");

                        Dictionary<string, string> List12 = new Dictionary<string, string>();
                        List12.Add("比力機械工業股份公司", "194700,35372990,89344150");
                        List12.Add("台灣製罐工業股份有限公司", "14830040,無交易,無交易");
                        List12.Add("家鄉事業股份有限公司", "3076800,4692120,6884340");
                        List12.Add("國豐電線工廠股份有限公司", "13128120,無交易,無交易");
                        List12.Add("鐶琪塑膠股份有限公司", "34987700,無交易,無交易");


                        Dictionary<string, string> List13 = new Dictionary<string, string>();
                        List13.Add("太平洋汽門工業股份公司", "7013520,無交易,無交易");
                        List13.Add("亞智股份有限公司", "18207450,15021420,20131800");
                        List13.Add("佳樂電子股份有限公司", "3153720,1654950,4224990");
                        List13.Add("惠亞工程股份有限公司", "25141320,2395820,3494820");
                        List13.Add("豐興鋼鐵(股)公司", "1884540,無交易,無交易");

                        Dictionary<string, string> List14 = new Dictionary<string, string>();
                        List14.Add("中友開發建設股份有限公司", "13763120,9677250,6732000");
                        List14.Add("原帥電機股份有限公司", "20968580,無交易,無交易");
                        List14.Add("新益機械工廠股份公司", "26624430,20751240,33604620");

                        Dictionary<string, string> List15 = new Dictionary<string, string>();
                        List15.Add("日南紡織股份有限公司", "12395710,無交易,無交易");
                        List15.Add("台中精機廠股份有限公司", "27194960,4220160,3165120");
                        List15.Add("台灣航空電子股份公司", "無交易,12908100,19741800");
                        List15.Add("昆信機械工業股份有限公司", "1651480,28783200,27924000");

                        Dictionary<string, string> List16 = new Dictionary<string, string>();
                        List16.Add("台灣航空電子股份公司", "42808480,無交易,無交易");
                        List16.Add("台灣勝家實業股份有限公司", "43978900,20473470,29864970");
                        List16.Add("永光壓鑄企業公司", "無交易,3333150,9464500");
                        List16.Add("英業達股份有限公司", "13843990,26205600,21909600");
                        List16.Add("麥柏股份有限公司", "3236880,4692120,4999800");
                        //取得業務姓名、客戶寶號欄位名稱
                        string split1 = SearchStrTemp.FirstOrDefault(x => x.Value == "業務姓名").Key.Substring(0, 1);
                        // Every header has an entry at this point because SearchStr emptied, so
                        // each FirstOrDefault finds a real key. As in s6101_03, only the first
                        // character of the reference is kept as the column letter.
                        string split2 = SearchStrTemp.FirstOrDefault(x => x.Value == "客戶寶號").Key.Substring(0, 1);
                        string split3 = SearchStrTemp.FirstOrDefault(x => x.Value == "90年交易").Key.Substring(0, 1);
                        string split4 = SearchStrTemp.FirstOrDefault(x => x.Value == "91年交易").Key.Substring(0, 1);
                        string split5 = SearchStrTemp.FirstOrDefault(x => x.Value == "92年交易").Key.Substring(0, 1);

                        //以欄位迴圈比對
                        FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        // Each cell in the name column anchors one row. r_num is that row's
                        // digits, and the other four cells are read by putting their column
                        // letters in front of it. Example: a name in A5 with headers in A to E
                        // gives B5, C5, D5 and E5.
                        for (int i = 0; i < FieldNodes.Count; i++)
                        {
                            TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                            if (fA != null && fA.value.Contains(split1))    //該列有業務姓名
                            {
                                string r_num = fA.value.Replace(split1, ""); //取得列號
                                string value1 = TORSALIONodeHelper.getFieldValueString(StartNode, fA.value);  //業務姓名
                                string value2 = TORSALIONodeHelper.getFieldValueString(StartNode, split2 + r_num); //客戶寶號
                                string value3 = TORSALIONodeHelper.getFieldValueString(StartNode, split3 + r_num); //90年交易
                                string value4 = TORSALIONodeHelper.getFieldValueString(StartNode, split4 + r_num); //91年交易
                                string value5 = TORSALIONodeHelper.getFieldValueString(StartNode, split5 + r_num); //92年交易
                                // The salesperson text picks the dictionary, and every case
                                // applies the same logic. A known customer has its three amounts
                                // compared and its entry removed. An unknown customer gives one
                                // finding on the customer cell. Any change to this logic has to be
                                // copied into all sixteen cases.
                                switch (value1)
                                {
                                    case "方德宇":
                                        if (List01.ContainsKey(value2))
                                        {
                                            // Every expected string has exactly two commas, so
                                            // Split gives three parts and indexes 0 to 2 line up
                                            // with the three transaction columns in header order.
                                            string[] d_list = List01[value2].Split(',');
                                            // The three amounts are checked separately, so one row
                                            // can add up to three findings. Each finding points at
                                            // its own cell and states the expected text.
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            // The entry is removed after checking, so a second row
                                            // with the same salesperson and customer goes to the
                                            // else branch and is reported as an unknown customer
                                            // rather than compared again.
                                            if (List01.ContainsKey(value2)) List01.Remove(value2);
                                        }
                                        else
                                        {
                                            // This branch is also reached for a customer that is
                                            // listed only under a different salesperson, and for
                                            // any difference in the customer text, such as an
                                            // extra space.
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    // This case works exactly like the one above but uses the
                                    // second dictionary. The remaining cases follow the same
                                    // pattern, each with its own dictionary.
                                    case "柯承恩":
                                        if (List02.ContainsKey(value2))
                                        {
                                            string[] d_list = List02[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List02.ContainsKey(value2)) List02.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "范思遠":
                                        if (List03.ContainsKey(value2))
                                        {
                                            string[] d_list = List03[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List03.ContainsKey(value2)) List03.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "曾立群":
                                        if (List04.ContainsKey(value2))
                                        {
                                            string[] d_list = List04[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List04.ContainsKey(value2)) List04.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "潘志豪":
                                        if (List05.ContainsKey(value2))
                                        {
                                            string[] d_list = List05[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List05.ContainsKey(value2)) List05.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "蔡宗翰":
                                        if (List06.ContainsKey(value2))
                                        {
                                            string[] d_list = List06[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List06.ContainsKey(value2)) List06.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "黎建邦":
                                        if (List07.ContainsKey(value2))
                                        {
                                            string[] d_list = List07[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List07.ContainsKey(value2)) List07.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "高文傑":
                                        if (List08.ContainsKey(value2))
                                        {
                                            string[] d_list = List08[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List08.ContainsKey(value2)) List08.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "葉淑芬":
                                        if (List09.ContainsKey(value2))
                                        {
                                            string[] d_list = List09[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List09.ContainsKey(value2)) List09.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "江俊緯":
                                        if (List10.ContainsKey(value2))
                                        {
                                            string[] d_list = List10[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List10.ContainsKey(value2)) List10.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "杜冠廷":
                                        if (List11.ContainsKey(value2))
                                        {
                                            string[] d_list = List11[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List11.ContainsKey(value2)) List11.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "盧家銘":
                                        if (List12.ContainsKey(value2))
                                        {
                                            string[] d_list = List12[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List12.ContainsKey(value2)) List12.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "簡佑安":
                                        if (List13.ContainsKey(value2))
                                        {
                                            string[] d_list = List13[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List13.ContainsKey(value2)) List13.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "鄭欣怡":
                                        if (List14.ContainsKey(value2))
                                        {
                                            string[] d_list = List14[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List14.ContainsKey(value2)) List14.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "游珮君":
                                        if (List15.ContainsKey(value2))
                                        {
                                            string[] d_list = List15[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List15.ContainsKey(value2)) List15.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    case "邱柏宏":
                                        if (List16.ContainsKey(value2))
                                        {
                                            string[] d_list = List16[value2].Split(',');
                                            if (d_list[0] != value3) CheckResult.Add(new ResultInfo("【" + split3 + r_num + "】欄位" + value1 + "的90年交易錯誤，應為：" + d_list[0], -50, "6-1-OK=" + split3 + r_num + "=" + split3 + r_num));
                                            if (d_list[1] != value4) CheckResult.Add(new ResultInfo("【" + split4 + r_num + "】欄位" + value1 + "的91年交易錯誤，應為：" + d_list[1], -50, "6-1-OK=" + split4 + r_num + "=" + split4 + r_num));
                                            if (d_list[2] != value5) CheckResult.Add(new ResultInfo("【" + split5 + r_num + "】欄位" + value1 + "的92年交易錯誤，應為：" + d_list[2], -50, "6-1-OK=" + split5 + r_num + "=" + split5 + r_num));
                                            if (List16.ContainsKey(value2)) List16.Remove(value2);
                                        }
                                        else
                                        {
                                            CheckResult.Add(new ResultInfo("【" + split2 + r_num + "】欄位" + value1 + "的客戶寶號錯誤，找不到此客戶寶號", -50, "6-1-OK=" + split2 + r_num + "=" + split2 + r_num));
                                        }
                                        break;
                                    // Any other name text is reported unless it is empty or
                                    // contains the words for name, total or amount. This lets the
                                    // header row, the total row and blank rows pass without a
                                    // finding.
                                    default:
                                        if (value1 != "" && !value1.Contains("姓名") && !value1.Contains("總計") && !value1.Contains("金額"))
                                        {
                                            // The finding points at the name cell itself, because
                                            // the salesperson text is what failed to match; the
                                            // row's amounts are not checked at all.
                                            CheckResult.Add(new ResultInfo("【" + split1 + r_num + "】欄位業務員：" + value1 + "錯誤，並無此業務姓名", -50, "6-1-OK=" + split1 + r_num + "=" + split1 + r_num));
                                        }
                                        break;
                                }
                            }
                        }
                        // These tests run after all rows have been read. Each salesperson whose
                        // dictionary still has entries gets one finding with the number left, and
                        // no locator, since the missing rows have no cells. Example: if only three
                        // of a salesperson's four customer rows appear, the count is 1.
                        if (List01.Count > 0) CheckResult.Add(new ResultInfo("方德宇 的資料內容有誤 缺少 " + List01.Count + " 筆資料", -50));
                        if (List02.Count > 0) CheckResult.Add(new ResultInfo("柯承恩 的資料內容有誤 缺少 " + List02.Count + " 筆資料", -50));
                        if (List03.Count > 0) CheckResult.Add(new ResultInfo("范思遠 的資料內容有誤 缺少 " + List03.Count + " 筆資料", -50));
                        if (List04.Count > 0) CheckResult.Add(new ResultInfo("曾立群 的資料內容有誤  缺少 " + List04.Count + " 筆資料", -50));
                        if (List05.Count > 0) CheckResult.Add(new ResultInfo("潘志豪 的資料內容有誤 缺少 " + List05.Count + " 筆資料", -50));
                        if (List06.Count > 0) CheckResult.Add(new ResultInfo("蔡宗翰 的資料內容有誤 缺少 " + List06.Count + " 筆資料", -50));
                        if (List07.Count > 0) CheckResult.Add(new ResultInfo("黎建邦 的資料內容有誤 缺少 " + List07.Count + " 筆資料", -50));
                        if (List08.Count > 0) CheckResult.Add(new ResultInfo("高文傑 的資料內容有誤 缺少 " + List08.Count + " 筆資料", -50));
                        if (List09.Count > 0) CheckResult.Add(new ResultInfo("葉淑芬 的資料內容有誤 缺少 " + List09.Count + " 筆資料", -50));
                        if (List10.Count > 0) CheckResult.Add(new ResultInfo("江俊緯 的資料內容有誤 缺少 " + List10.Count + " 筆資料", -50));
                        if (List11.Count > 0) CheckResult.Add(new ResultInfo("杜冠廷 的資料內容有誤 缺少 " + List11.Count + " 筆資料", -50));
                        if (List12.Count > 0) CheckResult.Add(new ResultInfo("盧家銘 的資料內容有誤 缺少 " + List12.Count + " 筆資料", -50));
                        if (List13.Count > 0) CheckResult.Add(new ResultInfo("簡佑安 的資料內容有誤 缺少 " + List13.Count + " 筆資料", -50));
                        if (List14.Count > 0) CheckResult.Add(new ResultInfo("鄭欣怡 的資料內容有誤 缺少 " + List14.Count + " 筆資料", -50));
                        if (List15.Count > 0) CheckResult.Add(new ResultInfo("游珮君 的資料內容有誤 缺少 " + List15.Count + " 筆資料", -50));
                        if (List16.Count > 0) CheckResult.Add(new ResultInfo("邱柏宏 的資料內容有誤 缺少 " + List16.Count + " 筆資料", -50));
                    }
                    else
                    {
                        // This builds the list of missing headers the same way as s6101_03,
                        // separated by "、". The locator covers row 1, and no rows are compared.
                        string result = "";
                        for (int j = 0; j < SearchStr.Count(); j++)
                            result += (result == "" ? SearchStr[j] : "、" + SearchStr[j]);
                        CheckResult.Add(new ResultInfo("資料內容有誤 找不到：" + result + " 等欄位，無法進行資料比對", -50, "6-1-OK=1:1=Type.Missing"));
                    }

                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-6
        /// </summary>
        private static List<ResultInfo> s6101_06(TORSALIONode StartNode)
        {
            // This check reports rows whose three year columns all show no transactions; the
            // message says such rows need not be printed.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Row 1 is only tested for existence; the scan below reads cells by fixed
                // reference and does not use it.
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {
                    // Rows 1 to 79 are scanned by fixed reference whatever the sheet's real
                    // length, and columns C, D and E are assumed to be the three year columns. A
                    // row past 79 is never examined.
                    for (int i = 1; i < 80; i++)
                    {
                        // A row is reported when the helper finds "0" in each of C, D and E, and
                        // separately when it finds the no-transaction text in all three. The two
                        // tests are independent ifs, so a row that mixes zeros and the
                        // no-transaction text across its columns satisfies neither and is not
                        // reported.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C" + i, "0") != null &&
                        TORSALIONodeHelper.SearchFieldContent(StartNode, "D" + i, "0") != null &&
                        TORSALIONodeHelper.SearchFieldContent(StartNode, "E" + i, "0") != null)
                        {
                            // The locator covers the whole offending row, built as i:i, for
                            // example 12:12 for row 12.
                            CheckResult.Add(new ResultInfo("第【" + i + "】列為近三年完全沒有交易之業務員，不需列印",
                                -50, "6-1-OK=" + i + ":" + i + "=Type.Missing"));
                        }
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C" + i, "無交易") != null &&
                        TORSALIONodeHelper.SearchFieldContent(StartNode, "D" + i, "無交易") != null &&
                        TORSALIONodeHelper.SearchFieldContent(StartNode, "E" + i, "無交易") != null)
                        {
                            CheckResult.Add(new ResultInfo("第【" + i + "】列為近三年完全沒有交易之業務員，不需列印",
                                -50, "6-1-OK=" + i + ":" + i + "=Type.Missing"));
                        }
                    }
                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;

        }

        /// <summary>
        /// 檢視群組的詳細明細-7
        /// </summary>
        private static List<ResultInfo> s6101_07(TORSALIONode StartNode)
        {
            // This check requires a total-label row in column A and requires the three total
            // figures to appear somewhere in the sheet.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {
                    // sumcount counts column-A cells whose text is exactly the total label.
                    // location keeps the last one found and is used to point the later findings at
                    // that row.
                    int sumcount = 0;
                    string location = "";
                    //檢查是否至少1次總計金額
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        TORSALIOAttribute fR = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fR != null)
                        {
                            // Contains("A") selects the column-A references. The text must equal
                            // the label exactly, so a label with extra spaces or other words is
                            // not counted.
                            if (fR.value.Contains("A"))
                            {
                                string fieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, fR.value);
                                if (fieldValue == "總計金額")
                                {
                                    sumcount++;
                                    location = fR.value;
                                }
                            }
                        }
                    }
                    // A reference such as A70 becomes a locator for the whole of row 70. With no
                    // total row found, location stays empty for the three findings below.
                    if (location != "") location = "6-1-OK=" + location.Replace("A", "") + ":" + location.Replace("A", "") + "=Type.Missing";

                    // The missing-label finding points at all of column A, because there is no row
                    // to name.
                    if (sumcount == 0) CheckResult.Add(new ResultInfo("找不到 「總計金額」 之標題", -50, "6-1-OK=A:A=Type.Missing"));
                    // Each total is searched for as a v node value anywhere in the sheet, not on a
                    // particular row or in a particular column. A formula cell still passes if its
                    // value node holds the figure. These three figures are the ones s6101_02
                    // exempts from its missing list.
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "1066234352") == null) CheckResult.Add(new ResultInfo("找不到 總計金額-90年交易：【" + 1066234352 + "】", -50, location));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "553161450") == null) CheckResult.Add(new ResultInfo("找不到 總計金額-91年交易：【" + 553161450 + "】", -50, location));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "861905500") == null) CheckResult.Add(new ResultInfo("找不到 總計金額-92年交易：【" + 861905500 + "】", -50, location));
                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;

        }

        /// <summary>
        /// 檢視群組的詳細明細-8
        /// </summary>
        private static List<ResultInfo> s6101_08(TORSALIONode StartNode)
        {
            // This check validates the header row at fixed cells A1 to E1 and penalises extra
            // filled header columns.
            List<ResultInfo> CheckResult = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                // If row 1 is missing, neither the header texts nor the column count is checked.
                if (Row1Node != null)
                {
                    //報表需含「業務姓名、客戶寶號、90 年交易、91 年交易、92 年交易」等之欄位標題，少於「標題」則加註（※）
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "業務姓名") == null &&
                            TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "客戶寶號") == null &&
                            TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "90年交易") == null &&
                            TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "91年交易") == null &&
                            TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "92年交易") == null)
                    {
                        // This is reached only when all five header cells lack their texts, and it
                        // gives one combined finding instead of five. The combined value -460
                        // equals the sum of the five separate values below: -80, -80, -100, -100
                        // and -100.
                        CheckResult.Add(new ResultInfo("報表需含「業務姓名、客戶寶號、90 年交易、91 年交易、92 年交易」等之欄位標題", -460, "6-1-OK=A:E=Type.Missing"));
                    }
                    else
                    {
                        // When at least one header is in place, each missing header gets its own
                        // finding on its own column, so a sheet missing only the C1 header gets a
                        // single -100 finding.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "業務姓名") == null)
                        {
                            CheckResult.Add(new ResultInfo("報表需含「業務姓名」之欄位標題", -80, "6-1-OK=A:A=Type.Missing"));
                        }
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "客戶寶號") == null)
                        {
                            CheckResult.Add(new ResultInfo("報表需含「客戶寶號」之欄位標題", -80, "6-1-OK=B:B=Type.Missing"));
                        }
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "90年交易") == null)
                        {
                            CheckResult.Add(new ResultInfo("報表需含「90年交易」之欄位標題", -100, "6-1-OK=C:C=Type.Missing"));
                        }
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "91年交易") == null)
                        {
                            CheckResult.Add(new ResultInfo("報表需含「91年交易」之欄位標題", -100, "6-1-OK=D:D=Type.Missing"));
                        }
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "92年交易") == null)
                        {
                            CheckResult.Add(new ResultInfo("報表需含「92年交易」之欄位標題", -100, "6-1-OK=E:E=Type.Missing"));
                        }
                    }
                    //測試有沒有多的欄
                    TORSALIONode Row1Node01 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                    // Row 1 is looked up again, and its cells without a v child are dropped so
                    // only filled header cells are counted. A formatted but empty cell to the
                    // right of E1 does not count as an extra column.
                    List<TORSALIONode> yearNodes = TORSALIONodeHelper.SearchNodesByName(Row1Node01, "c");  //第1列的節點

                    for (int j = 0; j < yearNodes.Count; j++)
                    {
                        TORSALIONode r_value = TORSALIONodeHelper.SearchNodeByName(yearNodes[j], "v");
                        if (r_value == null)
                        {
                            yearNodes.RemoveAt(j);
                            j--;
                        }
                    }
                    // More than five filled header cells means extra columns, and the value grows
                    // with the surplus: seven filled headers give 2 extra and -20 × 2 = -40. The
                    // locator always points at column F, the first column after E, wherever the
                    // extras actually are.
                    if (yearNodes.Count > 5)
                    {
                        CheckResult.Add(new ResultInfo("報表多出" + (yearNodes.Count - 5) + "欄", -20 * (yearNodes.Count - 5), "6-1-OK=F:F=Type.Missing"));
                    }
                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -50));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -50));
            }
            return CheckResult;
        }
        /// <summary>
        /// 檢視群組的詳細明細-9
        /// </summary>
        private static List<ResultInfo> s6101_09(TORSALIONode StartNode)
        {
            // This check tests text alignment: name and customer columns must be left-aligned, and
            // amount columns right-aligned.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {
                    // Every cell in the sheet that has a v child is checked, including the header
                    // and total rows.
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        TORSALIONode FieldV = TORSALIONodeHelper.SearchNodeByName(FieldNodes[i], "v");
                        if (FieldV == null)
                        {
                            FieldNodes.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fA != null)
                        {
                            string fieldValue = fA.value;
                            // References containing A or B are treated as text columns that must
                            // align left, and C, D or E as amount columns that must align right.
                            // The A/B test runs first, so a reference containing letters from both
                            // groups is judged only as a left-aligned column.
                            if (fieldValue.Contains("A") || fieldValue.Contains("B")) //20130911 修改字母排序對齊
                            {
                                string fieldValue01 = TORSALIONodeHelper.getFieldValueString(StartNode, fieldValue);
                                // Cells whose text is only spaces are skipped, after removing
                                // spaces. SearchAlignmentStyle receives both "center" and the
                                // required direction, and a finding is raised only when it returns
                                // null.
                                if (fieldValue01.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, fieldValue, "center", "left") == null)
                                {
                                    CheckResult.Add(new ResultInfo(fieldValue + "應靠左對齊", -10, "6-1-OK=" + fieldValue + "=" + fieldValue));
                                }
                            }
                            else if (fieldValue.Contains("C") || fieldValue.Contains("D") || fieldValue.Contains("E"))
                            {
                                string fieldValue01 = TORSALIONodeHelper.getFieldValueString(StartNode, fieldValue);
                                if (fieldValue01.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, fieldValue, "center", "right") == null)
                                {
                                    CheckResult.Add(new ResultInfo(fieldValue + "應靠右對齊", -10, "6-1-OK=" + fieldValue + "=" + fieldValue));
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Findings in this check and the next two carry -10 rather than the -50 used
                    // by the content checks.
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -10));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -10));
            }
            return CheckResult;
        }
        /// <summary>
        /// 檢視群組的詳細明細-10
        /// </summary>
        private static List<ResultInfo> s6101_10(TORSALIONode StartNode)
        {
            // This check verifies that the amount columns use a thousands-separator number format.
            List<ResultInfo> CheckResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {

                    // The cells are not filtered for a v child, so formatted but empty cells in
                    // columns C to E are checked as well.
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        TORSALIOAttribute fA = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        // Only cells whose reference contains C, D or E are examined, and cells
                        // without an r attribute are ignored.
                        if (fA != null && (fA.value.Contains("C") || fA.value.Contains("D") || fA.value.Contains("E")))
                        {
                            // A t attribute of "s" marks a text cell, as the existing note says.
                            // These cells are skipped, which exempts the header texts and the
                            // no-transaction text from the format rule.
                            TORSALIOAttribute atype = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("t"));
                            if (atype != null && atype.value == "s") //文字型態
                            {
                                continue;
                            }
                            // Any other cell in these columns is reported unless SearchNumformat
                            // matches the pattern "#,##0_" for that cell. Example: a cell with the
                            // general format, showing 9999999 rather than 9,999,999, gives one
                            // finding on that cell.
                            if (TORSALIONodeHelper.SearchNumformat(StartNode, fA.value, "#,##0_") == null)  //201100819 修改
                                CheckResult.Add(new ResultInfo("【" + fA.value + "】未設定各年度交易金額數字，每三位加一個逗號，例如：9,999,999", -10, "6-1-OK=" + fA.value + "=" + fA.value));
                        }
                    }
                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -10));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -10));
            }
            return CheckResult;
        }

        /// <summary>
        /// 檢視群組的詳細明細-11
        /// </summary>
        private static List<ResultInfo> s6101_11(TORSALIONode StartNode)
        {
            //開始設定檢查「6-1-OK」

            List<ResultInfo> CheckResult = new List<ResultInfo>();
            // This check requires a total-label row and requires it to be separated from the data
            // above by exactly two blank rows.
            if (StartNode != null)
            {
                // 第1列
                TORSALIONode Row1Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (Row1Node != null)
                {
                    // The total label is searched for across all cells as in s6101_07, and
                    // location keeps the last column-A reference whose text is exactly the label.
                    List<TORSALIONode> FieldNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    int sumcount = 0;
                    string location = "";
                    for (int i = 0; i < FieldNodes.Count; i++)
                    {
                        TORSALIOAttribute fR = FieldNodes[i].attributes.Find(FieldNodes[i].ByAttrName("r"));
                        if (fR != null && fR.value.Contains("A"))
                        {
                            string fieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, fR.value);
                            if (fieldValue == "總計金額")
                            {
                                sumcount++;
                                location = fR.value;
                            }
                        }
                    }

                    // r_num defaults to 1 for a sheet with no cells. Otherwise it is one past the
                    // r attribute of the row that contains the last cell in the list. Example: if
                    // the last cell is in row 70, r_num is 71, and the missing-total finding
                    // points at row 71, just after the data.
                    int r_num = 1;
                    if (FieldNodes.Count > 0)
                    {
                        TORSALIONode RowNode = FieldNodes[FieldNodes.Count - 1].ParentNode;
                        string r_num01 = RowNode.attributes.Find(RowNode.ByAttrName("r")).value;
                        // Convert.ToInt16 limits the row number to 32767, and a larger row number
                        // throws OverflowException.
                        r_num = Convert.ToInt16(r_num01) + 1;
                    }

                    // The anchor covers the whole of that row, for example 71:71, and it is used
                    // only when no total label was found.
                    string anchor = r_num + ":" + r_num;

                    // Without a total label this is the only finding, because the spacing checks
                    // need the label's row.
                    if (sumcount < 1) CheckResult.Add(new ResultInfo("找不到總計金額", -10, "6-1-OK=" + anchor + "=Type.Missing"));
                    else
                    {
                        // This is the row number of the last total-label cell. A70 gives 70, and
                        // the two rows above it, 69 and 68, must hold no values.
                        int location01 = Convert.ToInt32(location.Replace("A", ""));
                        List<TORSALIONode> rw = new List<TORSALIONode>();
                        // The two rows directly above the total are looked up by their r
                        // attribute, nearest first.
                        rw.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (location01 - 1).ToString()));
                        rw.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (location01 - 2).ToString()));

                        int FlagDataCount = 0;
                        // A row counts as holding data when any of its cells has a v child. If
                        // either of the two rows holds data, one finding covers both, for example
                        // 68:69 for a total in row 70.
                        for (int j = 0; j < rw.Count; j++)
                        {
                            List<TORSALIONode> r1_value = TORSALIONodeHelper.SearchNodesByName(rw[j], "c");
                            for (int i = 0; i < r1_value.Count; i++)
                            {
                                TORSALIONode r_value = TORSALIONodeHelper.SearchNodeByName(r1_value[i], "v");
                                if (r_value == null)
                                {
                                    r1_value.RemoveAt(i);
                                    i--;
                                }
                            }
                            if (r1_value != null && r1_value.Count > 0) FlagDataCount++;
                        }
                        // This finding is added once however many of the two rows hold data, so a
                        // total placed directly under the data and a total with only one blank row
                        // above it give the same message.
                        if (FlagDataCount > 0) CheckResult.Add(new ResultInfo("未於「總計金額」列，以二列空白與原資料間隔", -10, "6-1-OK=" + (location01 - 2) + ":" + (location01 - 1) + "=Type.Missing"));

                        bool FlagDataCount01 = false;
                        // The row three above the total, for example 67 for a total in row 70,
                        // must hold data. If it is empty, the gap is more than two blank rows.
                        TORSALIONode rw_T = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (location01 - 3).ToString());
                        List<TORSALIONode> r1_value01 = TORSALIONodeHelper.SearchNodesByName(rw_T, "c");
                        for (int i = 0; i < r1_value01.Count; i++)
                        {
                            TORSALIONode r_value = TORSALIONodeHelper.SearchNodeByName(r1_value01[i], "v");
                            if (r_value == null)
                            {
                                r1_value01.RemoveAt(i);
                                i--;
                            }
                        }
                        if (r1_value01 != null && r1_value01.Count > 0) FlagDataCount01 = true;
                        // If the row three above the total has no cell with a v child, one finding
                        // points at that row, for example 67:67, saying only two blank rows should
                        // separate the total from the data.
                        if (!FlagDataCount01) CheckResult.Add(new ResultInfo("「總計金額」列，僅需以二列空白與原資料間隔", -10, "6-1-OK=" + (location01 - 3) + ":" + (location01 - 3) + "=Type.Missing"));
                    }
                }
                else
                {
                    CheckResult.Add(new ResultInfo("找不到任何欄位", -10));
                }
            }
            else
            {
                CheckResult.Add(new ResultInfo("找不到【6-1-OK】之工作表", -10));
            }
            return CheckResult;
        }
    }
}
