/*
 * Grades the chart in attachment four of test group two from the chart's own XML tree (the
 * c:chartSpace node). Check takes one scoring-item id, runs only the case for that item and
 * returns its deductions. Title text comes from getTitle and font size from hasSize. For the two
 * value-axis items, checkAxis picks the axis whose title text matches and then checks its range,
 * unit and gridlines. All value axes are gathered before the switch so both axis items can share
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// 題組二附件四（D2401）：文件中的「頂新資訊公司各部門人事支出分析圖」。評分依 ProQuestionExtractor 的評分項目，
    /// 由圖表（c:chartSpace）讀取；沒有列在這裡的項目不扣分。
    /// </summary>
    public class Check_W24
    {
        /// <summary>
        /// A null chart is reported as -50 whatever the id is. An id with no case returns an empty
        /// list.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode chart, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (chart == null)
            {
                Result.Add(new ResultInfo("找不到圖表進行評分", -50));
                return Result;
            }
            List<TORSALIONode> valAx = TORSALIONodeHelper.SearchNodesByName(chart, "c:valAx");
            // Ids are compared in lower case, so D2401_02 and d2401_02 reach the same case.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d2401_02": // 折線圖必須顯示數值標籤
                case "d2401_10": // 折線圖之轉折點為方塊，並顯示數值標籤
                    TORSALIONode line = TORSALIONodeHelper.SearchNodeByName(chart, "c:lineChart");
                    if (line == null)
                        Result.Add(new ResultInfo("找不到折線圖", -50));
                    else
                    {
                        // Missing value labels cost -50 under item 02 but only -10 under item 10,
                        // which also checks the marker symbol. For example, id d2401_10 with no
                        // c:showVal val=1 and no square symbol gives two entries of -10.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(line, "c:showVal", "val", "1") == null)
                            Result.Add(new ResultInfo("折線圖未顯示數值標籤", StepDetailQuestionID.EndsWith("02") ? -50 : -10));
                        if (StepDetailQuestionID.EndsWith("10") && TORSALIONodeHelper.SearchNodeByAttrVal(line, "c:symbol", "val", "square") == null)
                            Result.Add(new ResultInfo("折線圖之轉折點符號應設定為方塊", -10));
                    }
                    break;
                case "d2401_05": // 圖表標題
                    if (getTitle(chart) != "頂新資訊公司各部門人事支出分析圖")
                        Result.Add(new ResultInfo("圖表標題應為：「頂新資訊公司各部門人事支出分析圖」", -50));
                    break;
                case "d2401_06": // 圖表不加外框
                    // Only the direct c:spPr child of chartSpace is looked at, so shape properties
                    // deeper in the tree do not count. The chart passes only when that spPr has an
                    // a:ln containing a:noFill; a missing spPr or ln counts as a border.
                    TORSALIONode spPr = chart.subnodes.Find(chart.ByName("c:spPr"));
                    TORSALIONode ln = spPr != null ? spPr.subnodes.Find(spPr.ByName("a:ln")) : null;
                    if (ln == null || TORSALIONodeHelper.SearchNodeByName(ln, "a:noFill") == null)
                        Result.Add(new ResultInfo("圖表不可加外框", -10));
                    break;
                case "d2401_07": // 標題 24 點
                    // Size 2400 is in hundredths of a point, so it means 24 pt. hasSize accepts it
                    // on any default or run property inside the chart title.
                    if (!hasSize(TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(chart, "c:chart"), "c:title"), "2400"))
                        Result.Add(new ResultInfo("圖表標題應為24點字型", -10));
                    break;
                case "d2401_08": // 主縱軸：薪資、獎金，0 ~ 200000，每單位 40000，水平格線
                    // The primary axis must have max 200000, major unit 40000 and major gridlines.
                    // The minimum of 0 is not looked up.
                    Result.AddRange(checkAxis(valAx, "薪資、獎金", "200000", "40000", true));
                    break;
                case "d2401_09": // 副縱軸：加班費，0 ~ 3000，每單位 500
                    Result.AddRange(checkAxis(valAx, "加班費", "3000", "500", false));
                    break;
                case "d2401_11": // 橫軸標題「部門名稱」
                    TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(chart, "c:catAx");
                    if (catAx == null || getTitle(catAx) != "部門名稱")
                        Result.Add(new ResultInfo("橫軸座標標題應為「部門名稱」", -10));
                    break;
                case "d2401_12": // 圖例置於左上方
                    TORSALIONode legend = TORSALIONodeHelper.SearchNodeByName(chart, "c:legend");
                    if (legend == null)
                        Result.Add(new ResultInfo("找不到圖例", -10));
                    else if (TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:legendPos", "val", "l") == null && TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:legendPos", "val", "t") == null
                        && TORSALIONodeHelper.SearchNodeByName(legend, "c:manualLayout") == null)
                        Result.Add(new ResultInfo("圖例應置於圖表左上方", -10));
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 元件（圖表或座標軸）標題的文字
        /// </summary>
        static string getTitle(TORSALIONode node)
        {
            // For the chartSpace root the title sits under c:chart. For an axis, only its direct
            // c:title child counts.
            TORSALIONode title = node.name == "c:chartSpace" ? TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(node, "c:chart"), "c:title") : node.subnodes.Find(node.ByName("c:title"));
            if (title == null) return "";
            // Joins every a:t run of the title and removes ASCII spaces, so a title split over
            // several runs still compares equal. Full-width spaces are kept.
            return string.Concat(TORSALIONodeHelper.SearchNodesByName(title, "a:t").Select(t => t.value)).Replace(" ", "");
        }

        /// <summary>
        /// True when any a:defRPr or a:rPr under node has sz exactly equal to sz. A null node gives
        /// false.
        /// </summary>
        static bool hasSize(TORSALIONode node, string sz)
        {
            return node != null && TORSALIONodeHelper.SearchNodesByName(node, "a:defRPr").Concat(TORSALIONodeHelper.SearchNodesByName(node, "a:rPr"))
                .Any(r => r.attributes.Exists(a => a.name == "sz" && a.value == sz));
        }

        static List<ResultInfo> checkAxis(List<TORSALIONode> valAx, string title, string max, string majorUnit, bool gridlines)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // Takes the first value axis whose title text equals title. With no match, only the
            // missing-title deduction is returned and the range and unit checks are skipped.
            TORSALIONode ax = valAx.Find(a => getTitle(a) == title);
            if (ax == null)
            {
                Result.Add(new ResultInfo("找不到座標軸標題「" + title + "」", -10));
                return Result;
            }
            // Values are compared as exact strings, so a value written differently in the XML,
            // such as 200000.0, would not match.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(ax, "c:max", "val", max) == null)
                Result.Add(new ResultInfo("「" + title + "」座標軸範圍應為 0 到" + max, -10));
            if (TORSALIONodeHelper.SearchNodeByAttrVal(ax, "c:majorUnit", "val", majorUnit) == null)
                Result.Add(new ResultInfo("「" + title + "」座標軸每一長度單位應為" + majorUnit, -10));
            // Gridlines are looked for only as a direct child of the matched axis.
            if (gridlines && ax.subnodes.Find(ax.ByName("c:majorGridlines")) == null)
                Result.Add(new ResultInfo("圖表內需有單位水平格線", -10));
            return Result;
        }
    }
}
