/*
 * Grades one worksheet of cell and row nodes against seven rules for the "4-2-OK" sheet: number
 * format and units, expected percentages and their order, header titles, alignment, blank-row
 * spacing and a closing unit note. Check routes a question ID to one private check, and that check
 * returns a list of ResultInfo deductions, each holding a message, a negative score and a
 * reference built as "4-2-OK=<from>=<to>". Most checks first gather every "c" node under the start
 * node and drop those with no "v" child. They then filter by the "r" cell reference and query the
 * start node for values, formats, alignment or rows. Each call builds its own lists, so no state
 * carries between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check4
{
    public class Check_S42
    {
        /// <summary>
        /// 檢查「4-2」工作表，一共7個項目。
        /// </summary>
        static public List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            // The ID is lower-cased before matching, so "S4201_03" reaches s4201_03. An ID that
            // matches no case leaves the empty list, so the caller gets no deductions rather than
            // an error.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s4201_01": list = s4201_01(StartNode); break;
                case "s4201_02": list = s4201_02(StartNode); break;
                case "s4201_03": list = s4201_03(StartNode); break;
                case "s4201_04": list = s4201_04(StartNode); break;
                case "s4201_05": list = s4201_05(StartNode); break;
                case "s4201_06": list = s4201_06(StartNode); break;
                case "s4201_07": list = s4201_07(StartNode); break;
            }
            return list;
        }
        #region S4201_01
        /// <summary>
        /// S4201_01、4-2-OK-B：交易額應以小數點第二位為單位，並將第三位以下四捨五入
        /// </summary>
        static private List<ResultInfo> s4201_01(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            // A null sheet node gives one deduction with an empty reference and skips all cell
            // checks; every check below handles a null node this way.
            if (StartNode != null)
            {
                //===================================================
                // step1：搜尋所有 c node
                //===================================================
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                // Removing an item shifts the next item into slot i, so i is decremented to
                // examine that slot again; without it the cell after each removed one would be
                // skipped. The loop keeps valued cells whose reference contains "B" and drops the
                // header B1. Contains matches the letter anywhere in the reference, so a reference
                // such as "AB3" would also be kept.
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    //===================================================
                    // step2：只保留 B 欄中有值的資料
                    //===================================================
                    if ((CnodeList[i].SearchNodeByName("v") == null) || ((attr != null) && (!attr.value.Contains("B"))))
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                    else if (attr.value == "B1")
                    {   // 非商品交易額 price 資料
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                // Second pass over the kept B cells: cells typed "s" are checked as text, and all
                // others are checked as numbers plus their number format.
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    // 金額欄
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    if ((attr != null) && (attr.value.Contains("B")))
                    {
                        if ((CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")) != null) && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")).value == "s"))
                        {   // s 型態（有可能內容為文字，如：交易額、0.00 等）
                            // Spaces are stripped first. Non-empty text with no decimal point is
                            // flagged unless its length is exactly 7. For example, "1234" (length
                            // 4, no dot) is flagged, while "12.34" passes because it contains a
                            // dot.
                            string VStr = StartNode.getFieldValueString(attr.value).Replace(" ", "");
                            if ((VStr.Length > 0) && (!VStr.Contains(".")) && (VStr.Length != 7))
                                list.Add(new ResultInfo("【" + attr.value + "】交易額不符格式", -50, "4-2-OK=" + attr.value + "=" + attr.value));
                        }
                        else
                        {
                            // Numeric amounts of 10000 or more are flagged as not given in
                            // ten-thousand units. For example, 25000 is flagged and 9999.5 passes.
                            double value = StartNode.getFieldValue(attr.value);
                            if (value >= 10000)
                                list.Add(new ResultInfo("【" + attr.value + "】交易額應以萬元為單位", -50, "4-2-OK=" + attr.value + "=" + attr.value));
                            // A format deduction is added only when the cell has neither the
                            // format code "0.00_" nor the format id "2"; finding either one is
                            // enough.
                            if ((StartNode.SearchNumformat(attr.value, "0.00_") == null) && (StartNode.SearchNumformatId(attr.value, "2") == null))
                                list.Add(new ResultInfo("【" + attr.value + "】未設定格式為小數點第二位，並將第三位四捨五入", -50, "4-2-OK=" + attr.value + "=" + attr.value));
                        }
                    }
                }
                // When filtering leaves no cell, one deduction points at A1. No per-cell deduction
                // can occur in that case.
                if (CnodeList.Count == 0)
                    list.Add(new ResultInfo("找不到任何資料內容", -50, "4-2-OK=A1=A1"));
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -50, ""));
            return list;
        }
        #endregion
        #region S4201_02
        /// <summary>
        /// S4201_02、4-2-OK-C：佔本公司營業額（須含百分比之數值或小數點後四位之數字）
        /// </summary>
        static private List<ResultInfo> s4201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                // These are parallel lists: index j holds the same expected figure as percent text
                // and as a four-decimal fraction. Both lists are always shortened at the same
                // index, so they stay aligned, and each expected figure can be matched by only one
                // cell.
                List<string> BaseStrList = new List<string>() { "5.96%", "5.37%", "4.88%", "4.12%", "4.01%", "3.75%", "3.62%", "3.28%", "3.09%" };
                List<string> BaseValueList = new List<string>() { "0.0596", "0.0537", "0.0488", "0.0412", "0.0401", "0.0375", "0.0362", "0.0328", "0.0309" };
                //===================================================
                // step1：搜尋所有 c node
                //===================================================
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    //===================================================
                    // step2：只保留 C 欄中有值的資料
                    //===================================================
                    if ((CnodeList[i].SearchNodeByName("v") == null) || ((attr != null) && (!attr.value.Contains("C"))))
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                    else if (attr.value == "C1")
                    {   // 非佔本公司營業額資料
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    if ((CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")) != null) && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")).value == "s"))
                    {   // s 型態（有可能內容為文字，如：交易額、0.00 等）
                        bool hit = false;
                        // The text match is exact. "5.96%" matches index 0 and removes that entry
                        // from both lists, so a second "5.96%" cell finds no match and is flagged
                        // as extra. Text containing 交易額 is never flagged here, so header-like text
                        // passes.
                        string value = StartNode.getFieldValueString(attr.value);
                        for(int j = 0; j < BaseStrList.Count; j++) 
                        { 
                            if (BaseStrList[j] == value)
                            {
                                BaseStrList.RemoveAt(j);
                                BaseValueList.RemoveAt(j);
                                hit = true;
                                break;
                            }
                        }

                        if (!hit && (!value.Contains("交易額")))
                            list.Add(new ResultInfo("【" + attr.value + "】為多的或錯誤內容", -50, "4-2-OK=" + attr.value + "=" + attr.value));
                    }
                    else
                    {
                        bool hit = false;
                        // Numbers are compared after formatting to four decimals. For example,
                        // 0.05958 becomes "0.0596", which matches and consumes index 0. A value
                        // such as 0.06 becomes "0.0600", which matches nothing and is flagged.
                        double value = StartNode.getFieldValue(attr.value);
                        for (int j = 0; j < BaseValueList.Count; j++)
                        {
                            if (BaseValueList[j] == value.ToString("0.0000"))
                            {
                                BaseValueList.RemoveAt(j);
                                BaseStrList.RemoveAt(j);
                                hit = true;
                                break;
                            }
                        }
                        if (!hit)
                            list.Add(new ResultInfo("【" + attr.value + "】為多的或錯誤內容", -50, "4-2-OK=" + attr.value + "=" + attr.value));

                        // A percent cell passes the format test if it has either the format code
                        // "0.00%" or the format id "10". The test runs whether or not the value
                        // matched.
                        if ((StartNode.SearchNumformat(attr.value, "0.00%") == null) && (StartNode.SearchNumformatId(attr.value, "10") == null))
                            list.Add(new ResultInfo("【" + attr.value + "】未設定以百分比表示，計算到小數點第二位，並將第三位四捨五入", -50, "4-2-OK=" + attr.value + "=" + attr.value));
                    }
                }
                if (CnodeList.Count == 0)
                    list.Add(new ResultInfo("找不到任何資料內容", -50, "4-2-OK=A1=A1"));
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -50, ""));
            return list;
        }
        #endregion
        #region S4201_03
        /// <summary>
        /// S4201_03、4-2-OK-C1：排序須由大至小
        /// </summary>
        static private List<ResultInfo> s4201_03(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Unlike s4201_02, the lists here end with a tenth entry "空白". Counter never moves
                // past that last index, so every C cell beyond the ninth is compared with it.
                List<string> BaseStrList = new List<string>() { "5.96%", "5.37%", "4.88%", "4.12%", "4.01%", "3.75%", "3.62%", "3.28%", "3.09%", "空白" };
                List<string> BaseValueList = new List<string>() { "0.0596", "0.0537", "0.0488", "0.0412", "0.0401", "0.0375", "0.0362", "0.0328", "0.0309", "空白" };
                // Counter is the position in the expected descending order. The n-th kept C cell,
                // in the order SearchNodesByName returned it, is compared with entry n, so a
                // correct value in the wrong row is reported with the value expected there.
                int Counter = 0;
                //===================================================
                // step1：搜尋所有 c node
                //===================================================
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    //===================================================
                    // step2：只保留 C 欄中有值的資料
                    //===================================================
                    if ((CnodeList[i].SearchNodeByName("v") == null) || ((attr != null) && (!attr.value.Contains("C"))))
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                    else if (attr.value == "C1")
                    {   // 非佔本公司營業額資料
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    TORSALIOAttribute attr = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r"));
                    if ((CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")) != null) && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("t")).value == "s"))
                    {   // s 型態（有可能內容為文字，如：交易額、0.00 等）
                        string value = StartNode.getFieldValueString(attr.value);
                        // Text containing 交易額 escapes the mismatch deduction but still advances
                        // Counter, so such a cell uses up one expected position.
                        if ((BaseStrList[Counter] != value) && (!value.Contains("交易額")))
                            list.Add(new ResultInfo("【" + attr.value + "】內容應為：" + BaseStrList[Counter], -50, "4-2-OK=" + attr.value + "=" + attr.value));
                        if (Counter < BaseStrList.Count - 1) { Counter++; } 
                    }
                    else
                    {
                        double value = StartNode.getFieldValue(attr.value);
                        // The numeric value is compared in four-decimal form, but the message
                        // shows the percent text from BaseStrList at the same index.
                        if (BaseValueList[Counter] != value.ToString("0.0000"))
                            list.Add(new ResultInfo("【" + attr.value + "】內容應為：" + BaseStrList[Counter], -50, "4-2-OK=" + attr.value + "=" + attr.value));
                        if (Counter < BaseStrList.Count - 1) { Counter++; }
                    }
                }
                // After the loop, Counter equals the number of C cells compared, capped at 9. For
                // example, six cells leave Counter at 6, which reports 9 - 6 = 3 missing entries
                // against column range C:C. Nine or more cells report nothing.
                if (Counter != (BaseStrList.Count - 1))
                {
                    list.Add(new ResultInfo("還缺少" + (BaseStrList.Count - 1 - Counter) + "筆 佔公司營業額", -50, "4-2-OK=C:C=Type.Missing"));
                }
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -50, ""));
            return list;
        }
        #endregion
        #region S4201_04
        /// <summary>
        /// S4201_04、4-2-OK-D：表頭為「客戶寶號」、「交易額」、「佔本公司營業額」及「業務員姓名」
        /// </summary>
        static private List<ResultInfo> s4201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                // The combined -280 deduction is added only when all four headers are absent.
                // Otherwise each missing header is deducted separately at -80, -60, -120 and -100.
                // Those four together would total -360, which equals the deduction when the sheet
                // itself is absent.
                if((StartNode.SearchFieldContent("A1", "客戶寶號") == null) && (StartNode.SearchFieldContent("B1", "交易額") == null) && (StartNode.SearchFieldContent("C1", "佔公司營業額") == null) && (StartNode.SearchFieldContent("D1", "業務員姓名") == null))
                    list.Add(new ResultInfo("報表需含「客戶寶號、交易額、佔公司營業額、業務員姓名」等之欄位標題", -280, "4-2-OK=A1=D1"));
                else
                {
                    if ((StartNode.SearchFieldContent("A1", "客戶寶號") == null))
                        list.Add(new ResultInfo("報表需含「客戶寶號」之欄位標題", -80, "4-2-OK=A1=A1"));
                    // B1 must contain 交易額 to avoid the -60 deduction.
                    if ((StartNode.SearchFieldContent("B1", "交易額") == null) && (StartNode.SearchFieldContent("B1", "交易額") == null))
                        list.Add(new ResultInfo("報表需含「交易額」之欄位標題", -60, "4-2-OK=B1=B1"));
                    if ((StartNode.SearchFieldContent("C1", "佔公司營業額") == null))
                        list.Add(new ResultInfo("報表需含「佔公司營業額」之欄位標題", -120, "4-2-OK=C1=C1"));
                    if ((StartNode.SearchFieldContent("D1", "業務員姓名") == null))
                        list.Add(new ResultInfo("報表需含「業務員姓名」之欄位標題", -100, "4-2-OK=D1=D1"));
                }

                // 檢查是否有多的欄位
                TORSALIONode RowNode = StartNode.SearchNodeByAttrVal("row", "r", "1");
                // The cells of row "1" that have a value are counted. More than four costs 20
                // points per extra cell; for example, six valued header cells give "多出2欄" and -40.
                List<TORSALIONode> NodeList = RowNode.SearchNodesByName("c");
                for (int i = 0; i < NodeList.Count; i++)
                {
                    if (NodeList[i].SearchNodeByName("v") == null)
                    {
                        NodeList.RemoveAt(i);
                        i--;
                    }
                }
                if(NodeList.Count > 4)
                    list.Add(new ResultInfo("▲報表多出" + (NodeList.Count - 4) + "欄", -20 * (NodeList.Count - 4), "4-2-OK=A1=D1"));
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表（缺少18字）", -360, "4-2-OK=A1=D1"));
            return list;
        }
        #endregion
        #region S4201_05
        /// <summary>
        /// S4201_05、4-2-OK-E：「客戶寶號」靠左對齊，「交易額」、「佔本公司營業額」及「業務員姓名」欄置中
        /// </summary>
        static private List<ResultInfo> s4201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                // step1：抓出所有 c
                // step2：抓出 A 欄位
                // step3：抓出 B、C、D 欄位
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                // Keeps only cells that have a value; the column filtering happens in the next
                // loop through the "r" reference.
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    if (CnodeList[i].SearchNodeByName("v") == null)
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    if (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")) != null)
                    {
                        string val = CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")).value;
                        // Non-blank A-column cells other than the A1 header are checked through
                        // SearchAlignmentStyle with "center" and "left". A cell is flagged when
                        // that call returns null.
                        if ((val.Contains("A")) && (val != "A1"))
                        {
                            string VStr = StartNode.getFieldValueString(val);
                            if((VStr.Replace(" ", "").Length > 0) && (StartNode.SearchAlignmentStyle(val, "center", "left") == null))
                                list.Add(new ResultInfo(val + "應靠左對齊", -10, "4-2-OK=" + val + "=" + val));
                        }
                        else if ((val.Contains("B")) || (val.Contains("C")) || ((val.Contains("D")) && (val != "B1") && (val != "C1") && (val != "D1")))
                        {
                            string VStr = StartNode.getFieldValueString(val);
                            // Non-blank cells here need a match for "center","center", except text
                            // containing 交易額.
                            if((VStr.Replace(" ", "").Length > 0) && (!VStr.Contains("交易額")) && (StartNode.SearchAlignmentStyle(val, "center", "center") == null))
                                list.Add(new ResultInfo(val + "應置中對齊", -10, "4-2-OK=" + val + "=" + val));
                        }
                    }
                }
                if (CnodeList.Count == 0)
                    list.Add(new ResultInfo("找不到任何資料內容", -10, "4-2-OK=A1=A1"));
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -10, ""));
            return list;
        }
        #endregion
        #region S4201_06
        /// <summary>
        /// S4201_06、4-2-OK-F：每一筆資料間空一列
        /// </summary>
        static private List<ResultInfo> s4201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    if (CnodeList[i].SearchNodeByName("v") == null)
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    // Only A-column cells count as record starts, and A1 and A2 are excluded. The
                    // "r" attribute is looked up again in each test, and a null result stops the
                    // chain before .value is read.
                    if ((CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")) != null) && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")).value != "A1") && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")).value != "A2") && (CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")).value.Contains("A")))
                    {
                        // The row number comes from the parent row node's "r" attribute, not from
                        // the cell reference. Convert.ToInt32 throws if that text is not an
                        // integer.
                        int RowId = Convert.ToInt32(CnodeList[i].ParentNode.attributes.Find(CnodeList[i].ParentNode.ByAttrName("r")).value);
                        // 檢查該寶號之前一列是否為空白
                        string VStr = StartNode.getFieldValueString(CnodeList[i].attributes.Find(CnodeList[i].ByAttrName("r")).value);
                        // The row directly above must be blank apart from column A. A-column cells
                        // and cells with no value are removed, so any cell left means data sits in
                        // that row.
                        TORSALIONode Node1 = StartNode.SearchNodeByAttrVal("row", "r", (RowId - 1).ToString());
                        bool ShouldExit = false;
                        if (Node1 != null)
                        {
                            List<TORSALIONode> ColNodeList1 = Node1.SearchNodesByName("c");
                            for (int j = 0; j < ColNodeList1.Count; j++)
                            {
                                if ((ColNodeList1[j].SearchNodeByName("v") == null) || ((ColNodeList1[j].attributes.Find(ColNodeList1[j].ByAttrName("r")) != null) && (ColNodeList1[j].attributes.Find(ColNodeList1[j].ByAttrName("r")).value.Contains("A"))))
                                {
                                    ColNodeList1.RemoveAt(j);
                                    j--;
                                }
                            }
                            // A non-blank row above is flagged unless the record's own text
                            // contains 客戶. ShouldExit then skips the two-rows-above test, so one
                            // record gets at most one spacing deduction.
                            if ((ColNodeList1.Count != 0) && (!VStr.Contains("客戶")))
                            {
                                list.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開", -10, "4-2-OK=" + RowId + ":" + RowId + "=Type.Missing"));
                                ShouldExit = true;
                            }
                        }
                        // 檢查該寶號之前是否有被空白兩列相隔
                        TORSALIONode Node2 = StartNode.SearchNodeByAttrVal("row", "r", (RowId - 2).ToString());
                        // The row two above must hold data, outside column A, so that records are
                        // separated by exactly one blank row. Example: record in row 5, row 4
                        // blank, row 3 with a value in B gives no deduction. If row 3 is blank, or
                        // has no row node at all, the record is flagged as having too wide a gap.
                        if ((Node2 != null) && (!ShouldExit))
                        {
                            List<TORSALIONode> ColNodeList2 = Node2.SearchNodesByName("c");
                            for (int j = 0; j < ColNodeList2.Count; j++)
                            {
                                if ((ColNodeList2[j].SearchNodeByName("v") == null) || ((ColNodeList2[j].attributes.Find(ColNodeList2[j].ByAttrName("r")) != null) && (ColNodeList2[j].attributes.Find(ColNodeList2[j].ByAttrName("r")).value.Contains("A"))))
                                {
                                    ColNodeList2.RemoveAt(j);
                                    j--;
                                }
                            }
                            if (ColNodeList2.Count == 0)
                                list.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "4-2-OK=" + RowId + ":" + RowId + "=Type.Missing"));
                        }
                        else
                            if (!ShouldExit)
                                list.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "4-2-OK=" + RowId + ":" + RowId + "=Type.Missing"));
                    }
                }
                // This zero-count test uses all valued cells, not only A-column records. A sheet
                // holding only A1 and A2 values therefore gets no deduction from either branch.
                if (CnodeList.Count == 0)
                    list.Add(new ResultInfo("找不到任何資料內容", -10, "4-2-OK=A1=A1"));
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -10, ""));
            return list;
        }
        #endregion
        #region S4201_07
        /// <summary>
        /// S4201_07、4-2-OK-G：交易額單位須為「新台幣萬元」且置於最後一列靠右顯示
        /// </summary>
        static private List<ResultInfo> s4201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> list = new List<ResultInfo>();

            if (StartNode != null)
            {
                List<TORSALIONode> CnodeList = StartNode.SearchNodesByName("c");
                // After filtering, the last cell in the list is taken as the last cell of the
                // sheet, so its position depends on the order SearchNodesByName returns.
                for (int i = 0; i < CnodeList.Count; i++)
                {
                    if (CnodeList[i].SearchNodeByName("v") == null)
                    {
                        CnodeList.RemoveAt(i);
                        i--;
                    }
                }
                string val = "";
                // val stays "" when no valued cell exists or the last one has no "r" attribute,
                // and it is passed to getFieldValueString unchanged.
                if (CnodeList.Count > 0)
                {
                    TORSALIOAttribute attr = CnodeList[CnodeList.Count - 1].attributes.Find(CnodeList[CnodeList.Count - 1].ByAttrName("r"));
                    if (attr != null)
                        val = attr.value;
                }
                string VStr = StartNode.getFieldValueString(val);
                // Exact match required, full-width colon included. Trailing spaces or different
                // wording count as missing.
                if (VStr != "交易額單位：新台幣萬元")
                {
                    // The reference is empty when no cell was found. Two deductions are added
                    // because the alignment check cannot run without the note, so both rules lose
                    // points.
                    string link = (val == "" ? "" : "4-2-OK=" + val + "=" + val);
                    list.Add(new ResultInfo("最後列找不到「交易額單位：新台幣萬元」", -10, link));
                    list.Add(new ResultInfo("最後列找不到「交易額單位：新台幣萬元」－ 無法進行靠右對齊判斷", -10, link));
                }
                else
                {
                    // The note must match SearchAlignmentStyle with "center","right".
                    if (StartNode.SearchAlignmentStyle(val, "center", "right") == null)
                        list.Add(new ResultInfo("「交易額單位：新台幣萬元」應靠右對齊", -10, "4-2-OK=" + val + "=" + val));
                    if (!val.Contains("D"))
                    {
                        // Everything after the first character is taken as the row number, so the
                        // expected merge for "A12" is "A12:D12". This assumes a one-letter column.
                        // A note already in column D needs no merge.
                        TORSALIONode NN2idNode = StartNode.SearchNodeByAttrVal("mergeCell", "ref", val + ":D" + val.Substring(1, val.Length - 1));
                        if (NN2idNode == null)
                            list.Add(new ResultInfo("「交易額單位：新台幣萬元」應合併至D欄", -10, "4-2-OK=" + val + "=D" + val.Substring(1, val.Length - 1)));
                    }
                }
            }
            else
                list.Add(new ResultInfo("找不到【4-2-OK】之工作表", -10, ""));
            return list;
        }
        #endregion
    }
}
