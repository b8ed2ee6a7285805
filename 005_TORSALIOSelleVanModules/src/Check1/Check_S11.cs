/*
 * Grades one spreadsheet sheet, given as a node tree, against a fixed roster of fourteen students.
 * Check picks one of nine checks by question ID, and each check returns its own list of ResultInfo
 * findings, which is empty when nothing is wrong. Most checks first find header cells in rows 1
 * and 2 by keyword. They split each header's cell reference into a column letter and a row number,
 * walk one column, and reach a related column through the row offset between the two headers.
 * Hard-coded expected values are removed as they match, so anything left over is reported as
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;




namespace TORSALIO.SelleVan.Modules.Check1
{
    /// <summary>
    /// 報名與成績處
    /// </summary>

    public class Check_S11
    {
        /// <summary>
        /// 自動化比對
        /// </summary>
        /// <param name="StepDetailQuestionID"></param>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        public static List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Stays empty for an unrecognised ID because the default branch adds nothing, so an
            // unknown ID looks the same as a check that found no errors.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

          
            // The ID is lowered before matching, so "S1101_01" and "s1101_01" reach the same
            // check; a null ID throws here because ToLower is called on it.
            switch (StepDetailQuestionID.ToLower())
            {
                // Each case hands the same sheet node to one private check and returns that
                // check's list. The checks share no state, so any of them can run alone or in any
                // order.
                case "s1101_01":
                    resultinfos = s1101_01(StartNode);
                    break;

                case "s1101_02":
                    resultinfos = s1101_02(StartNode);
                    break;

                case "s1101_03":
                    resultinfos = s1101_03(StartNode);
                    break;

                case "s1101_04":
                    resultinfos = s1101_04(StartNode);
                    break;

                case "s1101_05":
                    resultinfos = s1101_05(StartNode);
                    break;

                case "s1101_06":
                    resultinfos = s1101_06(StartNode);
                    break;

                case "s1101_07":
                    resultinfos = s1101_07(StartNode);
                    break;

                case "s1101_08":
                    resultinfos = s1101_08(StartNode);
                    break;

                case "s1101_09":
                    resultinfos = s1101_09(StartNode);
                    break;


                default:
                    break;
            }

            return resultinfos;
        }

        /// <summary>
        /// 比對姓名
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_01(TORSALIONode StartNode)
        {
            // Counts the entries in the name column and requires exactly fourteen; it never
            // compares the names with a roster. Each failure path adds a single -50 finding, and
            // the outer else branches tell a missing sheet node apart from a missing row 1.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if(StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Row 2 is fetched as well because headers may sit in either of the first two
                // rows, as B1 and B2 do in the layout s1101_06 expects.
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找欄位
                if (row_1 != null)
                {
                    // rowC_1 becomes the combined list of header candidates. Row 1 cells without a
                    // v child are removed in place, then row 2 cells that have one are appended,
                    // so row 1 headers are always searched before row 2 headers.
                    List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                    List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                    //判斷是否有值
                    #region -----判斷是否有值-----  

                    for (int i = 0; i < rowC_1.Count; i++)
                    {
                        TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                        if (ttt == null)
                        {
                            // Stepping i back after RemoveAt keeps the cell that shifted into
                            // index i from being skipped.
                            rowC_1.RemoveAt(i);
                            i--;
                        }
                    }

                    for (int i = 0; i < rowC_2.Count; i++)
                    {
                        TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                        if (ttt != null)
                        {
                            rowC_1.Add(rowC_2[i]);
                        }
                    }

                    #endregion



                    //依關鍵字，找欄位位置
                    #region -----依關鍵字，找欄位位置-----  

                    string KeyName = "";
                    // KeyMatch maps a header's cell reference, such as B2, to the header text. It
                    // is later searched by text to recover the reference, whose first character
                    // serves as the column letter.
                    Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                    for (int i = 0; i < rowC_1.Count; i++)
                    {
                        TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                        if (r != null)
                        {
                            // The header text is read through the sheet node using the cell's r
                            // reference, not taken from the cell node directly.
                            string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                            // The first cell whose text contains the name keyword wins, and break
                            // stops the scan, so a later header with the same keyword is ignored.
                            if (v1.Contains("姓名"))
                            {
                                KeyName = v1;

                                if (!KeyMatch.ContainsKey(v1))
                                    KeyMatch.Add(r.value, v1);

                                break;
                            }
                        }

                    }

                    #endregion

                    //進行內容內容分析
                    string keynamefield = (from x in KeyMatch where x.Value == KeyName select x).FirstOrDefault().Key;
                    // A missing name header leaves KeyMatch empty. FirstOrDefault then returns a
                    // default pair whose Key is null, and this test sends that case to the else
                    // branch.
                    if (keynamefield != null && keynamefield != "" )
                    {
                        // Only the first character is used as the column, so the header is assumed
                        // to sit in a single-letter column: for B2, KeyFirst is "B".
                        string KeyFirst = keynamefield.Substring(0, 1);

                        int RowMatchCount = 0;
                        string RowMatchNames = "";

                        //找姓名欄位位置     
                        List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        // Every c cell in the sheet is visited. The reference test keeps cells
                        // whose reference contains the column letter, such as B2, B4 or B17 for
                        // "B".
                        for (int i = 0; i < cnodes.Count; i++)
                        {
                            TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                            if (ra != null && ra.value.Contains(KeyFirst))
                            {
                                // Spaces are stripped before filtering, so a name typed with
                                // spaces is counted and listed without them.
                                string name = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                                string Row = ra.value.Replace(KeyFirst, "");

                                // Cells holding header words, the sex words, or text containing
                                // "91" are not counted. This drops the headers themselves and any
                                // student ID values such as 911001 that share the column.
                                if (!name.Contains("姓名") && !name.Contains("學號") && !name.Contains("性別") && !name.Contains("91") && !name.Contains("男") && !name.Contains("女"))
                                {
                                    RowMatchCount++;
                                    // Builds a numbered list joined by "、". For two names the text
                                    // becomes "1.X、2.Y", and it appears in the finding when the
                                    // count is off.
                                    RowMatchNames += (RowMatchNames == "" ? (RowMatchCount).ToString() + "." + name : "、" + (RowMatchCount).ToString() + "." + name);
                                }
                            }
                        }

                        // Fourteen is the expected total given in the message, seven per page over
                        // two pages; any other count, higher or lower, gives one -50 finding.
                        if (RowMatchCount != 14)
                        {
                            // The third argument stays empty when there is no single cell to point
                            // at. Elsewhere it is "1-1-OK=" followed by a start cell and an end
                            // cell.
                            resultinfos.Add(new ResultInfo("資料需要 14 位(每頁7位 共2頁)新生資料，目前找到 " + RowMatchCount + " 位學生：" + RowMatchNames, -50, ""));
                        }
                    }
                    else
                    {
                        // Reached when no header in the first two rows contains the name keyword.
                        resultinfos.Add(new ResultInfo("找不到姓名欄位，無法進行資料比對", -50, ""));
                    }
                }

                else
                    resultinfos.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -50, ""));
            

            return resultinfos;
        }


        /// <summary>
        /// 比對學號
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_02(TORSALIONode StartNode)
        {
            // Compares the student ID column and the name column row by row against two parallel
            // expected lists of fourteen entries. The nth ID and nth name are expected on the nth
            // record, and each mismatch becomes a -50 finding located at that cell.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找欄位
                if (row_1 != null)
                {
                    // Builds the same combined header candidate list as s1101_01: row 1 cells with
                    // a value, followed by row 2 cells with a value.
                    List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                    List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                    //判斷是否有值
                    #region -----判斷是否有值-----  

                    for (int i = 0; i < rowC_1.Count; i++)
                    {
                        TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                        if (ttt == null)
                        {
                            rowC_1.RemoveAt(i);
                            i--;
                        }
                    }

                    for (int i = 0; i < rowC_2.Count; i++)
                    {
                        TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                        if (ttt != null)
                        {
                            rowC_1.Add(rowC_2[i]);
                        }
                    }

                    #endregion



                    //依關鍵字，找欄位位置
                    #region -----依關鍵字，找欄位位置-----
                    string KeyName = "";
                    string KeyStID = "";
                    // Maps header reference to header text for the name and student ID headers.
                    Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                    for (int i = 0; i < rowC_1.Count; i++)
                    {
                        // The scan stops once two references are stored. That normally means both
                        // headers were found, but two matches on one keyword also fill it.
                        if(KeyMatch.Count == 2)
                        {
                            break;
                        }

                        TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                        if (r != null)
                        {
                            string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                            // There is no break here, so a later header with the same keyword
                            // overwrites KeyName or KeyStID.
                            if (v1.Contains("姓名"))
                            {
                                KeyName = v1;

                                if (!KeyMatch.ContainsKey(v1))
                                    KeyMatch.Add(r.value, v1);
                                
                            }
                            else if (v1.Contains("學號"))
                            {
                                KeyStID = v1;

                                if (!KeyMatch.ContainsKey(v1))
                                    KeyMatch.Add(r.value, v1);
                            }
                        }

                    }

                    #endregion


                    //進行內容內容分析
                    string keynamefield = (from x in KeyMatch where x.Value == KeyName select x).FirstOrDefault().Key;
                    string keystidfield = (from x in KeyMatch where x.Value == KeyStID select x).FirstOrDefault().Key;

                    // Both headers are required; without either one, the comparison is skipped and
                    // a single finding is added.
                    if ((keynamefield != null && keystidfield != null) && (keynamefield != "" && keystidfield != ""))
                    {
                        string KeyNameField = keynamefield;
                        string KeyStIDField = keystidfield;
                        string KeyFirst = keynamefield.Substring(0, 1);
                        string KeyStIDFirst = keystidfield.Substring(0, 1);

                        // Start and End are the header row numbers, taken from the reference with
                        // its column letter removed. For name at B2 and ID at B1, Start = 2 and
                        // End = 1, so addition = End - Start = -1. Convert.ToInt16 throws if what
                        // remains is not a number.
                        int Start = Convert.ToInt16(KeyNameField.Replace(KeyFirst, ""));
                        int End = Convert.ToInt16(KeyStIDField.Replace(KeyStIDFirst, ""));
                        int addition = End - Start;

                        // Expected names in record order. The head is compared with the current
                        // row and then removed, so the list always holds what is still expected.
                        List<string> Names2018 = new List<string>
                        {
                            "武嵋嵋",
                            "邵金瑜",
                            "邱惠朗",
                            "金惠甹",
                            "侯保貴",
                            "姜陵贏",
                            "姚樺軒",
                            "段雅惠",
                            "胡千慧",
                            "范佳薇",
                            "唐珮菁",
                            "夏欣怡",
                            "孫柔君",
                            "徐文芳"
                        };
                        // Expected student IDs, paired by position with Names2018. Any left after
                        // the scan are reported as not found.
                        List<string> StIDs2018 = new List<string>
                        {
                            "911001",
                            "911002",
                            "911003",
                            "911004",
                            "911005",
                            "911006",
                            "911007",
                            "911008",
                            "911009",
                            "911010",
                            "911011",
                            "911012",
                            "911013",
                            "911014"
                        };



                        // Equal header rows mean both headers share one row, so each record takes
                        // a single row. Rows End+1 through 15 are visited, which is fourteen rows
                        // when End is 1.
                        if (Start == End)
                        {
                            for (int i = End+1; i < 16; i++)
                            {
                                string Colname = KeyStIDFirst + (i);
                                string FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, Colname).Replace(" ", "");

                                // The ID cell is compared with the head of the expected list. Once
                                // the list is empty, every further visited row is reported with
                                // blank as the expected content.
                                if (StIDs2018.Count != 0 && FieldValue != StIDs2018[0])
                                    resultinfos.Add(new ResultInfo("【" + Colname + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：" + StIDs2018[0], -50, "1-1-OK=" + Colname + "=" + Colname));
                                else if (StIDs2018.Count == 0)
                                    resultinfos.Add(new ResultInfo("【" + Colname + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：空白", -50, "1-1-OK=" + Colname + "=" + Colname));

                                // The head is dropped whether or not it matched, so one wrong row
                                // does not shift the expectations for later rows.
                                if (StIDs2018.Count != 0)
                                    StIDs2018.RemoveAt(0);



                                // In this branch addition is 0, so the name is read from the same
                                // row as the ID.
                                string Name = KeyFirst + (i - addition);
                                FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, Name).Replace(" ", "");

                                if (Names2018.Count != 0 && FieldValue != Names2018[0])
                                    resultinfos.Add(new ResultInfo("【" + Name + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：" + Names2018[0], -50, "1-1-OK=" + Name + "=" + Name));
                                else if (Names2018.Count == 0)
                                    resultinfos.Add(new ResultInfo("【" + Name + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：空白", -50, "1-1-OK=" + Name + "=" + Name));

                                if (Names2018.Count != 0)
                                    Names2018.RemoveAt(0);
                            }
                        }
                        else
                        {
                            // Different header rows mean each record spans two rows. With the name
                            // header below the ID header (Start 2, End 1), Location is 3 and the
                            // loop visits rows 3, 5, …, 29, fourteen rows in all. With the ID
                            // header lower, Location is End + 2.
                            int Location = 0;
                            if (Start > End)
                                Location = Start + 1;
                            else
                                Location = End + 2;

                            for (int i = Location; i < 30; i += 2)
                            {
                                // IDs are read from one row per record in the ID column, for
                                // example B3, B5 and so on.
                                string Colname = KeyStIDFirst + (i);
                                string FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, Colname).Replace(" ", "");

                                if (StIDs2018.Count != 0 && FieldValue != StIDs2018[0])
                                    resultinfos.Add(new ResultInfo("【" + Colname + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：" + StIDs2018[0], -50, "1-1-OK=" + Colname + "=" + Colname));
                                else if (StIDs2018.Count == 0)
                                    resultinfos.Add(new ResultInfo("【" + Colname + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：空白", -50, "1-1-OK=" + Colname + "=" + Colname));

                                if (StIDs2018.Count != 0)
                                    StIDs2018.RemoveAt(0);



                                // The name row is the ID row minus addition. With addition -1, ID
                                // row 3 pairs with name row 4, row 5 with row 6, and so on.
                                string Name = KeyFirst + (i - addition);
                                FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, Name).Replace(" ", "");

                                if (Names2018.Count != 0 && FieldValue != Names2018[0])
                                    resultinfos.Add(new ResultInfo("【" + Name + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：" + Names2018[0], -50, "1-1-OK=" + Name + "=" + Name));
                                else if (Names2018.Count == 0)
                                    resultinfos.Add(new ResultInfo("【" + Name + "】欄位 " + FieldValue + " 錯誤，按資料順序此欄內容應為：空白", -50, "1-1-OK=" + Name + "=" + Name));

                                if (Names2018.Count != 0)
                                    Names2018.RemoveAt(0);
                            }
                        }

                        // Only unused IDs are summarised; names left in Names2018 get no summary
                        // finding.
                        string leftStIDs = "";
                        for (int i = 0; i < StIDs2018.Count; i++)
                            leftStIDs += (leftStIDs == "" ? StIDs2018[i] : "、" + StIDs2018[i]);

                        if (leftStIDs != "")
                            resultinfos.Add(new ResultInfo("找不到：" + leftStIDs + " 等人之學號", -50, ""));
                        

                    }
                    else
                    {
                        resultinfos.Add(new ResultInfo("找不到姓名或學號欄位，無法進行資料比對", -50, ""));
                    }
                }

                else
                    resultinfos.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -50, ""));


            return resultinfos;
        }

        /// <summary>
        /// 比對性別
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_03(TORSALIONode StartNode)
        {
            // Derives the expected sex from the second character of each ID card number, 1 for 男
            // and 2 for 女, and compares it with the sex cell of the same record.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找所有col
                List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                // Row 2 cells are gathered so that headers in either of the first two rows can be
                // found.
                List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");



                //判斷是否有值
                #region -----判斷是否有值-----  

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                    if (ttt == null)
                    {
                        rowC_1.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < rowC_2.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                    if (ttt != null)
                    {
                        rowC_1.Add(rowC_2[i]);
                    }
                }

                #endregion




                //依關鍵字，找欄位位置
                #region -----依關鍵字，找欄位位置-----  

                string KeySex = "";
                string KeyStID = "";
                // Maps header reference to header text for the sex and ID card headers.
                Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    if (KeyMatch.Count == 2)
                    {
                        break;
                    }

                    TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                    if (r != null)
                    {
                        string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                        // The sex keyword is tested first, so a header containing both keywords
                        // counts as the sex header.
                        if (v1.Contains("性別"))
                        {
                            KeySex = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);

                        }
                        else if (v1.Contains("身分證"))
                        {
                            KeyStID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                    }

                }

                #endregion


                //進行內容內容分析
                string keysexfield = (from x in KeyMatch where x.Value == KeySex select x).FirstOrDefault().Key;
                string keystidfield = (from x in KeyMatch where x.Value == KeyStID select x).FirstOrDefault().Key;

                if ((keysexfield != null && keystidfield != null) && (keysexfield != "" && keystidfield != ""))
                {
                    string KeySexField = keysexfield;
                    string KeyStIDField = keystidfield;
                    string KeyFirst = keysexfield.Substring(0, 1);
                    string KeyStIDFirst = keystidfield.Substring(0, 1);

                    // Start is the sex header row and End the ID header row. With sex at C2 and ID
                    // at D1, addition = 1 - 2 = -1.
                    int Start = Convert.ToInt16(KeySexField.Replace(KeyFirst, ""));
                    int End = Convert.ToInt16(KeyStIDField.Replace(KeyStIDFirst, ""));
                    int addition = End - Start;

                    //找所有col
                    List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");

                    // Walks every cell in the ID column in document order rather than a fixed row
                    // range, so any number of records is checked.
                    for (int i = 0; i < cnodes.Count; i++)
                    {
                        TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                        if (ra != null && ra.value.Contains(KeyStIDFirst))
                        {
                            string idnumber = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                            string Row = ra.value.Replace(KeyStIDFirst, "");

                            // Empty cells and the header itself, whose text contains 身分, are
                            // skipped.
                            if (idnumber.Length != 0 && !idnumber.Contains("身分"))
                            {
                                // A value is accepted only when it is ten characters long and its
                                // second character is 1 or 2. Anything else, such as nine
                                // characters or a letter in second place, is reported as not an ID
                                // number.
                                if (idnumber.Length == 10 && (idnumber.Substring(1, 1) == "1" || idnumber.Substring(1, 1) == "2"))
                                {
                                    string Sex = idnumber.Substring(1, 1) == "1" ? "男" : "女";
                                    // The sex cell is found by shifting the ID row by addition: an
                                    // ID at D3 with addition -1 reads C4.
                                    string Field = TORSALIONodeHelper.getFieldValueString(StartNode, KeyFirst + (Convert.ToInt16(Row) - addition)).Replace(" ", "");

                                    // The finding names the sex column together with the ID's row,
                                    // for example C3, in both the message and the location.
                                    if (Sex != Field)
                                        resultinfos.Add(new ResultInfo("【" + KeyFirst + Row + "】欄位 " + Field + " 錯誤，因身分證第二碼為" + idnumber.Substring(1, 1) + "應此性別應為：" + Sex, -50, "1-1-OK=" + KeyFirst + Row + "=" + KeyFirst + Row));
                                }
                                else
                                    resultinfos.Add(new ResultInfo("【" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "】欄位 " + idnumber + " 錯誤，此不符身分證號碼內容", -50, "1-1-OK=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value));

                            }
                        }
                    }
                }
                else
                {
                    resultinfos.Add(new ResultInfo("找不到性別或身分證字號欄位，無法進行資料比對", -50, ""));
                }


            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -50, ""));


            return resultinfos;
        }


        /// <summary>
        /// 比對入學資格
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_04(TORSALIONode StartNode)
        {
            // Checks that each three-character admission code agrees with the graduation text in
            // its row. Text ending in 畢業 requires 001 and text ending in 修業 requires 004; any
            // other text is reported against the graduation cell.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找所有col
                List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                                

                //判斷是否有值
                #region -----判斷是否有值-----  

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                    if (ttt == null)
                    {
                        rowC_1.RemoveAt(i);
                        i--;
                    }
                    
                }

                for (int i = 0; i < rowC_2.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                    if (ttt != null)
                    {
                        rowC_1.Add(rowC_2[i]);
                    }
                }

                #endregion
                

                
                //依關鍵字，找欄位位置
                #region -----依關鍵字，找欄位位置-----  

                string KeyGrade = "";
                string KeyGradeID = "";
                // Maps header reference to header text for the graduation and admission-code
                // headers.
                Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    // Stops once two header references are stored.
                    if (KeyMatch.Count == 2)
                    {
                        break;
                    }

                    TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                    if (r != null)
                    {
                        string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                        // 畢業 locates the graduation column and 入學資格 the admission-code column. A
                        // header containing both counts only as graduation because that test comes
                        // first.
                        if (v1.Contains("畢業"))
                        {
                            KeyGrade = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);

                        }
                        else if (v1.Contains("入學資格"))
                        {
                            KeyGradeID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                    }

                }

                #endregion
                

                //進行內容內容分析
                string keygradefield = (from x in KeyMatch where x.Value == KeyGrade select x).FirstOrDefault().Key;
                string keygradeidfield = (from x in KeyMatch where x.Value == KeyGradeID select x).FirstOrDefault().Key;

                // Only the admission-code header is required. When the graduation header is
                // missing, KeyGradefirst stays empty and a fallback column is used below.
                if (keygradeidfield != null && keygradeidfield != "" )
                {
                    string KeyGradeIDField = keygradeidfield;
                    // Guarded against null because the graduation header is optional here.
                    string KeyGradefirst = (keygradefield != null ? keygradefield.Substring(0, 1) : "");                    
                    string KeyGradeIDFirst = keygradeidfield.Substring(0, 1);

                    
                    
                    List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cnodes.Count; i++)
                    {
                        TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                        // Visits every cell in the admission-code column.
                        if (ra != null && ra.value.Contains(KeyGradeIDFirst))
                        {
                            string studentidnumber = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                            string Row = ra.value.Replace(KeyGradeIDFirst, "");

                            string studentidnumber2 = studentidnumber;
                            // excelalpahbet is the end cell used in locations. It starts as the
                            // code cell itself and moves if the code is joined from several cells.
                            string excelalpahbet = KeyGradeIDFirst + Row;

                            // Empty cells and the header, whose text contains 入學, are skipped.
                            if (studentidnumber.Length != 0 && !studentidnumber.Contains("入學"))
                            {
                                // A value shorter than three characters is treated as one digit of
                                // a code split over three adjacent columns. With the code column
                                // K, cells K, L and M of the same row are joined, and the end cell
                                // becomes M plus the row.
                                if (studentidnumber.Length < 3)
                                {
                                    studentidnumber2 = "";
                                    string _fields = GetColsByCharLength(Convert.ToChar(KeyGradeIDFirst), 3);
                                    for (int i2 = 0; i2 < _fields.Length; i2++)
                                            studentidnumber2 += TORSALIONodeHelper.getFieldValueString(StartNode, _fields.Substring(i2, 1) + Row).Replace(" ", "");

                                    excelalpahbet = _fields.Substring(2, 1) + Row;
                                }

                                // Any value that is not three characters after this step, whether
                                // joined or typed whole, is reported as not an admission code.
                                if(studentidnumber2.Length == 3)
                                {
                                    string Field = "";
                                    string excelalpahbetStudentField = "";
                                    if(keygradefield != null && keygradefield != ""   )
                                    {
                                        Field = TORSALIONodeHelper.getFieldValueString(StartNode, KeyGradefirst + Row).Replace(" ", "");
                                        excelalpahbetStudentField = KeyGradefirst + Row;
                                    }
                                    else
                                    {
                                        // Fallback when no graduation header was found:
                                        // GetColsByCharLength with K and 4 gives "KLMN", and index
                                        // 3 picks N.
                                        string _fields = GetColsByCharLength(Convert.ToChar(KeyGradeIDFirst), 4);
                                        Field = TORSALIONodeHelper.getFieldValueString(StartNode, _fields.Substring(3, 1) + Row).Replace(" ", "");
                                        excelalpahbetStudentField = _fields.Substring(3, 1) + Row;
                                    }

                                    string Field2 = Field;
                                    // Only the last two characters decide the case, so text of any
                                    // length ending in 畢業 or 修業 is accepted. Field2 keeps the full
                                    // text for the message.
                                    if (Field.Length > 2)
                                        Field = Field.Substring(Field.Length - 2, 2);

                                    switch (Field)
                                    {
                                        case "畢業":
                                            if (studentidnumber2 != "001")
                                                resultinfos.Add(new ResultInfo("【" + KeyGradeIDFirst + Row + "】欄位 " + studentidnumber2 + " 錯誤，因國中畢業 因此入學資格代號應為：001", -50, "1-1-OK=" + KeyGradeIDFirst + Row + "=" + excelalpahbet));
                                            break;

                                        case "修業":
                                           if (studentidnumber2 != "004")
                                                resultinfos.Add(new ResultInfo("【" + KeyGradeIDFirst + Row + "】欄位 " + studentidnumber2 + " 錯誤，因國中修業 因此入學資格代號應為：004", -50, "1-1-OK=" + KeyGradeIDFirst + Row + "=" + excelalpahbet));
                                            break;

                                        // Any other ending, including an empty cell, is reported
                                        // against the graduation cell rather than the code cell.
                                        default:
                                            resultinfos.Add(new ResultInfo("【" + excelalpahbetStudentField + "】欄位 " + Field2 + " 錯誤，不符畢業國中內容", -50, "1-1-OK=" + excelalpahbetStudentField + "=" + excelalpahbetStudentField));
                                            break;
                                    }
                                }
                                else
                                {
                                    // Covers code values of the wrong length, both typed whole and
                                    // joined from three cells.
                                    resultinfos.Add(new ResultInfo("【" + KeyGradeIDFirst + Row + "】欄位 " + studentidnumber2 + " 錯誤，資料不符入學資格代號內容", -50, "1-1-OK=" + KeyGradeIDFirst + Row + "=" + excelalpahbet));
                                }
                                
                            }
                        }
                    }
                }
                else
                {
                    resultinfos.Add(new ResultInfo("找不到入學資格欄位，無法進行資料比對", -50, ""));
                }


                    

            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -50, ""));


            return resultinfos;
        }
        /// <summary>
        /// 合併儲存格判斷
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_05(TORSALIONode StartNode)
        {
            // Compares the sheet's merged ranges with a fixed expected list in both directions. A
            // merge not on the list is reported as a wrong range, and a listed range with no merge
            // is reported as needing one.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {

                // Each entry has the form "range,label". The part before the comma is matched
                // exactly against a mergeCell ref, and the label is used only in messages.
                List<string> mergecols = new List<string>
                {
                    "B1:C1,學號欄位",
                    "D1:D2,身分證號碼欄位",
                    "E1:J1,出生欄位",
                    "E2:F2,出生年欄位",
                    "G2:H2,出生月欄位",
                    "I2:J2,出生日欄位",
                    "K1:N2,入學資格欄位",
                    "O1:O2,備註欄位"
                };

                // Adds thirteen merges for each of the fourteen odd rows 3 to 29: two-row vertical
                // merges for columns D to O and a B:C merge on the odd row. That gives 8 + 14 × 13
                // = 190 expected entries.
                for (int i = 3; i <= 29; i += 2)
                {
                    mergecols.Add("D" + i + ":D" + (i + 1) + ",身分證號碼");
                    mergecols.Add("E" + i + ":E" + (i + 1) + ",出生年分割1");
                    mergecols.Add("F" + i + ":F" + (i + 1) + ",出生年分割2");
                    mergecols.Add("G" + i + ":G" + (i + 1) + ",出生月分割1");
                    mergecols.Add("H" + i + ":H" + (i + 1) + ",出生月分割2");
                    mergecols.Add("I" + i + ":I" + (i + 1) + ",出生日分割1");
                    mergecols.Add("J" + i + ":J" + (i + 1) + ",出生日分割2");
                    mergecols.Add("K" + i + ":K" + (i + 1) + ",入學資格代號分割1");
                    mergecols.Add("L" + i + ":L" + (i + 1) + ",入學資格代號分割2");
                    mergecols.Add("M" + i + ":M" + (i + 1) + ",入學資格代號分割2");
                    mergecols.Add("N" + i + ":N" + (i + 1) + ",入學資格畢業國中");
                    mergecols.Add("O" + i + ":O" + (i + 1) + ",備註");
                    mergecols.Add("B" + i + ":C" + i + ",學號");
                }

                // mergeCell nodes are collected from the whole tree under StartNode.
                List<TORSALIONode> mergenodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "mergeCell");
                for (int ii = 0; ii < mergenodes.Count; ii++)
                {
                    // Merge nodes without a ref attribute are ignored.
                    if(mergenodes[ii].attributes.Find(mergenodes[ii].ByAttrName("ref")) != null)
                     {
                        string refv = mergenodes[ii].attributes.Find(mergenodes[ii].ByAttrName("ref")).value;

                        bool isfind = false;
                        for (int iii = 0; iii < mergecols.Count; iii++)
                        {
                            // Matching is plain string equality, so the ref must have the same
                            // case and corner order as the list, for example D3:D4.
                            string contain = mergecols[iii].Split(',').GetValue(0).ToString();
                            if (contain == refv)
                            {
                                // A matched entry is removed, so a second mergeCell with the same
                                // ref finds nothing and is reported as a wrong range. The removal
                                // also leaves only unmatched entries for the final loop.
                                mergecols.RemoveAt(iii);
                                isfind = true;
                                break;
                            }
                        }

                        if(isfind == false)
                        {
                            // The ref is split on ':' into its two corners for the location, so
                            // GetValue(1) expects a ref that contains a colon.
                            string first = refv.Split(':').GetValue(0).ToString();
                            string last = refv.Split(':').GetValue(1).ToString();
                            resultinfos.Add(new ResultInfo("【" + refv + "】欄位 此合併儲存格的範圍錯誤", -50, "1-1-OK=" + first + "=" + last));
                        }                        
                    }
                }


                // Whatever remains in mergecols never appeared in the sheet, and each gets its own
                // -50 finding with its label.
                for (int ii = 0; ii < mergecols.Count; ii++)
                {
                    string cell = mergecols[ii].Split(',').GetValue(0).ToString();
                    string start = cell.Split(':').GetValue(0).ToString();
                    string end = cell.Split(':').GetValue(1).ToString();
                    resultinfos.Add(new ResultInfo("範圍【" + cell + "】" + mergecols[ii].Split(',').GetValue(1).ToString() + " 需合併儲存格", -50, "1-1-OK=" + start + "=" + end));
                }
            }
            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -50, ""));


            return resultinfos;
        }
    

        /// <summary>
        /// 檢查表單頁首
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_06(TORSALIONode StartNode)
        {
            // Compares twelve fixed header cells with exact expected texts. Each mismatch carries
            // its own negative value, from -20 for the year, month and day labels up to -160 for
            // K1.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //依關鍵字，找欄位位置
                string a1 = TORSALIONodeHelper.getFieldValueString(StartNode, "A1");
                string a2 = TORSALIONodeHelper.getFieldValueString(StartNode, "A2");
                string b1 = TORSALIONodeHelper.getFieldValueString(StartNode, "B1");
                string b2 = TORSALIONodeHelper.getFieldValueString(StartNode, "B2");
                string c2 = TORSALIONodeHelper.getFieldValueString(StartNode, "C2");
                string d1 = TORSALIONodeHelper.getFieldValueString(StartNode, "D1");
                string e1 = TORSALIONodeHelper.getFieldValueString(StartNode, "E1");
                string e2 = TORSALIONodeHelper.getFieldValueString(StartNode, "E2");
                string g2 = TORSALIONodeHelper.getFieldValueString(StartNode, "G2");
                string i2 = TORSALIONodeHelper.getFieldValueString(StartNode, "I2");
                string k1 = TORSALIONodeHelper.getFieldValueString(StartNode, "K1");
                string o1 = TORSALIONodeHelper.getFieldValueString(StartNode, "O1");

                // Values are compared exactly, without the space stripping the other checks use,
                // so a header with an extra space is reported.
                if (a1 != "科別代號")
                    resultinfos.Add(new ResultInfo("【A1】欄位 " + a1 + " 錯誤，內容應為：科別代號", -80, "1-1-OK=A1=A1"));
                if (a2 != "科別名稱")
                    resultinfos.Add(new ResultInfo("【A2】欄位 " + a2 + " 錯誤，內容應為：科別名稱", -80, "1-1-OK=A2=A2"));
                if (b1 != "學號")
                    resultinfos.Add(new ResultInfo("【B1】欄位 " + b1 + " 錯誤，內容應為：學號", -40, "1-1-OK=B1=B1"));
                if (b2 != "姓名")
                    resultinfos.Add(new ResultInfo("【B2】欄位 " + b2 + " 錯誤，內容應為：姓名", -40, "1-1-OK=B2=B2"));
                if (c2 != "性別")
                    resultinfos.Add(new ResultInfo("【C2】欄位 " + c2 + " 錯誤，內容應為：性別", -40, "1-1-OK=C2=C2"));
                if (d1 != "身分證號碼")
                    resultinfos.Add(new ResultInfo("【D1】欄位 " + d1 + " 錯誤，內容應為：身分證號碼", -100, "1-1-OK=D1=D1"));
                if (e1 != "出生")
                    resultinfos.Add(new ResultInfo("【E1】欄位 " + e1 + " 錯誤，內容應為：出生", -40, "1-1-OK=E1=E1"));
                if (e2 != "年")
                    resultinfos.Add(new ResultInfo("【E2】欄位 " + e2 + " 錯誤，內容應為：年", -20, "1-1-OK=E2=E2"));
                if (g2 != "月")
                    resultinfos.Add(new ResultInfo("【G2】欄位 " + g2 + " 錯誤，內容應為：月", -20, "1-1-OK=G2=G2"));
                if (i2 != "日")
                    resultinfos.Add(new ResultInfo("【I2】欄位 " + i2 + " 錯誤，內容應為：日", -20, "1-1-OK=I2=I2"));
                if (k1 != "入學資格(證明文件)")
                    resultinfos.Add(new ResultInfo("【K1】欄位 " + k1 + " 錯誤，內容應為：入學資格(證明文件)", -160, "1-1-OK=K1=K1"));
                if (o1 != "備註")
                    resultinfos.Add(new ResultInfo("【O1】欄位 " + o1 + " 錯誤，內容應為：備註", -40, "1-1-OK=O1=O1"));
            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表（缺少34個字）", -680, ""));


            return resultinfos;
        }

        

        /// <summary>
        /// 檢查生日
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_07(TORSALIONode StartNode)
        {
            // Checks each roster name's birth value, six characters that may be typed in one cell
            // or split over adjacent columns, against a fixed table keyed by name. Each finding is
            // -10, and names never found cost -10 apiece.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找所有col
                List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                //判斷是否有值
                #region -----判斷是否有值-----  

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                    if (ttt == null)
                    {
                        rowC_1.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < rowC_2.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                    if (ttt != null)
                    {
                        rowC_1.Add(rowC_2[i]);
                    }
                }

                #endregion




                //依關鍵字，找欄位位置
                #region -----依關鍵字，找欄位位置-----  

                string KeyName = "";
                string KeyBirth = "";
                // Maps header reference to header text for the name and birth headers.
                Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    // The scan stops once two headers are stored.
                    if (KeyMatch.Count == 2)
                    {
                        break;
                    }

                    TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                    if (r != null)
                    {
                        string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                        // The name keyword is tested first, so a header containing both keywords
                        // counts as the name header.
                        if (v1.Contains("姓名"))
                        {
                            KeyName = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);

                        }
                        else if (v1.Contains("出生"))
                        {
                            KeyBirth = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                    }

                }

                #endregion


                //進行內容內容分析
                string keynamefield = (from x in KeyMatch where x.Value == KeyName select x).FirstOrDefault().Key;
                string keybirthfield = (from x in KeyMatch where x.Value == KeyBirth select x).FirstOrDefault().Key;

                if ((keynamefield != null && keybirthfield != null) && (keynamefield != "" && keybirthfield != "" ))
                {
                    // backup keeps the birth header reference, such as E1, so a merge starting at
                    // that cell can be found.
                    string backup = keybirthfield;

                    string KeyFirst = keynamefield.Substring(0, 1);
                    string KeyBirthFirst = keybirthfield.Substring(0, 1);

                    
                    //找B欄位是否有合併
                    string BColname = "";
                    string BColAlpa = "";

                    // The last merge whose ref contains the header reference plus ':' wins. With
                    // E1:J1, BColname becomes "E1:J1".
                    List<TORSALIONode> mergenodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "mergeCell");
                    for (int ii = 0; ii < mergenodes.Count; ii++)
                        if (mergenodes[ii].attributes.Find(mergenodes[ii].ByAttrName("ref")) != null && mergenodes[ii].attributes.Find(mergenodes[ii].ByAttrName("ref")).value.Contains(backup + ":"))
                            BColname = mergenodes[ii].attributes.Find(mergenodes[ii].ByAttrName("ref")).value;

                    // When such a merge exists, the end column is the first character after "E1:".
                    // GetColsByCharChar then turns E and J into "EFGHIJ", the columns that
                    // together hold one birth value.
                    if( BColname != "" )
                    {
                        string first = KeyBirthFirst;
                        string end = BColname.Replace(backup + ":", "").Substring(0, 1);
                        BColAlpa = GetColsByCharChar(Convert.ToChar(first), Convert.ToChar(end));
                    }


                    //***************判斷***************
                    Dictionary<string, string> cardidcheck = new Dictionary<string, string>();
                    cardidcheck.Add("武嵋嵋", "730218");
                    cardidcheck.Add("邵金瑜", "730217");
                    cardidcheck.Add("邱惠朗", "730113");
                    cardidcheck.Add("金惠甹", "730211");
                    cardidcheck.Add("侯保貴", "740209");
                    cardidcheck.Add("姜陵贏", "721023");
                    cardidcheck.Add("姚樺軒", "730714");
                    cardidcheck.Add("段雅惠", "721114");
                    cardidcheck.Add("胡千慧", "731006");
                    cardidcheck.Add("范佳薇", "730622");
                    cardidcheck.Add("唐珮菁", "730830");
                    cardidcheck.Add("夏欣怡", "721215");
                    cardidcheck.Add("孫柔君", "730602");
                    cardidcheck.Add("徐文芳", "730420");
                    //***************判斷***************

                    List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    // Walks every cell in the name column and uses the name cell's row to find the
                    // birth cells.
                    for (int i = 0; i < cnodes.Count; i++)
                    {
                        TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                        if (ra != null && ra.value.Contains(KeyFirst))
                        {
                            string name = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                            string Row = ra.value.Replace(KeyFirst, "");

                            // Names are matched after spaces are removed. A name that appears
                            // twice is checked once, because its entry is gone by then and its
                            // second occurrence falls to the else branch below.
                            if (cardidcheck.ContainsKey(name))
                            {
                                //抓出生日
                                string bdayvalue = TORSALIONodeHelper.getFieldValueString(StartNode, KeyBirthFirst + Row).Replace(" ", "");
                                
                                //往上
                                if(bdayvalue.Length == 0)
                                    Row = (Convert.ToInt16(Row) - 1).ToString();

                                // If the birth cell in the name's row is empty, the row above is
                                // used. This fits the two-row merges starting at odd rows that
                                // s1101_05 expects: a name in row 4 reads birth cells in row 3,
                                // and Row keeps the shifted value for the message.
                                bdayvalue = TORSALIONodeHelper.getFieldValueString(StartNode, KeyBirthFirst + Row).Replace(" ", "");

                                // Starts from the single birth cell. If that cell already holds
                                // six characters, the loop exits at once and bdaylastalpabet stays
                                // empty.
                                string bdayleftover = bdayvalue;
                                int bdayjumptimes = 0;
                                string bdaylastalpabet = "";

                                // Widens the read until six characters are collected, trying up to
                                // six times. After the sixth try the loop gives up and keeps
                                // whatever it last built.
                                while (true)
                                {
                                    if (bdayleftover.Length == 6)
                                        break;

                                    bdayjumptimes++;
                                    if (bdayjumptimes > 6)
                                        break;

                                    // The first try uses the merged header's columns when one was
                                    // found. With "EFGHIJ" and one digit in each of E3 to J3, it
                                    // joins all six cells and records J as the last column.
                                    if (bdayjumptimes == 1 && BColAlpa.Length > 0)
                                    {
                                        bdayleftover = "";
                                        for (int i2 = 0; i2 < BColAlpa.Length; i2++)
                                        {
                                            bdayleftover += TORSALIONodeHelper.getFieldValueString(StartNode, BColAlpa.Substring(i2, 1) + Row).Replace(" ", "");
                                        }
                                        // The last column read becomes the end of the reported
                                        // range.
                                        bdaylastalpabet = BColAlpa.Substring(BColAlpa.Length - 1, 1);
                                    }
                                    else
                                    {
                                        bdayleftover = "";
                                        
                                        // Later tries, or every try when no merged header was
                                        // found, join the first bdayjumptimes columns from the
                                        // birth column: E, then EF, EFG and so on. The span must
                                        // end by Z.
                                        string bdaycols = GetColsByCharLength(Convert.ToChar(KeyBirthFirst), bdayjumptimes);

                                        for (int i2 = 0; i2 < bdaycols.Length; i2++)
                                        {
                                            bdayleftover += TORSALIONodeHelper.getFieldValueString(StartNode, bdaycols.Substring(i2, 1) + Row).Replace(" ", "");
                                        }
                                        // Tracks the last column of this try so the finding can
                                        // span from the birth column to it.
                                        bdaylastalpabet = bdaycols.Substring(bdaycols.Length - 1, 1);
                                    }

                                }

                                // A wrong length and a wrong value give the same finding. The
                                // location spans the birth column to the last column read, on the
                                // possibly shifted row.
                                if (bdayleftover.Length != 6 || bdayleftover != cardidcheck[name])
                                {
                                    resultinfos.Add(new ResultInfo("【" + KeyBirthFirst + Row + ":" + bdaylastalpabet + Row + " - " + bdayleftover + "】欄位 " + name + " 的生日錯誤，應為：" + cardidcheck[name], -10, "1-1-OK=" + KeyBirthFirst + Row + "=" + bdaylastalpabet + Row));
                                }

                                // Removal marks the name as handled, both for repeated names and
                                // for the summary of missing names.
                                cardidcheck.Remove(name);
                            }
                            else if (!name.Contains("姓名") && !name.Contains("91") && !name.Contains("學號") && !name.Contains("性別") && !name.Contains("男") && !name.Contains("女"))
                            {
                                
                                // Other text in the name column, apart from header words, sex
                                // words and values containing "91", is reported as a person
                                // outside the first fourteen records.
                                resultinfos.Add(new ResultInfo("【" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "】欄位 " + name + " 錯誤，此人未在新生名冊前14筆內，無法進行生日資料比對", -10, "1-1-OK=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value));
                            }
                            
                        }
                    }


                    // Joins the names still unchecked with "、" for one summary finding.
                    string NoBdayNames = "";
                    foreach (KeyValuePair<string, string> pair in cardidcheck)
                    {
                        NoBdayNames += (NoBdayNames == "" ? pair.Key : "、" + pair.Key);
                    }
                    // The value scales with the number of missing names; three missing names give
                    // -30.
                    if (NoBdayNames != "")
                        resultinfos.Add(new ResultInfo("找不到：" + NoBdayNames + " 等人之相關生日資料", -10 * cardidcheck.Count, ""));
                   

                }
                else
                {
                    // Without both headers all fourteen comparisons are lost, so the value is -10
                    // × 14 = -140.
                    resultinfos.Add(new ResultInfo("找不到 出生 欄位，無法進行資料比對（缺少14筆資料）", -10 * 14, ""));
                }



            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -10 * 14, ""));


            return resultinfos;
        }

        /// <summary>
        /// 檢查科別
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_08(TORSALIONode StartNode)
        {
            // Looks up each student ID found in the ID column in a fixed table of department codes
            // and names, then compares both with the cells of that record. Each finding is -10,
            // and unseen IDs cost -10 apiece.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找所有col
                List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                //判斷是否有值
                #region -----判斷是否有值-----  

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                    if (ttt == null)
                    {
                        rowC_1.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < rowC_2.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                    if (ttt != null)
                    {
                        rowC_1.Add(rowC_2[i]);
                    }
                }

                #endregion



                //依關鍵字，找欄位位置
                #region -----依關鍵字，找欄位位置-----  

                string KeyDepartID = "";
                string KeyDepartName = "";
                string KeyStID = "";
                // Maps header reference to header text for the department code, department name
                // and student ID headers.
                Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                // This scan has no early stop, so every candidate is visited and a later header
                // with the same keyword overwrites the stored text.
                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                    if (r != null)
                    {
                        string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                        if (v1.Contains("科別代號"))
                        {
                            KeyDepartID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                        else if (v1.Contains("科別名稱"))
                        {
                            KeyDepartName = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                        else if (v1.Contains("學號"))
                        {
                            KeyStID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                    }

                }




                #endregion


                //進行內容內容分析
                string keydeptidfield = (from x in KeyMatch where x.Value == KeyDepartID select x).FirstOrDefault().Key;
                string keydeptnamefield = (from x in KeyMatch where x.Value == KeyDepartName select x).FirstOrDefault().Key;
                string keystidfield = (from x in KeyMatch where x.Value == KeyStID select x).FirstOrDefault().Key;

                // All three headers are required; without any one of them the whole comparison is
                // skipped.
                if ((keydeptidfield != null && keydeptnamefield != null  && keystidfield != null) && 
                    (keydeptidfield != "" && keydeptnamefield != "" && keystidfield != ""))
                {
                    string KeyDepartIDField = keydeptidfield;
                    string KeyDepartNameField = keydeptnamefield;
                    string KeyStIDField = keystidfield;
                    string KeyFirst = keydeptidfield.Substring(0, 1);
                    string KeyFirst2 = keydeptnamefield.Substring(0, 1);
                    string KeyStIDFirst = keystidfield.Substring(0, 1);

                    // Three header rows give two offsets. With code at A1, name at A2 and ID at
                    // B1, Start = 1, Start2 = 2 and End = 1, so addition = 0 and addition2 = -1.
                    // The ID in B3 is then checked against A3 for the code and A4 for the name.
                    int Start = Convert.ToInt16(KeyDepartIDField.Replace(KeyFirst, ""));
                    int Start2 = Convert.ToInt16(KeyDepartNameField.Replace(KeyFirst2, ""));
                    int End = Convert.ToInt16(KeyStIDField.Replace(KeyStIDFirst, ""));
                    int addition = End - Start;
                    int addition2 = End - Start2;

                    

                    //***************判斷***************
                    Dictionary<string, string> cardidcheck = new Dictionary<string, string>();
                    // Each value has the form "code,name" and is split on the comma when its ID is
                    // found.
                    cardidcheck.Add("911001", "506,室內佈置科");
                    cardidcheck.Add("911002", "401,商業經營科");
                    cardidcheck.Add("911003", "402,國際貿易科");
                    cardidcheck.Add("911004", "404,資料處理科");
                    cardidcheck.Add("911005", "503,幼兒保育科");
                    cardidcheck.Add("911006", "504,美容科");
                    cardidcheck.Add("911007", "401,商業經營科");
                    cardidcheck.Add("911008", "402,國際貿易科");
                    cardidcheck.Add("911009", "404,資料處理科");
                    cardidcheck.Add("911010", "503,幼兒保育科");
                    cardidcheck.Add("911011", "504,美容科");
                    cardidcheck.Add("911012", "506,室內佈置科");
                    cardidcheck.Add("911013", "401,商業經營科");
                    cardidcheck.Add("911014", "402,國際貿易科");
                    //***************判斷***************
                    

                    List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cnodes.Count; i++)
                    {
                        TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                        // Visits every cell in the ID column.
                        if (ra != null && ra.value.Contains(KeyStIDFirst))
                        {
                            string idnumber = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                            string Row = ra.value.Replace(KeyStIDFirst, "");

                            // Only values containing "91" count as IDs, which skips names and the
                            // header in a shared column. Other text is ignored without a finding.
                            if (idnumber.Length != 0 && !idnumber.Contains("學號") && idnumber.Contains("91"))
                            {
                                if (cardidcheck.ContainsKey(idnumber))
                                {
                                    // The split yields the expected code at index 0 and the
                                    // expected name at index 1.
                                    string[] idcompare = cardidcheck[idnumber].Split(',');

                                    string deptid = idcompare.GetValue(0).ToString();
                                    string deptname = idcompare.GetValue(1).ToString();

                                    string idalpabet1 = KeyFirst + (Convert.ToInt16(Row) - addition);
                                    string idalpabet2 = KeyFirst2 + (Convert.ToInt16(Row) - addition2);
                                    // deptnamealpabet holds the text of the code cell and
                                    // deptidalpabet the text of the name cell, and the comparisons
                                    // below pair them that way.
                                    string deptnamealpabet = TORSALIONodeHelper.getFieldValueString(StartNode, idalpabet1).Replace(" ", "");
                                    string deptidalpabet = TORSALIONodeHelper.getFieldValueString(StartNode, idalpabet2).Replace(" ", "");



                                    if (deptid != deptnamealpabet)
                                        resultinfos.Add(new ResultInfo("【" + idalpabet1 + "】欄位 " + deptnamealpabet + " 錯誤，因學號：" + idnumber + "者，科別代號應為：" + deptid, -10, "1-1-OK=" + idalpabet1 + "=" + idalpabet1));
                                    if (deptname != deptidalpabet)
                                        resultinfos.Add(new ResultInfo("【" + idalpabet2 + "】欄位 " + deptidalpabet + " 錯誤，因學號：" + idnumber + "者，科別名稱應為：" + deptname, -10, "1-1-OK=" + idalpabet2 + "=" + idalpabet2));

                                    // Removed after checking, so a repeated ID is reported as
                                    // outside the roster and only unseen IDs remain for the
                                    // summary.
                                    cardidcheck.Remove(idnumber);
                                }
                                else
                                {
                                    // An ID-like value that is not in the table, or has already
                                    // been checked, is reported against its own cell.
                                    resultinfos.Add(new ResultInfo("【" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "】欄位 " + idnumber + " 錯誤，此人未在新生名冊前14筆內，無法進行科別資料比對", -10, "1-1-OK=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value));
                                }
                            }
                        }
                    }


                    string NoBdayNames = "";
                    foreach (KeyValuePair<string, string> pair in cardidcheck)
                    {
                        NoBdayNames += (NoBdayNames == "" ? pair.Key : "、" + pair.Key);
                    }
                    // The value scales with the count of unseen IDs; two unseen IDs give -20.
                    if (NoBdayNames != "")
                        resultinfos.Add(new ResultInfo("找不到：" + NoBdayNames + " 等學號之相關科別資料", -10 * cardidcheck.Count, ""));

                }
                else
                {
                    // -140 covers all fourteen comparisons that could not run.
                    resultinfos.Add(new ResultInfo("找不到學號或科別代號或科別名稱欄位，無法進行資料比對（缺少14筆資料）", -10 * 14, ""));
                }

                

            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表（缺少14筆資料）", -10 * 14, ""));


            return resultinfos;
        }

        
            
        /// <summary>
        /// 檢查入學資格代號
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s1101_09(TORSALIONode StartNode)
        {
            // Compares the admission-qualification code for each student ID with a fixed table,
            // joining up to three adjacent cells when the code is split. Each finding is -10, and
            // unseen IDs cost -10 apiece.
            List<ResultInfo> resultinfos = new List<ResultInfo>();

            //依關鍵字，找欄位位置
            if (StartNode != null)
            {
                //找欄位
                TORSALIONode row_1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                TORSALIONode row_2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "2");

                //找所有col
                List<TORSALIONode> rowC_1 = TORSALIONodeHelper.SearchNodesByName(row_1, "c");
                List<TORSALIONode> rowC_2 = TORSALIONodeHelper.SearchNodesByName(row_2, "c");


                //判斷是否有值
                #region -----判斷是否有值-----  

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_1[i], "v");
                    if (ttt == null)
                    {
                        rowC_1.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < rowC_2.Count; i++)
                {
                    TORSALIONode ttt = TORSALIONodeHelper.SearchNodeByName(rowC_2[i], "v");
                    if (ttt != null)
                    {
                        rowC_1.Add(rowC_2[i]);
                    }
                }

                #endregion



                //依關鍵字，找欄位位置
                #region -----依關鍵字，找欄位位置-----  

                string KeyStudentID = "";
                string KeyGradeID = "";
                // Maps header reference to header text for the student ID and admission headers.
                Dictionary<string, string> KeyMatch = new Dictionary<string, string>();

                for (int i = 0; i < rowC_1.Count; i++)
                {
                    // Stops once two header references are stored.
                    if (KeyMatch.Count == 2)
                    {
                        break;
                    }

                    TORSALIOAttribute r = rowC_1[i].attributes.Find(rowC_1[i].ByAttrName("r"));
                    if (r != null)
                    {
                        string v1 = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);

                        // The student ID keyword is tested first, so a header containing both
                        // keywords counts as the ID header.
                        if (v1.Contains("學號"))
                        {
                            KeyStudentID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                        else if (v1.Contains("入學資格"))
                        {
                            KeyGradeID = v1;

                            if (!KeyMatch.ContainsKey(v1))
                                KeyMatch.Add(r.value, v1);
                        }
                    }

                }




                #endregion


                //進行內容內容分析
                string keystudentidfield = (from x in KeyMatch where x.Value == KeyStudentID select x).FirstOrDefault().Key;
                string keygradeidfield = (from x in KeyMatch where x.Value == KeyGradeID select x).FirstOrDefault().Key;

                if ((keystudentidfield != null && keygradeidfield != null) &&
                    (keystudentidfield != "" && keygradeidfield != ""))
                {
                    string KeyStudentIDField = keystudentidfield;
                    string KeyGradeIDField = keygradeidfield;
                    string KeyFirst = keystudentidfield.Substring(0, 1);
                    string KeyFirst2 = keygradeidfield.Substring(0, 1);
                    

                    int Start = Convert.ToInt16(KeyStudentIDField.Replace(KeyFirst, ""));
                    int End = Convert.ToInt16(KeyGradeIDField.Replace(KeyFirst2, ""));
                    // Here the offset is Start - End, the ID header row minus the code header row.
                    // With both headers in row 1, such as B1 and K1, addition is 0 and the ID in
                    // B3 is compared with K3.
                    int addition = Start - End;



                    //***************判斷***************
                    Dictionary<string, string> cardidcheck = new Dictionary<string, string>();
                    // Expected three-character codes keyed by student ID. Entries are removed as
                    // they are checked, so the ones left are the IDs never seen.
                    cardidcheck.Add("911001", "001");
                    cardidcheck.Add("911002", "004");
                    cardidcheck.Add("911003", "001");
                    cardidcheck.Add("911004", "004");
                    cardidcheck.Add("911005", "004");
                    cardidcheck.Add("911006", "004");
                    cardidcheck.Add("911007", "001");
                    cardidcheck.Add("911008", "001");
                    cardidcheck.Add("911009", "004");
                    cardidcheck.Add("911010", "001");
                    cardidcheck.Add("911011", "004");
                    cardidcheck.Add("911012", "001");
                    cardidcheck.Add("911013", "004");
                    cardidcheck.Add("911014", "001");
                    //***************判斷***************


                    List<TORSALIONode> cnodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cnodes.Count; i++)
                    {
                        TORSALIOAttribute ra = cnodes[i].attributes.Find(cnodes[i].ByAttrName("r"));
                        if (ra != null && ra.value.Contains(KeyFirst))
                        {
                            string idnumber = TORSALIONodeHelper.getFieldValueString(StartNode, ra.value).Replace(" ", "");
                            string Row = ra.value.Replace(KeyFirst, "");

                            // Only values containing "91" are treated as IDs; the header and other
                            // text are skipped without a finding.
                            if (idnumber.Length != 0 && !idnumber.Contains("學號") && idnumber.Contains("91"))
                            {
                                if (cardidcheck.ContainsKey(idnumber))
                                {
                                    // idalpabet1b keeps the first cell of the code for the
                                    // message, while idalpabet1 moves to the last cell read if the
                                    // code has to be joined.
                                    string idalpabet1 = KeyFirst2 + (Convert.ToInt16(Row) - addition);
                                    string idalpabet1b = idalpabet1;
                                    string cardcompare = cardidcheck[idnumber];

                                    //找資料
                                    
                                    string idalpabet2 = TORSALIONodeHelper.getFieldValueString(StartNode, idalpabet1).Replace(" ", "");
                                    string idalpabet2b = idalpabet2;
                                    int giveup = 0;
                                    // If the code cell does not hold three characters, the loop
                                    // tries one, two and then three columns from the code column
                                    // on the ID's row (K, KL, KLM), stopping at the first
                                    // three-character result. After three tries the last join is
                                    // kept even if its length is wrong.
                                    while (idalpabet2b.Length != 3)
                                    {
                                        giveup++;
                                        if (giveup > 3)
                                            break;
                                        
                                        idalpabet2b = "";
                                        string codes = GetColsByCharLength(Convert.ToChar(KeyFirst2), giveup);
                                        for (int i2 = 0; i2 < codes.Length; i2++)
                                        {
                                            idalpabet2b += TORSALIONodeHelper.getFieldValueString(StartNode, codes.Substring(i2, 1) + Row).Replace(" ", "");                                            
                                        }

                                        // The end cell becomes the last column of this try, so
                                        // joining K3, L3 and M3 gives M3.
                                        idalpabet1 = codes.Substring(codes.Length - 1, 1) + (Convert.ToInt16(Row) - addition);

                                    }


                                    // A wrong length and a wrong code give the same finding,
                                    // located from the first cell to the last cell read.
                                    if (cardcompare != idalpabet2b)
                                        resultinfos.Add(new ResultInfo("【" + idalpabet1b + ":" + idalpabet1 + "】欄位 " + idalpabet2b + " 錯誤，因學號：" + idnumber + "者，入學資格代號應為：" + cardcompare, -10, "1-1-OK=" + idalpabet1b + "=" + idalpabet1));
                                    
                                    // Removed after checking, so a repeated ID falls to the else
                                    // branch as outside the roster.
                                    cardidcheck.Remove(idnumber);
                                }
                                else
                                {
                                    resultinfos.Add(new ResultInfo("【" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "】欄位 " + idnumber + " 錯誤，此人未在新生名冊前14筆內，無法進行科別資料比對", -10, "1-1-OK=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value + "=" + cnodes[i].attributes.Find(cnodes[i].ByAttrName("r")).value));
                                }
                            }
                        }
                    }


                    string NoBdayNames = "";
                    foreach (KeyValuePair<string, string> pair in cardidcheck)
                    {
                        NoBdayNames += (NoBdayNames == "" ? pair.Key : "、" + pair.Key);
                    }
                    // The value scales with the count of unseen IDs, -10 for each one.
                    if (NoBdayNames != "")
                        resultinfos.Add(new ResultInfo("找不到：" + NoBdayNames + " 等學號之相關入學資格代號資料", -10 * cardidcheck.Count, ""));

                }
                else
                {
                    resultinfos.Add(new ResultInfo("找不到學號或入學資格欄位，無法進行資料比對", -50, ""));
                }



            }

            else
                resultinfos.Add(new ResultInfo("找不到【1-1-OK】之工作表", -10, ""));


            return resultinfos;
        }

        /// <summary>
        /// Returns the run of letters from StartAlphabet to EndAlphabet inclusive, so E and J give
        /// "EFGHIJ". Only uppercase A to Z are found, so any other character gives "". EndAlphabet
        /// must not come before StartAlphabet, or Substring throws.
        /// </summary>
        private static string GetColsByCharChar(char StartAlphabet, char EndAlphabet)
        {
            string sKeyword = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int a = sKeyword.IndexOf(StartAlphabet);
            int b = sKeyword.IndexOf(EndAlphabet);

            if (a != -1 && b != -1)
                return sKeyword.Substring(a, (b - a) + 1);
            else
                return "";
        }
        /// <summary>
        /// Returns GetQuantity letters starting at StartAlphabet, so K and 3 give "KLM". A start
        /// outside uppercase A to Z gives "", and a run past Z makes Substring throw. Only
        /// single-letter columns can be produced.
        /// </summary>
        private static string GetColsByCharLength(char StartAlphabet, int GetQuantity)
        {
            string sKeyword = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int a = sKeyword.IndexOf(StartAlphabet);

            if (a != -1)
                return sKeyword.Substring(a, GetQuantity);
            else
                return "";
        }

    }
}
