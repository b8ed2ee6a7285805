/*
 * Grades one student workbook against a fixed set of spreadsheet formula and number-format checks,
 * picked by a script id such as "f01-3". Each case looks up a sheet by name (成績單 or 統計分析), asks
 * helper search methods about particular cells, and reads a null result as that check not being
 * met. For each unmet check it appends a ResultInfo holding a message, the shared scoreF value and
 * a sheet=firstCell=lastCell range string. Several cases pick one of four message patterns from
 * which groups of checks came back null, so one combined message can replace several per-cell
 * ones. Any exception ends in a single error entry.
 */
using System;
using System.Windows.Forms;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript  
    {
        /// <summary>
        /// Runs the one check group named by scriptId and returns the messages it produced. The
        /// list only gains entries for unmet checks, so an empty list means every tested cell
        /// returned a non-null node, or the id matched no case. The method reads the scoreF member
        /// and the search helpers but changes no state here; it only builds and returns a new list.
        /// </summary>
        private System.Collections.Generic.List<ResultInfo> f01(string scriptId)
        {
            // Collects messages in the order the checks are tested; callers get exactly this list,
            // so the order of the if statements below is the order of the messages.
            System.Collections.Generic.List<ResultInfo> InfoList = new System.Collections.Generic.List<ResultInfo>();

            // Everything, including the sheet lookups and every helper call, sits inside this try,
            // so an exception from any of them skips the rest of the case and goes to the catch at
            // the end.
            try
            {
                // ToLower makes the match case-insensitive, so "F01-1" and "f01-1" run the same
                // case. An id that matches no case adds nothing and returns an empty list. A null
                // scriptId throws here and is turned into the error entry by the catch.
                switch (scriptId.ToLower())
                {
                    // Checks row 65 of the 成績單 sheet: each of D65 to H65 should hold an AVERAGE
                    // over rows 5 to 64 of its own column, shown with two decimals.
                    case "f01-1":
                        {
                            // Reused for each message in this case; each add passes the current
                            // text into a new ResultInfo.
                            string info = "";

                            // The sheet node is fetched once and passed to every helper call
                            // below, so all fifteen checks look at the same sheet.
                            TORSALIONode A1n1s1 = (TORSALIONode)SearchSheetbyname("成績單");
                            // Five formula checks, one per column D to H, each naming the cell and
                            // the exact formula text expected there; a null return marks that
                            // cell's average as missing.
                            TORSALIONode A1n2s1 = SearchFunctionf01_1(A1n1s1, "D65", "AVERAGE(D5:D64)");
                            TORSALIONode A1n3s1 = SearchFunctionf01_1(A1n1s1, "E65", "AVERAGE(E5:E64)");
                            TORSALIONode A1n4s1 = SearchFunctionf01_1(A1n1s1, "F65", "AVERAGE(F5:F64)");
                            TORSALIONode A1n5s1 = SearchFunctionf01_1(A1n1s1, "G65", "AVERAGE(G5:G64)");
                            TORSALIONode A1n6s1 = SearchFunctionf01_1(A1n1s1, "H65", "AVERAGE(H5:H64)");

                            // Five number-format checks by format id "2", one per cell of D65:H65;
                            // these pair with the format-string checks below.
                            TORSALIONode A1n7s1 = SearchNumformatId(A1n1s1, "D65", "2");
                            TORSALIONode A1n8s1 = SearchNumformatId(A1n1s1, "E65", "2");
                            TORSALIONode A1n9s1 = SearchNumformatId(A1n1s1, "F65", "2");
                            TORSALIONode A1n10s1 = SearchNumformatId(A1n1s1, "G65", "2");
                            TORSALIONode A1n11s1 = SearchNumformatId(A1n1s1, "H65", "2");

                            // Five format-string checks for "0.00_". The tests below treat a
                            // cell's two-decimal format as present when either its id check or
                            // this string check is non-null.
                            TORSALIONode A1n12s1 = SearchNumformat(A1n1s1, "D65", "0.00_", false);
                            TORSALIONode A1n13s1 = SearchNumformat(A1n1s1, "E65", "0.00_", false);
                            TORSALIONode A1n14s1 = SearchNumformat(A1n1s1, "F65", "0.00_", false);
                            TORSALIONode A1n15s1 = SearchNumformat(A1n1s1, "G65", "0.00_", false);
                            TORSALIONode A1n16s1 = SearchNumformat(A1n1s1, "H65", "0.00_", false);
                            
                            // When all fifteen checks are null, nothing in D65:H65 is set, and a
                            // single message for the whole range is added instead of ten separate
                            // ones.
                            if ((A1n2s1 == null) && (A1n3s1 == null) && (A1n4s1 == null) && (A1n5s1 == null) && (A1n6s1 == null) &&
                                (A1n7s1 == null) && (A1n8s1 == null) && (A1n9s1 == null) && (A1n10s1 == null) && (A1n11s1 == null) &&
                                (A1n12s1 == null) && (A1n13s1 == null) && (A1n14s1 == null) && (A1n15s1 == null) && (A1n16s1 == null))
                            {
                                info = "未設定 D65:H65儲存格使用AVERAGE函數計算各科平均值，顯示小數點2位";
                                // The third argument names the sheet and the first and last cells
                                // joined by '='; here the range is D65 to H65. The all-missing
                                // message text has no trailing newline, unlike the per-cell
                                // messages.
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=H65"));
                            }
                            else
                            {
                                // First partial case: no AVERAGE formula was found in any of the
                                // five cells, but at least one format check succeeded, because the
                                // all-null test above failed.
                                if (((A1n2s1 == null) && (A1n3s1 == null) && (A1n4s1 == null) && (A1n5s1 == null) && (A1n6s1 == null)))
                                {
                                    // The enclosing condition already made A1n2s1 null, so in this
                                    // branch the combined D65:H65 formula message is added every
                                    // time, followed by any per-cell format messages.
                                    if (A1n2s1 == null)
                                    {
                                        info = "未設定 D65:H65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=H65"));
                                    }
                                    // A cell's format message needs both of its checks to be null.
                                    // Example: D65 matches id "2" but not "0.00_", so A1n7s1 is
                                    // non-null and no D65 message is added.
                                    if ((A1n7s1 == null) && (A1n12s1 == null))
                                    {
                                        info = "未設定 D65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=D65"));
                                    }
                                    if ((A1n8s1 == null) && (A1n13s1 == null))
                                    {
                                        info = "未設定 E65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=E65=E65"));
                                    }
                                    if ((A1n9s1 == null) && (A1n14s1 == null))
                                    {
                                        info = "未設定 F65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=F65=F65"));
                                    }
                                    if ((A1n10s1 == null) && (A1n15s1 == null))
                                    {
                                        info = "未設定 G65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=G65=G65"));
                                    }
                                    if ((A1n11s1 == null) && (A1n16s1 == null))
                                    {
                                        info = "未設定 H65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=H65=H65"));
                                    }
                                }
                                else if (((A1n7s1 == null) && (A1n8s1 == null) && (A1n9s1 == null) && (A1n10s1 == null) && (A1n11s1 == null) &&
                                          (A1n12s1 == null) && (A1n13s1 == null) && (A1n14s1 == null) && (A1n15s1 == null) && (A1n16s1 == null)))
                                {
                                    // Second partial case: every one of the ten format checks is
                                    // null while at least one AVERAGE was found, so formulas are
                                    // reported per cell and the format is reported once for the
                                    // range.
                                    if (A1n2s1 == null)
                                    {
                                        info = "未設定 D65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=D65"));
                                    }
                                    if (A1n3s1 == null)
                                    {
                                        info = "未設定 E65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=E65=E65"));
                                    }
                                    if (A1n4s1 == null)
                                    {
                                        info = "未設定 F65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=F65=F65"));
                                    }
                                    if (A1n5s1 == null)
                                    {
                                        info = "未設定 G65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=G65=G65"));
                                    }
                                    if (A1n6s1 == null)
                                    {
                                        info = "未設定 H65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=H65=H65"));
                                    }
                                    // A1n7s1 is null by the branch condition, so this combined
                                    // D65:H65 format message is added in every run of this branch,
                                    // after the per-cell formula messages.
                                    if (A1n7s1 == null)
                                    {
                                        info = "未設定 D65:H65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=H65"));
                                    }
                                }
                                else
                                {
                                    // Remaining case: some formulas and some formats were found.
                                    // Every missing formula and every missing format is reported
                                    // for its own cell, formulas first, D through H.
                                    if (A1n2s1 == null)
                                    {
                                        info = "未設定 D65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=D65"));
                                    }
                                    if (A1n3s1 == null)
                                    {
                                        info = "未設定 E65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=E65=E65"));
                                    }
                                    if (A1n4s1 == null)
                                    {
                                        info = "未設定 F65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=F65=F65"));
                                    }
                                    if (A1n5s1 == null)
                                    {
                                        info = "未設定 G65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=G65=G65"));
                                    }
                                    if (A1n6s1 == null)
                                    {
                                        info = "未設定 H65使用AVERAGE函數計算各科平均值\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=H65=H65"));
                                    }
                                    // Same pairing as above: the format message for a cell appears
                                    // only if neither the id check nor the string check found it.
                                    if ((A1n7s1 == null) && (A1n12s1 == null))
                                    {
                                        info = "未設定 D65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=D65=D65"));
                                    }
                                    if ((A1n8s1 == null) && (A1n13s1 == null))
                                    {
                                        info = "未設定 E65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=E65=E65"));
                                    }
                                    if ((A1n9s1 == null) && (A1n14s1 == null))
                                    {
                                        info = "未設定 F65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=F65=F65"));
                                    }
                                    if ((A1n10s1 == null) && (A1n15s1 == null))
                                    {
                                        info = "未設定 G65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=G65=G65"));
                                    }
                                    if ((A1n11s1 == null) && (A1n16s1 == null))
                                    {
                                        info = "未設定 H65顯示小數點2位\n";
                                        InfoList.Add(new ResultInfo(info, scoreF, "成績單=H65=H65"));
                                    }
                                }
                            }

                            // Ends this case; the finished list is returned after the switch.
                            break;
                        }

                    // Checks row 66 of 成績單 for a MAX over rows 5 to 64 in each column D to H. No
                    // number format is checked here.
                    case "f01-2":
                        {
                            string info = "";

                            TORSALIONode A1n1s2 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s2 = SearchFunctionf01_2(A1n1s2, "D66", "MAX(D5:D64)");
                            TORSALIONode A1n3s2 = SearchFunctionf01_2(A1n1s2, "E66", "MAX(E5:E64)");
                            TORSALIONode A1n4s2 = SearchFunctionf01_2(A1n1s2, "F66", "MAX(F5:F64)");
                            TORSALIONode A1n5s2 = SearchFunctionf01_2(A1n1s2, "G66", "MAX(G5:G64)");
                            TORSALIONode A1n6s2 = SearchFunctionf01_2(A1n1s2, "H66", "MAX(H5:H64)");
                           
                            // All five missing gives one message for D66:H66; otherwise each
                            // missing cell gets its own message. Example: only E66 is null, so
                            // exactly one entry with range 成績單=E66=E66 is added.
                            if ((A1n2s2 == null) && (A1n3s2 == null) && (A1n4s2 == null) && (A1n5s2 == null) && (A1n6s2 == null))
                            {
                                info = "未設定 D66:H66儲存格使用MAX函數計算各科最高分";
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=D66=H66"));
                            }
                            else
                            {

                                if (A1n2s2 == null)
                                {
                                    info = "未設定 D66使用MAX函數計算各科最高分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=D66=D66"));
                                }
                                if (A1n3s2 == null)
                                {
                                    info = "未設定 E66使用MAX函數計算各科最高分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=E66=E66"));
                                }
                                if (A1n4s2 == null)
                                {
                                    info = "未設定 F66使用MAX函數計算各科最高分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=F66=F66"));
                                }
                                if (A1n5s2 == null)
                                {
                                    info = "未設定 G66使用MAX函數計算各科最高分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=G66=G66"));
                                }
                                if (A1n6s2 == null)
                                {
                                    info = "未設定 H66使用MAX函數計算各科最高分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=H66=H66"));
                                }
                            }

                            break;
                        }

                    // Checks row 67 of 成績單 for a MIN over rows 5 to 64 in each column D to H, with
                    // the same all-or-per-cell reporting as the MAX case.
                    case "f01-3":
                        {
                            string info = "";

                            TORSALIONode A1n1s3 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s3 = SearchFunctionf01_3(A1n1s3, "D67", "MIN(D5:D64)");
                            TORSALIONode A1n3s3 = SearchFunctionf01_3(A1n1s3, "E67", "MIN(E5:E64)");
                            TORSALIONode A1n4s3 = SearchFunctionf01_3(A1n1s3, "F67", "MIN(F5:F64)");
                            TORSALIONode A1n5s3 = SearchFunctionf01_3(A1n1s3, "G67", "MIN(G5:G64)");
                            TORSALIONode A1n6s3 = SearchFunctionf01_3(A1n1s3, "H67", "MIN(H5:H64)");

                            // One combined D67:H67 message when no MIN formula was found at all;
                            // otherwise one message per missing cell.
                            if ((A1n2s3 == null) && (A1n3s3 == null) && (A1n4s3 == null) && (A1n5s3 == null) && (A1n6s3 == null))
                            {
                                info = "未設定 D67:H67儲存格使用MIN函數計算各科最低分";
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=D67=H67"));
                            }
                            else
                            {
                                if (A1n2s3 == null)
                                {
                                    info = "未設定 D67使用MIN函數計算各科最低分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=D67=D67"));
                                }
                                if (A1n3s3 == null)
                                {
                                    info = "未設定 E67使用MIN函數計算各科最低分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=E67=E67"));
                                }
                                if (A1n4s3 == null)
                                {
                                    info = "未設定 F67使用MIN函數計算各科最低分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=F67=F67"));
                                }
                                if (A1n5s3 == null)
                                {
                                    info = "未設定 G67使用MIN函數計算各科最低分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=G67=G67"));
                                }
                                if (A1n6s3 == null)
                                {
                                    info = "未設定 H67使用MIN函數計算各科最低分\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=H67=H67"));
                                }
                            }

                            break;
                        }

                    // Checks row 68 of 成績單 for a COUNTIF of scores below 60. The escaped quotes
                    // make the expected text COUNTIF(D5:D64,"<60") with the criterion in double
                    // quotes.
                    case "f01-4":
                        {
                            string info = "";
                            
                            TORSALIONode A1n1s4 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s4 = SearchFunctionf01_4(A1n1s4, "D68", "COUNTIF(D5:D64,\"<60\")");
                            TORSALIONode A1n3s4 = SearchFunctionf01_4(A1n1s4, "E68", "COUNTIF(E5:E64,\"<60\")");
                            TORSALIONode A1n4s4 = SearchFunctionf01_4(A1n1s4, "F68", "COUNTIF(F5:F64,\"<60\")");
                            TORSALIONode A1n5s4 = SearchFunctionf01_4(A1n1s4, "G68", "COUNTIF(G5:G64,\"<60\")");
                            TORSALIONode A1n6s4 = SearchFunctionf01_4(A1n1s4, "H68", "COUNTIF(H5:H64,\"<60\")");

                            // All five null gives a single D68:H68 message; any mix produces one
                            // message per missing column.
                            if ((A1n2s4 == null) && (A1n3s4 == null) && (A1n4s4 == null) && (A1n5s4 == null) && (A1n6s4 == null))
                            {
                                info = "未設定 D68:H68儲存格使用COUNTIF函數計算各科小於60分的人數";
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=D68=H68"));
                            }
                            else
                            {
                                if (A1n2s4 == null)
                                {
                                    info = "未設定 D68使用COUNTIF函數計算各科小於60分的人數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=D68=D68"));
                                }
                                if (A1n3s4 == null)
                                {
                                    info = "未設定 E68使用COUNTIF函數計算各科小於60分的人數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=E68=E68"));
                                }
                                if (A1n4s4 == null)
                                {
                                    info = "未設定 F68使用COUNTIF函數計算各科小於60分的人數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=F68=F68"));
                                }
                                if (A1n5s4 == null)
                                {
                                    info = "未設定 G68使用COUNTIF函數計算各科小於60分的人數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=G68=G68"));
                                }
                                if (A1n6s4 == null)
                                {
                                    info = "未設定 H68使用COUNTIF函數計算各科小於60分的人數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=H68=H68"));
                                }
                            }

                            break;
                        }

                    case "f01-5":
                        {
                            string info = "";

                            TORSALIONode A1n1s5 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s5 = SearchFunctionf01_5(A1n1s5, "I5", "SUM(D5:H5)");
                            TORSALIONode A1n3s5 = SearchFunctionf01_5(A1n1s5, "I22", "SUM(D22:H22)");
                            TORSALIONode A1n4s5 = SearchFunctionf01_5(A1n1s5, "I35", "SUM(D35:H35)");
                            TORSALIONode A1n5s5 = SearchFunctionf01_5(A1n1s5, "I50", "SUM(D50:H50)");
                            TORSALIONode A1n6s5 = SearchFunctionf01_5(A1n1s5, "I64", "SUM(D64:H64)");

                            // Uses OR, so one failed sample is enough for a single message
                            // covering I5:I64; no per-row message is produced, and the rows
                            // between the samples are not inspected.
                            if (((A1n2s5 == null) || (A1n3s5 == null) || (A1n4s5 == null) || (A1n5s5 == null)) || (A1n6s5 == null))
                            {
                                info = "未設定 I5:I64儲存格使用SUM函數計算每位學生分數總和";
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=I5=I64"));
                            }

                            break;
                        }

                    case "f01-6":
                        {
                            string info = "";

                            TORSALIONode A1n1s6 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s6 = SearchFunctionf01_6(A1n1s6, "J5", "RANK.EQ(I5,I5:I64)");
                            TORSALIONode A1n3s6 = SearchFunctionf01_6(A1n1s6, "J22", "RANK.EQ(I22,I5:I64)");
                            TORSALIONode A1n4s6 = SearchFunctionf01_6(A1n1s6, "J35", "RANK.EQ(I35,I5:I64)");
                            TORSALIONode A1n5s6 = SearchFunctionf01_6(A1n1s6, "J50", "RANK.EQ(I50,I5:I64)");
                            TORSALIONode A1n6s6 = SearchFunctionf01_6(A1n1s6, "J64", "RANK.EQ(I64,I5:I64)");
                            
                            // A second set of checks on the same cells for the spelling with an
                            // explicit 0 order argument, which in Excel ranks in descending order
                            // just like the two-argument form.
                            TORSALIONode A1n7s6 = SearchFunctionf01_6(A1n1s6, "J5", "RANK.EQ(I5,I5:I64,0)");
                            TORSALIONode A1n8s6 = SearchFunctionf01_6(A1n1s6, "J22", "RANK.EQ(I22,I5:I64,0)");
                            TORSALIONode A1n9s6 = SearchFunctionf01_6(A1n1s6, "J35", "RANK.EQ(I35,I5:I64,0)");
                            TORSALIONode A1n10s6 = SearchFunctionf01_6(A1n1s6, "J50", "RANK.EQ(I50,I5:I64,0)");
                            TORSALIONode A1n11s6 = SearchFunctionf01_6(A1n1s6, "J64", "RANK.EQ(I64,I5:I64,0)");

                            // The message needs at least one null in the first group and at least
                            // one null in the second group. Example: all five cells use the ",0"
                            // spelling, so the second group has no null and nothing is added.
                            if (((A1n2s6 == null) || (A1n3s6 == null) || (A1n4s6 == null) || (A1n5s6 == null)) || (A1n6s6 == null))
                            {
                                if (((A1n7s6 == null) || (A1n8s6 == null) || (A1n9s6 == null) || (A1n10s6 == null)) || (A1n11s6 == null))
                                {
                                    info = "未使用 RANK.EQ函數，在「名次」欄位填入每位學生的名次";
                                    InfoList.Add(new ResultInfo(info, scoreF, "成績單=J5=J64"));
                                }
                            }

                            break;
                        }

                    case "f01-7":
                        {
                            string info = "";

                            TORSALIONode A1n1s7 = (TORSALIONode)SearchSheetbyname("成績單");
                            TORSALIONode A1n2s7 = SearchFunctionf01_7(A1n1s7, "K5", "IF(I5<250,\"留級\",\"\")");
                            TORSALIONode A1n3s7 = SearchFunctionf01_7(A1n1s7, "K22", "IF(I22<250,\"留級\",\"\")");
                            TORSALIONode A1n4s7 = SearchFunctionf01_7(A1n1s7, "K35", "IF(I35<250,\"留級\",\"\")");
                            TORSALIONode A1n5s7 = SearchFunctionf01_7(A1n1s7, "K50", "IF(I50<250,\"留級\",\"\")");
                            TORSALIONode A1n6s7 = SearchFunctionf01_7(A1n1s7, "K64", "IF(I64<250,\"留級\",\"\")");

                            // Any single failed sample among the five rows yields one message for
                            // K5:K64, the same OR rule as the SUM case.
                            if (((A1n2s7 == null) || (A1n3s7 == null) || (A1n4s7 == null) || (A1n5s7 == null)) || (A1n6s7 == null))
                            {
                                info = "未在「備註」欄位使用 IF函數判斷每位學生的總分，若總分低於250分，則顯示「留級」，否則不顯示。";
                                InfoList.Add(new ResultInfo(info, scoreF, "成績單=K5=K64"));
                            }

                            break;
                        }

                    // Moves to the 統計分析 sheet. B1 should count names with COUNTA, and the expected
                    // text refers to 姓名 by name rather than by a cell range. This check uses
                    // SearchFunctionfixed instead of a per-case helper.
                    case "f01-8":
                        {
                            string info = "";

                            TORSALIONode A1n1s9 = (TORSALIONode)SearchSheetbyname("統計分析");
                            TORSALIONode A1n2s9 = SearchFunctionfixed(A1n1s9, "B1", "COUNTA(姓名)");

                            // One cell and one check, so a null result gives exactly one message
                            // for B1.
                            if (A1n2s9 == null)
                            {
                                info = "未使用 COUNTA函數由「成績單」工作表「姓名」欄計算學生人數。（注意：限定使用範圍名稱）";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=B1=B1"));
                            }

                            break;
                        }

                    // Checks C4:C8 on 統計分析: each cell should divide the matching B cell by the
                    // head count in B1, and should be shown as a percentage with one decimal.
                    case "f01-9":
                        {
                            string info = "";

                            TORSALIONode A1n1s10 = (TORSALIONode)SearchSheetbyname("統計分析");
                            // Five ratio-formula checks; the denominator is always B1 and the
                            // numerator moves with the row, for example C6 expects B6/B1.
                            TORSALIONode A1n2s10 = SearchFunctionf01_9(A1n1s10, "C4", "B4/B1");
                            TORSALIONode  A1n3s10= SearchFunctionf01_9(A1n1s10, "C5", "B5/B1");
                            TORSALIONode A1n4s10 = SearchFunctionf01_9(A1n1s10, "C6", "B6/B1");
                            TORSALIONode A1n5s10 = SearchFunctionf01_9(A1n1s10, "C7", "B7/B1");
                            TORSALIONode A1n6s10 = SearchFunctionf01_9(A1n1s10, "C8", "B8/B1");

                            // One format check per cell for "0.0%"; unlike row 65 there is no
                            // second format form, so a single null means that cell's format is
                            // missing.
                            TORSALIONode A1n7s10 = SearchNumformat(A1n1s10, "C4", "0.0%", false);
                            TORSALIONode A1n8s10 = SearchNumformat(A1n1s10, "C5", "0.0%", false);
                            TORSALIONode A1n9s10 = SearchNumformat(A1n1s10, "C6", "0.0%", false);
                            TORSALIONode A1n10s10 = SearchNumformat(A1n1s10, "C7", "0.0%", false);
                            TORSALIONode A1n11s10 = SearchNumformat(A1n1s10, "C8", "0.0%", false);

                            // All ten checks null gives one combined message for C4:C8 covering
                            // both the formula and the format.
                            if ((A1n2s10 == null) && (A1n3s10 == null) && (A1n4s10 == null) && (A1n5s10 == null) && (A1n6s10 == null) && (A1n7s10 == null) && (A1n8s10 == null) && (A1n9s10 == null) && (A1n10s10 == null) && (A1n11s10 == null))
                            {
                                info = "未使用 C4:C8儲存格利用學生總人數與各科及格人數計算各科目及格比率，顯示百分比格式至小數位數第1位。";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C8"));
                            }
                            else if ((A1n2s10 == null) && (A1n3s10 == null) && (A1n4s10 == null) && (A1n5s10 == null) && (A1n6s10 == null))
                            {
                                // No ratio formula was found anywhere but some format was, so one
                                // combined formula message is added first, then a format message
                                // for each cell whose format check is null.
                                info = "未設定 C4:C8儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C8"));
                                if (A1n7s10 == null)
                                {
                                    info = "未設定 C4儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C4"));
                                }
                                if (A1n8s10 == null)
                                {
                                    info = "未設定 C5儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C5=C5"));
                                }
                                if (A1n9s10 == null)
                                {
                                    info = "未設定 C6儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C6=C6"));
                                }
                                if (A1n10s10 == null)
                                {
                                    info = "未設定 C7儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C7=C7"));
                                }
                                if (A1n11s10 == null)
                                {
                                    info = "未設定 C8儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C8=C8"));
                                }
                            }
                            else if ((A1n7s10 == null) && (A1n8s10 == null) && (A1n9s10 == null) && (A1n10s10 == null) && (A1n11s10 == null))
                            {
                                // Every format check is null but at least one formula was found,
                                // so missing formulas are reported per cell and the format once
                                // for the range.
                                if (A1n2s10 == null)
                                {
                                    info = "未設定 C4儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C4"));
                                }
                                if (A1n3s10 == null)
                                {
                                    info = "未設定 C5儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C5=C5"));
                                }
                                if (A1n4s10 == null)
                                {
                                    info = "未設定 C6儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C6=C6"));
                                }
                                if (A1n5s10 == null)
                                {
                                    info = "未設定 C7儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C7=C7"));
                                }
                                if (A1n6s10 == null)
                                {
                                    info = "未設定 C8儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C8=C8"));
                                }
                                // Added in every run of this branch, after the per-cell formula
                                // messages, because the branch condition already proved all five
                                // format checks null.
                                info = "未設定 C4:C8儲存格，顯示百分比格式至小數位數第1位\n";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C8"));
                            }
                            else
                            {
                                // Both kinds partly found: each missing formula, then each missing
                                // format, is reported for its own cell from C4 to C8.
                                if (A1n2s10 == null)
                                {
                                    info = "未設定 C4儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C4"));
                                }
                                if (A1n3s10 == null)
                                {
                                    info = "未設定 C5儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C5=C5"));
                                }
                                if (A1n4s10 == null)
                                {
                                    info = "未設定 C6儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C6=C6"));
                                }
                                if (A1n5s10 == null)
                                {
                                    info = "未設定 C7儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C7=C7"));
                                }
                                if (A1n6s10 == null)
                                {
                                    info = "未設定 C8儲存格，利用學生總人數與各科及格人數計算各科目及格比率\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C8=C8"));
                                }
                                if (A1n7s10 == null)
                                {
                                    info = "未設定 C4儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C4=C4"));
                                }
                                if (A1n8s10 == null)
                                {
                                    info = "未設定 C5儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C5=C5"));
                                }
                                if (A1n9s10 == null)
                                {
                                    info = "未設定 C6儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C6=C6"));
                                }
                                if (A1n10s10 == null)
                                {
                                    info = "未設定 C7儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C7=C7"));
                                }
                                if (A1n11s10 == null)
                                {
                                    info = "未設定 C8儲存格，顯示百分比格式至小數位數第1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=C8=C8"));
                                }
                            }

                            // Ends the ratio case; all branches above add at least one message.
                            break;
                        }

                    // Checks the gender averages on 統計分析. G4 and G5 should hold the English
                    // average for 男 and 女, H4 and H5 the math average, each built with AVERAGEIF
                    // over named ranges and shown with one decimal.
                    case "f01-10":
                        {
                            string info = "";

                            TORSALIONode A1n1s11 = (TORSALIONode)SearchSheetbyname("統計分析");
                            // The expected formulas refer to 性別, 英文 and 數學 by name, so the same
                            // average written with plain cell ranges gives a different text.
                            TORSALIONode A1n2s11 = SearchFunctionfixed(A1n1s11, "G4", "AVERAGEIF(性別,\"男\",英文)");
                            TORSALIONode A1n3s11 = SearchFunctionfixed(A1n1s11, "G5", "AVERAGEIF(性別,\"女\",英文)");
                            TORSALIONode A1n4s11 = SearchFunctionfixed(A1n1s11, "H4", "AVERAGEIF(性別,\"男\",數學)");
                            TORSALIONode A1n5s11 = SearchFunctionfixed(A1n1s11, "H5", "AVERAGEIF(性別,\"女\",數學)");

                            // Format checks for "0.0" on the four cells; these pair with the
                            // "0.0_" checks below.
                            TORSALIONode A1n6s11 = SearchNumformat(A1n1s11, "G4", "0.0", false);
                            TORSALIONode A1n7s11 = SearchNumformat(A1n1s11, "G5", "0.0", false);
                            TORSALIONode A1n8s11 = SearchNumformat(A1n1s11, "H4", "0.0", false);
                            TORSALIONode A1n9s11 = SearchNumformat(A1n1s11, "H5", "0.0", false);

                            // Second accepted form "0.0_". As in row 65, a cell's format counts as
                            // set when either of its two checks is non-null.
                            TORSALIONode A1n10s11 = SearchNumformat(A1n1s11, "G4", "0.0_", false);
                            TORSALIONode A1n11s11 = SearchNumformat(A1n1s11, "G5", "0.0_", false);
                            TORSALIONode A1n12s11 = SearchNumformat(A1n1s11, "H4", "0.0_", false);
                            TORSALIONode A1n13s11 = SearchNumformat(A1n1s11, "H5", "0.0_", false);

                            // All twelve checks null gives one message for G4:H5 covering both the
                            // formulas and the one-decimal format.
                            if ((A1n2s11 == null) && (A1n3s11 == null) && (A1n4s11 == null) && (A1n5s11 == null) && (A1n6s11 == null) && (A1n7s11 == null) && (A1n8s11 == null) && (A1n9s11 == null) && (A1n10s11 == null) && (A1n11s11 == null) && (A1n12s11 == null) && (A1n13s11 == null))
                            {
                                info = "未設定 G4:G5及H4:H5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英文平均分數及數學的平均分數，顯示至小數位數1位。(注意：限定使用範圍名稱)";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=H5"));
                            }
                            else if ((A1n2s11 == null) && (A1n3s11 == null) && (A1n4s11 == null) && (A1n5s11 == null))
                            {
                                // No AVERAGEIF was found in any cell but some format was, so one
                                // combined formula message for G4:H5 comes first, then per-cell
                                // format messages.
                                info = "未設定 G4:G5及H4:H5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英平均分數文及數學的平均分數\n";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=H5"));

                                // The format message for a cell needs both its "0.0" and "0.0_"
                                // checks to be null. Example: G4 has "0.0_" only, so A1n10s11 is
                                // non-null and no G4 message is added.
                                if ((A1n6s11 == null) && (A1n10s11 == null))
                                {
                                    info = "未設定 G4儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=G4"));
                                }
                                if ((A1n7s11 == null) && (A1n11s11 == null))
                                {
                                    info = "未設定 G5儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G5=G5"));
                                }
                                if ((A1n8s11 == null) && (A1n12s11 == null))
                                {
                                    info = "未設定 H4儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H4=H4"));
                                }
                                if ((A1n9s11 == null) && (A1n13s11 == null))
                                {
                                    info = "未設定 H5儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H5=H5"));
                                }
                            }
                            else if ((A1n6s11 == null) && (A1n7s11 == null) && (A1n8s11 == null) && (A1n9s11 == null) && (A1n10s11 == null) && (A1n11s11 == null) && (A1n12s11 == null) && (A1n13s11 == null))
                            {
                                // Every format check is null while at least one formula was found,
                                // so each missing formula gets its own message naming the gender
                                // and subject for that cell.
                                if (A1n2s11 == null)
                                {
                                    info = "未設定 G4儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生英文平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=G4"));
                                }
                                if (A1n3s11 == null)
                                {
                                    info = "未設定 G5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中女生英文平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G5=G5"));
                                }
                                if (A1n4s11 == null)
                                {
                                    info = "未設定 H4儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生數學平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H4=H4"));
                                }
                                if (A1n5s11 == null)
                                {
                                    info = "未設定 H5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中女生數學平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H5=H5"));
                                }
                                // Added in every run of this branch, because all eight format
                                // checks were already null, and placed after the per-cell formula
                                // messages.
                                info = "未設定 G4:G5及H4:H5儲存格，顯示小數點1位\n";
                                InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=H5"));
                            }
                            else
                            {
                                // Both kinds partly found: per-cell formula messages for G4, G5,
                                // H4 and H5 in that order, then per-cell format messages using the
                                // same either-form rule.
                                if (A1n2s11 == null)
                                {
                                    info = "未設定 G4儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英文平均分數及數學的平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=G4"));
                                }
                                if (A1n3s11 == null)
                                {
                                    info = "未設定 G5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英文平均分數及數學的平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G5=G5"));
                                }
                                if (A1n4s11 == null)
                                {
                                    info = "未設定 H4儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英文平均分數及數學的平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H4=H4"));
                                }
                                if (A1n5s11 == null)
                                {
                                    info = "未設定 H5儲存格，使用AVERAGEIF函數分別計算「成績單」工作表中男生及女生英文平均分數及數學的平均分數\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H5=H5"));
                                }
                                if ((A1n6s11 == null) && (A1n10s11 == null))
                                {
                                    info = "未設定 G4儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G4=G4"));
                                }
                                if ((A1n7s11 == null) && (A1n11s11 == null))
                                {
                                    info = "未設定 G5儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=G5=G5"));
                                }
                                if ((A1n8s11 == null) && (A1n12s11 == null))
                                {
                                    info = "未設定 H4儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H4=H4"));
                                }
                                if ((A1n9s11 == null) && (A1n13s11 == null))
                                {
                                    info = "未設定 H5儲存格，顯示小數點1位\n";
                                    InfoList.Add(new ResultInfo(info, scoreF, "統計分析=H5=H5"));
                                }
                            }

                            // Ends the last case; after the switch, control falls through to the
                            // return.
                            break;
                        }
                }
            }
            catch
            {
                // Any exception, including a null scriptId or a failure inside a helper, appends
                // one error entry with an empty range string. Entries added before the exception
                // stay in the list, so the caller can get partial results followed by this entry.
                InfoList.Add(new ResultInfo("結果錯誤*", scoreF, ""));
            }

            // The returned list is never null. It is empty when nothing was reported, and
            // otherwise holds entries in the order they were added above.
            return InfoList;
        }
    }
}
