/*
 * Grades a chart in a Word document against an expected 3D clustered column chart that compares
 * target, achieved sales and gross profit for four sales departments. Check picks one of ten
 * private checkers by question ID, and each checker reads the chart XML passed as step3, sometimes
 * also the main document passed as StartNode, and returns its own list of ResultInfo entries. The
 * checkers share no state, and none depends on another having run first. Several of them read the
 * chart-wide default font size from a direct c:txPr child of step3 and accept an element with no
 * size of its own when that default already has the expected value. ChartTarget is read only by
 * the date and unit-label checks, which use it to find the chart's relationships part and its
 * user-shape drawing.
 */
using Microsoft.VisualBasic;
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check4
{
    /// <summary>
    /// Grading rules for the exam's 3D sales chart. Each check returns messages with negative
    /// points, and a 0-point entry is only a suggestion. All XML lookups go through
    /// TORSALIONodeHelper.
    /// </summary>
    public class Check_W43
    {
        /// <summary>
        /// The ID is compared in lower case, so "D4301_05" and "d4301_05" reach the same checker.
        /// An ID outside d4301_02 to d4301_11 matches no case and returns the empty list, which
        /// holds no deductions. A null ID throws on ToLower before any check runs.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d4301_02":
                    resultList = d4301_02(StartNode, step3, ChartTarget);
                    break;
                case "d4301_03":
                    resultList = d4301_03(StartNode, step3, ChartTarget);
                    break;
                case "d4301_04":
                    resultList = d4301_04(StartNode, step3, ChartTarget);
                    break;
                case "d4301_05":
                    resultList = d4301_05(StartNode, step3, ChartTarget);
                    break;
                case "d4301_06":
                    resultList = d4301_06(StartNode, step3, ChartTarget);
                    break;
                case "d4301_07":
                    resultList = d4301_07(StartNode, step3, ChartTarget);
                    break;
                case "d4301_08":
                    resultList = d4301_08(StartNode, step3, ChartTarget);
                    break;
                case "d4301_09":
                    resultList = d4301_09(StartNode, step3, ChartTarget);
                    break;
                case "d4301_10":
                    resultList = d4301_10(StartNode, step3, ChartTarget);
                    break;
                case "d4301_11":
                    resultList = d4301_11(StartNode, step3, ChartTarget);
                    break;
            }
            return resultList;
        }

        /// <summary>
        /// Checks the chart type, the order of the three series and every plotted value. Each
        /// department's expected figure sits in one of three dictionaries, and entries are removed
        /// as matching cached values are found. Whatever is left at the end becomes a separate -50
        /// entry, so a chart with every value wrong collects twelve of them.
        /// </summary>
        private static List<ResultInfo> d4301_02(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            // A null step3 skips every check and gives one -50 "chart not found" entry.
            if (step3 != null)
            {
                //立體群組直條圖
                if (TORSALIONodeHelper.SearchNodeByName(step3, "c:bar3DChart") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:shape", "val", "box") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:barDir", "val", "col") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:grouping", "val", "clustered") == null
                    )
                {
                    // Reached when any one of the four markers is missing: the 3D bar element, box
                    // shape, column direction or clustered grouping. However many are missing, the
                    // deduction is a single -50.
                    resultList.Add(new ResultInfo("圖表類型應為「立體群組直條圖」", -50, ""));
                }

                // Values are in units of ten thousand. Keys must equal the category text in the
                // chart cache exactly, and a category that matches no key is ignored.
                Dictionary<string, string> data1 = new Dictionary<string, string>();
                data1.Add("業務一課", "34768");
                data1.Add("業務二課", "29972");
                data1.Add("業務三課", "40000");
                data1.Add("業務四課", "35640");

                Dictionary<string, string> data2 = new Dictionary<string, string>();
                data2.Add("業務一課", "24786");
                data2.Add("業務二課", "21976");
                data2.Add("業務三課", "31015");
                data2.Add("業務四課", "28844");

                Dictionary<string, string> data3 = new Dictionary<string, string>();
                data3.Add("業務一課", "10659");
                data3.Add("業務二課", "9450");
                data3.Add("業務三課", "13338");
                data3.Add("業務四課", "12405");

                // The names expected at series index 0, 1 and 2, in that order.
                List<string> dataFistSeq = new List<string>();
                dataFistSeq.Add("業績目標");
                dataFistSeq.Add("達成業績");
                dataFistSeq.Add("毛利");

                // Counts series that are out of place or extra. Any nonzero count gives a single
                // -50 at the end, not one per series.
                int noSeq = 0;
                List<TORSALIONode> serList = TORSALIONodeHelper.SearchNodesByName(step3, "c:ser");
                for (int i = 0; i < serList.Count; i++)
                {
                    TORSALIONode textNode = TORSALIONodeHelper.SearchNodeByName(serList[i], "c:tx");
                    if (textNode != null) textNode = TORSALIONodeHelper.SearchNodeByName(textNode, "c:v");
                    string text = textNode == null ? "" : textNode.value;
                    // The i > 2 test comes first, so a fourth or later series counts as wrong
                    // without indexing past the three expected names. With four series named in
                    // the right order, only the fourth adds to noSeq.
                    if (i > 2 || text != dataFistSeq[i])
                    {
                        noSeq++;
                    }

                    // Category labels from the string cache and values from the number cache are
                    // paired by position j, so label j is taken to belong to value j.
                    TORSALIONode catNode = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(serList[i], "c:cat"), "c:strCache");
                    List<TORSALIONode> catVList = TORSALIONodeHelper.SearchNodesByName(catNode, "c:v");
                    TORSALIONode valNode = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(serList[i], "c:val"), "c:numCache");
                    List<TORSALIONode> valVList = TORSALIONodeHelper.SearchNodesByName(valNode, "c:v");
                    for (int j = 0; j < catVList.Count; j++)
                    {
                        string key = catVList[j].value;
                        string no = valVList[j].value;

                        double dNo;
                        double d = 0;
                        // Spaces are removed, and a value that parses as a double is rounded to
                        // whole-number text. For example, "34768.4" becomes "34768" with d =
                        // 34768. Text that does not parse is kept as it is, and d stays 0.
                        string newNo = no.Replace(" ", "");
                        if (double.TryParse(newNo, out dNo))
                        {
                            //四捨五入
                            newNo = System.Convert.ToDouble(newNo).ToString("0");
                            d = System.Convert.ToDouble(newNo);
                        }

                        // The dictionaries are tried in order: target, then achieved, then profit.
                        // The continue statements stop a value once one dictionary accepts it, so
                        // each cached value removes at most one expected entry.
                        if (data1.ContainsKey(key))
                        {
                            // This is a substring test, so a value entered in whole yuan still
                            // matches. For example, 34768 × 10000 gives "347680000", which
                            // contains "34768", so the 業務一課 target is accepted.
                            if (newNo.Contains(data1[key]))
                            {
                                data1.Remove(key);
                                continue;
                            }
                            else if (data1[key] == newNo
                                || data1[key] == (d - 1).ToString()
                                || data1[key] == (d + 1).ToString())
                            {
                                // Reached when the rounded value is one away from the expected
                                // figure. For example, "34767" gives d + 1 = 34768, which equals
                                // the text "34768", so that entry is removed.
                                data1.Remove(key);
                                continue;
                            }
                        }
                        if (data2.ContainsKey(key))
                        {
                            if (newNo.Contains(data2[key]))
                            {
                                data2.Remove(key);
                                continue;
                            }
                            else if (data2[key] == newNo
                                || data2[key] == (d - 1).ToString()
                                || data2[key] == (d + 1).ToString())
                            {
                                data2.Remove(key);
                                continue;
                            }
                        }
                        // The last dictionary needs no continue because nothing else follows it in
                        // the loop body.
                        if (data3.ContainsKey(key))
                        {
                            if (newNo.Contains(data3[key]))
                            {
                                data3.Remove(key);
                            }
                            else if (data3[key] == newNo
                                || data3[key] == (d - 1).ToString()
                                || data3[key] == (d + 1).ToString())
                            {
                                data3.Remove(key);
                            }
                            else
                            {
                                //資料不正確
                            }
                        }
                        else
                        {
                            //不在範圍內的資料
                        }
                    }
                }
                // Every misplaced or extra series together costs one -50.
                if (noSeq != 0) resultList.Add(new ResultInfo("長條圖左側應為部門總業績目標，中間為部門總達成業績，右側為毛利", -50, ""));
                // Each expected value never matched costs its own -50. The message names the
                // department, the measure and the expected amount.
                foreach (var v in data1)
                {
                    resultList.Add(new ResultInfo("找不到" + v.Key + " - 業績目標：" + v.Value + " 萬元", -50, ""));
                }
                foreach (var v in data2)
                {
                    resultList.Add(new ResultInfo("找不到" + v.Key + " - 達成業績：" + v.Value + " 萬元", -50, ""));
                }
                foreach (var v in data3)
                {
                    resultList.Add(new ResultInfo("找不到" + v.Key + " - 毛利：" + v.Value + " 萬元", -50, ""));
                }
            }
            else
            {
                resultList.Add(new ResultInfo("找不到圖表", -50, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Checks two things. The chart must show its values in units of ten thousand, and each
        /// series must show labels with two decimal places. Number formats are read from c:numFmt
        /// when the series has one, and otherwise from the c:formatCode elements in its caches.
        /// </summary>
        private static List<ResultInfo> d4301_03(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                //萬元
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:builtInUnit", "val", "tenThousands") == null)
                {
                    //大於6碼
                    int i = 0;
                    // Collects every c:v in the chart, including category and series-name text,
                    // because the length test below is applied to all of them.
                    List<TORSALIONode> vList = TORSALIONodeHelper.SearchNodesByName(step3, "c:v");
                    for (int j = 0; j < vList.Count; j++)
                    {
                        // Only the text before the first '.' is measured. "347680000.5" has nine
                        // digits there and counts, while "34768.5" has five and does not.
                        if (vList[j].value.Split('.').GetValue(0).ToString().Length > 6) i++;
                    }
                    // Any number of long values together costs one -50, and only when no built-in
                    // ten-thousands unit is set.
                    if (i > 0) resultList.Add(new ResultInfo("圖表顯示單位應以萬元為單位", -50, ""));
                }
                
                //字型格式為為四捨五入
                List<TORSALIONode> serList = TORSALIONodeHelper.SearchNodesByName(step3, "c:ser");
                for (int i = 0; i < serList.Count; i++)
                {
                    TORSALIONode txNode = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(serList[i], "c:tx"), "c:v");
                    // The series name from c:tx/c:v is used in the messages, and a missing name
                    // reads as "".
                    string title = txNode == null ? "" : txNode.value;
                    // With a c:numFmt present, its formatCode attribute alone decides the result,
                    // and the cache format codes are not read.
                    TORSALIONode numFmtNode = TORSALIONodeHelper.SearchNodeByName(serList[i], "c:numFmt");
                    if (numFmtNode != null)
                    {
                        TORSALIOAttribute fcCode = numFmtNode.attributes.Find(numFmtNode.ByAttrName("formatCode"));
                        // A substring test, so "#,##0.00_ " passes. Plain "0.00" fails because it
                        // lacks the underscore, and so does a missing formatCode attribute.
                        if (fcCode == null || !fcCode.value.Contains("0.00_"))
                        {
                            resultList.Add(new ResultInfo("【" + title + "】資料標記未計算到小數點第二位，並將第三位四捨五入", -50, ""));
                        }
                    }
                    else
                    {
                        // Without c:numFmt, each cached formatCode must be exactly "0.00" or
                        // "0.00_". Every element that differs adds its own -50, so one series can
                        // collect several deductions.
                        List<TORSALIONode> fcCodeList = TORSALIONodeHelper.SearchNodesByName(serList[i], "c:formatCode");
                        for (int j = 0; j < fcCodeList.Count; j++)
                        {
                            if (fcCodeList[j].value != "0.00" && fcCodeList[j].value != "0.00_")
                            {
                                resultList.Add(new ResultInfo("【" + title + "】資料標記未計算到小數點第二位，並將第三位四捨五入", -50, ""));
                            }
                        }
                    }
                }
            }
            else
            {
                // A null step3 gives a single -50 in place of all format checks.
                resultList.Add(new ResultInfo("找不到圖表", -50, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Scores the chart title text: every character extra or missing against the expected title
        /// costs -20.
        /// </summary>
        private static List<ResultInfo> d4301_04(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                //圖表標題
                TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(step3, "c:title");
                // Text runs under the first c:title found are joined in document order, so a title
                // split across several runs is read as one string.
                List<TORSALIONode> titleList = TORSALIONodeHelper.SearchNodesByName(node, "a:t");
                string title = "";
                for (int j = 0; j < titleList.Count; j++)
                {
                    title += titleList[j].value;
                }
                // Ordinary spaces and no-break spaces are both removed, so "90年 公司…" compares
                // equal to the expected text.
                title = title.Replace(" ", "");
                title = title.Replace("\u00A0", "");

                //檢查標題
                string tA = "90年公司營業部門之業績目標、達成業績、毛利比較圖";
                string d = title;
                // One occurrence of each expected character is removed, and each one not found is
                // added, so d keeps the extra and missing characters. For example,
                // "90年公司營業部門X之業績目標、達成業績、毛利比較圖" leaves "X", which is a -20 deduction. Characters
                // that are only reordered leave d empty and cost nothing.
                d = TORSALIONodeHelper.getExtraAndMissing(d, tA);
                // An empty title treats all 25 expected characters as missing, which gives -500.
                if (title == "") d = tA;
                // An exact match skips scoring. Otherwise any difference left in d is charged.
                if (title != "90年公司營業部門之業績目標、達成業績、毛利比較圖")
                {
                    if (d.Length > 0)
                    {
                        // The deduction scales with the count. Three stray characters give 3 × -20
                        // = -60.
                        resultList.Add(new ResultInfo("標題錯誤，找到" + d.Length + "個多餘或缺少的字", d.Length * -20, ""));
                    }
                }
            }
            else
            {
                // A missing chart costs -500, the same as an empty title: 25 characters × -20.
                resultList.Add(new ResultInfo("找不到圖表（缺少25個字）", -500, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Requires a thick outer border on the chart. Any failure costs a single -10.
        /// </summary>
        private static List<ResultInfo> d4301_05(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                //圖表外框
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode spPr = null;
                // Only direct children of step3 are looked at, so shape properties nested deeper,
                // such as those of the plot area, are not taken as the chart border. If there are
                // several, the last one wins.
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:spPr") spPr = nodeList[i];
                if (spPr != null)
                {
                    TORSALIONode spPrLine = TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln");
                    TORSALIOAttribute wAttr = spPrLine == null ? null : spPrLine.attributes.Find(spPrLine.ByAttrName("w"));
                    // A missing a:ln or w attribute reads as width 0, which falls below the
                    // threshold. Convert.ToInt32 throws if the attribute text is not an integer.
                    int w = wAttr == null ? 0 : System.Convert.ToInt32(wAttr.value);
                    // Line width is in EMU, 12700 per point, so 38100 is 3 pt. Anything thinner
                    // counts as not bold, and so does a missing a:ln or w attribute.
                    if (w < 38100)
                    {
                        resultList.Add(new ResultInfo("圖表需加粗外框", -10, ""));
                    }
                }
                else
                {
                    // No chart-level c:spPr means no border was set, and that gets the same -10.
                    resultList.Add(new ResultInfo("圖表需加粗外框", -10, ""));
                }
            }
            else
            {
                // A missing chart also costs -10.
                resultList.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Checks four properties of the chart title, each worth -10: 16 pt size, italic, placement
        /// inside the chart area, and single underline. It reads them from the title's default run
        /// properties when those carry attributes, and from the run properties otherwise.
        /// </summary>
        private static List<ResultInfo> d4301_06(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(step3, "c:title");
                // Sizes are compared as text in hundredths of a point, so "1600" is 16 pt.
                // fontSize stays "" when there is no chart-level c:txPr or it has no sz.
                string fontSize = "";
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode txPr = null;
                // Only a c:txPr directly under step3 counts as the chart-wide default.
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:txPr") txPr = nodeList[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (sz != null) fontSize = sz.value;
                }
                //圖表標題
                if (title != null
                    && TORSALIONodeHelper.SearchNodeByName(title, "a:defRPr") != null
                    && TORSALIONodeHelper.SearchNodeByName(title, "a:defRPr").attributes.Count > 0)
                {
                    TORSALIONode overlay = TORSALIONodeHelper.SearchNodeByAttrVal(title, "c:overlay", "val", "0");
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(title, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    // In this branch, size is judged only when an sz attribute is present. An
                    // explicit size other than 1600 is forgiven when the chart default is "1600",
                    // and a missing sz costs nothing.
                    if (sz != null && TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "sz", "1600") == null)
                    {
                        if (fontSize != "1600") resultList.Add(new ResultInfo("圖表標題為16 點", -10, ""));
                    }
                    // Italic is the attribute i="1" on some a:defRPr under the title.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "i", "1") == null) resultList.Add(new ResultInfo("圖表標題為斜體", -10, ""));
                    // An overlay value of "0" means the title does not overlap the plot.
                    if (overlay == null) resultList.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));
                    // Single underline is u="sng".
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "u", "sng") == null) resultList.Add(new ResultInfo("圖表標題為單線底線", -10, ""));
                }
                else
                {
                    // This branch reads a:rPr and has no fallback to the chart default. A missing
                    // title fails all four lines here, which gives -40.
                    if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "sz", "1600") == null) resultList.Add(new ResultInfo("圖表標題為16 點", -10, ""));
                    if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "i", "1") == null) resultList.Add(new ResultInfo("圖表標題為斜體", -10, ""));
                    if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "c:overlay", "val", "0") == null) resultList.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));
                    if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "u", "sng") == null) resultList.Add(new ResultInfo("圖表標題為單線底線", -10, ""));
                }
            }
            else
            {
                // A missing chart costs -40, the sum of the four title checks.
                resultList.Add(new ResultInfo("找不到圖表", -40, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Looks for a text box holding the grading day's date. It first searches the document's
        /// VML shapes. Only when there are none does it search the chart's user-shape drawing,
        /// where position and font size are also checked.
        /// </summary>
        private static List<ResultInfo> d4301_07(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Counts text boxes whose full text equals the expected date. Below 1 means the
                // date was not found.
                int noShapeDateFlag = 0;
                List<TORSALIONode> shapeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "v:shape");

                //測驗當天日期
                string dd = System.DateTime.Now.ToString("dd");
                // For days 01 to 09, the only zero is the leading one, so "05" becomes "5". Days
                // such as "10" or "30" do not start with zero and keep their digits.
                if (dd.Substring(0, 1) == "0") dd = dd.Replace("0", "");
                string mm = System.DateTime.Now.ToString("MM");
                // The month number is mapped to a fixed three-letter English name, so the result
                // does not depend on the current culture's month names.
                switch (mm)
                {
                    case "01": mm = "Jan"; break;
                    case "02": mm = "Feb"; break;
                    case "03": mm = "Mar"; break;
                    case "04": mm = "Apr"; break;
                    case "05": mm = "May"; break;
                    case "06": mm = "Jun"; break;
                    case "07": mm = "Jul"; break;
                    case "08": mm = "Aug"; break;
                    case "09": mm = "Sep"; break;
                    case "10": mm = "Oct"; break;
                    case "11": mm = "Nov"; break;
                    case "12": mm = "Dec"; break;
                }
                string yy = System.DateTime.Now.ToString("yyyy");
                // The expected text is day-month-year built from the current clock, so the answer
                // is judged against the date on which grading runs, not the date the document was
                // made.
                string today = dd + "-" + mm + "-" + yy;

                // Once any v:shape exists, the chart's user shapes are not read at all. In that
                // case neither the position nor the 12 pt rule is checked.
                if (shapeList != null && shapeList.Count > 0)
                {
                    for (int i = 0; i < shapeList.Count; i++)
                    {
                        string text = "";
                        List<TORSALIONode> tList = TORSALIONodeHelper.SearchNodesByName(shapeList[i], "w:t");
                        for (int j = 0; j < tList.Count; j++)
                        {
                            text += tList[j].value;
                        }
                        // The comparison is exact, so a stray space or a leading zero on the day
                        // fails the match.
                        if (text == today) noShapeDateFlag++;
                    }
                }
                else
                {
                    if (step3 != null)
                    {
                        List<TORSALIONode> userShapesList = TORSALIONodeHelper.SearchNodesByName(step3, "c:userShapes");
                        if (userShapesList.Count > 0)
                        {
                            for (int i = 0; i < userShapesList.Count; i++)
                            {
                                string rID = userShapesList[i].attributes.Find(userShapesList[i].ByAttrName("r:id")).value;
                                // The relationships path is built from ChartTarget with "charts"
                                // removed. If ChartTarget were "charts/chart1.xml", the lookup
                                // would be "word\\charts\\_rels/chart1.xml.rels".
                                string rNo = ChartTarget.Replace("charts", "");
                                TORSALIONode rNode = TORSALIONodeHelper.getNode("word\\charts\\_rels" + rNo + ".rels", "Relationships");
                                // The c:userShapes element is replaced in the list by the
                                // Relationship whose Id equals its r:id. Its Target is then read
                                // to load the drawing part.
                                userShapesList[i] = TORSALIONodeHelper.SearchNodeByAttrVal(rNode, "Relationship", "Id", rID);
                                string path = userShapesList[i].attributes.Find(userShapesList[i].ByAttrName("Target")).value;
                                // "../" is removed from the target so the path sits under
                                // "word\\". For example, "../drawings/drawing1.xml" becomes
                                // "word\\drawings/drawing1.xml".
                                userShapesList[i] = TORSALIONodeHelper.getNode("word\\" + path.Replace("../", ""), "c:userShapes");
                                // Each relative-size anchor is one shape in the chart drawing. Its
                                // text runs are joined before comparing.
                                List<TORSALIONode> rSizeAnchorList = TORSALIONodeHelper.SearchNodesByName(userShapesList[i], "cdr:relSizeAnchor");
                                for (int j = 0; j < rSizeAnchorList.Count; j++)
                                {
                                    List<TORSALIONode> shapeTList = TORSALIONodeHelper.SearchNodesByName(rSizeAnchorList[j], "a:t");
                                    string shapeT = "";
                                    for (int t = 0; t < shapeTList.Count; t++)
                                    {
                                        shapeT += shapeTList[t].value;
                                    }
                                    if (shapeT == today)
                                    {
                                        noShapeDateFlag++;
                                        TORSALIONode x = TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "cdr:x");
                                        TORSALIONode y = TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "cdr:y");
                                        // The first cdr:x and cdr:y found are read as fractions of
                                        // the chart size. Both conditions must hold for a
                                        // deduction, so a box starting at x 0.85 passes whatever
                                        // its y is, and one at x 0.5 passes when y is 0.1 or less.
                                        if (x != null && Convert.ToDouble(x.value) < 0.8
                                            && y != null && Convert.ToDouble(y.value) > 0.1) resultList.Add(new ResultInfo("當天的日期應置於右上", -10, ""));
                                        // 1200 is 12 pt in hundredths of a point. The size may sit
                                        // on either the run or the default run properties.
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(rSizeAnchorList[j], "a:rPr", "sz", "1200") == null
                                            && TORSALIONodeHelper.SearchNodeByAttrVal(rSizeAnchorList[j], "a:defRPr", "sz", "1200") == null)
                                            resultList.Add(new ResultInfo("當天的日期字型應設定為12點", -10, ""));
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // With no document shapes and no chart, this -10 is added, and the
                        // missing-date -10 below is added as well.
                        resultList.Add(new ResultInfo("找不到圖表", -10, ""));
                    }
                }

                // No matching text anywhere costs -10, and the message shows the exact text that
                // was expected.
                if (noShapeDateFlag < 1) resultList.Add(new ResultInfo("找不到測驗當天的日期：" + today, -10, ""));

            }
            else
            {
                resultList.Add(new ResultInfo("找不到文件", -10, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Checks the value axis: its vertical title "金額" at 14 pt, the unit label above the axis,
        /// the scale (interval, minimum and maximum) and the 10 pt tick labels. A missing side-wall
        /// border only adds a 0-point suggestion.
        /// </summary>
        private static List<ResultInfo> d4301_08(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                // fontSize holds the chart-wide default size, or "" when there is none. Below it
                // lets 14 pt and 10 pt defaults excuse elements that carry no size of their own.
                string fontSize = "";
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:txPr") txPr = nodeList[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (sz != null) fontSize = sz.value;
                }

                //縱軸
                TORSALIONode valAx = TORSALIONodeHelper.SearchNodeByName(step3, "c:valAx");
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(valAx, "c:title");
                TORSALIONode txPrValAx = TORSALIONodeHelper.SearchNodeByName(valAx, "c:txPr");
                TORSALIONode dispUnits = TORSALIONodeHelper.SearchNodeByName(valAx, "c:dispUnits");

                // The title must set both a vertical East Asian text direction and a rotation of
                // "0". Missing either one, or missing the title, costs -10.
                if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:bodyPr", "vert", "wordArtVertRtl") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:bodyPr", "rot", "0") == null)
                {
                    resultList.Add(new ResultInfo("找不到縱軸座標標題應為「二字直列」", -10, ""));
                }
                // The text must be exactly "金額" in a single a:t element.
                if (title == null || TORSALIONodeHelper.SearchNodeByValue(title, "a:t", "金額") == null) resultList.Add(new ResultInfo("找不到縱軸座標標題「金額」", -10, ""));
                // Either run or default properties may carry "1400". Failing both, a chart default
                // of "1400" still avoids the deduction.
                if (title == null || (TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "sz", "1400") == null))
                {
                    if (fontSize != "1400") resultList.Add(new ResultInfo("縱軸座標標題應為14點", -10, ""));
                }
                // With no display-units label text, the unit note is looked for as a free text box
                // in the chart drawing, and failing that in the document's VML shapes.
                if (dispUnits == null || TORSALIONodeHelper.SearchNodeByName(dispUnits, "a:t") == null)
                {
                    // Without any c:userShapes, the VML search below never runs, and the else
                    // branch gives a flat -10.
                    List<TORSALIONode> userShapesList = TORSALIONodeHelper.SearchNodesByName(step3, "c:userShapes");
                    if (userShapesList.Count > 0)
                    {
                        for (int i = 0; i < userShapesList.Count; i++)
                        {
                            string rID = userShapesList[i].attributes.Find(userShapesList[i].ByAttrName("r:id")).value;
                            string rNo = ChartTarget.Replace("charts", "");
                            TORSALIONode rNode = TORSALIONodeHelper.getNode("word\\charts\\_rels" + rNo + ".rels", "Relationships");
                            userShapesList[i] = TORSALIONodeHelper.SearchNodeByAttrVal(rNode, "Relationship", "Id", rID);
                            string path = userShapesList[i].attributes.Find(userShapesList[i].ByAttrName("Target")).value;
                            userShapesList[i] = TORSALIONodeHelper.getNode("word\\" + path.Replace("../", ""), "c:userShapes");
                            List<TORSALIONode> rSizeAnchorList = TORSALIONodeHelper.SearchNodesByName(userShapesList[i], "cdr:relSizeAnchor");
                            // Set once the label is found in this drawing, so the VML search is
                            // skipped.
                            bool flag = false;
                            for (int j = 0; j < rSizeAnchorList.Count; j++)
                            {
                                List<TORSALIONode> shapeTList = TORSALIONodeHelper.SearchNodesByName(rSizeAnchorList[j], "a:t");
                                string shapeT = "";
                                for (int t = 0; t < shapeTList.Count; t++)
                                {
                                    shapeT += shapeTList[t].value;
                                }
                                // The joined text must equal "單位：萬元" exactly. The VML search below
                                // accepts it as a substring.
                                if (shapeT == "單位：萬元")
                                {
                                    TORSALIONode x = TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "cdr:x");
                                    TORSALIONode y = TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "cdr:y");
                                    // The first cdr:y found, taken as a fraction of the chart
                                    // height, must not exceed 0.05. A box starting at 0.08 costs
                                    // -10.
                                    if (y != null && Convert.ToDouble(y.value) > 0.05) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應置於縱軸上方", -10, ""));
                                    // Only an explicit vert value other than "horz" counts as
                                    // vertical. A bodyPr with no vert attribute passes.
                                    if (TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "a:bodyPr") != null
                                        && TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "a:bodyPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(rSizeAnchorList[j], "a:bodyPr").ByAttrName("vert")) != null
                                        && TORSALIONodeHelper.SearchNodeByAttrVal(rSizeAnchorList[j], "a:bodyPr", "vert", "horz") == null
                                        ) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為橫式", -10, ""));

                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(rSizeAnchorList[j], "a:rPr", "sz", "1400") == null
                                        && TORSALIONodeHelper.SearchNodeByAttrVal(rSizeAnchorList[j], "a:defRPr", "sz", "1400") == null)
                                        resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為14點", -10, ""));
                                    // The break stops after the first matching anchor, so a second
                                    // copy of the label is never graded.
                                    flag = true;
                                    break;
                                }
                            }
                            // This fallback runs inside the loop, once for each user-shapes part
                            // that lacked the label.
                            if (!flag)
                            {
                                List<TORSALIONode> shapeTList = TORSALIONodeHelper.SearchNodesByName(StartNode, "v:shape");
                                for (int t = 0; t < shapeTList.Count; t++)
                                {
                                    string shapeT = TORSALIONodeHelper.getNodeText(shapeTList[t]);
                                    if (shapeT.Contains("單位：萬元"))
                                    {
                                        // The vertical ideographic layout-flow style marks a
                                        // vertical VML text box.
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(shapeTList[t], "v:textbox", "style", "layout-flow:vertical-ideographic") != null) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為橫式", -10, ""));
                                        // Word run sizes are in half-points, so "28" is 14 pt.
                                        // Either the normal or the complex-script size is
                                        // accepted.
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(shapeTList[t], "w:sz", "w:val", "28") == null
                                            && TORSALIONodeHelper.SearchNodeByAttrVal(shapeTList[t], "w:szCs", "w:val", "28") == null)
                                            resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為14點", -10, ""));
                                        flag = true;
                                        break;
                                    }
                                }
                                if (!flag)
                                {
                                    resultList.Add(new ResultInfo("縱軸上方需標示「單位：萬元」", -10, ""));
                                }
                            }
                        }
                    }
                    else
                    {
                        resultList.Add(new ResultInfo("縱軸上方需標示「單位：萬元」", -10, ""));
                    }
                }
                else
                {
                    // This branch is reached only when the display-units label has text. That text
                    // must be exactly "單位：萬元".
                    if (dispUnits == null || TORSALIONodeHelper.SearchNodeByName(dispUnits, "a:t") == null || TORSALIONodeHelper.SearchNodeByName(dispUnits, "a:t").value != "單位：萬元") resultList.Add(new ResultInfo("縱軸上方需標示「單位：萬元」", -10, ""));
                    // As with the axis title, a chart default of "1400" excuses a label with no
                    // size of its own.
                    if (dispUnits == null || TORSALIONodeHelper.SearchNodeByAttrVal(dispUnits, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(dispUnits, "a:defRPr", "sz", "1400") == null)
                    {
                        if (fontSize != "1400") resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為14點", -10, ""));
                    }
                    // Horizontal means vert="horz" together with rot="0" on the label's bodyPr.
                    // Missing either one costs -10.
                    if (dispUnits == null || TORSALIONodeHelper.SearchNodeByAttrVal(dispUnits, "a:bodyPr", "vert", "horz") == null
                        || TORSALIONodeHelper.SearchNodeByAttrVal(dispUnits, "a:bodyPr", "rot", "0") == null)
                    {
                        resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應為橫式", -10, ""));
                    }
                    // The label must have a manual layout with both c:x and c:y. Without them its
                    // position cannot be judged, and -10 is given.
                    if (dispUnits == null || TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:x") == null || TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:y") == null) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應置於縱軸上方", -10, ""));
                    else
                    {
                        TORSALIOAttribute cX = TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:x").attributes.Find(TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:x").ByAttrName("val"));
                        TORSALIOAttribute cY = TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:y").attributes.Find(TORSALIONodeHelper.SearchNodeByName(dispUnits, "c:y").ByAttrName("val"));
                        if (cX == null || cY == null) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應置於縱軸上方", -10, ""));
                        else
                        {
                            // The layout y is a fraction of the chart height: 0.07 or more counts
                            // as not above the axis.
                            if (Convert.ToDouble(cY.value) >= 0.07) resultList.Add(new ResultInfo("縱軸上方的「單位：萬元」應置於縱軸上方", -10, ""));
                        }
                    }
                }

                // Both scales are accepted. 5000 and 40000 are the same interval and maximum when
                // shown in ten thousands: 5000 × 10000 = 50000000 and 40000 × 10000 = 400000000.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(valAx, "c:majorUnit", "val", "50000000") == null
                    && TORSALIONodeHelper.SearchNodeByAttrVal(valAx, "c:majorUnit", "val", "5000") == null) resultList.Add(new ResultInfo("縱軸的主要刻度間距為50000000", -10, ""));
                // The minimum must be set explicitly to "0". An automatic minimum has no c:min and
                // fails.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(valAx, "c:min", "val", "0") == null) resultList.Add(new ResultInfo("縱軸的刻度最小值為0", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(valAx, "c:max", "val", "400000000") == null
                    && TORSALIONodeHelper.SearchNodeByAttrVal(valAx, "c:max", "val", "40000") == null) resultList.Add(new ResultInfo("縱軸的刻度最大值為400000000", -10, ""));

                // Counts c:txPr elements anywhere under the value axis. The title's own c:txPr can
                // raise the count above one, and then the loop below picks the tick-label one by
                // rotation.
                List<TORSALIONode> txPrNodeL = TORSALIONodeHelper.SearchNodesByName(valAx, "c:txPr");
                if (txPrNodeL.Count == 1)
                {
                    // A deduction needs all of these: no "1000" size on this c:txPr, a chart
                    // default other than "1000", and an explicit sz on its a:defRPr. A default run
                    // with no sz inherits its size and passes.
                    if (txPrValAx == null || TORSALIONodeHelper.SearchNodeByAttrVal(txPrValAx, "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPrValAx, "a:rPr", "sz", "1000") == null)
                    {
                        if (fontSize != "1000")
                        {
                            if (txPrValAx == null || (TORSALIONodeHelper.SearchNodeByName(txPrValAx, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(txPrValAx, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(txPrValAx, "a:defRPr").ByAttrName("sz")) != null))
                            {
                                if (txPrValAx != null) resultList.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, ""));
                            }
                        }
                    }
                }
                else if (txPrNodeL.Count > 1)
                {
                    // Only text properties whose bodyPr rot contains "-60000000" are graded. The
                    // others are skipped, so a c:txPr without that rotation is never judged here.
                    for (int i = 0; i < txPrNodeL.Count; i++)
                    {
                        TORSALIOAttribute rot = TORSALIONodeHelper.SearchAttrByAttrName(txPrNodeL[i], "a:bodyPr", "rot");
                        if (rot != null && rot.value.ToLower().Contains("-60000000"))
                        {
                            if (txPrNodeL[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodeL[i], "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodeL[i], "a:rPr", "sz", "1000") == null))
                            {
                                if (fontSize != "1000")
                                {
                                    if (txPrValAx == null || (TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr").ByAttrName("sz")) != null))
                                    {
                                        if (txPrNodeL[i] != null) resultList.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, ""));
                                    }
                                }
                            }
                        }
                    }
                }

                // This is worth 0 points: a side wall without both an outline and a solid fill
                // only adds a suggestion.
                TORSALIONode sideWall = TORSALIONodeHelper.SearchNodeByName(step3, "c:sideWall");
                if (sideWall == null || TORSALIONodeHelper.SearchNodeByName(sideWall, "a:ln") == null || TORSALIONodeHelper.SearchNodeByName(sideWall, "a:solidFill") == null) resultList.Add(new ResultInfo("建議 - 請將圖表牆加入外框，以符合參考答案", 0, ""));
            }
            else
            {
                resultList.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Checks the category axis: label order, vertical department names at 10 pt, and a
        /// horizontal title containing "部門名稱" at 14 pt. A floor with no fill only adds a 0-point
        /// suggestion.
        /// </summary>
        private static List<ResultInfo> d4301_09(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                string fontSize = "";
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:txPr") txPr = nodeList[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (sz != null) fontSize = sz.value;
                }

                //橫軸
                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(step3, "c:catAx");
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(catAx, "c:title");
                // Every series' c:cat is checked, so each series contributes its own order errors.
                List<TORSALIONode> catList = TORSALIONodeHelper.SearchNodesByName(step3, "c:cat");
                List<string> order = new List<string>();
                order.Add("業務一課");
                order.Add("業務二課");
                order.Add("業務三課");
                order.Add("業務四課");
                int noOrder = 0;
                // Position j must hold order[j], and any category beyond the fourth adds one.
                // Reversed labels in one series add 4, yet the deduction stays a single -10.
                for (int i = 0; i < catList.Count; i++)
                {
                    List<TORSALIONode> vList = TORSALIONodeHelper.SearchNodesByName(catList[i], "c:v");
                    for (int j = 0; j < vList.Count; j++)
                        if (j > order.Count - 1) noOrder++;
                        else if (vList[j].value != order[j]) noOrder++;
                }
                if (noOrder > 0) resultList.Add(new ResultInfo("橫軸未依「業務一課」至「業務四課」由左到右排列", -10, ""));

                TORSALIOAttribute aBodyPrCatAx = TORSALIONodeHelper.SearchAttrByAttrName(catAx, "a:bodyPr", "vert");
                TORSALIOAttribute aBodyPrCatAxRot = TORSALIONodeHelper.SearchAttrByAttrName(catAx, "a:bodyPr", "rot");
                List<TORSALIONode> aTxPrNodeL = TORSALIONodeHelper.SearchNodesByName(catAx, "c:txPr");
                bool flag = false;
                // With a single c:txPr, a missing vert counts as acceptable, and so does any value
                // containing "vert", compared in lower case. "horz" does not contain it and fails.
                if (aTxPrNodeL.Count == 1)
                {
                    TORSALIOAttribute atPrL = TORSALIONodeHelper.SearchAttrByAttrName(aTxPrNodeL[0], "a:bodyPr", "vert");
                    if (atPrL == null) flag = true;
                    else if (atPrL.value.ToLower().Contains("vert")) flag = true;
                }
                else if (aTxPrNodeL.Count > 1)
                {
                    // With several c:txPr elements, one with a vert value containing "vert" is
                    // enough. Here a missing vert does not count.
                    for (int i = 0; i < aTxPrNodeL.Count; i++)
                    {
                        TORSALIOAttribute atPrL = TORSALIONodeHelper.SearchAttrByAttrName(aTxPrNodeL[i], "a:bodyPr", "vert");
                        if (atPrL != null)
                        {
                            if (atPrL.value.ToLower().Contains("vert"))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                }

                // One -10 covers any failure: a missing axis, a missing vert or rot attribute, or
                // no vertical text direction.
                if (catAx == null || aBodyPrCatAx == null || aBodyPrCatAxRot == null || !flag) resultList.Add(new ResultInfo("每一部門名稱應均直列為一行", -10, ""));

                TORSALIONode txPrCatAx = TORSALIONodeHelper.SearchNodeByName(catAx, "c:txPr");
                List<TORSALIONode> txPrNodeL = TORSALIONodeHelper.SearchNodesByName(catAx, "c:txPr");
                if (txPrNodeL.Count == 1)
                {
                    if (txPrCatAx == null ||
                        (TORSALIONodeHelper.SearchNodeByAttrVal(txPrCatAx, "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPrCatAx, "a:rPr", "sz", "1000") == null)
                        )
                    {
                        // No c:txPr at all gives no deduction here. The size is judged only when
                        // text properties exist and the a:defRPr sets an explicit sz.
                        if (txPrCatAx != null)
                        {
                            if (fontSize != "1000")
                            {
                                if (txPrCatAx == null || (TORSALIONodeHelper.SearchNodeByName(txPrCatAx, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(txPrCatAx, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(txPrCatAx, "a:defRPr").ByAttrName("sz")) != null))
                                {
                                    resultList.Add(new ResultInfo("橫軸字體應為10 點字型", -10, ""));
                                }
                            }
                        }
                    }
                }
                else if (txPrNodeL.Count > 1)
                {
                    // As with the value axis, only entries whose rot contains "-60000000" are
                    // graded. The message added here is the value-axis one.
                    for (int i = 0; i < txPrNodeL.Count; i++)
                    {
                        TORSALIOAttribute rot = TORSALIONodeHelper.SearchAttrByAttrName(txPrNodeL[i], "a:bodyPr", "rot");
                        if (rot != null && rot.value.ToLower().Contains("-60000000"))
                        {


                            if (txPrNodeL[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodeL[i], "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodeL[i], "a:rPr", "sz", "1000") == null))
                            {
                                if (fontSize != "1000")
                                {
                                    if (txPrNodeL == null || (TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(txPrNodeL[i], "a:defRPr").ByAttrName("sz")) != null))
                                    {
                                        if (txPrNodeL[i] != null) resultList.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, ""));
                                    }
                                }
                            }
                        }
                    }
                }

                // flag2 accepts a title bodyPr with no vert attribute, or one whose vert contains
                // "horz".
                TORSALIOAttribute bodyPr = TORSALIONodeHelper.SearchAttrByAttrName(title, "a:bodyPr", "vert");
                bool flag2 = false;
                if (bodyPr == null) flag2 = true;
                else if (bodyPr.value.Contains("horz")) flag2 = true;

                // A title with no a:bodyPr skips the direction check entirely. A missing title
                // still costs -10.
                if (title == null || TORSALIONodeHelper.SearchNodeByName(title, "a:bodyPr") != null)
                {
                    if (title == null || !flag2) resultList.Add(new ResultInfo("橫軸座標標題應為「四字橫列」", -10, ""));
                }
                // A substring match, so a title such as "部門名稱 (課)" passes.
                if (title == null || TORSALIONodeHelper.SearchNodeByValueContains(title, "a:t", "部門名稱") == null) resultList.Add(new ResultInfo("找不到橫軸座標標題「部門名稱」", -10, ""));
                // As on the value axis, a chart default of "1400" excuses a title with no explicit
                // 14 pt size.
                if (title == null || TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "sz", "1400") == null)
                {
                    if (fontSize != "1400") resultList.Add(new ResultInfo("橫軸座標標題應為14點", -10, ""));
                }

                TORSALIONode floor = TORSALIONodeHelper.SearchNodeByName(step3, "c:floor");
                // This is worth 0 points: a floor without a solid fill only adds a suggestion.
                if (floor == null || TORSALIONodeHelper.SearchNodeByName(floor, "a:solidFill") == null) resultList.Add(new ResultInfo("建議 - 請將底板填入色彩，以符合參考答案", 0, ""));
            }
            else
            {
                resultList.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return resultList;
        }

        /// <summary>
        /// Checks the legend: placed on the right without overlap, laid out toward the lower right,
        /// 10 pt text and an outline. Each failure costs -10.
        /// </summary>
        private static List<ResultInfo> d4301_10(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                string fontSize = "";
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:txPr") txPr = nodeList[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (sz != null) fontSize = sz.value;
                }

                //圖例
                TORSALIONode legend = TORSALIONodeHelper.SearchNodeByName(step3, "c:legend");
                // Both a right position and an overlay of "0" are required. Failing either, or
                // having no legend, gives one -10.
                if (legend == null || TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:legendPos", "val", "r") == null || TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:overlay", "val", "0") == null)
                    resultList.Add(new ResultInfo("圖例（Legend）應位於圖表的右側", -10, ""));
                // Position can only be judged from a manual layout with c:x and c:y. Without one,
                // -10 is given.
                if (legend == null || TORSALIONodeHelper.SearchNodeByName(legend, "c:y") == null || TORSALIONodeHelper.SearchNodeByName(legend, "c:x") == null) resultList.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, ""));
                else
                {
                    TORSALIOAttribute cX = TORSALIONodeHelper.SearchNodeByName(legend, "c:x").attributes.Find(TORSALIONodeHelper.SearchNodeByName(legend, "c:x").ByAttrName("val"));
                    TORSALIOAttribute cY = TORSALIONodeHelper.SearchNodeByName(legend, "c:y").attributes.Find(TORSALIONodeHelper.SearchNodeByName(legend, "c:y").ByAttrName("val"));
                    if (cX == null || cY == null) resultList.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, ""));
                    else
                    {
                        // Both fractions must reach the lower-right area. x 0.9 with y 0.6 fails
                        // on y, while x 0.86 with y 0.75 passes.
                        if (Convert.ToDouble(cX.value) < 0.85 || Convert.ToDouble(cY.value) < 0.7) resultList.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, ""));
                    }
                }
                if (legend == null || (TORSALIONodeHelper.SearchNodeByAttrVal(legend, "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(legend, "a:rPr", "sz", "1000") == null))
                {
                    if (fontSize != "1000")
                    {
                        // As elsewhere, only an explicit size other than 1000 on a:defRPr is
                        // charged, and a chart default of "1000" excuses it. A missing legend is
                        // charged as well.
                        if (legend == null || (TORSALIONodeHelper.SearchNodeByName(legend, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(legend, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(legend, "a:defRPr").ByAttrName("sz")) != null)) resultList.Add(new ResultInfo("圖例（Legend）字體應為10 點字型", -10, ""));
                    }
                }

                if (legend != null)
                {
                    TORSALIONode spPr = TORSALIONodeHelper.SearchNodeByName(legend, "c:spPr");
                    if (spPr == null) resultList.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln") == null) resultList.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    }
                }
                else
                {
                    resultList.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                }


            }
            else
            {
                resultList.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return resultList;
        }

        /// <summary>
        /// For each series, the data labels must use 10 pt. Each failing series adds its own -10,
        /// with the series name in the message.
        /// </summary>
        private static List<ResultInfo> d4301_11(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();

            if (step3 != null)
            {
                string fontSize = "";
                List<TORSALIONode> nodeList = step3.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodeList.Count; i++) if (nodeList[i].name == "c:txPr") txPr = nodeList[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute sz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (sz != null) fontSize = sz.value;
                }

                //資料字型
                List<TORSALIONode> serList = TORSALIONodeHelper.SearchNodesByName(step3, "c:ser");
                for (int i = 0; i < serList.Count; i++)
                {
                    TORSALIONode txNode = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(serList[i], "c:tx"), "c:v");
                    // The series name from c:tx/c:v is used in the messages, and a missing name
                    // reads as "".
                    string title = txNode == null ? "" : txNode.value;
                    if (serList[i] != null)
                    {
                        // A series with no c:dLbls is still graded, through the showVal test
                        // below.
                        TORSALIONode dLbls = TORSALIONodeHelper.SearchNodeByName(serList[i], "c:dLbls");
                        // The size may sit on a:defRPr or a:rPr inside the series' data labels.
                        if (dLbls == null || TORSALIONodeHelper.SearchNodeByAttrVal(dLbls, "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(dLbls, "a:rPr", "sz", "1000") == null)
                        {
                            if (fontSize != "1000")
                            {
                                if (dLbls == null || (TORSALIONodeHelper.SearchNodeByName(dLbls, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(dLbls, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(dLbls, "a:defRPr").ByAttrName("sz")) != null))
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:showVal", "val", "1") == null || dLbls != null) resultList.Add(new ResultInfo("【" + title + "】每條立體長條圖資料標記之字型格式為10點字型", -10, ""));
                            }
                        }
                    }
                    else
                    {
                        resultList.Add(new ResultInfo("【" + title + "】每條立體長條圖資料標記之字型格式為10點字型", -10, ""));
                    }
                }
            }
            else
            {
                // A missing chart gives a single -10, not one per series.
                resultList.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return resultList;
        }

    }
}
