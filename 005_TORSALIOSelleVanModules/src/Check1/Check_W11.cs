/*
 * Grades the first Word table of a document tree, and the document's footer, against a fixed
 * student roster and a fixed layout. Check lower-cases a question ID and sends the start node to
 * one of fourteen private checks, each returning its own list of ResultInfo entries, each with a
 * message, a negative number and, often, a "table=1_row_col" location with 1-based row and column.
 * Most checks find their header cells by label text in the first ten rows, then walk the rows
 * below and compare each one with in-memory expected values. They take entries out of those values
 * as they match them, so leftovers can be reported as missing. The checks share no state; only the
 * footer check also reads ClsPublic and the current clock.
 */
using System.Web;
using System.Web.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace TORSALIO.SelleVan.Modules.Check1
{
    /// <summary>
    /// Holds only static members, so the checks need no instance. Every check rebuilds its own view
    /// of the table from the node passed in, and any of them can be called alone in any order.
    /// </summary>
    public class Check_W11
    {
        /// <summary>
        /// The switch compares the lower-cased ID with lower-case labels, so "D1101_05" and
        /// "d1101_05" reach the same check. An ID that matches no label returns the empty list
        /// created first, not an error. A null ID throws at ToLower before any check runs.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID,TORSALIONode StartNode)
        {
            // Stays empty, and is returned as is, when the ID matches none of the fourteen labels.
            List<ResultInfo> Result = new List<ResultInfo>();
            switch(StepDetailQuestionID.ToLower())   
            {
                case "d1101_02": Result = d1101_02(StartNode); break;
                case "d1101_03": Result = d1101_03(StartNode); break;
                case "d1101_04": Result = d1101_04(StartNode); break;
                case "d1101_05": Result = d1101_05(StartNode); break;
                case "d1101_06": Result = d1101_06(StartNode); break;
                case "d1101_07": Result = d1101_07(StartNode); break;
                case "d1101_08": Result = d1101_08(StartNode); break;
                case "d1101_09": Result = d1101_09(StartNode); break;
                case "d1101_10": Result = d1101_10(StartNode); break;
                case "d1101_11": Result = d1101_11(StartNode); break;
                case "d1101_12": Result = d1101_12(StartNode); break;
                case "d1101_13": Result = d1101_13(StartNode); break;
                case "d1101_14": Result = d1101_14(StartNode); break;
                case "d1101_15": Result = d1101_15(StartNode); break;
            }
            return Result;
        }

        /// <summary>
        /// Counts roster entries by looking only at the second cell of each table row. The check
        /// passes only when exactly 14 rows survive the filter; any other count, higher or lower,
        /// yields one result that lists what was counted.
        /// </summary>
        private static List<ResultInfo> d1101_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // The table lookup runs before the null test on the start node below. The gate then
            // needs a start node with at least one child and a table; if any of these is missing,
            // the only result is the "document or table not found" entry with -50.
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode,"w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                // Each row is read in the order the helper returns the w:tr nodes under the table;
                // header rows are included and are weeded out by text.
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                int cnt = 0; string students = "";
                for (int R = 0; R < ROWs.Count; R++)
                {
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    // Index 1 is the second cell. A row with fewer than two cells yields "" and is
                    // then dropped by the Length > 1 test. All spaces are removed first, so
                    // spacing inside a name neither changes the label tests nor adds to the
                    // length.
                    string cell1 = CELs.Count > 1 ? TORSALIONodeHelper.getNodeText(CELs[1]).Replace(" ",""): "";
                    // A cell is rejected if it holds a header label (name, student number, sex),
                    // the text "91" that starts every student number expected elsewhere in this
                    // class, or either sex value. It is also rejected if it has fewer than two
                    // characters. So a cell reading 911003 is skipped, while a two-character name
                    // is counted.
                    if (cell1.Contains("姓名") == false && cell1.Contains("學號") == false && cell1.Contains("性別") == false && cell1.Contains("91") == false && cell1.Contains("男") == false && cell1.Contains("女") == false && cell1.Length > 1)
                    { cnt++; students += (students == "" ? cnt.ToString() + "." + cell1 : "、" + cnt.ToString() + "." + cell1); }
                }
                // Fires for 13 or 15 just as for 0. The list built above lets the reader see which
                // rows were taken for students.
                if (cnt != 14) {
                    Result.Add(new ResultInfo("資料需要 14 位(每頁7位 共2頁)新生資料，目前找到 " + cnt + " 位學生：" + students, -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks that the student-number and name columns hold the fourteen expected entries in
        /// order. It first finds both header cells in the first ten rows, then supports two
        /// layouts: both headers on the same row, with one record per row, or headers on different
        /// rows, with each record spread over two rows.
        /// </summary>
        private static List<ResultInfo> d1101_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasStid = false;
                bool hasName = false;
                // Column and row of each header cell stay -1 until found. They are only read once
                // both flags are true, so -1 never reaches an index.
                int stidInC = -1;
                int nameInC = -1;
                int stidInR = -1;
                int nameInR = -1;
                // Row offset from the student-number header row to the name header row. For a data
                // row R, the name is read from row R - mergeR.
                int mergeR = 0;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    // Only rows 0 to 9 are searched for headers. A header that sits lower leaves
                    // its flag false and produces the "columns not found" result.
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    // Once both headers are known, later rows are skipped, so data cells below
                    // cannot replace the header positions.
                    if (!hasStid || !hasName)
                    {
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                            // The if/else order means a cell that contains both labels is taken as
                            // the student-number column only. A later matching cell in the scan
                            // replaces an earlier one until both have been seen.
                            if (cell.Contains("學號"))
                            {
                                hasStid = true;
                                stidInC = C;
                                stidInR = R;
                            }
                            else if (cell.Contains("姓名"))
                            {
                                hasName = true;
                                nameInC = C;
                                nameInR = R;
                            }
                            if (hasStid && hasName)
                            {
                                // Example: student-number header in row 5 and name header in row 6
                                // give 5 - 6 = -1, so the name for data row R is taken from row R
                                // + 1. With both in row 5 the offset is 0 and both values come
                                // from the same row.
                                mergeR = stidInR - nameInR;
                                break;
                            }
                        }
                    }
                }
                // The expected names and numbers are paired by position and used up from the front
                // as rows are walked. Entry 0 of each list belongs to the first record, entry 1 to
                // the second, and so on.
                List<string> stnames = new List<string>() { "武嵋嵋", "邵金瑜", "邱惠朗", "金惠甹", "侯保貴", "姜陵贏", "姚樺軒", "段雅惠", "胡千慧", "范佳薇", "唐珮菁", "夏欣怡", "孫柔君", "徐文芳" };
                List<string> stids = new List<string>() { "911001","911002","911003","911004","911005","911006","911007","911008","911009","911010","911011","911012","911013","911014" };
                if (hasStid && hasName)
                {
                    // Same-row headers: every row below the header row is treated as one record,
                    // with no filtering of blank or decorative rows.
                    if (nameInR == stidInR)
                    {
                        for (int R = stidInR + 1; R < ROWs.Count; R++)
                        {
                            List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // A row too short to reach the student-number column reads as "",
                            // which then counts as a mismatch against the next expected number.
                            string cellstid = CELs.Count > stidInC ? TORSALIONodeHelper.getNodeText(CELs[stidInC]).Replace(" ", "") : "";
                            // While expected numbers remain, any difference is reported with the
                            // expected value. Once all fourteen have been used, every further row
                            // is reported with "blank" as the expected content, whatever the row
                            // holds.
                            if (stids.Count != 0 && cellstid != stids[0]) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cellstid + " 錯誤，按資料順序此欄內容應為：" + stids[0], -50, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                            else if (stids.Count == 0) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cellstid + " 錯誤，按資料順序此欄內容應為：空白", -50, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                            // The front entry is removed whether or not it matched. A single
                            // missing or extra row therefore shifts every later comparison by one
                            // and can produce a result on each following row.
                            if (stids.Count != 0) stids.RemoveAt(0);
                            // Guards the offset row. When the name row would fall past the table
                            // end, a "not found" result is added instead, but only while expected
                            // names remain.
                            if (R - mergeR < ROWs.Count)
                            {
                                List<TORSALIONode> CELsname = TORSALIONodeHelper.SearchNodesByName(ROWs[R - mergeR], "w:tc");
                                string cellname = CELsname.Count > nameInC ? TORSALIONodeHelper.getNodeText(CELsname[nameInC]).Replace(" ", "") : "";
                                // The message quotes the student-number row (R + 1), while the
                                // location string points at the row the name was actually read
                                // from (R - mergeR + 1).
                                if (stnames.Count != 0 && cellname != stnames[0]) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 " + cellname + " 錯誤，按資料順序此欄內容應為：" + stnames[0], -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                                else if (stnames.Count == 0) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 " + cellname + " 錯誤，按資料順序此欄內容應為：空白", -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                            }
                            else if (stnames.Count != 0) Result.Add(new ResultInfo("找不到 第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 按資料順序此欄內容應為：" + stnames[0], -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                            // Names are consumed in step with numbers, so both lists always stay
                            // aligned with one another.
                            if (stnames.Count != 0) stnames.RemoveAt(0);
                        }
                    }
                    else
                    {
                        // Two-row records: the loop steps two rows at a time so each pass handles
                        // one record.
                        int startRow = 0;
                        // If the name header is below the student-number header, the first
                        // record's number row comes right after the name header. Otherwise it
                        // starts two rows below the number header. Example: number header row 3
                        // and name header row 4 give a start at row 5 with names from row 6. Name
                        // header row 3 and number header row 4 give mergeR 1, a start at row 6,
                        // and names from row 5.
                        if (nameInR > stidInR) startRow = nameInR + 1; else startRow = stidInR + 2;
                        for (int R = startRow; R < ROWs.Count; R += 2)
                        {
                            List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            string cellstid = CELs.Count > stidInC ? TORSALIONodeHelper.getNodeText(CELs[stidInC]).Replace(" ", "") : "";
                            if (stids.Count != 0 && cellstid != stids[0]) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cellstid + " 錯誤，按資料順序此欄內容應為：" + stids[0], -50, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                            else if (stids.Count == 0) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cellstid + " 錯誤，按資料順序此欄內容應為：空白", -50, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                            // As in the same-row branch, the front entry goes whatever the
                            // outcome, so a skipped record misaligns all later ones.
                            if (stids.Count != 0) stids.RemoveAt(0);
                            if (R - mergeR < ROWs.Count)
                            {
                                List<TORSALIONode> CELsname = TORSALIONodeHelper.SearchNodesByName(ROWs[R - mergeR], "w:tc");
                                string cellname = CELsname.Count > nameInC ? TORSALIONodeHelper.getNodeText(CELsname[nameInC]).Replace(" ", "") : "";
                                if (stnames.Count != 0 && cellname != stnames[0]) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 " + cellname + " 錯誤，按資料順序此欄內容應為：" + stnames[0], -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                                else if (stnames.Count == 0) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 " + cellname + " 錯誤，按資料順序此欄內容應為：空白", -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                            }
                            else if (stnames.Count != 0) Result.Add(new ResultInfo("找不到 第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 按資料順序此欄內容應為：" + stnames[0], -50, "table=1_" + (R - mergeR + 1) + "_" + (nameInC + 1)));
                            if (stnames.Count != 0) stnames.RemoveAt(0);
                        }
                    }
                    // Whatever expected numbers were never reached, for example because the table
                    // ends early, are joined with 、 into one result rather than one result per
                    // student.
                    string lost_st_name = "";
                    for (int d = 0; d < stids.Count; d++)
                        lost_st_name += lost_st_name == "" ? stids[d] : "、" + stids[d];
                    if (lost_st_name != "") Result.Add(new ResultInfo("找不到：" + lost_st_name + " 等人之學號", -50));
                }
                else {
                    // Reached when either header label is absent from the first ten rows; no
                    // row-level checks run then.
                    Result.Add(new ResultInfo("找不到姓名或學號欄位，無法進行資料比對", -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }
                
        /// <summary>
        /// Checks the title row. Every row among the first seven that mentions the school name or
        /// new students must equal one exact string once spaces are removed.
        /// </summary>
        private static List<ResultInfo> d1101_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasTitle = false;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    // Indexes 0 to 6 only; a title placed lower counts as missing.
                    if (R > 6)
                    {
                        break;
                    }
                    // Uses the text of the whole row, so a title split across several cells is
                    // still joined before the test.
                    string cell = TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "");
                    // Either keyword is enough to treat a row as a title attempt. Several matching
                    // rows are each held to the exact text and may each add a result.
                    if (cell.Contains("校名") || cell.Contains("新生"))
                    {
                        hasTitle = true;
                        // The comparison ignores all spaces, so any spacing around the school code
                        // or the year is accepted. The message shows the row's original text with
                        // its spaces.
                        if (cell != "校名221H0189學年度第1學期1年級新生名冊") Result.Add(new ResultInfo("第 " + (R + 1) + " 列 " + TORSALIONodeHelper.getNodeText(ROWs[R]) + " 的標題錯誤，應為：校名221H01 89學年度第1學期1年級 新生名冊", -50));
                    }
                }
                // Added only when none of the first seven rows mentioned either keyword.
                if(!hasTitle)Result.Add(new ResultInfo("找不到標題：校名221H01 89學年度第1學期1年級 新生名冊", -50));
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks that each row's sex value agrees with the second character of the ID number in
        /// the same record. It finds the ID and sex header cells in the first ten rows and then
        /// reads every later row.
        /// </summary>
        private static List<ResultInfo> d1101_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasPersonalID = false;
                bool hasSX = false;
                int 個人身分證號InC = -1;
                int 性別InC = -1;
                int 個人身分證號InR = -1;
                int 性別InR = -1;
                int mergeR = 0;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    if (!hasPersonalID || !hasSX)
                    {
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                            // Any cell containing the single character 身 is taken as the ID
                            // column, so the last such cell met before both headers are found
                            // wins. The sex label has no 身 in it, so it falls to the else branch.
                            if (cell.Contains("身"))
                            {
                                hasPersonalID = true;
                                個人身分證號InC = C;
                                個人身分證號InR = R;
                            }
                            else if (cell.Contains("性別"))
                            {
                                hasSX = true;
                                性別InC = C;
                                性別InR = R;
                            }
                            if (hasPersonalID && hasSX)
                            {
                                // Offset from the ID header row to the sex header row. Example: ID
                                // header row 4 and sex header row 5 give -1, so the sex for ID row
                                // R is read from row R + 1.
                                mergeR = 個人身分證號InR - 性別InR;
                                break;
                            }
                        }
                    }
                }
                if (hasPersonalID && hasSX)
                {
                    // Data starts just below whichever header row is lower.
                    int startRow = 個人身分證號InR >= 性別InR ? 個人身分證號InR + 1 : 性別InR + 1;
                    // Steps one row at a time, unlike the two-row walk of the name check. Rows
                    // that hold no ID text in that column are filtered out next.
                    for (int R = startRow; R < ROWs.Count; R++)
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        string cellperID = CELs.Count > 個人身分證號InC ? TORSALIONodeHelper.getNodeText(CELs[個人身分證號InC]).Replace(" ", "") : "";
                        // Skips empty cells, the header text itself, and cells holding a sex
                        // value. With an offset of one row, a record's sex row passes through the
                        // ID column, so it must not be taken as an ID.
                        if (cellperID.Length != 0 && !cellperID.Contains("身") && !cellperID.Contains("男") && !cellperID.Contains("女"))
                        {
                            // An ID must be exactly ten characters with 1 or 2 as its second
                            // character. Any other shape, for example nine characters, gives the
                            // "not an ID number" result, and the sex cell is not checked.
                            if (cellperID.Length == 10 && (cellperID.Substring(1, 1) == "1" || cellperID.Substring(1, 1) == "2"))
                            {
                                // Second character 1 maps to 男 and 2 to 女. A ten-character value
                                // whose second character is 2 must therefore sit with a sex cell
                                // reading 女.
                                string rwsx = cellperID.Substring(1, 1) == "1" ? "男" : "女";
                                // Guards the offset row; past the table end, the sex cell cannot
                                // be checked and that is reported instead.
                                if (R - mergeR < ROWs.Count)
                                {
                                    List<TORSALIONode> CELsSex = TORSALIONodeHelper.SearchNodesByName(ROWs[R - mergeR], "w:tc");
                                    string cellsex = CELsSex.Count > 性別InC ? TORSALIONodeHelper.getNodeText(CELsSex[性別InC]).Replace(" ", "") : "";
                                    // A sex cell that is missing because the row is short reads as
                                    // "" and therefore never matches the derived value.
                                    if (rwsx != cellsex) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (性別InC + 1) + " 欄 " + cellsex + " 錯誤，因身分證第二碼為" + cellperID.Substring(1, 1) + "應此性別應為：" + rwsx, -50, "table=1_" + (R - mergeR + 1) + "_" + (性別InC + 1)));
                                }
                                else Result.Add(new ResultInfo("找不到 第 " + (R + 1) + " 列 第 " + (性別InC + 1) + " 欄 內容，無法檢驗性別欄位", -50, "table=1_" + (R - mergeR + 1) + "_" + (性別InC + 1)));
                            }
                            else Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (個人身分證號InC + 1) + " 欄 " + cellperID + " 錯誤，此不符身分證號碼內容", -50, "table=1_" + (R + 1) + "_" + (個人身分證號InC + 1)));
                        }
                    }
                }
                else
                {
                    // Reached when either header is absent from the first ten rows.
                    Result.Add(new ResultInfo("找不到性別或身分證字號欄位，無法進行資料比對", -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));         
            return Result;
        }
        
        /// <summary>
        /// For every row after the first whose text mentions 國中, it checks the cell holding that
        /// word and the code written to its left. The cell must end in 畢業 or 修業, and the three
        /// characters just left of it must read 001 or 004 respectively.
        /// </summary>
        private static List<ResultInfo> d1101_06(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                for (int R = 1; R < ROWs.Count; R++)
                {
                    string CELRow = TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "");
                    if (CELRow.Contains("國中"))
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        // Rows with fewer than three cells are skipped without a result.
                        if (CELs.Count > 2)
                        {
                            bool hasPorB = false;
                            string resultCode = "";
                            string cellS = "";
                            // Walks the cells from right to left. After the 國中 cell is met, each
                            // cell further left is put in front of the code built so far. Example:
                            // cells "0","0","1","…國中畢業" set the code to 001, then build "1", "01",
                            // "001", compare and stop.
                            for (int C = CELs.Count - 1; C >= 0; C--)
                            {
                                string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                                if (cell.Contains("國中"))
                                {
                                    string orgzc = cell;
                                    // Keeps only the last two characters of a longer cell for the
                                    // status test. A cell holding exactly 國中, with nothing after
                                    // it, goes to the default branch.
                                    if (cell.Length > 2) cell = cell.Substring(cell.Length - 2 , 2);
                                    // An unrecognised ending is reported, but the expected code
                                    // stays empty. A three-character code that follows then
                                    // matches neither expected value and adds no second result.
                                    switch (cell)
                                    {
                                        case "畢業":
                                            resultCode = "001";
                                            break;
                                        case "修業":
                                            resultCode = "004";
                                            break;
                                        default:
                                            Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (C + 1) + " 欄 " + orgzc + " 錯誤，不符畢業國中內容", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                    }
                                    // From here on, cells to the left are read as parts of the
                                    // code.
                                    hasPorB = true;
                                }
                                else if (hasPorB)
                                {
                                    cellS  = cell + cellS ;
                                    // Exactly three characters collected: compare with the
                                    // expected code and stop reading the row.
                                    if (cellS.Length == 3)
                                    {
                                        if (cellS != resultCode && resultCode == "001") Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (C + 1) + " 欄 " + cellS + " 錯誤，因國中畢業 因此入學資格代號應為：" + resultCode, -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        else if (cellS != resultCode && resultCode == "004") Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (C + 1) + " 欄 " + cellS + " 錯誤，因國中修業 因此入學資格代號應為：" + resultCode, -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        break;
                                    }
                                    else if(cellS.Length>3)
                                    {
                                        Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (C + 1) + " 欄 " + cellS + " 錯誤，因國中修業 因此入學資格代號應為：" + resultCode, -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));        
            return Result;
        }

        /// <summary>
        /// Checks cell counts and merge marks of the two header rows and of each two-row student
        /// record. It uses WordprocessingML marks: w:gridSpan for a horizontal merge, w:vMerge with
        /// val "restart" to begin a vertical merge, and w:vMerge with no val to continue one from
        /// above.
        /// </summary>
        private static List<ResultInfo> d1101_07(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                // Turns true once the header pair is handled or row 7 is reached. From then on
                // every row is read as a record row.
                bool hasStudent = false;
                // Alternates the record rows: true means the first row of a record (14 cells),
                // false the second (15 cells).
                bool isRow1 = true;

                for (int R = 0; R < ROWs.Count; R++)
                {
                    // Rows from index 7 on are taken as records even when no header row was
                    // recognised above them.
                    if (hasStudent || R >= 7)
                    {
                        hasStudent = true;
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        if (isRow1)
                        {
                            // Too many cells gives one result for the row; too few gives one
                            // result per missing column in the loop below, each pointing at the
                            // last existing cell.
                            if (CELs.Count > 14) Result.Add(new ResultInfo("第" + (R + 1) + "列(內容列一) 應僅為：14 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                            for (int C = 0; C < 14; C++)
                            {
                                if (CELs.Count <= C) Result.Add(new ResultInfo("找不到 第" + (R + 1) + "列第" + (C + 1) + "欄，此列(欄位列一)應為：6 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                                else
                                {
                                    // Column 0 is not checked. Column 1 must span right; column 2
                                    // must start a vertical merge; the other cases add further
                                    // rules per column.
                                    switch (C){
                                        case 1:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(學號) 應往右合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 2:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼) 應往下合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                            // Each of columns 3 to 8 must hold exactly one
                                            // character after spaces are removed, so an empty cell
                                            // fails, and must start a vertical merge.
                                            if (TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "").Length != 1) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(年/月/日) 應僅放置一個數字", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(年/月/日) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 9:
                                        case 10:
                                        case 11:
                                            // Columns 9 to 11 follow the same one-character and
                                            // restart rules as the date columns.
                                            if (TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "").Length != 1) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-代號) 應僅放置一個數字", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-代號) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 12:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-畢業國中) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 13:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1))); 
                                            break;
                                    }
                                }
                            }
                            // Set after the first record row, so the next row is checked as the
                            // second row of the record.
                            isRow1 = false;
                        }
                        else
                        {
                            // The second record row should have 15 cells; columns 0 to 2 are not
                            // checked.
                            if (CELs.Count > 15) Result.Add(new ResultInfo("第" + (R + 1) + "列(內容列二) 應僅為：15 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                            for (int C = 0; C < 15; C++)
                            {
                                if (CELs.Count <= C) Result.Add(new ResultInfo("找不到 第" + (R + 1) + "列第" + (C + 1) + "欄，此列(內容列二)應為：15 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                                else
                                {
                                    switch (C){
                                        case 3:
                                            // A continued vertical merge must have a w:vMerge
                                            // element and no w:val attribute on it. Any w:val,
                                            // including "restart", counts as failing because it
                                            // does not continue the merge from above.
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 9:
                                            // Columns 4 to 9 each need the same no-val continue
                                            // mark below the single-digit cells of the first row.
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(年/月/日) 應各往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(年/月/日) 應各往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 10:
                                        case 11:
                                        case 12:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-代號) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-代號) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 13:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-畢業國中) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格-畢業國中) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1))); 
                                            break;
                                        case 14:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1))); 
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註) 應往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                    }
                                }
                            }
                            // Switches back so the next row starts a new record.
                            isRow1 = true;
                        }
                    }
                    else
                    {
                        string cell = TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "");
                        // Before record mode, a row becomes the first header row if its joined
                        // text contains any of these labels. Other rows, such as the title rows,
                        // are passed over.
                        if (cell.Contains("學號") || cell.Contains("科別") || cell.Contains("出生") ||cell.Contains("身"))
                        {
                            List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // More than six cells gives one result with column 0 in its location.
                            if (CELs.Count > 6) Result.Add(new ResultInfo("第" + (R + 1) + "列(欄位列一) 應僅為：6 欄", -50, "table=1_" + (R + 1) + "_0"));
                            for (int C = 0; C < 6; C++)
                            {
                                if (CELs.Count <= C) Result.Add(new ResultInfo("找不到 第" + (R + 1) + "列第" + (C + 1) + "欄，此列(欄位列一)應為：6 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                                else
                                {
                                    // First header row: column 1 spans right, column 2 starts a
                                    // vertical merge, column 3 spans right, column 4 both starts a
                                    // vertical merge and spans right, and column 5 starts a
                                    // vertical merge.
                                    switch (C){
                                        case 1:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(學號 欄位名稱) 應往右合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 2:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼 欄位名稱) 應往下合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 3:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(出生 欄位名稱) 應往右合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 4:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格(證明文件) 欄位名稱) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C +1)));
                                            }
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格(證明文件) 欄位名稱) 應往右合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 5:
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:vMerge", "w:val", "restart") == null){
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註 欄位名稱) 應往下合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                    }
                                }
                            }
                            // The header is two rows. R is advanced here so the second header row
                            // is checked in the same pass and the outer loop does not see it
                            // again. If the first header row is the last row, the check stops
                            // there.
                            R++;
                            if (R >= ROWs.Count) break;
                            // CELs is reused for the second header row, which the checks below
                            // read.
                            CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // The second header row may have at most nine cells.
                            if (CELs.Count > 9) Result.Add(new ResultInfo("第" + (R + 1) + "列(欄位列二) 應僅為：9 欄", -50, "table=1_" + (R + 1) + "_" + CELs.Count));
                            for (int C = 0; C < 9; C++)
                            {
                                if (CELs.Count <= C) Result.Add(new ResultInfo("找不到 第" + (R + 1) + "列第" + (C + 1) + "欄，此列(欄位列二)應為：9 欄", -50, "table=1_" + (R + 1) + "_0"));
                                else
                                {
                                    // Column 3 continues the merge from above; columns 4 to 6 each
                                    // span right; column 7 spans right and continues from above;
                                    // column 8 continues from above. Columns 0 to 2 are not
                                    // checked.
                                    switch (C){
                                        case 3:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null)
                                            {
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(身分證號碼 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 4:
                                        case 5:
                                        case 6:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null)
                                            {
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(年/月/日 欄位名稱) 應各往右合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            break;
                                        case 7:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:gridSpan") == null)
                                            {
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格(證明文件) 欄位名稱) 應各往右合併欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null)
                                            {
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格(證明文件) 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(入學資格(證明文件) 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        case 8:
                                            if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge") == null)
                                            {
                                                Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            }
                                            else if (TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:vMerge").ByAttrName("w:val")) != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄，(備註 欄位名稱) 應往往上合併一個欄位", -50, "table=1_" + (R + 1) + "_" + (C + 1))); 
                                            break;
                                    }
                                }
                            }
                            // Only after the whole header pair has been checked does record mode
                            // begin. The loop's own increment then moves to the first record row.
                            hasStudent = true;
                        }
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks the text of the twelve header labels across two header rows through the helper's
        /// table-cell check, with -20 given for each label.
        /// </summary>
        private static List<ResultInfo> d1101_08(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool hasStudent = false;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    // Looks for the header only among the first ten rows found.
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    string cell = TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "");
                    // A header row must have text, more than five cells, and one of the three key
                    // fragments. Only the first such row is used, because of the break below.
                    if (cell.Length > 0 && CELs.Count > 5&&( cell.Contains("號") || cell.Contains("出生") ||cell.Contains("科別")))
                    {
                        hasStudent = true;
                        // The matched row is passed as R + 1 and the row below it as R + 2, each
                        // column as a 1-based number, and each expectation in the "text=" form.
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 1, -20, new string[] { "text=科別代號" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 2, -20, new string[] { "text=學號" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 3, -20, new string[] { "text=身分證號碼" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 4, -20, new string[] { "text=出生" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 5, -20, new string[] { "text=入學資格(證明文件)" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 1, 6, -20, new string[] { "text=備註" }));

                        // The second header row has no label checked at column 4; the year, month
                        // and day labels are expected at columns 5 to 7.
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 1, -20, new string[] { "text=科別名稱" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 2, -20, new string[] { "text=姓名" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 3, -20, new string[] { "text=性別" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 5, -20, new string[] { "text=年" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 6, -20, new string[] { "text=月" }));
                        TORSALIONodeHelper.mergeResultList(Result, TORSALIONodeHelper.checkTableCell(Table ,R + 2, 7, -20, new string[] { "text=日" }));
                        // Stops after the first header pair, so a repeated header on a later page
                        // is not checked.
                        break;
                    }
                }
                // -720 equals 36 times the -20 of a label check, and the twelve label strings
                // together hold 36 characters, which matches the count named in the message. The
                // same text is used when no table is present.
                if (!hasStudent) Result.Add(new ResultInfo("找不到文件或表格進行評分（缺少36個字）", -720));
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分（缺少36個字）", -720));       
            return Result;
        }

        /// <summary>
        /// Checks the birth value of each of the fourteen expected names. It reads the name column
        /// row by row, finds that name's birth value in the same row or in the row above, and
        /// compares it with a fixed six-character string.
        /// </summary>
        private static List<ResultInfo> d1101_09(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasName = false;
                bool has出生 = false;
                int nameInC = -1;
                int 出生InC = -1;
                int nameInR = -1;
                int 出生InR = -1;
                int mergeR = 0;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    if (!hasName || !has出生)
                    {
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                            // A cell holding both labels counts as the name column only, since the
                            // name test comes first.
                            if (cell.Contains("姓名"))
                            {
                                hasName = true;
                                nameInC = C;
                                nameInR = R;
                            }
                            else if (cell.Contains("出生"))
                            {
                                has出生 = true;
                                出生InC = C;
                                出生InR = R;
                            }
                            if (hasName && has出生)
                            {
                                mergeR = nameInR - 出生InR;
                                break;
                            }
                        }
                    }
                }
                if (hasName && has出生)
                {
                    // Maps each expected name to its expected six-character birth value. An entry
                    // is removed once checked, so each name is compared only once.
                    Dictionary<string, string> inners = new Dictionary<string, string>() {
                        { "武嵋嵋", "730218" },
                        { "邵金瑜", "730217" },
                        { "邱惠朗", "730113" },
                        { "金惠甹", "730211" },
                        { "侯保貴", "740209" },
                        { "姜陵贏", "721023" },
                        { "姚樺軒", "730714" },
                        { "段雅惠", "721114" },
                        { "胡千慧", "731006" },
                        { "范佳薇", "730622" },
                        { "唐珮菁", "730830" },
                        { "夏欣怡", "721215" },
                        { "孫柔君", "730602" },
                        { "徐文芳", "730420" }
                    };
                    // Data starts below the lower of the two header rows. Because a header row is
                    // at least row 0, R is at least 1, and the row above always exists.
                    int startRow = nameInR >= 出生InR ? nameInR + 1 : 出生InR + 1;
                    for (int R = startRow; R < ROWs.Count; R++)
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        // A short row yields "", which is not a key, so it goes to the else
                        // branch.
                        string cellname = CELs.Count > nameInC ? TORSALIONodeHelper.getNodeText(CELs[nameInC]).Replace(" ", "") : "";
                        if (inners.ContainsKey(cellname))
                        {
                            string cellbirth = CELs.Count > 出生InC ? TORSALIONodeHelper.getNodeText(CELs[出生InC]).Replace(" ", "") : "";
                            bool hasHmerge = false;
                            // The row above is fetched in advance for the empty-birth fallback and
                            // for rebuilding split digits.
                            List<TORSALIONode> prevCELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R - 1], "w:tc");
                            // An empty birth cell on the name row means the value is read from the
                            // same column one row up, and the rebuilding below also uses that row.
                            if (cellbirth.Length == 0)
                            {
                                hasHmerge = true;
                                cellbirth = TORSALIONodeHelper.getNodeText(prevCELs[出生InC]).Replace(" ", "");
                            }
                            string resultCell = cellbirth;
                            // A birth value split over several cells is rebuilt by joining cells
                            // from the birth column rightwards. Example: six one-character cells
                            // give lengths 1 to 6 and stop at six.
                            if (cellbirth.Length != 6)
                            {
                                if (!hasHmerge)
                                {
                                    resultCell = "";
                                    for (int C = 出生InC; C < CELs.Count; C++)
                                    {
                                        resultCell += TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                                        // The loop stops only at exactly six characters. Cells of
                                        // 4 and then 3 characters give 7 and continue past, so the
                                        // final string is not six long and is reported.
                                        if (resultCell.Length == 6)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    resultCell = "";
                                    for (int C = 出生InC; C < prevCELs.Count; C++)
                                    {
                                        resultCell += TORSALIONodeHelper.getNodeText(prevCELs[C]).Replace(" ", "");
                                        if (resultCell.Length == 6)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // Any length other than six, or any difference from the expected
                            // string, adds one -10 result. The message cites the birth column,
                            // while the location string uses the name column.
                            if (resultCell.Length != 6 || resultCell != inners[cellname])
                            {
                                Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (出生InC + 1) + " 欄 " + resultCell + " 錯誤，" + cellname + " 的出生應為：" + inners[cellname], -10, "table=1_" + (R + 1) + "_" + (nameInC + 1)));
                            }
                            // A second row with the same name no longer finds the key and is
                            // reported by the else branch as not among the first fourteen.
                            inners.Remove(cellname);
                        }
                        else
                        {
                            // A row is left unreported only if its name cell holds a label, a "91"
                            // number, or a sex value. An empty name cell holds none of these and
                            // is reported too.
                            if (cellname.Contains("姓名") == false && cellname.Contains("91") == false && cellname.Contains("學號") == false && cellname.Contains("性別") == false && cellname.Contains("男") == false && cellname.Contains("女") == false) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (nameInC + 1) + " 欄 " + cellname + " 錯誤，此人未在新生名冊前14筆內，無法進行出生資料比對", -10, "table=1_" + (R + 1) + "_" + (nameInC + 1)));
                        }
                    }
                }
                else 
                {
                    // Reached when either header is missing from the first ten rows.
                    Result.Add(new ResultInfo("找不到姓名或出生欄位，無法進行資料比對", -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -50));
            return Result;
        }

        /// <summary>
        /// Checks borders row by row. Row 0 should show no left, right or top border. Rows 1 and 3
        /// form the top and bottom of a thick outer frame. Row 2 holds single-character title
        /// cells. Row 4 should show no side borders. Every later cell needs all four sides single,
        /// taken from the cell or else from the table defaults.
        /// </summary>
        private static List<ResultInfo> d1101_10(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                // Table-wide border settings. The later rows fall back to these when a cell sets
                // no border on a side.
                TORSALIONode TBLborders = TORSALIONodeHelper.SearchNodeByName(Table,"w:tblBorders");
                List<TORSALIONode> ROWs =  TORSALIONodeHelper.SearchNodesByName(Table,"w:tr");
                for (int R = 0; R < ROWs.Count; R++)
                {
                    switch (R)
                    {
                        case 0:
                            List<TORSALIONode> 標題合併網CELs1 = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            for (int C = 0; C < 標題合併網CELs1.Count; C++)
                            {
                                // && binds tighter than ||, so each pair reads: a side element
                                // exists and its val is not "nil", which means a visible border. A
                                // missing side or a nil side passes. Any visible left, right or
                                // top border on a row-0 cell is reported.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(標題合併網CELs1[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(標題合併網CELs1[C], "w:left") != null
                                    || TORSALIONodeHelper.SearchNodeByAttrVal(標題合併網CELs1[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(標題合併網CELs1[C], "w:right") != null
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(標題合併網CELs1[C], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(標題合併網CELs1[C], "w:top") != null))
                                {
                                    Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                }
                            }
                            break;
                        case 1:////18代是1.5磅 單線
                            List<TORSALIONode> 校名行CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // A single merged cell must carry left, right and top borders of type
                            // single and size 18 on its own. The bottom is not checked in this
                            // row.
                            if (校名行CELs.Count == 1)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:right", "w:sz", "18") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:left", "w:sz", "18") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[0], "w:top", "w:sz", "18") == null)
                                {
                                    Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (1)));
                                }
                            }
                            else
                            {
                                for (int C = 0; C < 校名行CELs.Count; C++)
                                {
                                    // With several cells, the first must have no visible right
                                    // border but a size-18 single left and top. The last mirrors
                                    // this on the right. Cells in between need only the size-18
                                    // single top and no visible sides.
                                    if (C == 0)
                                    {
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs[C], "w:right") != null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:left", "w:sz", "18") == null
                                        || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        }
                                    }
                                    else if (C == 校名行CELs.Count - 1)
                                    {
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs[C], "w:left") != null) || 
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:right", "w:sz", "18") == null
                                            || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        }
                                    }
                                    else
                                    {
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs[C], "w:left") != null) || 
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs[C], "w:right") != null) ||
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs[C], "w:top", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        }
                                    }

                                }
                            }
                            break;
                        case 2:
                            List<TORSALIONode> 新生名冊_名稱欄CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // Fewer than 24 cells means the title was not split into separate
                            // cells. This is reported once, and the per-cell checks still run.
                            if (新生名冊_名稱欄CELs.Count < 24) Result.Add(new ResultInfo("第" + (R + 1) + "列內容應分割儲存格欄位", -10, "table=1_" + (R + 1) + "_" + (1)));
                            for (int C = 0; C < 新生名冊_名稱欄CELs.Count; C++)
                            {
                                string cell = TORSALIONodeHelper.getNodeText(新生名冊_名稱欄CELs[C]).Replace(" ", "");
                                // Each cell may hold at most one character once spaces are
                                // removed.
                                if (cell.Length > 1) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 錯誤，每一個個文字內容需分割為一個欄位", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                if (cell.Length > 0)
                                {
                                    // WordprocessingML sizes are in half-points, so val 40 is the
                                    // 20 points named in the message. Only cells with text are
                                    // checked for size and for vertical centring.
                                    if(TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:sz", "w:val", "40")==null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 字型應設定為 20 點", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:vAlign", "w:val", "center") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 文字對齊方式應為：上下置中", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                }
                                // The first and last cells close the frame on their outer side
                                // with a size-18 single border. They must show no top border,
                                // since row 1 supplies it, and no inner side border.
                                if (C == 0)
                                {
                                    if ((TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:right") != null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:left", "w:sz", "18") == null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:top") != null))
                                    {
                                        Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                    }
                                }
                                else if (C == 新生名冊_名稱欄CELs.Count - 1)
                                {
                                    if ((TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:left") != null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:right", "w:sz", "18") == null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:top") != null))
                                    {
                                        Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                    }
                                }
                                else if (cell.Contains("1") ||cell.Contains("2") ||cell.Contains("3") ||cell.Contains("4") ||
                                cell.Contains("5") ||cell.Contains("6") ||cell.Contains("7") ||cell.Contains("8") ||cell.Contains("9") ||cell.Contains("0") ||cell.Contains("H"))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:bottom", "w:val", "single") == null)
                                    {
                                        Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                    }
                                }
                                else
                                {
                                    // Other middle cells must show no visible top or bottom
                                    // border, so the text cells stand alone inside the open band.
                                    if ((TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:bottom") != null) || (TORSALIONodeHelper.SearchNodeByAttrVal(新生名冊_名稱欄CELs[C], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(新生名冊_名稱欄CELs[C], "w:top") != null))
                                    {
                                        Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                    }
                                }
                            }
                            break;
                        case 3:
                            List<TORSALIONode> 校行CEL = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // Row 3 repeats the row-1 rules with the bottom side in place of the
                            // top, closing the frame.
                            if (校行CEL.Count == 1)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:right", "w:sz", "18") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:left", "w:sz", "18") == null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[0], "w:bottom", "w:sz", "18") == null)
                                {
                                    Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (1)));
                                }
                            }
                            else
                            {
                                for (int C = 0; C < 校行CEL.Count; C++)
                                {
                                    if (C == 0)
                                    {
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校行CEL[C], "w:right") != null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:left", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:left", "w:sz", "18") == null 
                                        || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        }
                                    }
                                    else if (C == 校行CEL.Count - 1)
                                    {
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校行CEL[C], "w:left") != null) || 
                                        (TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:right", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:right", "w:sz", "18") == null
                                        || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                        }
                                    }
                                    else
                                    {
                                        // Middle cells of row 3 need a single size-18 bottom and
                                        // no visible left or right border.
                                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校行CEL[C], "w:left") != null)
                                            || (TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校行CEL[C], "w:right") != null)
                                            || TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:val", "single") == null 
                                            || (TORSALIONodeHelper.SearchNodeByAttrVal(校行CEL[C], "w:bottom", "w:sz", "18") == null))
                                        {
                                            Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C +1)));
                                        }
                                    }
                                }
                            }
                            break;
                        case 4:
                            List<TORSALIONode> 校名行CELs4 = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            // Row 4 may not show any visible left or right border on any cell; top
                            // and bottom are free.
                            for (int C = 0; C < 校名行CELs4.Count; C++)
                            {
                                if ((TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs4[C], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs4[C], "w:left") != null) || (TORSALIONodeHelper.SearchNodeByAttrVal(校名行CELs4[C], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(校名行CELs4[C], "w:right") != null))
                                {
                                    Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                                }
                            }
                            break;
                        default:
                            List<TORSALIONode> Others = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            for (int C = 0; C < Others.Count; C++)
                            {
                                // Starts each cell as passing. Each side that fails clears the
                                // flag, so a cell with several bad sides still adds only one
                                // result.
                                bool has = true;
                                // With no cell-level left border, the table default must be
                                // single; with one, the cell's own value must be single. The
                                // right, top and bottom sides follow the same pattern.
                                if (TORSALIONodeHelper.SearchNodeByName(Others[C], "w:left") == null)
                                {
                                    if(TORSALIONodeHelper.SearchNodeByAttrVal(TBLborders, "w:left", "w:val", "single") == null)  has = false;
                                }
                                else if(TORSALIONodeHelper.SearchNodeByAttrVal(Others[C], "w:left", "w:val", "single") == null) has = false;

                                if (TORSALIONodeHelper.SearchNodeByName(Others[C], "w:right") == null)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TBLborders, "w:right", "w:val", "single") == null) has = false;
                                }
                                else if (TORSALIONodeHelper.SearchNodeByAttrVal(Others[C], "w:right", "w:val", "single") == null) has = false;

                                if (TORSALIONodeHelper.SearchNodeByName(Others[C], "w:top") == null)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TBLborders, "w:top", "w:val", "single") == null) has = false;
                                }
                                else if (TORSALIONodeHelper.SearchNodeByAttrVal(Others[C], "w:top", "w:val", "single") == null) has = false;


                                if (TORSALIONodeHelper.SearchNodeByName(Others[C], "w:bottom") == null)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TBLborders, "w:bottom", "w:val", "single") == null) has = false;
                                }
                                else if (TORSALIONodeHelper.SearchNodeByAttrVal(Others[C], "w:bottom", "w:val", "single") == null) has = false;

                                if (!has) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 框線設定錯誤", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                            }
                            break;
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }
                
        /// <summary>
        /// Checks the content of the first five rows: rows 0, 1, 3 and 4 must be empty, and row 2
        /// must contain the character 校 as part of the title. A table with fewer rows simply checks
        /// fewer of them.
        /// </summary>
        private static List<ResultInfo> d1101_11(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                for (int R = 0; R < ROWs.Count; R++)
                {
                    if (R > 4)
                    {
                        break;
                    }
                    switch (R)
                    {
                        case 0:
                            // Text of the whole row is joined and spaces removed, so a row with
                            // only spaces counts as empty.
                            if (TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "").Length > 0) Result.Add(new ResultInfo("第" + (R + 1) + "列 內容應為空白", -10, "table=1_" + (R + 1) + "_1"));
                            break;

                        case 1:
                            if (TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "").Length > 0) Result.Add(new ResultInfo("第" + (R + 1) + "列 內容應為空白", -10, "table=1_" + (R + 1) + "_1"));
                            break;

                        case 2:
                            // Only the presence of 校 is tested here; the exact title wording is
                            // checked by the title check.
                            if (TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "").Contains("校") == false) Result.Add(new ResultInfo("第" + (R + 1) + "列 內容應為標題列：校名221H01 89學年度第1學期1年級 新生名冊", -10, "table=1_" + (R + 1) + "_1"));
                            break;
                        case 3:
                            if (TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "").Length > 0) Result.Add(new ResultInfo("第" + (R + 1) + "列 內容應為空白", -10, "table=1_" + (R + 1) + "_1"));
                            break;
                        case 4:
                            if (TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "").Length > 0) Result.Add(new ResultInfo("第" + (R + 1) + "列 內容應為空白", -10, "table=1_" + (R + 1) + "_1"));
                            break;
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the department code and department name for each of the fourteen student numbers.
        /// It finds the three header cells in the first ten rows and reads code and name at their
        /// own row offsets from each student-number row.
        /// </summary>
        private static List<ResultInfo> d1101_12(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasStid = false;
                bool has科別代號 = false;
                bool has科別名稱 = false;
                int stidInC = -1;
                int 科別代號InC = -1;
                int 科別名稱InC = -1;
                int stidInR = -1;
                int 科別代號InR = -1;
                int 科別名稱InR = -1;
                int 科別代號MergeR = 0;
                int 科別名稱MergeR = 0;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    if (!hasStid || !has科別代號 || !has科別名稱)
                    {
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                            // The test order means a cell holding 學號 is never taken as a
                            // department column, and each department label is tested on its own.
                            if (cell.Contains("學號"))
                            {
                                hasStid = true;
                                stidInC = C;
                                stidInR = R;
                            }
                            else if (cell.Contains("科別代號"))
                            {
                                has科別代號 = true;
                                科別代號InC = C;
                                科別代號InR = R;
                            }
                            else if (cell.Contains("科別名稱"))
                            {
                                has科別名稱 = true;
                                科別名稱InC = C;
                                科別名稱InR = R;
                            }
                            if (hasStid && has科別代號 && has科別名稱)
                            {
                                // Each offset is the student-number header row minus that
                                // department header row. Example: numbers and codes in row 5 and
                                // names in row 6 give offsets 0 and -1, so codes come from row R
                                // and names from row R + 1.
                                科別代號MergeR = stidInR - 科別代號InR;
                                科別名稱MergeR = stidInR - 科別名稱InR;
                                break;
                            }
                        }
                    }
                }
                if (hasStid && has科別代號 && has科別名稱)
                {
                    // Nested ternaries pick the largest of the three header rows. Example: rows 5,
                    // 5 and 6 give 6, and data starts at row 7.
                    int startRow = stidInR >= 科別代號InR ? stidInR >= 科別名稱InR ? stidInR : 科別名稱InR : 科別代號InR >= 科別名稱InR ? 科別代號InR : 科別名稱InR;
                    // Each value packs code and name as "code,name"; Split(',') below gives index
                    // 0 as the code and index 1 as the name.
                    Dictionary<string, string> inners = new Dictionary<string, string>() { 
                        {"911001" ,"506,室內佈置科"} ,
                        {"911002" ,"401,商業經營科"} ,
                        {"911003" ,"402,國際貿易科"} ,
                        {"911004" ,"404,資料處理科"} ,
                        {"911005" ,"503,幼兒保育科"} ,
                        {"911006" ,"504,美容科"} ,
                        {"911007" ,"401,商業經營科"} ,
                        {"911008" ,"402,國際貿易科"} ,
                        {"911009" ,"404,資料處理科"} ,
                        {"911010" ,"503,幼兒保育科"} ,
                        {"911011" ,"504,美容科"} ,
                        {"911012" ,"506,室內佈置科"} ,
                        {"911013" ,"401,商業經營科"} ,
                        {"911014" ,"402,國際貿易科"}
                    };
                    for (int R = startRow + 1; R < ROWs.Count; R++)
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        string cellstid = CELs.Count > stidInC ? TORSALIONodeHelper.getNodeText(CELs[stidInC]).Replace(" ", "") : "";
                        // Only cells containing "91" and not the label are treated as student
                        // numbers. Blank and other rows are passed over without a result.
                        if (cellstid.Length != 0 && cellstid.Contains("學號") == false && cellstid.Contains("91"))
                        {
                            if (inners.ContainsKey(cellstid))
                            {
                                string[] parts = inners[cellstid].Split(',');
                                string deptCode = parts.GetValue(0).ToString();
                                string deptName = parts.GetValue(1).ToString();
                                // Guards the offset row. Past the table end, an empty list stands
                                // in, which reads as "" and is then reported as a mismatch.
                                List<TORSALIONode> 科別代号CELS = R - 科別代號MergeR < ROWs.Count ? TORSALIONodeHelper.SearchNodesByName(ROWs[R - 科別代號MergeR], "w:tc") : new List<TORSALIONode>();
                                string 科別代號Cell = 科別代号CELS.Count > 科別代號InC ? TORSALIONodeHelper.getNodeText(科別代号CELS[科別代號InC]).Replace(" ", "") : "";
                                List<TORSALIONode> 科別名稱CELs = R - 科別名稱MergeR < ROWs.Count ? TORSALIONodeHelper.SearchNodesByName(ROWs[R - 科別名稱MergeR], "w:tc") : new List<TORSALIONode>();
                                string 科別名稱Cell = 科別名稱CELs.Count > 科別名稱InC ? TORSALIONodeHelper.getNodeText(科別名稱CELs[科別名稱InC]).Replace(" ", "") : "";
                                // Code and name are compared separately, so a record can add up to
                                // two -10 results. Both message and location use the offset row
                                // where the value was read.
                                if (deptCode != 科別代號Cell) Result.Add(new ResultInfo("第 " + (R - 科別代號MergeR + 1) + " 列 第 " + (科別代號InC + 1) + " 欄 " + 科別代號Cell + " 錯誤，因學號：" + cellstid + "者，科別代號應為：" + deptCode, -10, "table=1_" + (R - 科別代號MergeR + 1) + "_" + (科別代號InC + 1)));
                                if (deptName != 科別名稱Cell) Result.Add(new ResultInfo("第 " + (R - 科別名稱MergeR + 1) + " 列 第 " + (科別名稱InC + 1) + " 欄 " + 科別名稱Cell + " 錯誤，因學號：" + cellstid + "者，科別名稱應為：" + deptName, -10, "table=1_" + (R - 科別名稱MergeR + 1) + "_" + (科別名稱InC + 1)));
                                // Removing the key makes a later row with the same number fall
                                // into the "not among the first fourteen" branch.
                                inners.Remove(cellstid);
                            }
                            else Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cellstid + " 錯誤，此人未在新生名冊前14筆內，無法進行科別資料比對", -10, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                        }
                    }
                    string lost_st_name = "";
                    foreach (KeyValuePair<string, string> kvp in inners)
                        lost_st_name += lost_st_name == "" ? kvp.Key : "、" + kvp.Key;
                    // One result for all numbers never seen, with a value that grows with their
                    // count. Example: three missing numbers give -30.
                    if (lost_st_name != "") Result.Add(new ResultInfo("找不到：" + lost_st_name + " 等學號之相關科別資料", -10 * inners.Count));
                }
                else
                {
                    // This result carries -50, while the no-table branch of this check carries
                    // -10.
                    Result.Add(new ResultInfo("找不到學號或科別代號或科別名稱欄位，無法進行資料比對", -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the three-character admission code of each of the fourteen student numbers. The
        /// code is read right to left from the cell next to the one mentioning 國中 on the same row.
        /// </summary>
        private static List<ResultInfo> d1101_13(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasStid = false;
                int stidInC = -1;
                int stidInR = -1;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    if (R > 9)
                    {
                        break;
                    }
                    List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                    if (!hasStid)
                    {
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            string cell = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                            // Stops at the first 學號 cell in the row; after that the outer loop no
                            // longer searches.
                            if (cell.Contains("學號"))
                            {
                                hasStid = true;
                                stidInC = C;
                                stidInR = R;
                                break;
                            }
                        }
                    }
                }
                if (hasStid)
                {
                    // Maps each student number to its expected three-character code.
                    Dictionary<string, string> inners = new Dictionary<string, string>() { 
                        {"911001" ,"001"} ,
                        {"911002" ,"004"} ,
                        {"911003" ,"001"} ,
                        {"911004" ,"004"} ,
                        {"911005" ,"004"} ,
                        {"911006" ,"004"} ,
                        {"911007" ,"001"} ,
                        {"911008" ,"001"} ,
                        {"911009" ,"004"} ,
                        {"911010" ,"001"} ,
                        {"911011" ,"004"} ,
                        {"911012" ,"001"} ,
                        {"911013" ,"004"} ,
                        {"911014" ,"001"} 
                    };
                    for (int R = stidInR + 1; R < ROWs.Count; R++)
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        string cell = CELs.Count > stidInC ? TORSALIONodeHelper.getNodeText(CELs[stidInC]).Replace(" ", "") : "";
                        // Only cells containing "91" and not the label are handled, so blank rows
                        // and other rows add nothing.
                        if ( cell.Length != 0 && cell.Contains("學號") == false && cell.Contains("91"))
                        {
                            if (inners.ContainsKey(cell))
                            {
                                bool hadMerg = false;
                                string 國中修業或畢業 = inners[cell];
                                string cellResult = "";
                                // Same right-to-left build as the school-status check. Example:
                                // cells "0","0","4" left of the 國中 cell give "4", "04", "004". At
                                // three or more characters the code is compared once and reading
                                // stops.
                                for (int C = CELs.Count - 1; C >= 0; C--)
                                {
                                    string cell1 = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "");
                                    if (cell1.Contains("國中")) hadMerg = true;
                                    else if (hadMerg)
                                    {
                                        cellResult = cell1 + cellResult;
                                        // Fewer than three characters so far: keep reading cells
                                        // further left.
                                        if (cellResult.Length < 3) continue;
                                        else
                                        {
                                            // A cell that adds several characters at once, such as
                                            // four digits, makes the string longer than three. It
                                            // is compared as it is and so differs from the
                                            // expected code.
                                            if (cellResult != 國中修業或畢業) Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (C + 1) + " 欄 " + cellResult + " 錯誤，因學號：" + cell + "者，入學資格代號應為：" + 國中修業或畢業, -50, "table=1_" + (R + 1) + "_" + (C + 1)));
                                            break;
                                        }
                                    }
                                }
                                // Removed whether or not a code was found. A row with no 國中 cell
                                // adds no result and still counts as seen.
                                inners.Remove(cell);
                            }
                            else Result.Add(new ResultInfo("第 " + (R + 1) + " 列 第 " + (stidInC + 1) + " 欄 " + cell + " 錯誤，此人未在新生名冊前14筆內，無法進行科別資料比對", -10, "table=1_" + (R + 1) + "_" + (stidInC + 1)));
                        }
                    }
                    string lost_st_name = "";
                    foreach (KeyValuePair<string, string> kvp in inners)
                        lost_st_name += lost_st_name == "" ? kvp.Key : "、" + kvp.Key;
                    // Numbers never seen are listed in one result with -10 each.
                    if (lost_st_name != "") Result.Add(new ResultInfo("找不到：" + lost_st_name + " 等學號之相關入學資格代號資料", -10 * inners.Count));
                }
                else
                {
                    Result.Add(new ResultInfo("找不到學號欄位，無法進行資料比對", -50));
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks that text cells use 12-point type, which is w:sz val 24 in half-points. The
        /// header row with the student-number label is checked strictly, and every row after it
        /// more loosely.
        /// </summary>
        private static List<ResultInfo> d1101_14(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> ROWs = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                bool hasStid = false;
                for (int R = 0; R < ROWs.Count; R++)
                {
                    // Record mode starts at row 5, or earlier once a title or header row has been
                    // seen.
                    if (hasStid || R >= 5)
                    {
                        List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                        for (int C = 0; C < CELs.Count; C++)
                        {
                            bool hasText = TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "").Length > 0;
                            // In record mode a cell is reported only if it has text and an
                            // explicit w:sz other than 24. A cell with no w:sz at all, relying on
                            // a style, passes.
                            if (hasText && TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:sz", "w:val", "24") == null && TORSALIONodeHelper.SearchNodeByName(CELs[C], "w:sz") != null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 字型應設定為 12 點", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                        }
                    }
                    else
                    {
                        string cell = TORSALIONodeHelper.getNodeText(ROWs[R]).Replace(" ", "");
                        // A title row only starts record mode; its own font size is not checked.
                        if (cell.Contains("校名"))
                        {
                            hasStid = true;
                        }
                        else if (cell.Contains("學號"))
                        {
                            hasStid = true;
                            List<TORSALIONode> CELs = TORSALIONodeHelper.SearchNodesByName(ROWs[R], "w:tc");
                            for (int C = 0; C < CELs.Count; C++)
                            {
                                if (TORSALIONodeHelper.getNodeText(CELs[C]).Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(CELs[C], "w:sz", "w:val", "24") == null) Result.Add(new ResultInfo("第" + (R + 1) + "列第" + (C + 1) + "欄 字型應設定為 12 點", -10, "table=1_" + (R + 1) + "_" + (C + 1)));
                            }
                        }
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }

        /// <summary>
        /// Checks the footer in three zones split by tab runs: a left zone with the tester's name
        /// and ID, a centre page number, and a right date. The footer is read from a fixed part
        /// path rather than from the start node, which only decides whether the check runs at all.
        /// </summary>
        private static List<ResultInfo> d1101_15(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                List<TORSALIONode> footerR = TORSALIONodeHelper.SearchNodesByName(footer, "w:r");
                // No runs at all gives a single -20 result, and the zone checks are skipped.
                if (footerR.Count == 0) Result.Add(new ResultInfo("找不到頁尾", -20));
                else
                {
                    int pt = -1;
                    string fttxt = "";
                    // The left zone ends at the first run holding a centre or right w:ptab, or any
                    // plain w:tab.
                    for (int i = 0; i < footerR.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:ptab", "w:alignment", "center") != null || TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            pt = i;
                            break;
                        }
                        else if (TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:tab") != null)
                        {
                            pt = i;
                            break;
                        }
                    }
                    // No tab anywhere means the left content cannot be told apart from the rest,
                    // and it is reported as missing.
                    if (pt == -1) Result.Add(new ResultInfo("【頁面左下方】未輸入您的准考證號碼", -10));
                    else
                    {
                        int trange = 0;
                        int empty = 0;
                        // Joins the runs before the first tab. A run with no text whose w:t keeps
                        // its spacing through xml:space="preserve" counts as one space.
                        for (int i = 0; i < pt; i++)
                        {
                            if (i == 0) if (TORSALIONodeHelper.getNodeText(footerR[i]).Length == 0 || TORSALIONodeHelper.getNodeText(footerR[i]).Length > 4) trange++;
                            if (TORSALIONodeHelper.getNodeText(footerR[i]) == "" && TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:t", "xml:space", "preserve") != null) fttxt += " ";
                            else fttxt += TORSALIONodeHelper.getNodeText(footerR[i]);
                        }
                        fttxt = fttxt.Replace("  ", "　");
                        if (ClsPublic.TesterName == "")
                        {
                            string newftxt = fttxt.Replace("　", "");
                            if (newftxt.Length - fttxt.Length != -1) Result.Add(new ResultInfo("【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10));
                        }
                        else
                        {
                            // With a stored name, the left zone must equal the name, one
                            // full-width space and the stored ID exactly.
                            string ftxt需為 = ClsPublic.TesterName + "　" + ClsPublic.TesterID;
                            if (fttxt != ftxt需為) Result.Add(new ResultInfo("【頁面左下方】應輸入您的姓名、准考證號碼，分別以一個全形空白予以間隔：" + ftxt需為 + "，實際您輸入：" + fttxt, -10));
                        }
                    }

                    if (footerR.Count == 0) Result.Add(new ResultInfo("【頁面下方中間】未加上頁碼", -10));
                    else
                    {
                        int pageTab = -1;
                        // The centre zone begins at the first run holding a centre w:ptab or any
                        // w:tab. When the left zone ended at a plain tab, both zones begin at the
                        // same run.
                        for (int i = 0; i < footerR.Count; i++)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:ptab", "w:alignment", "center") != null)
                            {
                                pageTab = i;
                                break;
                            }
                            else if (TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:tab") != null)
                            {
                                pageTab = i;
                                break;
                            }
                        }
                        if (pageTab == -1) Result.Add(new ResultInfo("【頁面下方中間】未加上頁碼", -10));
                        else
                        {
                            // If no right-side tab follows, the end is the last run. Because the
                            // loop below stops before the end index, that last run is then left
                            // out of the page text.
                            int end = footerR.Count - 1;
                            for (int i = pageTab + 1; i < footerR.Count; i++)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:ptab", "w:alignment", "right") != null)
                                {
                                    end = i;
                                    break;
                                }
                                else if (TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:tab") != null)
                                {
                                    end = i;
                                    break;
                                }
                            }
                            string pageText = "";
                            int number_font_Cnt = 0;
                            int number_size_Cnt = 0;
                            if (pageTab == -1) Result.Add(new ResultInfo("【頁面下方中間】未加上頁碼", -10));
                            else
                            {
                                // Joins every w:t value in the centre runs and counts font and
                                // size deviations. A run whose East Asian font lacks 細明體 and whose
                                // ASCII font lacks Times adds two font counts.
                                for (int i = pageTab; i < end; i++)
                                {
                                    List<TORSALIONode> footerText = TORSALIONodeHelper.SearchNodesByName(footerR[i], "w:t");
                                    string 內容 = "";
                                    for (int j = 0; j < footerText.Count; j++)
                                    {
                                        內容 += footerText[j].value;
                                    }
                                    pageText += 內容;
                                    TORSALIONode rFont = TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:rFonts");
                                    if (rFont != null)
                                    {
                                        TORSALIOAttribute ascii有玄 = rFont.attributes.Find(rFont.ByAttrName("w:eastAsia"));
                                        TORSALIOAttribute asciiＴＮＲ = rFont.attributes.Find(rFont.ByAttrName("w:ascii"));
                                        if (ascii有玄 != null) if (!ascii有玄.value.Contains("細明體")) number_font_Cnt++;
                                        if (asciiＴＮＲ != null) if (!asciiＴＮＲ.value.Contains("Times")) number_font_Cnt++;
                                    }
                                    TORSALIONode sz = TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:sz");
                                    if (sz != null)
                                    {
                                        TORSALIOAttribute szVal有玄 = sz.attributes.Find(sz.ByAttrName("w:val"));
                                        // w:sz is in half-points, so 20 here means 10-point text;
                                        // only runs that state a size are counted.
                                        if (szVal有玄 != null) if (szVal有玄.value != "20") number_size_Cnt++;
                                    }
                                }
                                // Each deviation counts -10, so three bad runs give one result
                                // with -30.
                                if (number_font_Cnt > 0) Result.Add(new ResultInfo("頁尾共找到 " + number_font_Cnt + " 筆字型錯誤內容", -10 * number_font_Cnt));
                                if (number_size_Cnt > 0) Result.Add(new ResultInfo("頁尾共找到 " + number_size_Cnt + " 筆文字大小錯誤內容", -10 * number_size_Cnt));

                                // The joined page text must read exactly 第1頁, 第2頁 or 第3頁; anything
                                // else is a format error.
                                if (!(pageText == "第1頁" || pageText == "第2頁" || pageText == "第3頁")) Result.Add(new ResultInfo("【頁碼】格式不正確", -10));
                                else
                                {
                                    // Looks for a PAGE field instruction with exactly this
                                    // spacing. When it is absent, the page text is also tested
                                    // against the regular expression below.
                                    if (TORSALIONodeHelper.SearchNodeByValue(footer, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                    {
                                        string pattern = @"Page([0-9]+)$";
                                        Regex objPatternRepresentation = new Regex(pattern);
                                        if (!objPatternRepresentation.IsMatch(pageText))//若字串中無符合 pattern 的字眼則吐出 ERROR 訊息
                                        {
                                            Result.Add(new ResultInfo("【頁碼】格式不正確", -10));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    int ptr = -1;
                    // There is no break here, so the right zone starts at the last run holding a
                    // right w:ptab or any w:tab in the footer.
                    for (int i = 0; i < footerR.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(footerR[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            ptr = i;
                        }
                        else if (TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:tab") != null)
                        {
                            ptr = i;
                        }
                    }
                    if (ptr == -1) Result.Add(new ResultInfo("【頁面右下方】未輸入測驗當天日期", -10));
                    else
                    {
                        int number_font_Cnt = 0;
                        int number_size_Cnt = 0;
                        string dateText = "";
                        // Collects from that tab run through the final run, with the same font and
                        // size counting as the centre zone.
                        for (int i = ptr; i < footerR.Count; i++)
                        {
                            List<TORSALIONode> footerText = TORSALIONodeHelper.SearchNodesByName(footerR[i], "w:t");
                            string 內容 = "";
                            for (int j = 0; j < footerText.Count; j++)
                            {
                                內容 += footerText[j].value;
                            }
                            dateText += 內容;

                            TORSALIONode rFont = TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:rFonts");
                            if (rFont != null)
                            {
                                TORSALIOAttribute ascii有玄 = rFont.attributes.Find(rFont.ByAttrName("w:eastAsia"));
                                TORSALIOAttribute asciiＴＮＲ = rFont.attributes.Find(rFont.ByAttrName("w:ascii"));
                                if (ascii有玄 != null) if (!ascii有玄.value.Contains("細明體")) number_font_Cnt++;
                                if (asciiＴＮＲ != null) if (!asciiＴＮＲ.value.Contains("Times")) number_font_Cnt++;
                            }
                            TORSALIONode sz = TORSALIONodeHelper.SearchNodeByName(footerR[i], "w:sz");
                            if (sz != null)
                            {
                                TORSALIOAttribute szVal有玄 = sz.attributes.Find(sz.ByAttrName("w:val"));
                                if (szVal有玄 != null) if (szVal有玄.value != "20") number_size_Cnt++;
                            }
                            
                        }
                        if (number_font_Cnt > 0) Result.Add(new ResultInfo("頁首右邊共找到 " + number_font_Cnt + " 筆字型錯誤內容", -10 * number_font_Cnt));
                        if (number_size_Cnt > 0) Result.Add(new ResultInfo("頁首右邊共找到 " + number_size_Cnt + " 筆文字大小錯誤內容", -10 * number_size_Cnt));

                        // The expected date is the current year minus 1911, then two-digit month
                        // and day, joined by slashes. It is read from the local clock when the
                        // check runs, so a test graded on a later day expects that day's date.
                        string ROCy = (Convert.ToInt16(DateTime.Now.ToString("yyyy")) - 1911).ToString();
                        string MM = DateTime.Now.ToString("MM");
                        string dd = DateTime.Now.ToString("dd");
                        string dt = ROCy + "/" + MM + "/" + dd;
                        // Exact string match: a month or day written without its leading zero, or
                        // with other separators, is reported as wrong.
                        if (dateText != dt) Result.Add(new ResultInfo("【頁面右下方】日期不正確，應為：" + dt, -10));
                    }
                }
            }
            else Result.Add(new ResultInfo("找不到文件或表格進行評分", -10));
            return Result;
        }
    }
}
