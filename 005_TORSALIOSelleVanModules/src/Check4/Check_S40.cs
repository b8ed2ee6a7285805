/*
 * Checks the 4-0-OK worksheet of a parsed spreadsheet tree for 附件四 and returns a list of
 * ResultInfo entries; an empty list means the item passed. Check lowercases the item ID and hands
 * the sheet node to one of eight private checks. Each check first confirms that the sheet node
 * exists and has a row whose r attribute is "1". The later checks find heading cells by searching
 * cell text, take the first character of the heading's reference as its column letter, and compare
 * that column's values, or particular rows, against expected values fixed in the method. Every
 * method keeps only locals and the class has no fields, so the checks share no state and can be
 * called in any order.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check4
{
    /// <summary>
    /// 驗證附件四資料
    /// </summary>
    public class Check_S40
    {
        /// <summary>
        /// 檢查_附件四
        /// </summary>
        /// <param name="StepDetailQuestionID">事項項目ID</param>
        /// <param name="StartNode">抓到的資訊</param>
        /// <returns></returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty so that an unknown item ID falls through the switch and returns an
            // empty list, which callers cannot tell apart from a passed check.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            // Lowercasing lets "S4001_03" and "s4001_03" reach the same case; a null ID throws a
            // NullReferenceException here, before any check runs.
            switch (StepDetailQuestionID.ToLower())//依事項項目ID來判斷
            {
                #region 附件四
                // Every case passes the same StartNode unchanged, and each private check treats a
                // null StartNode as a missing 4-0-OK sheet.
                case "s4001_01":
                    resultInfos = s4001_01(StartNode);
                    break;
                case "s4001_02":
                    resultInfos = s4001_02(StartNode);
                    break;
                case "s4001_03":
                    resultInfos = s4001_03(StartNode);
                    break;
                case "s4001_04":
                    resultInfos = s4001_04(StartNode);
                    break;
                case "s4001_05":
                    resultInfos = s4001_05(StartNode);
                    break;
                case "s4001_06":
                    resultInfos = s4001_06(StartNode);
                    break;
                case "s4001_07":
                    resultInfos = s4001_07(StartNode);
                    break;
                case "s4001_08":
                    resultInfos = s4001_08(StartNode);
                    break;
                #endregion
                // No result is added for unmatched IDs, so a mistyped case label silently turns
                // its check into a pass.
                default:
                    break;
            }

            // The list comes straight from the chosen check; Check adds nothing of its own.
            return resultInfos;
        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）是否有內容
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_01(TORSALIONode StartNode)
        {
            // Passes (empty list) only when the sheet node exists and contains a row node with
            // r="1"; either failure adds a single entry carrying -100.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一（4-0-OK）是否存在
            {
                //判斷工作表是否有抓到任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Only the presence of header row 1 is tested here; neither its cells nor any
                // other row is inspected.
                if (row == null)//判斷欄位是否存在
                    resultInfos.Add(new ResultInfo(string.Format("找不到任何欄位"), -100, ""));//如果否，寫入資料
            }
            else//否則
            {
                //錯誤訊息
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -100, ""));
            }

            return resultInfos;
        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）欄位是否都在
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_02(TORSALIONode StartNode)
        {
            // Applies the same two tests as s4001_01 with the same messages and -100 values: sheet
            // present, then header row r="1" present.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一（4-0-OK）是否存在
            {
                //判斷工作表是否有抓到任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (row == null)//判斷欄位是否存在
                    resultInfos.Add(new ResultInfo(string.Format("找不到任何欄位"), -100, ""));//如果否，寫入資料
            }
            else//否則
            {
                //錯誤訊息
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -100, ""));
            }

            return resultInfos;
        }
        /// <summary>
        /// 檢查_工作表1（4-0-OK）前三項欄位是否都在
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_03(TORSALIONode StartNode)
        {
            // Each heading that cannot be found costs -20 per character of its name, and the
            // sheet-level failures below use -740, which is -20 times 37, the combined character
            // count of all ten headings in the two lists (27 + 10).
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一（4-0-OK）是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // When row 1 is missing, the whole -740 is charged at once instead of one entry
                // per heading.
                if (row != null)//如果有
                {
                    // Searches every c cell in the sheet, in document order, not only the cells of
                    // row 1.
                    List<TORSALIONode> c1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");//搜尋該節點
                    List<TORSALIONode> new_c1 = new List<TORSALIONode>();//建立新集合

                    // Copies cells until the first reference containing the digit 3, such as "A3",
                    // so new_c1 keeps the cells that come before row 3 in document order.
                    for (int c1Count = 0; c1Count < c1.Count; c1Count++)
                    {
                        TORSALIOAttribute KeyvalueColumn10 = c1[c1Count].attributes.Find(c1[c1Count].ByAttrName("r"));
                        // The null test on the r attribute must come first; a cell without r is
                        // still copied into new_c1.
                        if (KeyvalueColumn10 != null && KeyvalueColumn10.value.Contains("3")) { break; }//遇到含3的位置即停止

                        new_c1.Add(c1[c1Count]);//加入新集合
                    }
                    // Headings expected in columns A to H; each cell that matches removes at most
                    // one name, and whatever is left at the end is reported missing.
                    List<string> new_fieldName = new List<string> { "部門名稱", "主管姓名", "業務員姓名", "業績目標", "達成業績", "毛利", "客戶寶號" };//檢查欄位名稱
                    // Headings expected outside columns A to H, tracked separately so that their
                    // results point at 4-0-OK=I1=K1.
                    List<string> fourth_new_fieldName = new List<string> { "部門名稱", "主管姓名", "年薪" };//檢查第四項欄位名稱
                    // Cells without an r attribute are skipped, so they can clear no heading.
                    for (int c1_ItemCount = 0; c1_ItemCount < new_c1.Count; c1_ItemCount++)
                    {
                        TORSALIOAttribute KeyvalueCA3_Column = new_c1[c1_ItemCount].attributes.Find(new_c1[c1_ItemCount].ByAttrName("r"));
                        if (KeyvalueCA3_Column != null)//判斷欄位位置是否存在
                        {
                            // The cell's text is read once and used only by the 姓名 / 業績目標 test
                            // below; the other branches search the cell again by reference.
                            string fieldName = TORSALIONodeHelper.getFieldValueString(StartNode, KeyvalueCA3_Column.value);//取得欄位文字
                            //判斷欄位
                            if (KeyvalueCA3_Column != null && (KeyvalueCA3_Column.value.Contains("A") || KeyvalueCA3_Column.value.Contains("B") || KeyvalueCA3_Column.value.Contains("C") || KeyvalueCA3_Column.value.Contains("D") || KeyvalueCA3_Column.value.Contains("E") || KeyvalueCA3_Column.value.Contains("F") || KeyvalueCA3_Column.value.Contains("G") || KeyvalueCA3_Column.value.Contains("H")))
                            {
                                // A cell reading exactly 姓名, or containing 業績目標, is matched by
                                // rule rather than by content search: it clears the first
                                // remaining entry that equals 業務員姓名 or contains 業績目標.
                                if (fieldName == "姓名" || fieldName.Contains("業績目標"))//如果是第6項欄位
                                {
                                    for (int i = 0; i < new_fieldName.Count; i++)
                                    {
                                        // The break after RemoveAt stops the loop before the
                                        // shifted index is used, and it keeps one cell from
                                        // clearing two names.
                                        if (new_fieldName[i] == "業務員姓名" || new_fieldName[i].Contains("業績目標"))//判斷是否在new_fieldName集合裡
                                        {
                                            new_fieldName.RemoveAt(i);//如果在移除
                                            break;
                                        }
                                    }
                                }
                                else//否則
                                {
                                    // Count() is re-evaluated on each pass, so the bound stays
                                    // correct once names have been removed by earlier cells.
                                    for (int i = 0; i < new_fieldName.Count(); i++)
                                    {
                                        // SearchFieldContent returning non-null counts as the cell
                                        // holding that heading; the first name in list order that
                                        // matches is the one removed.
                                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA3_Column.value, new_fieldName[i]) != null)//判斷是否在new_fieldName集合裡
                                        {
                                            new_fieldName.RemoveAt(i);//如果在移除
                                            break;
                                        }
                                    }
                                }
                            }
                            else//不是第1～6項
                            {
                                // Any reference with none of the letters A to H, for example "I1"
                                // or "K2", is checked against the second list only.
                                for (int i = 0; i < fourth_new_fieldName.Count(); i++)
                                {
                                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA3_Column.value, fourth_new_fieldName[i]) != null)//判斷是否在new_fieldName集合裡
                                    {
                                        fourth_new_fieldName.RemoveAt(i);//如果在移除
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Each name left over becomes its own entry; for example, 部門名稱 has 4
                    // characters, so it carries -20 × 4 = -80.
                    if (new_fieldName.Count > 0)
                    {
                        // 業務員姓名 has 5 characters and gives -100, while 毛利 gives -40, so the
                        // penalty grows with the length of the missing name.
                        for (int i = 0; i < new_fieldName.Count; i++)
                            resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到【" + new_fieldName[i] + "】欄位"), -20 * new_fieldName[i].Length, "4-0-OK=A1=H1"));//顯示缺少的欄位
                    }
                    // Names left in the second list are reported the same way; 年薪 gives -40 and
                    // points at 4-0-OK=I1=K1.
                    if (fourth_new_fieldName.Count > 0)
                    {
                        // Both leftover lists can add entries in the same call, so one sheet may
                        // yield up to ten missing-heading results.
                        for (int i = 0; i < fourth_new_fieldName.Count; i++)
                            resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到【" + fourth_new_fieldName[i] + "】欄位"), -20 * fourth_new_fieldName[i].Length, "4-0-OK=I1=K1"));//顯示缺少的欄位

                    }
                }
                else//否則
                {
                    //錯誤訊息
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位（缺少37字）"), -740, "4-0-OK=1=1"));
                }
            }
            else//否則
            {
                //錯誤訊息
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表（缺少37字）"), -740, ""));
            }

            return resultInfos;
        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）是否為民國90年的所有交易
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_04(TORSALIONode StartNode)
        {
            // Every failure here adds exactly one entry carrying -50, whichever test fails.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一(4-0-OK)是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Header row 1 has to exist before the total row count is trusted.
                if (row != null)//如果有
                {
                    // Counts every row node in the sheet, header row included, whether or not a
                    // row holds any values.
                    List<TORSALIONode> row1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "row");
                    int row1Count = row1.Count;
                    // The count must equal 116 exactly; 115 or 117 rows both add the same single
                    // -50 entry, and row1Count itself is not used afterwards.
                    if (row1.Count != 116) resultInfos.Add(new ResultInfo(string.Format("4-0-OK 內容需為民國90年的所有交易"), -50, ""));//計算row數是否為90年的交易數

                }
                else//沒有
                {
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位"), -50, ""));
                }
            }
            else//否則
            {
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -50, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）是否有達成業績
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_05(TORSALIONode StartNode)
        {
            // Finds the 達成業績 column by its heading, then requires that column to hold exactly the
            // values in ValueList, each as many times as it is listed.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一(4-0-OK)是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (row != null)//如果有
                {
                    // Takes all c cells in the sheet, so the header cells and the data cells end
                    // up in the same list.
                    List<TORSALIONode> c1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");//搜尋節點

                    // Removes cells that have no v child; the i-- steps back so the cell that
                    // shifts into slot i is tested on the next pass.
                    for (int i = 0; i < c1.Count; i++)
                    {
                        // Only cells with a v child remain afterwards, so both the heading search
                        // and the value comparison ignore empty cells.
                        if (TORSALIONodeHelper.SearchNodeByName(c1[i], "v") == null)//判斷該節點是否為空
                        {
                            c1.RemoveAt(i);//如果是，刪除該節點
                            i--;
                        }
                    }
                    // Two headings are accepted; the longer one is tried first in list order for
                    // each cell.
                    List<string> new_fieldName = new List<string> { "達成業績", "業績" };//檢查欄位名稱
                    // Maps a heading cell's reference, such as "E1", to the name it matched;
                    // adding the same reference twice would throw.
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    int count = 0;
                    // This scan runs over data cells as well as header cells, so any cell whose
                    // content matches a name can be recorded as that heading.
                    for (int i = 0; i < c1.Count; i++)
                    {
                        TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                        if (KeyvalueCA_Column != null)
                        {
                            // The bound is re-read after each RemoveAt, so the loop ends once both
                            // names have been matched.
                            for (int fieldNameCount = 0; fieldNameCount < new_fieldName.Count(); fieldNameCount++)//判斷是不是檢查欄位的項目
                            {
                                //判斷欄位裡是否有內容
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA_Column.value, new_fieldName[fieldNameCount]) != null)
                                {
                                    count++;
                                    // Stores the reference first, then removes the name so that no
                                    // later cell can match it again.
                                    keyValues.Add(KeyvalueCA_Column.value, new_fieldName[fieldNameCount]);//把key和要檢查項目存到keyValues字典
                                    new_fieldName.RemoveAt(fieldNameCount);
                                }
                            }
                        }
                    }

                    // FirstOrDefault on an empty match yields a default pair whose Key is null,
                    // which the test below treats as a missing heading.
                    string keyValue達成業績 = keyValues.FirstOrDefault(x => x.Value == "達成業績").Key;
                    string keyValue業績 = keyValues.FirstOrDefault(x => x.Value == "業績").Key;
                    string col = "";
                    //判斷有無key值
                    if ((keyValue達成業績 == null && keyValue業績 == null) || (keyValue達成業績 == "" && keyValue業績 == ""))
                    {
                        // Only one -50 entry is added when neither heading was found, and no
                        // values are compared.
                        resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到達成業績欄位"), -50, ""));
                    }
                    else
                    {
                        // A column headed "達成業績" takes precedence over one headed "業績" when both
                        // exist.
                        if (keyValue達成業績 != null && keyValue達成業績 != "")//如果keyValue達成業績有值
                            col = keyValue達成業績.Substring(0, 1);//取得key值
                        else
                            col = keyValue業績.Substring(0, 1);//取得key值

                        // Multiset of expected values compared as exact strings; entries listed
                        // twice, such as "527520", need two cells carrying that text.
                        List<string> ValueList = new List<string> { "194700", "527520", "527520", "615360", "748000", "823000", "823000", "841500", "841500", "981540", "1028500", "1111050", "1246400", "1401840", "1618440", "1651480", "1753310", "1758400", "1830180", "1830180", "1878300", "1884540", "1927530", "1963080", "1978200", "2022160", "2351860", "2441790", "2461760", "2648600", "2787480", "2787480", "3037200", "3037200", "3076800", "3076800", "3076800", "3132250", "3153720", "3236880", "3560400", "3599750", "3716640", "3716640", "4073850", "4073850", "4100220", "4180970", "4403050", "4450500", "4675680", "4695750", "4895550", "4915400", "4915400", "4999800", "5184900", "5499780", "5770680", "5983450", "6069150", "6761880", "7013520", "7732800", "7732800", "8200440", "8200440", "8504160", "8831840", "9263460", "9666000", "9710640", "9846090", "9870900", "10740000", "11059650", "11085780", "11126250", "11169680", "11599200", "11599200", "12388800", "13128120", "13271580", "13711590", "13763120", "14247120", "14368740", "14556840", "15026400", "15034140", "15065292", "16053180", "16993620", "17184000", "18172230", "18172230", "18207450", "19692180", "19692180", "21404240", "21404240", "21975720", "22227480", "22227480", "22820940", "26624430", "26755300", "27798840", "27924000", "28079590", "30427920", "32517980", "34987700", "39019690" };//檢查的值
                        // Walks the same filtered cell list again, now looking only at cells in
                        // the chosen column.
                        for (int i = 0; i < c1.Count; i++)
                        {
                            TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                            // Keeps references that contain the column letter but are not its
                            // header, so with col "E", "E37" is compared and "E1" is skipped.
                            if (KeyvalueCA_Column != null && KeyvalueCA_Column.value.Contains(col) && KeyvalueCA_Column.value != col + "1")
                            {
                                bool IsYes = false;//判斷是否是檢查值的項目
                                // Compared as text, so a cell whose stored text differs from the
                                // listed string, for example "194700.0" against "194700", counts
                                // as wrong.
                                string value = TORSALIONodeHelper.getFieldValueString(StartNode, KeyvalueCA_Column.value);//取得該欄位的值
                                // The first equal entry is removed and the loop stops, so each
                                // expected value can be consumed by one cell only.
                                for (int j = 0; j < ValueList.Count; j++)
                                {
                                    if (value == ValueList[j])//判斷是否是檢查值的項目
                                    {
                                        // Removing the entry is what makes a duplicate cell value
                                        // fail once its listed copies are used up.
                                        ValueList.RemoveAt(j);//如果，刪除該檢查值
                                        IsYes = true;
                                        break;
                                    }
                                }
                                // A value with no remaining match is charged -50 at its own cell,
                                // in the form "4-0-OK=E37=E37".
                                if (!IsYes)
                                    resultInfos.Add(new ResultInfo(string.Format(KeyvalueCA_Column.value + "欄位為多的或錯誤的內容"), -50, "4-0-OK=" + KeyvalueCA_Column.value + "=" + KeyvalueCA_Column.value));//如果不是，顯示錯誤訊息
                            }

                        }
                        // Values never consumed are charged -50 each with no location, so a column
                        // with one wrong cell yields two entries: one for the cell and one for the
                        // missing value.
                        if (ValueList.Count > 0)//判斷檢查的值是否有剩
                        {
                            for (int i = 0; i < ValueList.Count; i++)
                            {
                                resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到【" + ValueList[i] + "】之達成業績"), -50, ""));//如果有，代表少了或錯誤
                            }
                        }
                    }
                }
                else//沒有
                {
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位"), -50, ""));
                }
            }
            else//否則
            {
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -50, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）是否有毛利
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_06(TORSALIONode StartNode)
        {
            // Same flow as s4001_05, applied to the single heading 毛利 and its own list of expected
            // values.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一(4-0-OK)是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (row != null)//如果有
                {
                    // All cells in the sheet are searched, and cells without a v child are dropped
                    // just below, as in s4001_05.
                    List<TORSALIONode> c1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");//搜尋節點

                    for (int i = 0; i < c1.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(c1[i], "v") == null)//判斷該節點是否為空
                        {
                            c1.RemoveAt(i);//如果是，刪除該節點
                            i--;
                        }
                    }
                    // With a single name, the first cell whose content matches 毛利 becomes the
                    // heading cell.
                    List<string> new_fieldName = new List<string> { "毛利" };//檢查欄位名稱
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < c1.Count; i++)
                    {
                        TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                        if (KeyvalueCA_Column != null)
                        {
                            // The break after the match leaves the loop at once, so the removed
                            // name is not indexed again.
                            for (int fieldNameCount = 0; fieldNameCount < new_fieldName.Count(); fieldNameCount++)//判斷是不是檢查欄位的項目
                            {
                                //判斷欄位裡是否有內容
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA_Column.value, new_fieldName[fieldNameCount]) != null)
                                {
                                    count++;
                                    keyValues.Add(KeyvalueCA_Column.value, new_fieldName[fieldNameCount]);//把key和要檢查項目存到keyValues字典
                                    new_fieldName.RemoveAt(fieldNameCount);
                                    // After this break new_fieldName is empty, and later cells
                                    // skip the inner loop entirely.
                                    break;
                                }
                            }
                        }
                    }

                    // A missing match gives a null Key, which routes to the single -50 "heading
                    // not found" entry.
                    string keyValue毛利 = keyValues.FirstOrDefault(x => x.Value == "毛利").Key;
                    string col = "";
                    //判斷有無key值
                    if (keyValue毛利 == null || keyValue毛利 == "")
                    {
                        resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到毛利欄位"), -50, ""));
                    }
                    else
                    {
                        // Only the first character of the reference is kept, so a heading at "F1"
                        // selects column "F".
                        col = keyValue毛利.Substring(0, 1);//取得key值

                        // Expected values compared as exact strings; repeated entries must appear
                        // the same number of times in the column.
                        List<string> ValueList = new List<string> { "83800", "227040", "227040", "264800", "321760", "354000", "354000", "361980", "361980", "422730", "442420", "477900", "536800", "603360", "696000", "711260", "754000", "756800", "787720", "787720", "807800", "810950", "829620", "845460", "851400", "870320", "1012220", "1050140", "1059520", "1140700", "1198800", "1198800", "1306000", "1306000", "1324000", "1324000", "1324000", "1347370", "1357100", "1392000", "1531440", "1548470", "1598400", "1598400", "1752300", "1752300", "1763100", "1798000", "1893900", "1914300", "2010600", "2019500", "2105730", "2113600", "2113600", "2151500", "2230200", "2366650", "2481400", "2573670", "2610000", "2908080", "3015900", "3325320", "3325320", "3526200", "3526200", "3656800", "3797800", "3983300", "4156650", "4176000", "4234140", "4244500", "4618500", "4755600", "4766900", "4785750", "4803100", "4987980", "4987980", "5328000", "5645520", "5706720", "5896940", "5918080", "6127200", "6178820", "6260400", "6462400", "6464700", "6478200", "6903000", "7308000", "7389600", "7814390", "7814390", "7830000", "8468280", "8468280", "9204000", "9204000", "9449960", "9558000", "9558000", "9813420", "11448990", "11505000", "11955440", "12008100", "12075140", "13084560", "13983000", "15045000", "16779740" };//檢查的值
                        for (int i = 0; i < c1.Count; i++)
                        {
                            TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                            // Header cell col + "1" is excluded, and every other reference
                            // containing the letter is compared.
                            if (KeyvalueCA_Column != null && KeyvalueCA_Column.value.Contains(col) && KeyvalueCA_Column.value != col + "1")
                            {
                                bool IsYes = false;//判斷是否是檢查值的項目
                                string value = TORSALIONodeHelper.getFieldValueString(StartNode, KeyvalueCA_Column.value);//取得該欄位的值
                                // Each match consumes one list entry, so the column must match the
                                // list as a multiset and not merely contain each value.
                                for (int j = 0; j < ValueList.Count; j++)
                                {
                                    if (value == ValueList[j])//判斷是否是檢查值的項目
                                    {
                                        ValueList.RemoveAt(j);//如果，刪除該檢查值
                                        IsYes = true;
                                        break;
                                    }
                                }
                                if (!IsYes)
                                    resultInfos.Add(new ResultInfo(string.Format(KeyvalueCA_Column.value + "欄位為多的或錯誤的內容"), -50, "4-0-OK=" + KeyvalueCA_Column.value + "=" + KeyvalueCA_Column.value));//如果不是，顯示錯誤訊息
                            }

                        }
                        // Leftover values are each charged -50 with the 毛利 message and no cell
                        // location.
                        if (ValueList.Count > 0)//判斷檢查的值是否有剩
                        {
                            for (int i = 0; i < ValueList.Count; i++)
                            {
                                resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到【" + ValueList[i] + "】之毛利"), -50, ""));//如果有，代表少了或錯誤
                            }
                        }
                    }
                }
                else//沒有
                {
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位"), -50, ""));
                }
            }
            else//否則
            {
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -50, ""));
            }
            return resultInfos;

        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）是否有年薪
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_07(TORSALIONode StartNode)
        {
            // Same heading search as s4001_06 for 年薪, but only expected values missing from the
            // column are reported; extra or wrong cells add nothing.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一(4-0-OK)是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (row != null)//如果有
                {
                    List<TORSALIONode> c1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");//搜尋節點

                    for (int i = 0; i < c1.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(c1[i], "v") == null)//判斷該節點是否為空
                        {
                            c1.RemoveAt(i);//如果是，刪除該節點
                            i--;
                        }
                    }
                    // The single name is removed on its first match, so only one 年薪 heading cell
                    // is recorded.
                    List<string> new_fieldName = new List<string> { "年薪" };//檢查欄位名稱
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    int count = 0;
                    for (int i = 0; i < c1.Count; i++)
                    {
                        TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                        if (KeyvalueCA_Column != null)
                        {
                            for (int fieldNameCount = 0; fieldNameCount < new_fieldName.Count(); fieldNameCount++)//判斷是不是檢查欄位的項目
                            {
                                //判斷欄位裡是否有內容
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA_Column.value, new_fieldName[fieldNameCount]) != null)
                                {
                                    count++;
                                    keyValues.Add(KeyvalueCA_Column.value, new_fieldName[fieldNameCount]);//把key和要檢查項目存到keyValues字典
                                    new_fieldName.RemoveAt(fieldNameCount);
                                    break;
                                }
                            }
                        }
                    }

                    string keyValue年薪 = keyValues.FirstOrDefault(x => x.Value == "年薪").Key;
                    string col = "";
                    //判斷有無key值
                    if (keyValue年薪 == null || keyValue年薪 == "")
                    {
                        resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到年薪欄位"), -50, ""));
                    }
                    else
                    {
                        // The column letter is the first character of the heading reference, for
                        // example "J" from "J1".
                        col = keyValue年薪.Substring(0, 1);//取得key值

                        // Four values are expected, each once and in any order.
                        List<string> ValueList = new List<string> { "364620", "669912", "480804", "444960" };//檢查的值
                        for (int i = 0; i < c1.Count; i++)
                        {
                            TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                            // Cells of the chosen column other than its header row are compared
                            // with the remaining expected values.
                            if (KeyvalueCA_Column != null && KeyvalueCA_Column.value.Contains(col) && KeyvalueCA_Column.value != col + "1")
                            {
                                bool IsYes = false;//判斷是否是檢查值的項目
                                string value = TORSALIONodeHelper.getFieldValueString(StartNode, KeyvalueCA_Column.value);//取得該欄位的值
                                // A match removes the value, but a cell that matches nothing is
                                // not reported here.
                                for (int j = 0; j < ValueList.Count; j++)
                                {
                                    if (value == ValueList[j])//判斷是否是檢查值的項目
                                    {
                                        ValueList.RemoveAt(j);//如果，刪除該檢查值
                                        IsYes = true;
                                        break;
                                    }
                                }
                            }

                        }
                        // Each value not found gives -50 with a whole-column location; with col
                        // "J" that location is "4-0-OK=J:J=Type.Missing".
                        if (ValueList.Count > 0)//判斷檢查的值是否有剩
                        {
                            for (int i = 0; i < ValueList.Count; i++)
                            {
                                // The location string is built from the column letter alone, so it
                                // stays the same for every missing value.
                                resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到【" + ValueList[i] + "】之年薪"), -50, "4-0-OK=" + col + ":" + col + "=Type.Missing"));//如果有，代表少了或錯誤
                            }
                        }
                    }
                }
                else//沒有
                {
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位"), -50, ""));
                }
            }
            else//否則
            {
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -50, ""));
            }
            return resultInfos;

        }
        /// <summary>
        /// 檢查_判斷工作表1（4-0-OK）資料內容是否有誤
        /// </summary>
        /// <param name="StartNode">資訊</param>
        /// <returns></returns>
        private static List<ResultInfo> s4001_08(TORSALIONode StartNode)
        {
            // Runs two independent groups of checks, the columns A to H group and the group
            // outside those columns, and results from both can appear in one list.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            //判斷工作表
            if (StartNode != null)//判斷工作表一(4-0-OK)是否存在
            {
                //判斷工作表有無任何資料
                TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (row != null)//如果有
                {
                    // Unlike the earlier checks, only the cells of row 1 are searched here, so the
                    // heading search cannot match data cells.
                    List<TORSALIONode> c1 = TORSALIONodeHelper.SearchNodesByName(row, "c");//搜尋節點
                    for (int i = 0; i < c1.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(c1[i], "v") == null)//判斷該節點是否為空
                        {
                            c1.RemoveAt(i);//如果是，刪除該節點
                            i--;
                        }
                    }
                    // Six headings must all be found before any row values are compared; 業務員姓名 is
                    // not part of this list.
                    List<string> new_fieldName = new List<string> { "部門名稱", "主管姓名", "業績目標", "達成業績", "毛利", "客戶寶號" };//檢查欄位名稱
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    // Each header cell clears at most one name, because every branch breaks right
                    // after its removal.
                    for (int i = 0; i < c1.Count; i++)
                    {
                        TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                        if (KeyvalueCA_Column != null)
                        {
                            // The cell text is read before the column test and used only for the
                            // 業績目標 rule.
                            string fieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, KeyvalueCA_Column.value);//取得欄位值
                            //判斷欄位
                            if (KeyvalueCA_Column != null && (KeyvalueCA_Column.value.Contains("A") || KeyvalueCA_Column.value.Contains("B") || KeyvalueCA_Column.value.Contains("C") || KeyvalueCA_Column.value.Contains("D") || KeyvalueCA_Column.value.Contains("E") || KeyvalueCA_Column.value.Contains("F") || KeyvalueCA_Column.value.Contains("G") || KeyvalueCA_Column.value.Contains("H")))
                            {
                                // A heading containing 業績目標 is matched without calling
                                // SearchFieldContent, by looking for the list entry that contains
                                // the same text.
                                if (fieldValue.Contains("業績目標"))//是否為業績目標的欄年
                                {
                                    for (int newFieldCount = 0; newFieldCount < new_fieldName.Count(); newFieldCount++)
                                    {
                                        if (new_fieldName[newFieldCount].Contains("業績目標"))//判斷是否是檢查欄位名稱集合的項目
                                        {
                                            keyValues.Add(KeyvalueCA_Column.value, new_fieldName[newFieldCount]);//把key和要檢查項目存到keyValues字典
                                            new_fieldName.RemoveAt(newFieldCount);//移除該項目
                                            break;
                                        }
                                    }
                                }
                                else//否則
                                {
                                    // The other headings are matched by content search, in list
                                    // order, and only the first matching name is taken for each
                                    // cell.
                                    for (int fieldNameCount = 0; fieldNameCount < new_fieldName.Count(); fieldNameCount++)//判斷是不是檢查欄位的項目
                                    {
                                        //判斷欄位裡是否有內容
                                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA_Column.value, new_fieldName[fieldNameCount]) != null)
                                        {
                                            keyValues.Add(KeyvalueCA_Column.value, new_fieldName[fieldNameCount]);//把key和要檢查項目存到keyValues字典
                                            new_fieldName.RemoveAt(fieldNameCount);//移除該項目
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Values are compared only when all six headings were found; otherwise the
                    // missing names are listed below.
                    if (new_fieldName.Count == 0)
                    {
                        // Both values also appear in the 毛利 list of s4001_06, as its first and
                        // last entries, and each one picks out the row to be checked.
                        string valuecol1 = "83800";
                        string valuecol2 = "16779740";

                        // Finds a v node anywhere in the sheet whose value equals the string; the
                        // row it belongs to is where the comparisons take place.
                        TORSALIONode valueNode1 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", valuecol1);//搜尋該值的節點
                        TORSALIONode valueNode2 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", valuecol2);//搜尋該值的節點
                        // Both value nodes and all six headings are required; if any is missing,
                        // the single -100 entry in the else branch is added.
                        if (valueNode1 != null && valueNode2 != null && keyValues.Count >= 6)//判斷該節點是否存在
                        {
                            // Mismatches are only counted; however many there are, the result is
                            // at most one -100 entry.
                            int errCount = 0;
                            #region 第一類報是否有誤
                            // Climbs two parents from the value node and reads that node's r
                            // attribute; the text is then appended to the column letters, so it
                            // serves as the row number.
                            TORSALIOAttribute KeyvalueCA_Column = valueNode1.ParentNode.ParentNode.attributes.Find(valueNode1.ParentNode.ParentNode.ByAttrName("r"));
                            //該數字的欄位
                            string colvalue = KeyvalueCA_Column.value;

                            // Each column letter is the first character of the heading reference,
                            // so with 部門名稱 at "B1" and colvalue "7" the cell checked is "B7".
                            string col1 = keyValues.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);//該數字的部門名稱key值
                            string col2 = keyValues.FirstOrDefault(x => x.Value == "主管姓名").Key.Substring(0, 1);//該數字的主管姓名key值
                            string col3 = keyValues.FirstOrDefault(x => x.Value == "業績目標").Key.Substring(0, 1);//該數字的業績目標key值
                            string col4 = keyValues.FirstOrDefault(x => x.Value == "達成業績").Key.Substring(0, 1);//該數字的達成業績key值
                            string col5 = keyValues.FirstOrDefault(x => x.Value == "毛利").Key.Substring(0, 1);//該數字的毛利key值
                            string col6 = keyValues.FirstOrDefault(x => x.Value == "客戶寶號").Key.Substring(0, 1);//該數字的客戶寶號key值
                            //資料內容塞入一筆錯誤的，如果比對不出來代表資料正確
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col1 + colvalue, "業務二課") == null) errCount++;
                            // Text fields are checked with SearchFieldContent, and a null result
                            // means the expected text was not found in that cell.
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col2 + colvalue, "林佳蓉") == null) errCount++;
                            // Numeric fields are read as double and compared by exact equality
                            // against the converted literal, so 74930000.5 counts as a mismatch.
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col3 + colvalue) != Convert.ToDouble("74930000")) errCount++;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col4 + colvalue) != Convert.ToDouble("194700")) errCount++;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col5 + colvalue) != Convert.ToDouble("83800")) errCount++;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col6 + colvalue, "比力機械工業股份公司") == null) errCount++;
                            #endregion
                            #region 第二類報是否有誤
                            // The second row is located the same way, and the column letters found
                            // above are reused unchanged.
                            KeyvalueCA_Column = valueNode2.ParentNode.ParentNode.attributes.Find(valueNode2.ParentNode.ParentNode.ByAttrName("r"));
                            //該數字的欄位
                            colvalue = KeyvalueCA_Column.value;

                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col1 + colvalue, "業務三課") == null) errCount++;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col2 + colvalue, "黃志明") == null) errCount++;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col3 + colvalue) != Convert.ToDouble("100000000")) errCount++;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col4 + colvalue) != Convert.ToDouble("39019690")) errCount++;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, col5 + colvalue) != Convert.ToDouble("16779740")) errCount++;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, col6 + colvalue, "現代農牧股份有限公司") == null) errCount++;
                            #endregion
                            //檢查錯誤數量
                            if (errCount > 0) resultInfos.Add(new ResultInfo(string.Format("4-0-OK 資料內容有誤"), -100, ""));
                        }
                        else
                        {
                            // Added when either anchor value is absent or fewer than six headings
                            // were recorded; carries the same message and -100 as a counted
                            // mismatch.
                            resultInfos.Add(new ResultInfo(string.Format("4-0-OK 資料內容有誤"), -100, ""));
                        }
                    }
                    else
                    {
                        // Builds a list joined with "、"; with 毛利 and 客戶寶號 missing it reads
                        // "毛利、客戶寶號".
                        string nonHaveItem = "";
                        for (int i = 0; i < new_fieldName.Count(); i++)
                            nonHaveItem += nonHaveItem == "" ? new_fieldName[i] : "、" + new_fieldName[i];
                        // A single -100 entry names every missing heading and points at the
                        // location "4-0-OK=1:1=Type.Missing".
                        resultInfos.Add(new ResultInfo(string.Format("資料內容有誤 找不到：" + nonHaveItem + " 等欄位，無法進行資料比對"), -100, "4-0-OK=1:1=Type.Missing"));
                    }

                    #region 附件四
                    // This group runs whatever the result above, using its own heading list and
                    // dictionary built from the same row-1 cells.
                    List<string> fourth_new_fieldName = new List<string> { "部門名稱", "主管姓名", "年薪" };//檢查欄位名稱
                    Dictionary<string, string> fourth_keyValues = new Dictionary<string, string>();
                    int fourth_count = 0;
                    for (int i = 0; i < c1.Count; i++)
                    {
                        TORSALIOAttribute KeyvalueCA_Column = c1[i].attributes.Find(c1[i].ByAttrName("r"));
                        // Only references containing none of the letters A to H take part, for
                        // example "I1" to "K1".
                        if (KeyvalueCA_Column != null && (!KeyvalueCA_Column.value.Contains("A") && !KeyvalueCA_Column.value.Contains("B") && !KeyvalueCA_Column.value.Contains("C") && !KeyvalueCA_Column.value.Contains("D") && !KeyvalueCA_Column.value.Contains("E") && !KeyvalueCA_Column.value.Contains("F") && !KeyvalueCA_Column.value.Contains("G") && !KeyvalueCA_Column.value.Contains("H")))
                        {
                            for (int fieldNameCount = 0; fieldNameCount < fourth_new_fieldName.Count(); fieldNameCount++)//判斷是不是檢查欄位的項目
                            {
                                //判斷欄位裡是否有內容
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, KeyvalueCA_Column.value, fourth_new_fieldName[fieldNameCount]) != null)
                                {
                                    fourth_count++;
                                    fourth_keyValues.Add(KeyvalueCA_Column.value, fourth_new_fieldName[fieldNameCount]);//把key和要檢查項目存到keyValues字典
                                    fourth_new_fieldName.RemoveAt(fieldNameCount);
                                }
                            }
                        }
                    }

                    // Each of the four values is looked up anywhere in the sheet; all must exist
                    // and three headings must be recorded before any row is compared.
                    TORSALIONode fourth_valueNode1 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "364620");//搜尋該值的節點
                    TORSALIONode fourth_valueNode2 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "669912");//搜尋該值的節點
                    TORSALIONode fourth_valueNode3 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "480804");//搜尋該值的節點
                    TORSALIONode fourth_valueNode4 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "444960");//搜尋該值的節點
                    // The fourth node is required to be present, but only the rows of the first
                    // three values are compared below.
                    if (fourth_valueNode1 != null && fourth_valueNode2 != null && fourth_valueNode3 != null && fourth_valueNode4 != null && fourth_keyValues.Count >= 3)
                    {
                        #region 第一類報是否有誤
                        //該數字的欄位
                        TORSALIOAttribute KeyvalueCA_Column = fourth_valueNode1.ParentNode.ParentNode.attributes.Find(fourth_valueNode1.ParentNode.ParentNode.ByAttrName("r"));
                        //該數字的欄位
                        string colvalue = KeyvalueCA_Column.value;

                        // The column letters are the first characters of the recorded heading
                        // references, for example "I" from "I1".
                        string col1 = fourth_keyValues.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);//該數字的部門名稱key值
                        string col2 = fourth_keyValues.FirstOrDefault(x => x.Value == "主管姓名").Key.Substring(0, 1);//該數字的主管姓名key值
                        string col3 = fourth_keyValues.FirstOrDefault(x => x.Value == "年薪").Key.Substring(0, 1);//該數字的年薪key值

                        //資料內容塞入一筆錯誤的，如果比對不出來代表資料正確
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col1 + colvalue, "業務一課") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col1 + colvalue + "欄位內容應為【業務一課】"), -100, "4-0-OK=" + col1 + colvalue + "=" + col1 + colvalue));
                        // Each mismatch here adds its own -100 entry that names the cell and the
                        // expected text, unlike the counted checks in the group above.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col2 + colvalue, "吳淑芬") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col2 + colvalue + "欄位內容應為【吳淑芬】"), -100, "4-0-OK=" + col2 + colvalue + "=" + col2 + colvalue));
                        if (TORSALIONodeHelper.getFieldValue(StartNode, col3 + colvalue) != Convert.ToDouble("364620")) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col3 + colvalue + "欄位內容應為【364620】"), -100, "4-0-OK=" + col3 + colvalue + "=" + col3 + colvalue));
                        #endregion
                        #region 第二類報是否有誤
                        // The second row is found from the second value node, and the column
                        // letters from the first row are reused.
                        KeyvalueCA_Column = fourth_valueNode2.ParentNode.ParentNode.attributes.Find(fourth_valueNode2.ParentNode.ParentNode.ByAttrName("r"));
                        //該數字的欄位
                        colvalue = KeyvalueCA_Column.value;

                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col1 + colvalue, "業務二課") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col1 + colvalue + "欄位內容應為【業務二課】"), -100, "4-0-OK=" + col1 + colvalue + "=" + col1 + colvalue));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col2 + colvalue, "林佳蓉") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col2 + colvalue + "欄位內容應為【林佳蓉】"), -100, "4-0-OK=" + col2 + colvalue + "=" + col2 + colvalue));
                        if (TORSALIONodeHelper.getFieldValue(StartNode, col3 + colvalue) != Convert.ToDouble("669912")) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col3 + colvalue + "欄位內容應為【669912】"), -100, "4-0-OK=" + col3 + colvalue + "=" + col3 + colvalue));
                        #endregion
                        #region 第三類報是否有誤
                        // The third row is compared with the same three column letters; no
                        // comparison is made for the fourth value's row.
                        KeyvalueCA_Column = fourth_valueNode3.ParentNode.ParentNode.attributes.Find(fourth_valueNode3.ParentNode.ParentNode.ByAttrName("r"));
                        //該數字的欄位
                        colvalue = KeyvalueCA_Column.value;

                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col1 + colvalue, "業務三課") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col1 + colvalue + "欄位內容應為【業務三課】"), -100, "4-0-OK=" + col1 + colvalue + "=" + col1 + colvalue));
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, col2 + colvalue, "黃志明") == null) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col2 + colvalue + "欄位內容應為【黃志明】"), -100, "4-0-OK=" + col2 + colvalue + "=" + col2 + colvalue));
                        if (TORSALIONodeHelper.getFieldValue(StartNode, col3 + colvalue) != Convert.ToDouble("480804")) resultInfos.Add(new ResultInfo(string.Format("資料內容有誤" + col3 + colvalue + "欄位內容應為【480804】"), -100, "4-0-OK=" + col3 + colvalue + "=" + col3 + colvalue));
                        #endregion
                    }
                    else
                    {
                        // One -100 entry covers any missing anchor value or any of the three
                        // headings that was not found.
                        resultInfos.Add(new ResultInfo(string.Format("4-0-OK 附件四相關資料內容有誤"), -100, ""));
                    }
                    #endregion
                }
                else//沒有
                {
                    // Without header row 1 neither group runs, and a single -100 entry is
                    // returned.
                    resultInfos.Add(new ResultInfo(string.Format("4-0-OK 找不到任何欄位"), -100, ""));
                }
            }
            else//否則
            {
                resultInfos.Add(new ResultInfo(string.Format("找不到【4-0-OK】之工作表"), -100, ""));
            }
            // The results of both groups arrive in one list, in order: first the columns A to H
            // group, then the other one.
            return resultInfos;

        }

    }
}
