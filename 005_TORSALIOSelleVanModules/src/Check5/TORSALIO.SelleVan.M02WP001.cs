/*
 * Grades a submitted line chart for task 5-4 by reading its chart XML node tree. Check lowercases
 * a question ID and routes it to one of ten static checkers. Each checker takes the same start
 * node and returns its own new list of ResultInfo entries. Each entry holds a message, a negative
 * score and a location key for one broken rule, so an empty list means that rule group passed. The
 * checkers share no state and can run in any order. A null start node makes each one report the
 * missing sheet with its own fixed deduction.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules.Check5
{
    #region 5-4
    /// <summary>
    /// Every location key built in this class follows the pattern
    /// "5-4-OK=chart=&lt;element&gt;=&lt;dialog or 0&gt;", except the not-found entries, which use
    /// an empty key or the title key.
    /// </summary>
    public class Check_S54
    {
        //5-4
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            // The ID is lowercased before matching, so "S5401_02" reaches s5401_02. An ID with no
            // matching case returns the empty list created above, which looks the same as a group
            // with no errors.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s5401_99": resultInfos = s5401_99(StartNode); break;
                case "s5401_01": resultInfos = s5401_01(StartNode); break;
                case "s5401_02": resultInfos = s5401_02(StartNode); break;
                case "s5401_03": resultInfos = s5401_03(StartNode); break;
                case "s5401_04": resultInfos = s5401_04(StartNode); break;
                case "s5401_05": resultInfos = s5401_05(StartNode); break;
                case "s5401_06": resultInfos = s5401_06(StartNode); break;
                case "s5401_07": resultInfos = s5401_07(StartNode); break;
                case "s5401_08": resultInfos = s5401_08(StartNode); break;
                case "s5401_09": resultInfos = s5401_09(StartNode); break;
            }
            return resultInfos;
        }

        /// <summary>
        /// Font checks for the title, legend and both axes. Each failure costs 20 points. Elements
        /// that carry no font of their own are judged by the chart-wide flags computed first.
        /// </summary>
        static List<ResultInfo> s5401_99(TORSALIONode StartNode)//否決選項
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Q10 is set when the chart-wide a:latin typeface contains "Times". Q12 is set
                // when the chart-wide a:ea typeface contains 細明體 or the substring "ea". Q11 is set
                // exactly when both hold, so Q11 implies Q12. All three stay false unless both an
                // a:latin and an a:ea node are found under the chart-wide c:txPr.
                bool Q10 = false; bool Q11 = false; bool Q12 = false;
                #region 字型設定
                TORSALIONode sCA12t = null;
                // Only direct children of the start node are scanned, and the last c:txPr wins. A
                // c:txPr that belongs to an axis or a title therefore never sets the chart-wide
                // flags.
                for (int iii = 0; iii < StartNode.subnodes.Count; iii++) if (StartNode.subnodes[iii].name == "c:txPr") sCA12t = StartNode.subnodes[iii];
                if (sCA12t != null)
                {
                    TORSALIONode sCA13t1 = TORSALIONodeHelper.SearchNodeByName(sCA12t, "a:latin");
                    TORSALIONode sCA13t2 = TORSALIONodeHelper.SearchNodeByName(sCA12t, "a:ea");
                    if (sCA13t1 != null && sCA13t2 != null) {
                        TORSALIOAttribute sCA14t1 = sCA13t1.attributes.Find(sCA13t1.ByAttrName("typeface"));
                        TORSALIOAttribute sCA14t2 = sCA13t2.attributes.Find(sCA13t2.ByAttrName("typeface"));
                        if (sCA14t1 != null && sCA14t1.value.Contains("Times")) if (sCA14t2 != null && (sCA14t2.value.Contains("細明體") || sCA14t2.value.Contains("ea"))) Q11 = true;
                        if (sCA14t1 != null && sCA14t1.value.Contains("Times")) Q10 = true;
                        if (sCA14t2 != null && (sCA14t2.value.Contains("細明體") || sCA14t2.value.Contains("ea"))) Q12 = true;
                    }
                }

                //QQ1：圖表標題應為：新細明體或細明體
                {
                    // QQ counts title latin typefaces that contain neither 細明體 nor "ea". One
                    // offending run or several cost the same 20 points, because the deduction is
                    // added once after the loop.
                    int QQ = 0; TORSALIONode s1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                    List<TORSALIONode> ss1 = TORSALIONodeHelper.SearchNodesByName(s1, "a:latin");
                    for (int i = 0; i < ss1.Count; i++)
                    {
                        TORSALIOAttribute vv1 = ss1[i].attributes.Find(ss1[i].ByAttrName("typeface"));
                        if (vv1 != null) if (!vv1.value.Contains("細明體") && !vv1.value.Contains("ea")) QQ++;
                    }
                    // When the title names no latin font at all, it is judged by the chart-wide
                    // flags. It fails if the chart-wide ea font is not 細明體-like or the chart-wide
                    // latin font is Times. For example, Q10 true with Q12 true still fails,
                    // because Q10 alone satisfies the second part.
                    if (QQ > 0) resultInfos.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20*1 , "5-4-OK=chart=ChartTitle=0"));
                    else if(ss1.Count == 0 && (!Q12 || Q10))resultInfos.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20 * 1 , "5-4-OK=chart=ChartTitle=0"));
                }

                //QQ2：【圖例】字型設定錯誤
                {
                    // The legend passes when its own a:ea typeface contains 細明體. An a:ea node with
                    // any other typeface fails, even if the chart-wide flags would pass. Without
                    // an a:ea node the legend falls back to Q11 or Q12, and since Q11 implies Q12,
                    // Q12 alone decides.
                    TORSALIONode ss1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                    if (ss1 != null)
                    {
                        bool QQEF = false;
                        TORSALIONode ssef = TORSALIONodeHelper.SearchNodeByName(ss1, "a:ea");
                        if (ssef != null)
                        {
                            TORSALIOAttribute ss0 = ssef.attributes.Find(ssef.ByAttrName("typeface"));
                            if (ss0 != null && ss0.value.Contains("細明體")) QQEF = true;
                        }
                        else if (Q11) QQEF = true;
                        else if (Q12) QQEF = true; 
                        if (!QQEF) resultInfos.Add(new ResultInfo("【圖例】字型設定錯誤", -20 * 1 , "5-4-OK=chart=Legend=0"));
                    }
                }

                //QQ3：垂直軸標題【數量】字型設定錯誤
                {
                    // Two independent checks run on the value axis, each costing 20. The axis
                    // title must use a 細明體 east-asian font, and the tick labels in the axis's
                    // c:txPr must use a Times latin font. A chart with no c:valAx skips both.
                    TORSALIONode ss1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                    if (ss1 != null)
                    {
                        TORSALIONode ss2 = TORSALIONodeHelper.SearchNodeByName(ss1, "c:title");//字型設定錯誤
                        if (ss2 != null)
                        {
                            bool QQ2 = false;
                            TORSALIONode ssef = TORSALIONodeHelper.SearchNodeByName(ss2, "a:ea");
                            if (ssef != null)
                            {
                                TORSALIOAttribute ss0 = ssef.attributes.Find(ssef.ByAttrName("typeface"));
                                if (ss0 != null && ss0.value.Contains("細明體")) QQ2 = true;
                            }
                            else if (Q11) QQ2 = true;
                            else if (Q12) QQ2 = true;
                            if (!QQ2) resultInfos.Add(new ResultInfo("垂直軸標題【數量】字型設定錯誤", -20 * 1 , "5-4-OK=chart=AxesXtitle=xlDialogFontProperties"));
                        }
                        // Tick labels with their own a:latin typeface must contain "Times".
                        // Without an a:latin node they pass only if Q11 holds. With no c:txPr at
                        // all they pass only if Q10 holds, which is a looser fallback than the Q11
                        // one.
                        TORSALIONode ss3 = TORSALIONodeHelper.SearchNodeByName(ss1, "c:txPr");
                        if (ss3 != null)
                        {
                            bool QQ2 = false;
                            TORSALIONode ssef0 = TORSALIONodeHelper.SearchNodeByName(ss3, "a:latin");
                            if (ssef0 != null)
                            {
                                TORSALIOAttribute ss0 = ssef0.attributes.Find(ssef0.ByAttrName("typeface"));
                                if (ss0 != null && ss0.value.Contains("Times")) QQ2 = true;
                            }
                            else if (Q11) QQ2 = true;
                            if (!QQ2) resultInfos.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20 * 1 , "5-4-OK=chart=AxesX=xlDialogFormatLegend"));
                        }
                        else if (!Q10)
                            resultInfos.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20 * 1 ,"5-4-OK=chart=AxesX=xlDialogFormatLegend"));
                    }
                }

                //QQ4：水平軸標題【產品類別】字型設定錯誤
                {
                    // Mirrors the value-axis block for the category axis, with the same fallbacks
                    // but AxesY location keys.
                    TORSALIONode s1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                    if (s1 != null)
                    {
                        TORSALIONode ss2 = TORSALIONodeHelper.SearchNodeByName(s1, "c:title");
                        if (ss2 != null)
                        {
                            bool QQ2 = false;
                            TORSALIONode ssef = TORSALIONodeHelper.SearchNodeByName(ss2, "a:ea");
                            if (ssef != null)
                            {
                                TORSALIOAttribute ss0 = ssef.attributes.Find(ssef.ByAttrName("typeface"));
                                if (ss0 != null && ss0.value.Contains("細明體")) QQ2 = true;
                            }
                            else if (Q11) QQ2 = true;
                            else if (Q12) QQ2 = true;
                            if (!QQ2) resultInfos.Add(new ResultInfo("水平軸標題【產品類別】字型設定錯誤", -20 * 1 , "5-4-OK=chart=AxesYtitle=xlDialogFontProperties"));
                        }
                        TORSALIONode ss3 = TORSALIONodeHelper.SearchNodeByName(s1, "c:txPr");
                        if (ss3 != null)
                        {
                            bool QQ2 = false;
                            TORSALIONode ssef0 = TORSALIONodeHelper.SearchNodeByName(ss3, "a:latin");
                            if (ssef0 != null)
                            {
                                TORSALIOAttribute ss0 = ssef0.attributes.Find(ssef0.ByAttrName("typeface"));
                                if (ss0 != null && ss0.value.Contains("Times")) QQ2 = true;
                            }
                            else if (Q11) QQ2 = true;
                            if (!QQ2) resultInfos.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20 * 1 , "5-4-OK=chart=AxesY=xlDialogFontProperties"));
                        }
                        else if (!Q10)
                            resultInfos.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20 * 1 , "5-4-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -20 * 1, ""));
            // With a null start node, only the not-found entry is returned, at 20 points.
            return resultInfos;
        }
        /// <summary>
        /// QQ is a two-bit code: 1 for wrong data and 2 for wrong chart style, so 3 means both. Any
        /// nonzero code costs one flat 50 points, with a message and dialog key chosen by the code.
        /// </summary>
        static List<ResultInfo> s5401_01(TORSALIONode StartNode)//執行檢查
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                int QQ = 0;
                #region 事項一：資料內容有誤
                List<TORSALIONode> s1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                // Every c:v value in the chart must appear somewhere inside this reference text of
                // quarter names, product names and numbers. The test is a substring test, so "155"
                // or "0" also passes because each occurs inside "1550". An empty value passes too.
                string s0 = "第一季, 第二季, 第三季, 第四季," +
                           " SuperVGA 1280*1024 PCI BUS 1MB, SuperVGA 1280*1024 PCI BUS 2MB, SuperVGA 1280*1024 VL BUS 1MB, SuperVGA 1280*1024 VL BUS 2MB," +
                           " 1550, 1320, 1240, 0, 1700, 3090, 2640, 1810, 630, 420, 1540, 1090";
                int QQ9 = 0;
                for (int i = 0; i < s1.Count; i++)
                {
                    if (s0.Contains(s1[i].value)) QQ9++;
                }
                // One unmatched value is enough to set bit 1. With no c:v values at all, both
                // counts are zero and the data part passes.
                if (s1.Count != QQ9) QQ++;
                #endregion

                #region 事項二：圖表樣式錯誤
                // Bit 2 is set when c:lineChart is missing, when any c:symbol has val "none", or
                // when no c:grouping has val "standard". A line chart with standard grouping and
                // markers shown passes.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:lineChart") == null || TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:symbol", "val", "none") != null || TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:grouping", "val", "standard") == null) QQ += 2;
                #endregion

                if (QQ == 1 ) resultInfos.Add(new ResultInfo("資料內容有誤", -10 * 1 * 5, "5-4-OK=chart=ChartArea=xlDialogChartSourceData"));
                else if(QQ == 2) resultInfos.Add(new ResultInfo("圖表樣式錯誤", -10 * 1 * 5, "5-4-OK=chart=ChartArea=xlDialogChartType"));
                else if (QQ == 3) resultInfos.Add(new ResultInfo("資料內容有誤、圖表樣式錯誤", -10 * 1 * 5, "5-4-OK=chart=ChartArea=xlDialogChartType"));
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -10 * 1 * 5, ""));
            return resultInfos;
        }
        /// <summary>
        /// Compares the chart title text with the expected title and charges 20 points for each
        /// extra or missing character.
        /// </summary>
        static List<ResultInfo> s5401_02(TORSALIONode StartNode)//圖表標題 是否正確
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 事項一：圖表標題不正確
                TORSALIONode s1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // The title text can be split across several a:t runs, so the runs are joined in
                // order before any comparison.
                List<TORSALIONode> ss1 = TORSALIONodeHelper.SearchNodesByName(s1, "a:t");
                string s11 = "";
                for (int i = 0; i < ss1.Count; i++)
                {
                    s11 += ss1[i].value;
                }
                // Ordinary spaces and non-breaking spaces are both stripped, so "SuperVGA 產品" and
                // "SuperVGA產品" compare equal.
                s11 = s11.Replace(" ", "");
                s11 = s11.Replace("\u00A0", "");
                string s012 = "民國90年SuperVGA產品數量統計圖";
                string s013 = s11;
                // One occurrence of each character of the expected title is removed from the
                // candidate, and each one not found is added. What remains is the count of extra
                // and missing characters. For example, "民國90年SuperVGA產品數量統計圖XY" leaves "XY",
                // which costs 2 × 20 = 40 points, and a title that drops 圖 costs 20.
                s013 = TORSALIONodeHelper.getExtraAndMissing(s013, s012);
                // An empty title counts as missing every character of the 20-character expected
                // title. That gives 20 × 20 = 400 points, the same amount charged when the sheet
                // is not found.
                if (s11 == "") s013 = s012;
                // Both conditions must hold before a deduction is made. A title exactly equal to
                // the expected text never costs points, and any other title costs 20 for each
                // character left in s013.
                if (s11 != "民國90年SuperVGA產品數量統計圖" && s013.Length != 0) resultInfos.Add(new ResultInfo("標題錯誤，找到" + s013.Length + "個多餘或缺少的字", s013.Length * -20 * 1 , "5-4-OK=chart=ChartTitle=0"));
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表（缺少20字）", -20 * 1 * 20, "5-4-OK=chart=ChartTitle=0"));
            // The not-found deduction of 400 equals the worst case for a title with all 20
            // characters missing.
            return resultInfos;
        }
        /// <summary>
        /// Checks the value-axis scale and the tick-label font size. Each failure costs 10 points.
        /// </summary>
        static List<ResultInfo> s5401_03(TORSALIONode StartNode)//數值軸屬性 12
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode s2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");

                #region 事項一：未指定數值軸刻度、格線或標示，或不符要求等其他未列之錯誤項目

                // Major unit 500, minimum 0 and maximum 3500 are each looked up on their own. A
                // chart with none of them loses 30 points.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:majorUnit", "val", "500") == null) resultInfos.Add(new ResultInfo("縱軸的刻度單位為500", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFormatLegend"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:min", "val", "0") == null) resultInfos.Add(new ResultInfo("縱軸的刻度最小值為0", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFormatLegend"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:max", "val", "3500") == null) resultInfos.Add(new ResultInfo("縱軸的刻度最大值為3500", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFormatLegend"));
                #endregion

                #region 數值軸文字
                TORSALIONode s01 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                TORSALIONode s02 = TORSALIONodeHelper.SearchNodeByName(s01, "c:txPr");
                List<TORSALIONode> ss01 = TORSALIONodeHelper.SearchNodesByName(s01, "c:txPr");
                // Sizes are in hundredths of a point, as in DrawingML, so 1200 is 12 pt. A
                // deduction is made only when a size attribute exists and none equals 1200. A txPr
                // with no sz at all is judged default and passes.
                if (ss01.Count == 0)//主要判定新細明體是12，
                {
                    if (s02 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:rPr", "sz", "1200") == null))
                    {
                        if (s02 != null && (TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:rPr", "sz") != null))
                            resultInfos.Add(new ResultInfo("字體為12 點字型", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFontProperties"));
                    }
                }
                else if (ss01.Count > 0)
                {
                    // When the axis has c:txPr nodes, only those whose a:bodyPr rot contains
                    // "-60000000" are size-checked. For one with sz "1000" and no 1200 anywhere,
                    // 10 points are taken. Several such nodes can each add a deduction.
                    for (int i = 0; i < ss01.Count; i++)
                    {
                        TORSALIOAttribute vv1 = TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:bodyPr", "rot");
                        if (vv1 != null && vv1.value.ToLower().Contains("-60000000"))
                        {
                            if (ss01[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:rPr", "sz", "1200") == null))
                            {
                                if (ss01[i] != null && (TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:rPr", "sz") != null))
                                    resultInfos.Add(new ResultInfo("字體為12 點字型", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFontProperties"));
                            }
                        }
                    }
                }
                #endregion

            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -20 * 1 * 2, ""));
            return resultInfos;
        }

        /// <summary>
        /// Checks that the chart title is 18 pt, italic and single-underlined, at 10 points per
        /// missing style.
        /// </summary>
        static List<ResultInfo> s5401_04(TORSALIONode StartNode)//圖表標題文字
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 標題樣式

                TORSALIONode sTi = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Without a title every style rule fails, for 30 points in all, matching the
                // not-found deduction below.
                if (sTi == null)
                {
                    resultInfos.Add(new ResultInfo("圖表標題為18 點", -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    resultInfos.Add(new ResultInfo("圖表標題為斜體", -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    resultInfos.Add(new ResultInfo("圖表標題為單線底線", -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else { 
                    bool Q1 = false;
                    TORSALIOAttribute ttii1 = TORSALIONodeHelper.SearchAttrByAttrName(sTi, "a:defRPr", "sz");
                    TORSALIOAttribute ttii2 = TORSALIONodeHelper.SearchAttrByAttrName(sTi, "a:rPr", "sz");
                    // A title with no explicit size is accepted as default. Otherwise the
                    // default-run size or a run size must be "1800". Because && binds tighter than
                    // ||, the next test reads as (ttii1 is 1800) or (ttii2 is 1800).
                    if (ttii1 == null && ttii2 == null) Q1 = true;
                    else if (ttii1 != null && ttii1.value == "1800" || ttii2 != null && ttii2.value == "1800") Q1 = true;
                    if(!Q1) resultInfos.Add(new ResultInfo("圖表標題為18 點",  -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // Italic means i is "1" and single underline means u is "sng". Either may sit
                    // on a:defRPr or on a:rPr, and each missing one costs 10.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(sTi, "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(sTi, "a:rPr", "i", "1") == null)
                        resultInfos.Add(new ResultInfo("圖表標題為斜體", -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(sTi, "a:defRPr", "u", "sng") == null && TORSALIONodeHelper.SearchNodeByAttrVal(sTi, "a:rPr", "u", "sng") == null)
                        resultInfos.Add(new ResultInfo("圖表標題為單線底線", -10 * 1, "5-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -10 * 1 * 3, ""));
            return resultInfos;
        }

        /// <summary>
        /// Checks the value-axis title's direction, text and size, and then its tick-label size, at
        /// 10 points per rule.
        /// </summary>
        static List<ResultInfo> s5401_05(TORSALIONode StartNode)//數值軸座標標題
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode s01 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                TORSALIONode s02 = TORSALIONodeHelper.SearchNodeByName(s01, "c:txPr");
                TORSALIONode s2 = TORSALIONodeHelper.SearchNodeByName(s01, "c:title");

                #region 標題內容、標題角度
                // The title must be stacked vertically (vert wordArtVertRtl or eaVert) and also
                // have rot "0". By operator precedence this fails when there is no title, when
                // neither vertical value is found, or when no rot "0" is found.
                if (s2 == null || TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:bodyPr", "vert", "wordArtVertRtl") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:bodyPr", "vert", "eaVert") == null || TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:bodyPr", "rot", "0") == null)
                    resultInfos.Add(new ResultInfo("找不到縱軸座標標題應為「二字直列」", -10 * 1, "5-4-OK=chart=AxesXtitle=0"));

                // The title must contain an a:t node found by SearchNodeByValue with "數量". A
                // missing title fails this check as well as the one above.
                if (s2 == null || TORSALIONodeHelper.SearchNodeByValue(s2, "a:t", "數量") == null)
                    resultInfos.Add(new ResultInfo("找不到縱軸座標標題「數量」", -10 * 1, "5-4-OK=chart=AxesXtitle=0"));
                #endregion

                #region 標題樣式
                // 14 pt is sz "1400" on either a run or the default run properties. Unlike the 12
                // pt checks, a title with no size at all fails here.
                if (s2 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:defRPr", "sz", "1400") == null))
                    resultInfos.Add(new ResultInfo("縱軸座標標題應為14點", -10 * 1, "5-4-OK=chart=AxesXtitle=xlDialogFontProperties"));
                #endregion

                #region 數值軸文字
                // Applies the same tick-label size rule as s5401_03, so one wrong size can add a
                // deduction in both checkers' lists.
                List<TORSALIONode> ss01 = TORSALIONodeHelper.SearchNodesByName(s01, "c:txPr");
                if (ss01.Count == 0)//主要判定新細明體是12，
                {
                    if (s02 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:rPr", "sz", "1200") == null))
                    {
                        if (s02 != null && (TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:rPr", "sz") != null))
                            resultInfos.Add(new ResultInfo("字體為12 點字型", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFontProperties"));
                    }
                }
                else if (ss01.Count > 0)
                {
                    for (int i = 0; i < ss01.Count; i++)
                    {
                        TORSALIOAttribute vv1 = TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:bodyPr", "rot");
                        if (vv1 != null && vv1.value.ToLower().Contains("-60000000"))
                        {
                            if (ss01[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:rPr", "sz", "1200") == null))
                            {
                                if (ss01[i] != null && (TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:rPr", "sz") != null))
                                    resultInfos.Add(new ResultInfo("字體為12 點字型", -10 * 1, "5-4-OK=chart=AxesX=xlDialogFontProperties"));
                            }
                        }
                    }
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -20 * 1 * 2, ""));
            return resultInfos;
        }
        /// <summary>
        /// Checks the category-axis title's layout, text and size, at 10 points per rule.
        /// </summary>
        static List<ResultInfo> s5401_06(TORSALIONode StartNode)//類別軸座標標題
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode s01 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                TORSALIONode s2 = TORSALIONodeHelper.SearchNodeByName(s01, "c:title");

                #region 標題內容、標題角度
                // QQQA stays true unless some c:txPr under the category axis has an a:bodyPr vert
                // that contains "vert", in any case. "horz" keeps it true, while "eaVert" or
                // "vert270" clears it and stops the scan.
                bool QQQA = false;
                List<TORSALIONode> ssss = TORSALIONodeHelper.SearchNodesByName(s01, "c:txPr");
                if (ssss.Count == 0) QQQA = true;
                else
                {
                    QQQA = true;
                    for (int ss01 = 0; ss01 < ssss.Count; ss01++)
                    {
                        TORSALIOAttribute s911 = TORSALIONodeHelper.SearchAttrByAttrName(ssss[ss01], "a:bodyPr", "vert");
                        if (s911 != null)
                            if (s911.value.ToLower().Contains("vert"))
                            {
                                QQQA = false;
                                break;
                            }
                    }
                }
                // A missing title always fails. A title without an a:bodyPr node is accepted as
                // horizontal. A title with an a:bodyPr fails only when QQQA was cleared.
                if (s2 == null || TORSALIONodeHelper.SearchNodeByName(s2, "a:bodyPr") != null)
                {
                    if (s2 == null || !QQQA)
                        resultInfos.Add(new ResultInfo("橫軸座標標題應為「四字橫列」", -10 * 1, "5-4-OK=chart=AxesYtitle=0"));
                }
                // The title text is matched with SearchNodeByValueContains and 產品類別, unlike the
                // exact-value lookup used for the value-axis title.
                if (s2 == null || TORSALIONodeHelper.SearchNodeByValueContains(s2, "a:t", "產品類別") == null)
                    resultInfos.Add(new ResultInfo("找不到橫軸座標標題「產品類別」", -10 * 1, "5-4-OK=chart=AxesYtitle=0"));
                #endregion

                #region 標題樣式
                // Applies the same 14 pt rule as the value-axis title: sz "1400" on a run or on
                // the default run properties, with a missing size counted as a failure.
                if (s2 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s2, "a:defRPr", "sz", "1400") == null))
                    resultInfos.Add(new ResultInfo("橫軸座標標題應為14點", -10 * 1, "5-4-OK=chart=AxesYtitle=xlDialogFontProperties"));
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -10 * 1 * 3, ""));
            return resultInfos;
        }

        /// <summary>
        /// Checks the category labels' content and their font size.
        /// </summary>
        static List<ResultInfo> s5401_07(TORSALIONode StartNode)//類別軸座標標題
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode s01 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                TORSALIONode s02 = TORSALIONodeHelper.SearchNodeByName(s01, "c:txPr");
                // Category values are read from c:cat under the start node, not from the c:catAx
                // found above.
                TORSALIONode s2 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:cat");

                #region 事項一：類別軸內容有誤
                List<TORSALIONode> s1 = TORSALIONodeHelper.SearchNodesByName(s2, "c:v");
                string s0 = "SuperVGA 1280*1024 PCI BUS 1MB, SuperVGA 1280*1024 PCI BUS 2MB, SuperVGA 1280*1024 VL BUS 1MB, SuperVGA 1280*1024 VL BUS 2MB";
                int QQ9 = 0;
                for (int i = 0; i < s1.Count; i++)
                {
                    if (s0.Contains(s1[i].value)) QQ9++;
                }
                // Each value must appear inside the list of four product names. A partial name
                // such as "PCI BUS 1MB" passes as a substring. No values at all fails through QQ9
                // == 0, unlike the data check in s5401_01.
                if (QQ9 == 0 || s1.Count != QQ9) resultInfos.Add(new ResultInfo("橫軸應列出各項SuperVGA 產品名稱", -10 * 1, "5-4-OK=chart=AxesY=0")); 
                #endregion


                #region 類別軸文字
                // Uses the same tick-label size rule as the value axis. A txPr with no sz passes,
                // and when txPr nodes exist only those rotated "-60000000" are checked.
                List<TORSALIONode> ss01 = TORSALIONodeHelper.SearchNodesByName(s01, "c:txPr");
                if (ss01.Count == 0)//主要判定新細明體是12，
                {
                    if (s02 == null || (TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:rPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s02, "a:defRPr", "sz", "1200") == null))
                    {
                        if (s02 != null && (TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(s02, "a:rPr", "sz") != null))
                            resultInfos.Add(new ResultInfo("橫軸字體應為12 點字型", -10 * 1, "5-4-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                }
                else if (ss01.Count > 0)
                {
                    for (int i = 0; i < ss01.Count; i++)
                    {
                        TORSALIOAttribute vv1 = TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:bodyPr", "rot");
                        if (vv1 != null && vv1.value.ToLower().Contains("-60000000"))
                        {
                            if (ss01[i] == null || (TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ss01[i], "a:rPr", "sz", "1200") == null))
                            {
                                if (ss01[i] != null && (TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(ss01[i], "a:rPr", "sz") != null))
                                    resultInfos.Add(new ResultInfo("字體為12 點字型", -10 * 1, "5-4-OK=chart=AxesY=xlDialogFontProperties"));
                            }
                        }
                    }
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -20 * 1, ""));
            return resultInfos;
        }
        /// <summary>
        /// Checks gridlines, extra line elements and the plot-area border. Each rule costs 10
        /// points.
        /// </summary>
        static List<ResultInfo> s5401_08(TORSALIONode StartNode)//圖表區 
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 格線
                TORSALIONode s01 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                // The category axis needs major gridlines and must not have minor ones. A missing
                // axis costs 10 here and skips the minor-gridline test.
                if (s01 == null || TORSALIONodeHelper.SearchNodeByName(s01, "c:majorGridlines") == null) resultInfos.Add(new ResultInfo("找不到格線或隔線格式錯誤", -10 * 1, "5-4-OK=chart=ChartArea=0"));
                if (s01 != null && TORSALIONodeHelper.SearchNodeByName(s01, "c:minorGridlines") != null) resultInfos.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10 * 1, "5-4-OK=chart=ChartArea=0"));
                // High-low lines, drop lines and up/down bars anywhere in the chart each cost 10
                // on their own.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:hiLowLines") != null) resultInfos.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10 * 1, "5-4-OK=chart=ChartArea=0"));
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dropLines") != null) resultInfos.Add(new ResultInfo("請將圖表中多的垂直線清除", -10 * 1, "5-4-OK=chart=ChartArea=0"));
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:upDownBars") != null) resultInfos.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10 * 1, "5-4-OK=chart=ChartArea=0"));

                TORSALIONode sr16 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                // The value axis must carry no gridlines of either kind. One deduction covers
                // both, so having major and minor still costs only 10.
                if (sr16 != null && (TORSALIONodeHelper.SearchNodeByName(sr16, "c:majorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(sr16, "c:minorGridlines") != null)) resultInfos.Add(new ResultInfo("請將圖表內的水平格線清除", -10 * 1, "5-4-OK=chart=ChartArea=0"));
                #endregion

                #region 繪圖區
                TORSALIONode sr171 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:plotArea");
                TORSALIONode sr18 = null;
                // Only direct children of c:plotArea are scanned, so a shape-properties node
                // nested deeper, such as one inside a series, is ignored. The last c:spPr found
                // wins.
                for (int iii = 0; iii < sr171.subnodes.Count; iii++) if (sr171.subnodes[iii].name == "c:spPr") sr18 = sr171.subnodes[iii];
                if(sr18==null)resultInfos.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10 * 1, "5-4-OK=chart=PlotArea=0"));
                else
                {
                    // The plot area passes only when its spPr contains an a:solidFill. A missing
                    // fill gives the same message and deduction as a missing spPr.
                    if (TORSALIONodeHelper.SearchNodeByName(sr18, "a:solidFill") == null) resultInfos.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10 * 1, "5-4-OK=chart=PlotArea=0"));
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -10 * 1, ""));
            return resultInfos;
        }

        /// <summary>
        /// Checks the legend's position, font size and border, at 10 points per rule.
        /// </summary>
        static List<ResultInfo> s5401_09(TORSALIONode StartNode)//圖例區
        {
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            if (StartNode != null)
            {
                #region 格式
                TORSALIONode s0 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                // Position "r" together with overlay "0" is required. A missing legend fails this
                // check too.
                if (s0 == null || TORSALIONodeHelper.SearchNodeByAttrVal(s0, "c:legendPos", "val", "r") == null || TORSALIONodeHelper.SearchNodeByAttrVal(s0, "c:overlay", "val", "0") == null)
                    resultInfos.Add(new ResultInfo("圖例（Legend）應位於圖的右側中央", -10 * 1, "5-4-OK=chart=Legend=0"));
                #endregion

                #region 圖例文字
                // By precedence this reads: no legend, or neither a:defRPr nor a:rPr with sz
                // "1200". The inner test then charges only when there is no legend or an a:defRPr
                // node exists. A legend with an a:defRPr that sets no size at all is still
                // charged, while one without a:defRPr is not.
                if (s0 == null || TORSALIONodeHelper.SearchNodeByAttrVal(s0, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(s0, "a:rPr", "sz", "1200") == null)
                {
                    if (s0 == null || TORSALIONodeHelper.SearchNodeByName(s0, "a:defRPr")!=null)
                        resultInfos.Add(new ResultInfo("圖例（Legend）字體應為12 點字型", -10 * 1, "5-4-OK=chart=Legend=xlDialogFontProperties"));
                }
                if (s0 != null)
                {
                    // A border requires a c:spPr containing an a:ln. A missing legend, a missing
                    // spPr and a missing a:ln each give the same single 10-point message.
                    TORSALIONode xxxxx = TORSALIONodeHelper.SearchNodeByName(s0, "c:spPr");
                    if (xxxxx == null) resultInfos.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10 * 1, "5-4-OK=chart=Legend=0"));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(xxxxx, "a:ln") == null) resultInfos.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10 * 1, "5-4-OK=chart=Legend=0"));
                    }
                }
                else
                {
                    resultInfos.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10 * 1, "5-4-OK=chart=Legend=0"));
                }
                #endregion
            }
            else resultInfos.Add(new ResultInfo("找不到【5-4-OK】之工作表", -20 * 1, ""));
            return resultInfos;
        }
        #endregion
    }

}
