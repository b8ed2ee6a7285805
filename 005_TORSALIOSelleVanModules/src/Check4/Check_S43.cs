/*
 * Grades one chart's XML tree against fixed expectations for a 3-D clustered column chart:
 * department figures, series order, title text and format, axes, legend, data labels and fonts.
 * Check maps a step code to one of ten private checks, each of which searches the tree under
 * StartNode on its own. Each check returns ResultInfo entries holding a message, a score (negative
 * for a deduction, 0 for a suggestion) and a locator string, so an empty list means the step
 * passed. No check keeps state between calls. Several checks first read the chart-wide default
 * text size from the chart's own c:txPr and accept that size wherever an element sets none.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Buffer;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check4
{
    /// <summary>
    /// 201410_S43.cs
    /// 檢查代碼表
    /// </summary>
    public class Check_S43
    {
        /// <summary>
        /// Entry point. The step code is lowercased before matching, so "S4301_05" and "s4301_05"
        /// reach the same check. A code with no case returns the empty list created below, which a
        /// caller sees the same as a step with no findings.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty so that an unmatched code returns an empty list rather than null.
            List<ResultInfo> ret = new List<ResultInfo>();
            string tmp = StepDetailQuestionID.ToLower();
            switch (tmp)
            {
                #region Level Zero

                case "s4301_99":
                    ret = s4301_99(StartNode);
                    break;

                #endregion Level Zero

                #region Level One

                case "s4301_01":
                    ret = s4301_01(StartNode);
                    break;

                #endregion Level One

                #region Level Two

                case "s4301_02":
                    ret = s4301_02(StartNode);
                    break;

                #endregion Level Two

                #region Level Three

                case "s4301_03":
                    ret = s4301_03(StartNode);
                    break;

                #endregion Level Three

                #region Level Four

                case "s4301_04":
                    ret = s4301_04(StartNode);
                    break;

                #endregion Level Four

                #region Level Five

                case "s4301_05":
                    ret = s4301_05(StartNode);
                    break;

                #endregion Level Five

                #region Level Six

                case "s4301_06":
                    ret = s4301_06(StartNode);
                    break;

                #endregion Level Six

                #region Level seven

                case "s4301_07":
                    ret = s4301_07(StartNode);
                    break;

                #endregion Level seven

                #region Level eight

                case "s4301_08":
                    ret = s4301_08(StartNode);
                    break;

                #endregion Level eight

                #region Level nine

                case "s4301_09":
                    ret = s4301_09(StartNode);
                    break;
                    #endregion
            }

            return ret;
        }

        /// <summary>
        /// Font check. It reads the chart's default Latin and East Asian faces once, then tests the
        /// title, legend, each series' labels, the display-unit label, and both axes' titles and
        /// tick labels. Most elements pass when their own a:ea typeface contains 細明體 or, when they
        /// have no a:ea, when the chart defaults qualify. Tick labels on the value axis are judged
        /// by their Latin face (Times) instead. Each failing element adds one -20 result.
        /// </summary>
        private static List<ResultInfo> s4301_99(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 抓取圖表原本的字型設定

                // Three flags on the chart defaults. The first is true only when the Latin face
                // contains "Times" and the East Asian face contains 細明體 or "ea". The other two
                // record each half alone. All three stay false when either default node is
                // missing.
                bool boolLatinTimesNewRoman = false; //是否為 Times New Roman
                bool boolOriLatinTimesNewRoman = false; //是否為 Times New Roman
                bool boolOriEaMsgothic = false; //是否為 細明體
                TORSALIONode nodeCTxPr = null;
                // Only direct children are scanned, so a c:txPr belonging to an axis, the legend
                // or a title is never taken for the chart default. If several match, the last one
                // wins.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr") nodeCTxPr = StartNode.subnodes[i];
                }
                if (nodeCTxPr != null)
                {
                    TORSALIONode nodeALatin = TORSALIONodeHelper.SearchNodeByName(nodeCTxPr, "a:latin");
                    TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCTxPr, "a:ea");
                    // Both a:latin and a:ea must exist under the default text properties. With
                    // either one missing, no flag is set and every later fallback to the defaults
                    // fails.
                    if (nodeALatin != null && nodeAEa != null)
                    {
                        TORSALIOAttribute atLatin = nodeALatin.attributes.Find(nodeALatin.ByAttrName("typeface"));
                        TORSALIOAttribute atEa = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                        // The "ea" test also accepts a theme font reference, since a DrawingML
                        // typeface such as "+mn-ea" contains "ea".
                        if (atLatin != null && atLatin.value.Contains("Times"))
                            if (atEa != null && (atEa.value.Contains("細明體") || atEa.value.Contains("ea")))
                                boolLatinTimesNewRoman = true;
                        if (atLatin != null && atLatin.value.Contains("Times"))
                            boolOriLatinTimesNewRoman = true;
                        if (atEa != null && (atEa.value.Contains("細明體") || atEa.value.Contains("ea")))
                            boolOriEaMsgothic = true;
                    }
                }

                #endregion

                #region 圖表標題（Title）應為：新細明體或細明體

                // Counts title runs whose a:latin typeface contains neither 細明體 nor "ea". A run
                // whose a:latin has no typeface attribute is not counted.
                int intTitleBadFontCount = 0;
                TORSALIONode nodeCTitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Every a:latin under the chart title is gathered. These are the Latin-script font
                // nodes of the title runs, so the title's Latin face is what must name 細明體 here.
                List<TORSALIONode> titleCtties = TORSALIONodeHelper.SearchNodesByName(nodeCTitle, "a:latin");
                for (int i = 0; i < titleCtties.Count; i++)
                {
                    TORSALIOAttribute atttypeface = titleCtties[i].attributes.Find(titleCtties[i].ByAttrName("typeface"));
                    if (atttypeface != null)
                        if (!atttypeface.value.Contains("細明體") && !atttypeface.value.Contains("ea"))
                            intTitleBadFontCount++;
                }
                // A single bad run is enough for one -20 result. When the title has no a:latin at
                // all, the chart defaults decide. The title fails if the default East Asian face
                // is not 細明體 or "ea", or if the default Latin face is Times. For example, defaults
                // of Times plus 細明體 with no explicit title font are still reported.
                if (intTitleBadFontCount > 0)
                    lri.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "4-3-OK=chart=ChartTitle=0"));
                else if (titleCtties.Count == 0 && (!boolOriEaMsgothic || boolOriLatinTimesNewRoman))
                    lri.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "4-3-OK=chart=ChartTitle=0"));

                #endregion

                #region 圖例字型設定

                // Legend font. The legend's own a:ea wins whenever it exists, so an explicit a:ea
                // without 細明體 fails even when the chart defaults qualify. The defaults are
                // consulted only when the legend has no a:ea.
                TORSALIONode nodeCLeg = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");

                if (nodeCLeg != null)
                {
                    bool boolGood = false;
                    TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "a:ea");
                    if (nodeAEa != null)
                    {
                        TORSALIOAttribute atttypeface = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                        if (atttypeface != null && atttypeface.value.Contains("細明體"))
                            boolGood = true;
                    }
                    else if (boolLatinTimesNewRoman)
                        boolGood = true;
                    else if (boolOriEaMsgothic)
                        boolGood = true;
                    if (!boolGood) lri.Add(new ResultInfo("【圖例】字型設定錯誤", -20, "4-3-OK=chart=Legend=0"));
                }

                #endregion

                #region 立體長條圖資料標記之字型格式

                // Each series' labels need a Times Latin face and a 細明體 East Asian face. Both may
                // be explicit, or one explicit and the other taken from the chart default. With
                // neither node present, the default Latin flag decides. The message numbers series
                // from 1, while the locator keeps the zero-based index.
                List<TORSALIONode> nodeCSers = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < nodeCSers.Count; i++)
                {
                    bool boolGood = false;
                    TORSALIONode nodeALatin = TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "a:latin");
                    TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "a:ea");
                    // Worked cases: explicit latin "Times New Roman" plus ea "新細明體" passes.
                    // Latin-only "Times New Roman" passes only if the default East Asian face
                    // qualifies. Ea-only "細明體" passes only if the default Latin face is Times.
                    if (nodeALatin != null && nodeAEa != null)
                    {
                        int boolGoodCount = 0;
                        TORSALIOAttribute atLatin = nodeALatin.attributes.Find(nodeALatin.ByAttrName("typeface"));
                        TORSALIOAttribute atEa = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                        if (atLatin != null && atLatin.value.Contains("Times")) boolGoodCount++;
                        if (atEa != null && atEa.value.Contains("細明體")) boolGoodCount++;
                        // Both explicit faces must match. One correct face out of two still fails.
                        if (boolGoodCount == 2) boolGood = true;
                    }
                    else if (nodeALatin != null && boolOriEaMsgothic)
                    {
                        TORSALIOAttribute atLatin = nodeALatin.attributes.Find(nodeALatin.ByAttrName("typeface"));
                        if (atLatin != null && atLatin.value.Contains("Times"))
                            boolGood = true;
                    }
                    else if (nodeAEa != null && boolOriLatinTimesNewRoman)
                    {
                        TORSALIOAttribute atEa = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                        if (atEa != null && atEa.value.Contains("細明體"))
                            boolGood = true;
                    }
                    else if (boolLatinTimesNewRoman)
                        boolGood = true;
                    else if (boolOriLatinTimesNewRoman)
                        boolGood = true;
                    if (!boolGood) lri.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "4-3-OK=chart=SeriesCollectionLabel=" + i));
                }

                #endregion

                #region 倍數資訊字型設定

                // Display-unit label (the 萬元 caption). It uses the same rule as the legend: its
                // own a:ea decides when present, otherwise the chart defaults.
                TORSALIONode nodeCDips = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dispUnits");
                if (nodeCDips != null)
                {
                    bool boolGood = false;
                    //圖表物件 > c:dispUnits > c:txPr、c:legend > c:txPr
                    TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCDips, "a:ea");
                    if (nodeAEa != null)
                    {
                        TORSALIOAttribute atttypeface = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                        if (atttypeface != null && atttypeface.value.Contains("細明體"))
                            boolGood = true;
                    }
                    else if (boolLatinTimesNewRoman)
                        boolGood = true;
                    else if (boolOriEaMsgothic)
                        boolGood = true;
                    if (!boolGood) lri.Add(new ResultInfo("【單位：萬元】字型設定錯誤", -20, "4-3-OK=chart=AxesXDisplayUnitLabel=0"));
                }

                #endregion

                #region 圖表縱軸座標刻度字型格式

                // The first c:valAx anywhere under the chart. Without one, neither the axis-title
                // check nor the tick-label check runs, so nothing is reported for this axis.
                TORSALIONode nodeCValAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx"); //縱軸座標

                if (nodeCValAx != null)
                {
                    #region 圖表縱軸座標標題字型格式

                    // A title found anywhere under the value axis. It is judged by its East Asian
                    // face, with the same default fallback as the legend.
                    TORSALIONode nodeCTitle1 = TORSALIONodeHelper.SearchNodeByName(nodeCValAx, "c:title"); //縱軸座標標題

                    if (nodeCTitle1 != null)
                    {
                        bool boolGood = false;
                        TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCTitle1, "a:ea");
                        if (nodeAEa != null)
                        {
                            TORSALIOAttribute atttypeface = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                            if (atttypeface != null && atttypeface.value.Contains("細明體"))
                                boolGood = true;
                        }
                        else if (boolLatinTimesNewRoman)
                            boolGood = true;
                        else if (boolOriEaMsgothic)
                            boolGood = true;
                        if (!boolGood) lri.Add(new ResultInfo("垂直軸標題【金額】字型設定錯誤", -20, "4-3-OK=chart=AxesXtitle=xlDialogFontProperties"));
                    }

                    #endregion

                    #region 縱軸座標刻度數字應為：Times New Roman

                    // Only a c:txPr directly under the axis is taken, so the axis title's own text
                    // block is not examined as the tick labels. A value axis with no c:txPr passes
                    // only when the chart default Latin face is Times.
                    TORSALIONode nodeTxPr = nodeCValAx.subnodes.FindLast(nodeCValAx.ByName("c:txPr")); //txPr
                    // Tick labels need a Latin face containing "Times". An explicit a:latin
                    // decides on its own; without one, a Times default Latin face passes.
                    if (nodeTxPr != null)
                    {
                        bool boolGood = false;
                        TORSALIONode nodeALatin = TORSALIONodeHelper.SearchNodeByName(nodeTxPr, "a:latin");
                        if (nodeALatin != null)
                        {
                            TORSALIOAttribute atttypeface = nodeALatin.attributes.Find(nodeALatin.ByAttrName("typeface"));
                            if (atttypeface != null && atttypeface.value.Contains("Times"))
                                boolGood = true;
                        }
                        else if (boolLatinTimesNewRoman)
                            boolGood = true;
                        else if (boolOriLatinTimesNewRoman)
                            boolGood = true;
                        if (!boolGood) lri.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));
                    }
                    else if (!boolOriLatinTimesNewRoman)
                        lri.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));

                    #endregion
                }

                #endregion

                #region 圖表橫軸座標刻度字型格式

                // The first c:catAx plays the part of the horizontal axis. It is checked the same
                // way as the value axis, except that its tick labels are judged by the East Asian
                // face.
                TORSALIONode nodeCCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx"); //橫軸座標

                if (nodeCCatAx != null)
                {
                    #region 圖表橫軸座標標題字型格式

                    // The category-axis title is held to the 細明體 East Asian rule, with the chart
                    // defaults as fallback.
                    TORSALIONode nodeCTitle1 = TORSALIONodeHelper.SearchNodeByName(nodeCCatAx, "c:title"); //橫軸座標標題

                    if (nodeCTitle1 != null)
                    {
                        bool boolGood = false;
                        TORSALIONode nodeAEa = TORSALIONodeHelper.SearchNodeByName(nodeCTitle1, "a:ea");
                        if (nodeAEa != null)
                        {
                            TORSALIOAttribute atttypeface = nodeAEa.attributes.Find(nodeAEa.ByAttrName("typeface"));
                            if (atttypeface != null && atttypeface.value.Contains("細明體"))
                                boolGood = true;
                        }
                        else if (boolLatinTimesNewRoman)
                            boolGood = true;
                        else if (boolOriEaMsgothic)
                            boolGood = true;
                        if (!boolGood) lri.Add(new ResultInfo("水平軸標題【部門名稱】字型設定錯誤", -20, "4-3-OK=chart=AxesYtitle=xlDialogFontProperties"));
                    }

                    #endregion

                    #region 圖表橫軸座標刻度數字應為：新細明體或細明體

                    // Only a c:txPr that is a direct child of the axis counts as the tick-label
                    // text. With none, the labels pass only when the chart default East Asian face
                    // qualifies.
                    TORSALIONode nodeTxPr = nodeCCatAx.subnodes.FindLast(nodeCCatAx.ByName("c:txPr")); //txPr
                    if (nodeTxPr != null)
                    {
                        bool boolGood = false;
                        // This lookup reads the a:ea node of the tick-label text properties, so
                        // the result follows the tick labels' East Asian face.
                        TORSALIONode nodeALatin = TORSALIONodeHelper.SearchNodeByName(nodeTxPr, "a:ea");
                        if (nodeALatin != null)
                        {
                            TORSALIOAttribute atttypeface = nodeALatin.attributes.Find(nodeALatin.ByAttrName("typeface"));
                            if (atttypeface != null && atttypeface.value.Contains("細明體"))
                                boolGood = true;
                        }
                        else if (boolLatinTimesNewRoman)
                            boolGood = true;
                        else if (boolOriEaMsgothic)
                            boolGood = true;
                        if (!boolGood) lri.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "4-3-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                    else if (!boolOriEaMsgothic)
                        lri.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "4-3-OK=chart=AxesY=xlDialogFontProperties"));

                    #endregion
                }

                #endregion
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -20, ""));
            return lri;
        }

        /// <summary>
        /// Checks chart type and data. The chart must hold a c:bar3DChart plus box shape, column
        /// direction and clustered grouping nodes; any one missing costs -50 once. Series must then
        /// be named 業績目標, 達成業績 and 毛利 in that order. Every expected department figure must then
        /// appear among the series' cached category and value pairs. Each figure never found adds
        /// its own -50 result.
        /// </summary>
        private static List<ResultInfo> s4301_01(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:bar3DChart") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:shape", "val", "box") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:barDir", "val", "col") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:grouping", "val", "clustered") == null)
                {
                    lri.Add(new ResultInfo("圖表類型應為「立體群組直條圖」", -50, "4-3-OK=chart=ChartArea=xlDialogChartType"));
                }
                              
                // Expected figures in 萬元, as the messages state, keyed by department name. Each
                // entry is removed once it is matched, so whatever is left after the scan is
                // reported as missing.
                Dictionary<string, string> dicA = new Dictionary<string, string>();
                dicA.Add("業務一課", "34768");
                dicA.Add("業務二課", "29972");
                dicA.Add("業務三課", "40000");
                dicA.Add("業務四課", "35640");

                Dictionary<string, string> dicB = new Dictionary<string, string>();
                dicB.Add("業務一課", "24786");
                dicB.Add("業務二課", "21976");
                dicB.Add("業務三課", "31015");
                dicB.Add("業務四課", "28844");

                Dictionary<string, string> dicC = new Dictionary<string, string>();
                dicC.Add("業務一課", "10659");
                dicC.Add("業務二課", "9450");
                dicC.Add("業務三課", "13338");
                dicC.Add("業務四課", "12405");

                List<string> lstserises = new List<string>();
                lstserises.Add("業績目標");
                lstserises.Add("達成業績");
                lstserises.Add("毛利");

                // Counts series whose name is wrong or whose position is past the third. Any
                // nonzero count produces a single -50 result.
                int badns = 0;

                List<TORSALIONode> nodeCSers = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");


                for (int i = 0; i < nodeCSers.Count; i++)
                {
                    TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:tx");
                    if (nodeV != null) nodeV = TORSALIONodeHelper.SearchNodeByName(nodeV, "c:v");
                    string serV = nodeV == null ? "" : nodeV.value;
                    // Testing i > 2 first keeps a fourth series from indexing past the three
                    // expected names. Having fewer than three series does not raise the count; the
                    // missing data shows up as leftover dictionary entries.
                    if (i > 2 || serV != lstserises[i]) badns++;
                    // Category names come from the string cache under c:cat, and values from the
                    // number cache under c:val. These are the cached copies stored in the chart,
                    // not the worksheet cells.
                    TORSALIONode nodeStrCache = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:cat"), "c:strCache");

                    List<TORSALIONode> nodeCCatV = TORSALIONodeHelper.SearchNodesByName(nodeStrCache, "c:v");

                    //cv = 部門名稱
                    TORSALIONode nodeNumCache = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:val"), "c:numCache");
                    List<TORSALIONode> nodeCValV = TORSALIONodeHelper.SearchNodesByName(nodeNumCache, "c:v");

                    // Categories and values are paired by position. Categories past the end of the
                    // value cache are skipped. A value that is
                    // not a number keeps its raw text, and dCv stays 0.
                    for (int j = 0; j < nodeCCatV.Count && j < nodeCValV.Count; j++)
                    {
                        string cv = nodeCCatV[j].value; //部門名稱
                        double dOldCv; //數值
                        double dCv = 0;
                        string nidCv = nodeCValV[j].value.Replace(" ", "");
                        // A numeric value is rounded to whole units as text. For example "34767.6"
                        // becomes "34768", and dCv becomes 34768.
                        if (double.TryParse(nidCv, out dOldCv))
                        {
                            nidCv = Convert.ToDouble(nidCv).ToString("0");
                            dCv = Convert.ToDouble(nidCv);
                        }
                        // The dictionaries are tried in the order A, B, C, and continue stops at
                        // the first one that accepts the value. Each cached value is therefore
                        // credited to at most one entry. Entries are keyed by department, not by
                        // series. For example, 24786 under 業務一課 fails A's 34768 and is then
                        // credited to B.
                        if (dicA.ContainsKey(cv))
                        {
                            // A substring match counts. A value stored in whole 元, such as
                            // 347680000, contains "34768" and so satisfies the 萬元 entry.
                            if (nidCv.Contains(dicA[cv]))
                            {
                                dicA.Remove(cv);
                                continue;
                            }
                            // Allows an off-by-one from rounding. A value of 34767 gives (dCv + 1)
                            // = 34768, whose text equals the entry. A non-numeric value leaves dCv
                            // at 0, so only "-1" or "1" could match here.
                            if (dicA[cv] == nidCv ||
                                dicA[cv] == (dCv - 1).ToString() ||
                                dicA[cv] == (dCv + 1).ToString())
                            {
                                dicA.Remove(cv);
                                continue;
                            }
                        }
                        if (dicB.ContainsKey(cv))
                        {
                            if (nidCv.Contains(dicB[cv]))
                            {
                                dicB.Remove(cv);
                                continue;
                            }
                            if (dicB[cv] == nidCv ||
                                dicB[cv] == (dCv - 1).ToString() ||
                                dicB[cv] == (dCv + 1).ToString())
                            {
                                dicB.Remove(cv);
                                continue;
                            }
                        }
                        if (dicC.ContainsKey(cv))
                        {
                            if (nidCv.Contains(dicC[cv]))
                            {
                                dicC.Remove(cv);
                                continue;
                            }
                            if (dicC[cv] == nidCv ||
                                dicC[cv] == (dCv - 1).ToString() ||
                                dicC[cv] == (dCv + 1).ToString())
                            {
                                dicC.Remove(cv);
                                continue;
                            }
                        }
                    }
                }
                // Reported once, however many series are misnamed or extra.
                if (badns != 0)
                {
                    lri.Add(new ResultInfo("長條圖左側應為部門總業績目標，中間為部門總達成業績，右側為毛利",-50 ,
                        "4-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                }

                        
                // Each figure not found is reported separately, naming the department, the series
                // label and the expected amount, at -50 apiece.
                foreach (KeyValuePair<string, string> item in dicA)
                    lri.Add(new ResultInfo("找不到" + item.Key + " - 業績目標：" + item.Value + " 萬元", -50, "4-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                foreach (KeyValuePair<string, string> item in dicB)
                    lri.Add(new ResultInfo("找不到" + item.Key + " - 達成業績：" + item.Value + " 萬元", -50, "4-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                foreach (KeyValuePair<string, string> item in dicC)
                    lri.Add(new ResultInfo("找不到" + item.Key + " - 毛利：" + item.Value + " 萬元", -50, "4-3-OK=chart=ChartArea=xlDialogChartSourceData"));
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -50, ""));
            return lri;
        }

        /// <summary>
        /// Checks number presentation. If the chart has no tenThousands display unit, any large
        /// number in a cached value triggers one -50 result. Each series' data-label number format
        /// must then round to two decimals.
        /// </summary>
        private static List<ResultInfo> s4301_02(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 應顯示單位為萬元（圖表顯示單位應以萬元為單位）

                // The unit is accepted only when some c:builtInUnit under the chart has val
                // "tenThousands". Without it, the raw digits decide.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:builtInUnit", "val", "tenThousands") == null)
                {
                    int intVCount = 0; //整數值數量
                    List<TORSALIONode> dnodeValues = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                    for (int i = 0; i < dnodeValues.Count; i++)
                    {
                        // The text before the first '.' is the integer part. "347680000" has 9
                        // characters and is counted; "34768" has 5 and is not. Every c:v in the
                        // chart is scanned, so long non-numeric text such as a name would also be
                        // counted.
                        if (dnodeValues[i].value.Split('.').GetValue(0).ToString().Length > 6) intVCount++;
                    }
                    if (intVCount > 0) lri.Add(new ResultInfo("圖表顯示單位應以萬元為單位", -50, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));
                }
                #endregion
                #region 小數點後二位數，並將第三位四捨五入(資料標記未計算到小數點第二位，並將第三位四捨五入)

                // Each series is judged on its own and reported with its index, for the locator,
                // and its name.
                List<TORSALIONode> nodeCSers = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < nodeCSers.Count; i++)
                {
                    TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:tx"), "c:v");
                    // A series without a c:tx/c:v name is reported with an empty name.
                    string sern = nodeV == null ? "" : nodeV.value;
                    TORSALIONode nodeNumFmt = TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:numFmt");
                    // When the series has a c:numFmt, its formatCode must contain "0.00_". "0.00_
                    // " passes, while plain "0.00" fails on this path.
                    if (nodeNumFmt != null)
                    {
                        TORSALIOAttribute atFC = nodeNumFmt.attributes.Find(nodeNumFmt.ByAttrName("formatCode"));
                        if (atFC == null || !atFC.value.Contains("0.00_"))
                            lri.Add(new ResultInfo("【" + sern + "】資料標記未計算到小數點第二位，並將第三位四捨五入",
                                -50, "4-3-OK=chart=SeriesCollectionLabel=" + i + "=xlDialogChartOptionsDataLabelMultiple"));
                    }
                    else
                    {
                        // Without c:numFmt, every c:formatCode element under the series must equal
                        // "0.00" or "0.00_" exactly. Each mismatch adds its own result, so one
                        // series can be reported several times. A series with neither kind of node
                        // passes.
                        List<TORSALIONode> fmCodes = TORSALIONodeHelper.SearchNodesByName(nodeCSers[i], "c:formatCode");
                        for (int j = 0; j < fmCodes.Count; j++)
                        {
                            if (fmCodes[j].value != "0.00" && fmCodes[j].value != "0.00_")
                                lri.Add(new ResultInfo("【" + sern + "】資料標記未計算到小數點第二位，並將第三位四捨五入",
                                    -50, "4-3-OK=chart=SeriesCollectionLabel=" + i + "=xlDialogChartOptionsDataLabelMultiple"));
                        }
                    }
                }
                #endregion
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -50, ""));
            return lri;
        }
        /// <summary>
        /// Compares the chart title text with the expected title and deducts 20 per extra or
        /// missing character.
        /// </summary>
        private static List<ResultInfo> s4301_03(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode nodeCTitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Title text is spread over one a:t per run, so the runs are joined in order
                // before comparing.
                List<TORSALIONode> noteATexts = TORSALIONodeHelper.SearchNodesByName(nodeCTitle, "a:t");

                string sT = "";
                for (int i = 0; i < noteATexts.Count; i++)
                {
                    sT += noteATexts[i].value; //標題文字
                }
                // Ordinary spaces and no-break spaces are removed, so spacing alone never costs
                // points.
                sT = sT.Replace(" ", ""); //去掉空白，視為不變
                sT = sT.Replace("\x00A0", ""); //去掉空白，視為不變
                string correctTitle = "90年公司營業部門之業績目標、達成業績、毛利比較圖";
                string originalTitle = sT; //表格原文
                // One occurrence of each character of the correct title is removed from the
                // submitted text, and each one not found is noted. What is left, plus those, counts
                // the extra and missing characters. Reordered text is not counted.
                originalTitle = TORSALIONodeHelper.getExtraAndMissing(originalTitle, correctTitle);
                // An empty title counts every expected character as missing. The expected title
                // has 25 characters, so the result is 25 × -20 = -500, the same as a missing
                // sheet.
                if (sT == "") originalTitle = correctTitle;
                // An exact match skips the report even when the count is nonzero. A nonzero count
                // is needed as well, so text that only differs in order is not reported.
                if (sT != "90年公司營業部門之業績目標、達成業績、毛利比較圖" && originalTitle.Length > 0)
                    lri.Add(new ResultInfo("標題錯誤，找到" + originalTitle.Length + "個多餘或缺少的字", originalTitle.Length * -20, "4-3-OK=chart=ChartTitle=0"));
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表 （缺少25個字）", -500, ""));
            return lri;
        }

        /// <summary>
        /// Checks the chart-area border width. Only the chart's own c:spPr, a direct child, is
        /// examined.
        /// </summary>
        private static List<ResultInfo> s4301_04(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode spPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:spPr") spPr = cnodes[i];
                if (spPr != null)
                {
                    TORSALIONode ln = TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln");
                    // A border that is missing or has no explicit width counts as too thin.
                    TORSALIOAttribute atW = ln == null ? null : ln.attributes.Find(ln.ByAttrName("w"));
                    int nodelinewidth = atW == null ? 0 : Convert.ToInt32(atW.value);
                    // DrawingML widths are in EMU at 12700 per point, so 38100 is 3 pt. A 2.25 pt
                    // line (28575) is reported; 3 pt or wider passes.
                    if (nodelinewidth < 38100)
                        lri.Add(new ResultInfo("圖表需加粗外框", -10, "4-3-OK=chart=ChartArea=0"));
                }
                else
                    lri.Add(new ResultInfo("圖表需加粗外框", -10, "4-3-OK=chart=ChartArea=0"));
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -10, ""));
            return lri;
        }

        /// <summary>
        /// Checks that the chart title is 16 pt, italic, single-underlined and not overlaid on the
        /// plot area. Each unmet requirement costs -10.
        /// </summary>
        private static List<ResultInfo> s4301_05(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode chartTitleNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");

                #region 預設文字大小

                // The chart-wide default size, in hundredths of a point, read from the first
                // a:defRPr of the chart's own c:txPr. It stays empty when there is no such c:txPr
                // or no sz.
                string sValue = ""; //預設文字大小

                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:txPr") txPr = cnodes[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute atDefaultSz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (atDefaultSz != null) sValue = atDefaultSz.value;

                }

                #endregion


                // Two paths. When the title carries an a:defRPr with any attribute, formatting is
                // read from paragraph defaults. Otherwise it is read from the run properties
                // (a:rPr).
                if (chartTitleNode != null && TORSALIONodeHelper.SearchNodeByName(chartTitleNode, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(chartTitleNode, "a:defRPr").attributes.Count > 0)
                {
                    // A c:overlay with val "0" means the title is not laid over the plot area. Its
                    // absence is reported as misplacement.
                    TORSALIONode nodeOverlay = TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "c:overlay", "val", "0");
                    TORSALIONode nodeDefRPr = TORSALIONodeHelper.SearchNodeByName(chartTitleNode, "a:defRPr");
                    TORSALIOAttribute atSz = nodeDefRPr.attributes.Find(nodeDefRPr.ByAttrName("sz"));
                    // Size is faulted only when the first a:defRPr has an sz, no a:defRPr under
                    // the title has sz 1600, and the chart default is not 1600. A first a:defRPr
                    // without sz passes the size test.
                    if (atSz != null && TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:defRPr", "sz", "1600") == null)
                    {
                        if(sValue != "1600")
                            lri.Add(new ResultInfo("圖表標題為16 點", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    }
                        
                    // Italic and underline are accepted on any a:defRPr under the title, with
                    // i="1" and u="sng" respectively.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:defRPr", "i", "1") == null)
                        lri.Add(new ResultInfo("圖表標題為斜體", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (nodeOverlay == null)
                        lri.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:defRPr", "u", "sng") == null)
                        lri.Add(new ResultInfo("圖表標題為單線底線", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else
                {
                    // The run-property path has no fallback to the chart default size. Every
                    // requirement needs an explicit a:rPr attribute somewhere under the title, and
                    // a missing title fails all four.
                    if (chartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:rPr", "sz", "1600") == null)
                        lri.Add(new ResultInfo("圖表標題為16 點", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (chartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:rPr", "i", "1") == null)
                        lri.Add(new ResultInfo("圖表標題為斜體", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (chartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "c:overlay", "val", "0") == null)
                        lri.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (chartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(chartTitleNode, "a:rPr", "u", "sng") == null)
                        lri.Add(new ResultInfo("圖表標題為單線底線", -10, "4-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -40, ""));
            return lri;
        }

        /// <summary>
        /// Checks the value axis. Its title must be stacked vertical text reading 金額 at 14 pt. The
        /// scale needs a major unit, a minimum of 0 and a maximum. Tick labels must be 10 pt. A
        /// missing side-wall border or fill only adds a 0-score suggestion.
        /// </summary>
        private static List<ResultInfo> s4301_06(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 預設文字大小

                // Chart default size; see the same block in s4301_05. A default of 1400 or 1000
                // excuses the title or tick-label size checks below.
                string sValue = ""; //預設文字大小

                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:txPr") txPr = cnodes[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute atDefaultSz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (atDefaultSz != null) sValue = atDefaultSz.value;

                }

                #endregion

                TORSALIONode nodeCValAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx"); //縱軸座標
                TORSALIONode nodeCTitle1 = TORSALIONodeHelper.SearchNodeByName(nodeCValAx, "c:title"); //縱軸座標
                TORSALIONode nodeCTxPr = TORSALIONodeHelper.SearchNodeByName(nodeCValAx, "c:txPr"); //縱軸座標

                // Stacked vertical text needs an a:bodyPr with vert "wordArtVertRtl" and one with
                // rot "0". Both must be present under the title.
                if (nodeCTitle1 == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1,
                    "a:bodyPr", "vert", "wordArtVertRtl") == null
                    || TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1,
                    "a:bodyPr", "rot", "0") == null)
                    lri.Add(new ResultInfo("找不到縱軸座標標題應為「二字直列」", -10, "4-3-OK=chart=AxesXtitle=0"));
                if (nodeCTitle1 == null || TORSALIONodeHelper.SearchNodeByValue(nodeCTitle1, "a:t", "金額") == null)
                    lri.Add(new ResultInfo("找不到縱軸座標標題「金額」", -10, "4-3-OK=chart=AxesXtitle=0"));
                // Passes when any a:rPr or a:defRPr under the title has sz 1400, or when the chart
                // default is 1400.
                if (nodeCTitle1 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1,
                    "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1,
                        "a:defRPr", "sz", "1400") == null)) if(sValue != "1400")
                        lri.Add(new ResultInfo("縱軸座標標題應為14點", -10, "4-3-OK=chart=AxesXtitle=xlDialogFontProperties"));

                // Both scales are accepted: 5000 萬元 × 10000 = 50,000,000 元. The same holds for the
                // maximum below, where 40000 × 10000 = 400,000,000.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCValAx, "c:majorUnit", "val", "50000000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCValAx, "c:majorUnit", "val", "5000") == null)
                    lri.Add(new ResultInfo("縱軸的主要刻度間距為50000000", -10, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCValAx, "c:min", "val", "0") == null)
                    lri.Add(new ResultInfo("縱軸的刻度最小值為0", -10, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCValAx, "c:max", "val", "400000000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCValAx, "c:max", "val", "40000") == null)
                    lri.Add(new ResultInfo("縱軸的刻度最大值為400000000", -10, "4-3-OK=chart=AxesX=xlDialogFormatLegend"));
                
                // The number of c:txPr blocks under the axis picks the path. With one, that block
                // is the tick-label text. With more than one, only blocks whose a:bodyPr rot
                // contains "-60000000" are treated as tick labels. With none, no size is checked.
                List<TORSALIONode> nodeTxPrs = TORSALIONodeHelper.SearchNodesByName(nodeCValAx, "c:txPr");
                if (nodeTxPrs.Count == 1)
                {
                    // Reported only when the text block exists and neither its a:defRPr nor its
                    // a:rPr has sz 1000. The chart default must also differ from 1000, and the
                    // block's first a:defRPr must carry an explicit sz. Example: sz="900" is
                    // reported, while an a:defRPr with no sz passes.
                    if (nodeCTxPr == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTxPr,
                        "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTxPr,
                            "a:rPr", "sz", "1000") == null)) if (nodeCTxPr != null) if(sValue != "1000")
                        if (nodeCTxPr == null || (TORSALIONodeHelper.SearchNodeByName(nodeCTxPr,
                            "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeCTxPr,
                                "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeCTxPr,
                                    "a:defRPr").ByAttrName("sz")) != null))
                        if (nodeCTxPr != null)
                            lri.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, "4-3-OK=chart=AxesX=xlDialogFontProperties"));
                }
                else if(nodeTxPrs.Count > 1)
                {
                    for (int i = 0; i < nodeTxPrs.Count; i++)
                    {
                        TORSALIOAttribute atRot = TORSALIONodeHelper.SearchAttrByAttrName(nodeTxPrs[i],
                        "a:bodyPr", "rot");
                        // Each qualifying block is tested separately with the same nested rule, so
                        // several blocks can each add a result.
                        if (atRot != null && atRot.value.ToLower().Contains("-60000000"))
                        {
                            if (nodeTxPrs[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTxPrs[i],
                           "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeTxPrs[i],
                               "a:rPr", "sz", "1000") == null)) if (nodeTxPrs[i] != null) if(sValue != "1000")
                              if (nodeCTxPr == null || (TORSALIONodeHelper.SearchNodeByName(nodeTxPrs[i],
                           "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeTxPrs[i],
                               "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeTxPrs[i],
                                   "a:defRPr").ByAttrName("sz")) != null))
                                    if (nodeTxPrs[i] != null)
                                        lri.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, "4-3-OK=chart=AxesX=xlDialogFontProperties"));                            
                        }
                    }
                }
                

                #region 圖表物件 > c:sideWall

                // Only a suggestion, with score 0. The side wall needs both an a:ln and an
                // a:solidFill.
                TORSALIONode nodecSidewalls = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:sideWall");
                if (nodecSidewalls == null || TORSALIONodeHelper.SearchNodeByName(nodecSidewalls, "a:ln") == null || TORSALIONodeHelper.SearchNodeByName(nodecSidewalls, "a:solidFill") == null)
                    lri.Add(new ResultInfo("建議 - 請將圖表牆加入外框，以符合參考答案", 0, "4-3-OK=chart=Walls=xlDialogFormatLegend"));

                #endregion
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -30, ""));
            return lri;
        }

        /// <summary>
        /// Checks the category axis. Categories must read 業務一課 to 業務四課 in order, labels must run
        /// vertically at 10 pt, and the axis title must be horizontal 部門名稱 at 14 pt. A missing
        /// floor fill adds a 0-score suggestion.
        /// </summary>
        private static List<ResultInfo> s4301_07(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 預設文字大小

                string sValue = ""; //預設文字大小

                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:txPr") txPr = cnodes[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute atDefaultSz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (atDefaultSz != null) sValue = atDefaultSz.value;

                }

                #endregion

                TORSALIONode nodeCCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx"); //橫軸座標
                TORSALIONode nodeCTitle1 = TORSALIONodeHelper.SearchNodeByName(nodeCCatAx, "c:title"); //橫軸座標標題
                // Every series' c:cat is compared with the list position by position. A name in
                // the wrong place or past the fourth counts as bad. Shorter category lists are not
                // penalised.
                List<TORSALIONode> nodeCCats = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:cat");
                List<string> correctCats = new List<string>(); //正確的敘述
                correctCats.Add("業務一課");
                correctCats.Add("業務二課");
                correctCats.Add("業務三課");
                correctCats.Add("業務四課");
                int badCatsCount = 0;
                for (int i = 0; i < nodeCCats.Count; i++)
                {
                    List<TORSALIONode> catsV = TORSALIONodeHelper.SearchNodesByName(nodeCCats[i], "c:v");
                    for (int j = 0; j < catsV.Count; j++)
                        if (j > correctCats.Count - 1)
                            badCatsCount++;
                        else if (catsV[j].value != correctCats[j])
                            badCatsCount++;
                }
                if (badCatsCount > 0)
                    lri.Add(new ResultInfo("橫軸未依「業務一課」至「業務四課」由左到右排列", -10, "4-3-OK=chart=AxesY=0"));
                // These attributes may come from any a:bodyPr under the category axis, including
                // its title's. Both need only exist.
                TORSALIOAttribute nodeAtVert = TORSALIONodeHelper.SearchAttrByAttrName(nodeCCatAx, "a:bodyPr", "vert");
                TORSALIOAttribute nodeAtRot = TORSALIONodeHelper.SearchAttrByAttrName(nodeCCatAx, "a:bodyPr", "rot");

                List<TORSALIONode> cTxPrNodes = TORSALIONodeHelper.SearchNodesByName(nodeCCatAx, "c:txPr");
                bool nodeCTxPr = false;


                //判斷txpr可能設定於a:rPr中、c:txPr中、c:txPr>a:defRPr中(三種形式比較)

                if (cTxPrNodes.Count == 1)
                {
                    TORSALIOAttribute cTxPr_a_bodyrot = TORSALIONodeHelper.SearchAttrByAttrName(cTxPrNodes[0], "a:bodyPr", "vert");
                    
                    if (cTxPr_a_bodyrot == null)
                        nodeCTxPr = true;
                    else if (cTxPr_a_bodyrot.value.ToLower().Contains("vert"))
                        nodeCTxPr = true;
                    //c:txPr>a:bodyPr的vert屬性、驗證
                }
                else if (cTxPrNodes.Count > 1)
                {
                    for (int i = 0; i < cTxPrNodes.Count; i++)
                    {
                        TORSALIOAttribute cTxPr_a_bodyrot = TORSALIONodeHelper.SearchAttrByAttrName(cTxPrNodes[i], 
                            "a:bodyPr", "vert");
                        if (cTxPr_a_bodyrot != null)
                            if (cTxPr_a_bodyrot.value.ToLower().Contains("vert"))
                            {
                                nodeCTxPr = true;
                                break;
                            }
                        //c:txPr>a:bodyPr的vert屬性、驗證
                    }
                }
                

                // All four conditions must hold. An axis with no c:txPr leaves the flag false and
                // is reported.
                if (nodeCCatAx == null ||
                    nodeAtVert == null ||
                    nodeAtRot == null ||
                    nodeCTxPr == false)
                {
                    lri.Add(new ResultInfo("每一部門名稱應均直列為一行",
                    -10,
                    "4-3-OK=chart=AxesY=0"));
                }

                #region 橫軸字型大小

                TORSALIONode nodeCatTxPr = TORSALIONodeHelper.SearchNodeByName(nodeCCatAx, "c:txPr");
                List<TORSALIONode> nodeCatTxPrs = TORSALIONodeHelper.SearchNodesByName(nodeCCatAx, "c:txPr");
                // Same tick-size rule as the value axis in s4301_06. The single-block case
                // requires an explicit non-1000 sz on its first a:defRPr before reporting.
                if (nodeCatTxPrs.Count == 1)
                {
                    if (nodeCatTxPr == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCatTxPr,
                        "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCatTxPr,
                            "a:rPr", "sz", "1000") == null)) if (nodeCatTxPr != null) if (sValue != "1000")
                        if (nodeCatTxPr == null || (TORSALIONodeHelper.SearchNodeByName(nodeCatTxPr,
                            "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeCatTxPr,
                                "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeCatTxPr,
                                    "a:defRPr").ByAttrName("sz")) != null))
                            lri.Add(new ResultInfo("橫軸字體應為10 點字型", -10, "4-3-OK=chart=AxesY=xlDialogFontProperties"));
                }
                else if (nodeCatTxPrs.Count > 1)
                {
                    for (int i = 0; i < nodeCatTxPrs.Count; i++)
                    {
                        TORSALIOAttribute atRot = TORSALIONodeHelper.SearchAttrByAttrName(nodeCatTxPrs[i],
                        "a:bodyPr", "rot");
                        // Among several blocks, only those whose rot contains "-60000000" are
                        // size-checked. Each failing block adds its own result.
                        if (atRot != null && atRot.value.ToLower().Contains("-60000000"))
                        {
                            if (nodeCatTxPrs[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCatTxPrs[i],
                           "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCatTxPrs[i],
                               "a:rPr", "sz", "1000") == null)) if (sValue != "1000")
                              if (nodeCatTxPrs == null || (TORSALIONodeHelper.SearchNodeByName(nodeCatTxPrs[i],
                           "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeCatTxPrs[i],
                               "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeCatTxPrs[i],
                                   "a:defRPr").ByAttrName("sz")) != null))
                                    if (nodeCatTxPrs[i] != null)
                                        lri.Add(new ResultInfo("縱軸座標數字刻度應為10 點字型", -10, "4-3-OK=chart=AxesY=xlDialogFontProperties"));
                        }
                    }
                }

                #endregion

                // The title counts as horizontal when its first a:bodyPr vert attribute is absent
                // or contains "horz".
                TORSALIOAttribute atTitleVert = TORSALIONodeHelper.SearchAttrByAttrName(nodeCTitle1, "a:bodyPr", "vert");
                bool boolTitleHorz = false;
                if (atTitleVert == null)
                    boolTitleHorz = true;
                else if (atTitleVert.value.Contains("horz"))
                    boolTitleHorz = true;

                // Orientation is judged only when the title has an a:bodyPr; a title without one
                // is not faulted here. A missing title always fails.
                if (nodeCTitle1 == null ||
                    TORSALIONodeHelper.SearchNodeByName(nodeCTitle1, "a:bodyPr") != null)
                {
                    if (nodeCTitle1 == null || !boolTitleHorz)
                        lri.Add(new ResultInfo("橫軸座標標題應為「四字橫列」",
                            -10, "4-3-OK=chart=AxesYtitle=0"));
                }

                // The title text only has to contain 部門名稱, so extra characters around it are
                // tolerated.
                if (nodeCTitle1 == null || TORSALIONodeHelper.SearchNodeByValueContains(nodeCTitle1, "a:t", "部門名稱") == null)
                    lri.Add(new ResultInfo("找不到橫軸座標標題「部門名稱」", -10, "4-3-OK=chart=AxesYtitle=0"));
                // Same 14 pt rule as the value-axis title, including the chart-default exemption.
                if (nodeCTitle1 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCTitle1, "a:defRPr", "sz", "1400") == null)) if(sValue != "1400")
                        lri.Add(new ResultInfo("橫軸座標標題應為14點", -10, "4-3-OK=chart=AxesYtitle=xlDialogFontProperties"));

                TORSALIONode nodeCFloor = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:floor"); //c:floor
                // Suggestion only, with score 0. The floor needs a solid fill.
                if (nodeCFloor == null ||
                    TORSALIONodeHelper.SearchNodeByName(nodeCFloor, "a:solidFill") == null)
                    lri.Add(new ResultInfo("建議 - 請將底板填入色彩，以符合參考答案", 0, "4-3-OK=chart=Floor=xlDialogFormatLegend"));
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -20, ""));
            return lri;
        }
        /// <summary>
        /// Checks the legend. It must be on the right, not overlaid, placed lower right, set at 10
        /// pt and bordered. Each unmet item costs -10.
        /// </summary>
        private static List<ResultInfo> s4301_08(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 預設文字大小

                string sValue = ""; //預設文字大小

                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:txPr") txPr = cnodes[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute atDefaultSz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (atDefaultSz != null) sValue = atDefaultSz.value;

                }

                #endregion

                TORSALIONode nodeCLeg = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");

                // Requires legendPos "r" and overlay "0". A missing legend fails this test and
                // every later one.
                if (nodeCLeg == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodeCLeg, "c:legendPos", "val",
                    "r") == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodeCLeg, "c:overlay", "val", "0") ==
                    null)
                    lri.Add(new ResultInfo("圖例（Legend）應位於圖表的右側", -10, "4-3-OK=chart=Legend=0"));
                // Lower-right placement needs manual-layout c:x and c:y nodes. A legend left at
                // its automatic position is reported.
                if (nodeCLeg == null || TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:y") == null || TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:x") == null)
                    lri.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "4-3-OK=chart=Legend=0"));
                else
                {
                    TORSALIOAttribute atX = TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:x").attributes.Find(
                        TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:x").ByAttrName("val"));
                    TORSALIOAttribute atY = TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:y").attributes.Find(
                        TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:y").ByAttrName("val"));
                    if (atX == null || atY == null)
                        lri.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "4-3-OK=chart=Legend=0"));
                    else
                    {
                        // Manual layout positions are fractions of the chart size. x = 0.86 with y
                        // = 0.75 passes, while x = 0.80 or y = 0.65 is reported.
                        if (Convert.ToDouble(atX.value) <
                            0.85 || Convert.ToDouble(atY.value) < 0.7)
                            lri.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "4-3-OK=chart=Legend=0"));
                    }
                }

                // Same 10 pt rule as the axes. Only an explicit non-1000 sz on the legend's first
                // a:defRPr, with the chart default not 1000, is reported.
                if (nodeCLeg == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeCLeg, "a:defRPr", "sz",
                    "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeCLeg, "a:rPr", "sz",
                        "1000") == null)) if (sValue != "1000")
                        if (nodeCLeg == null || (TORSALIONodeHelper.SearchNodeByName(nodeCLeg,
                        "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeCLeg,
                            "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeCLeg,
                                "a:defRPr").ByAttrName("sz")) !=
                        null))
                            lri.Add(new ResultInfo("圖例（Legend）字體應為10 點字型", -10, "4-3-OK=chart=Legend=xlDialogFontProperties"));

                // A border means an a:ln under the legend's first c:spPr. A missing c:spPr and a
                // c:spPr without a:ln give the same -10 result.
                if (nodeCLeg != null)
                {
                    TORSALIONode nodeSpPr = TORSALIONodeHelper.SearchNodeByName(nodeCLeg, "c:spPr");
                    if (nodeSpPr == null)
                        lri.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "4-3-OK=chart=Legend=0"));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(nodeSpPr, "a:ln") == null)
                            lri.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "4-3-OK=chart=Legend=0"));
                    }
                }
                else
                {
                    lri.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "4-3-OK=chart=Legend=0"));
                }
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -10, ""));
            return lri;
        }

        /// <summary>
        /// Checks that each series' data labels are 10 pt. A series is faulted under three
        /// conditions. Neither an a:defRPr nor an a:rPr under its c:dLbls has sz 1000. The chart
        /// default is not 1000. Its c:dLbls is absent, or its first a:defRPr sets an explicit sz.
        /// </summary>
        private static List<ResultInfo> s4301_09(TORSALIONode StartNode)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 預設文字大小

                string sValue = ""; //預設文字大小

                List<TORSALIONode> cnodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < cnodes.Count; i++) if (cnodes[i].name == "c:txPr") txPr = cnodes[i];
                if (txPr != null)
                {
                    TORSALIONode defRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute atDefaultSz = defRPr.attributes.Find(defRPr.ByAttrName("sz"));
                    if (atDefaultSz != null) sValue = atDefaultSz.value;

                }

                #endregion

                // Each series is reported separately, with its name and zero-based index in the
                // locator.
                List<TORSALIONode> nodeCSers = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < nodeCSers.Count; i++)
                {
                    TORSALIONode nodeV = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:tx"), "c:v");
                    string sern = nodeV == null ? "" : nodeV.value;
                    if (nodeCSers[i] != null)
                    {
                        TORSALIONode nodeDLbls = TORSALIONodeHelper.SearchNodeByName(nodeCSers[i], "c:dLbls");
                        // The final condition makes a series without c:dLbls pass when any
                        // c:showVal val="1" exists anywhere in the chart. A series that has
                        // c:dLbls is judged on its size alone. Example: c:dLbls with sz="1200"
                        // under a 1000 default is reported.
                        if (nodeDLbls == null || (TORSALIONodeHelper.SearchNodeByAttrVal(nodeDLbls, "a:defRPr",
                            "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodeDLbls, "a:rPr",
                                "sz", "1000") == null)) if (sValue != "1000")
                                if (nodeDLbls == null || (TORSALIONodeHelper.SearchNodeByName(nodeDLbls,
                            "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeDLbls,
                                    "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodeDLbls,
                                        "a:defRPr").ByAttrName("sz")) !=
                            null))
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode,
                            "c:showVal", "val", "1") == null || nodeDLbls != null)
                                        lri.Add(new ResultInfo("【" + sern + "】每條立體長條圖資料標記之字型格式為10點字型", -10, "4-3-OK=chart=SeriesCollectionLabel=" + i + "=0"));
                    }
                    else
                        lri.Add(new ResultInfo("【" + sern + "】每條立體長條圖資料標記之字型格式為10點字型", -10, "4-3-OK=chart=SeriesCollectionLabel=" + i + "=0"));
                }
            }
            else
                lri.Add(new ResultInfo("找不到【4-3-OK】之工作表", -20, ""));
            return lri;
        }
    }
}
