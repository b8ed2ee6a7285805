/*
 * Grades one worksheet, held as a TORSALIONode tree of "row", "c" (cell) and "v" (value) nodes,
 * against fixed expected contents. Check picks one of fourteen private checks by question ID and
 * passes the same start node to it. Each check reads cells through TORSALIONodeHelper by
 * references such as "E7" and returns its own list of ResultInfo findings: a message, a negative
 * number and a location string that begins with the sheet name "3-3-OK". Most checks pair the name
 * in column B with a value on the same row in another column. No state is shared between calls,
 * because every check builds its expected tables and counters again each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Stateless collection of the step-33 checks, reached only through the static Check method
    /// below.
    /// </summary>
    public class Check_S33
    {
        #region 套用上放放這裡
        /// <summary>
        /// Returns the findings for one question; the list is empty when the ID matches no case or
        /// when the chosen check raises nothing.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
    
            // Lower-casing makes the match case-insensitive, so "S3301_05" and "s3301_05" both
            // reach the same check.
            string methodName = StepDetailQuestionID.ToLower();
            // An unknown ID falls through every case and leaves the empty list created above, so
            // callers cannot tell an unknown ID from a check that passed.
            switch (methodName)
            { 
                case "s3301_01":
                    List =  s3301_01(StartNode);
                    break;
                case "s3301_02":
                    List =  s3301_02(StartNode);
                    break;
                case "s3301_03":
                    List =  s3301_03(StartNode);
                    break;
                case "s3301_04":
                    List = s3301_04(StartNode);
                    break;
                case "s3301_05":
                    List = s3301_05(StartNode);
                    break;
                case "s3301_06":
                    List = s3301_06(StartNode);
                    break;
                case "s3301_07":
                    List = s3301_07(StartNode);
                    break;
                case "s3301_08":
                    List = s3301_08(StartNode);
                    break;
                case "s3301_09":
                    List = s3301_09(StartNode);
                    break;
                case "s3301_10":
                    List = s3301_10(StartNode);
                    break;
                case "s3301_11":
                    List = s3301_11(StartNode);
                    break;
                case "s3301_12":
                    List = s3301_12(StartNode);
                    break;
                case "s3301_13":
                    List = s3301_13(StartNode);
                    break;
                case "s3301_14":
                    List = s3301_14(StartNode);
                    break;
            }
            // Each check builds and returns a new list, and that list replaces the empty one.
            return List;

        } 
        #endregion

        #region  01~14步
        #region 01
        private static List<ResultInfo> s3301_01(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Collects every cell node ("c") under the sheet; the loop then keeps only the
                // cells whose reference contains "A".
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                int funSearchFieldCount = 0;//找該課別名稱計數器
                // Expected labels in the required order. The fifth slot is where the cursor stops
                // after all four labels have been matched.
                string[] funStr = new string[5] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                // Cursor into funStr that points at the next label expected in order. It reaches 4
                // only after all four labels have matched in sequence.
                int funcnt = 0;
                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    // Only the cell's reference is tested here. Its content is then compared
                    // against the expected label through SearchFieldContent.
                    if (attr != null && attr.value.Contains("A"))
                    {
                        // Matches the cell only against the label the cursor currently expects. A
                        // correct label met out of turn goes to the else branch instead.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, funStr[funcnt]) != null)
                        {
                            // Builds the sibling references on the same row by swapping the column
                            // letter: "A9" becomes "B9", "C9" and so on through "I9". Any
                            // non-empty sibling produces one finding for the row.
                            if ((   TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "B")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "C")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "D")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "E")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "F")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "G")).Length > 0 ||
                                  TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "H")).Length > 0 ) 
                                  || TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "I")).Length > 0)
                            {
                                // The location covers the row from column B to column I, for
                                // example "3-3-OK=B9=I9" for a label in A9.
                                List.Add(new ResultInfo("課別名稱【" + funStr[funcnt] + " - " + attr.value+"】右方應為空白", -50, "3-3-OK=" + attr.value.Replace("A", "B") + "=" + attr.value.Replace("A", "I")));
                            }
                            // Advances to the next expected label but never past index 4, so the
                            // cursor cannot run off the end of the array.
                            if ((funStr.Length - 1) > funcnt) funcnt++;
                        }
                        else
                        {
                            // A column-A cell that does not hold the expected label is compared
                            // with every entry. Any hit means a known label sits out of order, and
                            // it is counted.
                            for (int j = 0; j < funStr.Length; j++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, funStr[j]) != null) funSearchFieldCount++;
                            }
                        }
                    }
                }
                // The sheet fails as a whole when any label appeared out of turn or when fewer
                // than four labels matched in order. This yields one finding that points at all of
                // column A.
                if (funSearchFieldCount > 0 || funcnt != 4)
                {
                    List.Add(new ResultInfo("找不到課別名稱或課別名稱順序錯誤", -50, "3-3-OK=A:A=Type.Missing"));
                }
             
            }
            else
            {
                // A null start node means the sheet could not be located, and the same message
                // appears in every check.
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 02
        /// <summary>
        /// Checks that the salespeople of each of the four department groups appear in column B in
        /// the required order. Names from different groups may interleave, because each group has
        /// its own cursor.
        /// </summary>
        private static List<ResultInfo> s3301_02(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                // One ordered name list per group. Each list ends in a fifth slot that the group's
                // cursor stops on after all four names have matched.
                string[] funStr = new string[5] { "趙子平", "錢文華", "孫家安", "周雨婷", "" };
                string[] funStr2 = new string[5] { "鄭立遠", "馮建中", "蔣正德", "沈佳慧", "" };
                string[] funStr3 = new string[5] { "韓東升", "楊承宇", "秦柏宏", "尤思涵", "" };
                string[] funStr4 = new string[5] { "許光耀", "何永豐", "呂俊傑", "施宗翰", "" };
                // The four cursors funcnt, funScnt, funScnt2 and funScnt3 track the next expected
                // name in funStr, funStr2, funStr3 and funStr4 respectively.
                int funcnt = 0;
                int funScnt = 0;
                int funScnt2 = 0;
                int funScnt3 = 0;
                // Counts of names from each group that were found but out of turn. Any non-zero
                // count fails that group.
                int funSearchFieldCount1 = 0;
                int funSearchFieldCount2 = 0;
                int funSearchFieldCount3 = 0;
                int funSearchFieldCount4 = 0;
                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    // Every cell whose reference contains "B" is treated as a possible name cell,
                    // including the header row.
                    if (attr != null && attr.value.Contains("B"))
                    {
                        // Removes both ASCII spaces and full-width spaces, so a name typed with
                        // padding still compares equal.
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "").Replace("　", "");
                        // Only three-character values are compared, so headers and other longer or
                        // shorter texts never touch the cursors or counts.
                        if (nameV.Length == 3)
                        {
                            // Worked example for group one, with names read in the order first,
                            // third, second, fourth. The first name matches and the cursor becomes
                            // 1. The third name does not match funStr[1], and the scan raises the
                            // count to 1. The second name matches and the cursor becomes 2. The
                            // fourth name misses funStr[2], and the count becomes 2. The group is
                            // reported.
                            if(nameV == funStr[funcnt])
                            {
                                if ((funStr.Length - 1) > funcnt) funcnt++;
                            }
                            else
                            {
                                // The scan also catches duplicates. After a name has matched once,
                                // a second copy no longer equals the expected entry, so the scan
                                // finds it and counts it as out of order.
                                for (int j = 0; j < funStr.Count(); j++)
                                {
                                    if (funStr[j] == nameV) funSearchFieldCount1++;
                                }
                            }

                            // The same cursor-and-scan logic repeats for the second group. It runs
                            // for every three-character cell regardless of what the first group's
                            // test found.
                            if (nameV == funStr2[funScnt])
                            {
                                if ((funStr2.Length - 1) > funScnt) funScnt++;
                            }
                            else
                            {
                                for (int j = 0; j < funStr2.Count(); j++)
                                {
                                    if (funStr2[j] == nameV) funSearchFieldCount2++;
                                }
                            }

                            if (nameV == funStr3[funScnt2])
                            {
                                if ((funStr3.Length - 1) > funScnt2) funScnt2++;
                            }
                            else
                            {
                                for (int j = 0; j < funStr3.Count(); j++)
                                {
                                    if (funStr3[j] == nameV) funSearchFieldCount3++;
                                }
                            }

                            if (nameV == funStr4[funScnt3])
                            {
                                if ((funStr4.Length - 1) > funScnt3) funScnt3++;
                            }
                            else
                            {
                                for (int j = 0; j < funStr4.Count(); j++)
                                {
                                    if (funStr4[j] == nameV) funSearchFieldCount4++;
                                }
                            }
                        }
                    }
                }
                // A group passes only when its cursor reached 4 and none of its names appeared out
                // of turn. Each failing group adds one finding that points at column B.
                if (funSearchFieldCount1 > 0 || funcnt != 4)
                {
                    List.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：趙子平、錢文華、孫家安、周雨婷", -50, "3-3-OK=B:B=Type.Missing"));
                }
                if (funSearchFieldCount2 > 0 || funScnt != 4)
                {
                    List.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：鄭立遠、馮建中、蔣正德、沈佳慧", -50, "3-3-OK=B:B=Type.Missing"));
                }
                if (funSearchFieldCount3 > 0 || funScnt2 != 4)
                {
                    List.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：韓東升、楊承宇、秦柏宏、尤思涵", -50, "3-3-OK=B:B=Type.Missing"));
                }
                if (funSearchFieldCount4 > 0 || funScnt3 != 4)
                {
                    List.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：許光耀、何永豐、呂俊傑、施宗翰", -50, "3-3-OK=B:B=Type.Missing"));
                }
            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 03
        /// <summary>
        /// Checks the four department-total rows. It requires exactly four such labels in column A,
        /// blank C, F and H cells on those rows, and sixteen expected total figures somewhere on
        /// the sheet.
        /// </summary>
        private static List<ResultInfo> s3301_03(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Counts the column-A cells whose content matches the total label; exactly four
                // are required.
                int funSearchFieldCount = 0;//找部門加總計數器
                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains("A"))
                    {
                        // Each label row also has its C, F and H cells checked. Each non-empty
                        // cell is reported separately, with the row reference built by swapping
                        // the column letter.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, attr.value, "部門加總") != null)
                        {
                            funSearchFieldCount++;
                            if (TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "C")).Length > 0) 
                            {
                                List.Add(new ResultInfo("【" + attr.value.Replace("A", "C") + "】應為空白", -50, "3-3-OK=" + attr.value.Replace("A", "C") + "=" + attr.value.Replace("A", "C")));
                            }
                            if (TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "F")).Length > 0)
                            {
                                List.Add(new ResultInfo("【" + attr.value.Replace("A", "F") + "】應為空白", -50, "3-3-OK=" + attr.value.Replace("A", "F") + "=" + attr.value.Replace("A", "F")));
                            }
                            if (TORSALIONodeHelper.getFieldValueString(StartNode, attr.value.Replace("A", "H")).Length > 0)
                            {
                                List.Add(new ResultInfo("【" + attr.value.Replace("A", "H") + "】應為空白", -50, "3-3-OK=" + attr.value.Replace("A", "H") + "=" + attr.value.Replace("A", "H")));
                            }
                        }
                    }
                }
                // Both too few and too many total rows give one finding, and the message includes
                // the number actually found.
                if (funSearchFieldCount != 4)
                {
                    List.Add(new ResultInfo("部門加總數量不正確 應為四筆【部門加總】，實際找到" + funSearchFieldCount + "筆", -50, "3-3-OK=A:A=Type.Missing"));
                }
              
                // Each figure is searched by value over the whole sheet. The lookup is given no
                // cell, so it does not tie a figure to a particular row or column. A figure
                // appearing anywhere satisfies it.
                if (  TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "347680000")==null)
                {
                    List.Add(new ResultInfo("找不到業務一課的 部門加總-業績目標：【347680000】", -50, "3-3-OK=D:D=Type.Missing"));
                }
                
                if (  TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "247867390")==null)
                {
                    List.Add(new ResultInfo("找不到業務一課的 部門加總-90年業績：【247867390】", -50, "3-3-OK=E:E=Type.Missing"));
                }                
                
                if (  TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "106593350")==null)
                {
                    List.Add(new ResultInfo("找不到業務一課的 部門加總-達成毛利：【106593350】", -50, "3-3-OK=G:G=Type.Missing"));
                }

                // For the four bonus totals, a found value gets a second check. If the stored
                // value has a fractional part, the cell must carry an integer number format.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "505577") == null)
                {
                    List.Add(new ResultInfo("找不到業務一課的 部門加總-業績獎金：【505577】", -50, "3-3-OK=I:I=Type.Missing"));
                }
                else
                {
                    TORSALIONode tmpV = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "505577");
                    // A stored value without a decimal point passes without any format check.
                    if (tmpV.value.Contains("."))
                    {
                        // The "v" node's parent is the cell node, whose "r" attribute gives the
                        // reference used both in the message and in the format lookups.
                        string tmpNodeName = tmpV.ParentNode.attributes.Find(tmpV.ParentNode.ByAttrName("r")).value;
                        // The cell passes if either the "0_" format code or format id "1" is found
                        // on it. A finding is added only when both lookups fail.
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, tmpNodeName, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, tmpNodeName, "1") == null)//用id單獨比對時不會回傳0
                        {
                            List.Add(new ResultInfo("【" + tmpNodeName + "】欄位未設定金額以整數計算，小數後無條件捨去", -50, "3-3-OK=" + tmpNodeName + "=" + tmpNodeName));
                        }
                    }
                }
                // The second, third and fourth groups repeat the same four lookups and the same
                // bonus-format check with their own figures.
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "299720000")==null)
                {
                    List.Add(new ResultInfo("找不到業務二課的 部門加總-業績目標：【299720000】", -50, "3-3-OK=D:D=Type.Missing"));
                }
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "219769732")==null)
                {
                    List.Add(new ResultInfo("找不到業務二課的 部門加總-90年業績：【219769732】", -50, "3-3-OK=E:E=Type.Missing"));
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "94507620")==null)
                {
                    List.Add(new ResultInfo("找不到業務二課的 部門加總-達成毛利：【94507620】", -50, "3-3-OK=G:G=Type.Missing"));
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "548577") == null)
                {
                    List.Add(new ResultInfo("找不到業務二課的 部門加總-業績獎金：【548577】", -50, "3-3-OK=I:I=Type.Missing"));
                }
                else
                {
                    TORSALIONode tmpV = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "548577");
                    if (tmpV.value.Contains("."))
                    {
                        string tmpNodeName = tmpV.ParentNode.attributes.Find(tmpV.ParentNode.ByAttrName("r")).value;
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, tmpNodeName, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, tmpNodeName, "1") == null)//用id單獨比對時不會回傳0
                        {
                            List.Add(new ResultInfo("【" + tmpNodeName + "】欄位未設定金額以整數計算，小數後無條件捨去", -50, "3-3-OK=" + tmpNodeName + "=" + tmpNodeName));
                        }
                    }
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "400000000")==null)
                {
                    List.Add(new ResultInfo("找不到業務三課的 部門加總-業績目標：【400000000】", -50, "3-3-OK=D:D=Type.Missing"));
                }
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "310152340")==null)
                {
                    List.Add(new ResultInfo("找不到業務三課的 部門加總-90年業績：【310152340】", -50, "3-3-OK=E:E=Type.Missing"));
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "133382180")==null)
                {
                    List.Add(new ResultInfo("找不到業務三課的 部門加總-達成毛利：【133382180】", -50, "3-3-OK=G:G=Type.Missing"));
                }
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "320752") == null)
                {
                    List.Add(new ResultInfo("找不到業務三課的 部門加總-業績獎金：【320752】", -50, "3-3-OK=I:I=Type.Missing"));
                }
                else
                {
                    TORSALIONode tmpV = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "320752");
                    if (tmpV.value.Contains("."))
                    {
                        string tmpNodeName = tmpV.ParentNode.attributes.Find(tmpV.ParentNode.ByAttrName("r")).value;
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, tmpNodeName, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, tmpNodeName, "1") == null)//用id單獨比對時不會回傳0
                        {
                            List.Add(new ResultInfo("【" + tmpNodeName + "】欄位未設定金額以整數計算，小數後無條件捨去", -50, "3-3-OK=" + tmpNodeName + "=" + tmpNodeName));
                        }
                    }
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "356400000")==null)
                {
                    List.Add(new ResultInfo("找不到業務四課的 部門加總-業績目標：【356400000】", -50, "3-3-OK=D:D=Type.Missing"));
                }
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "288444890")==null)
                {
                    List.Add(new ResultInfo("找不到業務四課的 部門加總-90年業績：【288444890】", -50, "3-3-OK=E:E=Type.Missing"));
                }
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "124050510")==null)
                {
                    List.Add(new ResultInfo("找不到業務四課的 部門加總-達成毛利：【124050510】", -50, "3-3-OK=G:G=Type.Missing"));
                }
                if ( TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "649120") == null)
                {
                    List.Add(new ResultInfo("找不到業務四課的 部門加總-業績獎金：【649120】", -50, "3-3-OK=I:I=Type.Missing"));
                }
                else
                {
                    TORSALIONode tmpV = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "649120");
                    if (tmpV.value.Contains("."))
                    {
                        string tmpNodeName = tmpV.ParentNode.attributes.Find(tmpV.ParentNode.ByAttrName("r")).value;
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, tmpNodeName, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, tmpNodeName, "1") == null)//用id單獨比對時不會回傳0
                        {
                            List.Add(new ResultInfo("【" + tmpNodeName + "】欄位未設定金額以整數計算，小數後無條件捨去", -50, "3-3-OK=" + tmpNodeName + "=" + tmpNodeName));
                        }
                    }
                }
            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 04
        /// <summary>
        /// Checks the column-E figure on each salesperson's row against a fixed table keyed by
        /// name. It reports wrong values, unknown or duplicated names, and names that never appear.
        /// </summary>
        private static List<ResultInfo> s3301_04(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                // NameColumn is removed from the cell reference to get the row number, so it must
                // be a single letter that does not occur elsewhere in a reference.
                string NameColumn = "B";
                string targetColumn = "E";
                // Expected value per name, stored as text and compared as text. A numerically
                // equal value in another textual form, for example with a decimal part, counts as
                // wrong.
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "59329290");
                dictSalesMan.Add("錢文華", "77134650");
                dictSalesMan.Add("孫家安", "70161300");
                dictSalesMan.Add("周雨婷", "41242150");
                dictSalesMan.Add("鄭立遠", "27513690");
                dictSalesMan.Add("馮建中", "64682552");
                dictSalesMan.Add("蔣正德", "66217360");
                dictSalesMan.Add("沈佳慧", "61356130");
                dictSalesMan.Add("韓東升", "101364940");
                dictSalesMan.Add("楊承宇", "55465540");
                dictSalesMan.Add("秦柏宏", "49453610");
                dictSalesMan.Add("尤思涵", "103868250");
                dictSalesMan.Add("許光耀", "69012160");
                dictSalesMan.Add("何永豐", "81077210");
                dictSalesMan.Add("呂俊傑", "82954970");
                dictSalesMan.Add("施宗翰", "55400550");

                // All cells are scanned and filtered by reference; the sheet's row order decides
                // which copy of a duplicated name is treated as the real one.
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    // Any reference containing "B" qualifies, so this depends on the sheet using
                    // single-letter columns.
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        // Only ASCII spaces are removed here, unlike the name-order check, which
                        // also removes full-width spaces.
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        // A name present in the table is checked and then removed, so a later
                        // second occurrence lands in the else branch and is reported as extra.
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            // Example: the name cell "B12" gives the row "12", and the target
                            // becomes "E12".
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            // Spaces are stripped from the cell text before the comparison with
                            // the expected string.
                            if (tarFValue != TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", ""))
                            {
                                List.Add(new ResultInfo("【" + tarField + "】欄位" + nameV + "的 90年業績 錯誤，應為：" + tarFValue, -50, "3-3-OK=" + tarField + "=" + tarField));
                            }
                            // Removal marks the name as seen; whatever is left in the dictionary
                            // after the loop was never found.
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                        }
                        else
                        {
                            // Blank cells and any text containing the header word for "name" are
                            // skipped. The location drops the column letter, so "B12" becomes the
                            // whole-row range "12:12".
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                // Each name never matched gives one finding whose location covers both column B
                // and column E.
                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及90年業績：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;

        }
        #endregion
        #region 05
        /// <summary>
        /// Reports every column-E cell whose text is exactly "0", because such rows should not be
        /// listed; it also reports a sheet with fewer than four cells.
        /// </summary>
        private static List<ResultInfo> s3301_05(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    // Only the reference is tested, so every cell whose reference contains "E" is
                    // checked, header row included.
                    if (attr != null && attr.value.Contains("E"))
                    {
                        // The comparison is exact text equality, so values such as "0.0" or " 0"
                        // do not match.
                        if (TORSALIONodeHelper.getFieldValueString(StartNode, attr.value) == "0")
                        {
                            List.Add(new ResultInfo("沒有業績的業務員，不須列印", -50, "3-3-OK=" + attr.value + "=" + attr.value));
                        }
                    }
                }
                // The count covers all cells, including empty ones, and is not limited to column
                // E.
                if (nodes.Count < 4)
                {
                    List.Add(new ResultInfo("找不到任何欄位", -50, ""));
                }
            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 06
        /// <summary>
        /// Checks the column-F achievement rate for each salesperson. It accepts either a text cell
        /// showing the percentage or a numeric cell holding the fraction, and for numeric cells it
        /// also requires a percentage format.
        /// </summary>
        private static List<ResultInfo> s3301_06(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "F";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "68.26%");
                dictSalesMan.Add("錢文華", "88.74%");
                dictSalesMan.Add("孫家安", "80.72%");
                dictSalesMan.Add("周雨婷", "47.45%");
                dictSalesMan.Add("鄭立遠", "36.72%");
                dictSalesMan.Add("馮建中", "86.32%");
                dictSalesMan.Add("蔣正德", "88.37%");
                dictSalesMan.Add("沈佳慧", "81.88%");
                dictSalesMan.Add("韓東升", "101.36%");
                dictSalesMan.Add("楊承宇", "55.47%");
                dictSalesMan.Add("秦柏宏", "49.45%");
                dictSalesMan.Add("尤思涵", "103.87%");
                dictSalesMan.Add("許光耀", "77.45%");
                dictSalesMan.Add("何永豐", "91.00%");
                dictSalesMan.Add("呂俊傑", "93.10%");
                dictSalesMan.Add("施宗翰", "62.18%");
                // Fraction form of the same rates, used when the cell holds a number. Both
                // dictionaries must keep the same keys, because a name found in the first is
                // looked up in the second without a check.
                Dictionary<string, string> dictSalesManRate = new Dictionary<string, string>();
                dictSalesManRate.Add("趙子平", "0.6826");
                dictSalesManRate.Add("錢文華", "0.8874");
                dictSalesManRate.Add("孫家安", "0.8072");
                dictSalesManRate.Add("周雨婷", "0.4745");
                dictSalesManRate.Add("鄭立遠", "0.3672");
                dictSalesManRate.Add("馮建中", "0.8632");
                dictSalesManRate.Add("蔣正德", "0.8837");
                dictSalesManRate.Add("沈佳慧", "0.8188");
                dictSalesManRate.Add("韓東升", "1.0136");
                dictSalesManRate.Add("楊承宇", "0.5547");
                dictSalesManRate.Add("秦柏宏", "0.4945");
                dictSalesManRate.Add("尤思涵", "1.0387");
                dictSalesManRate.Add("許光耀", "0.7745");
                dictSalesManRate.Add("何永豐", "0.9100");
                dictSalesManRate.Add("呂俊傑", "0.9310");
                dictSalesManRate.Add("施宗翰", "0.6218");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        // The flow is the same as the column-E check: compare, then remove the
                        // name so that repeats are reported as extra.
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarFValueRate = dictSalesManRate[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            // Finds the target cell node itself so its "t" attribute can be read;
                            // a missing node goes to the numeric branch.
                            TORSALIO.Core.TORSALIONode tarFieldNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", tarField);
                            // The value "s" on the cell's type attribute marks a shared-string
                            // (text) cell in the spreadsheet format, so its shown text is compared
                            // with strings like "68.26%".
                            if (tarFieldNode!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t"))!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t")).value == "s")
                            {
                                string tarFSharedV = TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", "");
                                if (tarFValue != tarFSharedV)
                                {
                                    List.Add(new ResultInfo(nameV + " 的業績達成率錯誤，應為：【" + tarFValue + "】", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                            }
                            else 
                            {
                                // Numeric branch: the stored number is read as a double and
                                // rounded to four places for comparison.
                                double tarFieldV = TORSALIONodeHelper.getFieldValue(StartNode, tarField);
                                
                                // Example: a stored value of 0.68264 formats to "0.6826" and
                                // passes, while 0.68255 formats to "0.6826" or "0.6825" depending
                                // on how the double rounds. Only the four-place text is compared.
                                if (tarFValueRate != tarFieldV.ToString("0.0000"))
                                {
                                    List.Add(new ResultInfo(nameV + " 的業績達成率錯誤，應為：【" + tarFValue + "】", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                                // The cell must carry either the "0.00%" format code or format id
                                // "10". This test runs even when the value itself was correct, and
                                // the message names the row's name cell.
                                if (TORSALIONodeHelper.SearchNumformat(StartNode,tarField,"0.00%")==null && TORSALIONodeHelper.SearchNumformatId(StartNode,tarField,"10")==null)
                                {
                                    List.Add(new ResultInfo("【"+attr.value+"】未設定以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                            }
                            // Both dictionaries are cleared for the name, but only dictSalesMan is
                            // used afterwards to list the missing names.
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                            if (dictSalesManRate.ContainsKey(nameV)) dictSalesManRate.Remove(nameV);
                        }
                        else
                        {
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                // Missing names are reported with the percentage text, not the fraction.
                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及業績達成率：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 07
        /// <summary>
        /// Checks the column-G gross profit for each salesperson against fixed text values, in the
        /// same way as the column-E check: mismatches, extra or duplicated names, and missing names
        /// are all reported.
        /// </summary>
        private static List<ResultInfo> s3301_07(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "G";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "25514060");
                dictSalesMan.Add("錢文華", "33170560");
                dictSalesMan.Add("孫家安", "30170840");
                dictSalesMan.Add("周雨婷", "17737890");
                dictSalesMan.Add("鄭立遠", "11832440");
                dictSalesMan.Add("馮建中", "27814650");
                dictSalesMan.Add("蔣正德", "28476860");
                dictSalesMan.Add("沈佳慧", "26383670");
                dictSalesMan.Add("韓東升", "43594490");
                dictSalesMan.Add("楊承宇", "23854150");
                dictSalesMan.Add("秦柏宏", "21266930");
                dictSalesMan.Add("尤思涵", "44666610");
                dictSalesMan.Add("許光耀", "29679270");
                dictSalesMan.Add("何永豐", "34869930");
                dictSalesMan.Add("呂俊傑", "35674760");
                dictSalesMan.Add("施宗翰", "23826550");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        // Matching is by the space-stripped name text; a name with a typo counts
                        // as extra, and the correct name is then reported as missing.
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            if (tarFValue != TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", ""))
                            {
                                List.Add(new ResultInfo("【" + tarField + "】欄位" + nameV + "的 達成毛利 錯誤，應為：" + tarFValue, -50, "3-3-OK=" + tarField + "=" + tarField));
                            }
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                        }
                        else
                        {
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                // Each name that never appeared in column B gives one finding pointing at columns
                // B and G.
                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及達成毛利：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;

        }
        #endregion
        #region 08
        /// <summary>
        /// Checks the column-H gross profit rate for each salesperson. Its logic mirrors the
        /// column-F rate check: a text cell is compared with the percentage string, a numeric cell
        /// with the four-place fraction, and a percentage format is required.
        /// </summary>
        private static List<ResultInfo> s3301_08(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "H";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "29.35%");
                dictSalesMan.Add("錢文華", "38.16%");
                dictSalesMan.Add("孫家安", "34.71%");
                dictSalesMan.Add("周雨婷", "20.41%");
                dictSalesMan.Add("鄭立遠", "15.79%");
                dictSalesMan.Add("馮建中", "37.12%");
                dictSalesMan.Add("蔣正德", "38.00%");
                dictSalesMan.Add("沈佳慧", "35.21%");
                dictSalesMan.Add("韓東升", "43.59%");
                dictSalesMan.Add("楊承宇", "23.85%");
                dictSalesMan.Add("秦柏宏", "21.27%");
                dictSalesMan.Add("尤思涵", "44.67%");
                dictSalesMan.Add("許光耀", "33.31%");
                dictSalesMan.Add("何永豐", "39.14%");
                dictSalesMan.Add("呂俊傑", "40.04%");
                dictSalesMan.Add("施宗翰", "26.74%");
                Dictionary<string, string> dictSalesManRate = new Dictionary<string, string>();
                dictSalesManRate.Add("趙子平", "0.2935");
                dictSalesManRate.Add("錢文華", "0.3816");
                dictSalesManRate.Add("孫家安", "0.3471");
                dictSalesManRate.Add("周雨婷", "0.2041");
                dictSalesManRate.Add("鄭立遠", "0.1579");
                dictSalesManRate.Add("馮建中", "0.3712");
                dictSalesManRate.Add("蔣正德", "0.3800");
                dictSalesManRate.Add("沈佳慧", "0.3521");
                dictSalesManRate.Add("韓東升", "0.4359");
                dictSalesManRate.Add("楊承宇", "0.2385");
                dictSalesManRate.Add("秦柏宏", "0.2127");
                dictSalesManRate.Add("尤思涵", "0.4467");
                dictSalesManRate.Add("許光耀", "0.3331");
                dictSalesManRate.Add("何永豐", "0.3914");
                dictSalesManRate.Add("呂俊傑", "0.4004");
                dictSalesManRate.Add("施宗翰", "0.2674");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarFValueRate = dictSalesManRate[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            TORSALIO.Core.TORSALIONode tarFieldNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c","r", tarField);
                            // Text cells marked "s" are compared with strings like "29.35%". All
                            // other cells, including those not found, are read as numbers.
                            if (tarFieldNode!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t"))!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t")).value == "s")
                            {
                                string tarFSharedV = TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", "");
                                if (tarFValue != tarFSharedV)
                                {
                                    List.Add(new ResultInfo(nameV + " 的毛利達成率錯誤，應為：【" + tarFValue + "】", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                            }
                            else 
                            {
                                double tarFieldV = TORSALIONodeHelper.getFieldValue(StartNode, tarField);
                                
                                // The fraction is rounded to four places before the text
                                // comparison, for example 0.29351 becomes "0.2935".
                                if (tarFValueRate != tarFieldV.ToString("0.0000"))
                                {
                                    List.Add(new ResultInfo(nameV + " 的毛利達成率錯誤，應為：【" + tarFValue + "】", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                                if (TORSALIONodeHelper.SearchNumformat(StartNode,tarField,"0.00%")==null && TORSALIONodeHelper.SearchNumformatId(StartNode,tarField,"10")==null)
                                {
                                    List.Add(new ResultInfo("【"+attr.value+"】未設定以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入", -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                            }
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                            if (dictSalesManRate.ContainsKey(nameV)) dictSalesManRate.Remove(nameV);
                        }
                        else
                        {
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及毛利達成率：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 09
        /// <summary>
        /// Checks that the four salespeople listed below have a column-I bonus of "0". It does not
        /// report other names, which the full bonus check covers.
        /// </summary>
        private static List<ResultInfo> s3301_09(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "I";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                
                // Only these four names are checked; every other name in column B is ignored
                // without a finding.
                dictSalesMan.Add("周雨婷", "0");
                dictSalesMan.Add("鄭立遠", "0");
                dictSalesMan.Add("楊承宇", "0");
                dictSalesMan.Add("秦柏宏", "0"); 
              
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        // There is no else branch, so names outside the table, and repeats of
                        // names already removed, pass silently.
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            if (tarFValue != TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", ""))
                            {
                                List.Add(new ResultInfo("【" + tarField + "】欄位 " + nameV + " 因達成率未達標準 故業績獎金為零", -50, "3-3-OK=" + tarField + "=" + tarField));
                            }
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                        }
                    }
                }

                // A name never found is reported as missing from columns B and I.
                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】其因不符達成率標準 故沒有業績獎金", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                // This check passes -20 for a missing sheet, where most others pass -50.
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -20, ""));
            }
            return List;
        }
        #endregion
        #region 10
        /// <summary>
        /// Checks the column-I bonus for every salesperson. Text cells must match the expected
        /// string exactly. Numeric cells must round to it, and an integer format is required only
        /// when the stored text has a fractional part.
        /// </summary>
        private static List<ResultInfo> s3301_10(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "I";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "117442");
                dictSalesMan.Add("錢文華", "152678");
                dictSalesMan.Add("孫家安", "235457");
                dictSalesMan.Add("周雨婷", "0");
                dictSalesMan.Add("鄭立遠", "0");
                dictSalesMan.Add("馮建中", "157903");
                dictSalesMan.Add("蔣正德", "171265");
                dictSalesMan.Add("沈佳慧", "219409");
                dictSalesMan.Add("韓東升", "194937");
                dictSalesMan.Add("楊承宇", "0");
                dictSalesMan.Add("秦柏宏", "0");
                dictSalesMan.Add("尤思涵", "125815");
                dictSalesMan.Add("許光耀", "291013");
                dictSalesMan.Add("何永豐", "112476");
                dictSalesMan.Add("呂俊傑", "165703");
                dictSalesMan.Add("施宗翰", "79928");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            TORSALIO.Core.TORSALIONode tarFieldNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", tarField);
                            // A cell whose type attribute is "s" is compared as text. Any other
                            // cell is read as a number.
                            if (tarFieldNode!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t"))!=null && tarFieldNode.attributes.Find(nodes[i].ByAttrName("t")).value == "s")
                            {
                                string tarFValueV = TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", "");
                                if (tarFValue != tarFValueV)
                                {
                                    List.Add(new ResultInfo("【" + tarField + "】欄位" + nameV + "的 業績獎金 錯誤，應為：" + tarFValue, -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                            }
                            else 
                            {
                                double tarFieldV = TORSALIONodeHelper.getFieldValue(StartNode, tarField);
                                // The "0" format rounds to a whole number, so 117442.4 becomes
                                // "117442" and passes against "117442", while 117442.6 becomes
                                // "117443" and fails.
                                if (tarFValue != tarFieldV.ToString("0"))
                                {
                                    List.Add(new ResultInfo("【" + tarField + "】欄位" + nameV + "的 業績獎金 錯誤，應為：" + tarFValue, -50, "3-3-OK=" + tarField + "=" + tarField));
                                }
                                // The format finding needs both lookups to fail and the stored
                                // text to contain a decimal point, so an unformatted whole number
                                // is accepted.
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, tarField, "0_") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, tarField, "1") == null)//用id單獨比對時不會回傳0
                                {
                                    // The raw stored text is tested rather than the rounded value,
                                    // because the rounded value never contains a point.
                                    if (TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Contains("."))
                                    { 
                                        List.Add(new ResultInfo("【" + tarField + "】欄位未設定金額以整數計算，小數後無條件捨去", -50, "3-3-OK=" + tarField + "=" + tarField));
                                    }
                                } 
                            }
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                        }
                        else
                        {
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及業績獎金：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;

        }
        #endregion
        #region 11
        /// <summary>
        /// Checks the column-C annual salary for each salesperson against fixed text values, using
        /// the same name-to-row matching, extra-name and missing-name reporting as the column-E
        /// check.
        /// </summary>
        private static List<ResultInfo> s3301_11(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                string NameColumn = "B";
                string targetColumn = "C";
                Dictionary<string, string> dictSalesMan = new Dictionary<string, string>();
                dictSalesMan.Add("趙子平", "430128");
                dictSalesMan.Add("錢文華", "430128");
                dictSalesMan.Add("孫家安", "729240");
                dictSalesMan.Add("周雨婷", "364620");
                dictSalesMan.Add("鄭立遠", "289224");
                dictSalesMan.Add("馮建中", "457320");
                dictSalesMan.Add("蔣正德", "484512");
                dictSalesMan.Add("沈佳慧", "669912");
                dictSalesMan.Add("韓東升", "480804");
                dictSalesMan.Add("楊承宇", "315180");
                dictSalesMan.Add("秦柏宏", "389340");
                dictSalesMan.Add("尤思涵", "302820");
                dictSalesMan.Add("許光耀", "939360");
                dictSalesMan.Add("何永豐", "309000");
                dictSalesMan.Add("呂俊傑", "444960");
                dictSalesMan.Add("施宗翰", "321360");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null && attr.value.Contains(NameColumn))
                    {
                        string nameV = TORSALIONodeHelper.getFieldValueString(StartNode, attr.value).Replace(" ", "");
                        if (dictSalesMan.ContainsKey(nameV))
                        {
                            string tarFIdxC = attr.value.Replace(NameColumn, "");
                            string tarFValue = dictSalesMan[nameV];
                            string tarField = targetColumn + tarFIdxC;
                            // The comparison is exact after spaces are stripped, so formatted text
                            // such as thousands separators in the stored value would not match.
                            if (tarFValue != TORSALIONodeHelper.getFieldValueString(StartNode, tarField).Replace(" ", ""))
                            {
                                List.Add(new ResultInfo("【" + tarField + "】欄位" + nameV + "的 年薪 錯誤，應為：" + tarFValue, -50, "3-3-OK=" + tarField + "=" + tarField));
                            }
                            if (dictSalesMan.ContainsKey(nameV)) dictSalesMan.Remove(nameV);
                        }
                        else
                        {
                            if (nameV.Length > 0 && !nameV.Contains("姓名")) List.Add(new ResultInfo("業務姓名：【" + nameV + "】列為多的或錯誤內容", -50, "3-3-OK=" + attr.value.Substring(1,attr.value.Length-1) + ":" + attr.value.Substring(1, attr.value.Length - 1) + "=Type.Missing"));
                        }
                    }
                }

                foreach (KeyValuePair<string, string> item in dictSalesMan)
                {
                    List.Add(new ResultInfo("找不到姓名：【" + item.Key + "】及年薪：【" + item.Value + "】", -50, "3-3-OK=" + NameColumn + ":" + NameColumn + "," + targetColumn + ":" + targetColumn + "=multi"));
                }

            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -50, ""));
            }
            return List;
        }
        #endregion
        #region 12
        /// <summary>
        /// Checks the nine header titles in A1 to I1 and then counts the valued cells in row 1.
        /// Each column beyond nine is reported.
        /// </summary>
        private static List<ResultInfo> s3301_12(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The combined finding is used only when all nine titles are missing. If any one
                // title is present, the else branch reports each missing title on its own, each
                // with its own number.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "年薪") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "業績目標") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "90年業績") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "業績達成率") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "達成毛利") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "H1", "毛利達成率") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "I1", "業績獎金") == null)
                {
                    List.Add(new ResultInfo("報表需含「部門名稱、業務姓名、年薪、業績目標、90 年業績、業績達成率、達成毛利、毛利達成率、業績獎金」等之欄位標題", -740, "3-3-OK=A:H=Type.Missing"));
                }
                else 
                {
                    // Each title is checked at a fixed cell, so a correct title in the wrong
                    // column counts as missing.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null)
                    {
                        List.Add(new ResultInfo("報表需含「部門名稱」之欄位標題", -80, "3-3-OK=A:A=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null) 
                    {
                        List.Add(new ResultInfo("報表需含「業務姓名」之欄位標題", -80, "3-3-OK=B:B=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "年薪") == null)
                    {
                        List.Add(new ResultInfo("報表需含「年薪」之欄位標題", -40, "3-3-OK=C:C=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "業績目標") == null)
                    {
                        List.Add(new ResultInfo("報表需含「業績目標」之欄位標題", -80, "3-3-OK=D:D=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "90年業績") == null)
                    {
                        List.Add(new ResultInfo("報表需含「90年業績」之欄位標題", -100, "3-3-OK=E:E=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "業績達成率") == null)
                    {
                        List.Add(new ResultInfo("報表需含「業績達成率」之欄位標題", -100, "3-3-OK=F:F=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "達成毛利") == null)
                    {
                        List.Add(new ResultInfo("報表需含「達成毛利」之欄位標題", -80, "3-3-OK=G:G=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "H1", "毛利達成率") == null)
                    {
                        List.Add(new ResultInfo("報表需含「毛利達成率」之欄位標題", -100, "3-3-OK=H:H=Type.Missing"));
                    }
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "I1", "業績獎金") == null)
                    {
                        List.Add(new ResultInfo("報表需含「業績獎金」之欄位標題", -80, "3-3-OK=I:I=Type.Missing"));
                    }
                }
                
                // Row 1 is located by its "r" attribute and its cells are collected, so the count
                // sees only cells in that row node.
                TORSALIO.Core.TORSALIONode rowTarget = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(rowTarget, "c");
                
                // Cells with no "v" child are removed, leaving only cells that hold values.
                // Stepping i back after RemoveAt keeps the element that shifted into slot i from
                // being skipped.
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(nodes[i], "v") == null)
                    {
                        nodes.RemoveAt(i);
                        i--;
                    }
                }
 
                // Example: 11 valued header cells give "2 extra columns", the number -40 and a
                // location at column J.
                if(nodes.Count>9)
                {
                    List.Add(new ResultInfo("報表多出"+(nodes.Count-9)+"欄", -20*(nodes.Count-9), "3-3-OK=J:J=Type.Missing"));
                }

            }
            else
            {
                // A missing sheet here carries -740, the same number as the all-titles-missing
                // case.
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表（缺少377字）", -740, ""));
            }
            return List;
        }
        #endregion
        #region 13
        /// <summary>
        /// Checks the spacing between department blocks. Above each department label row, the two
        /// rows directly above must have no values outside column A, and the third row above must
        /// have at least one.
        /// </summary>
        private static List<ResultInfo> s3301_13(TORSALIONode StartNode)
        {
            List<ResultInfo> List = new List<ResultInfo>();
             

            if (StartNode != null)
            {
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Only cells holding a "v" child are kept, so the label scan below looks only at
                // cells with values.
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(nodes[i], "v") == null)
                    {
                        nodes.RemoveAt(i);
                        i--;
                    }
                }
                int nocnt = 0; 
                for (int i = 0; i < nodes.Count; i++)
                {
                    // The cell qualifies when its reference contains "A" and is not A1, A2 or A3,
                    // so labels in the first three rows are never tested.
                    if (nodes[i].attributes.Find(nodes[i].ByAttrName("r")) != null && nodes[i].attributes.Find(nodes[i].ByAttrName("r")).value != "A1" && nodes[i].attributes.Find(nodes[i].ByAttrName("r")).value != "A2" && nodes[i].attributes.Find(nodes[i].ByAttrName("r")).value != "A3" && nodes[i].attributes.Find(nodes[i].ByAttrName("r")).value.Contains("A"))
                    {
                        // The row number comes from the parent row node's "r" attribute, not from
                        // the cell reference text. The conversion fails if that attribute is
                        // missing or not numeric.
                        int rowIdx = System.Convert.ToInt32(nodes[i].ParentNode.attributes.Find(nodes[i].ParentNode.ByAttrName("r")).value);
                        string rowValue = TORSALIONodeHelper.getFieldValueString(StartNode, nodes[i].attributes.Find(nodes[i].ByAttrName("r")).value);
                        // Any label containing the text for "sales" counts as a department start
                        // and is counted in nocnt.
                        if(rowValue.Contains("業務"))
                        {
                            nocnt++;
                            int funCnt = 0;
                            int funccnt = 0;
                            // Row R-1 is looked up by number. A row with no node, for example
                            // because it is empty, adds nothing to funCnt.
                            TORSALIO.Core.TORSALIONode rowTarget = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (rowIdx - 1).ToString());
                            if (rowTarget != null)
                            {
                                List<TORSALIONode> nodes2 = TORSALIONodeHelper.SearchNodesByName(rowTarget, "c");
                                for (int j = 0; j < nodes2.Count; j++)
                                {
                                    // Cells without a value and cells in column A are removed, so
                                    // text sitting only in column A of a spacer row does not break
                                    // the spacing.
                                    if (TORSALIONodeHelper.SearchNodeByName(nodes2[j], "v") == null || (nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")) != null && nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")).value.Contains("A")))
                                    {
                                        nodes2.RemoveAt(j);
                                        j--;
                                    }
                                }
                                // funCnt sums the valued non-A cells of rows R-1 and R-2; the
                                // label passes this part only if the sum is 0.
                                funCnt = funCnt + nodes2.Count;
                            }
                            TORSALIO.Core.TORSALIONode rowTarget2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (rowIdx - 2).ToString());

                            if (rowTarget2 != null)
                            {
                                List<TORSALIONode> nodes2 = TORSALIONodeHelper.SearchNodesByName(rowTarget2, "c");

                                for (int j = 0; j < nodes2.Count; j++)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByName(nodes2[j], "v") == null || (nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")) != null && nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")).value.Contains("A")))
                                    {
                                        nodes2.RemoveAt(j);
                                        j--;
                                    }
                                }
                                funCnt = funCnt + nodes2.Count;
                            }
                            // Row R-3 is counted separately into funccnt, which must be non-zero.
                            // This proves there are exactly two blank rows and not more.
                            TORSALIO.Core.TORSALIONode rowTarget3 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (rowIdx - 3).ToString());
                            if (rowTarget3 != null)
                            {
                                List<TORSALIONode> nodes2 = TORSALIONodeHelper.SearchNodesByName(rowTarget3, "c");
                                for (int j = 0; j < nodes2.Count; j++)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByName(nodes2[j], "v") == null || (nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")) != null && nodes2[j].attributes.Find(nodes2[j].ByAttrName("r")).value.Contains("A")))
                                    {
                                        nodes2.RemoveAt(j);
                                        j--;
                                    }
                                }
                                funccnt = funccnt + nodes2.Count;
                            }
                            // Example: a label in row 12 with valued cells in row 11 raises the
                            // finding that two blank rows are needed. Blank rows 11 and 10 with an
                            // empty row 9 raise the finding that only two blank rows are allowed.
                            if (funCnt!=0)
                            {
                                List.Add(new ResultInfo("不同課與課間應以二空白列予以間隔", -10, "3-3-OK=" + rowIdx + ":" + rowIdx + "=Type.Missing"));
                            }
                            // Both findings can come from the same label, and each label row is
                            // checked independently with the location set to the whole row.
                            if (funccnt == 0)
                            {
                                List.Add(new ResultInfo("不同課與課間僅以二空白列予以間隔", -10, "3-3-OK=" + rowIdx + ":" + rowIdx + "=Type.Missing"));
                            }
                        }
                    }
                }

                // Finding no department labels at all is reported as no fields found.
                if (nocnt == 0)
                {
                    List.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -10, ""));
            }

            return List;
        }
        #endregion
        #region 14
        private static List<ResultInfo> s3301_14(TORSALIONode StartNode)
        {

            List<ResultInfo> List = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Cells without a "v" child are removed in place, with the index stepped back so
                // that no neighbour is skipped.
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(nodes[i], "v") == null)
                    {
                        nodes.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < nodes.Count; i++)
                {
                    TORSALIO.Core.TORSALIOAttribute attr = nodes[i].attributes.Find(nodes[i].ByAttrName("r"));
                    if (attr != null)
                    {
                        string strAttr = attr.value;
                        // The column is inferred from letters in the reference, and A or B is
                        // tested first, so a reference containing both groups of letters is
                        // treated as left-aligned.
                        if (strAttr.Contains("A") || strAttr.Contains("B"))
                        {
                            string strV = TORSALIONodeHelper.getFieldValueString(StartNode, strAttr);
                            if (strV.Replace(" ", "").Length > 0)
                            {
                                // The helper is given "center" together with the required side. A
                                // finding is added only when it returns null for the cell.
                                if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, strAttr, "center", "left") == null)
                                {
                                    List.Add(new ResultInfo(strAttr + "應靠左對齊", -10, "3-3-OK=" + strAttr + "=" + strAttr));
                                }
                            }
                        }
                        else if (strAttr.Contains("C") || strAttr.Contains("D") || strAttr.Contains("E") || strAttr.Contains("F") || strAttr.Contains("G") || strAttr.Contains("H") || strAttr.Contains("I"))
                        {
                            string strV = TORSALIONodeHelper.getFieldValueString(StartNode, strAttr);
                            if (strV.Replace(" ", "").Length > 0)
                            {
                                if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, strAttr, "center", "right") == null)
                                {
                                    List.Add(new ResultInfo(strAttr + "應靠右對齊", -10, "3-3-OK=" + strAttr + "=" + strAttr));
                                }
                            }
                        }
                    }
                }
                // The seven-cell threshold applies to valued cells after filtering, not to all
                // cells on the sheet.
                if (nodes.Count < 7)
                {
                    List.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
            {
                List.Add(new ResultInfo("找不到【3-3-OK】之工作表", -10, ""));
            }
            return List;

        }
        #endregion
        #endregion
    }
}
