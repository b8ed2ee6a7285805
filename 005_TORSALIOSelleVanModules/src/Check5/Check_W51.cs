/*
 * Grades a Word document's table against one practice question by walking WordprocessingML nodes
 * such as w:tbl, w:tr, w:tc and w:t. Check lowers the question ID and sends it to one private
 * checker. Each checker searches from StartNode and returns its own list of ResultInfo entries.
 * Each entry holds a message, a negative point value and a location string such as "table=1_3_5"
 * (one-based row and column, with column 0 meaning the whole row). Content checks compare cell
 * text after removing spaces. Format checks look for run, paragraph and border properties (w:sz,
 * w:szCs, w:jc, w:top, w:bottom and so on). Several checkers hand single-cell checks to
 * TORSALIONodeHelper.checkTableCell and append what it returns with mergeResultList. The checkers
 * share no fields and can run in any order.
 */
using System.Linq;
using System.Collections.Generic;
using TORSALIO.Core;
using System;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing carries over from one Check call to the
    /// next.
    /// </summary>
    public class Check_W51
    {
        /// <summary>
        /// Entry point. The ID is lowered before matching, so "D5101_07" and "d5101_07" reach the
        /// same checker, and a null ID throws at ToLower. An ID that matches no case returns the
        /// empty list made on the next line, which looks the same as a checker that found nothing
        /// to deduct.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                // Each case replaces resultList with the list the checker built. The empty list
                // from the top is what comes back only when no case matches.
                case "d5101_02": resultList = d5101_02(StartNode); break;
                case "d5101_03": resultList = d5101_03(StartNode); break;
                case "d5101_04": resultList = d5101_04(StartNode); break;
                case "d5101_05": resultList = d5101_05(StartNode); break;
                case "d5101_06": resultList = d5101_06(StartNode); break;
                case "d5101_07": resultList = d5101_07(StartNode); break;
                case "d5101_08": resultList = d5101_08(StartNode); break;
                case "d5101_09": resultList = d5101_09(StartNode); break;
                case "d5101_10": resultList = d5101_10(StartNode); break;
                case "d5101_11": resultList = d5101_11(StartNode); break;
                case "d5101_12": resultList = d5101_12(StartNode); break;
                case "d5101_13": resultList = d5101_13(StartNode); break;
                case "d5101_14": resultList = d5101_14(StartNode); break;
                case "d5101_15": resultList = d5101_15(StartNode); break;
                case "d5101_16": resultList = d5101_16(StartNode); break;
                case "d5101_17": resultList = d5101_17(StartNode); break;
            }
            return resultList;
        }

        /// <summary>
        /// Checks arithmetic row by row. In each row with at least five cells, the fifth cell must
        /// equal the third cell times the fourth. Rows are taken as numbers after removing spaces
        /// and commas.
        /// </summary>
        private static List<ResultInfo> d5101_02(TORSALIONode StartNode)
        {
            #region 內容加總

            // Collects one entry per row whose product does not match, plus one entry if no row
            // qualifies or there is no document.
            List<ResultInfo> resultList = new List<ResultInfo>();

            // A null StartNode, or one with no child nodes, gets a single -50 "no document" entry
            // instead of any row checks.
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // Rows are searched from StartNode, not from one w:tbl node, so rows from every
                // table under the start node take part.
                List<TORSALIONode> tableRowList = StartNode.SearchNodesByName("w:tr");
                int total = 0; int cnt = 0;

                // r is the zero-based index into that row list. Messages show it plus one.
                for (int r = 0; r < tableRowList.Count; r++)
                {
                    List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                    // Rows with four or fewer cells are skipped and not counted, so a short title
                    // row neither passes nor fails.
                    if (tableCellList.Count > 4)
                    {
                        // cnt only records that at least one five-cell row existed. Its value is
                        // not used in any deduction.
                        cnt++;  //總共幾筆
                        string itemvalue = "";
                        // Removing spaces and commas turns "122,134,290" into "122134290", which
                        // int.TryParse accepts.
                        itemvalue = tableCellList[4].getNodeText().Replace(" ", "");
                        itemvalue = itemvalue.Replace(",", "");

                        int itemtotal = 0;
                        // A cell that does not parse as int, such as header text or an empty cell,
                        // leaves itemtotal at 0.
                        if (int.TryParse(itemvalue, out total)) itemtotal = Convert.ToInt32(itemvalue);

                        string itemvalue1 = "";
                        itemvalue1 = tableCellList[3].getNodeText().Replace(" ", "");
                        itemvalue1 = itemvalue1.Replace(",", "");

                        int itemtotal1 = 0;
                        // itemtotal1 is read from index 3, the fourth column. It is the second
                        // factor in the product.
                        if (int.TryParse(itemvalue1, out total)) itemtotal1 = Convert.ToInt32(itemvalue1);

                        string itemvalue2 = "";
                        itemvalue2 = tableCellList[2].getNodeText().Replace(" ", "");
                        itemvalue2 = itemvalue2.Replace(",", "");

                        int itemtotal2 = 0;
                        // itemtotal2 is read from index 2, the third column. It is the first
                        // factor.
                        if (int.TryParse(itemvalue2, out total)) itemtotal2 = Convert.ToInt32(itemvalue2);

                        // Example: 2,890 × 42,261 = 122,134,290, so a row holding those three
                        // numbers passes. A header row turns all three cells into 0, and 0 × 0 =
                        // 0, so it passes too.
                        if (itemtotal2 * itemtotal1 != itemtotal)
                        {
                            // The location always points at column 5, the total cell, whichever
                            // factor is wrong.
                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第5欄內容「總額」應為該筆交易之「單價」 ╳ 「數量」", -50, "table=1_" + (r + 1) + "_5"));
                        }
                    }
                }

                // cnt is 0 only when no row under StartNode had more than four cells.
                if (cnt == 0)
                    resultList.Add(new ResultInfo("找不到任何欄位", -50, ""));

            }
            else
                resultList.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            #endregion

            return resultList;
        }

        /// <summary>
        /// Compares the rows under the header row against a fixed answer key. There is one key row
        /// per expected transaction, and the totals run in descending order from 122,134,290 down
        /// to 10,322,340.
        /// </summary>
        private static List<ResultInfo> d5101_03(TORSALIONode StartNode)
        {
            #region 內容指定項目是否正確

            List<ResultInfo> resultList = new List<ResultInfo>();
            // Same document guard as d5101_02: no start node or no children gives one -50 entry.
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // location will hold the zero-based index of the first row whose fifth cell reads
                // 總額, and find records whether such a row exists.
                int location = 0;
                bool find = false;

                //先找「總額」的位置，搜尋所有表格
                List<TORSALIONode> tableRowList = StartNode.SearchNodesByName("w:tr");
                for (int r = 0; r < tableRowList.Count; r++)
                {
                    List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                    if (tableCellList.Count > 4)
                    {
                        string itemvalue = "";
                        itemvalue = tableCellList[4].getNodeText().Replace(" ", "");
                        // This is an exact match after removing spaces. A header cell with extra
                        // characters is not recognised, and the whole question then scores a
                        // single -50.
                        if (itemvalue == "總額")
                        {
                            location = r;
                            find = true;
                            break;
                        }
                    }
                }

                if (!find)
                    resultList.Add(new ResultInfo("找不到「總額」標題欄位，無法進行評分", -50, ""));
                else
                {
                    // This counts rows in the whole document, not rows after the header. With the
                    // header at index 2, 45 rows leave only 42 data rows to compare.
                    if (tableRowList.Count < 45)
                        resultList.Add(new ResultInfo("資料內容不足", -50, ""));
                    else
                    {
                        //總額
                        string[] totalvalue = { "122,134,290", "115,795,140", "112,783,880", "102,694,230", "102,694,230", "83,144,760", "75,416,820", "70,575,870", "70,575,870", "66,734,610", "66,734,610", "63,121,680", "58,446,000", "56,035,560", "55,328,880", "48,974,400", "41,026,800", "35,587,120", "34,372,890", "34,368,000", "32,929,600", "32,929,600", "30,996,950", "30,042,840", "25,360,620", "24,681,210", "23,737,120", "22,365,070", "21,627,760", "19,661,600", "19,546,800", "18,934,520", "17,092,530", "17,092,530", "16,876,420", "16,097,160", "14,426,700", "14,426,700", "14,296,220", "14,275,080", "13,819,260", "13,627,680", "12,348,600", "11,085,780", "10,631,750", "10,322,340", "____", "____", "____", "____" };
                        //售價
                        string[] price = { "42,261", "42,261", "41,162", "42,261", "42,261", "36,467", "15,486", "42,261", "42,261", "36,467", "36,467", "25,976", "25,976", "24,577", "25,976", "21,480", "21,480", "25,976", "18,783", "21,480", "41,162", "41,162", "36,467", "15,486", "15,186", "13,487", "13,487", "24,577", "24,577", "24,577", "21,480", "41,162", "18,783", "18,783", "41,162", "15,186", "15,186", "15,186", "13,487", "18,783", "15,186", "15,486", "41,162", "15,186", "4,945", "24,577", "____", "____", "____", "____" };
                        //數量
                        string[] counts = { "2,890", "2,740", "2,740", "2,430", "2,430", "2,280", "4,870", "1,670", "1,670", "1,830", "1,830", "2,430", "2,250", "2,280", "2,130", "2,280", "1,910", "1,370", "1,830", "1,600", "800", "800", "850", "1,940", "1,670", "1,830", "1,760", "910", "880", "800", "910", "460", "910", "910", "410", "1,060", "950", "950", "1,060", "760", "910", "880", "300", "730", "2,150", "420", "____", "____", "____", "____" };
                        //客戶寶號
                        string[] shopname = { "溪泉電器工廠股份公司", "周家合板股份有限公司", "鐶琪塑膠股份有限公司", "菱生精密工業股份有限公司", "新益機械工廠股份公司", "洽興金屬工業股份公司", "漢寶農畜產企業公司", "太平洋汽門工業股份公司", "豐興鋼鐵(股)公司", "楓原設計公司", "國豐電線工廠股份有限公司", "台灣製罐工業股份有限公司", "達亞汽車股份有限公司", "漢寶農畜產企業公司", "太平洋汽門工業股份公司", "九和汽車股份有限公司", "台灣勝家實業股份有限公司", "東興振業股份有限公司", "強安鋼架工程股份有限公司", "喬福機械工業股份有限公司", "原帥電機股份有限公司", "台灣航空電子股份公司", "大喬機械公司", "台灣航空電子股份公司", "達亞汽車股份有限公司", "東興振業股份有限公司", "金興鋼鐵股份有限公司", "有萬貿易股份有限公司", "中友開發建設股份有限公司", "台灣釜屋電機股份有限公司", "天源義記機械股份公司", "九華營造工程股份有限公司", "新寶纖維股份有限公司", "家鄉事業股份有限公司", "集上科技股份有限公司", "日南紡織股份有限公司", "國光血清疫苗製造公司", "真正精機股份有限公司", "麥柏股份有限公司", "洽興金屬工業股份公司", "長生營造股份有限公司", "雅企科技(股)", "天源義記機械股份公司", "新益機械工廠股份公司", "東陽實業(股)公司", "九華營造工程股份有限公司", "____", "____", "____", "____" };
                        //業務姓名
                        string[] staffname = { "何文安", "蔡明遠", "許靜宜", "蘇建華", "黃子豪", "鄭立德", "楊淑芬", "劉冠宇", "高振邦", "蔡明遠", "許靜宜", "潘俊傑", "蘇建華", "楊淑芬", "劉冠宇", "楊淑芬", "趙怡君", "鄭立德", "方承恩", "何文安", "黃子豪", "邱婉婷", "何文安", "邱婉婷", "蘇建華", "鄭立德", "許靜宜", "楊淑芬", "黃子豪", "方承恩", "石永福", "許靜宜", "鄭立德", "潘俊傑", "劉冠宇", "邱婉婷", "劉冠宇", "高振邦", "趙怡君", "鄭立德", "劉冠宇", "葉佳蓉", "石永福", "黃子豪", "葉佳蓉", "許靜宜", "____", "____", "____", "____" };
                        // dbcnt is the shared index into the five parallel key arrays. It moves
                        // forward once per row after the header, including rows rejected for
                        // having too few cells, so each row is paired with the key entry at the
                        // same offset.
                        int dbcnt = 0;

                        // Example: with the header at index 2, row index 3 is compared with key
                        // entry 0 and row index 48 with entry 45. From row index 49 on, dbcnt is
                        // 46 and rows must be empty. If the document ends sooner, the later key
                        // entries are never used.
                        for (int r = location + 1; r < tableRowList.Count; r++)
                        {
                            //資料數少於46，後面應為空白
                            if (dbcnt >= 46)
                            {
                                // Rows past the key are judged on their whole text with spaces
                                // removed. Any remaining character marks the row with column 0 in
                                // its location.
                                string itemvalue = tableRowList[r].getNodeText().Replace(" ", "");
                                if (itemvalue.Length > 0)
                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列內容應為空白", -50, "table=1_" + (r + 1) + "_" + 0));
                            }
                            else
                            {
                                // Cells are taken from the row itself, so nested content inside a
                                // cell is searched only within that cell.
                                List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                                if (tableCellList.Count > 4)
                                {
                                    // The loop walks every cell, but the switch handles only
                                    // indexes 0 to 4, so a sixth or later cell is ignored.
                                    for (int c = 0; c < tableCellList.Count; c++)
                                    {
                                        // Spaces are removed but commas are kept, so numeric cells
                                        // must match the key's formatting exactly.
                                        string itemvalue = "";
                                        itemvalue = tableCellList[c].getNodeText().Replace(" ", "");
                                        // The expected column order is staff name, customer name,
                                        // quantity, unit price and total. This matches the header
                                        // order checked in d5101_06.
                                        switch (c)
                                        {
                                            case 0: //業務姓名
                                                // The comparison is ordinal and exact. "2890" fails
                                                // against "2,890", and so does a full-width comma or
                                                // any extra character.
                                                if (itemvalue != staffname[dbcnt])
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄內容應為" + staffname[dbcnt], -50, "table=1_" + (r + 1) + "_" + (c + 1)));
                                                break;
                                            case 1: //客戶寶號
                                                if (itemvalue != shopname[dbcnt])
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄內容應為" + shopname[dbcnt], -50, "table=1_" + (r + 1) + "_" + (c + 1)));
                                                break;
                                            case 2: //數量
                                                // Quantities are compared as text, not as numbers,
                                                // so a right value in a different format still costs
                                                // -50.
                                                if (itemvalue != counts[dbcnt])
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄內容應為" + counts[dbcnt], -50, "table=1_" + (r + 1) + "_" + (c + 1)));
                                                break;
                                            case 3: //售價
                                                if (itemvalue != price[dbcnt])
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄內容應為" + price[dbcnt], -50, "table=1_" + (r + 1) + "_" + (c + 1)));
                                                break;
                                            case 4: //總額
                                                // Each wrong cell costs -50 on its own, so a fully
                                                // wrong row costs -250.
                                                if (itemvalue != totalvalue[dbcnt])
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (c + 1) + "欄內容應為" + totalvalue[dbcnt], -50, "table=1_" + (r + 1) + "_" + (c + 1)));
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A row with fewer than five cells gets one -50 entry for the
                                    // whole row, and its key entry is still used up.
                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列不足五欄", -50, "table=1_" + (r + 1) + "_" + 0));
                                }

                                // This increment sits outside the five-cell test on purpose to
                                // keep the row-to-key pairing fixed.
                                dbcnt++;
                            }

                        }


                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            #endregion

            return resultList;
        }

        /// <summary>
        /// Checks that the table holds only transactions whose total is at least 10,000,000. Every
        /// five-cell row whose fifth cell is a nonzero number below that limit is flagged.
        /// </summary>
        private static List<ResultInfo> d5101_04(TORSALIONode StartNode)
        {
            #region 內容超過一千萬的個數

            List<ResultInfo> resultList = new List<ResultInfo>();

            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                // Rows again come from the whole document under StartNode, not from one table.
                List<TORSALIONode> tableRowList = StartNode.SearchNodesByName("w:tr");
                //總計多少筆
                int cnt = 0;
                for (int r = 0; r < tableRowList.Count; r++)
                {
                    List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                    if (tableCellList.Count > 4)
                    {
                        // As in d5101_02, cnt matters only for the "no fields" entry when it stays
                        // 0.
                        cnt++;  //總共幾筆
                        string intxt1 = "";
                        // The cell text is built by joining the value of each w:t node inside the
                        // fifth cell, in the order the search returns them.
                        List<TORSALIONode> subnodes = tableCellList[4].SearchNodesByName("w:t");
                        string Itemvalue = "";
                        for (int j = 0; j < subnodes.Count; j++)
                        {
                            Itemvalue = Itemvalue + subnodes[j].value;
                        }
                        intxt1 = Itemvalue.Replace(" ", "");
                        intxt1 = Itemvalue.Replace(",", "");
                        int itemtotal = 0;
                        int total = 0;
                        // Text that does not parse leaves total at 0. That happens for the header
                        // "總額" and for an empty cell.
                        if (int.TryParse(intxt1, out itemtotal)) total = Convert.ToInt32(intxt1);
                        // Both sides are bool, so the non-short-circuit & gives the same result as
                        // &&. A 0 is exempt, "9,999,999" is flagged, and "10,000,000" passes
                        // because the limit is inclusive.
                        if (total != 0 & total < 10000000)
                        {
                            // The location always points at column 5 of the offending row, with a
                            // -50 deduction.
                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第5欄內容「總額」不符合題目要求的應大於 10,000,000 （含）的所有交易", -50, "table=1_" + (r + 1) + "_5"));
                        }
                    }
                }
                // No row with more than four cells anywhere in the document gives one -50 entry.
                if (cnt == 0)
                    resultList.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                resultList.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            #endregion

            return resultList;
        }

        /// <summary>
        /// Checks the title text in the first table, with up to 220 points at stake.
        /// </summary>
        private static List<ResultInfo> d5101_05(TORSALIONode StartNode)
        {
            #region 內容指定項目是否正確

            List<ResultInfo> resultList = new List<ResultInfo>();

            // SearchNodeByName takes the first w:tbl found under StartNode. All the table-based
            // checkers below use that same first table.
            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode == null)
            {
                // With no table, the whole -220 is deducted at once, worded as 11 missing
                // characters.
                ResultInfo result = new ResultInfo("找不到表格第一列，遺失" + 11 + "個字", -220, "");
                resultList.Add(result);
            }
            else
            {
                // checkTableCell gets row 1, column 2 and a point value of -220 / 11. Integer
                // division makes that -20 each. The spec string names the expected title. Any
                // entries it returns are appended to resultList.
                TORSALIONodeHelper.mergeResultList(resultList,
                                                TORSALIONodeHelper.checkTableCell(tableNode, 1, 2, -220 / 11, new string[] { "text=民國90年產品銷售狀況" }));
            }

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks the five header labels. The header row is taken to be the first of the top three
        /// rows that has text, more than three cells and no "民國". If none of those qualify, the
        /// third row is used.
        /// </summary>
        private static List<ResultInfo> d5101_06(TORSALIONode StartNode)
        {
            #region 表格內容存在指定文字

            List<ResultInfo> resultList = new List<ResultInfo>();
            // The table is looked up before the guard below, so the guard checks StartNode's
            // children and the table's presence together.
            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");

            if (StartNode != null && StartNode.subnodes.Count > 0 && tableNode != null)
            {
                //RWA_12119 請依EXCEL的實務模擬標題列至上而下為前3列
                bool chkHeader = false;

                // Rows are taken from StartNode, while the cell checks below address tableNode.
                // The row index found here is used as a row number within the first table.
                List<TORSALIONode> tableRowList = StartNode.SearchNodesByName("w:tr");
                for (int r = 0; r < tableRowList.Count; r++)
                {
                    // Only indexes 0, 1 and 2 are looked at, matching the three title rows.
                    if (r >= 3) break;  //前3列為標題列
                    #region 表格內容存在指定文字
                    List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                    // The whole row's text with spaces removed decides whether this row is the
                    // header.
                    string itemvalue = tableRowList[r].getNodeText().Replace(" ", "");

                    // && binds tighter than ||, so the test reads (has text && more than 3 cells
                    // && no "民國") || r == 2. A title row with "民國" and a blank second row are
                    // passed over, and index 2 is then taken whatever it holds.
                    if ((itemvalue.Length > 0 && tableCellList.Count > 3 && !itemvalue.Contains("民國") ||
                        r==2))      //少含「民國90年產品銷售狀況」，直接驗證第3列
                    {
                        chkHeader = true;
                        #region 檢查標題欄位名稱
                        // r + 1 turns the zero-based index into the one-based row number
                        // checkTableCell receives. Each label is worth -20. The five labels total
                        // 14 characters (4 + 4 + 2 + 2 + 2), and 14 × -20 gives the -280 used
                        // below.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r + 1, 1, -20, new string[] { "text=業務姓名" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r + 1, 2, -20, new string[] { "text=客戶寶號" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r + 1, 3, -20, new string[] { "text=數量" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r + 1, 4, -20, new string[] { "text=單價" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r + 1, 5, -20, new string[] { "text=總額" }));
                        #endregion
                        // Only the first qualifying row is checked. Later rows are not looked at
                        // even if they also look like a header.
                        break;
                    }
                    #endregion
                }
                // The loop reaches index 2 whenever there are at least three rows, and index 2
                // always qualifies. So this entry appears only when fewer than three rows exist,
                // and it costs the full -280.
                if (!chkHeader)
                    resultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少14個字）", -280, ""));
            }
            else
                resultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少14個字）", -280, ""));

            #endregion

            return resultList;
        }

        /// <summary>
        /// Checks four formats of the title paragraph: size, italics, centring and single
        /// underline. Each missing format costs -10, so the most this question can deduct is -40.
        /// </summary>
        private static List<ResultInfo> d5101_07(TORSALIONode StartNode)
        {
            #region 內容指定項目是否正確
            //<w:sz w:val="32"/>
            //<w:i/>
            //<w:jc w:val="center"/> //置中
            //<w:u w:val="single"/>

            List<ResultInfo> resultList = new List<ResultInfo>();

            // The first table is used, and the title paragraph is searched for inside it.
            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");

            if (tableNode == null)
            {
                // Without a table, all four formats are charged at once with no location, giving
                // -40 in total.
                resultList.Add(new ResultInfo("找不到表格第一列，標題應設定為16 點", -10, ""));
                resultList.Add(new ResultInfo("找不到表格第一列，標題應設定為斜體字型", -10, ""));
                resultList.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                resultList.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
            }
            else
            {
                // SearchParagraph is given the full title text. If it finds no paragraph, none of
                // the formats can be checked.
                TORSALIONode nodeParagraph = tableNode.SearchParagraph(new string[] { "民國90年產品銷售狀況" });
                if (nodeParagraph == null)
                {
                    // A missing title gets the same four -10 entries, each placed at row 1 with
                    // column 0.
                    resultList.Add(new ResultInfo("找不到【民國90年產品銷售狀況】，標題應設定為16 點", -10, "table=1_1_0"));
                    resultList.Add(new ResultInfo("找不到【民國90年產品銷售狀況】，標題應設定為斜體字型", -10, "table=1_1_0"));
                    resultList.Add(new ResultInfo("找不到【民國90年產品銷售狀況】，應置中對齊", -10, "table=1_1_0"));
                    resultList.Add(new ResultInfo("找不到【民國90年產品銷售狀況】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // w:sz is in half-points, so a value of "32" means 16 pt. A paragraph sized 16
                    // pt through any other value, or through w:szCs alone, does not satisfy this
                    // test.
                    if (nodeParagraph.SearchNodeByAttrVal("w:sz", "w:val", "32") == null)
                        resultList.Add(new ResultInfo("標題應設定為16 點", -10, "table=1_1_0"));
                    // Any w:i element inside the paragraph counts as italic, because only its
                    // presence is tested.
                    if (nodeParagraph.SearchNodeByName("w:i") == null)
                        resultList.Add(new ResultInfo("標題應設定為斜體字型", -10, "table=1_1_0"));
                    // Centring is read from a w:jc element whose w:val is "center", found anywhere
                    // under the paragraph node.
                    if (nodeParagraph.SearchNodeByAttrVal("w:jc", "w:val", "center") == null)
                        resultList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    // The underline must be w:u with w:val "single". Double or other underline
                    // styles are charged -10.
                    if (nodeParagraph.SearchNodeByAttrVal("w:u", "w:val", "single") == null)
                        resultList.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }
            }

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks that the table repeats its header rows on each page, which Word marks with a
        /// w:tblHeader element in a row's properties.
        /// </summary>
        private static List<ResultInfo> d5101_08(TORSALIONode StartNode)
        {
            #region 內容指定項目是否正確
            //<w:tblHeader/>

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            // At least three w:tblHeader elements must exist anywhere in the first table. Which
            // rows carry them is not checked. A missing table fails the same test and gets the
            // same single -10 entry, with no location.
            if (tableNode == null || tableNode.SearchNodesByName("w:tblHeader").Count < 3)
            {
                resultList.Add(new ResultInfo("表格應重複標題列為前三列", -10, ""));
            }

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks paragraph alignment of the data cells in the first table, comparing each cell
        /// with a fixed alignment per column.
        /// </summary>
        private static List<ResultInfo> d5101_09(TORSALIONode StartNode)
        {
            #region 儲存格對齊格式必需和表格預設的格式相同（6分）
            //儲存格文字的對齊方式與表格預設的對齊格式須採用相同設定(標題不檢查）
            //1.業務姓名﹑2.客戶寶號 為向左對齊
            //3.數量﹑4.單價﹑5.總額 為向右對齊

            List<ResultInfo> resultList = new List<ResultInfo>();

            // Unlike d5101_06, rows here come from tableNode itself, so only the first table's
            // rows are counted and checked.
            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                // A table with fewer than three rows gets one deduction. Exactly three rows passes
                // with nothing checked, since the loop starts at row 4.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // One-based rows from 4 on are passed to checkTableCell. Columns 1
                    // and 2 must be left-aligned and columns 3 to 5 right-aligned.
                    for (int r = 4; r <= tableRowList.Count; r++)
                    {
                        // The "paragraph=,jc~left" spec and its -10 value are handed to
                        // checkTableCell, and whatever it reports is appended. A table with 49
                        // rows gives rows 4 to 49, which is 46 rows × 5 cells = 230 calls.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 1, -10, new string[] { "paragraph=,jc~left" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 2, -10, new string[] { "paragraph=,jc~left" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 3, -10, new string[] { "paragraph=,jc~right" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 4, -10, new string[] { "paragraph=,jc~right" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 5, -10, new string[] { "paragraph=,jc~right" }));
                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks that each of the five header labels in the first table is set to 12 pt.
        /// </summary>
        private static List<ResultInfo> d5101_10(TORSALIONode StartNode)
        {
            #region 儲存格字型大小和字型必需和表格預設的格式相同（8分）
            List<ResultInfo> resultList = new List<ResultInfo>();

            // Each label paragraph is found with SearchParagraph inside the first table. For each
            // one, the first paragraph found is the one checked.
            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Each label is searched for on its own, so a table missing one label still has
                // the other four checked.
                TORSALIONode nodeParagraph = tableNode.SearchParagraph(new string[] { "業務姓名" });
                TORSALIONode nodeParagraph1 = tableNode.SearchParagraph(new string[] { "客戶寶號" });
                TORSALIONode nodeParagraph2 = tableNode.SearchParagraph(new string[] { "數量" });
                TORSALIONode nodeParagraph3 = tableNode.SearchParagraph(new string[] { "單價" });
                TORSALIONode nodeParagraph4 = tableNode.SearchParagraph(new string[] { "總額" });

                // A missing label costs -10 with an empty location.
                if (nodeParagraph == null)
                    resultList.Add(new ResultInfo("找不到【業務姓名】欄位，應設定為12點字型", -10, ""));
                else if(nodeParagraph.SearchNodeByAttrVal("w:sz", "w:val", "24") == null &&
                        nodeParagraph.SearchNodeByAttrVal("w:szCs", "w:val", "24") == null)
                {
                    // A deduction follows only when some other explicit size is present. A
                    // paragraph with no w:sz or w:szCs value at all passes. For example, sz 28 is
                    // flagged, sz 24 passes, and no size element passes.
                    if (nodeParagraph.SearchAttrByAttrName("w:sz", "w:val") != null ||
                        nodeParagraph.SearchAttrByAttrName("w:szCs", "w:val") != null)
                        resultList.Add(new ResultInfo("【業務姓名】欄位應設定為12點", -10, "table=1_3_1"));
                }

                // Same rule for the second label, located at column 2.
                if (nodeParagraph1 == null)
                    resultList.Add(new ResultInfo("找不到【客戶寶號】欄位，應設定為12點字型", -10, ""));
                else if (nodeParagraph1.SearchNodeByAttrVal("w:sz", "w:val", "24") == null &&
                        nodeParagraph1.SearchNodeByAttrVal("w:szCs", "w:val", "24") == null)
                {
                    if (nodeParagraph1.SearchAttrByAttrName("w:sz", "w:val") != null ||
                        nodeParagraph1.SearchAttrByAttrName("w:szCs", "w:val") != null)
                        resultList.Add(new ResultInfo("【客戶寶號】欄位應設定為12點", -10, "table=1_3_2"));
                }

                // Same rule for the third label, located at column 3.
                if (nodeParagraph2 == null)
                    resultList.Add(new ResultInfo("找不到【數量】欄位，應設定為12點字型", -10, ""));
                else if (nodeParagraph2.SearchNodeByAttrVal("w:sz", "w:val", "24") == null &&
                        nodeParagraph2.SearchNodeByAttrVal("w:szCs", "w:val", "24") == null)
                {
                    if (nodeParagraph2.SearchAttrByAttrName("w:sz", "w:val") != null ||
                        nodeParagraph2.SearchAttrByAttrName("w:szCs", "w:val") != null)
                        resultList.Add(new ResultInfo("【數量】欄位應設定為12點", -10, "table=1_3_3"));
                }

                // Same rule for the fourth label, located at column 4.
                if (nodeParagraph3 == null)
                    resultList.Add(new ResultInfo("找不到【單價】欄位，應設定為12點字型", -10, ""));
                else if (nodeParagraph3.SearchNodeByAttrVal("w:sz", "w:val", "24") == null &&
                        nodeParagraph3.SearchNodeByAttrVal("w:szCs", "w:val", "24") == null)
                {
                    if (nodeParagraph3.SearchAttrByAttrName("w:sz", "w:val") != null ||
                        nodeParagraph3.SearchAttrByAttrName("w:szCs", "w:val") != null)
                        resultList.Add(new ResultInfo("【單價】欄位應設定為12點", -10, "table=1_3_4"));
                }

                // Same rule for the fifth label, located at column 5.
                if (nodeParagraph4 == null)
                    resultList.Add(new ResultInfo("找不到【總額】欄位，應設定為12點字型", -10, ""));
                else if (nodeParagraph4.SearchNodeByAttrVal("w:sz", "w:val", "24") == null &&
                        nodeParagraph4.SearchNodeByAttrVal("w:szCs", "w:val", "24") == null)
                {
                    if (nodeParagraph4.SearchAttrByAttrName("w:sz", "w:val") != null ||
                        nodeParagraph4.SearchAttrByAttrName("w:szCs", "w:val") != null)
                        resultList.Add(new ResultInfo("【總額】欄位應設定為12點", -10, "table=1_3_5"));
                }
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));



            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks the borders of one row, the table's header row. Each cell there needs single top
        /// and bottom borders of size 18, and each cell that falls short costs -10.
        /// </summary>
        private static List<ResultInfo> d5101_11(TORSALIONode StartNode)
        {
            #region 框線樣式設定（10分）
            //第一列，上下框線

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                #region 找到第一筆有數字的內容
                // cnt is raised once per failing cell. The result list holds one entry per failing
                // cell, so cnt adds nothing to the score.
                int cnt = 0;
                // A table with fewer than three rows gets one -10 entry and no border checks.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    bool getResult = false;
                    for (int r = 0; r < tableRowList.Count; r++)
                    {
                        // Only indexes 0 and 1 can be picked as the header here. Index 2 is taken
                        // below if neither was picked.
                        if (r < 2)
                        {
                            string itemvalue = tableRowList[r].getNodeText();
                            // A row qualifies if it has non-blank text with no '9', or if it
                            // contains "姓名". The title text holds "90", so the digit test keeps a
                            // title row from qualifying.
                            if ((!itemvalue.Contains("9") && itemvalue.Replace(" ", "").Length > 0) || itemvalue.Contains("姓名"))
                                getResult = true;
                            else if (itemvalue.Replace(" ", "").Length == 0 || itemvalue.Contains("民國") || itemvalue.Contains("狀況"))
                                continue;
                        }
                        //表格列數到第三列就開始檢查框線
                        if (r == 2)
                            getResult = true;
                        // When a row is picked, its cells are checked and the loop stops at the
                        // break below. Exactly one row's borders are inspected.
                        if (getResult)
                        {
                            #region 檢查指定框線
                            List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                            // Cells are read from the picked row in document order, and l is the
                            // zero-based column index.
                            for (int l = 0; l < tableCellList.Count; l++)
                            {
                                // Every branch of this switch applies the same four conditions.
                                // The first, second, last and middle cells are therefore judged
                                // alike.
                                switch (l)
                                {
                                    case 0:
                                        // Each border attribute is searched separately, so a
                                        // w:bottom element with val "single" and some other
                                        // w:bottom with sz 18 would together pass.
                                        if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                            tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||
                                            tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||
                                            tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)
                                        {
                                            cnt++;
                                            // The location is one-based, so index 0 of row index 2
                                            // is reported as "table=1_3_1".
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                    case 1:
                                        if (l == tableCellList.Count - 1)
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        else
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        break;
                                    default:
                                        if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)
                                        {
                                            cnt++;
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                }
                            }
                            // This break ends the row loop after the header row, so later rows are
                            // never examined here.
                            break;
                            #endregion
                        }
                    }
                }
                #endregion
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks that the table's second row holds no text.
        /// </summary>
        private static List<ResultInfo> d5101_12(TORSALIONode StartNode)
        {
            #region 內容指定項目是否正確
            //第2行應為空白（刪掉或留白）

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                // A table with fewer than two rows also fails. The test counts w:t nodes, not
                // characters, so a second row whose runs hold only spaces still fails.
                if (tableRowList.Count < 2 || tableRowList[1].SearchNodesByName("w:t").Count > 0)
                    resultList.Add(new ResultInfo("第二列應為空白", -10, "table=1_2_0"));
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks that data cells use a 12 pt complex-script size, reading only the w:szCs
        /// elements.
        /// </summary>
        private static List<ResultInfo> d5101_13(TORSALIONode StartNode)
        {
            #region 請調整表格內容字體
            //1.完成字體大小最後結果應為12點

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                // cnt counts w:szCs values that are not "24" across rows from index 2 to the end.
                // The report halves it with integer division. For example, 6 mismatched values
                // report 3 items and cost -30.
                int cnt = 0;
                // A table with fewer than three rows gets one -10 entry and no size checks.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // The loop starts at index 2, so the third row is included whether it is the
                    // header or data.
                    for (int r = 2; r < tableRowList.Count; r++)
                    {
                        //請以「szCs」為判斷基礎
                        List<TORSALIONode> tableRowSizeList = tableRowList[r].SearchNodesByName("w:szCs");
                        for (int s = 0; s < tableRowSizeList.Count; s++)
                        {
                            // A w:szCs node with no w:val attribute is skipped and not counted as
                            // a mismatch.
                            if (tableRowSizeList[s].attributes.Find(tableRowSizeList[s].ByAttrName("w:val")) != null)
                            {
                                if (tableRowSizeList[s].attributes.Find(tableRowSizeList[s].ByAttrName("w:val")).value != "24") //12*2
                                    cnt++;
                            }
                        }
                    }
                }

                //資料的數量連同標題
                if (cnt > 0)
                    resultList.Add(new ResultInfo("找到" + (cnt / 2).ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16((cnt / 2).ToString("0")), ""));

            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));


            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks the border layout across the whole first table. The header row needs single
        /// borders on all four sides. The first data row needs single sides and top with no bottom
        /// border. Middle rows need single sides with no top or bottom border. The last row needs
        /// single sides with no top border.
        /// </summary>
        private static List<ResultInfo> d5101_14(TORSALIONode StartNode)
        {
            #region 框線樣式設定
            //表格格線為黑色細實線（與網格線相同）

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                // cnt counts failing cells. Each failure already adds its own -10 entry, so cnt is
                // not used in scoring.
                int cnt = 0;
                // A table with fewer than three rows gets one -10 entry and nothing else is
                // checked.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    int chkLastRow = tableRowList.Count;    //最後一列

                    // chkFirstRow1 marks the row to be checked as the header. chkFirstRow2 marks
                    // the row to be checked as the first data row.
                    bool chkFirstRow1 = false, chkFirstRow2 = false;       //是否為第一列(有內容由於文字介紹可能會有兩列非表格內容，因此分開存取）
                    // Each counter becomes 1 once its row has been checked, so neither the header
                    // nor the first data row is checked twice.
                    int chkFirstRowCount1 = 0, chkFirstRowCount2 = 0;      //第一列已加第一次(表格內容前有兩列非表格內容，因此分開存取）

                    // Example: a title row at index 0 and a blank row at index 1 are both passed
                    // over. Index 2 is then forced to be the header and index 3 the first data
                    // row. Indexes 4 up to the second-to-last are middle rows, and the final index
                    // is the last row.
                    for (int r = 0; r < tableRowList.Count; r++)
                    {
                        if (r < 2)  //前兩列為說明文字，略過判斷
                        {
                            // The same header test as in d5101_11 runs here: non-blank text
                            // without '9', or text containing "姓名".
                            string itemvalue = tableRowList[r].getNodeText();
                            if ((!itemvalue.Contains("9") && itemvalue.Replace(" ", "").Length > 0) || itemvalue.Contains("姓名"))
                                chkFirstRow1 = true;        //第一列
                            else if (itemvalue.Replace(" ", "").Length == 0 || itemvalue.Contains("民國") || itemvalue.Contains("狀況"))
                                continue;
                        }
                        // If no header was found in the first two rows, index 2 becomes the
                        // header.
                        if (r == 2 && chkFirstRowCount1 == 0)
                            chkFirstRow1 = true;

                        //第四列才是文章
                        if (r == 3 && chkFirstRowCount2 == 0)
                            chkFirstRow2 = true;

                        #region 第一列
                        // Header rule: the left and right borders must be single with sz 12, and
                        // the top and bottom borders single with sz 18.
                        if (chkFirstRow1 && chkFirstRowCount1 == 0)
                        {
                            List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                            for (int l = 0; l < tableCellList.Count; l++)
                            {
                                // The three switch branches hold the same condition, so every cell
                                // in the header row is held to the same rule.
                                switch (l)
                                {
                                    case 0:
                                        if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                            tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                            tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||  //單線
                                            tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||  //18點除以8等於2.25磅
                                            tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                            tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                            tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||  //單線
                                            tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                        {
                                            cnt++;
                                            // Each failing cell costs -10 at its own one-based row
                                            // and column.
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                    case 1:
                                        if (l == tableCellList.Count - 1)
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||  //18點除以8等於2.25磅
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        else
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||  //18點除以8等於2.25磅
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        break;
                                    default:
                                        if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null ||  //18點除以8等於2.25磅
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null ||  //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                        {
                                            cnt++;
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                }
                            }
                            // Marking the header done and raising chkFirstRow2 sends the very next
                            // row into the first-data-row branch.
                            chkFirstRowCount1++;
                            chkFirstRow1 = false;
                            chkFirstRow2 = true;
                        }
                        #endregion
                        else if (chkFirstRow2 && chkFirstRowCount2 == 0)
                        {
                            #region 第一列之後的第一筆內容列
                            // First-data-row rule: the sides must be single with sz 12 and the top
                            // single with sz 18. The bottom may be absent or "nil".
                            List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                            for (int l = 0; l < tableCellList.Count; l++)
                            {
                                switch (l)
                                {
                                    case 0:
                                        // The bottom part fails only when a w:bottom element
                                        // exists and no w:bottom has val "nil". A cell with no
                                        // bottom border element passes that part.
                                        if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                        {
                                            cnt++;
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                    case 1:
                                        if (l == tableCellList.Count - 1)
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        else
                                        {
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                        }
                                        break;
                                    default:
                                        if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:top", "w:sz", "18") == null)   //18點除以8等於2.25磅
                                        {
                                            cnt++;
                                            resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                        }
                                        break;
                                }
                            }
                            // Clearing the flag and raising the counter makes every later row fall
                            // into the middle-row or last-row branch.
                            chkFirstRow2 = false;
                            chkFirstRowCount2++;
                            #endregion
                        }
                        else
                        {
                            //其它列中間列
                            List<TORSALIONode> tableCellList = tableRowList[r].SearchNodesByName("w:tc");
                            // Every row that reaches this point and is not the header or first
                            // data row is checked here. That includes rows from the first two
                            // indexes that were not skipped.
                            for (int l = 0; l < tableCellList.Count; l++)
                            {

                                // The last row is chosen by its index in the table. Its bottom
                                // border is not checked here.
                                if (r == tableRowList.Count - 1)//最後一列
                                {
                                    switch (l)
                                    {
                                        case 0:
                                            // Last-row rule: the sides must be single with sz 12,
                                            // and any w:top present must include a val of "nil".
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                            break;
                                        case 1:
                                            if (l == tableCellList.Count - 1)
                                            {
                                                if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                                {
                                                    cnt++;
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                                }
                                            }
                                            else
                                            {
                                                if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                                {
                                                    cnt++;
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                                }
                                            }
                                            break;
                                        default:
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                            break;
                                    }
                                }
                                else
                                {

                                    // Middle-row rule: the sides must be single with sz 12. Both
                                    // w:top and w:bottom must be absent or carry "nil".
                                    switch (l)
                                    {
                                        case 0:
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                            break;
                                        case 1:
                                            if (l == tableCellList.Count - 1)
                                            {
                                                if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                                {
                                                    cnt++;
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                                }
                                            }
                                            else
                                            {
                                                if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                    tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                    (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                     tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                                {
                                                    cnt++;
                                                    resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                                }
                                            }
                                            break;
                                        default:
                                            // As with the other switches, the default branch
                                            // repeats the same condition, so column position does
                                            // not change the rule.
                                            if (tableCellList[l].SearchNodeByAttrVal("w:right", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:right", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:bottom") != null) ||  //沒有框線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:val", "single") == null || //單線
                                                tableCellList[l].SearchNodeByAttrVal("w:left", "w:sz", "12") == null ||
                                                (tableCellList[l].SearchNodeByAttrVal("w:top", "w:val", "nil") == null &&
                                                 tableCellList[l].SearchNodeByName("w:top") != null))  //沒有框線
                                            {
                                                cnt++;
                                                resultList.Add(new ResultInfo("第" + (r + 1) + "列第" + (l + 1) + "欄 框線設定錯誤", -10, "table=1_" + (r + 1) + "_" + (l + 1)));
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        /// <summary>
        /// Checks only the bottom border of the first table's last row. Every cell there needs a
        /// single bottom border of size 18, and all failures are reported as one combined entry.
        /// </summary>
        private static List<ResultInfo> d5101_15(TORSALIONode StartNode)
        {
            #region 框線樣式設定（一次性問題，因此自訂檢查條件）
            //最下列要注意：（結尾）粗單線（和外框線相同），其餘沒有
            //最下列要注意：（列首、列末）粗單線（和外框線相同），其餘沒有

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                #region 找到第一筆有數字的內容
                // cnt counts failing cells in the last row and sets the size of the single
                // deduction below.
                int cnt = 0;
                // A table with fewer than three rows gets one -10 entry and no border check.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {

                    #region 檢查指定框線
                    // Only the final w:tr is read. Its cells give the columns to test.
                    List<TORSALIONode> tableCellList = tableRowList[tableRowList.Count - 1].SearchNodesByName("w:tc");
                    for (int l = 0; l < tableCellList.Count; l++)
                    {
                        // The three switch branches hold the same test, so each cell's bottom
                        // border is judged alike.
                        switch (l)
                        {
                            case 0:
                                // Both "single" and sz 18 must be found on w:bottom elements
                                // inside the cell, or the cell is counted as failing.
                                if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                    tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null)
                                {
                                    cnt++;
                                }
                                break;
                            case 1:
                                if (l == tableCellList.Count - 1)
                                {
                                    if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                        tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null)
                                    {
                                        cnt++;
                                    }
                                }
                                else
                                {
                                    if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                        tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null)
                                    {
                                        cnt++;
                                    }
                                }
                                break;
                            default:
                                if (tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:val", "single") == null ||
                                        tableCellList[l].SearchNodeByAttrVal("w:bottom", "w:sz", "18") == null)
                                {
                                    cnt++;
                                }
                                break;
                        }
                    }
                    #endregion
                }
                #endregion

                // Example: five cells with two failing give one entry reading 2 fields wrong,
                // costing -20, placed at the last row with column 0.
                if (cnt > 0)
                    resultList.Add(new ResultInfo("框線樣式設定錯誤共有" + cnt + "欄位框線設定錯誤", -10 * cnt, "table=1_" + tableRowList.Count + "_" + 0));

            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        /// <summary>
        /// Runs the same per-cell alignment checks as d5101_09, with the same -10 value for each
        /// cell. It is reached through its own question ID.
        /// </summary>
        private static List<ResultInfo> d5101_16(TORSALIONode StartNode)
        {
            #region 儲存格對齊格式必需和表格預設的格式相同（8分）（重複性問題）
            //儲存格文字的對齊方式與表格預設的對齊格式須採用相同設定(標題不檢查）
            //1.業務姓名﹑2.客戶寶號 為向左對齊
            //3.數量﹑4.單價﹑5.總額 為向右對齊

            List<ResultInfo> resultList = new List<ResultInfo>();

            TORSALIONode tableNode = StartNode.SearchNodeByName("w:tbl");
            if (tableNode != null)
            {
                // Rows come only from the first table. Their count sets the last row number passed
                // below.
                List<TORSALIONode> tableRowList = tableNode.SearchNodesByName("w:tr");

                // Fewer than three rows gives one -10 entry. With exactly three rows, the loop
                // below does not run and nothing is deducted.
                if (tableRowList.Count < 3)
                    resultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    // r is a one-based row number, and the loop includes Count itself. Example: a
                    // table with 10 rows checks rows 4 to 10, which is 7 rows × 5 cells = 35
                    // calls.
                    for (int r = 4; r <= tableRowList.Count; r++)
                    {
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 1, -10, new string[] { "paragraph=,jc~left" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 2, -10, new string[] { "paragraph=,jc~left" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 3, -10, new string[] { "paragraph=,jc~right" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 4, -10, new string[] { "paragraph=,jc~right" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tableNode, r, 5, -10, new string[] { "paragraph=,jc~right" }));
                    }
                }
            }
            else
                resultList.Add(new ResultInfo("找不到表格", -10, ""));

            return resultList;

            #endregion
        }

        private static List<ResultInfo> d5101_17(TORSALIONode StartNode)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            return resultList;
        }
    }
}
