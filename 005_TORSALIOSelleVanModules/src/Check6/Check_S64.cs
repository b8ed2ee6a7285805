/*
 * Grades a worksheet node against a fixed crosstab of yearly sales split across four sales
 * sections. Check lowercases a question ID and dispatches to one of six private checks, and each
 * returns a list of ResultInfo entries holding a message, a negative amount and a location string
 * such as "6-4-OK=B3=B3". Every check reads cells from the same StartNode through
 * TORSALIONodeHelper and treats a null node as a missing sheet. All but the first also require a
 * row node with r="1". The checks share no state, so they can be called in any order, and an empty
 * list means no mismatch was recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    /// <summary>
    /// 六步驟 - 19題011 資深業務年銷售興業額交叉表
    /// </summary>
    public class Check_S64
    {
        /// <summary>
        /// 依照題目編號，執行對應之檢查
        /// </summary>
        /// <param name="StepDetailQuestionID">題目編號，如 s6401_01</param>
        /// <param name="StartNode">工作表節點</param>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty, so an unrecognised ID that falls to the default case returns an empty
            // list rather than null.
            List<ResultInfo> Result = new List<ResultInfo>();

            // Lowercasing makes the match case-insensitive, so "S6401_01" reaches the same check
            // as "s6401_01".
            switch (StepDetailQuestionID.ToLower())
            {
                case "s6401_01":
                    Result = s6401_01(StartNode);
                    break;
                
                case "s6401_02":
                    Result = s6401_02(StartNode);
                    break;

                case "s6401_03":
                    Result = s6401_03(StartNode);
                    break;
                
                case "s6401_04":
                    Result = s6401_04(StartNode);
                    break;
                
                case "s6401_05":
                    Result = s6401_05(StartNode);
                    break;
                
                case "s6401_06":
                    Result = s6401_06(StartNode);
                    break;
                

                
                default:
                    break;
            }

            return Result;
        }

        /// <summary>
        /// 6-4-OK
        /// 交易年	業務一課	業務二課	業務三課	業務四課	總計
        /// 第2列：	88     	232,164,970	255,795,480	189,625,390	155,470,080	833,055,920
        /// 第3列：	89	        174,723,120	227,414,080	141,851,500	211,215,180	755,203,880
        /// 第4列：	90	        247,867,390	219,769,732	310,152,340	288,444,890	1,066,234,352
        /// 
        /// 檢查項目1：A2、B2、C2、D2、E2、F2、A3、B3、C3、D3、E3、F3、A4、B4、C4、D4、E4、F4之值
        /// </summary>
        private static List<ResultInfo> s6401_01(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Expected answers are stored per column and indexed by data row: index i holds
                // the value for worksheet row i+2, so ans_b[1] is the expected B3. Each F entry is
                // the row total of B to E, e.g. 232164970+255795480+189625390+155470080 =
                // 833055920 for row 2.
                string[] ans_a = new string[] { "88", "89", "90" };
                string[] ans_b = new string[] { "232164970", "174723120", "247867390" };
                string[] ans_c = new string[] { "255795480", "227414080", "219769732" };
                string[] ans_d = new string[] { "189625390", "141851500", "310152340" };
                string[] ans_e = new string[] { "155470080", "211215180", "288444890" };
                string[] ans_f = new string[] { "833055920", "755203880", "1066234352" };


                // Walks rows 2 to 4, and each of the 18 cells that differs adds its own -50 entry,
                // so six wrong cells in one row cost -300. Values are compared as plain strings,
                // so the read-back text must equal the listed digits exactly, with no separators.
                for (int i = 0; i < 3; i++)
                {
                    string strA = TORSALIONodeHelper.getFieldValueString(StartNode, "A" + (i + 2));
                    string strB = TORSALIONodeHelper.getFieldValueString(StartNode, "B" + (i + 2));
                    string strC = TORSALIONodeHelper.getFieldValueString(StartNode, "C" + (i + 2));
                    string strD = TORSALIONodeHelper.getFieldValueString(StartNode, "D" + (i + 2));
                    string strE = TORSALIONodeHelper.getFieldValueString(StartNode, "E" + (i + 2));
                    string strF = TORSALIONodeHelper.getFieldValueString(StartNode, "F" + (i + 2));

                    // Column A also accepts the text 總計金額 in place of the year. The location
                    // points at the cell itself, e.g. "6-4-OK=A3=A3" when i = 1.
                    if (strA != ans_a[i] && strA != "總計金額")
                        Result.Add(new ResultInfo("【A" + (i + 2) + "】內容應為：" + ans_a[i], -50, "6-4-OK=A" + (i + 2) + "=A" + (i + 2)));
                    if (strB != ans_b[i])
                        Result.Add(new ResultInfo("【B" + (i + 2) + "】內容應為：" + ans_b[i], -50, "6-4-OK=B" + (i + 2) + "=B" + (i + 2)));
                    if (strC != ans_c[i])
                        Result.Add(new ResultInfo("【C" + (i + 2) + "】內容應為：" + ans_c[i], -50, "6-4-OK=C" + (i + 2) + "=C" + (i + 2)));
                    if (strD != ans_d[i])
                        Result.Add(new ResultInfo("【D" + (i + 2) + "】內容應為：" + ans_d[i], -50, "6-4-OK=D" + (i + 2) + "=D" + (i + 2)));
                    if (strE != ans_e[i])
                        Result.Add(new ResultInfo("【E" + (i + 2) + "】內容應為：" + ans_e[i], -50, "6-4-OK=E" + (i + 2) + "=E" + (i + 2)));
                    if (strF != ans_f[i])
                        Result.Add(new ResultInfo("【F" + (i + 2) + "】內容應為：" + ans_f[i], -50, "6-4-OK=F" + (i + 2) + "=F" + (i + 2)));

                }
            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表", -50, ""));
            
            return Result;
        }
        /// <summary>
        /// 1. 檢查A欄是否有「總計」之標題
        /// 2. 檢查各課及總計之合計金額
        /// </summary>
        private static List<ResultInfo> s6401_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Only the presence of a row with r="1" is tested here, and the node itself is not
                // used further.
                TORSALIONode RowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowNode != null)
                {
                    int cnt = 0;
                    string attr = "";

                    // Scans every c node under the sheet in the order returned, looking for an
                    // A-column cell whose text is 總計. attr keeps the reference of the last A cell
                    // examined: when 總計 is found it names that cell, and when it is not found it
                    // names the last A cell scanned.
                    List<TORSALIONode> CNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < CNode.Count; i++)
                    {
                        // Cells lacking an r attribute are skipped, since no column can be read
                        // from them. Contains("A") also matches references such as "AA7".
                        TORSALIOAttribute attr_r = CNode[i].attributes.Find(CNode[i].ByAttrName("r"));
                        if (attr_r != null)
                        {
                            if (attr_r.value.Contains("A"))
                            {
                                attr = attr_r.value;
                                string txt_val = TORSALIONodeHelper.getFieldValueString(StartNode, attr_r.value);
                                if (txt_val == "總計")
                                {
                                    cnt++;
                                    break;
                                }
                            }
                        }
                    }

                    // Removing the letter turns the reference into a bare row number, so "A5"
                    // becomes "6-4-OK=5:5=Type.Missing", pointing at the whole row. If no A cell
                    // exists, attr stays empty and the entries below carry an empty location.
                    if (attr != "") attr = "6-4-OK="+ attr.Replace("A", "") + ":" + attr.Replace("A", "") + "=Type.Missing";
                    // cnt can only be 0 or 1, because the loop breaks on the first match.
                    if (cnt == 0)
                        Result.Add(new ResultInfo("找不到 「總計」 之標題", -50, "6-4-OK=A:A=Type.Missing"));

                    // Each expected total is the sum of the three yearly values checked in
                    // s6401_01, e.g. 232164970+174723120+247867390 = 654755480 for section one and
                    // 833055920+755203880+1066234352 = 2654494152 for the grand total. Each total
                    // is looked up by value from StartNode without a cell reference, so its
                    // position is not checked. Each missing total adds -50 located at the row
                    // found above.
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "654755480") == null)
                        Result.Add(new ResultInfo("找不到 總計-業務一課：【" + 654755480 + "】", -50, attr));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "702979292") == null)
                        Result.Add(new ResultInfo("找不到 總計-業務二課：【" + 702979292 + "】", -50, attr));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "641629230") == null)
                        Result.Add(new ResultInfo("找不到 總計-業務三課：【" + 641629230 + "】", -50, attr));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "655130150") == null)
                        Result.Add(new ResultInfo("找不到 總計-業務四課：【" + 655130150 + "】", -50, attr));
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "2654494152") == null)
                        Result.Add(new ResultInfo("找不到 總計-總計：【" + 2654494152 + "】", -50, attr));
                }
                else
                    Result.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表（缺少14字）", -280, "6-4-OK=chart=ChartTitle=0"));


            return Result;
        }
        /// <summary>
        /// 6-4-OK　
        /// 年度銷售業績交叉分析1-19-402，檢查在儲存格A1-F1依序填列下列各標題？
        /// 交易年、業務一課、業務二課、業務三課、業務四課、總計
        /// </summary>
        private static List<ResultInfo> s6401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode RowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowNode != null)
                {
                    // When all six headers are missing at once, a single -420 entry covering A to
                    // F replaces the separate ones. Otherwise a missing header costs -80 for A and
                    // B and -100 for C to F, so missing only B1 and F1 gives -180.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "交易年") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務一課") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業務二課") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "業務三課") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "業務四課") == null
                        && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "總計") == null)
                        Result.Add(new ResultInfo("報表需含「交易年、業務一課、業務二課、業務三課、業務四課、總計」等之欄位標題", -420, "6-4-OK=A:F=Type.Missing"));
                    else
                    {
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "交易年") == null)
                            Result.Add(new ResultInfo("報表需含「交易年」之欄位標題", -80, "6-4-OK=A:A=Type.Missing"));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務一課") == null)
                            Result.Add(new ResultInfo("報表需含「業務一課」之欄位標題", -80, "6-4-OK=B:B=Type.Missing"));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業務二課") == null)
                            Result.Add(new ResultInfo("報表需含「業務二課」之欄位標題", -100, "6-4-OK=C:C=Type.Missing"));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "業務三課") == null)
                            Result.Add(new ResultInfo("報表需含「業務三課」之欄位標題", -100, "6-4-OK=D:D=Type.Missing"));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "業務四課") == null)
                            Result.Add(new ResultInfo("報表需含「業務四課」之欄位標題", -100, "6-4-OK=E:E=Type.Missing"));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "總計") == null)
                            Result.Add(new ResultInfo("報表需含「總計」之欄位標題", -100, "6-4-OK=F:F=Type.Missing"));
                    }

                    /** 判斷列總數 **/
                    TORSALIONode RowNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                    // Counts the cells of row 1 that hold a value node, whatever their text, to
                    // detect headers beyond the six expected.
                    List<TORSALIONode> CNode2 = TORSALIONodeHelper.SearchNodesByName(RowNode2, "c");
                    for (int j = 0; j < CNode2.Count; j++)
                    {
                        // RemoveAt shifts later items down, so j is stepped back to examine the
                        // item that moved into slot j.
                        if (TORSALIONodeHelper.SearchNodeByName(CNode2[j], "v") == null) // 如果是空值就刪掉不算
                        {
                            CNode2.RemoveAt(j);
                            j--;
                        }
                    }
                    // Each valued cell past six costs -20, so eight valued header cells give
                    // "報表多出2欄" and -40. The location always names column G, whichever columns are
                    // the extra ones.
                    if (CNode2.Count > 6)
                        Result.Add(new ResultInfo("報表多出" + (CNode2.Count - 6) + "欄", -20 * (CNode2.Count - 6), "6-4-OK=G:G=Type.Missing"));
                }
                else
                    Result.Add(new ResultInfo("找不到任何欄位(缺少6個欄位)", -420, ""));
            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表(缺少6個欄位)", -420, ""));
            return Result;
        }
        /// <summary>
        /// 6-4-OK
        /// 年度銷售業績交叉分析1-19-402，檢查A欄是否填列「總計」之標題
        /// </summary>
        private static List<ResultInfo> s6401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {

                TORSALIONode RowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowNode != null)
                {
                    int cnt = 0;
                    string attr = "";

                    // Same search as in s6401_02: it stops at the first A-column cell whose text
                    // is 總計 and otherwise leaves attr at the last A cell seen.
                    List<TORSALIONode> CNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < CNode.Count; i++)
                    {
                        TORSALIOAttribute attr_r = CNode[i].attributes.Find(CNode[i].ByAttrName("r"));
                        if (attr_r != null)
                        {
                            if (attr_r.value.Contains("A"))
                            {
                                attr = attr_r.value;
                                string txt_val = TORSALIONodeHelper.getFieldValueString(StartNode, attr_r.value);
                                if (txt_val == "總計")
                                {
                                    cnt++;
                                    break;
                                }
                            }
                        }
                    }
                    
                    if (attr != "") attr = "6-4-OK=" + attr.Replace("A", "") + ":" + attr.Replace("A", "") + "=Type.Missing";
                    // A missing title costs -50 and points at the whole of column A.
                    if (cnt == 0)
                        Result.Add(new ResultInfo("找不到 「總計」 之標題", -50, "6-4-OK=A:A=Type.Missing"));
                }
                else
                    Result.Add(new ResultInfo("找不到任何欄位", -50, ""));

            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表", -30, ""));
            return Result;
        }
        /// <summary>
        /// C至F欄的數值儲存格，格式設定為使用千位符號(,)，且不含小數位數
        /// </summary>
        private static List<ResultInfo> s6401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            
            if (StartNode != null)
            {
                TORSALIONode RowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowNode != null)
                {
                    // Every c node under the sheet is inspected, not only rows 2 to 4, so header
                    // cells in C1 to F1 are reached too.
                    List<TORSALIONode> CNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int j = 0; j < CNode.Count; j++)
                    {
                        TORSALIOAttribute attr_r = CNode[j].attributes.Find(CNode[j].ByAttrName("r"));
                        if (attr_r != null)
                        {
                            // A reference counts as a C to F cell if it contains any of those
                            // letters, so both "C3" and "AC3" qualify.
                            if (attr_r.value.Contains("C") || attr_r.value.Contains("D") || attr_r.value.Contains("E") || attr_r.value.Contains("F"))
                            {
                                // In SpreadsheetML a t attribute of "s" marks a shared-string
                                // cell, so text cells such as the headers are skipped and only
                                // numeric or untyped cells need the format.
                                if (CNode[j].attributes.Find(CNode[j].ByAttrName("t")) != null && CNode[j].attributes.Find(CNode[j].ByAttrName("t")).value == "s")
                                {
                                    continue;
                                }
                                // Each remaining cell without the "#,##0_" number format
                                // (thousands separator, no decimal places) costs -10 at its own
                                // reference. Twelve unformatted data cells in C2:F4 would
                                // therefore give -120.
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, attr_r.value, "#,##0_") == null)
                                    Result.Add(new ResultInfo("【" + attr_r.value + "】未設定以百分比表示，計算到小數點第一位，並將第二位四捨五入", -10, "6-4-OK=" + attr_r.value + "=" + attr_r.value));
                            }
                        }
                    }
                }
                else
                    Result.Add(new ResultInfo("找不到任何欄位", -10, ""));
            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表", -40, ""));
            return Result;
        }
        /// <summary>
        /// 年度銷售業績交叉分析1-19-402 數值需至於中央 
        /// </summary>
        private static List<ResultInfo> s6401_06(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Row 1 must exist before any cell is checked, and its absence gives a single -10
                // entry.
                TORSALIONode RowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowNode != null)
                {
                    /** 欄位數值 **/
                    List<TORSALIONode> CNode1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    // Drops cells without a value node, stepping j back after each RemoveAt so the
                    // item shifted into slot j is not skipped.
                    for (int j = 0; j < CNode1.Count; j++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(CNode1[j], "v") == null) // 如果是空值就刪掉不算
                        {
                            CNode1.RemoveAt(j);
                            j--;
                        }
                    }

                    /** 該欄位數值不為空即需置中 **/
                    for (int i = 0; i < CNode1.Count; i++)
                    {
                        if (CNode1[i].attributes.Find(CNode1[i].ByAttrName("r")) != null)
                        {
                            string cellName = CNode1[i].attributes.Find(CNode1[i].ByAttrName("r")).value;
                            string txt = TORSALIONodeHelper.getFieldValueString(StartNode, cellName);
                            // Cells whose text is only spaces count as empty and need no
                            // alignment. Every other valued cell on the sheet, headers included,
                            // must pass SearchAlignmentStyle with "center" given for both
                            // alignment arguments, or -10 is added at that cell.
                            if (txt.Replace(" ", "").Length > 0)
                            {
                                if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, cellName, "center", "center") == null)
                                    Result.Add(new ResultInfo(cellName + "應置中對齊", -10, "6-4-OK=" + cellName + "=" + cellName));
                            }
                        }
                    }
                }
                else
                    Result.Add(new ResultInfo("找不到任何欄位", -10, ""));
            }
            else
                Result.Add(new ResultInfo("找不到【6-4-OK】之工作表", -30, ""));

            return Result;
        }
    }
}
