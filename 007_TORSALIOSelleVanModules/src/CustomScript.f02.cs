/*
 * Checks one workbook exercise by testing whether the required formulas are present in specific
 * cells of named sheets. f02 picks one check from a script id, ignoring case. Each check finds a
 * sheet by name and asks a search helper for a formula in a given cell. A null result means the
 * formula is missing, and the check adds a ResultInfo carrying a message, scoreF and a
 * "sheet=firstCell=lastCell" location. The SearchFunctionf02_* helpers wrap getFunctionNode or
 * getFunctionLockNode and then compare the found formula text with the text each target cell must
 * hold.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using TORSALIO.Buffer;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        #region 人工改題F02
        /// <summary>
        /// Returns the findings for one script id, one entry for each missing formula or group of
        /// formulas. An empty list means every search in the chosen case found something, or the id
        /// matched no case at all.
        /// </summary>
        private List<ResultInfo> f02(string scriptId)
        {
            // Entries are only appended, never removed. If a later step throws, the entries
            // already added are still returned together with the error entry from the catch block.
            var result = new List<ResultInfo>();
            // The whole dispatch sits inside the try. An exception from a sheet or formula lookup,
            // or from calling ToLower on a null scriptId, is caught and becomes an entry in the
            // list instead of reaching the caller.
            try
            {
                // ToLower makes the id match regardless of case, so "F02-3" and "f02-3" run the
                // same check. An id outside the ten listed cases leaves the switch with nothing
                // added.
                switch (scriptId.ToLower())
                {
                    #region F02-1
                    case "f02-1":
                        // Each case declares locals with their own prefix because all sections of
                        // a C# switch share one declaration space. Reusing a name such as msg in
                        // two cases would not compile.
                        string f02_1Msg = string.Empty;

                        var f02_1Sheet01 = SearchSheetbyname("本月業績");

                        // Two spellings of the D66 total are accepted: the named range 金額, or the
                        // explicit range D2:D65.
                        var f02_1Node1 = SearchFunctionfixed(f02_1Sheet01, "D66", "SUM(金額)");
                        var f02_1Node2 = SearchFunctionfixed(f02_1Sheet01, "D66", "SUM(D2:D65)");

                        // An entry is added only when neither spelling is found. The location
                        // "本月業績=D66=D66" names the sheet and then the first and last cell of the
                        // span, which here is a single cell.
                        if (f02_1Node1 == null && f02_1Node2 == null)
                        {
                            f02_1Msg = "未設定 D66儲存格完成本月業績合計";
                            result.Add(new ResultInfo(f02_1Msg, scoreF, "本月業績=D66=D66"));
                        }


                        break;
                    #endregion

                    #region F02-2
                    case "f02-2":
                        string f02_2Msg = string.Empty;

                        var f02_2Sheet01 = SearchSheetbyname("本月業績");

                        // The sixteen searches cover every combination of four choices. The
                        // salesperson range is the name 業務員 or B2:B65. The amount range is 金額 or
                        // D2:D65. The criterion is cell F4 or the literal name. Nodes 1–8 put the
                        // salesperson pair first and nodes 9–16 put the amount pair first.
                        var f02_2Node1 = SearchFunctionfixed(f02_2Sheet01, "G4", "COUNTIFS(業務員,F4,金額,\">200\")");
                        // In each group of four, the first search goes through SearchFunctionfixed
                        // and the other three through SearchFunctionf01_2. For example, Node1 uses
                        // both named ranges with F4, and Node4 uses 業務員, the literal name and
                        // D2:D65.
                        var f02_2Node2 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(業務員,\"王小明\",金額,\">200\")");
                        var f02_2Node3 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(業務員,F4,D2:D65,\">200\")");
                        var f02_2Node4 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(業務員,\"王小明\",D2:D65,\">200\")");

                        var f02_2Node5 = SearchFunctionfixed(f02_2Sheet01, "G4", "COUNTIFS(B2:B65,F4,金額,\">200\")");
                        var f02_2Node6 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(B2:B65,\"王小明\",金額,\">200\")");
                        var f02_2Node7 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(B2:B65,F4,D2:D65,\">200\")");
                        var f02_2Node8 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(B2:B65,\"王小明\",D2:D65,\">200\")");

                        var f02_2Node9 = SearchFunctionfixed(f02_2Sheet01, "G4", "COUNTIFS(金額,\">200\",業務員,F4)");
                        var f02_2Node10 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(金額,\">200\",業務員,\"王小明\")");
                        var f02_2Node11 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(D2:D65,\">200\",業務員,F4)");
                        var f02_2Node12 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(D2:D65,\">200\",業務員,\"王小明\")");

                        var f02_2Node13 = SearchFunctionfixed(f02_2Sheet01, "G4", "COUNTIFS(金額,\">200\",B2:B65,F4)");
                        var f02_2Node14 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(金額,\">200\",B2:B65,\"王小明\")");
                        var f02_2Node15 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(D2:D65,\">200\",B2:B65,F4)");
                        var f02_2Node16 = SearchFunctionf01_2(f02_2Sheet01, "G4", "COUNTIFS(D2:D65,\">200\",B2:B65,\"王小明\")");


                        // Together the two nested conditions require all sixteen searches to be
                        // null. Finding any single variant in G4 suppresses the message.
                        if (f02_2Node1 == null && f02_2Node2 == null && f02_2Node3 == null && f02_2Node4 == null &&
                            f02_2Node5 == null && f02_2Node6 == null && f02_2Node7 == null && f02_2Node8 == null)
                        {
                            if (f02_2Node9 == null && f02_2Node10 == null && f02_2Node11 == null && f02_2Node12 == null &&
                            f02_2Node13 == null && f02_2Node14 == null && f02_2Node15 == null && f02_2Node16 == null)
                            {
                                f02_2Msg = "未設定 G4儲存格中使用COUNTIFS函數計算業務員「王小明」本月交易金額超過200的筆數";
                                // A single entry points at G4 alone, because this check covers
                                // only that one cell.
                                result.Add(new ResultInfo(f02_2Msg, scoreF, "本月業績=G4=G4"));
                            }
                        }


                        break;
                    #endregion

                    #region F02-3
                    case "f02-3":
                        string f02_3Msg = string.Empty;
                        var f02_3Sheet = SearchSheetbyname("交易筆數");

                        // Each of the six columns B to G needs its own COUNT over rows 2–32 in row
                        // 33. SearchFunctionf02_3 verifies the formula text again against the cell
                        // it was found in.
                        var f02_3Node1 = SearchFunctionf02_3(f02_3Sheet, "B33", "COUNT(B2:B32)");
                        var f02_3Node2 = SearchFunctionf02_3(f02_3Sheet, "C33", "COUNT(C2:C32)");
                        var f02_3Node3 = SearchFunctionf02_3(f02_3Sheet, "D33", "COUNT(D2:D32)");
                        var f02_3Node4 = SearchFunctionf02_3(f02_3Sheet, "E33", "COUNT(E2:E32)");
                        var f02_3Node5 = SearchFunctionf02_3(f02_3Sheet, "F33", "COUNT(F2:F32)");
                        var f02_3Node6 = SearchFunctionf02_3(f02_3Sheet, "G33", "COUNT(G2:G32)");

                        // When all six cells are missing, one combined entry spanning B33 to G33
                        // replaces six separate ones. Otherwise only the missing columns are
                        // reported, each with its own location. For example, if only D33 and F33
                        // are missing, two entries are added, located at "交易筆數=D33=D33" and
                        // "交易筆數=F33=F33".
                        if (f02_3Node1 == null && f02_3Node2 == null && f02_3Node3 == null &&
                            f02_3Node4 == null && f02_3Node5 == null && f02_3Node6 == null)
                        {
                            f02_3Msg = "未設定 第33列中使用COUNT函數計算每位業務員當月完成交易筆數";
                            result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=B33=G33"));

                        }
                        else
                        {
                            if (f02_3Node1 == null)
                            {
                                // f02_3Msg is overwritten for each missing cell rather than
                                // accumulated. Each text goes into its own ResultInfo, so the
                                // trailing "\n" stays part of that one entry.
                                f02_3Msg = "未設定 B33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=B33=B33"));

                            }
                            if (f02_3Node2 == null)
                            {
                                f02_3Msg = "未設定 C33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=C33=C33"));

                            }
                            if (f02_3Node3 == null)
                            {
                                f02_3Msg = "未設定 D33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=D33=D33"));

                            }
                            if (f02_3Node4 == null)
                            {
                                f02_3Msg = "未設定 E33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=E33=E33"));

                            }
                            if (f02_3Node5 == null)
                            {
                                f02_3Msg = "未設定 F33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=F33=F33"));

                            }
                            if (f02_3Node6 == null)
                            {
                                f02_3Msg = "未設定 G33使用COUNT函數計算每位業務員當月完成交易筆數\n";
                                result.Add(new ResultInfo(f02_3Msg, scoreF, "交易筆數=G33=G33"));

                            }
                        }


                        break;
                    #endregion

                    #region F02-4
                    case "f02-4":
                        string f02_4Msg = string.Empty;
                        var f02_4Sheet = SearchSheetbyname("交易筆數");

                        // This repeats the F02-3 pattern on row 34 with MAX. SearchFunctionf02_4
                        // re-checks that the column in the formula matches the column of the cell.
                        var f02_4Node1 = SearchFunctionf02_4(f02_4Sheet, "B34", "MAX(B2:B32)");
                        var f02_4Node2 = SearchFunctionf02_4(f02_4Sheet, "C34", "MAX(C2:C32)");
                        var f02_4Node3 = SearchFunctionf02_4(f02_4Sheet, "D34", "MAX(D2:D32)");
                        var f02_4Node4 = SearchFunctionf02_4(f02_4Sheet, "E34", "MAX(E2:E32)");
                        var f02_4Node5 = SearchFunctionf02_4(f02_4Sheet, "F34", "MAX(F2:F32)");
                        var f02_4Node6 = SearchFunctionf02_4(f02_4Sheet, "G34", "MAX(G2:G32)");

                        // Reporting works as in F02-3. If all six cells are missing, one entry
                        // covers B34 to G34; otherwise there is one entry for each missing cell.
                        if (f02_4Node1 == null && f02_4Node2 == null && f02_4Node3 == null &&
                            f02_4Node4 == null && f02_4Node5 == null && f02_4Node6 == null)
                        {
                            f02_4Msg = "未設定 第34列中使用MAX函數顯示每位業務員當月最大交易金額";
                            result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=B34=G34"));

                        }
                        else
                        {
                            if (f02_4Node1 == null)
                            {
                                f02_4Msg = "未設定 B34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=B34=B34"));

                            }
                            if (f02_4Node2 == null)
                            {
                                f02_4Msg = "未設定 C34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=C34=C34"));

                            }
                            if (f02_4Node3 == null)
                            {
                                f02_4Msg = "未設定 D34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=D34=D34"));

                            }
                            if (f02_4Node4 == null)
                            {
                                f02_4Msg = "未設定 E34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=E34=E34"));

                            }
                            if (f02_4Node5 == null)
                            {
                                f02_4Msg = "未設定 F34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=F34=F34"));

                            }
                            if (f02_4Node6 == null)
                            {
                                f02_4Msg = "未設定 G34使用MAX函數顯示每位業務員當月最大交易金額\n";
                                result.Add(new ResultInfo(f02_4Msg, scoreF, "交易筆數=G34=G34"));

                            }
                        }
                        break;
                    #endregion

                    #region F02-5
                    case "f02-5":
                        string f02_5Msg = string.Empty;
                        var f02_5Sheet = SearchSheetbyname("交易筆數");

                        // Only three sample cells of H2:H32 are searched: the first row, row 16
                        // and the last row. The message and location still name the whole range.
                        var f02_5Node1 = SearchFunctionf02_5(f02_5Sheet, "H2", "COUNTIF(B2:G2,\"X\")");
                        var f02_5Node2 = SearchFunctionf02_5(f02_5Sheet, "H16", "COUNTIF(B16:G16,\"X\")");
                        var f02_5Node3 = SearchFunctionf02_5(f02_5Sheet, "H32", "COUNTIF(B32:G32,\"X\")");

                        // The second set searches the same three cells again, with a lowercase "x"
                        // as the COUNTIF criterion.
                        var f02_5Node4 = SearchFunctionf02_5(f02_5Sheet, "H2", "COUNTIF(B2:G2,\"x\")");
                        var f02_5Node5 = SearchFunctionf02_5(f02_5Sheet, "H16", "COUNTIF(B16:G16,\"x\")");
                        var f02_5Node6 = SearchFunctionf02_5(f02_5Sheet, "H32", "COUNTIF(B32:G32,\"x\")");

                        // The check passes when one set is complete, meaning all three cells are
                        // found with "X" or all three with "x". The empty branches add nothing. If
                        // neither set has three non-null results, a single entry for the span H2
                        // to H32 is added.
                        if (f02_5Node1 != null && f02_5Node2 != null && f02_5Node3 != null)
                        {

                        }
                        else if (f02_5Node4 != null && f02_5Node5 != null && f02_5Node6 != null)
                        {

                        }
                        else
                        {
                            f02_5Msg = "未設定 H2:H32儲存格以COUNTIF函數計算當日無交易之筆數";
                            result.Add(new ResultInfo(f02_5Msg, scoreF, "交易筆數=H2=H32"));

                        }

                        break;
                    #endregion

                    #region F02-6
                    case "f02-6":
                        string f02_6Msg = string.Empty;
                        var f02_6Sheet = SearchSheetbyname("業績比較");

                        // Each cell from A2 to A7 must sum 金額 for the salesperson named in column
                        // B of the same row. SearchFunctionf02_6 checks that the row numbers
                        // match.
                        var f02_6Node1 = SearchFunctionf02_6(f02_6Sheet, "A2", "SUMIF(業務員,B2,金額)");
                        var f02_6Node2 = SearchFunctionf02_6(f02_6Sheet, "A3", "SUMIF(業務員,B3,金額)");
                        var f02_6Node3 = SearchFunctionf02_6(f02_6Sheet, "A4", "SUMIF(業務員,B4,金額)");
                        var f02_6Node4 = SearchFunctionf02_6(f02_6Sheet, "A5", "SUMIF(業務員,B5,金額)");
                        var f02_6Node5 = SearchFunctionf02_6(f02_6Sheet, "A6", "SUMIF(業務員,B6,金額)");
                        var f02_6Node6 = SearchFunctionf02_6(f02_6Sheet, "A7", "SUMIF(業務員,B7,金額)");

                        // When all six cells are missing, one entry covers A2 to A7. Otherwise
                        // each missing cell gets its own entry, located at that single cell.
                        if (f02_6Node1 == null && f02_6Node2 == null && f02_6Node3 == null && f02_6Node4 == null &&
                            f02_6Node5 == null && f02_6Node6 == null)
                        {
                            f02_6Msg = "未設定 SUMIF函數在A2:A7儲存格內，使用「業務員」、「金額」範圍名稱計算每位業務員本月業績總計";
                            result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A2=A7"));
                        }
                        else
                        {
                            if (f02_6Node1 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A2儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A2=A2"));

                            }
                            if (f02_6Node2 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A3儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A3=A3"));
                            }
                            if (f02_6Node3 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A4儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A4=A4"));

                            }
                            if (f02_6Node4 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A5儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A5=A5"));

                            }
                            if (f02_6Node5 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A6儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A6=A6"));

                            }
                            if (f02_6Node6 == null)
                            {
                                f02_6Msg = "未設定 使用SUMIF函數在A7儲存格中，使用「業務員」、「金額」範圍名稱計算業務員本月業績總計\n";
                                result.Add(new ResultInfo(f02_6Msg, scoreF, "業績比較=A7=A7"));

                            }


                        }

                        break;
                    #endregion

                    #region F02-7
                    case "f02-7":
                        string f02_7Msg = string.Empty;
                        var f02_7Sheet = SearchSheetbyname("業績比較");

                        // Each C cell divides its own A cell by the total in B8. The search uses
                        // SearchFunctionf02_7, which accepts the formula only when the reference
                        // to B8 carries a "$" before its row number.
                        var f02_7Node1 = SearchFunctionf02_7(f02_7Sheet, "C2", "A2/B8");
                        var f02_7Node2 = SearchFunctionf02_7(f02_7Sheet, "C3", "A3/B8");
                        var f02_7Node3 = SearchFunctionf02_7(f02_7Sheet, "C4", "A4/B8");
                        var f02_7Node4 = SearchFunctionf02_7(f02_7Sheet, "C5", "A5/B8");
                        var f02_7Node5 = SearchFunctionf02_7(f02_7Sheet, "C6", "A6/B8");
                        var f02_7Node6 = SearchFunctionf02_7(f02_7Sheet, "C7", "A7/B8");

                        // When all six ratio cells are missing, one entry covers C2 to C7.
                        // Otherwise only the missing cells are listed, one entry each.
                        if (f02_7Node1 == null && f02_7Node2 == null && f02_7Node3 == null && f02_7Node4 == null &&
                            f02_7Node5 == null && f02_7Node6 == null)
                        {
                            f02_7Msg = "未在C2:C7儲存格中計算每位業務員業績比例。（業績比例=本月業績/業績總計）";
                            result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C2=C7"));
                        }
                        else
                        {
                            if (f02_7Node1 == null)
                            {
                                f02_7Msg = "未設定 C2儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C2=C2"));

                            }
                            if (f02_7Node2 == null)
                            {
                                f02_7Msg = "未設定 C3儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C3=C3"));
                            }
                            if (f02_7Node3 == null)
                            {
                                f02_7Msg = "未設定 C4儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C4=C4"));

                            }
                            if (f02_7Node4 == null)
                            {
                                f02_7Msg = "未設定 C5儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C5=C5"));

                            }
                            if (f02_7Node5 == null)
                            {
                                f02_7Msg = "未設定 C6儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C6=C6"));

                            }
                            if (f02_7Node6 == null)
                            {
                                f02_7Msg = "未設定 C7儲存格，計算業務員業績比例\n";
                                result.Add(new ResultInfo(f02_7Msg, scoreF, "業績比較=C7=C7"));

                            }
                        }

                        break;
                    #endregion

                    #region F02-8
                    case "f02-8":
                        string f02_8Msg = string.Empty;
                        var f02_8Sheet = SearchSheetbyname("業績比較");

                        // Each D cell is searched in two spellings: the plain two-argument form
                        // and the form with an explicit ",0" order argument.
                        var f02_8Node1 = SearchFunctionf02_8(f02_8Sheet, "D2", "RANK.EQ(C2,C2:C7)");
                        var f02_8Node2 = SearchFunctionf02_8(f02_8Sheet, "D3", "RANK.EQ(C3,C2:C7)");
                        var f02_8Node3 = SearchFunctionf02_8(f02_8Sheet, "D4", "RANK.EQ(C4,C2:C7)");
                        var f02_8Node4 = SearchFunctionf02_8(f02_8Sheet, "D5", "RANK.EQ(C5,C2:C7)");
                        var f02_8Node5 = SearchFunctionf02_8(f02_8Sheet, "D6", "RANK.EQ(C6,C2:C7)");
                        var f02_8Node6 = SearchFunctionf02_8(f02_8Sheet, "D7", "RANK.EQ(C7,C2:C7)");
                        var f02_8Node01 = SearchFunctionf02_8(f02_8Sheet, "D2", "RANK.EQ(C2,C2:C7,0)");
                        var f02_8Node02 = SearchFunctionf02_8(f02_8Sheet, "D3", "RANK.EQ(C3,C2:C7,0)");
                        var f02_8Node03 = SearchFunctionf02_8(f02_8Sheet, "D4", "RANK.EQ(C4,C2:C7,0)");
                        var f02_8Node04 = SearchFunctionf02_8(f02_8Sheet, "D5", "RANK.EQ(C5,C2:C7,0)");
                        var f02_8Node05 = SearchFunctionf02_8(f02_8Sheet, "D6", "RANK.EQ(C6,C2:C7,0)");
                        var f02_8Node06 = SearchFunctionf02_8(f02_8Sheet, "D7", "RANK.EQ(C7,C2:C7,0)");



                        // If every search named in this condition is null, a single entry for D2
                        // to D7 is added. Otherwise the branch below checks each D cell on its
                        // own.
                        if (f02_8Node1 == null && f02_8Node2 == null && f02_8Node3 == null && f02_8Node4 == null &&
                            f02_8Node5 == null && f02_8Node01 == null && f02_8Node02 == null && f02_8Node03 == null &&
                            f02_8Node04 == null && f02_8Node05 == null)
                        {
                            f02_8Msg = "未使用 RANK.EQ函數依據業績比例為每位業務員進行排行榜排序";
                            result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D2=D7"));

                        }
                        else
                        {
                            // A cell counts as done when either spelling is found. For example, if
                            // D2 holds RANK.EQ(C2,$C$2:$C$7,0), Node01 is found even though Node1
                            // is null, so D2 gets no entry.
                            if (f02_8Node1 == null && f02_8Node01 == null)
                            {
                                f02_8Msg = "未設定 D2儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D2=D2"));

                            }
                            if (f02_8Node2 == null && f02_8Node02 == null)
                            {
                                f02_8Msg = "未設定 D3儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D3=D3"));

                            }
                            if (f02_8Node3 == null && f02_8Node03 == null)
                            {
                                f02_8Msg = "未設定 D4儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D4=D4"));

                            }
                            if (f02_8Node4 == null && f02_8Node04 == null)
                            {
                                f02_8Msg = "未設定 D5儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D5=D5"));

                            }
                            if (f02_8Node5 == null && f02_8Node05 == null)
                            {
                                f02_8Msg = "未設定 D6儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D6=D6"));

                            }
                            if (f02_8Node6 == null && f02_8Node06 == null)
                            {
                                f02_8Msg = "未設定 D7儲存格，使用RANK.EQ函數依據業績比例為每位業務員進行排行榜排序\n";
                                result.Add(new ResultInfo(f02_8Msg, scoreF, "業績比較=D7=D7"));

                            }
                        }

                        break;
                    #endregion

                    #region F02-9
                    case "f02-9":
                        string f02_9Msg = string.Empty;
                        var f02_9Sheet = SearchSheetbyname("業績比較");

                        // A single fixed search is made for MIN over A2:A7 in G2, with no
                        // alternative spellings.
                        TORSALIONode f02_9Node1 = SearchFunctionfixed(f02_9Sheet, "G2", "MIN(A2:A7)");

                        if (f02_9Node1 == null)
                        {
                            f02_9Msg = "未設定 G2儲存格中以MIN函數顯示六位業務員本月業績小計最低金額";
                            result.Add(new ResultInfo(f02_9Msg, scoreF, "業績比較=G2=G2"));
                        }
                        break;
                    #endregion

                    #region F02-10
                    case "f02-10":
                        string f02_10Msg = string.Empty;
                        var f02_10Sheet = SearchSheetbyname("業績比較");

                        // VLOOKUP exact match can be written with FALSE or with 0 as the fourth
                        // argument, so both spellings are searched in G3.
                        var f02_10Node1 = SearchFunctionfixed(f02_10Sheet, "G3", "VLOOKUP(G2,業績小計,2,FALSE)");
                        var f02_10Node2 = SearchFunctionfixed(f02_10Sheet, "G3", "VLOOKUP(G2,業績小計,2,0)");

                        // The nested checks add the entry only when both spellings are missing.
                        if (f02_10Node1 == null)
                        {
                            if (f02_10Node2 == null)
                            {
                                f02_10Msg = "未設定 以「業績小計」範圍名稱，在G3儲存格中利用VLOOKUP函數尋找G2儲存格值業績小計最低的業務員姓名";
                                result.Add(new ResultInfo(f02_10Msg, scoreF, "業績比較=G3=G3"));
                            }

                        }
                        break;
                        #endregion
                }
            }
            catch
            {
                // This entry has an empty location and the "結果錯誤*" text. Entries added before the
                // failure remain ahead of it in the list.
                result.Add(new ResultInfo("結果錯誤*", scoreF, ""));

            }
            return result;
        }

        /// <summary>
        /// Looks up a formula with getFunctionNode and then checks it against the fixed COUNT text
        /// for row 33. A node named "c" is returned without any text comparison. For any other
        /// node, the parent's "r" attribute gives the cell reference, and the formula text must
        /// equal the COUNT for that column. The function argument only drives the lookup and is not
        /// used in the comparison below. Any other cell reference, or text that does not match,
        /// gives null.
        /// </summary>
        public TORSALIONode SearchFunctionf02_3(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionNode(StartNode, row, function);
            if (keyNode != null)
            {
                // The comparison below applies only when the found node is not "c" and has a
                // parent that carries the "r" attribute.
                if (keyNode.name == "c")
                {
                    return keyNode;
                }

                // formNN.value selects the expected text. For example, "D33" requires exactly
                // "COUNT(D2:D32)". C# string equality is exact and case-sensitive, so
                // "count(D2:D32)", or a version with "$" signs, does not match here.
                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));
                // Cell references outside B33 to G33 match no case and fall through to the null
                // return.
                switch (formNN.value)
                {
                    case "B33":

                        if (keyNode.value == "COUNT(B2:B32)") return keyNode;
                        break;

                    case "C33":
                        if (keyNode.value == "COUNT(C2:C32)") return keyNode;
                        break;
                    case "D33":
                        if (keyNode.value == "COUNT(D2:D32)") return keyNode;
                        break;
                    case "E33":
                        if (keyNode.value == "COUNT(E2:E32)") return keyNode;
                        break;
                    case "F33":
                        if (keyNode.value == "COUNT(F2:F32)") return keyNode;
                        break;

                    case "G33":
                        if (keyNode.value == "COUNT(G2:G32)") return keyNode;
                        break;
                }


            }
            return null;
        }

        /// <summary>
        /// Works like SearchFunctionf02_3 but for row 34 and MAX. A "c" node is returned as it is.
        /// Otherwise the parent's "r" value picks the one exact text that is accepted.
        /// </summary>
        public TORSALIONode SearchFunctionf02_4(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionNode(StartNode, row, function);
            if (keyNode != null)
            {
                if (keyNode.name == "c")
                {
                    return keyNode;
                }

                // For example, a formula found in "F34" is returned only if its text is exactly
                // "MAX(F2:F32)".
                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));
                switch (formNN.value)
                {
                    case "B34":

                        if (keyNode.value == "MAX(B2:B32)") return keyNode;
                        break;

                    case "C34":
                        if (keyNode.value == "MAX(C2:C32)") return keyNode;
                        break;
                    case "D34":
                        if (keyNode.value == "MAX(D2:D32)") return keyNode;
                        break;
                    case "E34":
                        if (keyNode.value == "MAX(E2:E32)") return keyNode;
                        break;
                    case "F34":
                        if (keyNode.value == "MAX(F2:F32)") return keyNode;
                        break;

                    case "G34":
                        if (keyNode.value == "MAX(G2:G32)") return keyNode;
                        break;
                }


            }
            return null;
        }

        /// <summary>
        /// Builds the expected COUNTIF text from the row number instead of listing each cell. A "c"
        /// node is returned without any check.
        /// </summary>
        public TORSALIONode SearchFunctionf02_5(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionNode(StartNode, row, function);
            if (keyNode != null)
            {
                if (keyNode.name == "c")
                {
                    return keyNode;
                }

                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));
                // The loop finds the i whose "H"+i equals the cell reference, for rows 2 to 32.
                // For "H16" the text must be COUNTIF(B16:G16,"X") or COUNTIF(B16:G16,"x"). A
                // reference outside H2 to H32 gives null.
                for (int i = 2; i <= 32; i++)
                {
                    if (formNN.value == "H" + i)
                    {
                        if (keyNode.value == "COUNTIF(B" + i + ":G" + i + ",\"X\")") return keyNode;
                        // Both cases of the criterion letter are accepted here, whichever one the
                        // function argument asked for.
                        if (keyNode.value == "COUNTIF(B" + i + ":G" + i + ",\"x\")") return keyNode;
                    }
                }



            }
            return null;
        }

        /// <summary>
        /// Checks that a SUMIF found in column A uses the named ranges with the B cell of the same
        /// row. A "c" node is returned unchecked.
        /// </summary>
        public TORSALIONode SearchFunctionf02_6(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionNode(StartNode, row, function);
            if (keyNode != null)
            {
                if (keyNode.name == "c")
                {
                    return keyNode;
                }

                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));


                // For example, "A5" accepts only the exact text "SUMIF(業務員,B5,金額)". A formula that
                // refers to B6 from A5 returns null.
                for (int i = 2; i <= 7; i++)
                {
                    if (formNN.value == "A" + i)
                    {

                        if (keyNode.value == "SUMIF(業務員,B" + i + ",金額)") return keyNode;

                    }
                }


            }
            return null;
        }

        /// <summary>
        /// Uses getFunctionLockNode rather than getFunctionNode, then requires the divisor B8 to
        /// have its row locked. A "c" node is returned without this check.
        /// </summary>
        public TORSALIONode SearchFunctionf02_7(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionLockNode(StartNode, row, function);
            if (keyNode != null)
            {
                if (keyNode.name == "c")
                {
                    return keyNode;
                }


                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));


                // Only the cells C2 to C7 are examined. Any other reference gives null.
                for (int i = 2; i <= 7; i++)
                {
                    if (formNN.value == "C" + i)
                    {
                        // ToUpper makes both rejections apply to lowercase text as well. "A3/B8"
                        // and "A3/$B8" both return null here, because the row of B8 has no "$".
                        if (keyNode.value.ToUpper().Contains("/B8")) return null;
                        if (keyNode.value.ToUpper().Contains("/$B8")) return null;

                        // All "$" signs are stripped before the comparison, so locking the A cell
                        // does not matter. For example, "A3/B$8" and "$A3/$B$8" in C3 both become
                        // "A3/B8" and are returned.
                        if (keyNode.value.Replace("$", "") == "A" + i + "/B8")
                            return keyNode;

                    }
                }


            }
            return null;
        }

        /// <summary>
        /// Uses getFunctionLockNode and requires at least one "$" in the formula. The text is then
        /// compared with the plain and the ",0" forms of RANK.EQ for the same row. A "c" node is
        /// returned unchecked.
        /// </summary>
        public TORSALIONode SearchFunctionf02_8(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode keyNode = getFunctionLockNode(StartNode, row, function);
            if (keyNode != null)
            {
                if (keyNode.name == "c")
                {
                    return keyNode;
                }
                var formNN = keyNode.ParentNode.attributes.Find(keyNode.ParentNode.ByAttrName("r"));


                for (int i = 2; i <= 7; i++)
                {
                    if (formNN.value == "D" + i)
                    {
                        // Any "$" anywhere is enough. A formula with no "$" at all returns null
                        // even when it would otherwise match.
                        if (!keyNode.value.ToUpper().Contains("$"))
                            return null;
                        // Removes the "_xlfn." prefix that the file format can place before newer
                        // function names such as RANK.EQ, so stored text compares equal to the
                        // plain name.
                        var formula = keyNode.value.Replace("_xlfn.", "");
                        // For example, "_xlfn.RANK.EQ(C4,$C$2:$C$7)" in D4 becomes
                        // "RANK.EQ(C4,$C$2:$C$7)" and then "RANK.EQ(C4,C2:C7)", which matches. The
                        // same happens with ",0" added as a third argument.
                        if (formula.Replace("$", "") == "RANK.EQ(C" + i + ",C2:C7)") return keyNode;
                        if (formula.Replace("$", "") == "RANK.EQ(C" + i + ",C2:C7,0)") return keyNode;
                    }
                }


            }
            return null;
        }
        #endregion
    }
}
