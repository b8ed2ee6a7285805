/*
 * Scores a worksheet called 6-0-OK against a fixed answer set. The sheet is held as a tree of row
 * nodes and cell (c) nodes. Check takes a question ID, lower-cases it and hands the same start
 * node to one of five private checks. Each check looks for the row whose r attribute is 1 and
 * treats it as the header row. Each check builds its own header map from that row and keeps no
 * state between calls: a matched header reference such as C1 is cut to its column letter C, and
 * data cells are then addressed by joining that letter with a row number. Every check returns a
 * list of ResultInfo findings, each with a message, a negative score and often a third string
 * built from the sheet name and cell references; a check that finds nothing returns an empty list.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check6
{
    /// <summary>
    /// Has no fields and only static members, so each call works only on the node passed in and on
    /// the locals it builds.
    /// </summary>
    public class Check_S60
    {
        /// <summary>
        /// 檢核主方法
        /// </summary>
        /// <param name="StepDetailQuestionID">問題代號</param>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts as an empty list, so an ID that matches no case returns an empty list rather
            // than null.
            List<ResultInfo> checkResult = new List<ResultInfo>();
            // ToLower makes the match case-insensitive, so S6001_03 reaches the third case. A null
            // ID throws NullReferenceException here, before any check runs.
            switch (StepDetailQuestionID.ToLower())
            {
                // Exactly one case can match, and it replaces the empty list with the list that
                // check builds; the start node is passed on unchanged.
                case "s6001_01":
                    checkResult = s6001_01(StartNode);
                    break;
                case "s6001_02":
                    checkResult = s6001_02(StartNode);
                    break;
                case "s6001_03":
                    checkResult = s6001_03(StartNode);
                    break;
                case "s6001_04":
                    checkResult = s6001_04(StartNode);
                    break;
                case "s6001_05":
                    checkResult = s6001_05(StartNode);
                    break;
            }

            // The result comes straight from the chosen check; this method adds nothing to it and
            // filters nothing out.
            return checkResult;
        }

        /// <summary>
        /// 檢核6-0-OK工作表是否包含標題列
        /// </summary>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        static List<ResultInfo> s6001_01(TORSALIONode StartNode)
        {
            // Stays empty when a header row exists, so an empty result means the sheet passed this
            // check.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // A null start node is read as the sheet being absent and gives a single -100 finding
            // instead of an exception.
            if (StartNode != null)
            {
                TORSALIONode pRow;
                // Looks for a row node whose r attribute is 1. Only its presence is tested here;
                // its cells are not read.
                pRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (pRow == null)
                {
                    // A sheet with no row 1 gets one -100 finding. The message is the same one
                    // s6001_03 and s6001_04 use for this case, though they score it -50.
                    checkResult.Add(new ResultInfo("找不到任何欄位", -100));
                }
            }
            else
                checkResult.Add(new ResultInfo("找不到【6-0-OK】之工作表", -100));

            // Holds at most one finding, because the two branches above each add exactly one and
            // are mutually exclusive.
            return checkResult;
        } 

        /// <summary>
        /// 檢核6-0-OK工作表欄位是否完整
        /// </summary>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        static List<ResultInfo> s6001_02(TORSALIONode StartNode)
        {
            // Findings collect here: one per missing header name, or a single whole-sheet finding.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // A missing sheet scores -360, the same score as a sheet with no header row, because
            // both cases count all 18 header characters as missing.
            if (StartNode != null)
            {
                TORSALIONode pRow;
                // The same header-row lookup as in s6001_01; s6001_03, s6001_04 and s6001_05
                // repeat it too.
                pRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (pRow != null)
                {
                    // Collects the header row's c nodes. Each one's r attribute holds a cell
                    // reference such as B1.
                    List<TORSALIONode> pCs = TORSALIONodeHelper.SearchNodesByName(pRow, "c");

                    // Drops cells without a v child, which are treated as empty header cells.
                    // After RemoveAt(i) the next cell slides into index i, so i-- makes the loop
                    // look at it. For example, with [A1, B1 (empty), C1], B1 is removed at i = 1,
                    // C1 moves to index 1, and i-- followed by i++ visits it.
                    for (int i = 0; i < pCs.Count; i++)
                        if (TORSALIONodeHelper.SearchNodeByName(pCs[i], "v") == null)
                        {
                            pCs.RemoveAt(i);
                            i--;
                        }

                    // The five required header texts. Each name found is removed from the list, so
                    // whatever is left after the scan is reported as missing.
                    List<string> fieldNames = new List<string> { "業務姓名", "客戶寶號", "交易年", "交易額", "部門名稱" };

                    // Walks the filtered header cells in order and tests each one against every
                    // name still unmatched.
                    for (int i = 0; i < pCs.Count; i++)
                    {
                        // Ends the scan early once every name has been matched.
                        if (fieldNames.Count == 0)
                            break;
                        // Finds the cell's r attribute using the node's own ByAttrName predicate.
                        // A cell without r is skipped and cannot match any name.
                        TORSALIOAttribute pCNo = pCs[i].attributes.Find(pCs[i].ByAttrName("r"));
                        // Only cells with a reference reach the name test, because the helper
                        // needs that reference to locate the cell's text.
                        if (pCNo != null)
                        {
                            // Asks the helper whether the cell at this reference holds the given
                            // field name. A non-null answer is taken as a match, and the name
                            // leaves the list.
                            for (int j = 0; j < fieldNames.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, pCNo.value, fieldNames[j]) != null)
                                    fieldNames.RemoveAt(j);
                        }
                    }

                    // Each missing name costs 20 points per character, so a three-character name
                    // gives -60 and a four-character one -80. The five names add up to 18
                    // characters, which is why losing all of them scores -360, the same as the two
                    // whole-sheet findings below.
                    for (int i = 0; i < fieldNames.Count; i++)
                        checkResult.Add(new ResultInfo("找不到【" + fieldNames[i] + "】欄位", -20 * fieldNames[i].Length, "6-0-OK=A1=E1"));
                }
                else
                    checkResult.Add(new ResultInfo("找不到附件一任何欄位（缺少18字）", -360, "6-0-OK=A1=E1"));
            }
            else
                checkResult.Add(new ResultInfo("找不到【6-0-OK】之工作表（缺少18字）", -360));

            // Returns the per-name findings, or the one whole-sheet finding from the else
            // branches.
            return checkResult;
        }

        /// <summary>
        /// 檢核6-0-OK工作表要有88、89、90、91、92年的交易
        /// </summary>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        static List<ResultInfo> s6001_03(TORSALIONode StartNode)
        {
            // Findings here are either one per required year that is absent, or a single finding
            // when the sheet, the header row or the year header is missing.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // Every branch of this check scores -50 per finding.
            if (StartNode != null)
            {
                TORSALIONode pRow;
                // The header row is needed only to locate the year column; the data rows are
                // scanned later from the start node.
                pRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (pRow != null)
                {
                    // The header row's cells, filtered below in the same way as in s6001_02.
                    List<TORSALIONode> pCs = TORSALIONodeHelper.SearchNodesByName(pRow, "c");

                    // Removes header cells with no v child; i-- compensates for the shift that
                    // RemoveAt causes.
                    for (int i = 0; i < pCs.Count; i++)
                        if (TORSALIONodeHelper.SearchNodeByName(pCs[i], "v") == null)
                        {
                            pCs.RemoveAt(i);
                            i--;
                        }

                    // A one-element list. Once the year header matches it becomes empty, and the
                    // loop stops on its next pass.
                    List<string> fieldNames = new List<string> { "交易年" };
                    // Maps a header reference, for example D1, to the field name found there.
                    // Dictionary.Add throws ArgumentException on a repeated key; the break after
                    // each match limits each cell to one entry.
                    Dictionary<string, string> fieldNameMacth = new Dictionary<string, string>();

                    // Scans the header cells until the year name has been placed in the map.
                    for (int i = 0; i < pCs.Count; i++)
                    {
                        if (fieldNames.Count == 0)
                            break;
                        // A header cell without an r attribute is skipped.
                        TORSALIOAttribute pCNo = pCs[i].attributes.Find(pCs[i].ByAttrName("r"));
                        if (pCNo != null)
                        {
                            // The inner loop tests the remaining names against this one cell.
                            for (int j = 0; j < fieldNames.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, pCNo.value, fieldNames[j]) != null)
                                {
                                    // Records where the name was found, removes the name from the
                                    // list, and breaks so that the removed index is not read
                                    // again.
                                    fieldNameMacth.Add(pCNo.value, fieldNames[j]);
                                    fieldNames.RemoveAt(j);
                                    break;
                                }
                        }
                    }

                    // One flag per required year. All five start false and are only ever set to
                    // true during the scan.
                    bool chk88 = false;
                    bool chk89 = false;
                    bool chk90 = false;
                    bool chk91 = false;
                    bool chk92 = false;

                    // Finds the reference mapped to the year name. With no match, FirstOrDefault
                    // on a dictionary returns a default pair whose Key is null, which the next
                    // test catches.
                    string col = fieldNameMacth.FirstOrDefault(x => x.Value == "交易年").Key;
                    if (col != null && col != "")
                    {
                        // Keeps only the first character of the header reference as the column
                        // letter, so D1 becomes D.
                        col = col.Substring(0, 1);

                        // Takes every c node under the sheet, not just the header row, so data
                        // rows are included.
                        List<TORSALIONode> pCNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int j = 0; j < pCNodes.Count; j++)
                        {
                            // A cell without an r attribute cannot be placed in a column and is
                            // ignored.
                            TORSALIOAttribute fieldNo = pCNodes[j].attributes.Find(pCNodes[j].ByAttrName("r"));
                            // A cell counts as part of the year column when its reference contains
                            // the column letter, such as D7 for column D. The header cell D1
                            // itself also passes, so its text is tested like any other.
                            if (fieldNo != null)
                                if (fieldNo.value.Contains(col))
                                {
                                    // Spaces are removed before the tests, so a cell reading "9 0"
                                    // still sets the 90 flag. Because Contains is used, text that
                                    // merely includes the two digits, such as 1988, also sets the
                                    // 88 flag.
                                    string year = TORSALIONodeHelper.getFieldValueString(StartNode, fieldNo.value).Replace(" ", "");

                                    // Each test is independent, so a single cell can set more than
                                    // one flag if its text contains several of the digit pairs.
                                    if (year.Contains("88"))
                                        chk88 = true;
                                    if (year.Contains("89"))
                                        chk89 = true;
                                    if (year.Contains("90"))
                                        chk90 = true;
                                    if (year.Contains("91"))
                                        chk91 = true;
                                    if (year.Contains("92"))
                                        chk92 = true;

                                    // Stops scanning once all five years have been seen. The &
                                    // operator on bools evaluates every operand but gives the same
                                    // result as &&.
                                    if (chk88 & chk89 & chk90 & chk91 & chk92)
                                        break;
                                }
                        }

                        // Adds one -50 finding for each year never seen, so a sheet containing
                        // none of the five years scores -250. The third argument names the whole
                        // column as col:col, for example D:D.
                        if (!chk88 || !chk89 || !chk90 || !chk91 || !chk92)
                        {
                            if (!chk88)
                                checkResult.Add(new ResultInfo("找不到交易年為88之交易", -50, "6-0-OK=" + col + ":" + col + "=Type.Missing"));
                            if (!chk89)
                                checkResult.Add(new ResultInfo("找不到交易年為89之交易", -50, "6-0-OK=" + col + ":" + col + "=Type.Missing"));
                            if (!chk90)
                                checkResult.Add(new ResultInfo("找不到交易年為90之交易", -50, "6-0-OK=" + col + ":" + col + "=Type.Missing"));
                            if (!chk91)
                                checkResult.Add(new ResultInfo("找不到交易年為91之交易", -50, "6-0-OK=" + col + ":" + col + "=Type.Missing"));
                            if (!chk92)
                                checkResult.Add(new ResultInfo("找不到交易年為92之交易", -50, "6-0-OK=" + col + ":" + col + "=Type.Missing"));
                        }
                    }
                    else
                    {
                        // Reached when no header cell held the year name. In that case no per-year
                        // findings are made, only this single one.
                        checkResult.Add(new ResultInfo("找不到交易年欄位", -50));
                    }
                }
                else
                    checkResult.Add(new ResultInfo("找不到任何欄位", -50));
            }
            else
                checkResult.Add(new ResultInfo("找不到【6-0-OK】之工作表", -50));

            // Returns the per-year findings, or the one structural finding from the else branches.
            return checkResult;
        }

        /// <summary>
        /// 檢核6-0-OK工作表交易額是否符合定義
        /// </summary>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        static List<ResultInfo> s6001_04(TORSALIONode StartNode) 
        {
            // Findings here name individual amount cells that matched nothing, expected amounts
            // that never appeared, or one structural problem.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // A missing sheet gives a single -50 finding and nothing else.
            if (StartNode != null)
            {
                TORSALIONode pRow;
                // The header row is needed to find both the amount column and the year column.
                pRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (pRow != null)
                {
                    // The header cells, filtered below in the same way as the earlier checks.
                    List<TORSALIONode> pCs = TORSALIONodeHelper.SearchNodesByName(pRow, "c");

                    // Removes header cells without a v child, using the same i-- adjustment as in
                    // s6001_02.
                    for (int i = 0; i < pCs.Count; i++)
                        if (TORSALIONodeHelper.SearchNodeByName(pCs[i], "v") == null)
                        {
                            pCs.RemoveAt(i);
                            i--;
                        }

                    // Both the amount header and the year header are required: the amount column
                    // is compared, and the year column tells which rows to leave out.
                    List<string> fieldNames = new List<string> { "交易額", "交易年" };
                    // Maps each matched header reference to its name, as in s6001_03.
                    Dictionary<string, string> fieldNameMacth = new Dictionary<string, string>();

                    // Ends once both names are placed, or when the header cells run out.
                    for (int i = 0; i < pCs.Count; i++)
                    {
                        if (fieldNames.Count == 0)
                            break;
                        TORSALIOAttribute pCNo = pCs[i].attributes.Find(pCs[i].ByAttrName("r"));
                        if (pCNo != null)
                        {
                            for (int j = 0; j < fieldNames.Count; j++)
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, pCNo.value, fieldNames[j]) != null)
                                {
                                    // Records the match, removes the name, and breaks so that the
                                    // shifted list is not indexed with a stale j.
                                    fieldNameMacth.Add(pCNo.value, fieldNames[j]);
                                    fieldNames.RemoveAt(j);
                                    break;
                                }
                        }
                    }

                    // Each lookup gives null when its header was not found. The test below needs
                    // both, and otherwise makes only the single combined finding.
                    string colForm = fieldNameMacth.FirstOrDefault(x => x.Value == "交易額").Key;
                    string colYear = fieldNameMacth.FirstOrDefault(x => x.Value == "交易年").Key;

                    if (colForm != null && colForm != "" && colYear != null && colYear != "")
                    {
                        // Reduces each header reference to its first character, the column letter
                        // used to build data-cell references.
                        colForm = colForm.Substring(0, 1);
                        colYear = colYear.Substring(0, 1);

                        // The expected amounts, stored as text and compared with each cell's value
                        // by exact string equality. Some values appear more than once, and each
                        // match removes one occurrence, so a value listed twice must appear in two
                        // cells. Whatever is still in the list after the scan is reported as
                        // missing.
                        List<string> formDatas = new List<string> { "28079590", "4403050", "3143140", "6761880", "748000", "48501110", "10142640", "5472950", "2351860", "3297000", "35145110", "5983450", "27924000", "15026400", "1028500", "21300320", "11169680", "55568700", "9209750", "2227940", "2674750", "1028750", "669940", "27798840", "14991970", "9351360", "5499780", "18207450", "3153720", "837210", "36516000", "27794320", "109900", "3143140", "3038340", "637420", "3796500", "658400", "11304770", "2589510", "8200440", "4895550", "4915400", "23666580", "24601320", "2461760", "2648600", "4628250", "20500240", "483560", "28998000", "6204020", "1912260", "1582560", "8052720", "1978200", "1604540", "1186920", "9567180", "4999800", "75647190", "24601320", "2126040", "1142960", "11085780", "1667060", "3599750", "18702720", "58861660", "1246400", "4180970", "5916540", "8789000", "4915400", "2523960", "5890500", "68557960", "3646700", "22820940", "20501100", "11599200", "20197380", "1963080", "13627680", "69975400", "4707660", "1829650", "5184900", "3005280", "2962800", "12411950", "22227480", "527520", "20097810", "13937400", "2076840", "26620910", "823000", "249280", "17184000", "1963080", "2477760", "219800", "6985560", "2337840", "4207500", "1758400", "3866400", "4527820", "20501100", "3076800", "2857400", "2274700", "15034140", "13100910", "8387410", "1265550", "1051380", "39019690", "739860", "269220", "24487200", "5799600", "16993620", "2769480", "29489310", "14247120", "27410220", "2967300", "2629620", "54516690", "890100", "2670300", "2745270", "3076800", "29636640", "7732800", "7732800", "4180970", "28079590", "22227480", "13271580", "19692180", "19692180", "8200440", "4403050", "13763120", "6761880", "4450500", "1927530", "32517980", "15065292", "9666000", "14368740", "7013520", "9263460", "3132250", "194700", "22820940", "2351860", "2022160", "11599200", "11599200", "4100220", "2441790", "21404240", "21404240", "11059650", "5983450", "27924000", "15026400", "1028500", "11169680", "1830180", "1830180", "3560400", "27798840", "5184900", "8831840", "22227480", "5499780", "1111050", "527520", "527520", "18207450", "3153720", "18172230", "18172230", "823000", "823000", "615360", "1651480", "17184000", "11126250", "1963080", "1401840", "6069150", "3716640", "3716640", "12388800", "9710640", "5770680", "3037200", "13711590", "1758400", "841500", "841500", "8200440", "4895550", "748000", "16053180", "4915400", "3076800", "9870900", "15034140", "8504160", "2461760", "2648600", "13128120", "1878300", "39019690", "981540", "3236880", "10740000", "2787480", "2787480", "16993620", "4073850", "4073850", "30427920", "14247120", "1978200", "26755300", "26624430", "4695750", "3037200", "9846090", "4999800", "3076800", "3076800", "11085780", "4675680", "14556840", "4915400", "1753310", "3599750", "1618440", "21975720", "1884540", "1246400", "34987700", "19691020", "30996950", "2395820", "9677250", "5703500", "43395730", "35372990", "4220160", "37804800", "12908100", "3396440", "20473470", "9069500", "7441140", "3333150", "5719850", "3991550", "19186600", "4461940", "15021420", "1654950", "8353450", "28783200", "4144280", "3209080", "2132060", "4308080", "3497750", "18962480", "2945320", "26205600", "4692120", "3956000", "2063820", "1577070", "4692120", "28783200", "2395820", "4264120", "4461940", "20751240", "4796650", "11085780", "1324300", "6600330", "6538200", "5095750", "39927140", "1698220", "25355560", "31361620", "3165120", "6732000", "4020500", "83874100", "89344150", "3165120", "65084400", "19741800", "2025400", "29864970", "10144750", "43280100", "9464500", "5349500", "10081750", "9939450", "2110080", "20131800", "4224990", "5925600", "27924000", "3240640", "5055400", "4769660", "3121160", "4197300", "44678720", "4571840", "21909600", "6884340", "3956000", "2122230", "3348840", "4999800", "39523200", "3494820", "3165120", "2483740", "33604620", "11373500", "15489720", "1791700", "1985940", "8845800", "12108250", "100846900", "2025400" };

                        // Scans every c node in the sheet for cells in the amount column.
                        List<TORSALIONode> pCNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int j = 0; j < pCNodes.Count; j++)
                        {
                            // Cells without an r attribute are skipped.
                            TORSALIOAttribute fieldNo = pCNodes[j].attributes.Find(pCNodes[j].ByAttrName("r"));
                            if (fieldNo != null)
                                if (fieldNo.value.Contains(colForm) && fieldNo.value != colForm + "1")
                                {
                                    bool chkformData = false;
                                    // The amount text is compared exactly as the helper returns
                                    // it. Unlike the year text in s6001_03, no spaces are
                                    // stripped.
                                    string formData = TORSALIONodeHelper.getFieldValueString(StartNode, fieldNo.value);
                                    // Builds the same-row year reference by removing the amount
                                    // letter and adding the year letter. With amounts in E and
                                    // years in C, E12 becomes 12 and then C12.
                                    string year = TORSALIONodeHelper.getFieldValueString(StartNode, colYear + fieldNo.value.Replace(colForm, ""));

                                    // Rows whose year is exactly 93 are left out entirely: their
                                    // amount neither uses up a list entry nor produces a finding.
                                    if (year == "93")
                                        continue;

                                    // Linear search through the remaining expected values. The
                                    // first equal entry is removed, so a later cell cannot match
                                    // the same occurrence.
                                    for (int f = 0; f < formDatas.Count; f++)
                                    {
                                        if (formData == formDatas[f])
                                        {
                                            formDatas.RemoveAt(f);
                                            chkformData = true;
                                            break;
                                        }
                                    }

                                    // An amount with no remaining match costs -50 and names that
                                    // single cell; this includes a second copy of a value that is
                                    // listed only once.
                                    if (!chkformData)
                                        checkResult.Add(new ResultInfo(fieldNo.value + "欄位為多的或錯誤的內容", -50, "6-0-OK=" + fieldNo.value + "=" + fieldNo.value));
                                }
                        }

                        // Each expected amount that no row matched adds its own -50 finding,
                        // pointing at the whole amount column.
                        if (formDatas.Count > 0)
                        {
                            for (int f = 0; f < formDatas.Count; f++)
                            {
                                checkResult.Add(new ResultInfo("找不到【" + formDatas[f] + "" + "", -50, "6-0-OK=" + colForm + ":" + colForm + "=Type.Missing"));
                            }
                        }
                    }
                    else
                    {
                        // Reached when either header is missing. One finding covers both cases,
                        // pointing at the header range.
                        checkResult.Add(new ResultInfo("找不到交易額或交易年欄位", -50, "6-0-OK=A1=E1"));
                    }
                }
                else
                    checkResult.Add(new ResultInfo("找不到任何欄位", -50));
            }
            else
                checkResult.Add(new ResultInfo("找不到【6-0-OK】之工作表", -50));

            // Returns the cell-level findings, or the single structural finding.
            return checkResult;
        }


        /// <summary>
        /// 檢核6-0-OK工作表業務姓名、客戶寶號、交易年、交易額、部門名稱是否符合定義
        /// </summary>
        /// <param name="StartNode">由該節點開始搜尋</param>
        /// <returns>檢核結果</returns>
        static List<ResultInfo> s6001_05(TORSALIONode StartNode)
        {
            // Findings cover the row count, each row's year, amount, customer, dealer and
            // department, and how many expected rows were never matched.
            List<ResultInfo> checkResult = new List<ResultInfo>();

            // A missing sheet gives one -50 finding, unlike the -100 findings used for the other
            // failures in this check.
            if (StartNode != null)
            {
                TORSALIONode pRow;
                // The header row anchors the column search; data cells are reached later by
                // reference.
                pRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (pRow != null)
                {
                    // Counts every row node under the sheet, header row included. Fewer than 350
                    // rows or more than 450 rows each add -50, and only one of the two can apply
                    // to a given count.
                    List<TORSALIONode> pCs = TORSALIONodeHelper.SearchNodesByName(StartNode, "row");

                    if (pCs.Count < 350)
                        checkResult.Add(new ResultInfo("內容需有民國88年至92年的所有交易", -50));
                    if (pCs.Count > 450)
                        checkResult.Add(new ResultInfo("資料內容過多，請檢查內容是否有誤", -50));

                    // All five headers are required before any row data is compared.
                    List<string> fieldNames = new List<string>{ "部門名稱", "業務姓名", "交易年", "交易額", "客戶寶號" };
                    // Maps each matched header reference to its field name, so that each field's
                    // column letter can be read back out.
                    Dictionary<string, string> fieldNameMacth = new Dictionary<string, string>();

                    // Unlike the other checks, header cells without a value are not filtered out
                    // first; a cell matches only if the helper finds a name at its reference.
                    List<TORSALIONode> pCNodes = TORSALIONodeHelper.SearchNodesByName(pRow, "c");

                    // Stops when all five names are placed, when the cells run out, or when the
                    // row guard below triggers.
                    for (int j = 0; j < pCNodes.Count; j++)
                    {
                        if (fieldNames.Count == 0)
                            break;
                        // Stops once a cell's parent row has an r value above 1. Convert.ToInt32
                        // throws FormatException if that value is not numeric; a parent with no r
                        // attribute does not stop the loop.
                        if (pCNodes[j].ParentNode.attributes.Find(pCNodes[j].ParentNode.ByAttrName("r")) != null && Convert.ToInt32(pCNodes[j].ParentNode.attributes.Find(pCNodes[j].ParentNode.ByAttrName("r")).value) > 1)
                            break;
                        // A cell without an r attribute is passed over and cannot supply a header.
                        TORSALIOAttribute pCNo = pCNodes[j].attributes.Find(pCNodes[j].ByAttrName("r"));
                        if (pCNo != null)
                        {
                            for (int i = 0; i < fieldNames.Count; i++)
                            {
                                // The first remaining name the helper finds at this reference is
                                // recorded, and the break stops one cell from claiming two names.
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, pCNo.value, fieldNames[i]) != null)
                                {
                                    fieldNameMacth.Add(pCNo.value, fieldNames[i]);
                                    fieldNames.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }

                    // Row data is compared only when all five headers were found; otherwise the
                    // else branch lists the names that are still missing.
                    if (fieldNames.Count == 0)
                    {
                        // Each Key is non-null here because all five names were matched. The first
                        // character of each reference is that field's column letter.
                        string colDeptName = fieldNameMacth.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);
                        string colDealerName = fieldNameMacth.FirstOrDefault(x => x.Value == "業務姓名").Key.Substring(0, 1);
                        string colYear = fieldNameMacth.FirstOrDefault(x => x.Value == "交易年").Key.Substring(0, 1);
                        string colForm = fieldNameMacth.FirstOrDefault(x => x.Value == "交易額").Key.Substring(0, 1);
                        string colCustomerName = fieldNameMacth.FirstOrDefault(x => x.Value == "客戶寶號").Key.Substring(0, 1);

                        // The eighty dictionaries that follow each map an expected amount to the
                        // customer text that must appear in the same row. Keys starting with N
                        // stand for a second row whose amount equals an existing key in the same
                        // dictionary, because a dictionary cannot hold one key twice.
                        Dictionary<string, string> record = new Dictionary<string, string>
                        {
                            { "14991970", "有萬貿易股份有限公司" },
                            { "5499780", "羽田機械股份有限公司" }
                        };
                        Dictionary<string, string> record1 = new Dictionary<string, string>
                        {
                            { "6761880", "中衛聯合開發公司" },
                            { "748000", "中衛聯合開發公司" },
                            { "483560", "善品精機股份有限公司" },
                            { "1582560", "菱生精密工業股份有限公司" },
                            { "11085780", "達亞汽車股份有限公司" },
                            { "1667060", "達亞汽車股份有限公司" }
                        };
                        Dictionary<string, string> record2 = new Dictionary<string, string>
                        {
                            { "27794320", "東興振業股份有限公司" },
                            { "109900", "東興振業股份有限公司" },
                            { "11304770", "洽興金屬工業股份公司" },
                            { "2589510", "洽興金屬工業股份公司" },
                            { "24601320", "詮讚興業公司" },
                            { "2126040", "詮讚興業公司" },
                            { "1142960", "詮讚興業公司" }
                        };
                        Dictionary<string, string> record3 = new Dictionary<string, string>
                        {
                            { "4628250", "現代農牧股份有限公司" },
                            { "4999800", "楓原設計公司" }
                        };
                        Dictionary<string, string> record4 = new Dictionary<string, string>
                        {
                            { "4403050", "大喬機械公司" },
                            { "3143140", "大喬機械公司" },
                            { "9351360", "百容電子股份有限公司" },
                            { "28998000", "喬福機械工業股份有限公司" },
                            { "75647190", "溪泉電器工廠股份公司" }
                        };
                        Dictionary<string, string> record5 = new Dictionary<string, string>
                        {
                            { "48501110", "天源義記機械股份公司" },
                            { "55568700", "四維企業(股)公司" },
                            { "9209750", "四維企業(股)公司" },
                            { "2227940", "四維企業(股)公司" }
                        };
                        Dictionary<string, string> record6 = new Dictionary<string, string>
                        {
                            { "8052720", "雅企科技(股)" },
                            { "1978200", "雅企科技(股)" }
                        };
                        Dictionary<string, string> record7 = new Dictionary<string, string>
                        {
                            { "35145110", "台灣釜屋電機股份有限公司" },
                            { "5983450", "台灣釜屋電機股份有限公司" },
                            { "27798840", "永輝興電機工業股份公司" }
                        };
                        Dictionary<string, string> record8 = new Dictionary<string, string>
                        {
                            { "10142640", "太平洋汽門工業股份公司" },
                            { "658400", "長生營造股份有限公司" },
                            { "24601320", "國光血清疫苗製造公司" },
                            { "2461760", "國光血清疫苗製造公司" },
                            { "1604540", "集上科技股份有限公司" },
                            { "1186920", "集上科技股份有限公司" }
                        };
                        Dictionary<string, string> record9 = new Dictionary<string, string>
                        {
                            { "28079590", "九華營造工程股份有限公司" },
                            { "3796500", "金興鋼鐵股份有限公司" },
                            { "2648600", "國豐電線工廠股份有限公司" },
                            { "58861660", "鐶琪塑膠股份有限公司" },
                            { "1246400", "鐶琪塑膠股份有限公司" }
                        };
                        Dictionary<string, string> record10 = new Dictionary<string, string>
                        {
                            { "3143140", "金泰成粉廠股份有限公司" },
                            { "3038340", "金泰成粉廠股份有限公司" },
                            { "637420", "金泰成粉廠股份有限公司" },
                            { "3599750", "諾貝爾生物有限公司" },
                            { "18702720", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record11 = new Dictionary<string, string>
                        {
                            { "21300320", "台灣製罐工業股份有限公司" },
                            { "11169680", "台灣製罐工業股份有限公司" },
                            { "23666580", "家鄉事業股份有限公司" }
                        };
                        Dictionary<string, string> record12 = new Dictionary<string, string>
                        {
                            { "18207450", "亞智股份有限公司" },
                            { "3153720", "佳樂電子股份有限公司" },
                            { "837210", "佳樂電子股份有限公司" },
                            { "6204020", "惠亞工程股份有限公司" },
                            { "1912260", "惠亞工程股份有限公司" }
                        };
                        Dictionary<string, string> record13 = new Dictionary<string, string>
                        {
                            { "4915400", "原帥電機股份有限公司" },
                            { "9567180", "新益機械工廠股份公司" }
                        };
                        Dictionary<string, string> record14 = new Dictionary<string, string>
                        {
                            { "5472950", "台中精機廠股份有限公司" },
                            { "2351860", "台中精機廠股份有限公司" },
                            { "3297000", "台灣航空電子股份公司" },
                            { "36516000", "昆信機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record15 = new Dictionary<string, string>
                        {
                            { "27924000", "台灣勝家實業股份有限公司" },
                            { "15026400", "台灣勝家實業股份有限公司" },
                            { "1028500", "台灣勝家實業股份有限公司" },
                            { "2674750", "永光壓鑄企業公司" },
                            { "1028750", "永光壓鑄企業公司" },
                            { "669940", "永光壓鑄企業公司" },
                            { "8200440", "英業達股份有限公司" },
                            { "4895550", "英業達股份有限公司" },
                            { "20500240", "麥柏股份有限公司" }
                        };
                        // First dictionary of the group that is placed in records89.
                        Dictionary<string, string> record88 = new Dictionary<string, string>
                        {
                            { "4180970", "九和汽車股份有限公司" },
                            { "2962800", "有萬貿易股份有限公司" },
                            { "22227480", "羽田機械股份有限公司" },
                            { "527520", "羽田機械股份有限公司" },
                            { "2745270", "漢寶農畜產企業公司" }
                        };
                        Dictionary<string, string> record88_1 = new Dictionary<string, string>
                        {
                            { "24487200", "善品精機股份有限公司" },
                            { "5799600", "善品精機股份有限公司" },
                            { "2769480", "菱生精密工業股份有限公司" },
                            { "2670300", "達亞汽車股份有限公司" }
                        };
                        Dictionary<string, string> record88_2 = new Dictionary<string, string>
                        {
                            { "2337840", "洽興金屬工業股份公司" },
                            { "2629620", "新寶纖維股份有限公司" }
                        };
                        Dictionary<string, string> record88_3 = new Dictionary<string, string>
                        {
                            { "26620910", "周家合板股份有限公司" },
                            { "823000", "周家合板股份有限公司" },
                            { "4207500", "科隆實業股份有限公司" },
                            { "1758400", "科隆實業股份有限公司" },
                            { "39019690", "現代農牧股份有限公司" },
                            { "739860", "現代農牧股份有限公司" }
                        };
                        Dictionary<string, string> record88_4 = new Dictionary<string, string>
                        {
                            { "12411950", "百容電子股份有限公司" },
                            { "54516690", "溪泉電器工廠股份公司" },
                            { "890100", "溪泉電器工廠股份公司" }
                        };
                        Dictionary<string, string> record88_5 = new Dictionary<string, string>
                        {
                            { "2523960", "天源義記機械股份公司" },
                            { "2477760", "欣中天然氣股份有限公司" },
                            { "219800", "欣中天然氣股份有限公司" }
                        };
                        Dictionary<string, string> record88_6 = new Dictionary<string, string>
                        {
                            { "20501100", "台灣保谷光學股份有限公司" },
                            { "11599200", "台灣保谷光學股份有限公司" },
                            { "17184000", "東陽實業(股)公司" },
                            { "1963080", "東陽實業(股)公司" },
                            { "29489310", "雅企科技(股)" },
                            { "14247120", "雅企科技(股)" },
                            { "3076800", "遠東氣體工業股份公司" }
                        };
                        Dictionary<string, string> record88_7 = new Dictionary<string, string>
                        {
                            { "1963080", "台灣釜屋電機股份有限公司" },
                            { "4707660", "正五傑機械股份有限公司" },
                            { "1829650", "正五傑機械股份有限公司" },
                            { "5184900", "永輝興電機工業股份公司" },
                            { "3005280", "永輝興電機工業股份公司" },
                            { "1265550", "強安鋼架工程股份有限公司" },
                            { "1051380", "強安鋼架工程股份有限公司" }
                        };
                        Dictionary<string, string> record88_8 = new Dictionary<string, string>
                        {
                            { "6985560", "長生營造股份有限公司" },
                            { "15034140", "國光血清疫苗製造公司" }
                        };
                        Dictionary<string, string> record88_9 = new Dictionary<string, string>
                        {
                            { "5916540", "九華營造工程股份有限公司" },
                            { "13100910", "國豐電線工廠股份有限公司" },
                            { "8387410", "國豐電線工廠股份有限公司" }
                        };
                        Dictionary<string, string> record88_10 = new Dictionary<string, string>
                        {
                            { "2274700", "真正精機股份有限公司" },
                            { "29636640", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record88_11 = new Dictionary<string, string>
                        {
                            { "68557960", "比力機械工業股份公司" },
                            { "3646700", "比力機械工業股份公司" },
                            { "69975400", "台灣製罐工業股份有限公司" },
                            { "20501100", "家鄉事業股份有限公司" },
                            { "3076800", "家鄉事業股份有限公司" },
                            { "2857400", "家鄉事業股份有限公司" }
                        };
                        Dictionary<string, string> record88_12 = new Dictionary<string, string>
                        {
                            { "20097810", "亞智股份有限公司" },
                            { "13937400", "亞智股份有限公司" },
                            { "2076840", "佳樂電子股份有限公司" },
                            { "16993620", "惠亞工程股份有限公司" }
                        };
                        Dictionary<string, string> record88_13 = new Dictionary<string, string>
                        {
                            { "8789000", "中友開發建設股份有限公司" },
                            { "4915400", "中友開發建設股份有限公司" },
                            { "4527820", "原帥電機股份有限公司" },
                            { "27410220", "新益機械工廠股份公司" },
                            { "2967300", "新益機械工廠股份公司" }
                        };
                        Dictionary<string, string> record88_14 = new Dictionary<string, string>
                        {
                            { "5890500", "日南紡織股份有限公司" },
                            { "22820940", "台中精機廠股份有限公司" },
                            { "20197380", "台灣航空電子股份公司" },
                            { "249280", "昆信機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record88_15 = new Dictionary<string, string>
                        {
                            { "13627680", "台灣勝家實業股份有限公司" },
                            { "3866400", "英業達股份有限公司" },
                            { "269220", "麥柏股份有限公司" }
                        };
                        // First dictionary of the group placed in records90. Here some keys come
                        // in pairs, a plain amount and the same amount with N in front, so that
                        // two rows with equal amounts for one dealer can both match.
                        Dictionary<string, string> record89 = new Dictionary<string, string>
                        {
                            { "7732800", "九和汽車股份有限公司" },
                            { "N7732800", "九和汽車股份有限公司" },
                            { "4180970", "九和汽車股份有限公司" },
                            { "22227480", "羽田機械股份有限公司" },
                            { "5499780", "羽田機械股份有限公司" },
                            { "1111050", "羽田機械股份有限公司" },
                            { "527520", "羽田機械股份有限公司" },
                            { "N527520", "羽田機械股份有限公司" },
                            { "14556840", "漢寶農畜產企業公司" },
                            { "4915400", "漢寶農畜產企業公司" }
                        };
                        Dictionary<string, string> record89_1 = new Dictionary<string, string>
                        {
                            { "6761880", "中衛聯合開發公司" },
                            { "4450500", "中衛聯合開發公司" },
                            { "1927530", "中衛聯合開發公司" },
                            { "30427920", "菱生精密工業股份有限公司" },
                            { "11085780", "達亞汽車股份有限公司" },
                            { "4675680", "達亞汽車股份有限公司" }
                        };
                        Dictionary<string, string> record89_2 = new Dictionary<string, string>
                        {
                            { "6069150", "東興振業股份有限公司" },
                            { "13711590", "洽興金屬工業股份公司" },
                            { "4695750", "新寶纖維股份有限公司" },
                            { "3037200", "新寶纖維股份有限公司" }
                        };
                        // The N-prefixed keys in this dictionary mean four of its entries cover
                        // two amounts that each appear twice.
                        Dictionary<string, string> record89_3 = new Dictionary<string, string>
                        {
                            { "18172230", "周家合板股份有限公司" },
                            { "N18172230", "周家合板股份有限公司" },
                            { "823000", "周家合板股份有限公司" },
                            { "N823000", "周家合板股份有限公司" },
                            { "615360", "周家合板股份有限公司" },
                            { "1758400", "科隆實業股份有限公司" },
                            { "39019690", "現代農牧股份有限公司" },
                            { "981540", "現代農牧股份有限公司" },
                            { "9846090", "楓原設計公司" },
                            { "4999800", "楓原設計公司" },
                            { "3076800", "楓原設計公司" },
                            { "N3076800", "楓原設計公司" }
                        };
                        Dictionary<string, string> record89_4 = new Dictionary<string, string>
                        {
                            { "19692180", "大喬機械公司" },
                            { "N19692180", "大喬機械公司" },
                            { "8200440", "大喬機械公司" },
                            { "4403050", "大喬機械公司" },
                            { "8831840", "百容電子股份有限公司" },
                            { "10740000", "喬福機械工業股份有限公司" },
                            { "2787480", "喬福機械工業股份有限公司" },
                            { "N2787480", "喬福機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record89_5 = new Dictionary<string, string>
                        {
                            { "32517980", "天源義記機械股份公司" },
                            { "15065292", "天源義記機械股份公司" },
                            { "9666000", "天源義記機械股份公司" },
                            { "3716640", "欣中天然氣股份有限公司" },
                            { "N3716640", "欣中天然氣股份有限公司" }
                        };
                        Dictionary<string, string> record89_6 = new Dictionary<string, string>
                        {
                            { "11599200", "台灣保谷光學股份有限公司" },
                            { "N11599200", "台灣保谷光學股份有限公司" },
                            { "4100220", "台灣保谷光學股份有限公司" },
                            { "2441790", "台灣保谷光學股份有限公司" },
                            { "17184000", "東陽實業(股)公司" },
                            { "11126250", "東陽實業(股)公司" },
                            { "1963080", "東陽實業(股)公司" },
                            { "1401840", "東陽實業(股)公司" },
                            { "841500", "科隆實業股份有限公司" },
                            { "N841500", "科隆實業股份有限公司" },
                            { "14247120", "雅企科技(股)" },
                            { "1978200", "雅企科技(股)" },
                            { "1753310", "遠東氣體工業股份公司" }
                        };
                        Dictionary<string, string> record89_7 = new Dictionary<string, string>
                        {
                            { "11059650", "台灣釜屋電機股份有限公司" },
                            { "5983450", "台灣釜屋電機股份有限公司" },
                            { "3560400", "正五傑機械股份有限公司" },
                            { "27798840", "永輝興電機工業股份公司" },
                            { "5184900", "永輝興電機工業股份公司" },
                            { "1878300", "強安鋼架工程股份有限公司" }
                        };
                        Dictionary<string, string> record89_8 = new Dictionary<string, string>
                        {
                            { "14368740", "太平洋汽門工業股份公司" },
                            { "3037200", "長生營造股份有限公司" },
                            { "15034140", "國光血清疫苗製造公司" },
                            { "8504160", "國光血清疫苗製造公司" },
                            { "2461760", "國光血清疫苗製造公司" },
                            { "26755300", "集上科技股份有限公司" }
                        };
                        Dictionary<string, string> record89_9 = new Dictionary<string, string>
                        {
                            { "28079590", "九華營造工程股份有限公司" },
                            { "22227480", "九華營造工程股份有限公司" },
                            { "13271580", "九華營造工程股份有限公司" },
                            { "9710640", "金興鋼鐵股份有限公司" },
                            { "5770680", "金興鋼鐵股份有限公司" },
                            { "2648600", "國豐電線工廠股份有限公司" },
                            { "1246400", "鐶琪塑膠股份有限公司" }
                        };
                        Dictionary<string, string> record89_10 = new Dictionary<string, string>
                        {
                            { "12388800", "金泰成粉廠股份有限公司" },
                            { "9870900", "真正精機股份有限公司" },
                            { "3599750", "諾貝爾生物有限公司" },
                            { "1618440", "諾貝爾生物有限公司" },
                            { "21975720", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record89_11 = new Dictionary<string, string>
                        {
                            { "194700", "比力機械工業股份公司" },
                            { "11169680", "台灣製罐工業股份有限公司" },
                            { "1830180", "台灣製罐工業股份有限公司" },
                            { "N1830180", "台灣製罐工業股份有限公司" },
                            { "3076800", "家鄉事業股份有限公司" },
                            { "13128120", "國豐電線工廠股份有限公司" },
                            { "34987700", "鐶琪塑膠股份有限公司" }
                        };
                        Dictionary<string, string> record89_12 = new Dictionary<string, string>
                        {
                            { "7013520", "太平洋汽門工業股份公司" },
                            { "18207450", "亞智股份有限公司" },
                            { "3153720", "佳樂電子股份有限公司" },
                            { "16993620", "惠亞工程股份有限公司" },
                            { "4073850", "惠亞工程股份有限公司" },
                            { "N4073850", "惠亞工程股份有限公司" },
                            { "1884540", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record89_13 = new Dictionary<string, string>
                        {
                            { "13763120", "中友開發建設股份有限公司" },
                            { "16053180", "原帥電機股份有限公司" },
                            { "4915400", "原帥電機股份有限公司" },
                            { "26624430", "新益機械工廠股份公司" }
                        };
                        Dictionary<string, string> record89_14 = new Dictionary<string, string>
                        {
                            { "9263460", "日南紡織股份有限公司" },
                            { "3132250", "日南紡織股份有限公司" },
                            { "22820940", "台中精機廠股份有限公司" },
                            { "2351860", "台中精機廠股份有限公司" },
                            { "2022160", "台中精機廠股份有限公司" },
                            { "1651480", "昆信機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record89_15 = new Dictionary<string, string>
                        {
                            { "21404240", "台灣航空電子股份公司" },
                            { "N21404240", "台灣航空電子股份公司" },
                            { "27924000", "台灣勝家實業股份有限公司" },
                            { "15026400", "台灣勝家實業股份有限公司" },
                            { "1028500", "台灣勝家實業股份有限公司" },
                            { "8200440", "英業達股份有限公司" },
                            { "4895550", "英業達股份有限公司" },
                            { "748000", "英業達股份有限公司" },
                            { "3236880", "麥柏股份有限公司" }
                        };
                        // First dictionary of the group placed in records91.
                        Dictionary<string, string> record90 = new Dictionary<string, string>
                        {
                            { "19691020", "九和汽車股份有限公司" },
                            { "3991550", "有萬貿易股份有限公司" },
                            { "4461940", "羽田機械股份有限公司" },
                            { "6600330", "漢寶農畜產企業公司" }
                        };
                        Dictionary<string, string> record90_1 = new Dictionary<string, string>
                        {
                            { "5703500", "中衛聯合開發公司" },
                            { "28783200", "善品精機股份有限公司" },
                            { "4264120", "菱生精密工業股份有限公司" },
                            { "1324300", "達亞汽車股份有限公司" }
                        };
                        Dictionary<string, string> record90_2 = new Dictionary<string, string>
                        {
                            { "3209080", "東興振業股份有限公司" },
                            { "18962480", "洽興金屬工業股份公司" },
                            { "11085780", "詮讚興業公司" }
                        };
                        Dictionary<string, string> record90_3 = new Dictionary<string, string>
                        {
                            { "8353450", "周家合板股份有限公司" },
                            { "2945320", "科隆實業股份有限公司" },
                            { "1577070", "現代農牧股份有限公司" }
                        };
                        Dictionary<string, string> record90_4 = new Dictionary<string, string>
                        {
                            { "2395820", "大喬機械公司" },
                            { "19186600", "百容電子股份有限公司" },
                            { "4796650", "溪泉電器工廠股份公司" }
                        };
                        Dictionary<string, string> record90_5 = new Dictionary<string, string>
                        {
                            { "43395730", "天源義記機械股份公司" },
                            { "9069500", "四維企業(股)公司" },
                            { "2132060", "欣中天然氣股份有限公司" }
                        };
                        Dictionary<string, string> record90_6 = new Dictionary<string, string>
                        {
                            { "37804800", "台灣保谷光學股份有限公司" },
                            { "4144280", "東陽實業(股)公司" },
                            { "6538200", "遠東氣體工業股份公司" }
                        };
                        Dictionary<string, string> record90_7 = new Dictionary<string, string>
                        {
                            { "3396440", "台灣釜屋電機股份有限公司" },
                            { "7441140", "正五傑機械股份有限公司" },
                            { "5719850", "永輝興電機工業股份公司" },
                            { "2063820", "強安鋼架工程股份有限公司" }
                        };
                        Dictionary<string, string> record90_8 = new Dictionary<string, string>
                        {
                            { "3497750", "長生營造股份有限公司" },
                            { "4461940", "集上科技股份有限公司" }
                        };
                        Dictionary<string, string> record90_9 = new Dictionary<string, string>
                        {
                            { "30996950", "九華營造工程股份有限公司" },
                            { "1698220", "鐶琪塑膠股份有限公司" }
                        };
                        Dictionary<string, string> record90_10 = new Dictionary<string, string>
                        {
                            { "4308080", "金泰成粉廠股份有限公司" },
                            { "3956000", "真正精機股份有限公司" },
                            { "5095750", "諾貝爾生物有限公司" },
                            { "39927140", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record90_11 = new Dictionary<string, string>
                        {
                            { "35372990", "比力機械工業股份公司" },
                            { "4692120", "家鄉事業股份有限公司" }
                        };
                        Dictionary<string, string> record90_12 = new Dictionary<string, string>
                        {
                            { "15021420", "亞智股份有限公司" },
                            { "1654950", "佳樂電子股份有限公司" },
                            { "2395820", "惠亞工程股份有限公司" }
                        };
                        Dictionary<string, string> record90_13 = new Dictionary<string, string>
                        {
                            { "9677250", "中友開發建設股份有限公司" },
                            { "20751240", "新益機械工廠股份公司" }
                        };
                        Dictionary<string, string> record90_14 = new Dictionary<string, string>
                        {
                            { "4220160", "台中精機廠股份有限公司" },
                            { "12908100", "台灣航空電子股份公司" },
                            { "28783200", "昆信機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record90_15 = new Dictionary<string, string>
                        {
                            { "20473470", "台灣勝家實業股份有限公司" },
                            { "3333150", "永光壓鑄企業公司" },
                            { "26205600", "英業達股份有限公司" },
                            { "4692120", "麥柏股份有限公司" }
                        };
                        // First dictionary of the group placed in records92.
                        Dictionary<string, string> record91 = new Dictionary<string, string>
                        {
                            { "25355560", "九和汽車股份有限公司" },
                            { "10081750", "有萬貿易股份有限公司" },
                            { "2110080", "羽田機械股份有限公司" },
                            { "1985940", "漢寶農畜產企業公司" }
                        };
                        Dictionary<string, string> record91_1 = new Dictionary<string, string>
                        {
                            { "4020500", "中衛聯合開發公司" },
                            { "39523200", "善品精機股份有限公司" },
                            { "3165120", "菱生精密工業股份有限公司" },
                            { "1791700", "達亞汽車股份有限公司" }
                        };
                        Dictionary<string, string> record91_2 = new Dictionary<string, string>
                        {
                            { "5055400", "東興振業股份有限公司" },
                            { "44678720", "洽興金屬工業股份公司" },
                            { "15489720", "詮讚興業公司" }
                        };
                        Dictionary<string, string> record91_3 = new Dictionary<string, string>
                        {
                            { "5925600", "周家合板股份有限公司" },
                            { "4571840", "科隆實業股份有限公司" },
                            { "3348840", "現代農牧股份有限公司" }
                        };
                        Dictionary<string, string> record91_4 = new Dictionary<string, string>
                        {
                            { "3165120", "大喬機械公司" },
                            { "9939450", "百容電子股份有限公司" },
                            { "11373500", "溪泉電器工廠股份公司" }
                        };
                        Dictionary<string, string> record91_5 = new Dictionary<string, string>
                        {
                            { "83874100", "天源義記機械股份公司" },
                            { "10144750", "四維企業(股)公司" },
                            { "4769660", "欣中天然氣股份有限公司" }
                        };
                        Dictionary<string, string> record91_6 = new Dictionary<string, string>
                        {
                            { "65084400", "台灣保谷光學股份有限公司" },
                            { "3240640", "東陽實業(股)公司" },
                            { "8845800", "遠東氣體工業股份公司" }
                        };
                        Dictionary<string, string> record91_7 = new Dictionary<string, string>
                        {
                            { "2025400", "台灣釜屋電機股份有限公司" },
                            { "43280100", "正五傑機械股份有限公司" },
                            { "5349500", "永輝興電機工業股份公司" },
                            { "2122230", "強安鋼架工程股份有限公司" }
                        };
                        Dictionary<string, string> record91_8 = new Dictionary<string, string>
                        {
                            { "4197300", "長生營造股份有限公司" },
                            { "2483740", "集上科技股份有限公司" }
                        };
                        Dictionary<string, string> record91_9 = new Dictionary<string, string>
                        {
                            { "31361620", "九華營造工程股份有限公司" },
                            { "2025400", "鐶琪塑膠股份有限公司" }
                        };
                        Dictionary<string, string> record91_10 = new Dictionary<string, string>
                        {
                            { "3121160", "金泰成粉廠股份有限公司" },
                            { "3956000", "真正精機股份有限公司" },
                            { "12108250", "諾貝爾生物有限公司" },
                            { "100846900", "豐興鋼鐵(股)公司" }
                        };
                        Dictionary<string, string> record91_11 = new Dictionary<string, string>
                        {
                            { "89344150", "比力機械工業股份公司" },
                            { "6884340", "家鄉事業股份有限公司" }
                        };
                        Dictionary<string, string> record91_12 = new Dictionary<string, string>
                        {
                            { "20131800", "亞智股份有限公司" },
                            { "4224990", "佳樂電子股份有限公司" },
                            { "3494820", "惠亞工程股份有限公司" }
                        };
                        Dictionary<string, string> record91_13 = new Dictionary<string, string>
                        {
                            { "6732000", "中友開發建設股份有限公司" },
                            { "33604620", "新益機械工廠股份公司" }
                        };
                        Dictionary<string, string> record91_14 = new Dictionary<string, string>
                        {
                            { "3165120", "台中精機廠股份有限公司" },
                            { "19741800", "台灣航空電子股份公司" },
                            { "27924000", "昆信機械工業股份有限公司" }
                        };
                        Dictionary<string, string> record91_15 = new Dictionary<string, string>
                        {
                            { "29864970", "台灣勝家實業股份有限公司" },
                            { "9464500", "永光壓鑄企業公司" },
                            { "21909600", "英業達股份有限公司" },
                            { "4999800", "麥柏股份有限公司" }
                        };

                        // 業務姓名順序與各年度記錄表順序對應
                        List<string> dealerNames = new List<string> { "趙柏廷", "何子安", "黃冠宇", "徐承恩", "蔡宜君", "許文彬", "馮仲軒", "羅佩珊", "高婉婷", "丁立威", "葉俊傑", "鄭家豪", "彭思妤", "潘怡如", "楊淑芬", "曾詩涵" };
                        // Each year list holds 16 dictionaries, one for each dealerNames entry in
                        // the same order. records88 is built from record through record15,
                        // records89 from record88 through record88_15, and each later list follows
                        // the same pattern.
                        List<Dictionary<string, string>> records88 = new List<Dictionary<string, string>> { record, record1, record2, record3, record4, record5, record6, record7, record8, record9, record10, record11, record12, record13, record14, record15 };
                        List<Dictionary<string, string>> records89 = new List<Dictionary<string, string>> { record88, record88_1, record88_2, record88_3, record88_4, record88_5, record88_6, record88_7, record88_8, record88_9, record88_10, record88_11, record88_12, record88_13, record88_14, record88_15 };
                        List<Dictionary<string, string>> records90 = new List<Dictionary<string, string>> { record89, record89_1, record89_2, record89_3, record89_4, record89_5, record89_6, record89_7, record89_8, record89_9, record89_10, record89_11, record89_12, record89_13, record89_14, record89_15 };
                        List<Dictionary<string, string>> records91 = new List<Dictionary<string, string>> { record90, record90_1, record90_2, record90_3, record90_4, record90_5, record90_6, record90_7, record90_8, record90_9, record90_10, record90_11, record90_12, record90_13, record90_14, record90_15 };
                        List<Dictionary<string, string>> records92 = new List<Dictionary<string, string>> { record91, record91_1, record91_2, record91_3, record91_4, record91_5, record91_6, record91_7, record91_8, record91_9, record91_10, record91_11, record91_12, record91_13, record91_14, record91_15 };

                        // A single pass over every cell in the sheet. A cell in the year column,
                        // other than its header, drives the amount and customer checks for its
                        // row. Any other cell is tested in the else branch as a possible dealer
                        // cell.
                        List<TORSALIONode> pCNodes1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int j = 0; j < pCNodes1.Count; j++)
                        {
                            // The cell's reference decides which branch applies. A cell without
                            // one is skipped by both branches.
                            TORSALIOAttribute fieldNoYear = pCNodes1[j].attributes.Find(pCNodes1[j].ByAttrName("r"));
                            if (fieldNoYear != null)
                                if (fieldNoYear.value.Contains(colYear) && fieldNoYear.value != colYear + "1")
                                {
                                    // The row number of this cell, used to address the dealer,
                                    // amount and customer cells in the same row. With year column
                                    // C, C27 gives 27.
                                    string digits = fieldNoYear.value.Replace(colYear, "");
                                    // The year is compared as raw text, so " 90" or 1990 fall to
                                    // the default case.
                                    string year = TORSALIONodeHelper.getFieldValueString(StartNode, fieldNoYear.value);
                                    List<Dictionary<string, string>> yearRecords = null;

                                    // Selects that year's list of dealer dictionaries; "93"
                                    // selects nothing and reports nothing.
                                    switch (year)
                                    {
                                        case "88":
                                            yearRecords = records88;
                                            break;
                                        case "89":
                                            yearRecords = records89;
                                            break;
                                        case "90":
                                            yearRecords = records90;
                                            break;
                                        case "91":
                                            yearRecords = records91;
                                            break;
                                        case "92":
                                            yearRecords = records92;
                                            break;
                                        case "93":
                                            break;
                                        default:
                                            // Any year text other than the five years or 93 costs
                                            // -50 and names this cell. With no list selected, the
                                            // row's amount and customer are not checked.
                                            checkResult.Add(new ResultInfo("【" + fieldNoYear.value + "】欄位交易年：" + year + " 錯誤，此為多的或錯誤的交易年", -50, "6-0-OK=" + fieldNoYear.value + "=" + fieldNoYear.value));
                                            break;
                                    }

                                    // Only rows with one of the five years get their amount and
                                    // customer compared.
                                    if (yearRecords != null)
                                    {
                                        // Dealer and amount are read from the same row through
                                        // their column letters; format holds the amount text.
                                        string dealerName = TORSALIONodeHelper.getFieldValueString(StartNode, colDealerName + digits);
                                        string format = TORSALIONodeHelper.getFieldValueString(StartNode, colForm + digits);
                                        // IndexOf is an exact, case-sensitive match. An unknown
                                        // dealer gives -1 and this row's amount check is skipped
                                        // without a finding; the dealer-cell branch reports that
                                        // name separately.
                                        int dealerIndex = dealerNames.IndexOf(dealerName);

                                        if (dealerIndex >= 0)
                                        {
                                            // The dealer's position picks the dictionary for that
                                            // dealer in the chosen year.
                                            Dictionary<string, string> dealerRecord = yearRecords[dealerIndex];
                                            string recordKey = null;
                                            // Tries the plain amount first, then the N-prefixed
                                            // key. The first of two equal amounts uses up the
                                            // plain key, and the second then finds the N key.
                                            if (dealerRecord.ContainsKey(format))
                                                recordKey = format;
                                            else if (dealerRecord.ContainsKey("N" + format))
                                                recordKey = "N" + format;

                                            // With neither key present, the amount costs -50 as
                                            // unknown for this dealer and year, and nothing is
                                            // removed.
                                            if (recordKey != null)
                                            {
                                                // The customer text expected for this dealer, year
                                                // and amount.
                                                string customerName = dealerRecord[recordKey];
                                                // Compares the expected customer with the row's
                                                // customer cell by exact string equality. A mismatch
                                                // costs -50, but the entry is still used up.
                                                if (customerName != TORSALIONodeHelper.getFieldValueString(StartNode, colCustomerName + digits))
                                                    checkResult.Add(new ResultInfo("【" + colCustomerName + digits + "】欄位" + dealerName + "的客戶寶號錯誤，應為：" + customerName, -50, "6-0-OK=" + colCustomerName + digits + "=" + colCustomerName + digits));

                                                // Removing the entry means the same amount in a
                                                // later row for the same dealer and year no longer
                                                // matches. It also lowers the leftover counts that
                                                // are summed after the scan.
                                                dealerRecord.Remove(recordKey);
                                            }
                                            else
                                                checkResult.Add(new ResultInfo("【" + colForm + digits + "】欄位" + dealerName + "的" + year + "年交易額錯誤，找不到此交易額", -50, "6-0-OK=" + colForm + digits + "=" + colForm + digits));
                                        }
                                    }
                                }
                                else
                                    if (fieldNoYear != null)
                                        if (fieldNoYear.value.Contains(colDealerName) && fieldNoYear.value != colDealerName + "1")
                                        {
                                            // Reached through the else, which pairs with the
                                            // year-column test. Any cell whose reference lacks the
                                            // year letter, or is the year header itself, comes
                                            // here, and it is handled only if it sits in the
                                            // dealer column below its header. The row number is
                                            // taken the same way as for year cells.
                                            string digits = fieldNoYear.value.Replace(colDealerName, "");
                                            // Despite its name, year here holds the text of the
                                            // dealer cell.
                                            string year = TORSALIONodeHelper.getFieldValueString(StartNode, fieldNoYear.value);

                                            // Four groups of four names each fix the department
                                            // text required in the same row. Each mismatch costs
                                            // -50, and the message names the expected department.
                                            if (year == "何子安" || year == "蔡宜君" || year == "高婉婷" || year == "楊淑芬")
                                            {
                                                // The department is read from the same row through
                                                // its own column letter and compared exactly.
                                                if (TORSALIONodeHelper.getFieldValueString(StartNode, colDeptName + digits) != "業務一課")
                                                    checkResult.Add(new ResultInfo("【" + colDeptName + digits + "】欄位" + year + "的部門名稱錯誤，應為：業務一課", -50, "6-0-OK=" + colDeptName + digits + "=" + colDeptName + digits));
                                            }
                                            else if (year == "黃冠宇" || year == "許文彬" || year == "鄭家豪" || year == "潘怡如")
                                            {
                                                if (TORSALIONodeHelper.getFieldValueString(StartNode, colDeptName + digits) != "業務二課")
                                                    checkResult.Add(new ResultInfo("【" + colDeptName + digits + "】欄位" + year + "的部門名稱錯誤，應為：業務二課", -50, "6-0-OK=" + colDeptName + digits + "=" + colDeptName + digits));
                                            }
                                            else if (year == "徐承恩" || year == "羅佩珊" || year == "葉俊傑" || year == "曾詩涵")
                                            {
                                                if (TORSALIONodeHelper.getFieldValueString(StartNode, colDeptName + digits) != "業務三課")
                                                    checkResult.Add(new ResultInfo("【" + colDeptName + digits + "】欄位" + year + "的部門名稱錯誤，應為：業務三課", -50, "6-0-OK=" + colDeptName + digits + "=" + colDeptName + digits));
                                            }
                                            else if (year == "趙柏廷" || year == "馮仲軒" || year == "丁立威" || year == "彭思妤")
                                            {
                                                if (TORSALIONodeHelper.getFieldValueString(StartNode, colDeptName + digits) != "業務四課")
                                                    checkResult.Add(new ResultInfo("【" + colDeptName + digits + "】欄位" + year + "的部門名稱錯誤，應為：業務四課", -50, "6-0-OK=" + colDeptName + digits + "=" + colDeptName + digits));
                                            }
                                            else
                                                if (year.Replace(" ", "").Length > 0)
                                                    checkResult.Add(new ResultInfo("【" + colDealerName + digits + "】欄位業務員：" + year + " 錯誤，此為多的業務姓名", -50, "6-0-OK=" + colDealerName + digits + "=" + colDealerName + digits));
                                        }
                        }

                        // Sums what is left in each year's dictionaries after the removals; each
                        // entry no row used up counts as one missing row. For example,
                        // dictionaries holding 50 entries in total that matched 47 rows leave 3,
                        // which is reported as 3 missing.
                        int checkErrorb88 = record.Count + record1.Count + record2.Count + record3.Count + record4.Count + record5.Count + record6.Count + record7.Count + record8.Count + record9.Count + record10.Count + record11.Count + record12.Count + record13.Count + record14.Count + record15.Count;
                        int checkErrorb89 = record88.Count + record88_1.Count + record88_2.Count + record88_3.Count + record88_4.Count + record88_5.Count + record88_6.Count + record88_7.Count + record88_8.Count + record88_9.Count + record88_10.Count + record88_11.Count + record88_12.Count + record88_13.Count + record88_14.Count + record88_15.Count;
                        int checkErrorb90 = record89.Count + record89_1.Count + record89_2.Count + record89_3.Count + record89_4.Count + record89_5.Count + record89_6.Count + record89_7.Count + record89_8.Count + record89_9.Count + record89_10.Count + record89_11.Count + record89_12.Count + record89_13.Count + record89_14.Count + record89_15.Count;
                        int checkErrorb91 = record90.Count + record90_1.Count + record90_2.Count + record90_3.Count + record90_4.Count + record90_5.Count + record90_6.Count + record90_7.Count + record90_8.Count + record90_9.Count + record90_10.Count + record90_11.Count + record90_12.Count + record90_13.Count + record90_14.Count + record90_15.Count;
                        int checkErrorb92 = record91.Count + record91_1.Count + record91_2.Count + record91_3.Count + record91_4.Count + record91_5.Count + record91_6.Count + record91_7.Count + record91_8.Count + record91_9.Count + record91_10.Count + record91_11.Count + record91_12.Count + record91_13.Count + record91_14.Count + record91_15.Count;
                        // Each year with leftover entries adds one -100 finding carrying its
                        // count, so this step adds at most five findings.
                        if (checkErrorb88 > 0)
                            checkResult.Add(new ResultInfo("資料內容有誤 交易年88 缺少 " + checkErrorb88 + " 筆資料", -100));
                        if (checkErrorb89 > 0)
                            checkResult.Add(new ResultInfo("資料內容有誤 交易年89 缺少 " + checkErrorb89 + " 筆資料", -100));
                        if (checkErrorb90 > 0)
                            checkResult.Add(new ResultInfo("資料內容有誤 交易年90 缺少 " + checkErrorb90 + " 筆資料", -100));
                        if (checkErrorb91 > 0)
                            checkResult.Add(new ResultInfo("資料內容有誤 交易年91 缺少 " + checkErrorb91 + " 筆資料", -100));
                        if (checkErrorb92 > 0)
                            checkResult.Add(new ResultInfo("資料內容有誤 交易年92 缺少 " + checkErrorb92 + " 筆資料", -100));
                    }
                    else
                    {
                        // Joins the header names still unmatched into one string, with a separator
                        // placed only between names.
                        string fieldNamesErr = "";
                        for (int i = 0; i < fieldNames.Count; i++)
                        {
                            fieldNamesErr += (fieldNamesErr == "" ? fieldNames[i] : "、" + fieldNames[i]);
                        }
                        // A single -100 finding lists every missing header. No row data is
                        // compared in this case.
                        checkResult.Add(new ResultInfo("資料內容有誤 找不到：" + fieldNamesErr + " 等欄位，無法進行資料比對", -100, "6-0-OK=1:1=Type.Missing"));
                    }
                }
                else
                    checkResult.Add(new ResultInfo("找不到任何欄位", -100));
            }
            else
                checkResult.Add(new ResultInfo("找不到【6-0-OK】之工作表", -50));

            // Returns every finding from the row-count, per-cell and leftover steps, or the single
            // structural one.
            return checkResult;
        }
    }
}
