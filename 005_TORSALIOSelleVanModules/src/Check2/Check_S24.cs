/*
 * Grades one chart, held as a tree of TORSALIONode elements from its Office Open XML chart part
 * (c: and a: element names), against a fixed answer. The answer is a clustered column chart of
 * department salary and bonus averages on the primary axis, with an overtime line on a second
 * value axis. Check uses the question ID, ignoring case, to pick one of twelve private checks and
 * returns that check's list of ResultInfo findings. The checks share no state and follow the same
 * pattern: a null start node gives one sheet-not-found finding; otherwise TORSALIONodeHelper
 * searches walk the tree, and each broken rule adds a finding with a message, a negative score and
 * a locator string. Several checks first read the chart-wide default font size from the chart's
 * own c:txPr, so an element without an explicit size can fall back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security.Cryptography;


using System.Media;
using TORSALIO.Core;

using TORSALIO.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace TORSALIO.SelleVan.Modules.Check2
{
    /// <summary>
    /// Every member is static and holds no state between calls. Check is the only public entry, so
    /// callers never reach the individual s2401_xx checks directly.
    /// </summary>
    public class Check_S24
    {
        /// <summary>
        /// 存放欲檢查之 TORSALIO NODE 開始部分
        /// Check 主程式
        /// </summary>
        /// <param name="StepDetailQuestionID">S2401_01 ~ 11</param>
        /// <param name="StartNode">比對前驗證前的位置</param>
        /// <returns></returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // An unmatched question ID leaves this empty list untouched, so callers get no
            // findings rather than an error for an ID that is not listed.
            List<ResultInfo> result = new List<ResultInfo>();
            // StepDetailQuestionID must not be null, because ToLower is called on it before any
            // case is tried. Lower-casing makes "S2401_05" and "s2401_05" reach the same check.
            // Each case replaces the empty list with the list built by its check, so no findings
            // from two checks are ever merged here.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s2401_99":
                    result = s2401_99(StartNode);
                    break;
                case "s2401_01":
                    result = s2401_01(StartNode);
                    break;
                case "s2401_02":
                    result = s2401_02(StartNode);
                    break;
                case "s2401_03":
                    result = s2401_03(StartNode);
                    break;
                case "s2401_04":
                    result = s2401_04(StartNode);
                    break;
                case "s2401_05":
                    result = s2401_05(StartNode);
                    break;
                case "s2401_06":
                    result = s2401_06(StartNode);
                    break;
                case "s2401_07":
                    result = s2401_07(StartNode);
                    break;
                case "s2401_08":
                    result = s2401_08(StartNode);
                    break;
                case "s2401_09":
                    result = s2401_09(StartNode);
                    break;
                case "s2401_10":
                    result = s2401_10(StartNode);
                    break;
                case "s2401_11":
                    result = s2401_11(StartNode);
                    break;
                default:
                    break;
            }
            // The list returned is the one the chosen check built, or the fresh empty list when no
            // case matched.
            return result;
        }

        #region 檢查程式
        /// <summary>
        /// Checks typefaces across the chart. Chinese text in the title, legend and axis titles
        /// must use a face containing 細明體 (or "ea"), while series labels and value-axis tick labels
        /// must use a face containing Times. Each element is judged first by its own font node.
        /// When it has none, flags computed from the chart's own default text block decide instead.
        /// Each failed element adds -20.
        /// </summary>
        private static List<ResultInfo> s2401_99(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Chart-wide fallbacks computed from the default c:txPr. isTimesNewRoman needs
                // both a Times latin face and a 細明體/ea east-Asian face. isEa is set from the latin
                // face alone, and noEa from the east-Asian face alone. All three start false, so a
                // chart without a usable default can never pass by fallback.
                bool isTimesNewRoman = false;

                bool isEa = false;
                bool noEa = false;

                //標題
                TORSALIONode c0 = null;
                // Only direct children of the chart node are scanned, and a later c:txPr
                // overwrites an earlier one. The last direct c:txPr therefore becomes the default,
                // and text blocks nested in axes, legend or title are never taken here.
                for (int u=0;u<StartNode.subnodes.Count;u++) 
                {
                    if (StartNode.subnodes[u].name == "c:txPr") c0 = StartNode.subnodes[u];
                }
                if (c0 != null)
                {
                    //TimesNewRoman , 各型一致，鍵盤能打出之文字型號    
                    TORSALIONode c0latin = TORSALIONodeHelper.SearchNodeByName(c0, "a:latin");
                    //ea 中文字型藥配合AV，如此得知文字是否為中文字型
                    TORSALIONode c0ea = TORSALIONodeHelper.SearchNodeByName(c0, "a:ea");
                    // Both a:latin and a:ea must be found inside the default block. If either is
                    // missing, all three flags stay false, so every element below that lacks its
                    // own font node fails its rule.
                    if (c0latin != null && c0ea!=null) 
                    {
                        // A missing typeface attribute yields null and leaves the matching flags
                        // false. For example, latin "Times New Roman" with ea "新細明體" sets all
                        // three flags, while latin "Calibri" with the same ea sets only noEa.
                        TORSALIOAttribute a = c0latin.attributes.Find(c0latin.ByAttrName("typeface"));
                        TORSALIOAttribute b = c0ea.attributes.Find(c0ea.ByAttrName("typeface"));
                        if (a != null && a.value.Contains("Times")) if (b != null && (b.value.Contains("細明體") || b.value.Contains("ea"))) isTimesNewRoman = true;

                        if (a != null && a.value.Contains("Times")) isEa = true;
                        if (b != null && (b.value.Contains("細明體") || b.value.Contains("ea"))) noEa = true;
                    }
                }
                //圖表標題
                int fc1 = 0;
                //圖表標題，整個圖表標題之內所有字必需一致
                TORSALIONode c1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Every a:latin under the first c:title found is collected. One typeface lacking
                // both 細明體 and "ea" is enough to count the title as wrong, however many runs are
                // right.
                List<TORSALIONode> c0Res = TORSALIONodeHelper.SearchNodesByName(c1, "a:latin");

                for (int c1i = 0; c1i < c0Res.Count; c1i++) 
                {
                    // An a:latin without a typeface attribute is skipped and counts neither for
                    // nor against the title.
                    TORSALIOAttribute attr = c0Res[c1i].attributes.Find(c0Res[c1i].ByAttrName("typeface"));
                    if (attr != null)
                        if (!attr.value.Contains("細明體") && !attr.value.Contains("ea"))//只要有一個字不為全型就算錯
                            fc1 ++;
                }
                // One -20 finding covers any number of wrong runs. A title with no a:latin at all
                // passes only when the default set noEa; otherwise it gets the same finding.
                if (fc1 > 0) result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "2-4-OK=chart=ChartTitle=0"));
                else if(c0Res.Count==0 && !noEa) result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "2-4-OK=chart=ChartTitle=0"));


                //圖例
                TORSALIONode c2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                // A chart without a legend is not penalised by this check. When a legend exists,
                // its first a:ea decides: a face containing 細明體 passes, and any other face, or an
                // a:ea without a typeface, fails. The chart-wide flags apply only when the legend
                // has no a:ea, and either isTimesNewRoman or noEa then suffices.
                if (c2 != null)
                {
                    bool c2IsTrue = false;
                    TORSALIONode c2Temp = TORSALIONodeHelper.SearchNodeByName(c2, "a:ea");
                    if (c2Temp != null)
                    {
                        TORSALIOAttribute attr = c2Temp.attributes.Find(c2Temp.ByAttrName("typeface"));
                        // Contains is an ordinal, case-sensitive substring test, so 新細明體 passes as
                        // well as 細明體 itself.
                        if (attr != null && attr.value.Contains("細明體")) c2IsTrue = true;
                    }
                    else if (isTimesNewRoman) c2IsTrue = true;
                    else if(noEa) c2IsTrue = true;

                    // One finding at most for the legend, however its text is split into runs.
                    if (!c2IsTrue) result.Add(new ResultInfo("【圖例】字型設定錯誤", -20, "2-4-OK=chart=Legend=0"));
                }

                //系列數值
                List<TORSALIONode> c3 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                // Each c:ser is judged alone. Its first a:latin must name a face containing Times,
                // and a series without any a:latin passes if the default set isTimesNewRoman or
                // isEa. fc3 counts failing series, but only one -20 finding is added, so three bad
                // series out of three still cost -20 once.
                int fc3 = 0;
                for (int i=0;i<c3.Count;i++)
                {
                    bool c3IsTrue = false;
                    TORSALIONode c3Temp0 = TORSALIONodeHelper.SearchNodeByName(c3[i], "a:latin");

                    if (c3Temp0 != null)
                    {
                        TORSALIOAttribute attr0 = c3Temp0.attributes.Find(c3Temp0.ByAttrName("typeface"));
                        // An a:latin that exists but has no typeface attribute fails the series,
                        // because the fallback flags are only consulted when a:latin is absent.
                        if (attr0 != null && attr0.value.Contains("Times")) c3IsTrue = true;
                    }
                    else if (isTimesNewRoman) c3IsTrue = true;
                    else if (isEa) c3IsTrue = true;

                    if (!c3IsTrue) fc3 ++;
                }
                // Single finding for all failing series; the locator points at the series points
                // rather than at a particular series.
                if (fc3 > 0) result.Add(new ResultInfo("資料標籤字型設定錯誤", -20, "2-4-OK=chart=SeriesCollectionPoint=3"));

                // The first c:valAx is treated as the primary vertical axis. A chart without one
                // adds nothing for either its title or its ticks.
                TORSALIONode c4 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                if (c4 != null)
                {
                    // The axis title follows the legend rule. Its first a:ea must name 細明體; with
                    // no a:ea, isTimesNewRoman or noEa must be set. An axis without a title gets
                    // no title finding.
                    TORSALIONode c4Temp1 = TORSALIONodeHelper.SearchNodeByName(c4, "c:title");
                    if (c4Temp1 != null)
                    {
                        bool c4IsTrue = false;
                        // The search covers the whole title, including both its rich text and its
                        // c:txPr, and the first a:ea found decides.
                        TORSALIONode c4Temp2 = TORSALIONodeHelper.SearchNodeByName(c4Temp1, "a:ea");
                        if (c4Temp2 != null)
                        {
                            TORSALIOAttribute c4Temp3 = c4Temp2.attributes.Find(c4Temp2.ByAttrName("typeface"));
                            if (c4Temp3 != null && c4Temp3.value.Contains("細明體")) c4IsTrue = true;
                        }
                        else if (isTimesNewRoman) c4IsTrue = true;
                        else if(noEa) c4IsTrue = true;

                        if (!c4IsTrue) result.Add(new ResultInfo("垂直軸標題【薪資、獎金】字型設定錯誤", -20, "2-4-OK=chart=AxesXtitle=xlDialogFontProperties"));
                    }
                    // Only a c:txPr directly under the axis is taken, so the axis title's own text
                    // block is not examined as the tick labels.
                    TORSALIONode c4Temp0 = c4.subnodes.FindLast(c4.ByName("c:txPr"));
                    // Tick labels are judged on the latin face, like the series labels. A Times
                    // face passes; without an a:latin, the fallback flags decide. When the axis
                    // has no direct c:txPr at all, the else branch below adds the finding unless
                    // the default recorded a Times latin face (isEa).
                    if (c4Temp0 != null)
                    {
                        bool c4Temp0IsTrue = false;
                        TORSALIONode c4Temp2 = TORSALIONodeHelper.SearchNodeByName(c4Temp0, "a:latin");
                        if (c4Temp2 != null)
                        {
                            TORSALIOAttribute c4Temp3 = c4Temp2.attributes.Find(c4Temp2.ByAttrName("typeface"));
                            if (c4Temp3 != null && c4Temp3.value.Contains("Times")) c4Temp0IsTrue = true;
                        }
                        else if (isTimesNewRoman) c4Temp0IsTrue = true;
                        else if (isEa) c4Temp0IsTrue = true;

                        if (!c4Temp0IsTrue) result.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesX=xlDialogFormatLegend"));
                    }
                    else if (!isEa)
                    {
                        // No direct text block on the axis means its tick labels inherit the chart
                        // default, so only that default can save it.
                        result.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesX=xlDialogFormatLegend"));
                    }
                }

                // The category axis mirrors the value axis, except that its tick labels are judged
                // by the east-Asian face. The first a:ea under the last direct c:txPr must name
                // 細明體, with isTimesNewRoman or noEa as fallbacks. With no direct c:txPr, the
                // finding is added unless noEa is set.
                TORSALIONode c5 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                if (c5 != null)
                {
                    TORSALIONode c5Temp1 = TORSALIONodeHelper.SearchNodeByName(c5, "c:title");
                    if (c5Temp1 != null)
                    {
                        bool c5IsTrue = false;
                        TORSALIONode c5Temp2 = TORSALIONodeHelper.SearchNodeByName(c5Temp1, "a:ea");
                        if (c5Temp2 != null)
                        {
                            TORSALIOAttribute c5Temp3 = c5Temp2.attributes.Find(c5Temp2.ByAttrName("typeface"));
                            // As with the legend, an a:ea lacking a typeface attribute fails
                            // rather than falling back to the chart default.
                            if (c5Temp3 != null && c5Temp3.value.Contains("細明體")) c5IsTrue = true;
                        }
                        else if (isTimesNewRoman) c5IsTrue = true;
                        else if (noEa) c5IsTrue = true;

                        if (!c5IsTrue) result.Add(new ResultInfo("水平軸標題【部門名稱】字型設定錯誤", -20, "2-4-OK=chart=AxesYtitle=xlDialogFontProperties"));
                    }
                    // FindLast over direct children skips the c:txPr inside the axis title, so the
                    // title's text block is never taken for the tick labels.
                    TORSALIONode c5Temp0 = c5.subnodes.FindLast(c5.ByName("c:txPr"));
                    if (c5Temp0 != null)
                    {
                        bool c5Temp0IsTrue = false;
                        TORSALIONode c5Temp2 = TORSALIONodeHelper.SearchNodeByName(c5Temp0, "a:ea");
                        if (c5Temp2 != null)
                        {
                            TORSALIOAttribute c5Temp3 = c5Temp2.attributes.Find(c5Temp2.ByAttrName("typeface"));
                            if (c5Temp3 != null && c5Temp3.value.Contains("細明體")) c5Temp0IsTrue = true;
                        }
                        else if (isTimesNewRoman) c5Temp0IsTrue = true;
                        else if (noEa) c5Temp0IsTrue = true;

                        if (!c5Temp0IsTrue) result.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                    else if (!noEa)
                    {
                        result.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                }
                // A second c:valAx, taken as the secondary vertical axis, is checked only when
                // present. Its title uses the a:ea 細明體 rule, and its tick labels use the a:latin
                // Times rule with isEa as fallback. Here the c:txPr is located by SearchNodeByName
                // beneath the whole axis, not by scanning its direct children.
                List<TORSALIONode> c6 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:valAx");
                if (c6.Count > 1) 
                {
                    // Index 1 is the second value axis returned by the search; any third one is
                    // not examined.
                    TORSALIONode c6Temp = c6[1];
                    TORSALIONode c6Temp1 = TORSALIONodeHelper.SearchNodeByName(c6Temp, "c:title");
                    if (c6Temp1 != null)
                    {
                        bool c6IsTrue = false;
                        TORSALIONode c6Temp2 = TORSALIONodeHelper.SearchNodeByName(c6Temp1, "a:ea");
                        if (c6Temp2 != null)
                        {
                            TORSALIOAttribute c6Temp3 = c6Temp2.attributes.Find(c6Temp2.ByAttrName("typeface"));
                            if (c6Temp3 != null && c6Temp3.value.Contains("細明體")) c6IsTrue = true;
                        }
                        else if (isTimesNewRoman) c6IsTrue = true;
                        else if (noEa) c6IsTrue = true;

                        if (!c6IsTrue) result.Add(new ResultInfo("副垂直軸【標題】字型設定錯誤", -20, "2-4-OK=chart=AxesXtitleSecond=xlDialogFontProperties"));
                    }
                    TORSALIONode c6Temp0 = TORSALIONodeHelper.SearchNodeByName(c6Temp, "c:txPr");
                    if (c6Temp0 != null)
                    {
                        bool c6IsTrue = false;
                        TORSALIONode c6Temp2 = TORSALIONodeHelper.SearchNodeByName(c6Temp0, "a:latin");
                        if (c6Temp2 != null)
                        {
                            TORSALIOAttribute c6Temp3 = c6Temp2.attributes.Find(c6Temp2.ByAttrName("typeface"));
                            if (c6Temp3 != null && c6Temp3.value.Contains("Times")) c6IsTrue = true;
                        }
                        else if (isTimesNewRoman) c6IsTrue = true;
                        else if (isEa) c6IsTrue = true;

                        if (!c6IsTrue) result.Add(new ResultInfo("副垂直軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    }
                    else if (!isEa)
                    {
                        result.Add(new ResultInfo("副垂直軸【刻度】字型設定錯誤", -20, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    }
                }
            }
            else
            {
                // A null start node gives just this one -20 finding, and none of the font rules
                // above run.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -20, ""));
            }
            return result;
        }

        /// <summary>
        /// Verifies that the chart holds both a clustered column chart and a line chart with the
        /// required data-label switches; each failure costs -50. Every attribute test searches the
        /// whole chart-type element, so a matching node at any series or label level counts.
        /// </summary>
        private static List<ResultInfo> s2401_01(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                //<c:barChart
                {
                    // A missing c:barChart gives one finding and skips every bar rule. The same
                    // search is repeated in the else branch to fetch the node itself.
                    if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:barChart") == null)
                        result.Add(new ResultInfo("未找到群組直條圖", -50, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                    else
                    {
                        // Direction must be col (vertical bars) and grouping clustered. If either
                        // is absent or different, one shared finding is added, so a stacked bar
                        // chart costs -50 once.
                        TORSALIONode c = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:barChart");
                        // 依據群組直條圖檢查

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:barDir", "val", "col") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:grouping", "val", "clustered") == null)
                            result.Add(new ResultInfo("群組直條圖錯誤", -50, "2-4-OK=chart=ChartArea=xlDialogChartType"));

                        // The bar chart must not show values, category names or series names on
                        // its labels. Each of the three options found with val=1 anywhere under
                        // c:barChart, even on one series' c:dLbls, costs its own -50.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showVal", "val", "1") != null)
                            result.Add(new ResultInfo("應取消 [直條圖] 顯示資料標籤之【值】以符合參考答案", -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showCatName", "val", "1") != null)
                            result.Add(new ResultInfo("應取消 [直條圖] 顯示資料標籤之【類別名稱】以符合參考答案", -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showSerName", "val", "1") != null)
                            result.Add(new ResultInfo("應取消 [直條圖] 顯示資料標籤之【數列名稱】以符合參考答案", -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                    }
                }

                //<c:lineChart
                {
                    // A missing c:lineChart gives one finding and skips all line rules, in the
                    // same way as the bar block.
                    if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:lineChart") == null)
                        result.Add(new ResultInfo("未找到折線圖", -50, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                    else
                    {
                        // For the line chart, the value-label rule is reversed: at least one
                        // c:showVal val=1 must exist, while category and series names must stay
                        // off.
                        TORSALIONode c = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:lineChart");
                        // Markers are required. Any c:symbol val=none in the line chart, even on a
                        // single series, fails. A line chart with no c:symbol element at all
                        // passes this rule.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:symbol", "val", "none") != null)
                            result.Add(new ResultInfo("折線圖錯誤，折線圖需含有資料標記", -50, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showVal", "val", "1") == null)
                            result.Add(new ResultInfo("折線圖應顯示資料標籤之【值】", -50, "2-4-OK=chart=SeriesCollectionLabel=xlDialogChartOptionsDataLabelMultiple"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showCatName", "val", "1") != null)
                            result.Add(new ResultInfo("應取消 [折線圖] 顯示資料標籤之【類別名稱】以符合參考答案", -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showSerName", "val", "1") != null)
                            result.Add(new ResultInfo("應取消 [折線圖] 顯示資料標籤之【數列名稱】以符合參考答案", -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                    }
                }
            }
            else
            {
                // A null start node costs -50 here, matching the weight of the other rules in this
                // check.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -50, ""));
            }
            return result;
        }

        /// <summary>
        /// 數值是否為整數
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_02(TORSALIONode StartNode)
        {
            // Requires money values to be displayed as whole numbers. When any cached value
            // contains a decimal point, each number format that would show decimals on displayed
            // values is reported with its series name, at -50 per finding.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // 檢查是否有小數點
                int li1 = 0;
                // Every c:v in the chart is looked at, whether it holds a value, a category or a
                // series name. If none contains ".", the method returns no findings even when the
                // format codes are not integer formats. For example, cached values 33248 and 8312
                // skip everything below, while a single 33247.6 triggers the checks.
                List<TORSALIONode> v = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                // Only the presence of a dot matters; li1 is used solely as a greater-than-zero
                // gate.
                foreach (TORSALIONode n in v) if (n.value.Contains(".")) li1++;

                if (li1 > 0)
                {
                    List<TORSALIONode> v1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:formatCode");
                    for (int i = 0; i < v1.Count; i++)
                    {
                        // A format passes when it is exactly "0" or starts with "0_". Codes such
                        // as General, #,##0 or 0.00 go on to be reported.
                        if (v1[i].value != "0" && v1[i].value != "0_" && v1[i].value != "0_ " && !v1[i].value.StartsWith("0_"))
                        {
                            // For a format inside a series, the series' parent chart-type element
                            // must show values (c:showVal val=1 somewhere under it); otherwise the
                            // decimals are never seen and the format is skipped. A format outside
                            // any series is not skipped by this test.
                            TORSALIONode iParent = TORSALIONodeHelper.SearchParentNodeByName(v1[i], "c:ser");
                            if (iParent != null)
                            {
                                // The parent of c:ser is the chart-type element such as
                                // c:barChart, so its label setting applies to all of that chart's
                                // series.
                                iParent = iParent.ParentNode;
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(iParent, "c:showVal", "val", "1") == null) continue;
                            }

                            // Four parents up from c:formatCode reaches the series in the usual
                            // c:ser/c:val/c:numRef/c:numCache nesting, so its c:tx supplies the
                            // series name. Without a c:tx holding a c:v, no finding is added even
                            // for a non-integer format.
                            TORSALIONode v1_0 = TORSALIONodeHelper.SearchNodeByName(v1[i].ParentNode.ParentNode.ParentNode.ParentNode, "c:tx");
                            if (v1_0 != null && TORSALIONodeHelper.SearchNodeByName(v1_0, "c:v") != null)
                            {
                                string replaceChar = TORSALIONodeHelper.SearchNodeByName(v1_0, "c:v").value;
                                result.Add(new ResultInfo("【" + replaceChar + "】的數值錯誤，金額均以整數計算，小數四捨五入",
                                    -50, "2-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                            }
                        }
                    }

                    // Formats given as a c:numFmt formatCode attribute, such as on data labels,
                    // get the same integer test. Only those inside a series count; an axis format
                    // outside any c:ser is skipped by the continue below.
                    List<TORSALIONode> lnb = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:numFmt");
                    for (int i = 0; i < lnb.Count; i++)
                    {
                        if (lnb[i].attributes.Find(lnb[i].ByAttrName("formatCode")) != null
                            && lnb[i].attributes.Find(lnb[i].ByAttrName("formatCode")).value != "0"
                            && lnb[i].attributes.Find(lnb[i].ByAttrName("formatCode")).value != "0_"
                            && lnb[i].attributes.Find(lnb[i].ByAttrName("formatCode")).value != "0_ "
                            && !lnb[i].attributes.Find(lnb[i].ByAttrName("formatCode")).value.StartsWith("0_"))
                        {
                            TORSALIONode lnb1 = TORSALIONodeHelper.SearchParentNodeByName(lnb[i], "c:ser");
                            if (lnb1 == null) continue;

                            // detect stays empty unless the c:numFmt sits directly under a
                            // c:valAx; it is then used as the locator of the first kind of
                            // finding.
                            string detect = "";
                            string parentName = lnb[i].ParentNode.name;
                            switch (parentName)
                            {
                                case "c:valAx":
                                    detect = "2-4-OK=chart=AxesX=xlDialogFontProperties";
                                    break;
                            }
                            // The name is first taken from a rich-text c:tx beside the format, via
                            // its a:t. Failing that, it comes from the c:tx one level higher that
                            // holds a c:v, which for a c:dLbls inside a series is the series name;
                            // that finding carries an empty locator.
                            TORSALIONode lnb3 = TORSALIONodeHelper.SearchNodeByName(lnb[i].ParentNode, "c:tx");
                            if (lnb3 != null && TORSALIONodeHelper.SearchNodeByName(lnb3, "a:t") != null)
                            {
                                string replaceChar = TORSALIONodeHelper.SearchNodeByName(lnb3, "a:t").value;
                                result.Add(new ResultInfo("【" + replaceChar + "】的數值錯誤，金額均以整數計算，小數四捨五入",
                                    -50, detect));
                            }
                            else
                            {
                                // If neither lookup finds a name, the format is passed over
                                // without a finding.
                                lnb3 = TORSALIONodeHelper.SearchNodeByName(lnb[i].ParentNode.ParentNode, "c:tx");
                                if (lnb3 != null && TORSALIONodeHelper.SearchNodeByName(lnb3, "c:v") != null)
                                {
                                    string replaceChar = TORSALIONodeHelper.SearchNodeByName(lnb3, "c:v").value;
                                    result.Add(new ResultInfo("【" + replaceChar + "】的數值錯誤，金額均以整數計算，小數四捨五入",
                                        -50, ""));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A null start node gives one -50 finding and no value checks.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -50, ""));
            }
            return result;
        }

        /// <summary>
        /// 每一部門之平均數值是否正確
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_03(TORSALIONode StartNode)
        {
            // Confirms that, for each of the 17 departments, the chart contains the expected
            // rounded averages for salary, unused-leave bonus and overtime, allowing a difference
            // of one. Each expected entry not found anywhere adds -50, so a chart missing the
            // whole overtime series gets 17 findings.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Expected average monthly salary per department, keyed by the exact category
                // text. Entries are removed as they are found, so only missing ones remain at the
                // end.
                Dictionary<string, string> item1 = new Dictionary<string, string>();
                {
                    item1.Add("人事部", "33248");
                    item1.Add("企劃部", "35029");
                    item1.Add("行政部", "35411");
                    item1.Add("研發一課", "50388");
                    item1.Add("研發二課", "39758");
                    item1.Add("研發三課", "40960");
                    item1.Add("採購部", "31915");
                    item1.Add("會計部", "38905");
                    item1.Add("業務一課", "37677");
                    item1.Add("業務二課", "37410");
                    item1.Add("業務三課", "39222");
                    item1.Add("業務四課", "38316");
                    item1.Add("董事長室", "190550");
                    item1.Add("資訊部", "39258");
                    item1.Add("圖書室", "20634");
                    item1.Add("維修部", "38456");
                    item1.Add("總經理室", "105575");
                }

                // Expected average unused-leave bonus, with the same department keys as item1.
                Dictionary<string, string> item2 = new Dictionary<string, string>();
                {
                    item2.Add("人事部", "8312");
                    item2.Add("企劃部", "9620");
                    item2.Add("行政部", "5474");
                    item2.Add("研發一課", "17572");
                    item2.Add("研發二課", "8468");
                    item2.Add("研發三課", "11829");
                    item2.Add("採購部", "4501");
                    item2.Add("會計部", "7917");
                    item2.Add("業務一課", "8516");
                    item2.Add("業務二課", "10781");
                    item2.Add("業務三課", "8219");
                    item2.Add("業務四課", "6894");
                    item2.Add("董事長室", "34027");
                    item2.Add("資訊部", "5533");
                    item2.Add("圖書室", "2894");
                    item2.Add("維修部", "13460");
                    item2.Add("總經理室", "43904");
                }

                // Expected average overtime pay. 董事長室 expects 0, so a cached 0, or 1 after
                // rounding, satisfies it.
                Dictionary<string, string> item3 = new Dictionary<string, string>();
                {
                    item3.Add("人事部", "493");
                    item3.Add("企劃部", "371");
                    item3.Add("行政部", "576");
                    item3.Add("研發一課", "2607");
                    item3.Add("研發二課", "2620");
                    item3.Add("研發三課", "1021");
                    item3.Add("採購部", "981");
                    item3.Add("會計部", "1100");
                    item3.Add("業務一課", "571");
                    item3.Add("業務二課", "1001");
                    item3.Add("業務三課", "331");
                    item3.Add("業務四課", "1135");
                    item3.Add("董事長室", "0");
                    item3.Add("資訊部", "284");
                    item3.Add("圖書室", "451");
                    item3.Add("維修部", "628");
                    item3.Add("總經理室", "2507");
                }
                
                // Series are not told apart. A value from any series may satisfy any of the three
                // tables, so neither the series order nor the axis a series uses matters here.
                List<TORSALIONode> l1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i =0; i< l1.Count; i++)
                {
                    // Categories are read from the string cache (c:cat/c:strCache), or from the
                    // number cache when the series has no string cache.
                    TORSALIONode l2 = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(l1[i], "c:cat"), "c:strCache");
                    if (l2 == null) l2 = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(l1[i], "c:cat"), "c:numCache");
                    List<TORSALIONode> l3 = TORSALIONodeHelper.SearchNodesByName(l2, "c:v");
                    TORSALIONode l4 = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(l1[i], "c:val"), "c:numCache");
                    List<TORSALIONode> l5 = TORSALIONodeHelper.SearchNodesByName(l4, "c:v");
                    // Category j is paired with value j of the same series by their positions in
                    // the caches, not by the c:pt idx attribute.
                    for (int j = 0; j < l3.Count; j++)
                    {
                        string l6 = l3[j].value;
                        string l7 = l5[j].value;
                        double ldValue;
                        double ldValueX = 0;
                        // Spaces are stripped before parsing. A parsed value becomes a
                        // whole-number string through the "0" format and is also kept as ldValueX
                        // for the comparisons with one below and one above. If parsing fails,
                        // ldBCChange keeps the stripped text and ldValueX stays 0.
                        string ldBCChange = l7.Replace(" ", "");
                        if (double.TryParse(ldBCChange, out ldValue))
                        {
                            //有兩種平均狀況，(1)以每個員工的薪資總額為平均數，(2)以服務年資為平均基數
                            ldBCChange = Convert.ToDouble(ldBCChange).ToString("0");
                            ldValueX = Convert.ToDouble(ldBCChange);
                        }

                        // Tables are tried in order (salary, bonus, overtime), and the first match
                        // wins and removes one entry. For example, 人事部 with 33248.7 rounds to
                        // 33249, and item1's 33248 equals 33249 minus 1, so it matches; 33250
                        // would match none. A repeated category whose item1 entry is already gone
                        // falls through to item2 and item3.
                        if (item1.ContainsKey(l6) && (item1[l6] == ldBCChange || item1[l6] == (ldValueX - 1).ToString() || item1[l6] == (ldValueX + 1).ToString()))
                        {
                            item1.Remove(l6);
                            //文章上出錯誤，故允許誤差兩三元
                        }
                        else if (item2.ContainsKey(l6) && (item2[l6] == ldBCChange || item2[l6] == (ldValueX - 1).ToString() || item2[l6] == (ldValueX + 1).ToString()))
                        {
                            item2.Remove(l6);
                        }
                        else if (item3.ContainsKey(l6) && (item3[l6] == ldBCChange || item3[l6] == (ldValueX - 1).ToString() || item3[l6] == (ldValueX + 1).ToString()))
                        {
                            item3.Remove(l6);
                        }
                        else
                        {
                            //出現多的部門名稱，非本題檢查
                        }
                    }
                }

                // Whatever remains in each table is reported with its expected value in the
                // message. A chart with no matching series at all yields 51 findings, 17 per
                // table.
                foreach (var value1 in item1) 
                    result.Add(new ResultInfo("找不到" + value1.Key + " - 平均月薪資：" + value1.Value, -50, "2-4-OK=chart=ChartArea=xlDialogChartSourceData"));

                foreach (var value2 in item2)
                    result.Add(new ResultInfo("找不到" + value2.Key + " - 平均未休假獎金：" + value2.Value, -50, "2-4-OK=chart=ChartArea=xlDialogChartSourceData"));

                foreach (var value3 in item3)
                    result.Add(new ResultInfo("找不到" + value3.Key + " - 平均加班費：" + value3.Value, -50, "2-4-OK=chart=ChartArea=xlDialogChartSourceData"));
            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -50, ""));
            }


            return result;
        }

        #region M4-01
        /// <summary>
        /// Compares the chart title text with the expected 16-character title, regardless of
        /// character order, charging -20 per extra or missing character.
        /// </summary>
        private static List<ResultInfo> s2401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // 檢查標題字有多字/少字/錯字
                TORSALIONode lns = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // All a:t runs under the first c:title are joined in the order the helper returns
                // them, so a title split across several runs is read as one string.
                List<TORSALIONode> lns1 = TORSALIONodeHelper.SearchNodesByName(lns, "a:t");
                string lnsS = "";

                for (int i = 0; i < lns1.Count; i++)
                {
                    lnsS += lns1[i].value;
                }

                // Ordinary spaces and no-break spaces are removed before the comparison, so 頂新
                // 資訊公司… counts the same as the unspaced title.
                lnsS = lnsS.Replace(" ", "");
                lnsS = lnsS.Replace("\xA0", "");

                string data = "頂新資訊公司各部門人事支出分析圖";
                string xx = lnsS;
                // Deletes one occurrence of each expected character and notes each expected character
                // not found. What is left, plus those, is the extra and missing characters. For
                // example, a title ending 分析表 instead of 分析圖 leaves "表", misses "圖" and costs -40.
                xx = TORSALIONodeHelper.getExtraAndMissing(xx, data);
                // An empty or missing title is treated as missing all 16 characters and costs
                // -320.
                if (lnsS == "") xx = data;

                // A title made of exactly the expected characters, only reordered, leaves xx
                // empty and is not penalised.
                if (lnsS != "頂新資訊公司各部門人事支出分析圖" && xx.Length != 0)
                {
                    // The count mixes extra and missing characters, so replacing one character
                    // with another counts as two, -40.
                    result.Add(new ResultInfo("標題錯誤，找到" + xx.Length + "個多餘或缺少的字", xx.Length * -20,
                            "2-4-OK=chart=ChartTitle=0"));
                }
            }
            else
            {
                // -20 × 16 = -320, the same as a title with every character missing.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表（缺少16個字）", -20 * 16, ""));
            }
            return result;
        }

        /// <summary>
        /// 圖表物件沒有加框線
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_05(TORSALIONode StartNode)
        {
            // Requires the chart area to have no border. Its last direct c:spPr must contain an
            // a:ln that holds an a:noFill. A chart without its own c:spPr, or whose line has a
            // fill, gets -10.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // 要求：圖表物件不加框線，預設圖片框顏色
                List<TORSALIONode> lnc = StartNode.subnodes;
                TORSALIONode lncTarget = null;

                // Only direct children are scanned, so the shape properties of the plot area,
                // legend or title are never picked up; the last direct c:spPr wins.
                for (int i=0;i<lnc.Count;i++) if (lnc[i].name == "c:spPr") lncTarget = lnc[i];

                // 有 node 且有子 node
                if (lncTarget != null)
                {
                    // The first a:ln found and then the first a:noFill under it decide. A line
                    // with a:solidFill instead of a:noFill is a visible border and fails.
                    TORSALIONode lncTarget1 = TORSALIONodeHelper.SearchNodeByName(lncTarget, "a:ln");
                    if (lncTarget1 == null || TORSALIONodeHelper.SearchNodeByName(lncTarget1, "a:noFill") == null)
                        result.Add(new ResultInfo("圖表不加外框", -10, "2-4-OK=chart=ChartArea=0"));
                }
                else
                    result.Add(new ResultInfo("圖表不加外框", -10, "2-4-OK=chart=ChartArea=0"));
            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 主副標題在上方對齊
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_06(TORSALIONode StartNode)
        {
            // Checks the chart title's format: 24 pt, placed above without overlay, no text
            // outline, an outer shadow aligned tl, and a manual layout near the middle and top;
            // each failed rule costs -10. Which rule set applies depends on whether the title's
            // first a:defRPr carries any attributes.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {                
                // The first c:title found under the chart is taken as the chart title; every rule
                // below reads from it.
                TORSALIONode F081Node = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                #region 依據標題格式分兩種方式判斷
                /*
                 <c:title>
                    <c:tx>
                      <c:rich>
                        <a:bodyPr rot="0" vert="horz" />
                        <a:lstStyle />
                        <a:p>
                          <a:pPr>
                            <a:defRPr sz="1600" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                              <a:solidFill>
                                <a:schemeClr val="accent1" />
                              </a:solidFill>
                              <a:latin typeface="PMingLiU (Headings)" />
                              <a:ea typeface="PMingLiU (Headings)" />
                              <a:cs typeface="Calibri" />
                            </a:defRPr>
                          </a:pPr>
                          <a:r>
                            <a:rPr lang="en-US" />
                            <a:t>頂新資訊股份有限公司</a:t>
                          </a:r>
                        </a:p>
                        <a:p>
                          <a:pPr>
                            <a:defRPr sz="1400" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                              <a:solidFill>
                                <a:schemeClr val="accent1" />
                              </a:solidFill>
                              <a:latin typeface="PMingLiU (Headings)" />
                              <a:ea typeface="PMingLiU (Headings)" />
                              <a:cs typeface="Calibri" />
                            </a:defRPr>
                          </a:pPr>
                          <a:r>
                            <a:rPr lang="en-US" />
                            <a:t>98年度各部門公司福利</a:t>
                          </a:r>
                        </a:p>
                      </c:rich>
                    </c:tx>
                    <c:overlay val="0" />
                    <c:spPr>
                      <a:noFill />
                      <a:ln>
                        <a:noFill />
                      </a:ln>
                      <a:effectLst />
                    </c:spPr>
                    <c:txPr>
                      <a:bodyPr rot="0" vert="horz" />
                      <a:lstStyle />
                      <a:p>
                        <a:pPr>
                          <a:defRPr sz="1600" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                            <a:solidFill>
                              <a:schemeClr val="accent1" />
                            </a:solidFill>
                            <a:latin typeface="PMingLiU (Headings)" />
                            <a:ea typeface="PMingLiU (Headings)" />
                            <a:cs typeface="Calibri" />
                          </a:defRPr>
                        </a:pPr>
                        <a:endParaRPr lang="zh-TW" />
                      </a:p>
                    </c:txPr>
                  </c:title>
                 */
                if (F081Node != null && TORSALIONodeHelper.SearchNodeByName(F081Node,"a:defRPr")!=null && TORSALIONodeHelper.SearchNodeByName(F081Node, "a:defRPr").attributes.Count > 0) 
                {                    
                    // This branch runs when the title's first a:defRPr has at least one attribute,
                    // as in the sample above. DrawingML sizes are in hundredths of a point, so
                    // sz=2400 is the 24 pt wanted, and any a:defRPr under the title carrying it is
                    // enough.
                    TORSALIONode F084Node = TORSALIONodeHelper.SearchNodeByAttrVal(F081Node, "c:overlay", "val", "0");
                    TORSALIONode isSz2400 = TORSALIONodeHelper.SearchNodeByName(F081Node, "a:defRPr");

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(F081Node, "a:defRPr", "sz", "2400") == null) result.Add(new ResultInfo("圖表標題為24點", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // c:overlay val=0 keeps the title outside the plot area; an absent c:overlay
                    // fails as well.
                    if (F084Node == null) result.Add(new ResultInfo("圖表標題應置於框內靠上對齊", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));

                    // The title is flagged as outlined when any a:solidFill under it uses scheme
                    // colour accent1; the loop stops at the first such fill. No a:solidFill at
                    // all, or only other colours, passes.
                    List<TORSALIONode> isSolidFill = TORSALIONodeHelper.SearchNodesByName(F081Node, "a:solidFill");
                    bool isSolidFillTrue = true;
                    if (isSolidFill.Count == 0) isSolidFillTrue = false;
                    else
                    {
                        for (int i = 0; i < isSolidFill.Count; i++)
                        {
                            // An a:solidFill without an a:schemeClr val, such as a custom RGB
                            // color, does not count as accent1.
                            TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(isSolidFill[i], "a:schemeClr", "val");
                            if (attr != null && attr.value.Equals("accent1"))
                            {
                                isSolidFillTrue = true;
                                break;
                            }
                            else
                                isSolidFillTrue = false;
                        }
                    }

                    if (isSolidFillTrue) result.Add(new ResultInfo("圖表標題文字不加框線", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));

                    // A shadow must exist as an a:outerShdw under the title's first c:spPr. If
                    // either element is missing, only the shadow finding is added, not the
                    // alignment one as well.
                    if (TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr") == null 
                        || TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr"), "a:outerShdw") == null)
                        result.Add(new ResultInfo("圖表標題應加陰影", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    else
                    {
                        // algn must read exactly tl; a missing algn attribute is treated as wrong.
                        TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr"), "a:outerShdw", "algn");
                        if (attr == null || attr.value != "tl") result.Add(new ResultInfo("圖表標題應設定為偏右下方之陰影", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    }
                    /*
                       <c:layout>
                        <c:manualLayout>
                          <c:xMode val="edge" />
                          <c:yMode val="edge" />
                          <c:x val="0.37142856009398058" />
                          <c:y val="0.03553299492385787" />
                        </c:manualLayout>
                      </c:layout>
                     */
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByName(F081Node, "c:layout") == null)
                        result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    else
                    {
                        // Position comes from the manual layout's c:x and c:y, which are fractions
                        // of the chart size. x must lie between 0.3 and 0.4 and y must be at most
                        // 0.1. The sample's x 0.3714 and y 0.0355 pass; x 0.45 adds one finding
                        // and y 0.15 another. A missing c:layout, or either value missing, gives
                        // one finding.
                        TORSALIONode F0835 = TORSALIONodeHelper.SearchNodeByName(F081Node, "c:layout");
                        TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(F0835, "c:x", "val");
                        TORSALIOAttribute attr1 = TORSALIONodeHelper.SearchAttrByAttrName(F0835, "c:y", "val");
                        if (attr != null && attr1 != null)
                        {
                            // Both values are converted only after both attributes are known to
                            // exist.
                            double a = Convert.ToDouble(attr.value);
                            double b = Convert.ToDouble(attr1.value);
                            if (a > 0.4 || a < 0.3) result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                            if (b > 0.1) result.Add(new ResultInfo("圖表標題應置於上方", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                        }
                        else result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    }
                }
                else
                {
                                        
                    /*
                     <c:title>
                        <c:tx>
                          <c:rich>
                            <a:bodyPr rot="0" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                            <a:lstStyle />
                            <a:p>
                              <a:pPr>
                                <a:defRPr sz="2000" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                                  <a:solidFill>
                                    <a:schemeClr val="phClr">
                                      <a:lumMod val="25000" />
                                      <a:lumOff val="75000" />
                                    </a:schemeClr>
                                  </a:solidFill>
                                  <a:prstDash val="solid" />
                                  <a:round />
                                </a:defRPr>
                              </a:pPr>
                              <a:r>
                                <a:rPr lang="zh-TW" />
                                <a:t>98年度各部門總支出分析圖</a:t>
                              </a:r>
                            </a:p>
                          </c:rich>
                        </c:tx>
                        <c:overlay val="0" />
                        <c:spPr>
                          <a:noFill />
                          <a:ln>
                            <a:noFill />
                          </a:ln>
                          <a:effectLst />
                        </c:spPr>
                        <c:txPr>
                          <a:bodyPr rot="0" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                          <a:lstStyle />
                          <a:p>
                            <a:pPr>
                              <a:defRPr sz="1800" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                                <a:solidFill>
                                  <a:schemeClr val="phClr">
                                    <a:lumMod val="25000" />
                                    <a:lumOff val="75000" />
                                  </a:schemeClr>
                                </a:solidFill>
                                <a:prstDash val="solid" />
                                <a:round />
                              </a:defRPr>
                            </a:pPr>
                            <a:endParaRPr lang="zh-TW" />
                          </a:p>
                        </c:txPr>
                        <c:layout>
                          <c:manualLayout>
                            <c:xMode val="edge" />
                            <c:yMode val="edge" />
                            <c:x val="0.34729172232379085" />
                            <c:y val="1.8623800818471294E-3" />
                          </c:manualLayout>
                        </c:layout>
                        <c:overlay val="0" />
                        <c:spPr>
                          <a:noFill />
                          <a:ln>
                            <a:noFill />
                          </a:ln>
                          <a:effectLst />
                        </c:spPr>
                        <c:txPr>
                          <a:bodyPr rot="0" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                          <a:lstStyle />
                          <a:p>
                            <a:pPr>
                              <a:defRPr sz="2000" b="1" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                                <a:solidFill>
                                  <a:schemeClr val="phClr">
                                    <a:lumMod val="25000" />
                                    <a:lumOff val="75000" />
                                  </a:schemeClr>
                                </a:solidFill>
                                <a:prstDash val="solid" />
                                <a:round />
                              </a:defRPr>
                            </a:pPr>
                            <a:endParaRPr lang="zh-TW" />
                          </a:p>
                        </c:txPr>
                      </c:title>
                     */
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByAttrVal(F081Node, "a:rPr", "sz", "2400") == null) result.Add(new ResultInfo("圖表標題為24點", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // This branch also handles a missing title, where every rule fails: five
                    // findings, -50 in all. Here the size rule on the line above looks for sz=2400
                    // on an a:rPr run instead of on a:defRPr, and this line requires c:overlay
                    // val=0.
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByAttrVal(F081Node, "c:overlay", "val", "0") == null) result.Add(new ResultInfo("圖表標題應置於框內靠上對齊", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // Unlike the other branch, any a:solidFill under the title fails whatever its
                    // colour, so the sample above, whose fill uses phClr, would be flagged.
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByName(F081Node, "a:solidFill") != null) result.Add(new ResultInfo("圖表標題文字不加框線", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // Same shadow rule as the other branch: an a:outerShdw under the first c:spPr,
                    // with algn exactly tl checked in the else.
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr") == null || TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr"), "a:outerShdw") == null) result.Add(new ResultInfo("圖表標題應加陰影", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    else
                    {
                        TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(TORSALIONodeHelper.SearchNodeByName(F081Node, "c:spPr"), "a:outerShdw", "algn");
                        if (attr == null || attr.value != "tl") result.Add(new ResultInfo("圖表標題應設定為偏右下方之陰影", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    }
                    /*
                       <c:layout>
                          <c:manualLayout>
                            <c:xMode val="edge" />
                            <c:yMode val="edge" />
                            <c:x val="0.34729172232379085" />
                            <c:y val="1.8623800818471294E-3" />
                          </c:manualLayout>
                        </c:layout>
                     */
                    if (F081Node == null || TORSALIONodeHelper.SearchNodeByName(F081Node, "c:layout") == null)
                        result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    else 
                    {
                        TORSALIONode aa = TORSALIONodeHelper.SearchNodeByName(F081Node, "c:layout");
                        // Bounds here are x from 0.33 to 0.4 and y up to 0.12. The sample's x
                        // 0.3473 and y 0.00186, written as 1.86E-3, both pass.
                        TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(aa, "c:x", "val");
                        TORSALIOAttribute attr1 = TORSALIONodeHelper.SearchAttrByAttrName(aa, "c:y", "val");
                        if (attr != null && attr1 != null)
                        {
                            double a = Convert.ToDouble(attr.value);
                            double b = Convert.ToDouble(attr1.value);
                            if (a > 0.4 || a < 0.33) result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                            if (b > 0.12) result.Add(new ResultInfo("圖表標題應置於上方", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                        }
                        else result.Add(new ResultInfo("圖表標題應右側對齊副座標軸", -10, "2-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    }
                }
                #endregion
            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 縱軸座標標題(要是群組直條圖，單位長度間隔為40000(有中文字型)，最大值為200000，最小值為0，12點)
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_07(TORSALIONode StartNode)
        {
            // Checks the first c:valAx as the primary axis: a vertical, 14 pt title reading
            // exactly 薪資、獎金; a scale from 0 to 200000 in steps of 40000; a bar chart on the axis
            // whose series are salary and bonus; major but no minor gridlines; no extra chart
            // lines; and 12 pt tick labels. Each broken rule costs -10.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {   
                #region build defult setting
                /*<c:txPr>
                      <a:bodyPr rot="0" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                      <a:lstStyle />
                      <a:p>
                        <a:pPr>
                          <a:defRPr sz="1200" b="0" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                            <a:solidFill>
                              <a:schemeClr val="tx1">
                                <a:lumMod val="65000" />
                                <a:lumOff val="35000" />
                              </a:schemeClr>
                            </a:solidFill>
                            <a:prstDash val="solid" />
                            <a:round />
                          </a:defRPr>
                        </a:pPr>
                        <a:endParaRPr lang="zh-TW" />
                      </a:p>
                    </c:txPr>*/
                string DefultVaule = "";
                // DefultVaule is the sz of the first a:defRPr in the chart's last direct c:txPr,
                // for example "1200". It stays empty when there is no such block or attribute, so
                // every fallback to the default then produces its finding.
                List<TORSALIONode> nonameL = StartNode.subnodes;
                TORSALIONode defultNode = null;
                for (int i = 0; i < nonameL.Count; i++) if (nonameL[i].name == "c:txPr") defultNode = nonameL[i]; 
                if (defultNode != null)
                {
                    TORSALIONode defultNode2 = TORSALIONodeHelper.SearchNodeByName(defultNode, "a:defRPr");
                    TORSALIOAttribute attr = defultNode2.attributes.Find(defultNode2.ByAttrName("sz"));
                    if (attr != null) DefultVaule = attr.value;
                }
                #endregion
                #region valAx search
                /*
                 <c:valAx>
                    <c:axId val="50531980" />
                    <c:scaling>
                      <c:orientation val="minMax" />
                      <c:max val="200000" />
                      <c:min val="0" />
                    </c:scaling>
                    <c:delete val="0" />
                    <c:axPos val="l" />
                    <c:majorGridlines />
                    <c:title>
                      <c:tx>
                        <c:rich>
                          <a:bodyPr rot="0" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                          <a:lstStyle />
                          <a:p>
                            <a:pPr>
                              <a:defRPr sz="1400" b="0" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                                <a:solidFill>
                                  <a:schemeClr val="tx1">
                                    <a:lumMod val="65000" />
                                    <a:lumOff val="35000" />
                                  </a:schemeClr>
                                </a:solidFill>
                                <a:prstDash val="solid" />
                                <a:round />
                              </a:defRPr>
                            </a:pPr>
                            <a:r>
                              <a:rPr lang="en-US" />
                              <a:t>薪資、獎金</a:t>
                            </a:r>
                          </a:p>
                        </c:rich>
                      </c:tx>
                      <c:overlay val="0" />
                      <c:spPr>
                        <a:noFill />
                        <a:ln>
                          <a:noFill />
                        </a:ln>
                        <a:effectLst />
                      </c:spPr>
                      <c:txPr>
                        <a:bodyPr rot="-60000000" spcFirstLastPara="1" vertOverflow="ellipsis" vert="wordArtVertRtl" wrap="square" anchor="ctr" anchorCtr="1" />
                        <a:lstStyle />
                        <a:p>
                          <a:pPr>
                            <a:defRPr sz="1400" b="0" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                              <a:solidFill>
                                <a:schemeClr val="tx1">
                                  <a:lumMod val="65000" />
                                  <a:lumOff val="35000" />
                                </a:schemeClr>
                              </a:solidFill>
                              <a:prstDash val="solid" />
                              <a:round />
                            </a:defRPr>
                          </a:pPr>
                          <a:endParaRPr lang="zh-TW" />
                        </a:p>
                      </c:txPr>
                    </c:title>
                    <c:numFmt formatCode="General" sourceLinked="0" />
                    <c:majorTickMark val="none" />
                    <c:minorTickMark val="none" />
                    <c:tickLblPos val="nextTo" />
                    <c:spPr>
                      <a:noFill />
                      <a:ln w="9525" cap="flat" cmpd="sng" algn="ctr">
                        <a:solidFill>
                          <a:schemeClr val="tx1">
                            <a:lumMod val="15000" />
                            <a:lumOff val="85000" />
                          </a:schemeClr>
                        </a:solidFill>
                        <a:round />
                      </a:ln>
                      <a:effectLst />
                    </c:spPr>
                    <c:txPr>
                      <a:bodyPr rot="-60000000" spcFirstLastPara="1" vertOverflow="ellipsis" vert="horz" wrap="square" anchor="ctr" anchorCtr="1" />
                      <a:lstStyle />
                      <a:p>
                        <a:pPr>
                          <a:defRPr sz="1200" b="0" i="0" u="none" strike="noStrike" kern="1200" baseline="0">
                            <a:solidFill>
                              <a:schemeClr val="tx1">
                                <a:lumMod val="65000" />
                                <a:lumOff val="35000" />
                              </a:schemeClr>
                            </a:solidFill>
                            <a:prstDash val="solid" />
                            <a:round />
                          </a:defRPr>
                        </a:pPr>
                        <a:endParaRPr lang="zh-TW" />
                      </a:p>
                    </c:txPr>
                    <c:crossAx val="50528760" />
                    <c:crosses val="autoZero" />
                    <c:crossBetween val="between" />
                    <c:majorUnit val="40000" />
                  </c:valAx>
                 */
                #endregion
                TORSALIONode targetNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                // targetNode_1 is the first c:txPr anywhere beneath the axis, which can be the one
                // inside its title, and targetNode_2 is the axis title.
                TORSALIONode targetNode_1 = TORSALIONodeHelper.SearchNodeByName(targetNode, "c:txPr");
                TORSALIONode targetNode_2 = TORSALIONodeHelper.SearchNodeByName(targetNode, "c:title");
                bool titleVertical = false;

                if (targetNode_2 != null)
                {
                    // Vertical means the a:bodyPr vert value found in the title contains "vert",
                    // ignoring case: vert, vert270 and wordArtVertRtl pass, horz fails.
                    TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(targetNode_2, "a:bodyPr", "vert");
                    if (att != null && att.value.ToLower().Contains("vert")) titleVertical = true;
                }

                

                // One finding covers a missing title, a non-vertical title, and a title with no
                // a:bodyPr rot=0, so a vertical title rotated away from 0 still fails.
                if (targetNode_2 == null || titleVertical == false || TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:bodyPr", "rot", "0") == null)
                {
                    result.Add(new ResultInfo("找不到縱軸座標標題文字方向應為「直列」", -10, "2-4-OK=chart=AxesXtitle=0"));
                }

                if (targetNode_2 == null)
                {
                    result.Add(new ResultInfo("找不到縱軸座標標題「薪資、獎金」", -10, "2-4-OK=chart=AxesXtitle=0"));
                }
                else
                {
                    // The title text is every a:t joined with nothing trimmed, so it must equal
                    // 薪資、獎金 exactly; an extra space or a different comma fails.
                    string value = "";
                    List<TORSALIONode> targetNode_2t = TORSALIONodeHelper.SearchNodesByName(targetNode_2, "a:t");
                    for (int ii = 0; ii < targetNode_2t.Count; ii++) value += targetNode_2t[ii].value;

                    if (value != "薪資、獎金")
                        result.Add(new ResultInfo("縱軸座標標題應為：薪資、獎金", -10, "2-4-OK=chart=AxesXtitle=0"));
                }

                // A 14 pt size (sz=1400) may be set on a run (a:rPr) or as the paragraph default
                // (a:defRPr); either one anywhere in the title passes.
                if (targetNode_2 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:rPr", "sz", "1400") == null
                    && TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:defRPr", "sz", "1400") == null))
                {
                    result.Add(new ResultInfo("縱軸座標標題應為14點", -10, "2-4-OK=chart=AxesXtitle=xlDialogFontProperties"));
                }

                //小單位
                if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:majorUnit", "val", "40000") == null)
                {
                    result.Add(new ResultInfo("縱軸的刻度單位為40000", -10, "2-4-OK=chart=AxesX=xlDialogFormatLegend"));
                }

                // Scale elements are searched anywhere under the axis. An automatic minimum or
                // maximum, which leaves c:min or c:max out, gives that finding.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:min", "val", "0") == null)
                {
                    result.Add(new ResultInfo("縱軸的刻度最小值為0", -10, "2-4-OK=chart=AxesX=xlDialogFormatLegend"));
                }

                if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:max", "val", "200000") == null)
                {
                    result.Add(new ResultInfo("縱軸的刻度最大值為200000", -10, "2-4-OK=chart=AxesX=xlDialogFormatLegend"));
                }

                // The series on this axis are found through its axis ID. The first c:axId with the
                // same val is expected to be the one inside the chart-type element that plots
                // against this axis, and that parent's name shows the chart type.
                bool isSalaryTrue = false;
                bool isBonusTrue = false;
                bool BarTrue = false;
                TORSALIOAttribute axIdtarget = TORSALIONodeHelper.SearchAttrByAttrName(targetNode, "c:axId", "val");
                if (axIdtarget != null)
                {
                    TORSALIONode idparent = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:axId", "val", axIdtarget.value).ParentNode;
                    if (idparent.name.Contains("barChart")) BarTrue = true;
                    List<TORSALIONode> idp = TORSALIONodeHelper.SearchNodesByName(idparent, "c:ser");
                    for (int j = 0; j < idp.Count; j++)
                    {
                        // A series' label is its first c:v, normally the cached series name in
                        // c:tx. A name containing 薪資 marks salary; otherwise one containing 獎金
                        // marks bonus; any other non-blank name is reported. For example, a series
                        // named 平均加班費 on this axis adds one finding, and the flags are still set
                        // by the other series.
                        string sss = TORSALIONodeHelper.SearchNodeByName(idp[j], "c:v") == null ? "" : TORSALIONodeHelper.SearchNodeByName(idp[j], "c:v").value;
                        if (sss.Contains("薪資"))
                        {
                            isSalaryTrue = true;
                        }
                        else if (sss.Contains("獎金"))
                        {
                            isBonusTrue = true;
                        }
                        else if(sss.Replace(" ","").Length>0)
                        {
                            result.Add(new ResultInfo("主縱軸表示之內容錯誤，您使用了："+sss + "，應使用平均薪資及平均未休假獎金", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                        }
                    }
                }
                
                // When the axis has no c:axId, the loop never runs, so all three of these findings
                // are added.
                if (!BarTrue) 
                    result.Add(new ResultInfo("主縱軸未使用【長條圖】", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                if (!isSalaryTrue)
                    result.Add(new ResultInfo("主縱軸表示之內容找不到【平均薪資】", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                if (!isBonusTrue)
                    result.Add(new ResultInfo("主縱軸表示之內容找不到【平均未休假獎金】", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));


                // Gridline rules apply only when the value axis exists: major gridlines are
                // required and minor ones forbidden. On the category axis, gridlines of either
                // kind fail.
                if (targetNode != null && TORSALIONodeHelper.SearchNodeByName(targetNode, "c:majorGridlines") == null)
                    result.Add(new ResultInfo("找不到圖表內的單位水平格線", -10, "2-4-OK=chart=ChartArea=0"));

                if (targetNode != null && TORSALIONodeHelper.SearchNodeByName(targetNode, "c:minorGridlines") != null)
                    result.Add(new ResultInfo("請將圖表內的水平次要格線清除", -10, "2-4-OK=chart=ChartArea=0"));

                TORSALIONode nonameCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                if (nonameCatAx != null && (TORSALIONodeHelper.SearchNodeByName(nonameCatAx, "c:minorGridlines") != null ||
                    TORSALIONodeHelper.SearchNodeByName(nonameCatAx, "c:majorGridlines") != null))
                    result.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, "2-4-OK=chart=ChartArea=0"));

                // High-low lines, drop lines and up-down bars are looked for anywhere in the
                // chart, each costing -10 when present.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:hiLowLines") != null)
                    result.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, "2-4-OK=chart=ChartArea=0"));

                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dropLines") != null)
                    result.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, "2-4-OK=chart=ChartArea=0"));

                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:upDownBars") != null)
                    result.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, "2-4-OK=chart=ChartArea=0"));
                //縱軸座標數字刻度應為12 點字型 

                List<TORSALIONode> txPrTarget = TORSALIONodeHelper.SearchNodesByName(targetNode, "c:txPr");
                // With no c:txPr under the axis, its tick labels inherit the chart default, which
                // must then be 1200.
                if (txPrTarget.Count == 0)
                {
                    if (targetNode_1 != null)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_1, "a:defRPr", "sz", "1200") == null
                        && TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_1, "a:rPr", "sz", "1200") == null)
                        {
                            TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(targetNode_1, "a:defRPr");
                            if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                            {
                                result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesX=xlDialogFontProperties"));
                            }
                        }
                    }
                    else if (DefultVaule != "1200")
                    {
                        result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesX=xlDialogFontProperties"));
                    }
                }
                else if (txPrTarget.Count > 0)
                {
                    // Each c:txPr whose a:bodyPr rot contains -60000000, like the tick-label block
                    // in the sample, is checked. It fails only when neither a:defRPr nor a:rPr has
                    // sz=1200 and its first a:defRPr states some size, so a block without an
                    // explicit size passes. For example, sz=1400 adds one finding per such block.
                    for (int i = 0; i < txPrTarget.Count; i++)
                    {
                        TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(txPrTarget[i], "a:bodyPr", "rot");
                        if (att != null && att.value.ToLower().Contains("-60000000"))
                        {
                            if (txPrTarget[i] != null)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:defRPr", "sz", "1200") == null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(txPrTarget[i], "a:defRPr");
                                    if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                                    {
                                        result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesX=xlDialogFontProperties"));
                                    }
                                }
                            }
                            else if (DefultVaule != "1200")
                            {
                                result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesX=xlDialogFontProperties"));

                            }
                        }
                    }

                }
            }
            else
            {
                // A null start node gives one -10 finding and nothing else.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 副座標軸標題(單位長度間隔為500，最大值為3000，最小值為0，12點字型)
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_08(TORSALIONode StartNode)
        {
            // Applies the primary-axis checks to the secondary axis, the second c:valAx: a
            // vertical 14 pt title 加班費, a scale from 0 to 3000 in steps of 500, a line chart
            // showing overtime, no gridlines, and 12 pt tick labels. Each broken rule costs -10.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region ResultAdd
                /*
                 * ----------------------------------------
                 * 1. 前置檢查
                 * ----------------------------------------
                 */
                string DefultVaule = "";
                List<TORSALIONode> nonameL = StartNode.subnodes;
                TORSALIONode defultNode = null;
                // Same chart-default size lookup as the primary-axis check; an empty result makes
                // every default fallback fail.
                for (int i = 0; i < nonameL.Count; i++) if (nonameL[i].name == "c:txPr") defultNode = nonameL[i];
                if (defultNode != null)
                {
                    TORSALIONode defultNode2 = TORSALIONodeHelper.SearchNodeByName(defultNode, "a:defRPr");
                    TORSALIOAttribute attr = defultNode2.attributes.Find(defultNode2.ByAttrName("sz"));
                    if (attr != null) DefultVaule = attr.value;
                }

                /*
                 * ----------------------------------------
                 * 2. 副縱軸檢查
                 * ----------------------------------------
                 */
                List<TORSALIONode> targetNodeT = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:valAx");
                // Without a second value axis none of the rules can be tested, so all nine are
                // reported at once, -90 in total.
                if (targetNodeT.Count < 2)
                {
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標標題文字方向應為「直列」", -10, "2-4-OK=chart=AxesXtitleSecond=0"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標標題應為「加班費」", -10, "2-4-OK=chart=AxesXtitleSecond=0"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標標題字體應為「14 點字型」", -10, "2-4-OK=chart=AxesXtitleSecond=xlDialogFormatLegend"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標應使用折線圖", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標應表示部門的平均加班費", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標刻度最小值應為0", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標刻度最大值應為3000", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標刻度每一長度單位應為500", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    result.Add(new ResultInfo("找不到圖表的副縱軸座標，副縱軸座標刻度字體應為12點字型", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                }
                else
                {
                    // The second value axis returned by the search is the one checked; a third is
                    // ignored.
                    TORSALIONode targetNode = targetNodeT[1];
                    TORSALIONode targetNode_1 = TORSALIONodeHelper.SearchNodeByName(targetNode, "c:txPr");
                    TORSALIONode targetNode_2 = TORSALIONodeHelper.SearchNodeByName(targetNode, "c:title");
                    bool titleVertical = false;

                    if (targetNode_2 != null)
                    {
                        TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(targetNode_2, "a:bodyPr", "vert");
                        if (att != null && att.value.ToLower().Contains("vert")) titleVertical = true;
                    }

                    // Same vertical-title rule as the primary axis: the vert value must contain
                    // "vert" and an a:bodyPr rot=0 must exist.
                    if (targetNode_2 == null || titleVertical == false || TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:bodyPr", "rot", "0") == null)
                    {
                        result.Add(new ResultInfo("找不到副縱軸座標標題文字方向應為「直列」", -10, "2-4-OK=chart=AxesXtitleSecond=0"));
                    }

                    if (targetNode_2 == null)
                    {
                        result.Add(new ResultInfo("找不到副縱軸座標標題「加班費」", -10, "2-4-OK=chart=AxesXtitleSecond=0"));
                    }
                    else
                    {
                        string value = "";
                        List<TORSALIONode> targetNode_2t = TORSALIONodeHelper.SearchNodesByName(targetNode_2, "a:t");
                        for (int ii = 0; ii < targetNode_2t.Count; ii++) value += targetNode_2t[ii].value;

                        // Same exact-text rule as the primary title, here with 加班費 and no
                        // trimming.
                        if (value != "加班費")
                            result.Add(new ResultInfo("縱軸座標標題應為：加班費", -10, "2-4-OK=chart=AxesXtitleSecond=0"));
                    }


                    // A 14 pt size may come from either a:rPr or a:defRPr anywhere in the
                    // secondary title.
                    if (targetNode_2 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:rPr", "sz", "1400") == null
                        && TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_2, "a:defRPr", "sz", "1400") == null))
                    {
                        result.Add(new ResultInfo("副縱軸座標標題應為14點", -10, "2-4-OK=chart=AxesXtitleSecond=xlDialogFontProperties"));
                    }

                    //小單位
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:majorUnit", "val", "500") == null)
                    {
                        result.Add(new ResultInfo("副縱軸的刻度單位應為500", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    }

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:min", "val", "0") == null)
                    {
                        result.Add(new ResultInfo("副縱軸的刻度最小值應為0", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    }

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode, "c:max", "val", "3000") == null)
                    {
                        result.Add(new ResultInfo("副縱軸的刻度最大值應為3000", -10, "2-4-OK=chart=AxesXSecond=xlDialogFormatLegend"));
                    }

                    bool isOvertimeTrue = false;
                    bool lineTrue = false;

                    // The axis-ID lookup mirrors the primary axis, here expecting a lineChart
                    // parent. A series counts when its first c:v contains 加班, and any other
                    // non-blank name adds a finding that names it.
                    TORSALIOAttribute axIdtarget = TORSALIONodeHelper.SearchAttrByAttrName(targetNode, "c:axId", "val");
                    if (axIdtarget != null)
                    {
                        TORSALIONode idparent = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:axId", "val", axIdtarget.value).ParentNode;
                        if (idparent.name.Contains("lineChart")) lineTrue = true;
                        List<TORSALIONode> idp = TORSALIONodeHelper.SearchNodesByName(idparent, "c:ser");
                        for (int j = 0; j < idp.Count; j++)
                        {
                            bool isContinue = false;
                            string sss = TORSALIONodeHelper.SearchNodeByName(idp[j], "c:v") == null ? "" : TORSALIONodeHelper.SearchNodeByName(idp[j], "c:v").value;
                            if (sss.Contains("加班"))
                            {
                                isOvertimeTrue = true;
                                isContinue = true;
                            }
                            if (!isContinue)
                            {
                                // Blank or space-only series names are ignored rather than
                                // reported.
                                if (sss.Replace(" ", "").Length > 0)
                                {
                                    result.Add(new ResultInfo("副縱軸表示之內容錯誤，您使用了："+
                                        sss + "，應使用平均加班費", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                                }
                            }
                        }
                    }
                    if (!lineTrue)
                        result.Add(new ResultInfo("副縱軸未使用【折線圖】", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                    if (!isOvertimeTrue)
                        result.Add(new ResultInfo("副縱軸表示之內容找不到【平均加班費】", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                    
                    // Unlike the primary axis, any gridlines on the secondary axis, major or
                    // minor, fail.
                    if (targetNode != null && (TORSALIONodeHelper.SearchNodeByName(targetNode, "c:minorGridlines") != null ||
                        TORSALIONodeHelper.SearchNodeByName(targetNode, "c:majorGridlines") != null))
                        result.Add(new ResultInfo("請將圖表內的副縱軸水平格線清除", -10, "2-4-OK=chart=ChartArea=0"));


                    // Same 12 pt tick-label rule as the primary axis, differing only in the
                    // locator, which points at the secondary axis.
                    List<TORSALIONode> txPrTarget = TORSALIONodeHelper.SearchNodesByName(targetNode, "c:txPr");
                    if (txPrTarget.Count == 0)
                    {
                        if (targetNode_1 != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_1, "a:defRPr", "sz", "1200") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(targetNode_1, "a:rPr", "sz", "1200") == null)
                            {
                                TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(targetNode_1, "a:defRPr");
                                if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                                {
                                    result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesXSecond=xlDialogFontProperties"));
                                }
                            }
                        }
                        else if (DefultVaule != "1200")
                        {
                            result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesXSecond=xlDialogFontProperties"));
                        }
                    }
                    else if (txPrTarget.Count > 0)
                    {
                        for (int i = 0; i < txPrTarget.Count; i++)
                        {
                            TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(txPrTarget[i], "a:bodyPr", "rot");
                            if (att != null && att.value.ToLower().Contains("-60000000"))
                            {
                                if (txPrTarget[i] != null)
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:defRPr", "sz", "1200") == null
                                        && TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:rPr", "sz", "1200") == null)
                                    {
                                        TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(txPrTarget[i], "a:defRPr");
                                        if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                                        {
                                            result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesXSecond=xlDialogFontProperties"));
                                        }
                                    }
                                }
                                else if (DefultVaule != "1200")
                                {
                                    result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "2-4-OK=chart=AxesXSecond=xlDialogFontProperties"));

                                }
                            }
                        }

                    }
                }
                #endregion
            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 轉折點(須有方塊及10點字型)
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_09(TORSALIONode StartNode)
        {
            // Checks the line chart's markers and value labels: square markers, values shown, and
            // label text at 10 pt (sz=1000), each failure costing -10. A missing line chart gives
            // only the one not-found finding.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                string DefultVaule = "";
                List<TORSALIONode> nonameL = StartNode.subnodes;
                TORSALIONode defultNode = null;
                for (int i = 0; i < nonameL.Count; i++) if (nonameL[i].name == "c:txPr") defultNode = nonameL[i];
                if (defultNode != null)
                {
                    TORSALIONode defultNode2 = TORSALIONodeHelper.SearchNodeByName(defultNode, "a:defRPr");
                    TORSALIOAttribute attr = defultNode2.attributes.Find(defultNode2.ByAttrName("sz"));
                    if (attr != null) DefultVaule = attr.value;
                }
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:lineChart") == null)
                    result.Add(new ResultInfo("未找到折線圖", -10, "2-4-OK=chart=ChartArea=xlDialogChartType"));
                else
                {
                    TORSALIONode c = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:lineChart");
                    // At least one c:symbol val=square anywhere under the line chart satisfies the
                    // marker rule, even if other series use other shapes.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:symbol", "val", "square") == null)
                        result.Add(new ResultInfo("折線圖之轉折點符號應設定為方塊", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));
                    // A value label switched on for any one series or for the whole chart
                    // satisfies this rule.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(c, "c:showVal", "val", "1") == null)
                        result.Add(new ResultInfo("折線圖應顯示資料標籤之【值】", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));
                    // Only the first c:dLbls under the line chart is examined for size, and a
                    // block without an explicit sz passes. With no c:dLbls at all, the chart
                    // default must be 1000.
                    TORSALIONode labelTxt = TORSALIONodeHelper.SearchNodeByName(c, "c:dLbls");
                    if (labelTxt != null)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(labelTxt, "a:defRPr", "sz", "1000") == null
                        && TORSALIONodeHelper.SearchNodeByAttrVal(labelTxt, "a:rPr", "sz", "1000") == null)
                        {
                            TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(labelTxt, "a:defRPr");
                            if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                            {
                                result.Add(new ResultInfo("折線圖資料標記之字體應為10 點字型", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));
                            }
                        }
                    }
                    else if (DefultVaule != "1000")
                    {
                        result.Add(new ResultInfo("折線圖資料標記之字體應為10 點字型", -10, "2-4-OK=chart=SeriesCollectionPoint=3"));

                    }

                }

            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 橫軸座標標題
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_10(TORSALIONode StartNode)
        {
            // Checks the category (horizontal) axis. The title must contain 部門名稱 and be horizontal
            // and 14 pt; the categories must follow the fixed department order; each department
            // name must be vertical; the labels must be 12 pt. Each broken rule costs -10.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                string DefultVaule = "";
                List<TORSALIONode> nonameL = StartNode.subnodes;
                TORSALIONode defultNode = null;
                for (int i = 0; i < nonameL.Count; i++) if (nonameL[i].name == "c:txPr") defultNode = nonameL[i];
                if (defultNode != null)
                {
                    TORSALIONode defultNode2 = TORSALIONodeHelper.SearchNodeByName(defultNode, "a:defRPr");
                    TORSALIOAttribute attr = defultNode2.attributes.Find(defultNode2.ByAttrName("sz"));
                    if (attr != null) DefultVaule = attr.value;
                }

                // The first c:catAx is the horizontal axis; cc1 is its title and cc2 the vert
                // attribute of an a:bodyPr inside it.
                TORSALIONode cc = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                TORSALIONode cc1 = TORSALIONodeHelper.SearchNodeByName(cc, "c:title");
                TORSALIOAttribute cc2 = TORSALIONodeHelper.SearchAttrByAttrName(cc1, "a:bodyPr", "vert");
                bool titleVertical = false;

                // titleVertical is set true when the title has no vert attribute or one containing
                // horz, which is the horizontal layout this rule wants.
                if (cc2 == null) titleVertical = true;
                else
                {
                    if (cc2.value.Contains("horz")) titleVertical = true;
                }

                // A missing title gives three findings, -30, one for each title rule.
                if (cc1 == null)
                {
                    result.Add(new ResultInfo("找不到橫軸座標標題，標題名稱應為「部門名稱」", -10, "2-4-OK=chart=AxesYtitle=0"));
                    result.Add(new ResultInfo("找不到橫軸座標標題，標題文字方向應為「四字橫列」", -10, "2-4-OK=chart=AxesYtitle=0"));
                    result.Add(new ResultInfo("找不到橫軸座標標題，標題字體應為 14 點字型", -10, "2-4-OK=chart=AxesYtitle=0"));
                }
                else
                {
                    // Any a:t under the title containing 部門名稱 is enough, so a longer title that
                    // includes it passes.
                    if (cc1 == null || TORSALIONodeHelper.SearchNodeByValueContains(cc1, "a:t", "部門名稱") == null)
                        result.Add(new ResultInfo("找不到橫軸座標標題「部門名稱」", -10, "2-4-OK=chart=AxesYtitle=0"));
                    // Direction is only judged when the title has an a:bodyPr; otherwise no
                    // direction finding is possible.
                    if (cc1 == null || TORSALIONodeHelper.SearchNodeByName(cc1, "a:bodyPr") != null)
                    {
                        if (cc1 == null || titleVertical == false)
                            result.Add(new ResultInfo("橫軸座標標題應為「四字橫列」", -10, "2-4-OK=chart=AxesYtitle=0"));
                    }
                    // Size is checked as for the vertical axes, except that a chart default of
                    // 1400 also excuses a title without sz=1400.
                    if (cc1 == null || TORSALIONodeHelper.SearchNodeByAttrVal(cc1, "a:rPr", "sz", "1400") == null
                        && TORSALIONodeHelper.SearchNodeByAttrVal(cc1, "a:defRPr", "sz", "1400") == null)
                        if (DefultVaule != "1400") result.Add(new ResultInfo("橫軸座標標題應為14點", -10, "2-4-OK=chart=AxesYtitle=xlDialogFontProperties"));
                }

                TORSALIONode cc3 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:cat");
                // Expected left-to-right department order; these are the same names used as keys
                // by the averages check.
                List<string> cc4 = new List<string>() { 
                     "人事部", "企劃部", "行政部", 
                     "研發一課" , "研發二課" , "研發三課" ,
                     "採購部", "會計部", "業務一課", 
                     "業務二課", "業務三課", "業務四課",
                     "董事長室"  , "資訊部" , "圖書室"  ,"維修部" , "總經理室" 
                    };
                /*
                 * <c:cat>
                    <c:numRef>
                      <c:f>工作表1!$A$2:$A$18</c:f>
                      <c:numCache>
                        <c:formatCode>General</c:formatCode>
                        <c:ptCount val="17" />
                        <c:pt idx="0">
                          <c:v>人事部</c:v>
                        </c:pt>
                        <c:pt idx="1">
                          <c:v>企劃部</c:v>
                        </c:pt>
                        <c:pt idx="2">
                          <c:v>行政部</c:v>
                        </c:pt>
                        <c:pt idx="3">
                          <c:v>研發一課</c:v>
                        </c:pt>
                        <c:pt idx="4">
                          <c:v>研發二課</c:v>
                        </c:pt>
                        <c:pt idx="5">
                          <c:v>研發三課</c:v>
                        </c:pt>
                        <c:pt idx="6">
                          <c:v>採購部</c:v>
                        </c:pt>
                        <c:pt idx="7">
                          <c:v>會計部</c:v>
                        </c:pt>
                        <c:pt idx="8">
                          <c:v>業務一課</c:v>
                        </c:pt>
                        <c:pt idx="9">
                          <c:v>業務二課</c:v>
                        </c:pt>
                        <c:pt idx="10">
                          <c:v>業務三課</c:v>
                        </c:pt>
                        <c:pt idx="11">
                          <c:v>業務四課</c:v>
                        </c:pt>
                        <c:pt idx="12">
                          <c:v>董事長室</c:v>
                        </c:pt>
                        <c:pt idx="13">
                          <c:v>資訊部</c:v>
                        </c:pt>
                        <c:pt idx="14">
                          <c:v>圖書室</c:v>
                        </c:pt>
                        <c:pt idx="15">
                          <c:v>維修部</c:v>
                        </c:pt>
                        <c:pt idx="16">
                          <c:v>總經理室</c:v>
                        </c:pt>
                      </c:numCache>
                    </c:numRef>
                  </c:cat>
                 */
                int ifalseCount = 0;
                // Values of the first c:cat in the chart are compared position by position with
                // the 17 expected names. Each mismatch, and each value beyond the 17th, counts,
                // but one finding covers them all. Swapping 人事部 and 企劃部 gives two mismatches and a
                // single -10. A cache shorter than the list is compared only as far as it goes.
                List<TORSALIONode> qq0 = TORSALIONodeHelper.SearchNodesByName(cc3, "c:v");
                for (int i = 0; i < qq0.Count; i++) if (i > cc4.Count - 1) ifalseCount++; else if (qq0[i].value != cc4[i])ifalseCount++;
                if (ifalseCount > 0)
                {
                    result.Add(new ResultInfo("橫軸未依「部門名稱」由左到右排列", -10, "2-4-OK=chart=AxesY=0"));

                }

                // vert and rot must both be present on an a:bodyPr under the axis; their values
                // are not tested by this rule.
                TORSALIOAttribute aa = TORSALIONodeHelper.SearchAttrByAttrName(cc, "a:bodyPr", "vert");
                TORSALIOAttribute aa1 = TORSALIONodeHelper.SearchAttrByAttrName(cc, "a:bodyPr", "rot");
                List<TORSALIONode> aaa = TORSALIONodeHelper.SearchNodesByName(cc, "c:txPr");
                bool titleVertical2 = false;
                // With one c:txPr, the labels count as vertical when it has no vert attribute or
                // one containing "vert". With several, the first is skipped, since a title's text
                // block usually comes first, and any later block whose vert contains "vert" is
                // enough.
                if (aaa.Count == 1)
                {
                    TORSALIOAttribute aaav = TORSALIONodeHelper.SearchAttrByAttrName(aaa[0], "a:bodyPr", "vert");
                    if (aaav == null) titleVertical2 = true;
                    else if (aaav.value.ToLower().Contains("vert")) titleVertical2 = true;
                }
                else if (aaa.Count > 1)
                {
                    for (int i = 1; i < aaa.Count; i++)
                    {
                        TORSALIOAttribute aaav = TORSALIONodeHelper.SearchAttrByAttrName(aaa[i], "a:bodyPr", "vert");
                        if (aaav != null) if (aaav.value.ToLower().Contains("vert")) { titleVertical2 = true; break; }
                    }
                }
                // One finding covers a missing axis, a missing vert or rot attribute, and labels
                // that are not vertical.
                if (cc == null || aa == null || aa1 == null || titleVertical2 == false)
                {
                    result.Add(new ResultInfo("每一部門名稱應均直列為一行", -10, "2-4-OK=chart=AxesY=0"));
                }

                TORSALIONode nuAx = TORSALIONodeHelper.SearchNodeByName(cc, "c:txPr");
                List<TORSALIONode> txPrTarget = TORSALIONodeHelper.SearchNodesByName(cc, "c:txPr");
                // For label size, exactly one c:txPr is tested directly; with several, only those
                // whose a:bodyPr rot contains -60000000 are tested. An axis with no c:txPr gets no
                // size finding from this check.
                if (txPrTarget.Count == 1)
                {
                    if (nuAx != null)
                    {
                        // As elsewhere, a block fails only if it states a size other than 1200; a
                        // block with no sz passes.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(nuAx, "a:defRPr", "sz", "1200") == null
                        && TORSALIONodeHelper.SearchNodeByAttrVal(nuAx, "a:rPr", "sz", "1200") == null)
                        {
                            TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(nuAx, "a:defRPr");
                            if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                            {
                                result.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                            }
                        }
                    }
                    else if (DefultVaule != "1200")
                    {
                        result.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                }
                else if (txPrTarget.Count > 1)
                {
                    for (int i = 0; i < txPrTarget.Count; i++)
                    {
                        TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(txPrTarget[i], "a:bodyPr", "rot");
                        if (att != null && att.value.ToLower().Contains("-60000000"))
                        {
                            if (txPrTarget[i] != null)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:defRPr", "sz", "1200") == null
                                    && TORSALIONodeHelper.SearchNodeByAttrVal(txPrTarget[i], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode tartNode_11 = TORSALIONodeHelper.SearchNodeByName(txPrTarget[i], "a:defRPr");
                                    if (tartNode_11 != null && tartNode_11.attributes.Find(tartNode_11.ByAttrName("sz")) != null)
                                    {
                                        result.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                                    }
                                }
                            }
                            else if (DefultVaule != "1200")
                            {
                                result.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "2-4-OK=chart=AxesY=xlDialogFontProperties"));
                            }
                        }
                    }

                }
            }
            else
            {
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }
            return result;
        }

        /// <summary>
        /// 圖例
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s2401_11(TORSALIONode StartNode)
        {
            // Checks the legend: placed near the top-left so it sits left of the chart title, text
            // at 10 pt, and an outline. Each failure costs -10.
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {

                #region 預設字型大小
                //1.內容設定
                string DefultVaule = "";
                TORSALIONode chNode;
                List<TORSALIONode> nonameL = StartNode.subnodes;

                TORSALIONode defultNode = null;
                // Same chart-default size lookup as the axis checks; the legend may fall back to
                // it for its 10 pt rule.
                for (int i = 0; i < nonameL.Count; i++) if (nonameL[i].name == "c:txPr") defultNode = nonameL[i];
                if (defultNode != null)
                {
                    TORSALIONode defultNode2 = TORSALIONodeHelper.SearchNodeByName(defultNode, "a:defRPr");
                    TORSALIOAttribute attr = defultNode2.attributes.Find(defultNode2.ByAttrName("sz"));
                    if (attr != null) DefultVaule = attr.value;
                }
                #endregion


                //2.檢查
                chNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                // Position is read from the legend's manual layout, where c:x and c:y are
                // fractions of the chart size. Without either of them, or without c:legendPos, the
                // placement finding is added. x above 0.25 or y above 0.07 also fails: x 0.05 with
                // y 0.02 passes, x 0.30 fails.
                if (chNode != null && TORSALIONodeHelper.SearchNodeByName(chNode, "c:y") != null && TORSALIONodeHelper.SearchNodeByName(chNode, "c:x") != null)
                {
                    TORSALIOAttribute atX = TORSALIONodeHelper.SearchAttrByAttrName(chNode, "c:legendPos", "val");
                    TORSALIOAttribute atl = TORSALIONodeHelper.SearchNodeByName(chNode, "c:x").attributes.Find(TORSALIONodeHelper.SearchNodeByName(chNode, "c:x").ByAttrName("val"));
                    TORSALIOAttribute atl1 = TORSALIONodeHelper.SearchNodeByName(chNode, "c:y").attributes.Find(TORSALIONodeHelper.SearchNodeByName(chNode, "c:y").ByAttrName("val"));
                    TORSALIOAttribute atl2 = TORSALIONodeHelper.SearchNodeByName(chNode, "c:w").attributes.Find(TORSALIONodeHelper.SearchNodeByName(chNode, "c:w").ByAttrName("val"));
                    TORSALIOAttribute atl3 = TORSALIONodeHelper.SearchNodeByName(chNode, "c:h").attributes.Find(TORSALIONodeHelper.SearchNodeByName(chNode, "c:h").ByAttrName("val"));
                    if (atX != null && atl != null && atl1 != null)
                    {
                        double atrrx = System.Convert.ToDouble(atl.value);
                        double atrry = System.Convert.ToDouble(atl1.value);
                        if (System.Convert.ToDouble(atl.value) > 0.25 || System.Convert.ToDouble(atl1.value) > 0.07)
                            result.Add(new ResultInfo("圖例（Legend）應位於圖表標題的左側", -10, "2-4-OK=chart=Legend=0"));
                    }
                    else result.Add(new ResultInfo("圖例（Legend）應位於圖表標題的左側", -10, "2-4-OK=chart=Legend=0"));
                }
                else result.Add(new ResultInfo("圖例（Legend）應位於圖表標題的左側", -10, "2-4-OK=chart=Legend=0"));
                // The size finding needs all three: no sz=1000 on a:defRPr or a:rPr in the legend,
                // a chart default other than 1000, and a first a:defRPr that states some size. A
                // missing legend fails unless the default is 1000.
                if (chNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(chNode, "a:defRPr", "sz", "1000") == null
                    && TORSALIONodeHelper.SearchNodeByAttrVal(chNode, "a:rPr", "sz", "1000") == null)
                    if (DefultVaule != "1000")
                        if (chNode == null || TORSALIONodeHelper.SearchNodeByName(chNode, "a:defRPr") != null
                            && TORSALIONodeHelper.SearchNodeByName(chNode, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(chNode, "a:defRPr").ByAttrName("sz")) != null)

                            result.Add(new ResultInfo("圖例（Legend）字體應為10 點字型", -10, "2-4-OK=chart=Legend=xlDialogFontProperties"));

                // Any a:ln under the legend's first c:spPr counts as an outline, whatever its
                // fill. A missing c:spPr, a missing a:ln, or a missing legend each add the same
                // single finding.
                if (chNode != null)
                {
                    TORSALIONode spPre = TORSALIONodeHelper.SearchNodeByName(chNode, "c:spPr");
                    if (spPre == null) result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "2-4-OK=chart=Legend=0"));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(spPre, "a:ln") == null) result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "2-4-OK=chart=Legend=0"));
                    }
                }
                else
                {
                    result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "2-4-OK=chart=Legend=0"));
                }

            }
            else
            {
                // A null start node gives one -10 finding, and none of the legend rules run.
                result.Add(new ResultInfo("找不到【2-4-OK】之工作表", -10, ""));
            }

            return result;
        }
        #endregion

        #endregion
    }
}
