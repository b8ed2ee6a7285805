/*
 * Grades one worksheet, given as a parsed XML tree, against fixed reference answers and returns a
 * list of deductions. Check lower-cases a step key and hands the sheet's start node to one of
 * eight private checks. Several of them gather the sheet's `c` cell nodes, prune them to value
 * cells of one or two columns by their `r` reference, and compare each cell's text (read through
 * TORSALIONodeHelper) with hard-coded values or number formats. Every problem adds a ResultInfo
 * with a message, a negative point value and a locator string. The checks share no state, so they
 * may be called in any order, and each one returns a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check4
{
    public class Check_S44
    {
        /// <summary>
        /// 檢查器 主要檢查器，依據流程關鍵字分派檢查流程
        /// </summary>
        /// <param name="StepDetailQuestionID">流程關鍵字</param>
        /// <param name="StartNode">流程開始節點</param>
        /// <returns></returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {

            // Stays empty when the key matches no case, so an unknown step yields no deduction
            // rather than an error.
            List<ResultInfo> Result = new List<ResultInfo>();

            // The key is lower-cased, so "S4401_01" and "s4401_01" select the same check; a null
            // key throws NullReferenceException here before any check runs. Each case only
            // delegates to its private method with the same start node.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s4401_01":
                    #region [S4401_01-1] 檢查表格內容是否符合範例所示

                    //[參考答案]
                    //77981
                    //147374
                    //2068491
                    //2007882
                    //4301728
                    //提軎認證業務部門主管獎金計算表檢查器：若有多的或錯誤的數值則提示：【?】為多的或錯誤內容 -50(1格1點)
                    //找不到獎金總計正確的數值並提示：找不到【？】之獎金 -50(1格1點)
                    //      每格整數運算未設定正確提示：【？】欄位未設定金額以整數計算，小數四捨五入(-50/1格)

                    Result = s4401_01(StartNode);

                    #endregion
                    break;

                case "s4401_02":
                    #region [S4401_02-1] 檢查業績達成率
                    //[參考答案]
                    //71.29%
                    //73.33%
                    //77.54%
                    //80.93%
                    //系統會檢查C欄所有資料為百分比格式0.00？％
                    //未設定百分比數值提示(-50/1欄)：【欄位名稱】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入
                    Result = s4401_02(StartNode);

                    #endregion
                    break;

                case "s4401_03":
                    #region [S4401_03-1] 檢查毛利
                    //[參考答案]
                    //364620
                    //669912
                    //480804
                    //444960

                    Result = s4401_03(StartNode);

                    #endregion
                    break;

                case "s4401_04":

                    #region [S4401_04-1] 檢查獎金總計
                    //[參考答案]
                    //4301728
                    //提軎認證業務部門主管獎金計算表檢查器：
                    //若有多的或錯誤的數值則提示：【?】為多的或錯誤內容 -50(1格1點)
                    //找不到獎金總計正確的數值並提示：找不到【？】之獎金 -50(1格1點)

                    Result = s4401_04(StartNode);

                    #endregion
                    break;

                case "s4401_05":
                    #region [S4401_05-1] 檢查列交叉計算欄
                    //[參考答案]
                    //跨列計算
                    //系統會檢查C欄所有資料為百分比格式0.00%

                    Result = s4401_05(StartNode);

                    #endregion
                    break;

                case "s4401_06":
                    #region [S4401_06-1] 排版公司之模式於A:F欄標題正確
                    //報表是否符合參考答案排版公司之模式於A:F欄標題正確
                    //依序排版檢驗「部門名稱業務主管姓名業績達成率毛利年薪獎金」，報表需含「部門名稱主管姓名業績達成率毛利年薪獎金」等之欄位標題
                    //報表需含「部門名稱」之欄位標題
                    //報表需含「主管姓名」之欄位標題
                    //報表需含「業績達成率」之欄位標題
                    //報表需含「毛利」之欄位標題
                    //報表需含「年薪」之欄位標題
                    //報表需含「獎金」之欄位標題

                    //易遺漏之欄位：
                    //未設計正確的欄位標題或標題部分錯誤
                    //報表需含「部門名稱主管姓名業績達成率毛利年薪獎金」等之欄位標題(-280/總計)
                    //報表需含「部門名稱」之欄位標題(-80/欄位)
                    //報表需含「主管姓名」之欄位標題(-80/欄位)
                    //報表需含「業績達成率」之欄位標題(-100/欄位)
                    //報表需含「毛利」之欄位標題(-40/欄位)
                    //報表需含「年薪」之欄位標題(-40/欄位)
                    //報表需含「獎金」之欄位標題(-40/欄位)
                    //檢查多出欄位

                    Result = s4401_06(StartNode);

                    #endregion
                    break;

                case "s4401_07":
                    #region [S4401_07-1] 排版空白列方式檢查
                    //每一筆資料記錄應以1空白列相隔開
                    //易遺漏之欄位：
                    //未分隔詳細營業部門之間用1空白列區隔或用條碼或框線區隔，（-10/1欄）
                    //每一筆資料記錄應以1空白列相隔開

                    Result = s4401_07(StartNode);
                    #endregion
                    break;

                case "s4401_08":
                    #region [S4401_08-1] 獎金計算金額合計欄
                    //合計欄
                    //易遺漏之欄位：
                    //未設計一欄獎金計算金額合計欄（-10/1欄）

                    Result = s4401_08(StartNode);
                    #endregion
                    break;

            }

            // Never null: every branch either keeps the empty list or takes the new list that a
            // private check builds.
            return Result;
        }

        /// <summary>
        /// S4401_01 檢查表格內容是否符合範例所示
        /// </summary>
        /// <param name="StartNode">流程開始節點(sheetX.xml)</param>
        /// <returns> 1. -50分 若內容有多的或錯誤的數值則提示：【?】為多的或錯誤內容
        ///           2. -50分 找不到獎金總計正確的數值並提示：找不到【？】之獎金
        ///           3. -50分 每格整數運算未設定正確 提示：【？】欄位未設定金額以整數計算，小數四捨五入 
        /// </returns>
        private static List<ResultInfo> s4401_01(TORSALIONode StartNode)
        {

            // Collects one entry per problem found; a sheet with no problems returns an empty
            // list.
            List<ResultInfo> Result = new List<ResultInfo>();

            // A null start node means the sheet was not found, which costs a single -50 and skips
            // every other test in this method.
            if (StartNode != null)
            {
                //main process
                List<string> searchNumber = new List<string>
                                                {
                                                      "77981"
											        , "147374"
											        , "2068491"
											        , "2007882"
											        , "4301728"
                                                };
                #region
                //將 r=”A1” t=”s” 的字串去除，只會有數字和空白
                List<TORSALIONode> CNodes;
                // Every `c` (cell) node under the sheet is gathered first, then pruned in place so
                // that only data cells of column F remain.
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Pruning keeps a cell only if it has a `v` value child and its `r` reference
                // contains "F"; Contains is a substring test, so a reference such as "AF3" passes
                // too. After RemoveAt the index steps back, so the element that shifted into slot
                // i is not skipped.
                for (int i = 0; i < CNodes.Count; i++)
                {
                    // attrR is looked up first because both the column test and the header test
                    // read its value.
                    TORSALIOAttribute attrR = CNodes[i].attributes.Find(CNodes[i].ByAttrName("r"));
                    //移除 不存在<c 的sheed</sheetData>
                    //移除 不存在 [v]的節點
                    if ((TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                        || (attrR != null && attrR.value.Contains("F") == false))
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                    else
                    {
                        // F1 passes the column test, so it is removed separately; it holds the
                        // header, not a number.
                        if (attrR.value == "F1")
                        {
                            CNodes.RemoveAt(i);
                            i--; continue;
                        }
                    }
                }
                #endregion

                //將F欄內容讀出來
                List<string> ResultF = new List<string>();

                // Each remaining F cell is checked twice: once for its value against the still
                // unmatched reference answers, and once for its number format when its text has a
                // decimal point.
                for (int j = 0; j < CNodes.Count; j++)
                {
                    #region

                    TORSALIOAttribute attrRr = CNodes[j].attributes.Find(CNodes[j].ByAttrName("r"));
                    if (attrRr != null)
                    {
                        // The cell's content is read as text by its reference, e.g. "F3"; FValue
                        // keeps this raw text for the exact match and for the decimal-point test
                        // below.
                        string FValue = TORSALIONodeHelper.getFieldValueString(StartNode, attrRr.value);
                        string newFValue;
                        Double valueNum;
                        Double searchNum = 0;
                        // newFValue starts as the text with spaces removed, and stays that way
                        // when it does not parse as a number.
                        newFValue = FValue.Replace(" ", "");
                        // A numeric cell is also compared after rounding to a whole number with
                        // the "0" format, so an unformatted 77980.6 becomes "77981" and still
                        // matches.
                        if (Double.TryParse(newFValue, out valueNum))
                        {
                            newFValue = Convert.ToDouble(newFValue).ToString("0");
                            searchNum = Convert.ToDouble(newFValue);
                        }
                        // A cell matches if its raw text or its rounded form equals an expected
                        // value. The matched value is removed, so each reference answer can
                        // satisfy only one cell, and a second cell holding 77981 is reported as
                        // extra.
                        bool isFound = false;
                        for (int i = 0; i < searchNumber.Count; i++)
                        {
                            if (searchNumber[i] == FValue || newFValue == searchNumber[i])
                            { searchNumber.RemoveAt(i); i--; isFound = true; }
                        }

                        // An unmatched cell costs -50; the locator repeats the cell reference
                        // twice after the 4-4-OK prefix, e.g. "4-4-OK=F3=F3".
                        if (!isFound)
                            Result.Add(new ResultInfo("【" + attrRr.value + "】為多的或錯誤的內容", -50, "4-4-OK=" + attrRr.value + "=" + attrRr.value));

                        #region 檢查數字格式應有小數點(百分比、小數點#.##等)

                        //檢查數字格式應有小數點(百分比、小數點#.##等)
                        if (FValue.Contains("."))
                        {
                            // When the raw text shows a fraction, the cell must carry an integer
                            // display format: the custom codes "#,##0_" or "0_", or built-in
                            // number format id 1, which SpreadsheetML defines as "0". The -50 is
                            // added only when all three lookups return null, so any one of them is
                            // enough.
                            TORSALIOAttribute findEHcolumns = TORSALIONodeHelper.SearchNumformat(StartNode, attrRr.value, "#,##0_");
                            TORSALIOAttribute findGcolumn = TORSALIONodeHelper.SearchNumformat(StartNode, attrRr.value, "0_");
                            TORSALIOAttribute findIcolumn = TORSALIONodeHelper.SearchNumformatId(StartNode, attrRr.value, "1");

                            if (findEHcolumns == null && findGcolumn == null && findIcolumn == null)
                                Result.Add(new ResultInfo("【" + attrRr.value + "】欄位未設定金額以整數計算，小數四捨五入", -50, "4-4-OK=" + attrRr.value + "=" + attrRr.value));
                        }

                        #endregion

                    }
                    #endregion
                }

                // Reference answers that no cell matched cost -50 each, except the total 4301728,
                // which this loop skips; s4401_04 searches for that value on its own.
                for (int i = 0; i < searchNumber.Count; i++)
                {
                    if (searchNumber[i] != "4301728")
                        Result.Add(new ResultInfo("找不到【" + searchNumber[i] + "】之獎金", -50, "4-4-OK=F:F=Type.Missing"));
                }

            }
            else
            { Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -50, "")); }

            return Result;
        }

        /// <summary>
        /// 未設定百分比數值提示：【欄位名稱】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            // Same null-sheet rule as the other checks: one -50 and nothing else.
            if (StartNode != null)
            {
                // The two lists are parallel: index i holds the same rate as displayed text
                // (71.29%) and as a stored fraction to four places (0.7129). Every match removes
                // index i from both lists, which keeps them aligned.
                List<string> searchNumber = new List<string>
                                            {
                                                  "71.29%"
											    , "73.33%"
											    , "77.54%"
											    , "80.93%"
                                            };

                List<string> searchNumber2 = new List<string>
                                            {
                                                  "0.7129"
											    , "0.7333"
											    , "0.7754"
											    , "0.8093"
                                            };

                #region
                //將 r=”A1” t=”s” 的字串去除，只會有數字和空白
                List<TORSALIONode> CNodes;
                // The same in-place pruning as in s4401_01, here for column C, with the header C1
                // removed.
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < CNodes.Count; i++)
                {
                    TORSALIOAttribute attrR = CNodes[i].attributes.Find(CNodes[i].ByAttrName("r"));
                    //移除 不存在<c 的sheed</sheetData>
                    //移除 不存在 [v]的節點
                    if ((TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                        || (attrR != null && attrR.value.Contains("C") == false))
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                    else
                    {
                        if (attrR.value == "C1")
                        {
                            CNodes.RemoveAt(i);
                            i--; continue;
                        }
                    }
                }
                #endregion

                for (int j = 0; j < CNodes.Count; j++)
                {
                    #region
                    // The `t` attribute tells text cells from numeric ones; a cell without it
                    // takes the numeric branch.
                    TORSALIOAttribute attrR = CNodes[j].attributes.Find(CNodes[j].ByAttrName("r"));
                    TORSALIOAttribute attrRt = CNodes[j].attributes.Find(CNodes[j].ByAttrName("t"));

                    // `t="s"` marks a shared-string cell in SpreadsheetML, i.e. the rate was
                    // entered as text; that text must equal one of the percent strings exactly,
                    // such as "73.33%".
                    if (attrRt != null && attrRt.value == "s")
                    {
                        bool isFound = false;
                        for (int i = 0; i < searchNumber.Count; i++)
                        {
                            // The break after a match means each cell consumes at most one
                            // expected rate.
                            if (searchNumber[i] == TORSALIONodeHelper.getFieldValueString(StartNode, attrR.value))
                            {
                                searchNumber.RemoveAt(i);
                                searchNumber2.RemoveAt(i);
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                            Result.Add(new ResultInfo("【" + attrR.value + "】為多的或錯誤內容", -50, "4-4-OK=" + attrR.value + "=" + attrR.value));
                    }
                    else
                    {
                        bool isFound = false;
                        // A numeric cell is compared at four decimals: a stored 0.733333 gives
                        // "0.7333" and matches the second rate, while 0.73 gives "0.7300" and is
                        // reported.
                        Double fValue = TORSALIONodeHelper.getFieldValue(StartNode, attrR.value);
                        for (int i = 0; i < searchNumber2.Count; i++)
                        {
                            if (searchNumber2[i] == fValue.ToString("0.0000"))
                            {
                                searchNumber2.RemoveAt(i);
                                searchNumber.RemoveAt(i);
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                            Result.Add(new ResultInfo("【" + attrR.value + "】為多的或錯誤內容", -50, "4-4-OK=" + attrR.value + "=" + attrR.value));

                        // Only numeric cells need a percent format: either the custom code "0.00%"
                        // or built-in id 10, which SpreadsheetML defines as that same format. A
                        // numeric cell with a wrong value and no such format therefore costs -50
                        // twice.
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, attrR.value, "0.00%") == null
                            && TORSALIONodeHelper.SearchNumformatId(StartNode, attrR.value, "10") == null)
                            Result.Add(new ResultInfo("【" + attrR.value + "】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入", -50, "4-4-OK=" + attrR.value + "=" + attrR.value));
                    }
                    #endregion
                }

                // Rates left unmatched are not reported in this method; only a column C with no
                // data cell at all adds a further -50.
                if (CNodes.Count == 0)
                    Result.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -50, ""));

            return Result;
        }

        /// <summary>
        /// 檢查表格內容是否符合範例所示 
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                List<string> searchNumber = new List<string>
                                            {
                                                  "364620"
											    , "669912"
											    , "480804"
											    , "444960"
                                            };

                #region
                //將 r=”A1” t=”s” 的字串去除，只會有數字和空白
                List<TORSALIONode> CNodes;
                // Pruning keeps the value cells of column E, except the header E1.
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < CNodes.Count; i++)
                {
                    TORSALIOAttribute attrR = CNodes[i].attributes.Find(CNodes[i].ByAttrName("r"));
                    //移除 不存在<c 的sheed</sheetData>
                    //移除 不存在 [v]的節點
                    if ((TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                        || (attrR != null && attrR.value.Contains("E") == false))
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                    else
                    {
                        if (attrR.value == "E1")
                        {
                            CNodes.RemoveAt(i);
                            i--; continue;
                        }
                    }
                }
                #endregion

                //將E欄內容讀出來
                List<string> ResultF = new List<string>();

                for (int j = 0; j < CNodes.Count; j++)
                {
                    #region

                    TORSALIOAttribute attrRr = CNodes[j].attributes.Find(CNodes[j].ByAttrName("r"));
                    if (attrRr != null)
                    {
                        // The text is compared exactly as returned, with no rounding and no space
                        // removal, unlike in s4401_01.
                        string FValue = TORSALIONodeHelper.getFieldValueString(StartNode, attrRr.value);
                        bool isFound = false;
                        // The i-- after RemoveAt keeps the scan going, but the expected values are
                        // distinct, so at most one is removed per cell.
                        for (int i = 0; i < searchNumber.Count; i++)
                        {
                            if (searchNumber[i] == FValue)
                            { searchNumber.RemoveAt(i); i--; isFound = true; }
                        }
                        TORSALIOAttribute attrRt = CNodes[j].attributes.Find(CNodes[j].ByAttrName("t"));
                        // Shared-string (text) cells are never charged as extra content, although
                        // a matching one has already consumed its expected value above.
                        if (attrRt != null && attrRt.value == "s")
                        {
                        }
                        else
                        {
                            if (!isFound)
                                Result.Add(new ResultInfo("【" + attrRr.value + "】為多的或錯誤的內容", -50, "4-4-OK=" + attrRr.value + "=" + attrRr.value));
                        }

                    }

                    #endregion
                }

                // Every expected value left unmatched costs -50; a column E with no data cells
                // therefore gives four entries, -200 in total.
                for (int i = 0; i < searchNumber.Count; i++)
                {
                    Result.Add(new ResultInfo("找不到【" + searchNumber[i] + "】之獎金", -50, "4-4-OK=F:F=Type.Missing"));
                }
            }
            else
            { Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -50, "")); }

            return Result;
        }

        /// <summary>
        /// 檢查獎金總計
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Searches the `v` nodes under the sheet for 4301728; no cell reference is passed,
                // so the total may sit in any column or row.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "4301728") == null)
                    Result.Add(new ResultInfo("找不到正確的部門主管獎金總計：4301728", -50, ""));

            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -50, ""));

            // Holds at most one entry.
            return Result;
        }

        /// <summary>
        /// 檢查列交叉計算欄
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Unlike s4401_02, values here are matched by position: the n-th C data cell must
                // hold the n-th rate. The fifth entry "空白" is where the cursor stops, so every
                // cell after the fourth is compared with it.
                List<string> searchNumber = new List<string>
                                            {
                                                  "71.29%"
											    , "73.33%"
											    , "77.54%"
											    , "80.93%"
                                                , "空白"
                                            };

                List<string> searchNumber2 = new List<string>
                                            {
                                                  "0.7129"
											    , "0.7333"
											    , "0.7754"
											    , "0.8093"
                                                ,"空白"
                                            };

                // Number is the cursor into both lists; it advances once per cell.
                int Number = 0;

                #region
                //將 r=”A1” t=”s” 的字串去除，只會有數字和空白
                List<TORSALIONode> CNodes;
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < CNodes.Count; i++)
                {
                    TORSALIOAttribute attrR = CNodes[i].attributes.Find(CNodes[i].ByAttrName("r"));
                    //移除 不存在<c 的sheed</sheetData>
                    //移除 不存在 [v]的節點
                    if ((TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                        || (attrR != null && attrR.value.Contains("C") == false))
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                    else
                    {
                        if (attrR.value == "C1")
                        {
                            CNodes.RemoveAt(i);
                            i--; continue;
                        }
                    }
                }
                #endregion

                for (int j = 0; j < CNodes.Count; j++)
                {
                    #region
                    TORSALIOAttribute attrRr = CNodes[j].attributes.Find(CNodes[j].ByAttrName("r"));
                    TORSALIOAttribute attrRt = CNodes[j].attributes.Find(CNodes[j].ByAttrName("t"));
                    if (attrRt != null && attrRt.value == "s")
                    {

                        // A text cell must equal the percent string at the cursor; for example,
                        // the first data cell must read "71.29%".
                        if (searchNumber[Number] != TORSALIONodeHelper.getFieldValueString(StartNode, attrRr.value))
                            Result.Add(new ResultInfo("【" + attrRr.value + "】內容應為：" + searchNumber[Number], -50, "4-4-OK=" + attrRr.value + "=" + attrRr.value));

                        // The guard holds Number at 4, the "空白" slot, so a sixth or later cell
                        // never indexes past the end of either list.
                        if (Number < searchNumber.Count - 1) { Number++; }

                    }

                    else
                    {
                        Double fValue = TORSALIONodeHelper.getFieldValue(StartNode, attrRr.value);

                        // A numeric cell is rounded to four decimals and compared with the
                        // fraction at the cursor; the message shows the percent form from the
                        // first list either way. At the "空白" slot a numeric cell can never match,
                        // so each numeric cell after the fourth costs -50.
                        if (searchNumber2[Number] != fValue.ToString("0.0000"))
                            Result.Add(new ResultInfo("【" + attrRr.value + "】內容應為：" + searchNumber[Number], -50, "4-4-OK=" + attrRr.value + "=" + attrRr.value));

                        if (Number < searchNumber.Count - 1) { Number++; }
                    }
                    #endregion
                }

                // Number reaches 4 only after four data cells; with two cells it is 2, and the
                // message reports 2 missing rates. A single -50 is charged however many rates are
                // missing.
                if (Number != 4)
                {
                    Result.Add(new ResultInfo("還缺少" + (4 - Number) + "筆 業績達成率", -50, "4-4-OK=C:C=Type.Missing"));
                }

            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -50, ""));

            return Result;
        }
        /// <summary>
        /// 排版公司之模式於A:F欄標題正確
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_06(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // If not one of the six headers is found in A1 to F1, a single -280 replaces the
                // per-column deductions below.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "主管姓名") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業績達成率") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "毛利") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年薪") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "獎金") == null)
                    Result.Add(new ResultInfo("報表需含「部門名稱 主管姓名 業績達成率 毛利 年薪 獎金」等之欄位標題", -280, "4-4-OK=A1=F1"));
                else
                {
                    // Otherwise each missing header is charged on its own: -80 each for A1 and B1,
                    // -100 for C1, and -40 each for D1, E1 and F1.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null)
                        Result.Add(new ResultInfo("報表需含「部門名稱」之欄位標題", -80, "4-4-OK=A1=A1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "主管姓名") == null)
                        Result.Add(new ResultInfo("報表需含「主管姓名」之欄位標題", -80, "4-4-OK=B1=B1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業績達成率") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業績達成率") == null)
                        Result.Add(new ResultInfo("報表需含「業績達成率」之欄位標題", -100, "4-4-OK=C1=C1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "毛利") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "毛利") == null)
                        Result.Add(new ResultInfo("報表需含「毛利」之欄位標題", -40, "4-4-OK=D1=D1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年薪") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "年薪") == null)
                        Result.Add(new ResultInfo("報表需含「年薪」之欄位標題", -40, "4-4-OK=E1=E1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "獎金") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "獎金") == null)
                        Result.Add(new ResultInfo("報表需含「獎金」之欄位標題", -40, "4-4-OK=F1=F1"));
                }

                // Extra columns are counted from row 1 only: every cell of the row with r="1" that
                // has a `v` value child.
                TORSALIONode CRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                List<TORSALIONode> CNodes = TORSALIONodeHelper.SearchNodesByName(CRow, "c");

                for (int i = 0; i < CNodes.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                }

                // Each value cell beyond six costs -20; eight header cells give "多出2欄" and -40.
                if (CNodes.Count > 6)
                    Result.Add(new ResultInfo("▲報表多出" + (CNodes.Count - 6) + "欄", -20 * (CNodes.Count - 6), "4-4-OK=A1=F1"));
            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表（缺少19字）", -380, "4-4-OK=A1=D1"));

            return Result;
        }
        /// <summary>
        /// s4401_07 排版空白列方式檢查
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_07(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                #region
                // Gathers every value cell of the sheet; cells without a `v` child are pruned, as
                // elsewhere.
                List<TORSALIONode> CNodes;
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < CNodes.Count; i++)
                {
                    //移除 不存在 [v]的節點
                    if (TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                }
                #endregion

                // Only F cells below row 2 are tested, each standing for one data record; F1 and
                // F2 are skipped. Because Contains is a substring test, any reference containing
                // an F, such as "AF5", is tested too.
                for (int j = 0; j < CNodes.Count; j++)
                {
                    if (CNodes[j].attributes.Find(CNodes[j].ByAttrName("r")) != null
                        && (CNodes[j].attributes.Find(CNodes[j].ByAttrName("r")).value != "F1"
                        && CNodes[j].attributes.Find(CNodes[j].ByAttrName("r")).value != "F2")
                        && CNodes[j].attributes.Find(CNodes[j].ByAttrName("r")).value.Contains("F"))
                    {
                        // The row number comes from the `r` attribute of the cell's parent node,
                        // which is the `row` element in SpreadsheetML.
                        int numLook = Convert.ToInt32(CNodes[j].ParentNode.attributes.Find(CNodes[j].ParentNode.ByAttrName("r")).value);
                        string valLook = TORSALIONodeHelper.getFieldValueString(StartNode, CNodes[j].attributes.Find(CNodes[j].ByAttrName("r")).value);
                        // valLook joins the text of F, D and E in that row, so the "部門" test below
                        // looks at all three.
                        valLook += TORSALIONodeHelper.getFieldValueString(StartNode, "D" + numLook) + TORSALIONodeHelper.getFieldValueString(StartNode, "E" + numLook);
                        // SearchNodeByAttrVal gives null when the sheet has no `row` element with
                        // that number; such a row counts as blank.
                        TORSALIONode ROWnumMinus1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (numLook - 1).ToString());
                        bool isSecondThrid = false;
                        if (ROWnumMinus1 != null)
                        {
                            List<TORSALIONode> CNodesMinus1
                        = TORSALIONodeHelper.SearchNodesByName(ROWnumMinus1, "c");
                            // Cells of the row above are dropped if they have no value or if their
                            // reference contains "A", so text in column A alone does not make the
                            // row count as filled.
                            for (int i = 0; i < CNodesMinus1.Count; i++)
                            {
                                if ((TORSALIONodeHelper.SearchNodeByName(CNodesMinus1[i], "v") == null)
                                    || (CNodesMinus1[i].attributes.Find(CNodesMinus1[i].ByAttrName("r")) != null
                                    && CNodesMinus1[i].attributes.Find(CNodesMinus1[i].ByAttrName("r")).value.Contains("A")))
                                {
                                    CNodesMinus1.RemoveAt(i);
                                    i--; continue;
                                }
                            }
                            // A non-empty row directly above means no blank separator. A row
                            // whose F, D or E text contains "部門" is exempt, because the total row sits
                            // directly under data, and the two-row test below is then skipped too.
                            if (CNodesMinus1.Count != 0 && !valLook.Contains("部門"))
                            { Result.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開", -10, "4-4-OK=" + numLook + ":" + numLook + "=Type.Missing")); isSecondThrid = true; }
                            else if (CNodesMinus1.Count != 0)
                                isSecondThrid = true;
                        }

                        // If the row directly above was blank, the row two above must be filled;
                        // otherwise two blank rows separate the records. When that row has no
                        // `row` element at all, the else branch below charges -10 too.
                        TORSALIONode ROWnumMinus2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (numLook - 2).ToString());
                        if (ROWnumMinus2 != null && !isSecondThrid)
                        {
                            List<TORSALIONode> CNodesMinus2 = TORSALIONodeHelper.SearchNodesByName(ROWnumMinus2, "c");
                            for (int i = 0; i < CNodesMinus2.Count; i++)
                            {
                                if ((TORSALIONodeHelper.SearchNodeByName(CNodesMinus2[i], "v") == null)
                                    || (CNodesMinus2[i].attributes.Find(CNodesMinus2[i].ByAttrName("r")) != null
                                    && CNodesMinus2[i].attributes.Find(CNodesMinus2[i].ByAttrName("r")).value.Contains("A")))
                                {
                                    CNodesMinus2.RemoveAt(i);
                                    i--; continue;
                                }
                            }
                            // Two blank rows in a row: for a record in row 7 with rows 5 and 6
                            // both empty apart from column A, -10 is charged.
                            if (CNodesMinus2.Count == 0)
                                Result.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "4-4-OK=" + numLook + ":" + numLook + "=Type.Missing"));
                        }
                        else if (!isSecondThrid)
                            Result.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "4-4-OK=" + numLook + ":" + numLook + "=Type.Missing"));

                    }
                }
                // Charged only when the sheet has no value cell at all; a sheet with values but no
                // F records adds nothing.
                if (CNodes.Count == 0)
                    Result.Add(new ResultInfo("找不到任何欄位", -10, ""));

            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -10, ""));

            return Result;
        }

        /// <summary>
        /// 獎金計算金額合計欄
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4401_08(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                #region
                //將 r=”A1” t=”s” 的字串去除，只會有數字和空白
                List<TORSALIONode> CNodes;
                // Keeps value cells whose reference contains D or E, minus the headers D1 and E1.
                CNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < CNodes.Count; i++)
                {
                    TORSALIOAttribute attrR = CNodes[i].attributes.Find(CNodes[i].ByAttrName("r"));
                    //移除 不存在<c 的sheed</sheetData>
                    //移除 不存在 [v]的節點
                    if ((TORSALIONodeHelper.SearchNodeByName(CNodes[i], "v") == null)
                        || (attrR != null && attrR.value.Contains("D") == false && attrR.value.Contains("E") == false))
                    {
                        CNodes.RemoveAt(i);
                        i--; continue;
                    }
                    else
                    {
                        if (attrR.value == "D1" || attrR.value == "E1")
                        {
                            CNodes.RemoveAt(i);
                            i--; continue;
                        }
                    }
                }
                #endregion

                string word = "";
                // No D or E value cell at all costs -10, and the label test is skipped.
                if (CNodes.Count == 0)
                    Result.Add(new ResultInfo("找不到任何欄位", -10, ""));
                else
                {
                    // Only the last remaining cell, in the order SearchNodesByName returned them,
                    // is read, and its text must be exactly "部門主管獎金總計". A value placed after the
                    // label in D or E makes this fail, even when the label is present.
                    TORSALIOAttribute attrRX = CNodes[CNodes.Count - 1].attributes.Find(CNodes[CNodes.Count - 1].ByAttrName("r"));
                    if (attrRX != null)
                        word = attrRX.value;

                    string wordToFind = TORSALIONodeHelper.getFieldValueString(StartNode, word);

                    if (wordToFind != "部門主管獎金總計")
                        Result.Add(new ResultInfo("找不到「部門主管獎金總計」", -10, ""));
                }
            }
            else
                Result.Add(new ResultInfo("找不到【4-4-OK】之工作表", -10, ""));

            return Result;
        }
    }
}
