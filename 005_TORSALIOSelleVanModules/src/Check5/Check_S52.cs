/*
 * Grades a worksheet held as a node tree: "row" nodes carry a numeric "r" row number, "c" cell
 * nodes carry an "r" reference such as "B7", and a "v" child holds a cell's value. Check
 * lowercases the step id and passes the same start node to one of twelve private checks. Each
 * check builds its own result list, so the checks share no state and can run in any order. Each
 * one first turns a null start node into a missing-worksheet result. Otherwise it compares cell
 * values, positions, blank rows, headings or formats with fixed expectations. Each finding is a
 * ResultInfo holding a message, a negative number and a range string of the form "5-2-OK=…".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check5
{
    public class Check_S52
    {
        /// <summary>
        /// Matching ignores case because the id is lowercased first. An id with no matching case
        /// falls to default and leaves the empty list created below. A null id throws at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();

            string stepid = StepDetailQuestionID.ToLower();
            switch (stepid)
            {
                case "s5201_01":
                    ret = s5201_01(StartNode);
                    break;
                case "s5201_02":
                    ret = s5201_02(StartNode);
                    break;
                case "s5201_03":
                    ret = s5201_03(StartNode);
                    break;
                case "s5201_04":
                    ret = s5201_04(StartNode);
                    break;
                case "s5201_05":
                    ret = s5201_05(StartNode);
                    break;
                case "s5201_06":
                    ret = s5201_06(StartNode);
                    break;
                case "s5201_07":
                    ret = s5201_07(StartNode);
                    break;
                case "s5201_08":
                    ret = s5201_08(StartNode);
                    break;
                case "s5201_09":
                    ret = s5201_09(StartNode);
                    break;
                case "s5201_10":
                    ret = s5201_10(StartNode);
                    break;
                case "s5201_11":
                    ret = s5201_11(StartNode);
                    break;
                case "s5201_12":
                    ret = s5201_12(StartNode);
                    break;
                default:
                    break;
            }

            // The caller gets an empty list both for an unknown id and for a step whose check
            // found nothing.
            return ret;
        }

        /// <summary>
        /// Gives at most one finding, because the three failing conditions are chained with
        /// else-if: no cell holding a value, some "v" node containing "55717900", or no "v" node
        /// containing "131452380". The filtered list is used only for its count; both value
        /// searches run over the whole tree from StartNode.
        /// </summary>
        private static List<ResultInfo> s5201_01(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_01

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Drops cells that have no "v" child, leaving only cells that hold a value. index
                // steps back after RemoveAt so that the element sliding into the freed slot is not
                // skipped. Most checks below repeat this filter.
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }


                if (l.Count == 0)
                    ret.Add(new ResultInfo("資料內容應為民國 90 年的所有交易", -50, ""));
                else if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "55717900") != null)
                    ret.Add(new ResultInfo("資料內容應為民國 90 年的所有交易", -50, ""));
                else if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "131452380") == null)
                    ret.Add(new ResultInfo("資料內容應為民國 90 年的所有交易", -50, ""));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion

            return ret;
        }
        
        /// <summary>
        /// Requires the four department names to appear in column A exactly once each, in the
        /// listed order. ind points at the name expected next, and cnt counts cells holding a
        /// listed name at any other point. Trace: cells reading 業務一課, 業務二課, 業務一課 move ind from 0 to
        /// 1 to 2. The third cell misses names[2], matches names[0] in the inner loop and makes cnt
        /// 1, so the check fails.
        /// </summary>
        private static List<ResultInfo> s5201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region
            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                int cnt = 0;
                // The trailing empty entry keeps names[ind] inside the array once ind stops at 4
                // after the fourth match.
                string[] names = new string[] { "業務一課", "業務二課", "業務三課", "業務四課", "" };
                int ind = 0;
                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    // A reference counts as column A when it contains the letter A anywhere.
                    if ((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null && aa.value.Contains("A"))
                    {
                        // A non-null result from SearchFieldContent means this cell holds the name
                        // expected next.
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, aa.value, names[ind]) != null)
                        {
                            if ((names.Length - 1) > ind)
                                ind++;
                        }
                        else
                        {
                            // The inner loop adds one for each listed name the cell matches, so a
                            // repeated or out-of-turn name always raises cnt.
                            for (int j = 0; j < names.Length; j++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, aa.value, names[j]) != null)
                                    cnt++;
                            }
                        }
                    }
                }

                // Passing needs ind == 4, meaning all four names were met in order, and no stray
                // match.
                if (cnt > 0 || ind != 4)
                    ret.Add(new ResultInfo("找不到部門名稱或部門名稱順序錯誤", -50, "5-2-OK=A:A=Type.Missing"));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion

            return ret;
        }

        /// <summary>
        /// Runs four independent in-order trackers over the column-B values, one per team, using
        /// the scheme of s5201_02. A team's index advances when the value is the name it expects
        /// next, and its count rises when the value is one of its names out of turn. A name from
        /// another team matches none of a team's entries, so that tracker ignores it. Each failing
        /// team adds its own finding, so up to four results can come back.
        /// </summary>
        private static List<ResultInfo> s5201_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region
            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                // Unlike most checks, this list is not filtered for a "v" child; only the
                // three-character test below screens the cells.
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                
                #region
                string[] team1 = new string[] { "王玉治", "吳美成", "林鳳春", "陳曉蘭", "" };
                string[] team2 = new string[] { "向大鵬", "吳國信", "莊國雄", "陳雅賢", "" };
                string[] team3 = new string[] { "朱金倉", "林玉堂", "張志輝", "謝穎青", "" };
                string[] team4 = new string[] { "毛渝南", "李進祿", "林鵬翔", "郭曜明", "" };

                #region 計算筆數
                int team1Ind = 0;
                int team1cnt = 0;

                int team2Ind = 0;
                int team2cnt = 0;

                int team3Ind = 0;
                int team3cnt = 0;

                int team4Ind = 0;
                int team4cnt = 0;
                #endregion

                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    if ((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null && aa.value.Contains("B"))
                    {
                        // Both the ASCII space and the full-width space are stripped, so a name
                        // typed with padding between its characters still compares equal.
                        string val = TORSALIONodeHelper.getFieldValueString(StartNode, aa.value).Replace(" ", "").Replace("　", "");
                        // Only three-character values are compared, which passes over longer text
                        // such as the four-character heading 業務姓名.
                        if (val.Length == 3)
                        {
                            // Each of the four blocks sees every value, so one value can advance
                            // one team while the other three ignore it.
                            if (val == team1[team1Ind])
                            {
                                if ((team1.Length - 1) > team1Ind)
                                    team1Ind++;
                            }
                            else
                            {
                                for (int j = 0; j < team1.Count(); j++)
                                {
                                    if (team1[j] == val)
                                        team1cnt++;
                                }
                            }

                            if (val == team2[team2Ind])
                            {
                                if ((team2.Length - 1) > team2Ind)
                                    team2Ind++;
                            }
                            else
                            {
                                for (int j = 0; j < team2.Count(); j++)
                                {
                                    if (team2[j] == val)
                                        team2cnt++;
                                }
                            }

                            if (val == team3[team3Ind])
                            {
                                if ((team3.Length - 1) > team3Ind)
                                    team3Ind++;
                            }
                            else
                            {
                                for (int j = 0; j < team3.Count(); j++)
                                {
                                    if (team3[j] == val)
                                        team3cnt++;
                                }
                            }

                            if (val == team4[team4Ind])
                            {
                                if ((team4.Length - 1) > team4Ind)
                                    team4Ind++;
                            }
                            else
                            {
                                for (int j = 0; j < team4.Count(); j++)
                                {
                                    if (team4[j] == val)
                                        team4cnt++;
                                }
                            }
                        }
                    }
                }

                // A team passes only with index 4 (its four names seen in order) and a count of
                // zero.
                if (team1cnt > 0 || team1Ind != 4)
                    ret.Add(new ResultInfo("業務一課下業務員姓名順序錯誤應為：王玉治、吳美成、林鳳春、陳曉蘭", -50, "5-2-OK=B:B=Type.Missing"));

                if (team2cnt > 0 || team2Ind != 4)
                    ret.Add(new ResultInfo("業務二課下業務員姓名順序錯誤應為：向大鵬、吳國信、莊國雄、陳雅賢", -50, "5-2-OK=B:B=Type.Missing"));

                if (team3cnt > 0 || team3Ind != 4)
                    ret.Add(new ResultInfo("業務三課下業務員姓名順序錯誤應為：朱金倉、林玉堂、張志輝、謝穎青", -50, "5-2-OK=B:B=Type.Missing"));

                if (team4cnt > 0 || team4Ind != 4)
                    ret.Add(new ResultInfo("業務四課下業務員姓名順序錯誤應為：毛渝南、李進祿、林鵬翔、郭曜明", -50, "5-2-OK=B:B=Type.Missing"));
                #endregion
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion

            return ret;
        }

        /// <summary>
        /// Checks the column-E values against sixteen expected amounts in exact order, with the
        /// expected-next index and stray-match counter of s5201_02. The trailing 0 keeps numsE[ind]
        /// in range after the sixteenth match. Comparison is exact equality on the double returned
        /// by getFieldValue.
        /// </summary>
        private static List<ResultInfo> s5201_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_04

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                #region 計算筆數

                double[] numsE = new double[]{ 131452380, 48974400, 22365070, 6738860, 34372890, 26189000, 6386220, 6131800, 
                    62972440, 21192910, 10182600, 4502620, 97419840, 60268330, 22559490, 1802360, 0};
                // cnt counts misplaced amounts and ind holds the position of the next expected
                // amount.
                int cnt = 0;
                int ind = 0;
                #endregion

                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    if ((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null && aa.value.Contains("E"))
                    {
                        // A value equal to an earlier expected amount, such as the first amount
                        // seen again after ind has moved on, lands in the else branch and raises
                        // cnt.
                        if (TORSALIONodeHelper.getFieldValue(StartNode, aa.value) == numsE[ind])
                        {
                            if ((numsE.Length - 1) > ind)
                                ind++;
                        }
                        else
                        {
                            for (int j = 0; j < numsE.Length; j++)
                            {
                                if (TORSALIONodeHelper.getFieldValue(StartNode, aa.value) == numsE[j])
                                    cnt++;
                            }
                        }
                    }
                }


                // ind reaches 16 only if all sixteen amounts were met in sequence. One finding
                // covers wrong, repeated and misordered amounts alike.
                if (cnt > 0 || ind != 16)
                    ret.Add(new ResultInfo("總額資料錯誤或重複、或總額順序錯誤", -50, "5-2-OK=E:E=Type.Missing"));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Requires fourteen amounts to be found somewhere in the tree's "v" nodes. Order and
        /// column are not checked, and any one missing gives a single finding.
        /// </summary>
        private static List<ResultInfo> s5201_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_05

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "22365070") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "12403520") == null
                     || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "72187610") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "9070930") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "4222730") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "6131800") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "14426700") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "14296220") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "791280") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "13819260") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "60268330") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "2134460") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "66081120") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "21627760") == null)
                    ret.Add(new ResultInfo("總額不正確", -50, "5-2-OK=E:E=Type.Missing"));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Combines two independent tests. All sixteen listed amounts must be present somewhere,
        /// with one finding if any is missing. No salesperson name may repeat in column B.
        /// </summary>
        private static List<ResultInfo> s5201_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_06

            if (StartNode != null)
            {
                // Any single missing amount is enough for the -50 finding.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "209530710") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "47726130") == null
                     || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "244039870") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "14826680") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "199957310") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "73079910") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "99601280") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "61118400") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "193361740") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "206252060") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "175049470") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "98850570") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "182050020") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "39295100") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "83660400") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "178168170") == null)
                    ret.Add(new ResultInfo("找不到總額或總額不正確", -50, "5-2-OK=E:E=Type.Missing"));

                #region 檢查業務姓名不要有重複的資料
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                List<string> values = new List<string>();
                // Each column-B value, with ASCII and full-width spaces removed, is compared with
                // the names already seen. Every repeat adds its own finding naming the cell, so a
                // name written three times yields two findings.
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIOAttribute aa;
                    if ((aa = l[index].attributes.Find(l[index].ByAttrName("r"))) != null && aa.value.Contains("B"))
                    {
                        string FieldContentB = TORSALIONodeHelper.getFieldValueString(StartNode, aa.value).Replace(" ", "").Replace("　", "");
                        // Empty values and text containing 姓, 計, 記 or 總 never enter the seen list;
                        // the heading 業務姓名 is passed over this way because it contains 姓.
                        if (FieldContentB.Length == 0 || FieldContentB.Contains("姓") || FieldContentB.Contains("計") || FieldContentB.Contains("記") || FieldContentB.Contains("總"))
                        {
                            #region 不用判斷前三筆或是最後三筆姓名
                            #endregion
                        }
                        else
                        {
                            // Find on a string list returns null when nothing matches, which marks
                            // a first sighting.
                            if (values.Find(x => x == FieldContentB) == null)
                            {
                                values.Add(FieldContentB);
                            }
                            else
                            {
                                // The range repeats the cell reference, e.g. "5-2-OK=B15=B15" for
                                // a repeat found in B15.
                                ret.Add(new ResultInfo("「業務姓名」不重複列印，【" + FieldContentB + " - " + aa.value + "】為重複的內容", -50, "5-2-OK=" + aa.value + "=" + aa.value));
                            }
                        }
                    }
                }

                #endregion
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Walks column A for department names (text containing both 業務 and 課) and for "部門加總" rows,
        /// and flags each one whose row directly above is blank. It then requires four listed
        /// amounts in the tree and at least four "部門加總" cells.
        /// </summary>
        private static List<ResultInfo> s5201_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                int TotalCnt = 0;
                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    if (((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null) && aa.value.Contains("A"))
                    {
                        string val = TORSALIONodeHelper.getFieldValueString(StartNode, aa.value);
                        // Only the exact text counts toward TotalCnt; the final test needs at
                        // least four.
                        if (val == "部門加總")
                        {
                            TotalCnt++;
                        }

                        if (val == "部門加總" || (val.Contains("業務") && val.Contains("課")))
                        {
                            // The row number is the reference with its A removed, e.g. "A12" gives
                            // 12. The row above is then looked up by its "r" attribute as text.
                            int RowS = Convert.ToInt32(l[i].attributes.Find(l[i].ByAttrName("r")).value.Replace("A", ""));

                            TORSALIONode n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowS - 1).ToString());

                            // pass starts true, meaning the row above is treated as blank, and a
                            // missing row node leaves it true.
                            bool pass = true;
                            if (n != null)
                            {
                                List<TORSALIONode> l1 = new List<TORSALIONode>();
                                l1 = TORSALIONodeHelper.SearchNodesByName(n, "c");
                                for (int index = 0; index < l1.Count; index++)
                                {
                                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l1[index], "v");
                                    // Values in column A are ignored, so a row holding only a
                                    // column-A value still counts as blank.
                                    if (b == null || (l1[index].attributes.Find(l1[index].ByAttrName("r")) != null && l1[index].attributes.Find(l1[index].ByAttrName("r")).value.Contains("A")))
                                    {
                                        l1.RemoveAt(index);
                                        index--;
                                    }
                                }

                                if (l1.Count != 0)
                                    pass = false;
                            }

                            // A blank row above gives a -10 finding over columns A to E of that
                            // row, e.g. RowS 12 gives "5-2-OK=A11=E11". When row 1 holds headings
                            // in B to E, a department in A2 is not flagged.
                            if (pass)
                                ret.Add(new ResultInfo("不同部門及部門加總前不應以一空白列相隔", -10, "5-2-OK=A" + (RowS - 1) + "=E" + (RowS - 1)));
                        }
                    }
                }

                // One finding covers both a missing amount and fewer than four total rows.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "516123390") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "433756900") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "673513840") == null
                    || TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "483173690") == null
                    || TotalCnt < 4)
                    ret.Add(new ResultInfo("找不到部門加總或部門加總總額不正確", -50, "5-2-OK=E:E=Type.Missing"));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));

            return ret;
        }

        /// <summary>
        /// Requires a "銷售總額" label somewhere in column A and "2106567820" in some "v" node. When
        /// either is missing, the finding points at the row just after the last valued cell.
        /// </summary>
        private static List<ResultInfo> s5201_08(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region
            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                int cnt = 0;
                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    if ((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null && aa.value.Contains("A"))
                    {
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, aa.value, "銷售總額") != null)
                        {
                            cnt++;
                        }
                    }
                }

                // TotalRow stays 1 when no cell holds a value. Otherwise it is the "r" of the row
                // holding the last cell in the filtered list, plus one: a last value in row 80
                // gives the range "81:81". Convert.ToInt16 throws OverflowException for a row
                // number above 32767.
                int TotalRow = 1;
                if (l.Count > 0)
                {
                    TORSALIONode parent = l[l.Count - 1].ParentNode;

                    string rVal = parent.attributes.Find(parent.ByAttrName("r")).value;
                    TotalRow = Convert.ToInt16(rVal) + 1;
                }

                string range = TotalRow + ":" + TotalRow;
                // cnt < 1 means no column-A cell held the label.
                if (TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "v", "2106567820") == null || cnt < 1)
                {
                    ret.Add(new ResultInfo("找不到銷售總額或銷售總額總額不正確", -50, "5-2-OK=" + range + "=Type.Missing"));
                }
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Checks the five headings in A1 to E1 and the width of row 1. When all five are missing,
        /// a single -340 finding is given. Otherwise each missing heading costs -80, -80, -80, -60
        /// or -40, and these add up to the same 340. A missing worksheet also costs -340.
        /// </summary>
        private static List<ResultInfo> s5201_09(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_09

            if (StartNode != null)
            {
                // The five tests are joined with &&, so this branch runs only when every heading
                // is missing.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "客戶寶號") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "聯絡人") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "總額") == null)
                    ret.Add(new ResultInfo("報表需含「部門名稱、業務姓名、客戶寶號、聯絡人、總額」等之欄位標題", -340, "5-2-OK=A:E=Type.Missing"));
                else
                {
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null)
                        ret.Add(new ResultInfo("報表需含「部門名稱」之欄位標題", -80, "5-2-OK=A:A=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null)
                        ret.Add(new ResultInfo("報表需含「業務姓名」之欄位標題", -80, "5-2-OK=B:B=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "客戶寶號") == null)
                        ret.Add(new ResultInfo("報表需含「客戶寶號」之欄位標題", -80, "5-2-OK=C:C=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "聯絡人") == null)
                        ret.Add(new ResultInfo("報表需含「聯絡人」之欄位標題", -60, "5-2-OK=D:D=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "總額") == null)
                        ret.Add(new ResultInfo("報表需含「總額」之欄位標題", -40, "5-2-OK=E:E=Type.Missing"));
                }

                // Row 1 is fetched by its "r" attribute and its valued cells counted. Each cell
                // beyond five costs -20, e.g. seven valued cells give the text 多出2欄 and -40.
                TORSALIONode n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");

                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(n, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                if (l.Count > 5)
                    ret.Add(new ResultInfo("報表多出" + (l.Count - 5) + "欄", -20 * (l.Count - 5), "5-2-OK=F:F=Type.Missing"));
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表（缺少17字）", -340, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Samples the "#,##0_" number format and an alignment setting on cells E5, E12, E42 and
        /// E73. If E5 has neither, one -20 finding stands for both. Otherwise format and alignment
        /// are checked separately over the four cells, each failing aspect costing -10, so the
        /// total is at most -20 either way.
        /// </summary>
        private static List<ResultInfo> s5201_10(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_10

            if (StartNode != null)
            {
                if (TORSALIONodeHelper.SearchNumformat(StartNode, "E5", "#,##0_") == null && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E5", "center", "right") == null)
                {
                    ret.Add(new ResultInfo("所有數字未每三位加一逗號，例如：41,500，並靠右對齊", -20, "5-2-OK=E:E=Type.Missing"));
                }
                else
                {
                    // Reached when E5 has at least one of the two settings; any of the four cells
                    // lacking a setting is enough for that setting's finding.
                    if (TORSALIONodeHelper.SearchNumformat(StartNode, "E5", "#,##0_") == null
                        || TORSALIONodeHelper.SearchNumformat(StartNode, "E12", "#,##0_") == null
                        || TORSALIONodeHelper.SearchNumformat(StartNode, "E42", "#,##0_") == null
                        || TORSALIONodeHelper.SearchNumformat(StartNode, "E73", "#,##0_") == null)
                        ret.Add(new ResultInfo("所有數字，每三位加一逗號，例如：41,500", -10, "5-2-OK=E:E=Type.Missing"));

                    if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E5", "center", "right") == null
                       || TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E12", "center", "right") == null
                       || TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E42", "center", "right") == null
                       || TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E73", "center", "right") == null)
                        ret.Add(new ResultInfo("所有數字，靠右對齊", -10, "5-2-OK=E:E=Type.Missing"));
                }
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -20, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Looks at the row layout around each valued column-B cell below the heading. When the
        /// next cell in the filtered list is in column C, the row above must be blank and the row
        /// two above must not be. When the next cell is in another column, the B value is reported
        /// as leftover text. Every such B cell also needs an empty A cell in its row. Fewer than
        /// ten valued cells in the sheet adds a further finding.
        /// </summary>
        private static List<ResultInfo> s5201_11(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_11

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    // B1 is skipped; s5201_09 checks it for the heading 業務姓名.
                    if (((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null) && aa.value != "B1" && aa.value.Contains("B"))
                    {
                        TORSALIOAttribute aa1;
                        // The neighbour test relies on list order: the cell after a B cell is
                        // taken as that row's C cell when its reference contains C. A row whose C
                        // is empty is therefore judged by whichever valued cell comes next. i + 1
                        // < l.Count stops the last cell from reading past the end, so a B cell
                        // that is last in the list goes to neither branch.
                        if ((i + 1 < l.Count) && (aa1 = l[i + 1].attributes.Find(l[i + 1].ByAttrName("r"))) != null
                            && (aa1.value.Contains("C")))
                        {
                            // Row is the reference without its B, e.g. "B20" gives 20, so n is row
                            // 19 and n2 is row 18.
                            int Row = Convert.ToInt32(l[i].attributes.Find(l[i].ByAttrName("r")).value.Replace("B", ""));

                            TORSALIONode n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (Row - 1).ToString());
                            TORSALIONode n2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (Row - 2).ToString());

                            // pass turns true once a finding is given, so the two-rows-up test
                            // runs only when the row above is blank or absent.
                            bool pass = false;
                            if (n != null)
                            {
                                List<TORSALIONode> l1 = new List<TORSALIONode>();
                                l1 = TORSALIONodeHelper.SearchNodesByName(n, "c");
                                for (int index = 0; index < l1.Count; index++)
                                {
                                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l1[index], "v");
                                    if (b == null || (l1[index].attributes.Find(l1[index].ByAttrName("r")) != null && l1[index].attributes.Find(l1[index].ByAttrName("r")).value.Contains("A")))
                                    {
                                        l1.RemoveAt(index);
                                        index--;
                                    }
                                }

                                // Content outside column A in the row directly above means there
                                // is no separating blank row.
                                if (l1.Count != 0)
                                {
                                    ret.Add(new ResultInfo("不同業務姓名資料應以一空白列相隔", -10, "5-2-OK=B" + Row + "=E" + Row));
                                    pass = true;
                                }
                            }

                            if (!pass)
                            {
                                List<TORSALIONode> l1 = new List<TORSALIONode>();
                                l1 = TORSALIONodeHelper.SearchNodesByName(n2, "c");
                                for (int index = 0; index < l1.Count; index++)
                                {
                                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l1[index], "v");

                                    if (b == null || (l1[index].attributes.Find(l1[index].ByAttrName("r")) != null && l1[index].attributes.Find(l1[index].ByAttrName("r")).value.Contains("A")))
                                    {
                                        l1.RemoveAt(index);
                                        index--;
                                    }
                                }

                                // If the row two above is also blank, two or more blank rows come
                                // before this salesperson.
                                if (l1.Count == 0)
                                {
                                    ret.Add(new ResultInfo("不同業務姓名資料應僅以一空白列相隔", -10, "5-2-OK=B" + Row + "=E" + Row));
                                    pass = true;
                                }
                            }
                        }
                        else if ((i + 1 < l.Count) && (aa1 = l[i + 1].attributes.Find(l[i + 1].ByAttrName("r"))) != null
                            && (!aa1.value.Contains("C")))
                        {
                            // The range for leftover text lists the cell twice and ends with
                            // Type.Missing, e.g. "5-2-OK=B30=B30=Type.Missing".
                            string range = l[i].attributes.Find(l[i].ByAttrName("r")).value;
                            string val = TORSALIONodeHelper.getFieldValueString(StartNode, range);
                            ret.Add(new ResultInfo("多的「" + val + "」內容應清除", -10, "5-2-OK=" + range + "=" + range + "=Type.Missing"));
                        }

                        // Runs for every B cell that passed the outer test, whichever branch ran
                        // above. Replacing B with A gives the cell to its left, e.g. "B20" becomes
                        // "A20".
                        string range1 = l[i].attributes.Find(l[i].ByAttrName("r")).value.Replace("B", "A");
                        string val1 = TORSALIONodeHelper.getFieldValueString(StartNode, range1);
                        if (val1.Length > 0)
                            ret.Add(new ResultInfo("業務姓名左方應為空白", -10, "5-2-OK=" + range1 + "=" + range1));
                    }
                }

                // Counts all valued cells in the sheet, not only those in column B.
                if (l.Count < 10)
                {
                    ret.Add(new ResultInfo("找不到任何欄位", -10, ""));
                }
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -50, ""));
            #endregion
            return ret;
        }

        /// <summary>
        /// Finds the "銷售總額" label in column A and requires the three rows directly above it to hold
        /// no values at all. If several cells carry the label, range keeps the last one found.
        /// Without the label, the finding points at the row after the last valued cell, as in
        /// s5201_08.
        /// </summary>
        private static List<ResultInfo> s5201_12(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            #region s5201_12

            if (StartNode != null)
            {
                List<TORSALIONode> l = new List<TORSALIONode>();
                l = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int index = 0; index < l.Count; index++)
                {
                    TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l[index], "v");
                    if (b == null)
                    {
                        l.RemoveAt(index);
                        index--;
                    }
                }

                int TotalCnt = 0;
                string range = "";
                for (int i = 0; i < l.Count; i++)
                {
                    TORSALIOAttribute aa;
                    if (((aa = l[i].attributes.Find(l[i].ByAttrName("r"))) != null) && aa.value.Contains("A"))
                    {
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, aa.value, "銷售總額") != null)
                        {
                            TotalCnt++;
                            range = aa.value;
                        }
                    }
                }

                int TotalRow = 1;
                if (l.Count > 0)
                {
                    TORSALIONode parent = l[l.Count - 1].ParentNode;

                    string rVal = parent.attributes.Find(parent.ByAttrName("r")).value;
                    TotalRow = Convert.ToInt16(rVal) + 1;
                }

                string range1 = TotalRow + ":" + TotalRow;
                // TotalCnt < 1 means no column-A cell held the label.
                if (TotalCnt < 1)
                {
                    ret.Add(new ResultInfo("找不到銷售總額", -50, "5-2-OK=" + range1 + "=Type.Missing"));
                }
                else
                {
                    // The reference without its A becomes the row number, e.g. "A84" gives "84",
                    // so rows 83, 82 and 81 are fetched.
                    range = Convert.ToInt32(range.Replace("A", "")).ToString();

                    List<TORSALIONode> Ns = new List<TORSALIONode>();
                    Ns.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (Convert.ToInt32(range) - 1).ToString()));
                    Ns.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (Convert.ToInt32(range) - 2).ToString()));
                    Ns.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (Convert.ToInt32(range) - 3).ToString()));

                    int val = 0;
                    for (int index = 0; index < Ns.Count; index++)
                    {
                        List<TORSALIONode> l1 = new List<TORSALIONode>();
                        l1 = TORSALIONodeHelper.SearchNodesByName(Ns[index], "c");
                        // Column A is not excluded here, so a value in any column of those rows
                        // counts.
                        for (int index1 = 0; index1 < l1.Count; index1++)
                        {
                            TORSALIONode b = TORSALIONodeHelper.SearchNodeByName(l1[index1], "v");
                            if (b == null)
                            {
                                l1.RemoveAt(index1);
                                index1--;
                            }
                        }

                        // val counts how many of the three rows hold a value. Any nonzero count
                        // gives one -20 finding over the whole block, e.g.
                        // "5-2-OK=81:83=Type.Missing" for a label in A84.
                        if (l1 != null && l1.Count > 0)
                            val++;
                    }

                    if (val > 0)
                        ret.Add(new ResultInfo("未於「銷售總額」與最後一個部門之資料間，以三個空白列間隔", -20, "5-2-OK=" + (Convert.ToInt32(range) - 3) + ":" + (Convert.ToInt32(range) - 1) + "=Type.Missing"));
                }
            }
            else
                ret.Add(new ResultInfo("找不到【5-2-OK】之工作表", -20, ""));
            #endregion
            return ret;
        }
    }
}
