/*
 * Grades one chart, given as a tree of DrawingML chart nodes (c:title, c:ser, c:valAx, a:latin and
 * the like), against the expected answer for step S13. Check lowercases the question ID and runs
 * one private checker. Each checker builds and returns its own list of ResultInfo entries, each
 * holding a message, a negative score and a locator string, so an empty list means nothing was
 * deducted. No state is shared between checkers or between calls. Every checker first tests
 * StartNode for null and otherwise walks subtrees through TORSALIONodeHelper searches, and several
 * fall back on chart-wide text settings read from the chart's own c:txPr when an element carries
 * none of its own.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
    /// <summary>
    /// Holds only static members, so nothing is constructed and nothing carries over from one check
    /// to the next.
    /// </summary>
    public class Check_S13
    {
        /// <summary>
        /// The switch compares the lowercased ID against the ten known step IDs, so "S1301_03" and
        /// "s1301_03" run the same checker. An ID that matches no case returns the empty list
        /// created first, which reads as no deductions, and a null ID throws at ToLower. StartNode
        /// is passed through untouched; each checker decides for itself what a null node costs.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "s1301_99":
                    ResultInfo = S1301_99(StartNode);
                    break;
                case "s1301_00":
                    ResultInfo = S1301_00(StartNode);
                    break;
                case "s1301_01":
                    ResultInfo = S1301_01(StartNode);
                    break;
                case "s1301_02":
                    ResultInfo = S1301_02(StartNode);
                    break;
                case "s1301_03":
                    ResultInfo = S1301_03(StartNode);
                    break;
                case "s1301_04":
                    ResultInfo = S1301_04(StartNode);
                    break;
                case "s1301_05":
                    ResultInfo = S1301_05(StartNode);
                    break;
                case "s1301_06":
                    ResultInfo = S1301_06(StartNode);
                    break;
                case "s1301_07":
                    ResultInfo = S1301_07(StartNode);
                    break;
                case "s1301_08":
                    ResultInfo = S1301_08(StartNode);
                    break;
            }
            // The list from the matching checker is returned as it is, without merging or
            // rescoring.
            return ResultInfo;
        }

        /// <summary>
        /// Font check worth -20 per failing part. Latin text must use a typeface containing "Times"
        /// and East Asian text one containing 細明體. Three chart-wide fallback flags are derived from
        /// the chart's own text properties first. Then the title, legend, each series, and the
        /// title and tick labels of both axes are checked. A part with its own font node is judged
        /// by that node alone; only a part without one falls back on the flags.
        /// </summary>
        private static List<ResultInfo> S1301_99(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion
            #region "題目操作判斷"
            #region "str_01"
            if (StartNode != null)
            {
                // fontOrange means both chart-level typefaces pass, fontSimsunA1 that the Latin
                // one passes, fontSimsunChartTitle that the East Asian one passes. All three stay
                // false when the chart has no usable c:txPr.
                bool fontOrange = false;
                bool fontSimsunA1 = false;
                bool fontSimsunChartTitle = false;

                TORSALIONode stnSheetRPr = null;
                // Only direct children are scanned and the last c:txPr wins, so text properties
                // nested in the legend, axes or series never act as the chart default.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr")
                        stnSheetRPr = StartNode.subnodes[i];
                }

                if (stnSheetRPr != null)
                {
                    TORSALIONode stnWorkBookFont = TORSALIONodeHelper.SearchNodeByName(stnSheetRPr, "a:latin");//字型設定-劃域字型
                    TORSALIONode stnWorkBookFontA = TORSALIONodeHelper.SearchNodeByName(stnSheetRPr, "a:ea");//字型設定-東方語系字型

                    // Both font nodes must exist; with only one of them, all three flags stay
                    // false even if that one is correct.
                    if (stnWorkBookFont != null && stnWorkBookFontA != null)
                    {
                        TORSALIOAttribute attrFontA1 = stnWorkBookFont.attributes.Find(stnWorkBookFont.ByAttrName("typeface"));
                        TORSALIOAttribute attrFontA2 = stnWorkBookFontA.attributes.Find(stnWorkBookFontA.ByAttrName("typeface"));

                        // These are substring tests. "Times New Roman" passes the Latin test. Both
                        // 新細明體 and 細明體 pass the East Asian one, as does any value containing "ea",
                        // such as "+mn-ea".
                        if (attrFontA1 != null && attrFontA1.value.Contains("Times"))
                            if (attrFontA2 != null && (attrFontA2.value.Contains("細明體") || attrFontA2.value.Contains("ea")))
                                fontOrange = true;

                        if (attrFontA1 != null && attrFontA1.value.Contains("Times"))
                            fontSimsunA1 = true;

                        if (attrFontA2 != null && (attrFontA2.value.Contains("細明體") || attrFontA2.value.Contains("ea")))
                            fontSimsunChartTitle = true;

                    }
                }
                #endregion
                #region "str_02"
                TORSALIONode chTitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Every a:latin under the c:title found here is collected, and the test applied to
                // them is the East Asian rule (細明體 or "ea"), not the "Times" rule.
                List<TORSALIONode> stnTitles = TORSALIONodeHelper.SearchNodesByName(chTitle, "a:latin");
                int wrongFont = 0;
                for (int i = 0; i < stnTitles.Count; i++)
                {
                    TORSALIOAttribute attrFont = stnTitles[i].attributes.Find(stnTitles[i].ByAttrName("typeface"));
                    // A run with no typeface attribute is not counted as wrong.
                    if (attrFont != null)
                    {
                        if (!attrFont.value.Contains("細明體") && !attrFont.value.Contains("ea"))
                            wrongFont = wrongFont + 1;
                    }
                }

                // The title costs at most one -20, however many runs fail. With no a:latin at all,
                // the chart-level East Asian flag decides. With a:latin nodes that all lack a
                // typeface, wrongFont stays 0 and Count is above 0, so nothing is deducted.
                if (wrongFont > 0)
                    ResultInfo.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "1-3-OK=chart=ChartTitle=0"));
                else if (stnTitles.Count == 0 && fontSimsunChartTitle == false)
                    ResultInfo.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "1-3-OK=chart=ChartTitle=0"));
                #endregion

                #region "str_03"
                TORSALIONode chLegend = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                // A chart without a legend gets no legend deduction here.
                if (chLegend != null)
                {
                    bool flag = false;

                    TORSALIONode stnWorkBookFontA = TORSALIONodeHelper.SearchNodeByName(chLegend, "a:ea");//字型設定-東方語系字型

                    // A legend with its own a:ea is judged only by it, and here only a value
                    // containing 細明體 passes; "ea" alone does not. Without one, either chart-level
                    // flag covering the East Asian font lets it pass.
                    if (stnWorkBookFontA != null)
                    {
                        TORSALIOAttribute attrFontA2 = stnWorkBookFontA.attributes.Find(stnWorkBookFontA.ByAttrName("typeface"));

                        if (attrFontA2 != null && attrFontA2.value.Contains("細明體"))
                            flag = true;
                    }
                    else if (fontOrange == true)
                        flag = true;
                    else if (fontSimsunChartTitle == true)
                        flag = true;

                    if (flag == false)
                        ResultInfo.Add(new ResultInfo("【圖例】字型設定錯誤", -20, "1-3-OK=chart=Legend=0"));

                }

                #endregion

                #region "str_04"
                //標籤數值字型檢查:只算DataLabel跟DataLables
                List<TORSALIONode> chSeriesCollectionLabel = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                // Each c:ser gets one verdict. The a:latin found inside the series, which can
                // belong to label text properties, must contain "Times"; a series with none falls
                // back on the chart-level Latin flags. The locator uses the zero-based i while the
                // message shows i + 1, so the third series reads 資料標籤3 with locator
                // SeriesCollectionLabel=2.
                for (int i = 0; i < chSeriesCollectionLabel.Count; i++)
                {
                    bool flag = false;
                    TORSALIONode stnWorkBookFont = TORSALIONodeHelper.SearchNodeByName(chSeriesCollectionLabel[i], "a:latin");//字型設定-劃域字型

                    if (stnWorkBookFont != null)
                    {
                        TORSALIOAttribute attrFontA1 = stnWorkBookFont.attributes.Find(stnWorkBookFont.ByAttrName("typeface"));

                        // If the a:latin node exists but has no typeface attribute, flag stays
                        // false and the series is charged; the chart-level fallback is not
                        // consulted in that case.
                        if (attrFontA1 != null)
                            if (attrFontA1.value.Contains("Times"))
                                flag = true;
                    }
                    else if (fontOrange == true)
                        flag = true;
                    else if (fontSimsunA1 == true)
                        flag = true;

                    if (flag == false)
                        ResultInfo.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "1-3-OK=chart=SeriesCollectionLabel=" + i));

                }
                #endregion

                #region "str_05"
                // The value axis carries two checks: its title's East Asian font and its tick
                // labels' Latin font. A chart without a c:valAx gets neither.
                TORSALIONode chValAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                if (chValAx != null)
                {
                    TORSALIONode TAxesXtitle = TORSALIONodeHelper.SearchNodeByName(chValAx, "c:title");
                    if (TAxesXtitle != null)
                    {
                        bool flag = false;
                        TORSALIONode stnWorkBookFontA = TORSALIONodeHelper.SearchNodeByName(TAxesXtitle, "a:ea");//字型設定-東方語系字型

                        // Same rule as the legend: an own a:ea must contain 細明體, otherwise the
                        // chart-level East Asian flags decide.
                        if (stnWorkBookFontA != null)
                        {
                            TORSALIOAttribute attrFontA2 = stnWorkBookFontA.attributes.Find(stnWorkBookFontA.ByAttrName("typeface"));

                            if (attrFontA2 != null && attrFontA2.value.Contains("細明體"))
                                flag = true;
                        }
                        else if (fontOrange == true)
                            flag = true;
                        else if (fontSimsunChartTitle == true)
                            flag = true;

                        if (flag == false)
                            ResultInfo.Add(new ResultInfo("垂直軸【標題】字型設定錯誤", -20, "1-3-OK=chart=AxesXtitle=xlDialogFontProperties"));

                    }

                    // Only a c:txPr directly under the axis is taken, so the axis title's own text
                    // block is not examined as the tick labels.
                    TORSALIONode TAxesX = chValAx.subnodes.FindLast(chValAx.ByName("c:txPr"));
                    // With a direct c:txPr, the tick labels are judged like a series. Without one,
                    // the else branch charges -20 unless the chart-level Latin font passes.
                    if (TAxesX != null)
                    {
                        bool flag = false;
                        TORSALIONode stnWorkBookFont = TORSALIONodeHelper.SearchNodeByName(TAxesX, "a:latin");//字型設定-劃域字型

                        if (stnWorkBookFont != null)
                        {
                            TORSALIOAttribute attrFontA1 = stnWorkBookFont.attributes.Find(stnWorkBookFont.ByAttrName("typeface"));

                            if (attrFontA1 != null && attrFontA1.value.Contains("Times"))
                                flag = true;
                        }
                        else if (fontOrange == true)
                            flag = true;
                        else if (fontSimsunA1 == true)
                            flag = true;

                        if (flag == false)
                            ResultInfo.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "1-3-OK=chart=AxesX=xlDialogFormatLegend"));
                    }
                    else if (fontSimsunA1 == false)
                        ResultInfo.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "1-3-OK=chart=AxesX=xlDialogFormatLegend"));
                }
                #endregion

                #region "str_06"
                // Mirrors the value-axis block for c:catAx with AxesY locators. Title and tick
                // results are independent, so this axis alone can cost -40.
                TORSALIONode chCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                if (chCatAx != null)
                {
                    TORSALIONode TAxesYtitle = TORSALIONodeHelper.SearchNodeByName(chCatAx, "c:title");
                    if (TAxesYtitle != null)
                    {
                        bool flag = false;
                        TORSALIONode stnWorkBookFontA = TORSALIONodeHelper.SearchNodeByName(TAxesYtitle, "a:ea");//字型設定-東方語系字型

                        if (stnWorkBookFontA != null)
                        {
                            TORSALIOAttribute attrFontA2 = stnWorkBookFontA.attributes.Find(stnWorkBookFontA.ByAttrName("typeface"));

                            if (attrFontA2 != null && attrFontA2.value.Contains("細明體"))
                                flag = true;
                        }
                        else if (fontOrange == true)
                            flag = true;
                        else if (fontSimsunChartTitle == true)
                            flag = true;

                        if (flag == false)
                            ResultInfo.Add(new ResultInfo("水平軸【標題】字型設定錯誤", -20, "1-3-OK=chart=AxesYtitle=xlDialogFontProperties"));
                    }

                    TORSALIONode TAxesY = chCatAx.subnodes.FindLast(chCatAx.ByName("c:txPr"));
                    if (TAxesY != null)
                    {
                        bool flag = false;
                        TORSALIONode stnWorkBookFont = TORSALIONodeHelper.SearchNodeByName(TAxesY, "a:latin");//字型設定-劃域字型

                        if (stnWorkBookFont != null)
                        {
                            TORSALIOAttribute attrFontA1 = stnWorkBookFont.attributes.Find(stnWorkBookFont.ByAttrName("typeface"));

                            if (attrFontA1 != null && attrFontA1.value.Contains("Times"))
                                flag = true;
                        }
                        else if (fontOrange == true)
                            flag = true;
                        else if (fontSimsunA1 == true)
                            flag = true;

                        if (flag == false)
                            ResultInfo.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                    else if (fontSimsunA1 == false)
                        ResultInfo.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                }
                #endregion
            }
            else
            {
                // A missing chart costs a single -20 here, not one deduction per part.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表", -20, ""));
            }
            #endregion
            return ResultInfo;
        }


        /// <summary>
        /// Title text check. The text of every a:t run under c:title is joined and spaces are
        /// dropped. Characters that are extra or missing compared with the expected title cost -20
        /// each. The comparison works on the set of characters, so order and repeats are not
        /// counted.
        /// </summary>
        static private List<ResultInfo> S1301_00(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                TORSALIONode TORSALIOTitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> TORSALIOTitleA = TORSALIONodeHelper.SearchNodesByName(TORSALIOTitle, "a:t");

                string GetTitle = "";
                for (int i = 0; i < TORSALIOTitleA.Count; i++)
                {
                    // Runs are joined in the order the search returns them, so a title split
                    // across several runs is compared as one string.
                    GetTitle = GetTitle + TORSALIOTitleA[i].value;
                }

                // Only ASCII spaces and non-breaking spaces are dropped. A full-width space or a
                // line break stays and is later counted as an extra character.
                GetTitle = GetTitle.Replace(" ", "");
                GetTitle = GetTitle.Replace("\u00A0", "");

                // These are the 11 expected characters. strTemp starts as a copy of the cleaned
                // title and ends holding only the extra characters.
                string strAnswer = "三月份各班曠缺課統計圖";
                string strTemp = GetTitle;

                // Every occurrence of each expected character is deleted from the copy, leaving
                // the extras. Example: the title 三月份各班缺課統計表 leaves 表.
                for (int i = 0; i < strAnswer.Length; i++)
                {
                    strTemp = strTemp.Replace(strAnswer.Substring(i, 1), "");
                }

                // Each expected character absent from the title also costs 20 points.
                string strMissing = strAnswer;
                // For the same example, removing the title's characters from the expected text
                // leaves 曠圖. strTemp then becomes 表曠圖, three characters, for 3 × -20 = -60.
                for (int i = 0; i < GetTitle.Length; i++)
                {
                    strMissing = strMissing.Replace(GetTitle.Substring(i, 1), "");
                }
                strTemp = strTemp + strMissing;

                // An empty or missing title counts all 11 expected characters as wrong, giving
                // -220.
                if (GetTitle == "")
                    strTemp = strAnswer;

                // Replace removes every copy of a character. A title differing only by a repeated
                // character, such as 三月份各班曠缺課統計圖圖, fails the equality test but leaves strTemp
                // empty, so it is not charged.
                if (GetTitle != "三月份各班曠缺課統計圖" && strTemp.Length > 0)
                    ResultInfo.Add(new ResultInfo("標題錯誤，找到" + strTemp.Length + "個多餘或缺少的字", (strTemp.Length * -20), "1-3-OK=chart=ChartTitle=0"));

            }
            else
            {
                // The missing-chart score here is a flat -50, separate from the per-character
                // rule.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表", -50, ""));
            }
            #endregion
            return ResultInfo;

        }

        /// <summary>
        /// Chart type and series order check at -50 per failure. The chart must contain a
        /// c:barChart with barDir "bar" and grouping "clustered". Its series names must read
        /// 事假、病假、公假、曠課 in document order.
        /// </summary>
        static private List<ResultInfo> S1301_01(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                // Without any c:barChart the series-order check is skipped, so this case costs
                // exactly -50.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:barChart") == null)
                    ResultInfo.Add(new ResultInfo("未找到群組橫條圖", -50, "1-3-OK=chart=ChartArea=xlDialogChartType"));
                else
                {
                    TORSALIONode stnStocView = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:barChart");
                    // Either setting missing costs one -50. barDir "col" fails here, and so does a
                    // grouping such as "stacked".
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnStocView, "c:barDir", "val", "bar") == null ||
                        TORSALIONodeHelper.SearchNodeByAttrVal(stnStocView, "c:grouping", "val", "clustered") == null)
                        ResultInfo.Add(new ResultInfo("群組橫條圖錯誤", -50, "1-3-OK=chart=ChartArea=xlDialogChartType"));

                    // 數列名稱檢查
                    List<TORSALIONode> stnSerName = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                    // Names are joined with 、 in the order the series appear. A series with no
                    // c:tx/c:v name is skipped rather than left as a blank slot.
                    string rightSerName = "";
                    for (int i = 0; i < stnSerName.Count; i++)
                    {
                        // The list entry is overwritten with its c:tx node and then with the c:v
                        // inside it. A null at either step leaves the entry null and adds no name.
                        stnSerName[i] = TORSALIONodeHelper.SearchNodeByName(stnSerName[i], "c:tx");
                        if (stnSerName[i] != null)
                            stnSerName[i] = TORSALIONodeHelper.SearchNodeByName(stnSerName[i], "c:v");
                        if (stnSerName[i] != null)
                            rightSerName += (rightSerName == "" ? stnSerName[i].value : "、" + stnSerName[i].value);
                    }

                    // This is an exact string comparison. Correct names in another order, a fifth
                    // series or a missing one each give a single -50, and the message echoes the
                    // names actually found.
                    if (rightSerName != "事假、病假、公假、曠課")
                        ResultInfo.Add(new ResultInfo("【" + rightSerName + "】圖表順序錯誤應為：事假、病假、公假、曠課", -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));

                }
            }
            else
            {
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表", -50, ""));
            }
            #endregion
            return ResultInfo;

        }

        /// <summary>
        /// Data label and data value check at -50 per finding. Each series must show label values
        /// without category or series names and use an integer or General number format. Every
        /// class must carry the expected cached value. Expected values still unmatched at the end
        /// are reported as missing. The four dictionaries hold the expected value text per class
        /// key for 事假, 病假, 公假 and 曠課.
        /// </summary>
        static private List<ResultInfo> S1301_02(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                //事假
                System.Collections.Generic.Dictionary<string, string> dict1 = new System.Collections.Generic.Dictionary<string, string>();
                // Keys and values are strings, so cached values are compared as text: "51" matches
                // but "51.0" does not.
                dict1.Add("104", "51");
                dict1.Add("105", "35");
                dict1.Add("106", "28");
                dict1.Add("107", "22");

                //病假
                System.Collections.Generic.Dictionary<string, string> dict2 = new System.Collections.Generic.Dictionary<string, string>();
                dict2.Add("104", "36");
                dict2.Add("105", "44");
                dict2.Add("106", "45");
                dict2.Add("107", "36");

                //公假
                System.Collections.Generic.Dictionary<string, string> dict3 = new System.Collections.Generic.Dictionary<string, string>();
                dict3.Add("104", "26");
                dict3.Add("105", "2");
                dict3.Add("106", "21");
                dict3.Add("107", "22");

                //曠課
                System.Collections.Generic.Dictionary<string, string> dict4 = new System.Collections.Generic.Dictionary<string, string>();
                dict4.Add("104", "24");
                dict4.Add("105", "25");
                dict4.Add("106", "20");
                dict4.Add("107", "18");

                // These flags are defaults for the per-series label tests, set by group-level
                // c:dLbls below.
                bool blnShowVal = false;
                bool blnShowCatName = false;
                bool blnShowSerName = false;

                // Label settings in a c:dLbls not directly under a c:ser, such as one at
                // chart-group level, act as defaults for every series.
                List<TORSALIONode> stnTempDLbls = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dLbls");
                for (int i = 0; i < stnTempDLbls.Count; i++)
                {
                    if (stnTempDLbls[i].ParentNode.name != "c:ser")
                    {
                        // blnShowVal becomes true when a group-level showVal is 1, which excuses a
                        // series that does not set showVal to 1 itself.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTempDLbls[i], "c:showVal", "val", "1") != null)
                            blnShowVal = true;

                        // The two name flags are set by a group-level value of 0. A set flag
                        // excuses a series that turns that name on with 1.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTempDLbls[i], "c:showCatName", "val", "0") != null)
                            blnShowCatName = true;

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTempDLbls[i], "c:showSerName", "val", "0") != null)
                            blnShowSerName = true;
                    }
                }

                // Series are visited in document order, and iSerName becomes the zero-based index
                // in each label locator.
                List<TORSALIONode> stnSerName = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int iSerName = 0; iSerName < stnSerName.Count; iSerName++)
                {
                    // stnTopDLbls keeps the c:ser node itself before the list entry is replaced by
                    // the name node. All later searches for this series start from it.
                    TORSALIONode stnTopDLbls = stnSerName[iSerName];

                    string strSerName = "";
                    stnSerName[iSerName] = TORSALIONodeHelper.SearchNodeByName(stnSerName[iSerName], "c:tx");
                    if (stnSerName[iSerName] != null)
                        stnSerName[iSerName] = TORSALIONodeHelper.SearchNodeByName(stnSerName[iSerName], "c:v");
                    if (stnSerName[iSerName] != null)
                        strSerName = stnSerName[iSerName].value;


                    #region "資料標籤"
                    //delete
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTopDLbls, "c:delete", "val", "1") != null)
                        ResultInfo.Add(new ResultInfo("應顯示" + strSerName + "資料標籤之【值】", -50, "1-3-OK=chart=SeriesCollectionLabel=" + iSerName));
                    //數值
                    else if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTopDLbls, "c:showVal", "val", "1") == null)
                        if (blnShowVal == false)
                            ResultInfo.Add(new ResultInfo("應顯示" + strSerName + "資料標籤之【值】", -50, "1-3-OK=chart=SeriesCollectionLabel=" + iSerName));
                    //ShowCatName 
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTopDLbls, "c:showCatName", "val", "1") != null)
                        if (blnShowCatName == false)
                            ResultInfo.Add(new ResultInfo("應取消顯示" + strSerName + "資料標籤之【類別名稱】以符合參考答案", -50, "1-3-OK=chart=SeriesCollectionLabel=" + iSerName));
                    //ShowSerName 
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnTopDLbls, "c:showSerName", "val", "1") != null)
                        if (blnShowSerName == false)
                            ResultInfo.Add(new ResultInfo("應取消顯示" + strSerName + "資料標籤之【數列名稱】以符合參考答案", -50, "1-3-OK=chart=SeriesCollectionLabel=" + iSerName));

                    // The label format passes when there is no c:numFmt or no formatCode, or when
                    // formatCode is exactly "0_" or "General". Any other code, such as "0.0",
                    // costs -50.
                    if (TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt") != null &&
                        TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").ByAttrName("formatCode")) != null &&
                        TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").ByAttrName("formatCode")).value != "0_" &&
                        TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:numFmt").ByAttrName("formatCode")).value != "General")
                        ResultInfo.Add(new ResultInfo(strSerName + "標籤數字格式應為整數數值", -50, "1-3-OK=chart=SeriesCollectionLabel=" + iSerName));
                    #endregion

                    #region "資料"
                    // Category names come from c:cat/c:strCache and values from c:val/c:numCache,
                    // paired by position. The value list is indexed by the category count, so
                    // every category needs a cached value at the same index.
                    TORSALIONode stnworkBook = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:cat"), "c:strCache");
                    List<TORSALIONode> stnwb = TORSALIONodeHelper.SearchNodesByName(stnworkBook, "c:v");

                    TORSALIONode stnWorkBookCache = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(stnTopDLbls, "c:val"), "c:numCache");
                    List<TORSALIONode> stnws = TORSALIONodeHelper.SearchNodesByName(stnWorkBookCache, "c:v");

                    for (int iY = 0; iY < stnwb.Count; iY++)
                    {
                        // A class found in none of the dictionaries, because it is unknown or all
                        // four series already used it, is reported as extra at -50.
                        string strTemp1 = stnwb[iY].value;
                        string strTemp2 = stnws[iY].value;
                        // Spaces are removed from the value only for the comparison; messages show
                        // the value as stored.
                        string strTemp3 = strTemp2.Replace(" ", "");

                        // All four dictionaries share the same class keys, and a matched key is
                        // removed. The first series to match a class therefore consumes that class
                        // from dict1, and the next series falls through to dict2, and so on. This
                        // only lines up when the series are in order 事假、病假、公假、曠課. A mismatch also
                        // removes the key, so the next series with that class moves on to the next
                        // dictionary.
                        if (dict1.ContainsKey(strTemp1))
                        {
                            // Example: if 病假 comes first with class 104 at 36, dict1 expects 51,
                            // so -50 is reported with 應為：51 and 104 leaves dict1. The real 事假
                            // series later meets dict2's 36 for class 104 and is charged again.
                            if (dict1[strTemp1] == strTemp3)
                                dict1.Remove(strTemp1);
                            else
                            {
                                ResultInfo.Add(new ResultInfo("班級" + strTemp1 + " - " + strSerName + strTemp2 + " 為錯誤的內容，應為：" + dict1[strTemp1], -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                                dict1.Remove(strTemp1);
                            }
                        }
                        else if (dict2.ContainsKey(strTemp1))
                        {
                            if (dict2[strTemp1] == strTemp3)
                                dict2.Remove(strTemp1);
                            else
                            {
                                ResultInfo.Add(new ResultInfo("班級" + strTemp1 + " - " + strSerName + strTemp2 + " 為錯誤的內容，應為：" + dict2[strTemp1], -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                                dict2.Remove(strTemp1);
                            }
                        }
                        else if (dict3.ContainsKey(strTemp1))
                        {
                            if (dict3[strTemp1] == strTemp3)
                                dict3.Remove(strTemp1);
                            else
                            {
                                ResultInfo.Add(new ResultInfo("班級" + strTemp1 + " - " + strSerName + strTemp2 + " 為錯誤的內容，應為：" + dict3[strTemp1], -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                                dict3.Remove(strTemp1);
                            }
                        }
                        else if (dict4.ContainsKey(strTemp1))
                        {
                            if (dict4[strTemp1] == strTemp3)
                                dict4.Remove(strTemp1);
                            else
                            {
                                ResultInfo.Add(new ResultInfo("班級" + strTemp1 + " - " + strSerName + strTemp2 + " 為錯誤的內容，應為：" + dict4[strTemp1], -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                                dict4.Remove(strTemp1);
                            }
                        }
                        else
                            ResultInfo.Add(new ResultInfo("班級" + strTemp1 + " - " + strSerName + strTemp2 + " 為多的或錯誤的內容", -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                    }
                    #endregion
                }

                #region "漏資料"
                // Every expected entry never reached costs -50, so a chart without the 曠課 series
                // loses 4 × -50 = -200 here.
                foreach (KeyValuePair<string, string> pair in dict1)
                    ResultInfo.Add(new ResultInfo("找不到班級" + pair.Key + " - 事假：" + pair.Value, -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));

                foreach (KeyValuePair<string, string> pair in dict2)
                    ResultInfo.Add(new ResultInfo("找不到班級" + pair.Key + " - 病假：" + pair.Value, -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));

                foreach (KeyValuePair<string, string> pair in dict3)
                    ResultInfo.Add(new ResultInfo("找不到班級" + pair.Key + " - 公假：" + pair.Value, -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));

                foreach (KeyValuePair<string, string> pair in dict4)
                    ResultInfo.Add(new ResultInfo("找不到班級" + pair.Key + " - 曠課：" + pair.Value, -50, "1-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                #endregion
            }
            else
            {
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表", -50, ""));
            }
            #endregion
            return ResultInfo;

        }

        /// <summary>
        /// Chart border check worth -10. The chart's own c:spPr, the last direct child of that
        /// name, must contain an a:solidFill somewhere inside it. A chart with no direct c:spPr is
        /// not charged. Any a:solidFill passes, whether it belongs to the area fill or to a line.
        /// </summary>
        static private List<ResultInfo> S1301_03(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                List<TORSALIONode> subnode = StartNode.subnodes;
                TORSALIONode rstnSet1 = null;
                for (int i = 0; i < subnode.Count; i++)
                    if (subnode[i].name == "c:spPr")
                        rstnSet1 = subnode[i];

                if (rstnSet1 != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(rstnSet1, "a:solidFill") == null)
                        ResultInfo.Add(new ResultInfo("圖表需加外框", -10, "1-3-OK=chart=ChartArea=0"));
                }
            }
            else
            {
                // The missing-chart message uses the same -10 as the border rule.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表", -10, ""));
            }


            #endregion
            return ResultInfo;

        }

        /// <summary>
        /// Chart title formatting check at -10 for each of five rules. The rules are 16-point size
        /// (sz 1600, in hundredths of a point), italic, c:overlay val 0, an a:solidFill and an
        /// a:outerShdw shadow. Where size and italic are read from depends on how the title stores
        /// them.
        /// </summary>
        static private List<ResultInfo> S1301_04(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                TORSALIONode ChartTitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // When the title has an a:defRPr with any attribute, size and italic are read from
                // a:defRPr. Otherwise, including a title with no a:defRPr, they are read from
                // run-level a:rPr. So a title with 16 points only on its runs, while its a:defRPr
                // has attributes, fails the size rule.
                if (ChartTitle != null && TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:defRPr").attributes.Count > 0)
                {
                    // The position rule is judged only by finding a c:overlay with val 0 inside
                    // the title.
                    TORSALIONode ChartOverlay = TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "c:overlay", "val", "0");

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "a:defRPr", "sz", "1600") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題為16點", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "a:defRPr", "i", "1") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題為斜體", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartOverlay == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    // Any a:solidFill inside the title passes the border rule, whether it fills
                    // text, shape or line.
                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:solidFill") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應加外框", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:outerShdw") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應加陰影", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else
                {
                    // A missing title fails all five rules, for -50 in total.
                    if (ChartTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "a:rPr", "sz", "1600") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題為16點", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "a:rPr", "i", "1") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題為斜體", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitle, "c:overlay", "val", "0") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitle == null || TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:solidFill") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應加外框", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitle == null || TORSALIONodeHelper.SearchNodeByName(ChartTitle, "a:outerShdw") == null)
                        ResultInfo.Add(new ResultInfo("圖表標題應加陰影", -10, "1-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
            }
            else
            {
                // A missing chart reports the same five rules, each at -10.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖表標題為16點", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖表標題為斜體", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖表標題應置於框內靠上置中對齊", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖表標題應加外框", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖表標題應加陰影", -10, ""));
            }
            #endregion

            return ResultInfo;

        }

        /// <summary>
        /// Axis title and scale check at -10 per rule. The category axis title must be vertical,
        /// read 班級 and be 14 points. The value axis title must be horizontal, contain 節數 and be 14
        /// points. The value axis must have major unit 10, minimum 0 and maximum 100. Sizes may
        /// come from the title's runs, its paragraph defaults or the chart-wide default.
        /// </summary>
        static private List<ResultInfo> S1301_05(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                // TXTszA stays empty when the chart has no direct c:txPr or its a:defRPr has no
                // sz, and then the fallback never matches 1400.
                string TXTszA = "";

                #region "圖表內文字大小"
                List<TORSALIONode> subnode = StartNode.subnodes;
                TORSALIONode rstnSet1 = null;
                for (int i = 0; i < subnode.Count; i++)
                    if (subnode[i].name == "c:txPr")
                        rstnSet1 = subnode[i];

                if (rstnSet1 != null)
                {
                    // local_Dsz is read directly, so this path requires any chart-level c:txPr to
                    // contain an a:defRPr.
                    TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(rstnSet1, "a:defRPr");
                    TORSALIOAttribute attr_a_Dsz = local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz"));
                    if (attr_a_Dsz != null)
                        TXTszA = attr_a_Dsz.value;
                }
                #endregion


                TORSALIONode stnCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                TORSALIONode stnCatAx_Chart = TORSALIONodeHelper.SearchNodeByName(stnCatAx, "c:title");

                bool flagYVert = false;
                // A vert value containing "vert" in any case, such as "vert" or "wordArtVert",
                // marks the category title as vertical; "horz" does not.
                TORSALIOAttribute YVert = TORSALIONodeHelper.SearchAttrByAttrName(stnCatAx_Chart, "a:bodyPr", "vert");
                if (YVert != null)
                    if (YVert.value.ToLower().Contains("vert"))
                    {
                        flagYVert = true;
                    }

                // There are three ways to fail: no category title, no vertical vert attribute, or
                // no a:bodyPr with rot "0". A title with vert="vert" but no rot attribute still
                // costs -10.
                if (!(stnCatAx_Chart != null && flagYVert == true) || TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Chart, "a:bodyPr", "rot", "0") == null)
                    ResultInfo.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「二字直列」", -10, "1-3-OK=chart=AxesYtitle=0"));
                // The category title text is looked up with SearchNodeByValue, while the value
                // title below uses SearchNodeByValueContains.
                if (stnCatAx_Chart == null || TORSALIONodeHelper.SearchNodeByValue(stnCatAx_Chart, "a:t", "班級") == null)
                    ResultInfo.Add(new ResultInfo("找不到縱軸座標標題 內容應為「班級」", -10, "1-3-OK=chart=AxesYtitle=0"));

                // && binds tighter than ||, so this reads: no title, or neither a:rPr nor a:defRPr
                // has sz 1400. Even then, a chart default of 1400 excuses it, so a missing title
                // with a chart-wide 14-point default is not charged for size.
                if (stnCatAx_Chart == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Chart, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Chart, "a:defRPr", "sz", "1400") == null)
                    if (TXTszA != "1400")
                        ResultInfo.Add(new ResultInfo("縱軸座標標題應為14點", -10, "1-3-OK=chart=AxesYtitle=xlDialogFontProperties"));

                TORSALIONode stnValAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                TORSALIONode stnValAx_Chart = TORSALIONodeHelper.SearchNodeByName(stnValAx, "c:title");

                // For the value title, a missing vert attribute counts as horizontal, as does any
                // value containing "horz".
                bool flagXHorz = false;
                TORSALIOAttribute XHorz = TORSALIONodeHelper.SearchAttrByAttrName(stnValAx_Chart, "a:bodyPr", "vert");
                if (XHorz == null)
                    flagXHorz = true;
                else
                {
                    if (XHorz.value.ToLower().Contains("horz"))
                        flagXHorz = true;
                }

                // A value title that exists but has no a:bodyPr passes. One with a:bodyPr fails
                // only when vert is present and not horizontal, for example vert="vert".
                if (stnValAx_Chart == null || TORSALIONodeHelper.SearchNodeByName(stnValAx_Chart, "a:bodyPr") != null)
                    if (stnValAx_Chart == null || flagXHorz == false)
                        ResultInfo.Add(new ResultInfo("找不到橫軸座標標題 文字方向應為「二字橫列」", -10, "1-3-OK=chart=AxesXtitle=0"));

                if (stnValAx_Chart == null || TORSALIONodeHelper.SearchNodeByValueContains(stnValAx_Chart, "a:t", "節數") == null)
                    ResultInfo.Add(new ResultInfo("找不到橫軸座標標題 內容應為「節數」", -10, "1-3-OK=chart=AxesXtitle=0"));


                if (stnValAx_Chart == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Chart, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Chart, "a:defRPr", "sz", "1400") == null)
                    if (TXTszA != "1400")
                        ResultInfo.Add(new ResultInfo("橫軸座標標題應為14點", -10, "1-3-OK=chart=AxesXtitle=xlDialogFontProperties"));

                // Each scale setting is compared as text and costs -10 separately, so "10.0" or
                // "100.0" fails.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx, "c:majorUnit", "val", "10") == null)
                    ResultInfo.Add(new ResultInfo("橫軸的主要刻度間距為10", -10, "1-3-OK=chart=AxesX=xlDialogFormatLegend"));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx, "c:min", "val", "0") == null)
                    ResultInfo.Add(new ResultInfo("橫軸的刻度最小值為0", -10, "1-3-OK=chart=AxesX=xlDialogFormatLegend"));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx, "c:max", "val", "100") == null)
                    ResultInfo.Add(new ResultInfo("橫軸的刻度最大值為100", -10, "1-3-OK=chart=AxesX=xlDialogFormatLegend"));

            }
            else
            {
                // A missing chart reports all nine rules, for -90 in total.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 縱軸座標標題 文字方向應為「二字直列」", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 縱軸座標標題 內容應為「班級」", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 縱軸座標標題 字型應為14點", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 文字方向應為「二字橫列」", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 內容應為「節數」", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 字型應為14點", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 橫軸的主要刻度間距應為10", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 橫軸的刻度最小值應為0", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標標題 橫軸的刻度最大值應為100", -10, ""));
            }
            #endregion
            return ResultInfo;

        }

        /// <summary>
        /// Tick label, gridline and plot area check at -10 per finding. For each axis, the c:txPr
        /// blocks inside it are tested for 12-point size (sz 1200) and italic (i 1). Then any
        /// gridlines on either axis, high-low lines, drop lines and up-down bars are charged. A
        /// plot area without a c:spPr containing an a:solidFill is charged too.
        /// </summary>
        static private List<ResultInfo> S1301_06(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)//圖表內文字大小
            {
                // strTXTszA is the chart-wide default size, empty when unset. It is only consulted
                // for an axis with no c:txPr.
                string strTXTszA = "";

                #region "圖表內文字大小"
                List<TORSALIONode> subnode = StartNode.subnodes;
                TORSALIONode rstnSet1 = null;
                for (int i = 0; i < subnode.Count; i++)
                    if (subnode[i].name == "c:txPr")
                        rstnSet1 = subnode[i];

                if (rstnSet1 != null)
                {
                    TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(rstnSet1, "a:defRPr");
                    TORSALIOAttribute attr_a_Dsz = local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz"));
                    if (attr_a_Dsz != null)
                        strTXTszA = attr_a_Dsz.value;
                }
                #endregion

                TORSALIONode stnCatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                // Every c:txPr the search returns under the category axis is tested, not only a
                // direct child.
                List<TORSALIONode> stnCatAx_Txt = TORSALIONodeHelper.SearchNodesByName(stnCatAx, "c:txPr");
                bool flagAxesYHorz = true;
                // AxesYHorz1 counts blocks whose a:bodyPr has no rot attribute, and AxesYHorz2
                // those whose rot contains "-60000000".
                int AxesYHorz1 = 0;
                int AxesYHorz2 = 0;

                // An axis with no c:txPr at all gets the italic deduction. Its size is judged
                // by the chart-default size check in the else branch below.
                if (stnCatAx_Txt.Count == 0)
                {
                    ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                    flagAxesYHorz = false;
                }
                else
                {
                    for (int i = 0; i < stnCatAx_Txt.Count; i++)
                    {
                        TORSALIOAttribute AxesYHorz = TORSALIONodeHelper.SearchAttrByAttrName(stnCatAx_Txt[i], "a:bodyPr", "rot");
                        if (AxesYHorz == null)
                            AxesYHorz1 = AxesYHorz1 + 1;
                        if (AxesYHorz != null)
                            if (AxesYHorz.value.ToLower().Contains("-60000000"))
                            {
                                AxesYHorz2 = AxesYHorz2 + 1;
                            }
                    }

                    // If every block has a rot and none contains "-60000000", size and italic are
                    // each charged once (-20) and the per-block scoring is skipped.
                    if (AxesYHorz2 == 0 && AxesYHorz1 == 0)
                    {
                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                        flagAxesYHorz = false;
                    }
                }

                if (flagAxesYHorz == true)
                {
                    // Scoring is per block, so an axis with two failing blocks can be charged
                    // twice. Blocks without a vert attribute are always scored; blocks with one
                    // are scored only when their rot contains "-60000000".
                    for (int i = 0; i < stnCatAx_Txt.Count; i++)
                    {
                        TORSALIOAttribute attrAxesYDir = TORSALIONodeHelper.SearchAttrByAttrName(stnCatAx_Txt[i], "a:bodyPr", "vert");
                        if (attrAxesYDir == null)
                        {
                            if (stnCatAx_Txt != null)
                            {
                                // Size fails only when no a:defRPr or a:rPr has sz 1200 and the
                                // a:defRPr found carries some other sz. Example: defRPr sz="1000"
                                // costs -10, while a defRPr without sz costs nothing.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:defRPr", "sz", "1200") == null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(stnCatAx_Txt[i], "a:defRPr");
                                    if (local_Dsz != null && local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz")) != null)
                                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                                }
                            }
                            else
                            {
                                if (strTXTszA != "1200")
                                {
                                    ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                                }
                            }

                            // Italic needs i="1" on an a:defRPr or a:rPr in the block; otherwise
                            // the block costs -10.
                            if (stnCatAx_Txt == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:defRPr", "i", "1") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:rPr", "i", "1") == null)
                                ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                        }
                        else
                        {
                            // Example: a block with rot="-60000000", vert="horz", sz="1000" and
                            // i="0" is charged -10 for size and -10 for italic. With rot="0"
                            // instead, it is skipped entirely.
                            TORSALIOAttribute AxesYHorz = TORSALIONodeHelper.SearchAttrByAttrName(stnCatAx_Txt[i], "a:bodyPr", "rot");
                            if (AxesYHorz != null)
                                if (AxesYHorz.value.ToLower().Contains("-60000000"))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:defRPr", "sz", "1200") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:rPr", "sz", "1200") == null)
                                    {
                                        TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(stnCatAx_Txt[i], "a:defRPr");
                                        if (local_Dsz != null && local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz")) != null)
                                            ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                                    }

                                    if (stnCatAx_Txt == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:defRPr", "i", "1") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(stnCatAx_Txt[i], "a:rPr", "i", "1") == null)
                                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                                }
                        }
                    }
                }
                else
                {
                    // Reached only when the axis formatting already failed above. An axis with no
                    // c:txPr inherits the chart default, so it loses -10 unless that is 1200.
                    if (stnCatAx_Txt.Count == 0 && strTXTszA != "1200")
                    {
                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesY=xlDialogFontProperties"));
                    }
                }


                // The value axis repeats the same steps with its own counters and AxesX locators.
                TORSALIONode stnValAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                List<TORSALIONode> stnValAx_Txt = TORSALIONodeHelper.SearchNodesByName(stnValAx, "c:txPr");
                bool flagAxesXHorz = true;
                int AxesXHorz1 = 0;
                int AxesXHorz2 = 0;

                // As on the category axis, a value axis with no c:txPr is charged for italic here
                // and for size only by the chart-default test at the end of this block.
                if (stnValAx_Txt.Count == 0)
                {
                    ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                    flagAxesXHorz = false;
                }
                else
                {
                    for (int i = 0; i < stnValAx_Txt.Count; i++)
                    {
                        TORSALIOAttribute AxesXHorz = TORSALIONodeHelper.SearchAttrByAttrName(stnValAx_Txt[i], "a:bodyPr", "rot");
                        if (AxesXHorz == null)
                            AxesXHorz1 = AxesXHorz1 + 1;
                        if (AxesXHorz != null)
                            if (AxesXHorz.value.ToLower().Contains("-60000000"))
                            {
                                AxesXHorz2 = AxesXHorz2 + 1;
                            }
                    }

                    if (AxesXHorz2 == 0 && AxesXHorz1 == 0)
                    {
                        ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                        ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                        flagAxesXHorz = false;
                    }

                }

                if (flagAxesXHorz == true)
                {
                    for (int i = 0; i < stnValAx_Txt.Count; i++)
                    {
                        TORSALIOAttribute attrAxesYDir = TORSALIONodeHelper.SearchAttrByAttrName(stnValAx_Txt[i], "a:bodyPr", "vert");
                        if (attrAxesYDir == null)
                        {
                            if (stnValAx_Txt != null)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:defRPr", "sz", "1200") == null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(stnValAx_Txt[i], "a:defRPr");
                                    if (local_Dsz != null && local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz")) != null)
                                        ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                                }
                            }
                            else
                            {
                                if (strTXTszA != "1200")
                                {
                                    ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                                }
                            }

                            if (stnValAx_Txt == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:rPr", "i", "1") == null)
                                ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                        }
                        else
                        {
                            TORSALIOAttribute AxesXHorz = TORSALIONodeHelper.SearchAttrByAttrName(stnValAx_Txt[i], "a:bodyPr", "rot");
                            if (AxesXHorz != null)
                                if (AxesXHorz.value.ToLower().Contains("-60000000"))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:defRPr", "sz", "1200") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:rPr", "sz", "1200") == null)
                                    {
                                        TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(stnValAx_Txt[i], "a:defRPr");
                                        if (local_Dsz != null && local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz")) != null)
                                            ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                                    }

                                    if (stnCatAx_Txt == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:defRPr", "i", "1") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(stnValAx_Txt[i], "a:rPr", "i", "1") == null)
                                        ResultInfo.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                                }
                        }
                    }
                }
                else
                {
                    if (stnValAx_Txt.Count == 0 && strTXTszA != "1200")
                    {
                        ResultInfo.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, "1-3-OK=chart=AxesX=xlDialogFontProperties"));
                    }
                }


                // Gridlines under the category axis are charged as extra horizontal gridlines, and
                // under the value axis as extra vertical ones. Each axis costs at most -10,
                // whether it has major gridlines, minor ones or both.
                if (stnCatAx != null && (TORSALIONodeHelper.SearchNodeByName(stnCatAx, "c:minorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(stnCatAx, "c:majorGridlines") != null))
                {
                    ResultInfo.Add(new ResultInfo("請將圖表內多的水平格線清除", -10, "1-3-OK=chart=ChartArea=0"));
                }

                if (stnValAx != null && (TORSALIONodeHelper.SearchNodeByName(stnValAx, "c:majorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(stnValAx, "c:minorGridlines") != null))
                {
                    ResultInfo.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, "1-3-OK=chart=ChartArea=0"));
                }

                // High-low lines, drop lines and up-down bars are searched across the whole chart,
                // and each kind present costs -10.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:hiLowLines") != null)
                {
                    ResultInfo.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, "1-3-OK=chart=ChartArea=0"));
                }

                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dropLines") != null)
                {
                    ResultInfo.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, "1-3-OK=chart=ChartArea=0"));
                }

                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:upDownBars") != null)
                {
                    ResultInfo.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, "1-3-OK=chart=ChartArea=0"));
                }

                // stnPlotArea is read directly, so this step requires the chart to have a
                // c:plotArea. Only its last direct c:spPr child is read. A missing c:spPr and one
                // without a:solidFill both cost the same -10.
                TORSALIONode stnPlotArea = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:plotArea");
                TORSALIONode set = null;
                for (int i = 0; i < stnPlotArea.subnodes.Count; i++)
                    if (stnPlotArea.subnodes[i].name == "c:spPr")
                        set = stnPlotArea.subnodes[i];

                if (set == null)
                    ResultInfo.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, "1-3-OK=chart=PlotArea=0"));
                else
                {
                    if (TORSALIONodeHelper.SearchNodeByName(set, "a:solidFill") == null)
                        ResultInfo.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, "1-3-OK=chart=PlotArea=0"));
                }

            }
            else
            {
                // A missing chart reports only the four font rules, -40 in total; the gridline and
                // plot area rules are not charged.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 縱軸座標數字刻度應為12 點字型", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 縱軸座標數字刻度應為斜體字型", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標數字刻度應為12 點字型", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 橫軸座標數字刻度應為斜體字型", -10, ""));
            }
            #endregion


            return ResultInfo;
        }

        /// <summary>
        /// Legend check at -10 per rule. The legend must sit on the right without overlay, have a
        /// manual layout placing it toward the lower right, use 10-point text (sz 1000) and have a
        /// border line.
        /// </summary>
        static private List<ResultInfo> S1301_07(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)//圖表內文字大小
            {
                string strTXTszA = "";

                #region "圖表內文字大小"
                List<TORSALIONode> subnode = StartNode.subnodes;
                TORSALIONode rstnSet1 = null;
                for (int i = 0; i < subnode.Count; i++)
                    if (subnode[i].name == "c:txPr")
                        rstnSet1 = subnode[i];

                if (rstnSet1 != null)
                {
                    TORSALIONode local_Dsz = TORSALIONodeHelper.SearchNodeByName(rstnSet1, "a:defRPr");
                    TORSALIOAttribute attr_a_Dsz = local_Dsz.attributes.Find(local_Dsz.ByAttrName("sz"));
                    if (attr_a_Dsz != null)
                        strTXTszA = attr_a_Dsz.value;
                }
                #endregion

                //圖例（Legend）應位於圖表的右下方（Bottom right）
                //字體：10號


                TORSALIONode stnLegend = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");

                // This fails when there is no legend, its c:legendPos is not "r", or no c:overlay
                // with val 0 is found. The || short-circuits, so a null legend never reaches the
                // second search.
                if (!(stnLegend != null && TORSALIONodeHelper.SearchNodeByAttrVal(stnLegend, "c:legendPos", "val", "r") != null) ||
                    TORSALIONodeHelper.SearchNodeByAttrVal(stnLegend, "c:overlay", "val", "0") == null)
                    ResultInfo.Add(new ResultInfo("圖例（Legend）應位於圖表的右側", -10, "1-3-OK=chart=Legend=0"));
                // The lower-right rule needs manual c:x and c:y nodes. A legend left at its
                // automatic position fails it even when c:legendPos is "r".
                if (!(stnLegend != null && TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:y") != null) || TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:x") == null)
                    ResultInfo.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "1-3-OK=chart=Legend=0"));
                else
                {
                    TORSALIOAttribute localLegendX = TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:x").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:x").ByAttrName("val"));
                    TORSALIOAttribute localLegendY = TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:y").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:y").ByAttrName("val"));
                    if (localLegendX == null || localLegendY == null)
                        ResultInfo.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "1-3-OK=chart=Legend=0"));
                    else
                    {
                        if (Convert.ToDouble(localLegendX.value) < 0.85 || Convert.ToDouble(localLegendY.value) < 0.70)
                            ResultInfo.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "1-3-OK=chart=Legend=0"));
                    }
                }
                // Three nested conditions must all hold to charge size: no a:defRPr with sz 1000
                // in the legend, a chart default other than 1000, and a legend a:defRPr carrying
                // some sz. A legend whose a:defRPr has no sz is not charged even when the chart
                // default is 900. A missing legend is charged unless the chart default is 1000.
                if (stnLegend == null || TORSALIONodeHelper.SearchNodeByAttrVal(stnLegend, "a:defRPr", "sz", "1000") == null)
                    if (strTXTszA != "1000")
                        if (stnLegend == null || TORSALIONodeHelper.SearchNodeByName(stnLegend, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(stnLegend, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(stnLegend, "a:defRPr").ByAttrName("sz")) != null)
                            ResultInfo.Add(new ResultInfo("圖例（Legend）字體應為10 點字型", -10, "1-3-OK=chart=Legend=xlDialogFontProperties"));

                if (stnLegend != null)
                {
                    //spPr
                    TORSALIONode spPr = TORSALIONodeHelper.SearchNodeByName(stnLegend, "c:spPr");
                    // The border rule needs a c:spPr in the legend that holds an a:ln. The content
                    // of a:ln is not examined, so any line element passes.
                    if (spPr == null)
                        ResultInfo.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "1-3-OK=chart=Legend=0"));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln") == null)
                            ResultInfo.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "1-3-OK=chart=Legend=0"));
                    }
                }
                else
                {
                    // A chart with no legend also loses -10 for the border, on top of the position
                    // and size deductions above.
                    ResultInfo.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, "1-3-OK=chart=Legend=0"));
                }

            }
            else
            {
                // A missing chart reports three rules, -30 in total, with no separate right-side
                // message.
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖例（Legend）應位於圖表的右下方", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 圖例（Legend）字體應為10 點字型", -10, ""));
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 請將圖例設定外框線，以符合參考答案", -10, ""));
            }
            #endregion
            return ResultInfo;
        }

        /// <summary>
        /// Data label size check worth a single -10. Every c:dLbls in the chart, at series or group
        /// level, is examined. One whose a:defRPr has a sz other than "1000" counts as an error.
        /// </summary>
        static private List<ResultInfo> S1301_08(TORSALIONode StartNode)
        {
            #region "操作題輸出之參數"
            List<ResultInfo> ResultInfo = new List<ResultInfo>();
            #endregion


            #region "1-3-OK"
            if (StartNode != null)
            {
                int dLblsError = 0;
                List<TORSALIONode> stnDLbls = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dLbls");
                for (int i = 0; i < stnDLbls.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(stnDLbls[i], "a:defRPr") != null)
                    {
                        TORSALIONode stnDLbls_i = TORSALIONodeHelper.SearchNodeByName(stnDLbls[i], "a:defRPr");
                        // Blocks without an a:defRPr, or whose a:defRPr has no sz, are not
                        // counted. Values are compared as text, so "1000" passes and "1200" fails.
                        if (stnDLbls_i != null && stnDLbls_i.attributes.Find(stnDLbls_i.ByAttrName("sz")) != null && stnDLbls_i.attributes.Find(stnDLbls_i.ByAttrName("sz")).value != "1000")
                            dLblsError = dLblsError + 1;
                    }
                }
                // However many blocks fail, the deduction is one -10.
                if (dLblsError > 0)
                    ResultInfo.Add(new ResultInfo("長條圖資料標記之字體應為10 點字型", -10, "1-3-OK=chart=SeriesCollectionDataLabels=0"));
            }
            else
            {
                ResultInfo.Add(new ResultInfo("找不到【1-3-OK】之工作表 - 長條圖資料標記之字體應為10 點字型", -10, ""));
            }
            #endregion
            return ResultInfo;
        }
    }
}
