/*
 * Grades a word-processing document that should hold a department sales and bonus table. Check
 * lower-cases a step ID and hands StartNode to one private rule; each rule builds and returns its
 * own list of ResultInfo entries, each holding a message, a negative amount and, when a row or
 * cell is at fault, a reference of the form table=1_row_col with a 1-based row. Every rule looks
 * for a w:tbl element under StartNode, gathers w:tr and w:tc nodes through TORSALIONodeHelper, and
 * compares cell text with hard-coded expected strings or checks WordprocessingML elements such as
 * w:sz, w:jc, border sides, w:shd and w:tblHeader. The rules share no state, so they can be called
 * in any order or alone. Most find their rows by content, such as the header row holding 姓名, the
 * department rows and the 部門加總 total rows, and when the table guard fails each rule returns one
 * entry with a flat penalty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using TORSALIO;
namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Holds only static members and no fields; every rule reads nothing but the StartNode passed
    /// to it, so calls do not affect one another.
    /// </summary>
    public class Check_W33
    {
        /// <summary>
        /// 依題號評分
        /// </summary>
        /// <param name="StepDetailQuestionID">評分細目</param>
        /// <param name="StartNode">文件資料實體</param>
        /// <returns>評分結果</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty so that a step ID with no matching case returns a list with no entries.
            // StepDetailQuestionID must not be null, because ToLower is called on it before any
            // case is tried.
            List<ResultInfo> ret = new List<ResultInfo>();
            // Lower-casing lets an ID such as D3301_07 reach the same rule as d3301_07; the cases
            // themselves are all written in lower case.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d3301_02": ret = d3301_02(StartNode); break;
                case "d3301_03": ret = d3301_03(StartNode); break;
                case "d3301_04": ret = d3301_04(StartNode); break;
                case "d3301_05": ret = d3301_05(StartNode); break;
                case "d3301_06": ret = d3301_06(StartNode); break;
                case "d3301_07": ret = d3301_07(StartNode); break;
                case "d3301_08": ret = d3301_08(StartNode); break;
                case "d3301_09": ret = d3301_09(StartNode); break;
                case "d3301_10": ret = d3301_10(StartNode); break;
                case "d3301_11": ret = d3301_11(StartNode); break;
                case "d3301_12": ret = d3301_12(StartNode); break;
                case "d3301_13": ret = d3301_13(StartNode); break;
                case "d3301_14": ret = d3301_14(StartNode); break;
                case "d3301_15": ret = d3301_15(StartNode); break;
                case "d3301_17": ret = d3301_17(StartNode); break;
                case "d3301_18": ret = d3301_18(StartNode); break;
                case "d3301_19": ret = d3301_19(StartNode); break;
                case "d3301_20": ret = d3301_20(StartNode); break;
                case "d3301_21": ret = d3301_21(StartNode); break;
            }
            return ret;
        }

        /// <summary>
        /// Checks the department column: the first cell of each row with at least four cells must
        /// show the four department names from rightString, in that order, each once, and every
        /// other cell of a department row must be blank. Each fault costs -50, and one more -50
        /// entry is added at the end when the sequence did not reach its end.
        /// </summary>
        private static List<ResultInfo> d3301_02(TORSALIONode StartNode)//43、正確列出部門名稱(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            // In this rule table1 only serves the guard below; the rows themselves are gathered
            // from StartNode, not from table1.
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                int intcount = 0;
                // Expected first-cell text in required order. The trailing empty entry is never
                // equal to a non-blank cell, so once all four names have matched, any further
                // department name falls to the else branch.
                string[] rightString = new string[5] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                // Position in rightString of the next department name the table must show.
                int intindex = 0;
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    // Rows with three or fewer cells, such as a row made of one merged cell, are
                    // not examined at all.
                    if (cellList.Count > 3)
                    {
                        string Cel1 = TORSALIONodeHelper.getNodeText(cellList[0]);
                        // A blank first cell is normal for the rows under a department, so it is
                        // skipped with no penalty and does not move intindex.
                        if (Cel1 == "") continue;
                        if (Cel1 == rightString[intindex])
                        {
                            // Cell 0 holds the name itself, so only the cells to its right are
                            // tested; each non-blank one adds a separate -50 entry, all pointing
                            // at column 0 of that row.
                            for (int j = 0; j < cellList.Count; j++)
                            {
                                if (j != 0)
                                {
                                    String Cell = TORSALIONodeHelper.getNodeText(cellList[j]);
                                    if (Cell.Length > 0)
                                    {
                                        ret.Add(new ResultInfo("第 " + (i + 1).ToString() + " 列 部門名稱【" + Cel1 + "】右方應為空白", -50, "table=1_" + (i + 1) + "_0"));
                                    }
                                }
                            }
                            // The index stops at the last, empty slot (4) instead of moving past the
                            // array. The later rightString[intindex] lookup then stays in range
                            // however many rows match.
                            if (rightString.Length - 1 > intindex) intindex += 1;
                        }
                        else
                        {
                            // The name is not the one expected next. If it is still one of the
                            // four, it is reported with the duplicate message, which also covers
                            // names out of order. Example: rows 業務一課, 業務三課, 業務二課, 業務四課 move
                            // intindex 0→1 on the first row, report the second row, move 1→2 on
                            // the third and report the fourth, leaving intindex at 2.
                            bool isocunter = false;
                            for (int j = 0; j < rightString.Length; j++)
                            {
                                if (rightString[j] == Cel1)
                                {
                                    ret.Add(new ResultInfo("第 " + (i + 1).ToString() + " 列 第 1 欄【" + Cel1 + "】為重複的部門名稱，每一「部門名稱」只能出現一次", -50, "table=1_" + (i + 1) + "_1"));
                                    isocunter = true;
                                    break;
                                }
                            }
                            if (!isocunter)
                            {
                                if (Cel1.Length > 0)
                                {
                                    // Text holding any of these four fragments, as in the header
                                    // row or a 部門加總 total row, is passed over silently; any other
                                    // unknown first-cell text is reported as extra content.
                                    if (Cel1.Contains("部門") || Cel1.Contains("總") || Cel1.Contains("計") || Cel1.Contains("銷")) continue;
                                    ret.Add(new ResultInfo("第 " + (i + 1).ToString() + " 列 部門名稱【" + Cel1 + "】為多的內容，找不到此部門相關資料", -50, "table=1_" + (i + 1) + "_0"));
                                }
                            }
                        }
                    }
                }
                // intindex equals 4 only once the fourth name has been matched. The empty last
                // entry lets a complete set in order end at 4.
                if (intcount > 0 || intindex != 4)
                {
                    // Added once, with no cell reference, whenever intindex stopped short of 4,
                    // for instance at 2 in the example above, or at 0 when no department name was
                    // found at all.
                    ret.Add(new ResultInfo("找不到部門名稱或部門名稱重複或是順序錯誤", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the salesperson column: the second cell of each row with at least four cells must
        /// list each department's four names from tax1 to tax4 in array order, each once, with a
        /// blank first cell on every name row. Each array keeps its own cursor, so the departments'
        /// names are tracked independently of one another.
        /// </summary>
        private static List<ResultInfo> d3301_03(TORSALIONode StartNode)//43、正確列出業務員姓名(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // One array per department, taken in the order of the messages at the end; each
                // holds four names followed by an empty entry that keeps a cursor at 4 inside the
                // array.
                string[] tax1 = { "王玉治", "吳美成", "林鳳春", "陳曉蘭", "" };
                string[] tax2 = { "向大鵬", "吳國信", "莊國雄", "陳雅賢", "" };
                string[] tax3 = { "朱金倉", "林玉堂", "張志輝", "謝穎青", "" };
                string[] tax4 = { "毛渝南", "李進祿", "林鵬翔", "郭曜明", "" };

                // For each array, intindexN is the position of the next expected name and
                // intcountN counts rows whose name belongs to that array but was not the one
                // expected.
                int intindex1 = 0;
                int intcount1 = 0;
                int intindex2 = 0;
                int intcount2 = 0;
                int intindex3 = 0;
                int intcount3 = 0;
                int intindex4 = 0;
                int intcount4 = 0;

                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 3)
                    {
                        // Only the ASCII space is removed, so a name typed with spaces between its
                        // characters still matches; other blank characters such as the full-width
                        // space stay in the text.
                        string Cell1 = TORSALIONodeHelper.getNodeText(cellList[0]).Replace(" ", "");
                        string Cell2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        // Rows whose name cell is blank, such as department, total and spacer
                        // rows, take no part in this check.
                        if (Cell2 == "") continue;
                        // A name equal to the one this array expects next must sit under a blank
                        // first cell, because department names go on their own rows; then the
                        // cursor advances, stopping at index 4.
                        if (Cell2 == tax1[intindex1])
                        {
                            if (Cell1.Length > 0) ret.Add(new ResultInfo("業務姓名【" + tax1[intindex1] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1"));

                            if (tax1.Length - 1 > intindex1)
                                intindex1 += 1;
                        }
                        else
                        {
                            // Any other name from this array is counted as a fault. Example: if
                            // the array's first name appears on two rows in a row, the first moves
                            // intindex1 to 1 and the second, no longer expected, bumps intcount1
                            // to 1; the other three names then match and intindex1 ends at 4, but
                            // the count alone triggers the final message. Names from other
                            // departments never appear in tax1, so they leave both counters
                            // untouched.
                            for (int x = 0; x < tax1.Count(); x++)
                            {
                                if (tax1[x] == Cell2) intcount1 += 1;
                            }
                        }
                        // The same test is repeated for each remaining array on every row; a name
                        // can belong to at most one array, so only that array's counters move.
                        if (Cell2 == tax2[intindex2])
                        {
                            if (Cell1.Length > 0) ret.Add(new ResultInfo("業務姓名【" + tax2[intindex2] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1"));
                            if (tax2.Length - 1 > intindex2)
                                intindex2 += 1;
                        }
                        else
                        {
                            for (int x = 0; x < tax2.Count(); x++)
                            {
                                if (tax2[x] == Cell2) intcount2 += 1;
                            }
                        }
                        if (Cell2 == tax3[intindex3])
                        {
                            if (Cell1.Length > 0) ret.Add(new ResultInfo("業務姓名【" + tax3[intindex3] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1"));
                            if (tax3.Length - 1 > intindex3)
                                intindex3 += 1;
                        }
                        else
                        {
                            for (int x = 0; x < tax3.Count(); x++)
                            {
                                if (tax3[x] == Cell2) intcount3 += 1;
                            }
                        }
                        if (Cell2 == tax4[intindex4])
                        {
                            if (Cell1.Length > 0) ret.Add(new ResultInfo("業務姓名【" + tax4[intindex4] + "】左方應為空白", -50, "table=1_" + (i + 1) + "_1"));
                            if (tax4.Length - 1 > intindex4)
                                intindex4 += 1;
                        }
                        else
                        {
                            for (int x = 0; x < tax4.Count(); x++)
                            {
                                if (tax4[x] == Cell2) intcount4 += 1;
                            }
                        }
                    }
                }
                // A department passes only when its four names all matched in order (cursor at 4)
                // and none of its names was seen out of place (count 0); otherwise one -50 entry
                // lists the expected order.
                if (intcount1 > 0 || intindex1 != 4)
                {
                    ret.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：王玉治、吳美成、林鳳春、陳曉蘭", -50, ""));
                }
                if (intcount2 > 0 || intindex2 != 4)
                {
                    ret.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：向大鵬、吳國信、莊國雄、陳雅賢", -50, ""));
                }
                if (intcount3 > 0 || intindex3 != 4)
                {
                    ret.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：朱金倉、林玉堂、張志輝、謝穎青", -50, ""));
                }
                if (intcount4 > 0 || intindex4 != 4)
                {
                    ret.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：毛渝南、李進祿、林鵬翔、郭曜明", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the 部門加總 total row of each department among rows with at least nine cells: cells
        /// 2, 3, 6 and 8 (1-based) must be blank and cells 4, 5, 7 and 9 must hold the exact totals
        /// for the current department. Each wrong cell costs -50, and a department whose total row
        /// was never seen costs a further -50.
        /// </summary>
        private static List<ResultInfo> d3301_04(TORSALIONode StartNode)//正確列出部門加總-部門名稱、年薪、業績目標、90年業績、達成毛利、業績獎金(25)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Department whose totals the next 部門加總 row is checked against; it starts at 1, so
                // a total row met before any department label is checked as the first department.
                int intpro = 1;
                bool ispro1 = false;
                bool ispro2 = false;
                bool ispro3 = false;
                bool ispro4 = false;
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    // Rows with fewer than nine cells cannot hold all the checked columns and are
                    // skipped, which also keeps the indexes 1 to 8 below in range.
                    if (cellList.Count > 8)
                    {
                        string Cell1 = TORSALIONodeHelper.getNodeText(cellList[0]).Replace(" ", "");
                        // The labels are tested before 部門加總, so a first cell that holds both a
                        // department label and 部門加總 only sets intpro and is not checked as a total
                        // row.
                        if (Cell1.Contains("業務一")) intpro = 1;
                        else if (Cell1.Contains("業務二")) intpro = 2;
                        else if (Cell1.Contains("業務三")) intpro = 3;
                        else if (Cell1.Contains("業務四")) intpro = 4;
                        else if (Cell1.Contains("部門加總"))
                        {
                            string Cell11 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                            string Cell12 = TORSALIONodeHelper.getNodeText(cellList[2]).Replace(" ", "");
                            string Cell13 = TORSALIONodeHelper.getNodeText(cellList[3]).Replace(" ", "");
                            string Cell14 = TORSALIONodeHelper.getNodeText(cellList[4]).Replace(" ", "");
                            string Cell15 = TORSALIONodeHelper.getNodeText(cellList[5]).Replace(" ", "");
                            string Cell16 = TORSALIONodeHelper.getNodeText(cellList[6]).Replace(" ", "");
                            string Cell17 = TORSALIONodeHelper.getNodeText(cellList[7]).Replace(" ", "");
                            string Cell18 = TORSALIONodeHelper.getNodeText(cellList[8]).Replace(" ", "");
                            // The expected values are compared as exact strings after space
                            // removal, so a total written with thousands separators, such as
                            // 347,680,000, does not match 347680000 and is reported.
                            switch (intpro)
                            {
                                case 1:
                                    if (Cell11.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第2欄 業務一課之【部門加總-業務姓名】內容應為：空白", -50, "table=1_" + (i + 1) + "_2"));
                                    if (Cell12.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第3欄 業務一課之【部門加總-年薪】內容應為：空白", -50, "table=1_" + (i + 1) + "_3"));
                                    if (Cell13 != "347680000") ret.Add(new ResultInfo("第" + (i + 1) + "列 第4欄 業務一課之【部門加總-業績目標】內容應為：347680000", -50, "table=1_" + (i + 1) + "_4"));
                                    if (Cell14 != "247867390") ret.Add(new ResultInfo("第" + (i + 1) + "列 第5欄 業務一課之【部門加總-90年業績】內容應為：247867390", -50, "table=1_" + (i + 1) + "_5"));
                                    if (Cell15.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第6欄 業務一課之【部門加總-業績達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_6"));
                                    if (Cell16 != "106593350") ret.Add(new ResultInfo("第" + (i + 1) + "列 第7欄 業務一課之【部門加總-達成毛利】內容應為：106593350", -50, "table=1_" + (i + 1) + "_7"));
                                    if (Cell17.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第8欄 業務一課之【部門加總-毛利達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_8"));
                                    if (Cell18 != "505577") ret.Add(new ResultInfo("第" + (i + 1) + "列 第9欄 業務一課之【部門加總-業績獎金】內容應為：505577", -50, "table=1_" + (i + 1) + "_9"));
                                    // After a total row is checked intpro moves on, so a following
                                    // total row with no department label in between is checked
                                    // against the next department. Case 4 does not advance, so any
                                    // later total row is checked again as the fourth department.
                                    intpro += 1;
                                    ispro1 = true;
                                    break;
                                case 2:
                                    if (Cell11.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第2欄 業務二課之【部門加總-業務姓名】內容應為：空白", -50, "table=1_" + (i + 1) + "_2"));
                                    if (Cell12.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第3欄 業務二課之【部門加總-年薪】內容應為：空白", -50, "table=1_" + (i + 1) + "_3"));
                                    if (Cell13 != "299720000") ret.Add(new ResultInfo("第" + (i + 1) + "列 第4欄 業務二課之【部門加總-業績目標】內容應為：299720000", -50, "table=1_" + (i + 1) + "_4"));
                                    if (Cell14 != "219769732") ret.Add(new ResultInfo("第" + (i + 1) + "列 第5欄 業務二課之【部門加總-90年業績】內容應為：219769732", -50, "table=1_" + (i + 1) + "_5"));
                                    if (Cell15.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第6欄 業務二課之【部門加總-業績達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_6"));
                                    if (Cell16 != "94507620") ret.Add(new ResultInfo("第" + (i + 1) + "列 第7欄 業務二課之【部門加總-達成毛利】內容應為：94507620", -50, "table=1_" + (i + 1) + "_7"));
                                    if (Cell17.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第8欄 業務二課之【部門加總-毛利達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_8"));
                                    if (Cell18 != "548577") ret.Add(new ResultInfo("第" + (i + 1) + "列 第9欄 業務二課之【部門加總-業績獎金】內容應為：548577", -50, "table=1_" + (i + 1) + "_9"));
                                    intpro += 1;
                                    ispro2 = true;
                                    break;
                                case 3:
                                    if (Cell11.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第2欄 業務三課之【部門加總-業務姓名】內容應為：空白", -50, "table=1_" + (i + 1) + "_2"));
                                    if (Cell12.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第3欄 業務三課之【部門加總-年薪】內容應為：空白", -50, "table=1_" + (i + 1) + "_3"));
                                    if (Cell13 != "400000000") ret.Add(new ResultInfo("第" + (i + 1) + "列 第4欄 業務三課之【部門加總-業績目標】內容應為：400000000", -50, "table=1_" + (i + 1) + "_4"));
                                    if (Cell14 != "310152340") ret.Add(new ResultInfo("第" + (i + 1) + "列 第5欄 業務三課之【部門加總-90年業績】內容應為：310152340", -50, "table=1_" + (i + 1) + "_5"));
                                    if (Cell15.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第6欄 業務三課之【部門加總-業績達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_6"));
                                    if (Cell16 != "133382180") ret.Add(new ResultInfo("第" + (i + 1) + "列 第7欄 業務三課之【部門加總-達成毛利】內容應為：133382180", -50, "table=1_" + (i + 1) + "_7"));
                                    if (Cell17.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第8欄 業務三課之【部門加總-毛利達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_8"));
                                    if (Cell18 != "320752") ret.Add(new ResultInfo("第" + (i + 1) + "列 第9欄 業務三課之【部門加總-業績獎金】內容應為：320752", -50, "table=1_" + (i + 1) + "_9"));
                                    intpro += 1;
                                    ispro3 = true;
                                    break;
                                case 4:
                                    if (Cell11.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第2欄 業務四課之【部門加總-業務姓名】內容應為：空白", -50, "table=1_" + (i + 1) + "_2"));
                                    if (Cell12.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第3欄 業務四課之【部門加總-年薪】內容應為：空白", -50, "table=1_" + (i + 1) + "_3"));
                                    if (Cell13 != "356400000") ret.Add(new ResultInfo("第" + (i + 1) + "列 第4欄 業務四課之【部門加總-業績目標】內容應為：356400000", -50, "table=1_" + (i + 1) + "_4"));
                                    if (Cell14 != "288444890") ret.Add(new ResultInfo("第" + (i + 1) + "列 第5欄 業務四課之【部門加總-90年業績】內容應為：288444890", -50, "table=1_" + (i + 1) + "_5"));
                                    if (Cell15.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第6欄 業務四課之【部門加總-業績達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_6"));
                                    if (Cell16 != "124050510") ret.Add(new ResultInfo("第" + (i + 1) + "列 第7欄 業務四課之【部門加總-達成毛利】內容應為：124050510", -50, "table=1_" + (i + 1) + "_7"));
                                    if (Cell17.Length > 0) ret.Add(new ResultInfo("第" + (i + 1) + "列 第8欄 業務四課之【部門加總-毛利達成率】內容應為：空白", -50, "table=1_" + (i + 1) + "_8"));
                                    if (Cell18 != "649120") ret.Add(new ResultInfo("第" + (i + 1) + "列 第9欄 業務四課之【部門加總-業績獎金】內容應為：649120", -50, "table=1_" + (i + 1) + "_9"));
                                    ispro4 = true;
                                    break;
                            }
                        }
                    }
                }
                // The flags are set only inside the switch, so each missing department adds its
                // own -50 entry even when the others were found.
                if (!ispro1) ret.Add(new ResultInfo("找不到 業務一課 之 部門加總", -50, ""));
                if (!ispro2) ret.Add(new ResultInfo("找不到 業務二課 之 部門加總", -50, ""));
                if (!ispro3) ret.Add(new ResultInfo("找不到 業務三課 之 部門加總", -50, ""));
                if (!ispro4) ret.Add(new ResultInfo("找不到 業務四課 之 部門加總", -50, ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the fifth column against each salesperson's expected value, keyed by the name in
        /// the second column of rows with at least nine cells. A wrong value costs -50 at that
        /// cell, and each name never checked costs -50 at the end.
        /// </summary>
        private static List<ResultInfo> d3301_05(TORSALIONode StartNode)//正確列出「90年度業績」(25)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Expected cell text keyed by name. The dictionary is emptied as names are
                // checked, and whatever is left afterwards is what the table lacks.
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "59329290");
                tax11.Add("吳美成", "77134650");
                tax11.Add("林鳳春", "70161300");
                tax11.Add("陳曉蘭", "41242150");
                tax11.Add("向大鵬", "27513690");
                tax11.Add("吳國信", "64682552");
                tax11.Add("莊國雄", "66217360");
                tax11.Add("陳雅賢", "61356130");
                tax11.Add("朱金倉", "101364940");
                tax11.Add("林玉堂", "55465540");
                tax11.Add("張志輝", "49453610");
                tax11.Add("謝穎青", "103868250");
                tax11.Add("毛渝南", "69012160");
                tax11.Add("李進祿", "81077210");
                tax11.Add("林鵬翔", "82954970");
                tax11.Add("郭曜明", "55400550");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel5 = "";
                        Cel5 = TORSALIONodeHelper.getNodeText(cellList[4]).Replace(" ", "");
                        // A row whose name or value cell is blank is skipped without using up its
                        // entry, so that name is later reported as not found unless another row
                        // supplies a value.
                        if (Cel2 == "" || Cel5 == "") continue;
                        // Names not in the dictionary, such as header text, are ignored, and so is
                        // a second row for a name already removed.
                        if (tax11.ContainsKey(Cel2))
                        {
                            if (tax11[Cel2] != Cel5)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第5欄【" + Cel2 + "】的90年度業績應為：【" + tax11[Cel2] + "】", -50, "table=1_" + (i + 1) + "_5"));
                            }
                            // Removing the entry means each name is judged once, by the first row
                            // that has both cells filled; a later duplicate row is neither
                            // rewarded nor penalised here.
                            tax11.Remove(Cel2);
                        }
                    }
                }
                // Each leftover entry adds one -50 entry with no cell reference; with no matching
                // rows at all, sixteen such entries come out.
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及90年業績：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Reports each row with at least nine cells whose fifth cell reads as the integer zero,
        /// costing -50 per row.
        /// </summary>
        private static List<ResultInfo> d3301_06(TORSALIONode StartNode)//沒有業績的業務員不須列印
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel5 = "";
                        Cel5 = TORSALIONodeHelper.getNodeText(cellList[4]).Replace(" ", "");
                        int intt = 0;
                        // 999 is kept for text that does not parse, so only a cell that really
                        // reads as zero can reach the check below.
                        int intt2 = 999;
                        // Int32.TryParse with default options accepts an optional sign and
                        // surrounding whitespace but no thousands separators. Example: 0 and 00
                        // both give 0 and are reported; 12,345 and an empty cell fail to parse,
                        // keep 999 and pass.
                        if (Int32.TryParse(Cel5, out intt))
                            intt2 = Convert.ToInt32(Cel5);
                        if (intt2 == 0)
                            ret.Add(new ResultInfo("沒有業績的業務員，不須列印", -50, "table=1_" + (i + 1) + "_5"));
                    }
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Same dictionary walk as d3301_05, applied to the sixth column, which must hold each
        /// salesperson's rate as exact text with two decimals and a percent sign; for example 68.3%
        /// or 0.6826 would not equal an expected 68.26% and costs -50.
        /// </summary>
        private static List<ResultInfo> d3301_07(TORSALIONode StartNode)//正確列出「業績達成率」(100)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Expected rate text keyed by name; entries left after the loop are reported as
                // missing.
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "68.26%");
                tax11.Add("吳美成", "88.74%");
                tax11.Add("林鳳春", "80.72%");
                tax11.Add("陳曉蘭", "47.45%");
                tax11.Add("向大鵬", "36.72%");
                tax11.Add("吳國信", "86.32%");
                tax11.Add("莊國雄", "88.37%");
                tax11.Add("陳雅賢", "81.88%");
                tax11.Add("朱金倉", "101.36%");
                tax11.Add("林玉堂", "55.47%");
                tax11.Add("張志輝", "49.45%");
                tax11.Add("謝穎青", "103.87%");
                tax11.Add("毛渝南", "77.45%");
                tax11.Add("李進祿", "91.00%");
                tax11.Add("林鵬翔", "93.10%");
                tax11.Add("郭曜明", "62.18%");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel6 = "";
                        Cel6 = TORSALIONodeHelper.getNodeText(cellList[5]).Replace(" ", "");
                        // Blank name or rate cells are skipped, leaving that name's entry in place
                        // for the not-found report.
                        if (Cel2 == "" || Cel6 == "") continue;
                        if (tax11.ContainsKey(Cel2))
                        {
                            if (tax11[Cel2] != Cel6)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第6欄【" + Cel2 + "】的業績達成率應為：【" + tax11[Cel2] + "】", -50, "table=1_" + (i + 1) + "_6"));
                            }
                            // Only the first complete row for a name is judged; any later one is
                            // ignored once the entry is gone.
                            tax11.Remove(Cel2);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及業績達成率：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Same dictionary walk as d3301_05, applied to the seventh column, which must hold each
        /// salesperson's value as a plain digit string; each wrong cell and each name never checked
        /// cost -50.
        /// </summary>
        private static List<ResultInfo> d3301_08(TORSALIONode StartNode)//正確列出「達成毛利」(100)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "25514060");
                tax11.Add("吳美成", "33170560");
                tax11.Add("林鳳春", "30170840");
                tax11.Add("陳曉蘭", "17737890");
                tax11.Add("向大鵬", "11832440");
                tax11.Add("吳國信", "27814650");
                tax11.Add("莊國雄", "28476860");
                tax11.Add("陳雅賢", "26383670");
                tax11.Add("朱金倉", "43594490");
                tax11.Add("林玉堂", "23854150");
                tax11.Add("張志輝", "21266930");
                tax11.Add("謝穎青", "44666610");
                tax11.Add("毛渝南", "29679270");
                tax11.Add("李進祿", "34869930");
                tax11.Add("林鵬翔", "35674760");
                tax11.Add("郭曜明", "23826550");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel7 = "";
                        Cel7 = TORSALIONodeHelper.getNodeText(cellList[6]).Replace(" ", "");
                        // A blank seventh cell leaves the name in tax11, so it ends up among the
                        // not-found entries.
                        if (Cel2 == "" || Cel7 == "") continue;
                        if (tax11.ContainsKey(Cel2))
                        {
                            if (tax11[Cel2] != Cel7)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第7欄【" + Cel2 + "】的達成毛利應為：【" + tax11[Cel2] + "】", -50, "table=1_" + (i + 1) + "_7"));
                            }
                            tax11.Remove(Cel2);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及達成毛利：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Same dictionary walk as d3301_05, applied to the eighth column, where each expected rate
        /// is text with two decimals and a percent sign compared exactly.
        /// </summary>
        private static List<ResultInfo> d3301_09(TORSALIONode StartNode)//正確列出「毛利達成率」(100)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "29.35%");
                tax11.Add("吳美成", "38.16%");
                tax11.Add("林鳳春", "34.71%");
                tax11.Add("陳曉蘭", "20.41%");
                tax11.Add("向大鵬", "15.79%");
                tax11.Add("吳國信", "37.12%");
                tax11.Add("莊國雄", "38.00%");
                tax11.Add("陳雅賢", "35.21%");
                tax11.Add("朱金倉", "43.59%");
                tax11.Add("林玉堂", "23.85%");
                tax11.Add("張志輝", "21.27%");
                tax11.Add("謝穎青", "44.67%");
                tax11.Add("毛渝南", "33.31%");
                tax11.Add("李進祿", "39.14%");
                tax11.Add("林鵬翔", "40.04%");
                tax11.Add("郭曜明", "26.74%");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel8 = "";
                        Cel8 = TORSALIONodeHelper.getNodeText(cellList[7]).Replace(" ", "");
                        if (Cel2 == "" || Cel8 == "") continue;
                        if (tax11.ContainsKey(Cel2))
                        {
                            if (tax11[Cel2] != Cel8)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第8欄【" + Cel2 + "】的毛利達成率應為：【" + tax11[Cel2] + "】", -50, "table=1_" + (i + 1) + "_8"));
                            }
                            // Removing the name ends its check, so the leftover loop below reports
                            // only names with no complete row.
                            tax11.Remove(Cel2);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及毛利達成率：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks only the four salespeople listed in tax11, whose ninth-column bonus must read
        /// exactly 0; a non-zero value costs -50 at that cell, and a missing name or blank bonus
        /// cell costs -50 at the end. All other names are ignored here and checked by d3301_11.
        /// </summary>
        private static List<ResultInfo> d3301_10(TORSALIONode StartNode)//正確列出「業績獎金」(100)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("陳曉蘭", "0");
                tax11.Add("向大鵬", "0");
                tax11.Add("林玉堂", "0");
                tax11.Add("張志輝", "0");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel9 = "";
                        Cel9 = TORSALIONodeHelper.getNodeText(cellList[8]).Replace(" ", "");
                        // A blank ninth cell is skipped, so a bonus left empty instead of written
                        // as 0 is reported by the leftover loop.
                        if (Cel2 == "" || Cel9 == "") continue;
                        if (tax11.ContainsKey(Cel2))
                        {
                            // The comparison is on text, so 0.00 or a dash does not equal 0 and is
                            // reported.
                            if (tax11[Cel2] != Cel9)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第9欄【" + Cel2 + "】因達成率未達標準 故業績獎金為零", -50, "table=1_" + (i + 1) + "_9"));
                            }
                            tax11.Remove(Cel2);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】其因不符達成率標準 故沒有業績獎金", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the ninth column for all sixteen salespeople against exact digit strings; the
        /// four zero entries overlap with d3301_10, so a wrong value for those names would be
        /// reported by both rules.
        /// </summary>
        private static List<ResultInfo> d3301_11(TORSALIONode StartNode)//正確列出「業績獎金」(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "117442");
                tax11.Add("吳美成", "152678");
                tax11.Add("林鳳春", "235457");
                tax11.Add("陳曉蘭", "0");
                tax11.Add("向大鵬", "0");
                tax11.Add("吳國信", "157903");
                tax11.Add("莊國雄", "171265");
                tax11.Add("陳雅賢", "219409");
                tax11.Add("朱金倉", "194937");
                tax11.Add("林玉堂", "0");
                tax11.Add("張志輝", "0");
                tax11.Add("謝穎青", "125815");
                tax11.Add("毛渝南", "291013");
                tax11.Add("李進祿", "112476");
                tax11.Add("林鵬翔", "165703");
                tax11.Add("郭曜明", "79928");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel9 = "";
                        Cel9 = TORSALIONodeHelper.getNodeText(cellList[8]).Replace(" ", "");
                        // Blank name or bonus cells are skipped and leave the entry for the
                        // not-found report.
                        if (Cel2 == "" || Cel9 == "") continue;
                        if (tax11.ContainsKey(Cel2))
                        {
                            if (tax11[Cel2] != Cel9)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第9欄【" + Cel2 + "】的業績獎金應為：【" + tax11[Cel2] + "】", -50, "table=1_" + (i + 1) + "_9"));
                            }
                            tax11.Remove(Cel2);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及業績獎金：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }

        /// <summary>
        /// Checks the annual salary in the third column (index 2) against each salesperson's
        /// expected digit string, keyed by the name in the second column (index 1) of rows with at
        /// least nine cells.
        /// </summary>
        private static List<ResultInfo> d3301_12(TORSALIONode StartNode)//正確列出「年薪」(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                Dictionary<string, string> tax11 = new Dictionary<string, string>();
                tax11.Add("王玉治", "430128");
                tax11.Add("吳美成", "430128");
                tax11.Add("林鳳春", "729240");
                tax11.Add("陳曉蘭", "364620");
                tax11.Add("向大鵬", "289224");
                tax11.Add("吳國信", "457320");
                tax11.Add("莊國雄", "484512");
                tax11.Add("陳雅賢", "669912");
                tax11.Add("朱金倉", "480804");
                tax11.Add("林玉堂", "315180");
                tax11.Add("張志輝", "389340");
                tax11.Add("謝穎青", "302820");
                tax11.Add("毛渝南", "939360");
                tax11.Add("李進祿", "309000");
                tax11.Add("林鵬翔", "444960");
                tax11.Add("郭曜明", "321360");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 8)
                    {
                        // Here Cel1 is the name cell at index 1 and Cel2 the salary cell at index
                        // 2.
                        string Cel1 = "";
                        Cel1 = TORSALIONodeHelper.getNodeText(cellList[1]).Replace(" ", "");
                        string Cel2 = "";
                        Cel2 = TORSALIONodeHelper.getNodeText(cellList[2]).Replace(" ", "");
                        if (Cel1 == "" || Cel2 == "") continue;
                        if (tax11.ContainsKey(Cel1))
                        {
                            if (tax11[Cel1] != Cel2)
                            {
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第2欄【" + Cel1 + "】的年薪為：【" + tax11[Cel1] + "】", -50, "table=1_" + (i + 1) + "_2"));
                            }
                            // Each name is judged by its first complete row; leftover names are
                            // reported after the loop.
                            tax11.Remove(Cel1);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> pair in tax11)
                {
                    ret.Add(new ResultInfo("找不到姓名：【" + pair.Key + "】及年薪：【" + pair.Value + "】", -50, ""));
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the title and subtitle: among the first four rows, the first non-blank row must
        /// show the title text in its first cell and the second non-blank row the subtitle text.
        /// checkTableCell does the comparison with -20 as its amount, and its entries are merged
        /// into ret.
        /// </summary>
        private static List<ResultInfo> d3301_13(TORSALIONode StartNode)//正確列出報表標題、副標題(20)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // has6 and has13 record whether the title row and the subtitle row have been
                // taken.
                bool has6 = false;
                bool has13 = false;
                for (int i = 0; i < Rows.Count; i++)
                {
                    // Rows from the fifth on are never considered, so a title placed lower counts
                    // as missing.
                    if (i >= 4) break;
                    string strrow = TORSALIONodeHelper.getNodeText(Rows[i]).Replace(" ", "");
                    // Blank rows are skipped without using up a slot, so a blank row above the
                    // title does not shift which row is taken as title.
                    if (strrow.Length <= 0) continue;
                    if (!has6)
                    {
                        has6 = true;
                        // checkTableCell is given the 1-based row i+1 and column 1 of table1, with
                        // the expected text passed as a text= specification.
                        TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 1, -20, new string[] { "text=頂新資訊公司" }));
                    }
                    else if (!has13)
                    {
                        has13 = true;
                        TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 1, -20, new string[] { "text=90年業務部門業績獎金報表" }));
                    }
                }
                // The penalties equal 20 per character named in each message: 6 × 20 = 120, 13 ×
                // 20 = 260, and 19 × 20 = 380 for the missing table below.
                if (!has6) ret.Add(new ResultInfo("找不到報表標題（缺少6個字）", -120, ""));
                if (!has13) ret.Add(new ResultInfo("找不到報表副標題（缺少13個字）", -260, ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分（缺少19個字）", -380, ""));
            return ret;
        }
        /// <summary>
        /// Checks the header row: the first of the first five rows that is not blank, has at least
        /// nine cells and holds neither title fragment must show the nine column names in order.
        /// Each cell is checked through checkTableCell with -20, and only that one row is examined.
        /// </summary>
        private static List<ResultInfo> d3301_14(TORSALIONode StartNode)//正確列出欄位名稱(40)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool has0 = false;
                for (int i = 0; i < Rows.Count; i++)
                {
                    // The header is expected within the first five rows; a header further down is
                    // treated as missing.
                    if (i >= 5) break;
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    string strrow = TORSALIONodeHelper.getNodeText(Rows[i]).Replace(" ", "");
                    // Rows that are blank, too narrow, or whose text contains either title
                    // fragment are passed over, so the title and subtitle rows cannot be taken for
                    // the header.
                    if (strrow.Length <= 0 || cellList.Count <= 8 || strrow.Contains("頂新") || strrow.Contains("報表")) continue;
                    has0 = true;
                    // Columns are passed 1-based to checkTableCell along with the 1-based row i+1.
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 1, -20, new string[] { "text=部門名稱" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 2, -20, new string[] { "text=業務姓名" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 3, -20, new string[] { "text=年薪" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 4, -20, new string[] { "text=業績目標" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 5, -20, new string[] { "text=90年業績" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 6, -20, new string[] { "text=業績達成率" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 7, -20, new string[] { "text=達成毛利" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 8, -20, new string[] { "text=毛利達成率" }));
                    TORSALIONodeHelper.mergeResultList(ret, TORSALIONodeHelper.checkTableCell(table1, i + 1, 9, -20, new string[] { "text=業績獎金" }));
                    // Stops after the first header candidate, so a second header-like row is never
                    // checked.
                    break;
                }
                // The nine expected names hold 4+4+2+4+5+5+4+5+4 = 37 characters, and 37 × 20
                // gives the -740 used both here and when the table is missing.
                if (!has0) ret.Add(new ResultInfo("找不到文件或表格進行評分（缺少37個字）", -740, ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分（缺少37個字）", -740, ""));
            return ret;
        }
        /// <summary>
        /// Checks that the rows from the top through the header row are marked to repeat as table
        /// headers. It finds the header row, then compares the number of w:tblHeader elements in
        /// table1 with that row's position.
        /// </summary>
        private static List<ResultInfo> d3301_15(TORSALIONode StartNode)//正確設定重覆標題(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                int tableindex = -1;
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    // Only rows with at least five cells can be taken as the header row.
                    if (cellList.Count > 4)
                    {
                        string Cell1 = TORSALIONodeHelper.getNodeText(Rows[i]);
                        // tableindex is overwritten on every match, so the last row whose text
                        // contains 姓名 is taken as the header row.
                        if (Cell1.Contains("姓名"))
                        {
                            tableindex = i;
                        }
                    }
                }
                // With no header row the rule costs -10. Otherwise table1 must hold at least
                // tableindex+1 w:tblHeader elements, the WordprocessingML mark for a repeating
                // header row; for example a header at index 3 needs four, one for each row 0 to 3.
                // Only the count is compared, not which rows carry the mark.
                if (tableindex == -1) ret.Add(new ResultInfo("找不到欄位名稱", -10, ""));
                else if (TORSALIONodeHelper.SearchNodesByName(table1, "w:tblHeader").Count < tableindex + 1)
                    ret.Add(new ResultInfo("表格未設定重複標題及欄位名稱列", -10, "table=1_" + (tableindex + 1) + "_0"));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks the font size and borders of each cell in the header row, the first row with at
        /// least five cells whose text contains 姓名. Each wrong cell costs -10 for size and -10 for
        /// borders, and only that one row is examined.
        /// </summary>
        private static List<ResultInfo> d3301_17(TORSALIONode StartNode)//正確設定欄位名稱字型(20)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool has0 = false;
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    if (cellList.Count > 4)
                    {
                        string Cell1 = TORSALIONodeHelper.getNodeText(Rows[i]);
                        if (Cell1.Contains("姓名"))
                        {
                            has0 = true;
                            List<TORSALIONode> cellList2 = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                            // In WordprocessingML w:sz gives the font size in half-points, so 24
                            // means 12 points. A cell with no w:sz at all is not reported; a cell
                            // with some w:sz but none valued 24 is.
                            for (int j = 0; j < cellList2.Count; j++)
                            {
                                //cell 文字格式-字體大小是設定十二級字
                                if (TORSALIONodeHelper.SearchNodeByName(cellList2[j], "w:sz") != null && TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:sz", "w:val", "24") == null)
                                    ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 應為12點字型", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                                //cell 框線-上線、底線為單線，左右邊線不畫線
                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:right", "w:val", "nil") != null ||
                                    TORSALIONodeHelper.SearchNodeByName(cellList2[j], "w:right") == null) &&
                                    (TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:bottom", "w:val", "single") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:bottom", "w:sz", "18") != null) &&
                                    (TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:left", "w:val", "nil") != null ||
                                    TORSALIONodeHelper.SearchNodeByName(cellList2[j], "w:left") == null) &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:top", "w:val", "single") != null) ||
                                    TORSALIONodeHelper.SearchNodeByAttrVal(cellList2[j], "w:top", "w:sz", "18") == null)
                                {
                                    // Reached when the top or bottom border is not a single line,
                                    // when either is not of size 18 (border sizes count eighths of
                                    // a point, so 2.25 points), or when the left or right side has
                                    // a border other than nil. The top-size test sits outside the
                                    // negated group, so a missing top size alone is enough.
                                    ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                                }
                            }
                            // Only the first header row found is checked.
                            break;
                        }
                    }
                }

                // No header row found: 9 columns × -10 gives -90.
                if (!has0) ret.Add(new ResultInfo("找不到欄位名稱（缺少9個欄位）", -90, ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks that the row just above the header row is blank, as the spacer between subtitle
        /// and header. A non-blank row above costs -10 at that header row, and a header that is not
        /// found, or sits in the first row, costs -10 with no reference.
        /// </summary>
        private static List<ResultInfo> d3301_18(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            bool has0 = false;
            // Unlike the other rules, only the table is required here, and a missing table gives
            // the same -10 entry as a missing header.
            if (table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < Rows.Count; i++)
                {
                    // Only the first five rows are searched for the header.
                    if (i >= 5) break;
                    string strrow = TORSALIONodeHelper.getNodeText(Rows[i]).Replace(" ", "");
                    if (!strrow.Contains("姓名")) continue;
                    // A header in the first row has no row above it; it is skipped, so has0 stays
                    // false and the missing-header entry is added.
                    if (i - 1 < 0) continue;
                    has0 = true;
                    string upString1 = TORSALIONodeHelper.getNodeText(Rows[i - 1]).Replace(" ", "");
                    if (upString1.Length > 0)
                        ret.Add(new ResultInfo("副標題與欄位的名稱列之間應以一空白列予以間隔", -10, "table=1_" + ((i + 1).ToString()) + "_0"));
                    // The first header row found decides the result; later rows are not examined.
                    break;
                }
            }
            if (!has0)
                ret.Add(new ResultInfo("副標題與欄位的名稱列之間應以一空白列予以間隔", -10, ""));
            return ret;
        }
        /// <summary>
        /// Checks the spacing between departments: each department row must be preceded by exactly
        /// two blank rows, except one directly under the header. It also counts the department rows
        /// and charges -10 for each of the four not found.
        /// </summary>
        private static List<ResultInfo> d3301_19(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                int totalcount = 0;
                // Starting at index 3 keeps Rows[i-3] in range; a department row in the first
                // three rows is neither checked nor counted.
                for (int i = 3; i < Rows.Count; i++)
                {
                    // Only the text of the row's first cell is read, and it must equal one of the
                    // four department names exactly once spaces are removed.
                    string cell1 = TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchNodeByName(Rows[i], "w:tc")).Replace(" ", "");
                    if (cell1 == "業務一課" || cell1 == "業務二課" || cell1 == "業務三課" || cell1 == "業務四課")
                    {
                        totalcount += 1;
                        string upstr1 = ""; string upstr2 = "";
                        string upstr3 = "";
                        upstr1 = TORSALIONodeHelper.getNodeText(Rows[i - 1]).Replace(" ", "");
                        upstr2 = TORSALIONodeHelper.getNodeText(Rows[i - 2]).Replace(" ", "");
                        upstr3 = TORSALIONodeHelper.getNodeText(Rows[i - 3]).Replace(" ", "");
                        // A department row right under the header row, whose text contains 姓名,
                        // needs no blank rows above it.
                        if (!upstr1.Contains("姓名"))
                        {
                            // Both of the two rows above must be blank.
                            if (upstr1.Length > 0 || upstr2.Length > 0)
                                ret.Add(new ResultInfo("課與課間以二空白列予以間隔：第" + (i + 1).ToString() + "列內容前應為空白列", -10, "table=1_" + (i + 1).ToString() + "_0"));
                            // The third row above must not be blank, so three or more blank rows
                            // are reported. Example: a department at index 10 with rows 9 and 8
                            // blank and row 7 holding a total passes; if row 7 were blank as well,
                            // this entry would be added.
                            if (upstr3.Length == 0)
                                ret.Add(new ResultInfo("課與課間僅以二空白列予以間隔：第" + i.ToString() + "列內容不應為空白列", -10, "table=1_" + (i).ToString() + "_0"));
                        }
                    }
                }
                // The amount scales with the shortfall: finding two departments gives -10 × (4 −
                // 2) = -20. Four or more matching rows give no entry.
                if (totalcount < 4)
                    ret.Add(new ResultInfo("僅找到" + totalcount.ToString() + "筆部門", (-10 * (4 - totalcount)), ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            return ret;
        }
        /// <summary>
        /// Requires right alignment for every non-blank cell from the third column on, in every row
        /// found under StartNode, including header and title rows that have that many cells. Each
        /// cell without it costs -10.
        /// </summary>
        private static List<ResultInfo> d3301_20(TORSALIONode StartNode)//正確設定所有資料字型與對齊方式(10)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < Rows.Count; i++)
                {
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    for (int j = 0; j < cellList.Count; j++)
                    {
                        // The first two columns, department and salesperson names, are exempt from
                        // the alignment rule.
                        if (j < 2) continue;
                        string cellstring = TORSALIONodeHelper.getNodeText(cellList[j]);
                        // Blank cells are not checked, so empty spacer cells need no alignment
                        // setting.
                        if (cellstring.Length <= 0) continue;
                        //cell 文字格式-靠右對齊
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:jc", "w:val", "right") == null)
                            ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應靠右對齊", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                    }
                }
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));
            return ret;
        }
        /// <summary>
        /// Checks cell borders row by row according to each row's neighbours: rows next to a header
        /// or total row, total rows themselves and all other rows each have their own rule, and
        /// each cell that breaks its rule costs -10. Total rows must also carry shading, and a
        /// table with no total-row cell costs -10.
        /// </summary>
        private static List<ResultInfo> d3301_21(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode table1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");//表格
            if (StartNode != null && StartNode.subnodes.Count > 0 && table1 != null)
            {
                // Counts cells, not rows, of total rows that reach the total-row rule; it is only
                // tested for zero at the end.
                int intcount = 0;
                List<TORSALIONode> Rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < Rows.Count; i++)
                {
                    // Text of the rows above and below, with an empty string used past the top and
                    // bottom edges so the checks below need no bounds tests.
                    string upString1 = (i - 1) >= 0 ? TORSALIONodeHelper.getNodeText(Rows[i - 1]).Replace(" ", "") : "";
                    string cellstring = TORSALIONodeHelper.getNodeText(Rows[i]).Replace(" ", "");
                    string downString1 = (i + 1) < Rows.Count ? TORSALIONodeHelper.getNodeText(Rows[i + 1]).Replace(" ", "") : "";
                    List<TORSALIONode> cellList = TORSALIONodeHelper.SearchNodesByName(Rows[i], "w:tc");
                    for (int j = 0; j < cellList.Count; j++)
                    {
                        // The branches are tried in order and each ends with continue, so a cell
                        // meets exactly one rule. Rows directly above a header or total row come
                        // first: their right, top and left borders must be nil or absent, while
                        // the bottom side is left unchecked.
                        if (downString1.Contains("姓名") || downString1.Contains("部門加總"))
                        {
                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:right") == null) &&
                           (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:top") == null) &&
                           (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:left") == null)))
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                            continue;
                        }
                        // Cells of rows containing 姓名 get no border check in this rule; d3301_17
                        // checks the header row's borders.
                        if (cellstring.Contains("姓名")) continue;
                        // Rows directly below a header or total row must have no right, left or
                        // bottom border; the top side is not checked. Because this branch comes
                        // before the total-row branch, a total row placed directly under the
                        // header or another total row is judged here and not counted in intcount.
                        if (upString1.Contains("姓名") || upString1.Contains("部門加總"))
                        {
                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:right") == null) &&
                            (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:left") == null) &&
                            (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:bottom") == null)))
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                            continue;
                        }
                        if (cellstring.Contains("部門加總"))
                        {
                            intcount += 1;
                            // Total-row cells need no left or right border, a single top line and
                            // a double bottom line, both of size 12 (1.5 points, as border sizes
                            // count eighths of a point).
                            if ((TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:right") != null) ||
                            (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:top", "w:sz", "12") == null) ||
                            (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:left") != null) ||
                            (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:bottom", "w:val", "double") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:bottom", "w:sz", "12") == null))
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                            // A cell whose shading fill is auto is reported; a cell with no w:shd
                            // at all is not.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:shd", "w:fill", "auto") != null)
                                ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 網底設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                            continue;
                        }
                        // Every other cell must have all four sides nil or absent.
                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:right") == null) &&
                        (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:top") == null) &&
                        (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:left") == null) &&
                        (TORSALIONodeHelper.SearchNodeByAttrVal(cellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(cellList[j], "w:bottom") == null)))
                            ret.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1).ToString() + "_" + (j + 1).ToString() + ""));
                    }
                }
                // Added when no total-row cell reached the total-row rule, for instance when the
                // table has no 部門加總 row.
                if (intcount == 0) ret.Add(new ResultInfo("找不到部門加總", -10, ""));
            }
            else ret.Add(new ResultInfo("找不到文件或表格進行評分", -10, ""));
            return ret;
        }
    }
}
