/*
 * Grades one spreadsheet exercise by checking formulas, and sometimes formatting, in chosen cells
 * of a parsed workbook tree. f05 picks a check by script id, which is matched without regard to
 * case. The check finds a sheet by name and probes sample cells for the formula variants it
 * accepts. It adds a ResultInfo for each failed requirement, holding a message, this.scoreF and a
 * location written as "sheet=firstCell=lastCell". getFunctionNode and getFunctionLockNode each
 * find a cell's formula on a sheet node, the first through a containment search and the second by
 * exact match after removing "$" and "_xlfn.". Both fall back to a shared formula's master when
 * the cell's own formula is empty.
 */
using System;
using System.Collections.Generic;    
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules
{ 
    public partial class CustomScript
    {
        /// <summary>
        /// Runs the check named by scriptId and returns its failures. An empty list means the
        /// chosen case found what it looks for, or that no case matched the id. Entries are only
        /// ever appended, and within a case they come in the order the code tests them.
        /// </summary>
        private List<ResultInfo> f05(string scriptId)
        {
            // Created before the try so that the catch block can still append to it, which means a
            // non-null list is always returned.
            List<ResultInfo> result = new List<ResultInfo>();
            // Every sheet lookup and probe runs inside this try, so an exception from any helper
            // turns into the single error entry appended in the catch block.
            try
            {
                // ToLower makes "F05-1" and "f05-1" select the same case. A null scriptId throws
                // here and ends up as the error entry from the catch block.
                switch (scriptId.ToLower())
                {
                    #region F05-1 樞紐分析-計算-模擬試題
                    // Probes five sample rows (3, 13, 33, 50, 62) of F3:F62 instead of every row.
                    // A missing or different formula in any one of them reports the whole range
                    // once.
                    case "f05-1":
                            string f05_1 = "";
                            // The sheet node goes straight to the search helpers without being
                            // checked here.
                            TORSALIONode sheet_1 = SearchSheetbyname("銷售資料");
                            // The expected formula is given without a leading "=", since
                            // SpreadsheetML stores formula text that way. A null return from the
                            // probe is read as "not set".
                            TORSALIONode f05_f3 = SearchFunctionf05_1(sheet_1, "F3", "D3*E3");
                            TORSALIONode f05_f13 = SearchFunctionf05_1(sheet_1, "F13", "D13*E13");
                            TORSALIONode f05_f33 = SearchFunctionf05_1(sheet_1, "F33", "D33*E33");
                            TORSALIONode f05_f50 = SearchFunctionf05_1(sheet_1, "F50", "D50*E50");
                            TORSALIONode f05_f62 = SearchFunctionf05_1(sheet_1, "F62", "D62*E62");
                            // These are joined with ||, so a single null among the five sample
                            // cells produces exactly one entry covering F3:F62.
                            if (f05_f3 == null || f05_f13 == null || f05_f33 == null || f05_f50 == null || f05_f62 == null)
                            {
                                f05_1 = "未設定 計算F3:F62儲存格小計值，其中小計=單價*數量。";
                                // The third argument is the location string, here sheet 銷售資料 with
                                // first cell F3 and last cell F62.
                                result.Add(new ResultInfo(f05_1, this.scoreF, "銷售資料=F3=F62"));
                            }
                            break;
                    #endregion
                    #region F05-2 樞紐分析-計算-模擬試題
                    // Uses the same sampling pattern as F05-1, applied to column G.
                    case "f05-2":
                            string f05_2 = "";
                            TORSALIONode sheet_2 = SearchSheetbyname("銷售資料");
                            // Each expected formula multiplies the row's F value by (1+G2), so
                            // every row refers to the single cell G2. For example, row 50 expects
                            // F50*(1+G2).
                            TORSALIONode f05_2g3 = SearchFunctionf05_2(sheet_2, "G3", "F3*(1+G2)");
                            TORSALIONode f05_2g13 = SearchFunctionf05_2(sheet_2, "G13", "F13*(1+G2)");
                            TORSALIONode f05_2g33 = SearchFunctionf05_2(sheet_2, "G33", "F33*(1+G2)");
                            TORSALIONode f05_2g50 = SearchFunctionf05_2(sheet_2, "G50", "F50*(1+G2)");
                            TORSALIONode f05_2g62 = SearchFunctionf05_2(sheet_2, "G62", "F62*(1+G2)");
                            // As in F05-1, any missing sample gives one entry for the whole G3:G62
                            // range.
                            if (f05_2g3 == null || f05_2g13 == null || f05_2g33 == null || f05_2g50 == null || f05_2g62 == null)
                            {
                                f05_2 = "未設定 G3:G62儲存格值，使得「應收=小計*(1+營業稅)」。（注意：營業稅使用G2儲存格）。";
                                result.Add(new ResultInfo(f05_2, this.scoreF, "銷售資料=G3=G62"));
                            }
                        break;
                    #endregion
                    #region F05-3 樞紐分析-計算-模擬試題
                    // Samples the same five rows in column H.
                    case "f05-3":
                        string f05_3 = "";
                        TORSALIONode sheet_3 = SearchSheetbyname("銷售資料");
                        // The expected formula tests the same row's G value against 2000 and
                        // yields either the text 暢銷 or an empty string. For example, H13 must hold
                        // IF(G13>2000,"暢銷","").
                        TORSALIONode f05_3h3 = SearchFunctionf05_3(sheet_3, "H3", "IF(G3>2000,\"暢銷\",\"\")");
                        TORSALIONode f05_3h13 = SearchFunctionf05_3(sheet_3, "H13", "IF(G13>2000,\"暢銷\",\"\")");
                        TORSALIONode f05_3h33 = SearchFunctionf05_3(sheet_3, "H33", "IF(G33>2000,\"暢銷\",\"\")");
                        TORSALIONode f05_3h50 = SearchFunctionf05_3(sheet_3, "H50", "IF(G50>2000,\"暢銷\",\"\")");
                        TORSALIONode f05_3h62 = SearchFunctionf05_3(sheet_3, "H62", "IF(G62>2000,\"暢銷\",\"\")");
                        // One null among the five H probes gives one entry for H3:H62.
                        if (f05_3h3 == null || f05_3h13 == null || f05_3h33 == null || f05_3h50 == null || f05_3h62 == null)
                        {
                            f05_3 = "未設定 H欄「備註」下方儲存格，使用IF函數判斷「應收」金額大於2000元，在「備註」欄儲存格顯示「暢銷」，否則不顯示任意字元";
                            result.Add(new ResultInfo(f05_3, this.scoreF, "銷售資料=H3=H62"));
                        }
                        break;
                        #endregion
                    #region F05-4 樞紐分析-計算-模擬試題
                    // A single-cell check: D63 must average D3:D62, the same data rows that the
                    // earlier cases sample.
                    case "f05-4":
                            string f05_4 = "";
                            TORSALIONode sheet_4 = SearchSheetbyname("銷售資料");
                            // SearchFunctionfixed is used here instead of a case-specific helper.
                            // A null return is the only failure signal.
                            TORSALIONode f05_4d63 = SearchFunctionfixed(sheet_4, "D63", "AVERAGE(D3:D62)");
                            if (f05_4d63 == null)
                            {
                                f05_4 = "未設定 D63儲存格顯示所有產品訂單平均單價";
                                result.Add(new ResultInfo(f05_4, this.scoreF, "銷售資料=D63=D63"));
                            }
                        break;
                    #endregion
                    #region F05-5 樞紐分析-計算-模擬試題
                    // A single-cell total for G63 that accepts two spellings.
                    case "f05-5":
                        string f05_5 = "";
                        TORSALIONode sheet_5 = SearchSheetbyname("銷售資料");
                        // The first probe looks for the named range 應收 and the second for the
                        // explicit range G3:G62.
                        TORSALIONode f05_5g63 = SearchFunctionfixed(sheet_5, "G63", "SUM(應收)");
                        TORSALIONode f05_5g632 = SearchFunctionfixed(sheet_5, "G63", "SUM(G3:G62)");
                        // These are joined with &&, unlike the sampling cases, so the entry is
                        // added only when neither spelling is found.
                        if (f05_5g63 == null && f05_5g632 == null)
                        {
                            f05_5 = "未設定 G63儲存格顯示所有產品訂單應收總計";
                            result.Add(new ResultInfo(f05_5, this.scoreF, "銷售資料=G63=G63"));
                        }
                        break;
                    #endregion
                    #region F05-6 樞紐分析-計算-模擬試題
                    // Checks the SUMIF formulas in B2:B5 of 依經銷商統計, and also whether each of those
                    // cells kept its original formatting.
                    case "f05-6":
                            string f05_6 = "";
                            TORSALIONode sheet_6 = SearchSheetbyname("依經銷商統計");
                            // The criterion is the same row's A cell, while 經銷商 and 數量 are named
                            // ranges. So B4 expects SUMIF(經銷商,A4,數量).
                            TORSALIONode f05_6b2 = SearchFunctionf05_6(sheet_6, "B2", "SUMIF(經銷商,A2,數量)");
                            TORSALIONode f05_6b3 = SearchFunctionf05_6(sheet_6, "B3", "SUMIF(經銷商,A3,數量)");
                            TORSALIONode f05_6b4 = SearchFunctionf05_6(sheet_6, "B4", "SUMIF(經銷商,A4,數量)");
                            TORSALIONode f05_6b5 = SearchFunctionf05_6(sheet_6, "B5", "SUMIF(經銷商,A5,數量)");
                            // The style probes alternate by row. B2 and B4 pass "0" and "-0.2",
                            // while B3 and B5 pass "none" and an empty string.
                            TORSALIONode f05_6b2s = SearchTableStyle(sheet_6, "B2", "0", "-0.2");
                            TORSALIONode f05_6b3s = SearchTableStyle(sheet_6, "B3", "none", "");
                            TORSALIONode f05_6b4s = SearchTableStyle(sheet_6, "B4", "0", "-0.2");
                            TORSALIONode f05_6b5s = SearchTableStyle(sheet_6, "B5", "none", "");
                            // Among the border probes, only B2 and B5 pass "medium", B2 in the
                            // third border argument and B5 in the fourth. B3 and B4 pass only
                            // empty strings.
                            TORSALIONode f05_6b2b = SearchTableBorderStyle(sheet_6, "B2", "", "", "medium", "");
                            TORSALIONode f05_6b3b = SearchTableBorderStyle(sheet_6, "B3", "", "", "", "");
                            TORSALIONode f05_6b4b = SearchTableBorderStyle(sheet_6, "B4", "", "", "", "");
                            TORSALIONode f05_6b5b = SearchTableBorderStyle(sheet_6, "B5", "", "", "", "medium");
                            // When none of the four formulas is found, one entry covers B2:B5 and
                            // formatting is not reported at all. Formatting is judged only when at
                            // least one formula was found.
                            if (f05_6b2 == null && f05_6b3 == null && f05_6b4 == null && f05_6b5 == null)
                            {
                                f05_6 = "未設定 B2:B5儲存格使用SUMIF函數計算每家經銷商銷售數量總計。（注意：使用範圍名稱，且不可改變儲存格格式）";
                                result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B2=B5"));
                            }
                            else
                            {
                                // In per-cell reporting, each missing formula gets its own entry.
                                // For example, if B2 and B3 are correct, B4 is missing, and B5 is
                                // correct but reformatted, two entries result: B4 for the formula
                                // and B5 for the format.
                                if (f05_6b2 == null)
                                {
                                    f05_6 = "未設定 B2儲存格使用SUMIF函數計算每家經銷商銷售數量總計。（注意：使用範圍名稱）\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B2=B2"));
                                }
                                if (f05_6b3 == null)
                                {
                                    f05_6 = "未設定 B3儲存格使用SUMIF函數計算每家經銷商銷售數量總計。（注意：使用範圍名稱）\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B3=B3"));
                                }
                                if (f05_6b4 == null)
                                {
                                    f05_6 = "未設定 B4儲存格使用SUMIF函數計算每家經銷商銷售數量總計。（注意：使用範圍名稱）\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B4=B4"));
                                }
                                if (f05_6b5 == null)
                                {
                                    f05_6 = "未設定 B5儲存格使用SUMIF函數計算每家經銷商銷售數量總計。（注意：使用範圍名稱）\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B5=B5"));
                                }
                                // A cell fails the format rule when its style probe or its border
                                // probe returns null. Even if both fail, only one entry is added
                                // for that cell.
                                if (f05_6b2s == null || f05_6b2b == null)
                                {
                                    f05_6 = "注意：B2儲存格 不可改變原儲存格格式\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B2=B2"));
                                }
                                if (f05_6b3s == null || f05_6b3b == null)
                                {
                                    f05_6 = "注意：B3儲存格 不可改變原儲存格格式\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B3=B3"));
                                }
                                if (f05_6b4s == null || f05_6b4b == null)
                                {
                                    f05_6 = "注意：B4儲存格 不可改變原儲存格格式\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B4=B4"));
                                }
                                if (f05_6b5s == null || f05_6b5b == null)
                                {
                                    f05_6 = "注意：B5儲存格 不可改變原儲存格格式\n";
                                    result.Add(new ResultInfo(f05_6, this.scoreF, "依經銷商統計=B5=B5"));
                                }

                            }
                            break;
                    #endregion
                    #region F05-7 樞紐分析-計算-模擬試題
                    // Ranks C2:C5 of 依經銷商統計 against B2:B5. Each cell accepts RANK.EQ with the
                    // order argument either left out or given as 0.
                    case "f05-7":
                        string f05_7 = "";
                        TORSALIONode sheet_7 = SearchSheetbyname("依經銷商統計");
                        TORSALIONode f05_7c2 = SearchFunctionf05_7(sheet_7, "C2", "RANK.EQ(B2,B2:B5)");
                        TORSALIONode f05_7c3 = SearchFunctionf05_7(sheet_7, "C3", "RANK.EQ(B3,B2:B5)");
                        TORSALIONode f05_7c4 = SearchFunctionf05_7(sheet_7, "C4", "RANK.EQ(B4,B2:B5)");
                        TORSALIONode f05_7c5 = SearchFunctionf05_7(sheet_7, "C5", "RANK.EQ(B5,B2:B5)");
                        // This second set of probes covers the explicit order 0. A cell counts as
                        // set when either form is found.
                        TORSALIONode f05_7c22 = SearchFunctionf05_7(sheet_7, "C2", "RANK.EQ(B2,B2:B5,0)");
                        TORSALIONode f05_7c32 = SearchFunctionf05_7(sheet_7, "C3", "RANK.EQ(B3,B2:B5,0)");
                        TORSALIONode f05_7c42 = SearchFunctionf05_7(sheet_7, "C4", "RANK.EQ(B4,B2:B5,0)");
                        TORSALIONode f05_7c52 = SearchFunctionf05_7(sheet_7, "C5", "RANK.EQ(B5,B2:B5,0)");
                        // The formatting probes use the same arguments as F05-6, with alternating
                        // style values and "medium" on the first and last cells, but applied to
                        // column C.
                        TORSALIONode f05_7c2s = SearchTableStyle(sheet_7, "C2", "0", "-0.2");
                        TORSALIONode f05_7c3s = SearchTableStyle(sheet_7, "C3", "none", "");
                        TORSALIONode f05_7c4s = SearchTableStyle(sheet_7, "C4", "0", "-0.2");
                        TORSALIONode f05_7c5s = SearchTableStyle(sheet_7, "C5", "none", "");
                        TORSALIONode f05_7c2b = SearchTableBorderStyle(sheet_7, "C2", "", "", "medium", "");
                        TORSALIONode f05_7c3b = SearchTableBorderStyle(sheet_7, "C3", "", "", "", "");
                        TORSALIONode f05_7c4b = SearchTableBorderStyle(sheet_7, "C4", "", "", "", "");
                        TORSALIONode f05_7c5b = SearchTableBorderStyle(sheet_7, "C5", "", "", "", "medium");
                        // The single range-wide entry needs all eight formula probes to be null.
                        // Otherwise each cell is judged by its own pair of probes.
                        if (f05_7c2 == null && f05_7c3 == null && f05_7c4 == null && f05_7c5 == null && f05_7c22 == null && f05_7c32 == null && f05_7c42 == null && f05_7c52 == null )
                        {
                            f05_7 = "未設定 C2:C5儲存格使用RANK.EQ函數，利用「銷售數量總計」欄進行各家經銷商銷量數量總計排名。（注意：不可改變儲存格格式）";
                            result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C2=C5"));
                        }
                        else
                        {
                            // The pair for a cell is joined with &&, so C2 is reported only when
                            // neither RANK.EQ(B2,B2:B5) nor RANK.EQ(B2,B2:B5,0) is found.
                            if (f05_7c2 == null && f05_7c22 == null)
                            {
                                f05_7 = "未設定 C2儲存格使用RANK.EQ函數，利用「銷售數量總計」欄進行各家經銷商銷量數量總計排名。（注意：不可改變儲存格格式）\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C2=C2"));
                            }
                            if (f05_7c3 == null && f05_7c32 == null)
                            {
                                f05_7 = "未設定 C3儲存格使用RANK.EQ函數，利用「銷售數量總計」欄進行各家經銷商銷量數量總計排名。（注意：不可改變儲存格格式）\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C3=C3"));
                            }
                            if (f05_7c4 == null && f05_7c42 == null)
                            {
                                f05_7 = "未設定 C4儲存格使用RANK.EQ函數，利用「銷售數量總計」欄進行各家經銷商銷量數量總計排名。（注意：不可改變儲存格格式）\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C4=C4"));
                            }
                            if (f05_7c5 == null && f05_7c52 == null)
                            {
                                f05_7 = "未設定 C5儲存格使用RANK.EQ函數，利用「銷售數量總計」欄進行各家經銷商銷量數量總計排名。（注意：不可改變儲存格格式）\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C5=C5"));
                            }

                            // Formatting is judged per cell, as in F05-6, with one entry when
                            // either the style probe or the border probe returns null.
                            if (f05_7c2s == null || f05_7c2b == null)
                            {
                                f05_7 = "注意：C2儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C2=C2"));
                            }
                            if (f05_7c3s == null || f05_7c3b == null)
                            {
                                f05_7 = "注意：C3儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C3=C3"));
                            }
                            if (f05_7c4s == null || f05_7c4b == null)
                            {
                                f05_7 = "注意：C4儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C4=C4"));
                            }
                            if (f05_7c5s == null || f05_7c5b == null)
                            {
                                f05_7 = "注意：C5儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_7, this.scoreF, "依經銷商統計=C5=C5"));
                            }
                        }
                        break;
                    #endregion
                    #region F05-8 樞紐分析-計算-模擬試題
                    // Each of C2:C5 in 依產地統計 accepts eight formula forms. These come from putting
                    // the criteria pairs in either order, naming the origin as A2 or as the
                    // literal "JAPAN", and running each form through two probe helpers.
                    case "f05-8":
                        string f05_8 = "";
                        TORSALIONode sheet_8 = SearchSheetbyname("依產地統計");
                        // Every row uses A2 for the origin criterion, while the dealer criterion
                        // follows the row. So C4 expects AVERAGEIFS(應收,產地,A2,經銷商,B4) and not A4.
                        TORSALIONode f05_8c2 = SearchFunctionf05_8(sheet_8, "C2", "AVERAGEIFS(應收,產地,A2,經銷商,B2)");
                        TORSALIONode f05_8c3 = SearchFunctionf05_8(sheet_8, "C3", "AVERAGEIFS(應收,產地,A2,經銷商,B3)");
                        TORSALIONode f05_8c4 = SearchFunctionf05_8(sheet_8, "C4", "AVERAGEIFS(應收,產地,A2,經銷商,B4)");
                        TORSALIONode f05_8c5 = SearchFunctionf05_8(sheet_8, "C5", "AVERAGEIFS(應收,產地,A2,經銷商,B5)");
                        // In these variants the origin is given as the literal "JAPAN" in place of
                        // the A2 reference.
                        TORSALIONode f05_8c2x = SearchFunctionf05_8(sheet_8, "C2", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B2)");
                        TORSALIONode f05_8c3x = SearchFunctionf05_8(sheet_8, "C3", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B3)");
                        TORSALIONode f05_8c4x = SearchFunctionf05_8(sheet_8, "C4", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B4)");
                        TORSALIONode f05_8c5x = SearchFunctionf05_8(sheet_8, "C5", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B5)");
                        // In these variants the dealer criterion comes first and the origin
                        // criterion second.
                        TORSALIONode f05_8c2y = SearchFunctionf05_8(sheet_8, "C2", "AVERAGEIFS(應收,經銷商,B2,產地,A2)");
                        TORSALIONode f05_8c3y = SearchFunctionf05_8(sheet_8, "C3", "AVERAGEIFS(應收,經銷商,B3,產地,A2)");
                        TORSALIONode f05_8c4y = SearchFunctionf05_8(sheet_8, "C4", "AVERAGEIFS(應收,經銷商,B4,產地,A2)");
                        TORSALIONode f05_8c5y = SearchFunctionf05_8(sheet_8, "C5", "AVERAGEIFS(應收,經銷商,B5,產地,A2)");
                        // These variants swap the criteria order and also use the literal "JAPAN"
                        // for the origin.
                        TORSALIONode f05_8c2yx = SearchFunctionf05_8(sheet_8, "C2", "AVERAGEIFS(應收,經銷商,B2,產地,\"JAPAN\")");
                        TORSALIONode f05_8c3yx = SearchFunctionf05_8(sheet_8, "C3", "AVERAGEIFS(應收,經銷商,B3,產地,\"JAPAN\")");
                        TORSALIONode f05_8c4yx = SearchFunctionf05_8(sheet_8, "C4", "AVERAGEIFS(應收,經銷商,B4,產地,\"JAPAN\")");
                        TORSALIONode f05_8c5yx = SearchFunctionf05_8(sheet_8, "C5", "AVERAGEIFS(應收,經銷商,B5,產地,\"JAPAN\")");
                        // The same four shapes are probed again through SearchFunctionfixed, with
                        // A2 written as $A$2 wherever the origin is a cell reference.
                        TORSALIONode f05_8c2AC = SearchFunctionfixed(sheet_8, "C2", "AVERAGEIFS(應收,產地,$A$2,經銷商,B2)");
                        TORSALIONode f05_8c3AC = SearchFunctionfixed(sheet_8, "C3", "AVERAGEIFS(應收,產地,$A$2,經銷商,B3)");
                        TORSALIONode f05_8c4AC = SearchFunctionfixed(sheet_8, "C4", "AVERAGEIFS(應收,產地,$A$2,經銷商,B4)");
                        TORSALIONode f05_8c5AC = SearchFunctionfixed(sheet_8, "C5", "AVERAGEIFS(應收,產地,$A$2,經銷商,B5)");
                        TORSALIONode f05_8c2xAC = SearchFunctionfixed(sheet_8, "C2", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B2)");
                        TORSALIONode f05_8c3xAC = SearchFunctionfixed(sheet_8, "C3", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B3)");
                        TORSALIONode f05_8c4xAC = SearchFunctionfixed(sheet_8, "C4", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B4)");
                        TORSALIONode f05_8c5xAC = SearchFunctionfixed(sheet_8, "C5", "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B5)");
                        TORSALIONode f05_8c2yAC = SearchFunctionfixed(sheet_8, "C2", "AVERAGEIFS(應收,經銷商,B2,產地,$A$2)");
                        TORSALIONode f05_8c3yAC = SearchFunctionfixed(sheet_8, "C3", "AVERAGEIFS(應收,經銷商,B3,產地,$A$2)");
                        TORSALIONode f05_8c4yAC = SearchFunctionfixed(sheet_8, "C4", "AVERAGEIFS(應收,經銷商,B4,產地,$A$2)");
                        TORSALIONode f05_8c5yAC = SearchFunctionfixed(sheet_8, "C5", "AVERAGEIFS(應收,經銷商,B5,產地,$A$2)");
                        TORSALIONode f05_8c2yxAC = SearchFunctionfixed(sheet_8, "C2", "AVERAGEIFS(應收,經銷商,B2,產地,\"JAPAN\")");
                        TORSALIONode f05_8c3yxAC = SearchFunctionfixed(sheet_8, "C3", "AVERAGEIFS(應收,經銷商,B3,產地,\"JAPAN\")");
                        TORSALIONode f05_8c4yxAC = SearchFunctionfixed(sheet_8, "C4", "AVERAGEIFS(應收,經銷商,B4,產地,\"JAPAN\")");
                        TORSALIONode f05_8c5yxAC = SearchFunctionfixed(sheet_8, "C5", "AVERAGEIFS(應收,經銷商,B5,產地,\"JAPAN\")");
                        // The style probes alternate by row as in F05-6 and F05-7.
                        TORSALIONode f05_8c2s = SearchTableStyle(sheet_8, "C2", "0", "-0.2");
                        TORSALIONode f05_8c3s = SearchTableStyle(sheet_8, "C3", "none", "");
                        TORSALIONode f05_8c4s = SearchTableStyle(sheet_8, "C4", "0", "-0.2");
                        TORSALIONode f05_8c5s = SearchTableStyle(sheet_8, "C5", "none", "");
                        // Unlike F05-6 and F05-7, every cell here passes "thin" for all four
                        // border arguments.
                        TORSALIONode f05_8c2b = SearchTableBorderStyle(sheet_8, "C2", "thin", "thin", "thin", "thin");
                        TORSALIONode f05_8c3b = SearchTableBorderStyle(sheet_8, "C3", "thin", "thin", "thin", "thin");
                        TORSALIONode f05_8c4b = SearchTableBorderStyle(sheet_8, "C4", "thin", "thin", "thin", "thin");
                        TORSALIONode f05_8c5b = SearchTableBorderStyle(sheet_8, "C5", "thin", "thin", "thin", "thin");
                        // The range-wide entry needs all 32 probes (eight forms for each of four
                        // cells) to be null. One match in any cell switches to per-cell reporting.
                        if (f05_8c2 == null && f05_8c3 == null && f05_8c4 == null && f05_8c5 == null && f05_8c2x == null && f05_8c3x == null && f05_8c4x == null && f05_8c5x == null && f05_8c2y == null && f05_8c3y == null && f05_8c4y == null && f05_8c5y == null && f05_8c2yx == null && f05_8c3yx == null && f05_8c4yx == null && f05_8c5yx == null && f05_8c2AC == null && f05_8c3AC == null && f05_8c4AC == null && f05_8c5AC == null && f05_8c2xAC == null && f05_8c3xAC == null && f05_8c4xAC == null && f05_8c5xAC == null && f05_8c2yAC == null && f05_8c3yAC == null && f05_8c4yAC == null && f05_8c5yAC == null && f05_8c2yxAC == null && f05_8c3yxAC == null && f05_8c4yxAC == null && f05_8c5yxAC == null)
                        {
                            f05_8 = "未設定 C2:C5儲存格使用AVERAGEIFS函數計算產地為「JAPAN」各家經銷商應收平均。（注意：使用範圍名稱，且不可改變儲存格格式）";
                            result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C2=C5"));
                        }
                        else
                        {
                            // A cell is reported only when all eight of its own variants are null.
                            if (f05_8c2 == null && f05_8c2x == null && f05_8c2y == null && f05_8c2yx == null && f05_8c2AC == null && f05_8c2xAC == null && f05_8c2yAC == null && f05_8c2yxAC == null)
                            {
                                f05_8 = "未設定 C2儲存格使用AVERAGEIFS函數計算產地為「JAPAN」各家經銷商應收平均。（注意：使用範圍名稱）\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C2=C2"));
                            }
                            if (f05_8c3 == null && f05_8c3x == null && f05_8c3y == null && f05_8c3yx == null && f05_8c3AC == null && f05_8c3xAC == null && f05_8c3yAC == null && f05_8c3yxAC == null)
                            {
                                f05_8 = "未設定 C3儲存格使用AVERAGEIFS函數計算產地為「JAPAN」各家經銷商應收平均。（注意：使用範圍名稱）\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C3=C3"));
                            }
                            if (f05_8c4 == null && f05_8c4x == null && f05_8c4y == null && f05_8c4yx == null && f05_8c4AC == null && f05_8c4xAC == null && f05_8c4yAC == null && f05_8c4yxAC == null)
                            {
                                f05_8 = "未設定 C4儲存格使用AVERAGEIFS函數計算產地為「JAPAN」各家經銷商應收平均。（注意：使用範圍名稱）\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C4=C4"));
                            }
                            if (f05_8c5 == null && f05_8c5x == null && f05_8c5y == null && f05_8c5yx == null && f05_8c5AC == null && f05_8c5xAC == null && f05_8c5yAC == null && f05_8c5yxAC == null)
                            {
                                f05_8 = "未設定 C5儲存格使用AVERAGEIFS函數計算產地為「JAPAN」各家經銷商應收平均。（注意：使用範圍名稱）\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C5=C5"));
                            }
                            // As in the earlier cases, a null style or border probe gives one
                            // format entry for that cell.
                            if (f05_8c2s == null || f05_8c2b == null)
                            {
                                f05_8 = "注意：C2儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C2=C2"));
                            }
                            if (f05_8c3s == null || f05_8c3b == null)
                            {
                                f05_8 = "注意：C3儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C3=C3"));
                            }
                            if (f05_8c4s == null || f05_8c4b == null)
                            {
                                f05_8 = "注意：C4儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C4=C4"));
                            }
                            if (f05_8c5s == null || f05_8c5b == null)
                            {
                                f05_8 = "注意：C5儲存格 不可改變原儲存格格式\n";
                                result.Add(new ResultInfo(f05_8, this.scoreF, "依產地統計=C5=C5"));
                            }
                        }
                        break;
                    #endregion
                    #region F05-9 樞紐分析-計算-模擬試題
                    // A single-cell check of D7 that accepts eleven COUNTIF spellings. The range
                    // can be the named range 產地 or a reference into column C of 銷售資料. The
                    // criterion can be the literal "JAPAN" or A2, with several $ placements.
                    case "f05-9":
                            string f05_9 = "";
                            TORSALIONode sheet_9 = SearchSheetbyname("依產地統計");
                            TORSALIONode f05_9d7 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(產地,\"JAPAN\")");
                            TORSALIONode f05_9d7s = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C3:C62,\"JAPAN\")");
                            TORSALIONode f05_9d7s2 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C1:C62,\"JAPAN\")");
                            TORSALIONode f05_9d7sx = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C:C),\"JAPAN\"");
                            // These variants count by the cell A2 instead of the literal, covering
                            // A2, $A$2, A$2 and $A2 with the named range.
                            TORSALIONode f05_9d7sy = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(產地,A2)");
                            TORSALIONode f05_9d7syAC = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(產地,$A$2)");
                            TORSALIONode f05_9d7syAC1 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(產地,A$2)");
                            TORSALIONode f05_9d7syAC2 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(產地,$A2)");
                            // These variants pair the A2 criterion with explicit ranges on 銷售資料,
                            // either starting at row 3 or row 1, or covering the whole column.
                            TORSALIONode f05_9d7ssyAC3 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C3:C62,A2)");
                            TORSALIONode f05_9d7ssyAC4 = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C1:C62,A2)");
                            TORSALIONode f05_9d7syxAC = SearchFunctionfixed(sheet_9, "D7", "COUNTIF(銷售資料!C:C),A2)");
                            // Only one entry is possible here, and only when none of the eleven
                            // probes finds a match.
                            if (f05_9d7 == null && f05_9d7s == null && f05_9d7s2 == null && f05_9d7sx == null && f05_9d7sy == null && f05_9d7syAC == null && f05_9d7syAC1 == null && f05_9d7syAC2 == null && f05_9d7ssyAC3 == null && f05_9d7ssyAC4 == null && f05_9d7syxAC == null)
                            {
                                f05_9 = "未使用 COUNTIF函數於D7儲存格 計數產地為「JAPAN」有多少筆銷售資料";
                                result.Add(new ResultInfo(f05_9, this.scoreF, "依產地統計=D7=D7"));
                            }
                        break;
                    #endregion
                    #region F05-10 樞紐分析-計算-模擬試題
                    // B2 and C2 look up A2 in the named table 銷售資料表, taking column 2 for B2 and
                    // column 3 for C2.
                    case "f05-10":
                            string f05_10 = "";
                            TORSALIONode sheet_10 = SearchSheetbyname("相關查詢");
                            // Six forms are accepted for each cell: exact match written as FALSE
                            // or 0, and the lookup value written as A2, $A$2 or $A2.
                            TORSALIONode f05_10b2 = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP(A2,銷售資料表,2,FALSE)");
                            TORSALIONode f05_10b2s = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP(A2,銷售資料表,2,0)");
                            TORSALIONode f05_10b2s2 = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP($A$2,銷售資料表,2,FALSE)");
                            TORSALIONode f05_10b2s3 = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP($A$2,銷售資料表,2,0)");
                            TORSALIONode f05_10b2s4 = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP($A2,銷售資料表,2,FALSE)");
                            TORSALIONode f05_10b2s5 = SearchFunctionfixed(sheet_10, "B2", "VLOOKUP($A2,銷售資料表,2,0)");
                            TORSALIONode f05_10c2 = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP(A2,銷售資料表,3,FALSE)");
                            TORSALIONode f05_10c2s = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP(A2,銷售資料表,3,0)");
                            TORSALIONode f05_10c2s2 = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP($A$2,銷售資料表,3,FALSE)");
                            TORSALIONode f05_10c2s3 = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP($A$2,銷售資料表,3,0)");
                            TORSALIONode f05_10c2s4 = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP($A2,銷售資料表,3,FALSE)");
                            TORSALIONode f05_10c2s5 = SearchFunctionfixed(sheet_10, "C2", "VLOOKUP($A2,銷售資料表,3,0)");
                            // When both cells fail all of their forms, one entry covers B2:C2.
                            if (f05_10b2 == null && f05_10b2s == null && f05_10b2s2 == null && f05_10b2s3 == null && f05_10b2s4 == null && f05_10b2s5 == null && f05_10c2 == null && f05_10c2s == null && f05_10c2s2 == null && f05_10c2s3 == null && f05_10c2s4 == null && f05_10c2s5 == null)
                            {
                                f05_10 = "未使用 「銷售資料表」範圍名稱，使用VLOOKUP函數，在「相關查詢」工作表B2及C2儲存格查詢A2儲存格內容所對應的經銷商及產地";
                                result.Add(new ResultInfo(f05_10, this.scoreF, "相關查詢=B2=C2"));
                            }
                            else
                            {
                            // Otherwise each cell is reported on its own, only when all six of its
                            // forms are null.
                            if (f05_10b2 == null && f05_10b2s == null && f05_10b2s2 == null && f05_10b2s3 == null && f05_10b2s4 == null && f05_10b2s5 == null)
                            {
                                f05_10 = "未使用 「銷售資料表」範圍名稱，使用VLOOKUP函數，在「相關查詢」工作表B2儲存格查詢A2儲存格內容所對應的經銷商";
                                result.Add(new ResultInfo(f05_10, this.scoreF, "相關查詢=B2=B2"));
                            }
                            if (f05_10c2 == null && f05_10c2s == null && f05_10c2s2 == null && f05_10c2s3 == null && f05_10c2s4 == null && f05_10c2s5 == null)
                            {
                                f05_10 = "未使用 「銷售資料表」範圍名稱，使用VLOOKUP函數，在「相關查詢」工作表C2儲存格查詢A2儲存格內容所對應的產地";
                                result.Add(new ResultInfo(f05_10, this.scoreF, "相關查詢=C2=C2"));
                            }

                        }
                        break;
                        #endregion
                }
            }
            catch
            {
                // Appended after any entries already added before the exception, with an empty
                // location string.
                result.Add(new ResultInfo("結果錯誤*", this.scoreF, ""));
            }
            // Returns every collected entry, or the single error entry when a probe threw before
            // any entry was added.
            return result;
        }


        /// <summary>
        /// Finds the cell under StartNode whose r attribute equals row, a reference such as "C2",
        /// and tests its formula with SearchNodeByValueContains. On a hit it returns the cell node.
        /// On a miss it returns null if the cell's formula text is non-empty. If the formula is
        /// empty but carries si, it returns the first f element under StartNode that has the same
        /// si and non-empty text.
        /// </summary>
        public TORSALIONode getFunctionNode(TORSALIONode StartNode, string row, string function)
        {
            // A null StartNode skips every lookup and goes straight to the final null.
            if (StartNode != null)
            {
                TORSALIONode cRowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // A non-null result here means the cell's formula satisfied the containment
                // search.
                TORSALIONode fNode = TORSALIONodeHelper.SearchNodeByValueContains(cRowNode, "f", function);
                if (fNode == null)
                {
                    // In SpreadsheetML, a cell that belongs to a shared formula group keeps an
                    // empty f element with an si index, while the group's master cell holds the
                    // text. An empty value here therefore marks the shared case.
                    TORSALIONode realFNode = TORSALIONodeHelper.SearchNodeByName(cRowNode, "f");
                    if (realFNode != null)
                    {
                        string realFormula = realFNode.value;
                        // A non-empty formula that failed the search is a definite failure,
                        // because there is nothing to fall back on.
                        if (realFormula != "")
                        {
                            // 非SI模式
                            return null;
                        }
                        else
                        {
                            // SI模式
                            TORSALIOAttribute siAttr = TORSALIONodeHelper.SearchAttrByAttrName(cRowNode, "f", "si");
                            // Without si, an empty formula cannot be resolved, so control falls
                            // through to the null below.
                            if (siAttr != null)
                            {
                                // Scans every f element under StartNode, not just those near the
                                // cell, so the first matching master in document order wins.
                                List<TORSALIONode> siFNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "f");
                                for (int j = 0; j < siFNodeList.Count; j++)
                                {
                                    // Both conditions matter. Other members of the group carry the
                                    // same si with empty text, and skipping them leaves the
                                    // master.
                                    TORSALIOAttribute anothersiAttr = siFNodeList[j].attributes.Find(siFNodeList[j].ByAttrName("si"));
                                    if (anothersiAttr != null && anothersiAttr.value == siAttr.value)
                                    {
                                        string anotherFormula = siFNodeList[j].value;
                                        if (anotherFormula != "")
                                        {
                                            // Returns the master's f element rather than a cell,
                                            // and its text is not compared with function.
                                            // Membership in the shared group is what is accepted
                                            // on this path.
                                            return siFNodeList[j];
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached when the empty formula has no si, or when no f element in its si
                    // group has text.
                    return null;
                }
                else
                {
                    // Returns the c element, whereas the shared path returns an f element. Callers
                    // that only test for null see no difference.
                    return cRowNode;
                }
            }
            // Returned only when StartNode is null.
            return null;
        }

        /// <summary>
        /// Exact-match variant. It takes the cell's f element, removes every "$" and "_xlfn.", and
        /// returns the cell only when the result equals function. For example, a stored
        /// "_xlfn.RANK.EQ($B2,$B$2:$B$5)" becomes "RANK.EQ(B2,B2:B5)" and matches that argument. An
        /// empty f falls back to the shared-formula master, as in getFunctionNode.
        /// </summary>
        public TORSALIONode getFunctionLockNode(TORSALIONode StartNode, string row, string function)
        {
            if (StartNode != null)
            {
                TORSALIONode cRowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // If the cell has no f element, the method returns null through the final return.
                TORSALIONode fNode = TORSALIONodeHelper.SearchNodeByName(cRowNode, "f");
                if (fNode != null)
                {
                    // Removing every "$" makes absolute, mixed and relative references compare the
                    // same. A function argument written with "$" can therefore never match on this
                    // path.
                    string fNodeFormula = fNode.value.Replace("$", "");
                    // The file format writes newer functions such as RANK.EQ with the "_xlfn."
                    // prefix, so removing it lets the stored text match the name as typed.
                    fNodeFormula = fNodeFormula.Replace("_xlfn.", "");
                    // This is plain ordinal string inequality, so a difference in case or spacing
                    // also counts as a mismatch.
                    if (fNodeFormula != function)
                    {
                        TORSALIONode realFNode = TORSALIONodeHelper.SearchNodeByName(cRowNode, "f");
                        if (realFNode != null)
                        {
                            string realFormula = realFNode.value;
                            // A non-empty formula that still differs after normalising fails
                            // outright. Only the empty shared-member case gets a second chance.
                            if (realFormula != "")
                            {
                                // 非SI模式
                                return null;
                            }
                            else
                            {
                                // SI模式
                                TORSALIOAttribute siAttr = TORSALIONodeHelper.SearchAttrByAttrName(cRowNode, "f", "si");
                                // Without an si attribute the empty formula cannot be traced, and
                                // the method returns null.
                                if (siAttr != null)
                                {
                                    // As in getFunctionNode, the master is searched across the
                                    // whole StartNode subtree.
                                    List<TORSALIONode> siFNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "f");
                                    for (int j = 0; j < siFNodeList.Count; j++)
                                    {
                                        TORSALIOAttribute anothersiAttr = siFNodeList[j].attributes.Find(siFNodeList[j].ByAttrName("si"));
                                        if (anothersiAttr != null && anothersiAttr.value == siAttr.value)
                                        {
                                            string anotherFormula = siFNodeList[j].value;
                                            if (anotherFormula != "")
                                            {
                                                // The master is returned without the $ and _xlfn.
                                                // normalising and without any comparison against
                                                // function.
                                                return siFNodeList[j];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Reached after a mismatch when the shared-formula fallback finds no
                        // master with text.
                        return null;
                    }
                    else
                    {
                        // Returns the cell node, the c element, on an exact match.
                        return cRowNode;
                    }
                }
            }
            // Reached when StartNode is null or when no f element was found for the cell.
            return null;
        }
        
    }
}
