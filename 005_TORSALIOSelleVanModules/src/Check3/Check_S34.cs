/*
 * Scores a chart on the sheet named 3-4-OK against a fixed reference answer. Check maps a question
 * ID to one of nine private rule methods, and each rule walks the chart XML tree below StartNode
 * using TORSALIONodeHelper searches. Each rule returns its own list of ResultInfo entries. An
 * entry holds a message, a point value (negative for a deduction, 0 for a suggestion) and an
 * '='-separated locator string naming the sheet and the chart part. The rules share no state, so
 * they can run in any order; several of them fall back to the chart-wide default text properties,
 * the last c:txPr directly under StartNode, when an element has no formatting of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check3
{
    public class Check_S34
    {
        /// <summary>
        /// The ID is lowercased before matching, so "S3401_02" runs s3401_02. An ID with no
        /// matching case returns an empty list, which looks the same to a caller as a check with no
        /// deductions. A null ID throws at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "s3401_99":
                    results = s3401_99(StartNode);
                    break;
                case "s3401_01":
                    results = s3401_01(StartNode);
                    break;
                case "s3401_02":
                    results = s3401_02(StartNode);
                    break;
                case "s3401_03":
                    results = s3401_03(StartNode);
                    break;
                case "s3401_04":
                    results = s3401_04(StartNode);
                    break;
                case "s3401_05":
                    results = s3401_05(StartNode);
                    break;
                case "s3401_06":
                    results = s3401_06(StartNode);
                    break;
                case "s3401_07":
                    results = s3401_07(StartNode);
                    break;
                case "s3401_08":
                    results = s3401_08(StartNode);
                    break;
            }
            return results;
        }

        /// <summary>
        /// Checks fonts. The chart title, the value-axis title and the category-axis ticks must use
        /// 細明體 (or a typeface containing "ea"). The series data labels and the value-axis ticks
        /// must use a Latin typeface containing "Times". The chart default fonts decide any element
        /// that has no font of its own. Each failed element costs -20.
        /// </summary>
        private static List<ResultInfo> s3401_99(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip

            if (StartNode != null)
            {
                // The three flags describe the chart default fonts, and they stay false unless the
                // default c:txPr has both an a:latin and an a:ea node. hea is set when the default
                // Latin typeface contains "Times". latin is set when the default East Asian
                // typeface contains "細明體" or "ea". hlatin is set only when both hold, so hlatin
                // true always implies that hea and latin are true.
                bool hlatin = false;
                bool hea = false;
                bool latin = false;
                // The loop keeps overwriting, so with several direct c:txPr children the last one
                // is used. c:txPr nodes nested under axes or titles are not considered here.
                TORSALIONode txPr = null;
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr")
                        txPr = StartNode.subnodes[i];
                }
                if (txPr != null)
                {
                    TORSALIONode latinNode = TORSALIONodeHelper.SearchNodeByName(txPr, "a:latin");
                    TORSALIONode eaNode = TORSALIONodeHelper.SearchNodeByName(txPr, "a:ea");
                    // If either node is missing, all three flags stay false, and the later
                    // fallbacks then fail every element that has no font of its own.
                    if (latinNode != null && eaNode != null)
                    {
                        TORSALIOAttribute latinAttr = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                        TORSALIOAttribute eaAttr = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                        if (latinAttr != null)
                            if (latinAttr.value.Contains("Times"))
                                if (eaAttr != null)
                                    if ((eaAttr.value.Contains("細明體")) || eaAttr.value.Contains("ea"))
                                        hlatin = true;
                        if (latinAttr != null)
                            if (latinAttr.value.Contains("Times"))
                                hea = true;
                        if (eaAttr != null)
                            if ((eaAttr.value.Contains("細明體")) || eaAttr.value.Contains("ea"))
                                latin = true;
                    }
                }

                #region 判斷圖表標題字型
                // cd counts the title's a:latin nodes whose typeface contains neither "細明體" nor
                // "ea". A node without a typeface attribute is not counted.
                int cd = 0;
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> cuts = TORSALIONodeHelper.SearchNodesByName(title, "a:latin");
                for (int i = 0; i < cuts.Count; i++)
                {
                    TORSALIOAttribute attr = cuts[i].attributes.Find(cuts[i].ByAttrName("typeface"));
                    if (attr != null)
                        if (!(attr.value.Contains("細明體") || attr.value.Contains("ea")))
                            cd++;
                }
                // A title with any such node loses 20 points. A title with no a:latin node at all
                // passes only when the default East Asian font qualifies (latin) and the default
                // Latin font is not Times (hea false). For a default of Times New Roman plus 新細明體,
                // hea is true, so the title still loses 20. Both branches add the same entry, so
                // the title costs at most -20. The single | is a non-short-circuit OR on bools and
                // gives the same result as ||.
                if (cd > 0)
                    results.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "3-4-OK=chart=ChartTitle=0"));
                else if (cuts.Count == 0&&(!latin|hea)  )
                    results.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "3-4-OK=chart=ChartTitle=0"));
                #endregion

                #region 判斷資料標籤字型

                // Each c:ser found below StartNode is judged on its own. The locator carries the
                // zero-based index i, while the message shows i + 1, so the first series reads as
                // label 1.
                List<TORSALIONode> serNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");

                for (int i = 0; i < serNodes.Count; i++)
                {
                    bool pass = false;

                    // A series with its own a:latin passes only if that typeface contains "Times";
                    // an a:latin without a typeface attribute fails. Without an a:latin the
                    // defaults decide, and since hlatin implies hea, the outcome rests on hea
                    // alone.
                    TORSALIONode latinNode = TORSALIONodeHelper.SearchNodeByName(serNodes[i], "a:latin");
                    if (latinNode != null)
                    {
                        TORSALIOAttribute typeface = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                        if (typeface != null)
                            if (typeface.value.Contains("Times"))
                                pass = true;
                    }
                    else if (hlatin)
                        pass = true;
                    else if (hea)
                        pass = true;

                    // Each failing series adds its own -20 entry, so three wrong series cost -60.
                    if (!pass)
                        results.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "3-4-OK=chart=SeriesCollectionLabel=" + i));
                }

                #endregion

                #region 判斷垂直軸標題字型是否為細明體
                // The value-axis title check and the tick check below run only when a c:valAx is
                // found. A chart without one gets no deduction from either.
                TORSALIONode valAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                if (valAx != null)
                {
                    TORSALIONode titleNode = TORSALIONodeHelper.SearchNodeByName(valAx, "c:title");
                    if (titleNode != null)
                    {

                        bool pass = false;
                        // The axis title passes if its a:ea typeface contains "細明體". With no a:ea
                        // node the defaults decide, and since hlatin implies latin, the outcome
                        // rests on latin alone. An a:ea without a typeface attribute fails.
                        TORSALIONode eaNode = TORSALIONodeHelper.SearchNodeByName(titleNode, "a:ea");
                        if (eaNode != null)
                        {
                            TORSALIOAttribute typeface = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                            if (typeface != null)
                                if (typeface.value.Contains("細明體"))
                                    pass = true;
                        }
                        else if (hlatin)
                            pass = true;
                        else if (latin)
                            pass = true;
                        if (!pass)
                            results.Add(new ResultInfo("垂直軸標題【業績[萬新台幣]】字型設定錯誤", -20, "3-4-OK=chart=AxesXtitle=xlDialogFontProperties"));

                    }
                    #endregion

                    #region 判斷垂直軸刻度字型是否為Times

                    // The value-axis tick labels must use a Times Latin font. Only a c:txPr directly
                    // under the axis counts, not the title's own. If the axis has none, the chart
                    // default decides: there is a deduction only when the Latin default is not Times.
                    TORSALIONode txPrNode = valAx.subnodes.FindLast(valAx.ByName("c:txPr"));
                    if (txPrNode != null)
                    {
                        bool pass = false;
                        // The rule is the same as for series labels. An a:latin in the axis c:txPr
                        // must contain "Times"; with no a:latin there, the default flag hea
                        // decides.
                        TORSALIONode latinNode = TORSALIONodeHelper.SearchNodeByName(txPrNode, "a:latin");
                        if (latinNode != null)
                        {
                            TORSALIOAttribute typeface = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                            if (typeface != null)
                                if (typeface.value.Contains("Times"))
                                    pass = true;
                        }
                        else if (hlatin)
                            pass = true;
                        else if (hea)
                            pass = true;

                        if (!pass)
                            results.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));

                    }
                    else if (!hea)
                        results.Add(new ResultInfo("垂直軸【刻度】字型設定錯誤", -20, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));
                    #endregion
                }



                // The category-axis tick check mirrors the value-axis title check. An a:ea
                // typeface containing "細明體" passes. An axis c:txPr without a:ea falls back to
                // latin. An axis with no c:txPr loses 20 only when latin is false. A chart with no
                // c:catAx gets no check.
                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");

                if (catAx != null)
                {
                    TORSALIONode nodeTexPr = TORSALIONodeHelper.SearchNodeByName(catAx, "c:txPr");

                    if (nodeTexPr != null)
                    {
                        bool pass = false;

                        TORSALIONode eaNode = TORSALIONodeHelper.SearchNodeByName(nodeTexPr, "a:ea");
                        if (eaNode != null)
                        {
                            TORSALIOAttribute typeface = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                            if (typeface != null)
                                if (typeface.value.Contains("細明體"))
                                    pass = true;
                        }
                        else if (hlatin)
                            pass = true;
                        else if (latin)
                            pass = true;
                        if (!pass)
                            results.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "3-4-OK=chart=AxesY=xlDialogFontProperties"));

                    }
                    else if (!latin)
                        results.Add(new ResultInfo("水平軸【刻度】字型設定錯誤", -20, "3-4-OK=chart=AxesY=xlDialogFontProperties"));

                }

            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -20, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks the chart type and source data, then the data-label content and number format.
        /// The type and data findings combine into one -50 entry, while each label problem adds its
        /// own -50.
        /// </summary>
        private static List<ResultInfo> s3401_01(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip
            if (StartNode != null)
            {
                #region 判斷圖表是否為３Ｄ立體圖
                #region 判斷圖表的x軸座標、數據範圍

                // catchx is a two-bit code: 1 marks wrong data and 2 marks a wrong chart type. So
                // 3 means both and selects the combined message below, and 0 adds nothing.
                int catchx = 0;
                List<TORSALIONode> nodevx = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                // thex holds the four expected category names and the four expected values in one
                // comma-separated string.
                string thex = "業務一課, 業務二課, 業務三課, 業務四課, 247867390, 219769732, 310152340, 288444890";
                int xnum = 0;
                // Each c:v anywhere below StartNode counts as expected in either of two cases. The
                // first is when the text before its first '.' occurs in thex; the second is when
                // the value contains "業績" or "21977". Because Contains is a substring test, a
                // fragment such as "2478" also matches, and an empty value always matches.
                // Example: "247867390.5" yields "247867390", which is found.
                for (int nvx = 0; nvx < nodevx.Count; nvx++)
                {
                    if (thex.Contains(nodevx[nvx].value.Split('.')[0]))
                    {
                        xnum = xnum + 1;
                    }
                    else if (nodevx[nvx].value.Contains("業績") || nodevx[nvx].value.Contains("21977"))
                    {
                        xnum = xnum + 1;
                    }
                }
                // A single unexpected c:v value is enough to set the data bit.
                if (!(nodevx.Count == xnum))
                {
                    catchx = catchx + 1;
                }
                #endregion
                #region 判斷圖表樣式：A.子項為【c:bar3DChart】 且【c:barDir】之屬性 val = "col"　且　【c:shape】之屬性 val = "box"
                // The type is right only when all of these exist: a c:bar3DChart, a c:shape with
                // val "box", a c:barDir with val "col", and a c:grouping with val "clustered".
                // Each is searched anywhere under StartNode, not tied to one chart element.
                if (!(TORSALIONodeHelper.SearchNodeByName(StartNode, "c:bar3DChart") != null && TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:shape", "val", "box") != null && TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:barDir", "val", "col") != null) ||
                    TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:grouping", "val", "clustered") == null)
                {
                    catchx = catchx + 2;
                }
                #endregion
                if (catchx == 1)
                    results.Add(new ResultInfo("資料內容有誤", -50, "3-4-OK=chart=ChartArea=xlDialogChartSourceData"));
                else if (catchx == 2)
                    results.Add(new ResultInfo("圖表樣式錯誤", -50, "3-4-OK=chart=ChartArea=xlDialogChartType"));
                else if (catchx == 3)
                    results.Add(new ResultInfo("資料內容有誤、圖表樣式錯誤", -50, "3-4-OK=chart=ChartArea=xlDialogChartType"));

                #endregion
                #region 判斷頭是否含有【c:showVal】、【c:showCatName】、【c:showSerName】 是否存在或一致
                // The label options come from the c:dLbls node the helper finds. showVal must be
                // "1" before any other label check runs, so a chart whose labels hide values gets
                // only this one deduction.
                TORSALIONode nodeDataLabelMergeIterms = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dLbls");
                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeDataLabelMergeIterms, "c:showVal", "val", "1") == null)
                    results.Add(new ResultInfo("應顯示資料標籤之【值】 以符合參考答案", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                else{
                    // Category names and series names must not be shown. Each one that is turned
                    // on adds -50.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeDataLabelMergeIterms, "c:showCatName", "val", "1") != null)
                        results.Add(new ResultInfo("應取消顯示資料標籤之【類別名稱】以符合參考答案", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeDataLabelMergeIterms, "c:showSerName", "val", "1") != null)
                        results.Add(new ResultInfo("應取消顯示資料標籤之【數列名稱】以符合參考答案", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));

                    #region 判斷各數列資料標籤之數值格式
                    List<TORSALIONode> serAllItems = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                    // A chart with no c:ser at all yields a single -50 entry instead of per-series
                    // checks.
                    if (serAllItems.Count == 0)
                        results.Add(new ResultInfo("未找到資料標籤", -50, ""));
                    else
                    {
                        for (int i = 0; i < serAllItems.Count; i++)
                        {
                            // A series with a c:numFmt is judged by its formatCode, which must
                            // contain "0.0_". So "0.0_ " and "#,##0.0_" also pass, while plain
                            // "0.0" fails. A missing formatCode attribute fails too.
                            TORSALIONode nodedataLabel = TORSALIONodeHelper.SearchNodeByName(serAllItems[i], "c:numFmt");
                            if (nodedataLabel != null)
                            {
                                TORSALIOAttribute atriformatCode = nodedataLabel.attributes.Find(nodedataLabel.ByAttrName("formatCode"));
                                if ((atriformatCode == null) || !(atriformatCode.value.Contains("0.0_")))
                                    results.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                            }
                            else
                            {
                                // Without a c:numFmt, each c:formatCode in the series is read
                                // instead, and only "0.0" or "0.0_" passes. Every failing node
                                // adds its own -50 entry, so one series can produce several.
                                List<TORSALIONode> listformatCode = TORSALIONodeHelper.SearchNodesByName(serAllItems[i], "c:formatCode");
                                for (int a = 0; a < listformatCode.Count; a++)
                                    if ((listformatCode[a].value != "0.0") && (listformatCode[a].value != "0.0_"))
                                        results.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                                    else if (listformatCode[a].value == "General")
                                    {
                                        int countnum = 0;
                                        List<TORSALIONode> listvs = TORSALIONodeHelper.SearchNodesByName(listformatCode[a], "c:v");
                                        for (int v = 0; v < listvs.Count; v++)
                                            if (!listvs[v].value.Contains("."))
                                                countnum = countnum + 1;
                                            else if (!(listvs[v].value.Split('.')[1].ToString().Length == 1))
                                                countnum = countnum + 1;
                                        if (countnum > 0)
                                            results.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                                    }
                            }
                        }
                    }
                    #endregion

                }
                #endregion

            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -50, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks the chart title text. The penalty is -20 for each extra or missing character.
        /// </summary>
        private static List<ResultInfo> s3401_02(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip
            if (StartNode != null)
            {
                // The title text is every a:t node under c:title joined in the order the helper
                // returns them. Text split across several runs is therefore judged as one string.
                TORSALIONode nodetitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> nodevss = TORSALIONodeHelper.SearchNodesByName(nodetitle, "a:t");
                string allresult = "";

                for (int i = 0; i < nodevss.Count; i++)
                {
                    allresult = allresult + nodevss[i].value;
                }
                // Removing ordinary spaces lets a title typed as "90年 業務部門各課業績分析圖" count as
                // correct.
                allresult = allresult.Replace(" ", "");
                allresult = allresult.Replace(System.Convert.ToChar(160).ToString(), ""); //去除&nbsp符號
                //--------找出不同的和一樣的將不一樣的印出來--------------
                string oldresult = "90年業務部門各課業績分析圖";
                string newresult = allresult;
                // One occurrence of each expected character is removed, and each expected
                // character not found is noted. What is left, plus those, is the extra and missing
                // text. For example, "90年業務部門各課業績分析表" leaves "表", misses "圖" and scores
                // -40. Reordered characters leave nothing, so they are not counted.
                newresult = TORSALIONodeHelper.getExtraAndMissing(newresult, oldresult);
                // An empty title text is scored as all 14 expected characters missing: 14 × -20 =
                // -280. That is the same amount the null-StartNode branch charges.
                if (allresult == "")
                    newresult = oldresult;
                // Only one entry is added, and its points scale with the difference length:
                // newresult.Length × -20.
                if (allresult != "90年業務部門各課業績分析圖" && newresult.Length != 0)
                    results.Add(new ResultInfo("標題錯誤，找到" + newresult.Length + "個多餘或缺少的字", newresult.Length * -20, "3-4-OK=chart=ChartTitle=0"));
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表（缺少14字）", -14 * 20, "3-4-OK=chart=ChartTitle=0"));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks that the chart area has no border: its c:spPr must hold an a:ln containing an
        /// a:noFill. Failing costs -10.
        /// </summary>
        private static List<ResultInfo> s3401_03(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip

            if (StartNode != null)
            {
                List<TORSALIONode> nodes = StartNode.subnodes;
                TORSALIONode spPr = null;
                // Only direct children of StartNode are scanned, and the last c:spPr wins. This
                // keeps plot-area or series shape properties from being read as the chart area's.
                for (int i = 0; i < nodes.Count; i++)
                    if (nodes[i].name == "c:spPr")
                        spPr = nodes[i];

                if (spPr != null)
                {
                    TORSALIONode lnNode = TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln");
                    // A chart area without c:spPr, without a:ln, or with a line that has no
                    // a:noFill gets the same single entry.
                    if ((lnNode == null) || (TORSALIONodeHelper.SearchNodeByName(lnNode, "a:noFill") == null))
                        results.Add(new ResultInfo("圖表不加外框", -10, "3-4-OK=chart=ChartArea=0"));

                }
                else
                    results.Add(new ResultInfo("圖表不加外框", -10, "3-4-OK=chart=ChartArea=0"));
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -40, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks four title properties at -10 each: a 24 pt size, c:overlay with val "0", an
        /// a:solidFill and an a:outerShdw.
        /// </summary>
        private static List<ResultInfo> s3401_04(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip

            if (StartNode != null)
            {
                TORSALIONode nodetitle = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // The branch depends on where the size is stored. When the title has an a:defRPr
                // with at least one attribute, the size must be on a:defRPr; otherwise it must be
                // on an a:rPr run property. sz is in hundredths of a point, so "2400" is 24 pt.
                if ((nodetitle != null) && (TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:defRPr") != null) && ((TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:defRPr")).attributes.Count > 0))
                {
                    // c:overlay with val "0" keeps the title from overlapping the plot area. A
                    // missing c:overlay also fails.
                    TORSALIONode nodeA = TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "c:overlay", "val", "0");
                    TORSALIONode nodeB = TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:defRPr");
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:defRPr", "sz", "2400") == null)
                        results.Add(new ResultInfo("圖表標題為24點", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (nodeA == null)
                        results.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    // An a:solidFill anywhere under the title counts, whether it belongs to the
                    // title's shape or to its text.
                    if (TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:solidFill") == null)
                        results.Add(new ResultInfo("圖表標題應加外框", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:outerShdw") == null)
                        results.Add(new ResultInfo("圖表標題應加陰影", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else
                {
                    // In this branch a missing title fails each of the first three checks at once.
                    if ((nodetitle == null) || (TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:rPr", "sz", "2400") == null))
                        results.Add(new ResultInfo("圖表標題為24點", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if ((nodetitle == null) || (TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "c:overlay", "val", "0") == null))
                        results.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if ((nodetitle == null) || (TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:solidFill") == null))
                        results.Add(new ResultInfo("圖表標題應加外框", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByName(nodetitle, "a:outerShdw") == null)
                        results.Add(new ResultInfo("圖表標題應加陰影", -10, "3-4-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -30, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks the value axis and chart lines against the reference answer. It covers the
        /// display unit, the axis title text, direction and size, tick label size, number format,
        /// scale bounds, gridlines and extra chart lines. Entries marked as suggestions carry 0
        /// points; every other entry is -10.
        /// </summary>
        private static List<ResultInfo> s3401_05(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip
            if (StartNode != null)
            {
                // tx holds the chart-wide default font size from the last direct c:txPr, or ""
                // when none is set. It is the fallback for tick labels with no size of their own.
                string tx = "";
                List<TORSALIONode> nodess = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodess.Count; i++)
                    if (nodess[i].name == "c:txPr")
                        txPr = nodess[i];
                if (txPr != null)
                {
                    TORSALIONode nodedefRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute attrsize = nodedefRPr.attributes.Find(nodedefRPr.ByAttrName("sz"));
                    if (attrsize != null)
                        tx = attrsize.value;
                }
                #region 判斷圖表是符合「單位：萬」
                // Without a tenThousands display unit, any c:v whose integer part is longer than
                // six characters fails. "247867390" has nine, so raw source values trigger this.
                // All offending values together add a single -10.
                if(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:builtInUnit", "val", "tenThousands") == null)
                {
                    int intunit = 0;
                    List<TORSALIONode> listvs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                    for (int l = 0; l < listvs.Count; l++)
                    {
                        if (listvs[l].value.Split('.')[0].ToString().Length > 6)
                            intunit = intunit + 1;
                    }
                    if (intunit > 0)
                        results.Add(new ResultInfo("圖表顯示單位應以萬元為單位", -10, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));
                }
                #endregion
                TORSALIONode nodevalAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                TORSALIONode nodetxPr = TORSALIONodeHelper.SearchNodeByName(nodevalAx, "c:txPr");
                TORSALIONode nodetitle = TORSALIONodeHelper.SearchNodeByName(nodevalAx, "c:title");
                // A missing axis title fails three checks: this direction check, the text check
                // and the 14 pt check, -30 in total.
                if (nodetitle == null)
                    results.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「旋轉的標題」", -10, "3-4-OK=chart=AxesXtitle=0"));
                else if (TORSALIONodeHelper.SearchAttrByAttrName(nodetitle, "a:bodyPr", "vert") != null && TORSALIONodeHelper.SearchAttrByAttrName(nodetitle, "a:bodyPr", "rot") != null)
                {
                    // When the title's a:bodyPr carries both vert and rot, it must be vert "horz"
                    // with rot "-5400000". rot is in 60000ths of a degree, so that value is -90
                    // degrees. If either attribute is absent, the direction is not judged at all.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:bodyPr", "vert", "horz") == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:bodyPr", "rot", "-5400000") == null)
                        results.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「旋轉的標題」", -10, "3-4-OK=chart=AxesXtitle=0"));
                }
                if (nodetitle == null)
                    results.Add(new ResultInfo("找不到縱軸座標標題「業績[萬新台幣]」", -10, "3-4-OK=chart=AxesXtitle=0"));
                else
                {
                    string v = "";
                    List<TORSALIONode> nodess1 = TORSALIONodeHelper.SearchNodesByName(nodetitle, "a:t");
                    for (int i = 0; i < nodess1.Count; i++)
                        v = v + nodess1[i].value;
                    // Runs are joined without removing spaces, unlike the chart title check, so
                    // the text must match exactly, brackets included.
                    if (v != "業績[萬新台幣]")
                        results.Add(new ResultInfo("縱軸座標標題應為：業績[萬新台幣]", -10, "3-4-OK=chart=AxesXtitle=0"));
                }
                // The 14 pt size ("1400") may sit either on an a:rPr run or on the title's
                // a:defRPr.
                if ((nodetitle == null) || ((TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:rPr", "sz", "1400") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodetitle, "a:defRPr", "sz", "1400") == null)))
                    results.Add(new ResultInfo("縱軸座標標題應為14點", -10, "3-4-OK=chart=AxesXtitle=xlDialogFontProperties"));
                // nodessx holds every c:txPr found under the value axis, including one inside the
                // axis title.
                List<TORSALIONode> nodessx = TORSALIONodeHelper.SearchNodesByName(nodevalAx, "c:txPr");
                if (nodessx.Count == 0)
                {
                    if (nodetxPr != null)
                    {
                        // An axis c:txPr fails only when neither a:defRPr nor a:rPr has sz "1200"
                        // and an a:defRPr carries an explicit sz. An a:defRPr with no sz is not
                        // penalised.
                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:defRPr", "sz", "1200") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:rPr", "sz", "1200") == null))
                        {
                            TORSALIONode nodetestx = TORSALIONodeHelper.SearchNodeByName(nodetxPr, "a:defRPr");
                            if (nodetestx != null && nodetestx.attributes.Find(nodetestx.ByAttrName("sz")) != null)
                            {
                                results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                            }
                        }
                    }
                    else if (tx != "1200")
                    {
                        // Without an axis c:txPr the default tx decides, and an empty tx, meaning
                        // no default size, also fails.
                        results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                    }
                }
                else if (nodessx.Count > 0)
                {
                    for (int i = 0; i < nodessx.Count; i++)
                    {
                        // When c:txPr nodes exist, only those whose a:bodyPr rot contains
                        // "-60000000" are judged, each by the same size rule. Several matching
                        // nodes can therefore add several entries.
                        TORSALIOAttribute attrrot = TORSALIONodeHelper.SearchAttrByAttrName(nodessx[i], "a:bodyPr", "rot");
                        if (attrrot != null && attrrot.value.ToLower().Contains("-60000000"))
                        {
                            if (nodetxPr != null)
                            {
                                if ((TORSALIONodeHelper.SearchNodeByAttrVal(nodessx[i], "a:defRPr", "sz", "1200") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodessx[i], "a:rPr", "sz", "1200") == null))
                                {
                                    TORSALIONode nodetestx = TORSALIONodeHelper.SearchNodeByName(nodessx[i], "a:defRPr");
                                    if (nodetestx != null && nodetestx.attributes.Find(nodetestx.ByAttrName("sz")) != null)
                                    {
                                        results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                                    }
                                }
                            }
                            else if (tx != "1200")
                            {
                                results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                            }
                        }
                    }
                }
                // An axis with no c:txPr is already judged above by the chart default size, so
                // this check adds no second deduction for it.
                if (nodessx.Count > 0 && nodetxPr == null && tx != "1200")
                    if ((nodetxPr == null) || ((TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:defRPr", "sz", "1200") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:rPr", "sz", "1200") == null)))
                        if ((nodetxPr == null) || (TORSALIONodeHelper.SearchNodeByName(nodetxPr, "a:defRPr") != null && (TORSALIONodeHelper.SearchNodeByName(nodetxPr, "a:defRPr")).attributes.Find(TORSALIONodeHelper.SearchNodeByName(nodetxPr, "a:defRPr").ByAttrName("sz")) != null))
                            results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                        else if (tx != "1200")
                            results.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));
                // The axis c:numFmt must have formatCode "General", and an axis without one also
                // fails. A chart with no c:valAx skips this check.
                if (nodevalAx != null && TORSALIONodeHelper.SearchNodeByAttrVal(nodevalAx, "c:numFmt", "formatCode", "General") == null)
                    results.Add(new ResultInfo("縱軸座標之數值格式應為預設格式", -10, "3-4-OK=chart=AxesX=xlDialogFontProperties"));

                TORSALIONode nodetitleM = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // The scale values are searched anywhere under StartNode, so a match on any axis
                // satisfies them. Each accepted pair differs by a factor of 10000 (5000 and
                // 50000000, 30000 and 300000000), the same factor as the tenThousands display unit
                // checked above.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:majorUnit", "val", "5000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:majorUnit", "val", "50000000")==null)
                    results.Add(new ResultInfo("縱軸的刻度單位為5000", -10, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:min", "val", "0") == null)
                    results.Add(new ResultInfo("縱軸的刻度最小值為0", -10, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));
                if ((TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:max", "val", "30000") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:max", "val", "300000000") == null))
                    results.Add(new ResultInfo("縱軸的刻度最大值為30000", -10, "3-4-OK=chart=AxesX=xlDialogFormatLegend"));

                TORSALIONode nodevalAx1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:valAx");
                // A missing value axis counts as missing major gridlines.
                if ((nodevalAx1 == null) || (TORSALIONodeHelper.SearchNodeByName(nodevalAx1, "c:majorGridlines") == null))
                    results.Add(new ResultInfo("請將圖表 水平格線設定為主要隔線", -10, "3-4-OK=chart=ChartArea=0"));
                //3.【c:valAx】.子項.【c:minorGridlines】 若存在，警告訊息「請將圖表 水平格線的次要格線清除」
                if ((nodevalAx1 != null) && (TORSALIONodeHelper.SearchNodeByName(nodevalAx1, "c:minorGridlines") != null))
                    results.Add(new ResultInfo("請將圖表 水平格線的次要格線清除", -10, "3-4-OK=chart=ChartArea=0"));

                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                //4.【c:catAx】.子項.【c:majorGridlines】 或 【c:minorGridlines】 若存在，警告訊息「請將圖表內多的垂直格線清除」
                if ((catAx != null) && ((TORSALIONodeHelper.SearchNodeByName(catAx, "c:majorGridlines") != null) || (TORSALIONodeHelper.SearchNodeByName(catAx, "c:minorGridlines") != null)))
                    results.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, "3-4-OK=chart=ChartArea=0"));
                //9.子項網【c:hiLowLines】「請將圖表中多的高低點連線清除」
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:hiLowLines") != null)
                    results.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, "3-4-OK=chart=ChartArea=0"));
                //10.子項.【c:dropLines】　「請將圖表中多的垂直線清除」
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dropLines") != null)
                    results.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, "3-4-OK=chart=ChartArea=0"));
                //11.子項.【c:upDownBars】「請將圖表中多的漲跌線清除」
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:upDownBars") != null)
                    results.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, "3-4-OK=chart=ChartArea=0"));
                //12.子項.【c:sideWall】之子項.【a:ln】「建議 - 請將圖表牆加入外框，以符合參考答案」
                TORSALIONode nodeSdeW = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:sideWall");
                // Suggestions use 0 points, so they show a message without lowering the score.
                if ((nodeSdeW == null) || (TORSALIONodeHelper.SearchNodeByName(nodeSdeW, "a:ln") == null))
                    results.Add(new ResultInfo("建議 - 請將圖表牆加入外框，以符合參考答案", 0, "3-4-OK=chart=Walls=xlDialogFormatLegend"));
                //13.子項.【c:plotArea】之子項.【c:spPr】子項.【a:solidFill】「建議 - 請將圖表之繪圖區的外框線清除，以符合參考答案」
                TORSALIONode plotArea = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:plotArea");
                // Only direct children of the plot area are scanned, and the last c:spPr wins, so
                // shape properties of nested elements do not count.
                TORSALIONode spPr123 = null;
          for (int i = 0; i < plotArea.subnodes.Count; i++)
                    if (plotArea.subnodes[i].name == "c:spPr")
                        spPr123 = plotArea.subnodes[i];
                if ((spPr123 != null) && (TORSALIONodeHelper.SearchNodeByName(spPr123, "a:solidFill") != null))
                    results.Add(new ResultInfo("建議 - 請將圖表之繪圖區的外框線清除，以符合參考答案", 0, "3-4-OK=chart=PlotArea=0"));
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -40, ""));

            #endregion
            return results;




        }

        /// <summary>
        /// Checks the category axis: it must have no title, the categories must be in order, and
        /// the labels must be horizontal and 12 pt. It also gives a 0-point suggestion about the
        /// floor colour. Each deduction is -10.
        /// </summary>
        private static List<ResultInfo> s3401_06(TORSALIONode StartNode)
        {
            // Writes the method name through OLSeries.LogSystem.WriteError on every call, before
            // any check runs.
            OLSeries.LogSystem.WriteError("s3401_06");
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip
            if (StartNode != null)
            {
                //c:title
                TORSALIONode nodecatAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                // Any c:title found under the category axis costs 10 points.
                TORSALIONode nodetitle = TORSALIONodeHelper.SearchNodeByName(nodecatAx, "c:title");
                if (nodetitle != null)
                    results.Add(new ResultInfo("橫軸座標應無標題", -10, "3-4-OK=chart=AxesYtitle=0"));
                // tx is the chart default font size, read the same way as in s3401_05 and used
                // below as the tick-size fallback.
                string tx = "";
                List<TORSALIONode> nodess = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodess.Count; i++)
                    if (nodess[i].name == "c:txPr")
                        txPr = nodess[i];
                if (txPr != null)
                {
                    TORSALIONode nodedefRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute attrsize = nodedefRPr.attributes.Find(nodedefRPr.ByAttrName("sz"));
                    if (attrsize != null)
                        tx = attrsize.value;
                }
                TORSALIONode nodeAx = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:catAx");
                TORSALIONode nodetitle1 = TORSALIONodeHelper.SearchNodeByName(nodeAx, "c:title");
                #region 橫軸座標排序
                // Every c:cat under StartNode is compared position by position against the four
                // expected names, so each series' categories are checked.
                List<TORSALIONode> nodesCx = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:cat");
                List<string> strnodesCx = new List<string>();
                strnodesCx.Add("業務一課");
                strnodesCx.Add("業務二課");
                strnodesCx.Add("業務三課");
                strnodesCx.Add("業務四課");
                int intnodesCx = 0;
                for (int i = 0; i < nodesCx.Count; i++)
                {
                    List<TORSALIONode> nodesV = TORSALIONodeHelper.SearchNodesByName(nodesCx[i], "c:v");
                    // A value past the fourth position counts as a mismatch, and a value at
                    // position j must equal the j-th name exactly. Fewer than four values are not
                    // counted as missing. Example: 業務二課, 業務一課, 業務三課, 業務四課 gives two mismatches,
                    // yet still only one -10 entry.
                    for (int j = 0; j < nodesV.Count; j++)
                        if (j > strnodesCx.Count - 1)
                            intnodesCx = intnodesCx + 1;
                        else if (nodesV[j].value != strnodesCx[j])
                            intnodesCx = intnodesCx + 1;

                }
                if (intnodesCx > 0)
                    results.Add(new ResultInfo("橫軸未依「業務一課」至「業務四課」由左到右排列", -10, "3-4-OK=chart=AxesY=0"));
                #endregion
                TORSALIOAttribute attrvert = TORSALIONodeHelper.SearchAttrByAttrName(nodeAx, "a:bodyPr", "vert");
                TORSALIOAttribute attrrot = TORSALIONodeHelper.SearchAttrByAttrName(nodeAx, "a:bodyPr", "rot");
                List<TORSALIONode> nodesAx = TORSALIONodeHelper.SearchNodesByName(nodeAx, "c:txPr");
                // An axis with no c:txPr passes, since it keeps the default text direction.
                // Otherwise at least one of its c:txPr nodes must have an a:bodyPr vert containing
                // "horz".
                bool boolAx = false;
                if (nodesAx.Count == 0)
                    boolAx = true;
                else
                {
                    for (int i = 0; i < nodesAx.Count; i++)
                    {
                        TORSALIOAttribute attrvert1 = TORSALIONodeHelper.SearchAttrByAttrName(nodesAx[i], "a:bodyPr", "vert");
                        if (attrvert1 != null)
                            if (attrvert1.value.ToLower().Contains("horz"))
                            {
                                boolAx = true;
                                break;
                            }
                    }
                }
                // A chart with no category axis fails this check.
                if ((nodeAx == null) || (boolAx == false))
                {
                    results.Add(new ResultInfo("每一部門名稱應均橫列", -10, "3-4-OK=chart=AxesY=0"));
                }

                TORSALIONode nodetxPr = TORSALIONodeHelper.SearchNodeByName(nodeAx, "c:txPr");
                if (nodetxPr != null)
                {
                    // The size rule matches the value-axis ticks. An axis c:txPr fails only when
                    // no a:defRPr or a:rPr has sz "1200" and an a:defRPr carries an explicit sz.
                    // Without a c:txPr, the default tx must be "1200".
                    if ((TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:defRPr", "sz", "1200") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodetxPr, "a:rPr", "sz", "1200") == null))
                    {
                        TORSALIONode nodetestx = TORSALIONodeHelper.SearchNodeByName(nodetxPr, "a:defRPr");
                        if (nodetestx != null && nodetestx.attributes.Find(nodetestx.ByAttrName("sz")) != null)
                        {
                            results.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "3-4-OK=chart=AxesY=xlDialogFontProperties"));
                        }
                    }
                }
                else if (tx != "1200")
                {
                    results.Add(new ResultInfo("橫軸字體應為12 點字型", -10, "3-4-OK=chart=AxesY=xlDialogFontProperties"));
                }
                // This is a suggestion only, at 0 points, given when the floor is missing or has
                // no solid fill.
                TORSALIONode nodefoor = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:floor");
                if ((nodefoor == null) || (TORSALIONodeHelper.SearchNodeByName(nodefoor, "a:solidFill") == null))
                    results.Add(new ResultInfo("建議 - 請將底板填入色彩，以符合參考答案", 0, "3-4-OK=chart=Floor=xlDialogFormatLegend"));
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -30, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Passes only when no c:legend exists anywhere under StartNode; a legend costs 10 points.
        /// </summary>
        private static List<ResultInfo> s3401_07(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip
            if (StartNode != null)
            {
                TORSALIONode nodeLegend = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                if (nodeLegend != null)
                    results.Add(new ResultInfo("應將圖例（Legend）刪除", -10, "3-4-OK=chart=Legend=0"));
            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -20, ""));

            #endregion

            return results;
        }

        /// <summary>
        /// Checks that each series' data labels are 12 pt. Each failing series adds its own -10
        /// entry.
        /// </summary>
        private static List<ResultInfo> s3401_08(TORSALIONode StartNode)
        {
            List<ResultInfo> results = new List<ResultInfo>();

            #region 'Skip

            if (StartNode != null)
            {
                // tx is the chart default font size, the fallback for series whose labels carry no
                // size.
                string tx = "";
                List<TORSALIONode> nodes = StartNode.subnodes;
                TORSALIONode txPr = null;
                for (int i = 0; i < nodes.Count; i++)
                    if (nodes[i].name == "c:txPr")
                        txPr = nodes[i];
                if (txPr != null)
                {
                    TORSALIONode nodedefRPr = TORSALIONodeHelper.SearchNodeByName(txPr, "a:defRPr");
                    TORSALIOAttribute attrsize = nodedefRPr.attributes.Find(nodedefRPr.ByAttrName("sz"));
                    if (attrsize != null)
                        tx = attrsize.value;
                }
                List<TORSALIONode> nodesSer = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < nodesSer.Count; i++)
                {
                    if (nodesSer[i] != null)
                    {
                        // A series' own c:dLbls fails only when no a:defRPr or a:rPr inside it has
                        // sz "1200" and an a:defRPr with an explicit sz exists. A series without
                        // c:dLbls falls back to the default tx, where anything other than "1200"
                        // fails, empty included.
                        TORSALIONode nodedLbls = TORSALIONodeHelper.SearchNodeByName(nodesSer[i], "c:dLbls");
                        if (nodedLbls != null)
                        {
                            if ((TORSALIONodeHelper.SearchNodeByAttrVal(nodedLbls, "a:defRPr", "sz", "1200") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(nodedLbls, "a:rPr", "sz", "1200") == null))
                            {
                                TORSALIONode nodetespr = TORSALIONodeHelper.SearchNodeByName(nodedLbls, "a:defRPr");
                                if (nodetespr != null && nodetespr.attributes.Find(nodetespr.ByAttrName("sz")) != null)
                                {
                                    results.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12 點字型", -10, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                                }
                            }
                        }
                        else if (tx != "1200")
                        {
                            results.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12 點字型", -10, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                        }

                    }
                    else
                        results.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12點字型", -10, "3-4-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                }

            }
            else results.Add(new ResultInfo("找不到【3-4-OK】之工作表", -10, ""));

            #endregion

            return results;
        }
    }
}
