/*
 * Grades four questions about a chart's XML, built from OOXML chart (c:) and drawing (a:)
 * elements, by searching nodes with TORSALIONodeHelper. Check maps a case-insensitive question ID
 * to one checker and returns an empty list for any other ID. The checkers share no state, and each
 * reads the start node on its own to judge fonts, chart type and source data, data-label options,
 * or the title's text and formatting. Each problem becomes a ResultInfo with a message, a negative
 * number and usually a locator beginning "1-5-OK=chart=". A null start node gives one not-found
 * result instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
    public class Check_S15
    {
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "s1501_99":
                    result = s1501_99(StartNode);
                    break;
                case "s1501_01":
                    result = s1501_01(StartNode);
                    break;
                case "s1501_02":
                    result = s1501_02(StartNode);
                    break;
                case "s1501_03":
                    result = s1501_03(StartNode);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Checks fonts. Title runs must use a typeface containing "細明體" or "ea". Each series must
        /// pair a Latin typeface containing "Times" with an East Asian one containing "細明體", either
        /// set on the series itself or inherited from the chart-wide text properties.
        /// </summary>
        private static List<ResultInfo> s1501_99(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // These flags come from the chart-wide text properties and serve as fallbacks for
                // series that set only one of the two typefaces: IsOnlyLatin when the Latin face
                // contains "Times", IsOnlyEa when the East Asian face contains "細明體" or "ea", and
                // IsLatin when both hold.
                Boolean IsLatin = false;
                Boolean IsOnlyLatin = false;
                Boolean IsOnlyEa = false;

                TORSALIONode chartNode = null;
                // Only direct children are scanned, and the last c:txPr wins when there are
                // several.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr")
                        chartNode = StartNode.subnodes[i];
                }

                if (chartNode != null)
                {
                    //取得整份文件中所有latin和ea標籤
                    TORSALIONode SheetNodeList_latin = TORSALIONodeHelper.SearchNodeByName(chartNode, "a:latin");
                    TORSALIONode SheetNodeList_ea = TORSALIONodeHelper.SearchNodeByName(chartNode, "a:ea");

                    // The flags stay false unless both a:latin and a:ea exist under the chart-wide
                    // text properties.
                    if (SheetNodeList_latin != null && SheetNodeList_ea != null)
                    {
                        //取得標籤attribute
                        TORSALIOAttribute att_latin = SheetNodeList_latin.attributes.Find(SheetNodeList_latin.ByAttrName("typeface"));
                        TORSALIOAttribute att_ea = SheetNodeList_ea.attributes.Find(SheetNodeList_ea.ByAttrName("typeface"));

                        if (att_latin != null && att_latin.value.Contains("Times"))
                            if (att_ea != null && (att_ea.value.Contains("細明體") || att_ea.value.Contains("ea")))
                                IsLatin = true;
                        if (att_latin != null && att_latin.value.Contains("Times"))
                            IsOnlyLatin = true;
                        if (att_ea != null && (att_ea.value.Contains("細明體") || att_ea.value.Contains("ea")))
                            IsOnlyEa = true;
                    }
                }

                //取得整份文件中所有title裡面的latin和ea標籤
                TORSALIONode ChartTitleNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // Collects every a:latin element under the first c:title.
                List<TORSALIONode> SheetNodeList = TORSALIONodeHelper.SearchNodesByName(ChartTitleNode, "a:latin");
                int OutLatin = 0;
                for (int i = 0; i < SheetNodeList.Count; i++)
                {
                    TORSALIOAttribute att = SheetNodeList[i].attributes.Find(SheetNodeList[i].ByAttrName("typeface"));
                    if (att != null)
                        if (!att.value.Contains("細明體") && !att.value.Contains("ea"))
                            OutLatin++;
                }
                // The title is wrong when any of its Latin faces fails the test, or when it sets
                // no Latin face at all and the chart-wide East Asian face did not pass either.
                // Both cases report the same message with -20.
                if (OutLatin > 0)
                    result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "1-5-OK=chart=ChartTitle=0"));
                else if (SheetNodeList.Count == 0 && !IsOnlyEa)
                    result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "1-5-OK=chart=ChartTitle=0"));

                //取得整份文件中所有c:ser裡面的latin和ea標籤
                List<TORSALIONode> SheetSerList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < SheetSerList.Count; i++)
                {
                    Boolean IsPass = false;
                    //取得標籤
                    TORSALIONode SheetNodeList_latin = TORSALIONodeHelper.SearchNodeByName(SheetSerList[i], "a:latin");
                    TORSALIONode SheetNodeList_ea = TORSALIONodeHelper.SearchNodeByName(SheetSerList[i], "a:ea");

                    // When a series sets both faces, only its own settings decide and the
                    // chart-wide flags are not consulted. Here the East Asian face must contain
                    // "細明體"; "ea" alone is not enough.
                    if (SheetNodeList_latin != null && SheetNodeList_ea != null)
                    {
                        int ScoreLaten_Ea = 0;
                        //取得標籤attribute
                        TORSALIOAttribute att_latin = SheetNodeList_latin.attributes.Find(SheetNodeList_latin.ByAttrName("typeface"));
                        TORSALIOAttribute att_ea = SheetNodeList_ea.attributes.Find(SheetNodeList_ea.ByAttrName("typeface"));
                        if (att_latin != null && att_latin.value.Contains("Times"))
                            ScoreLaten_Ea++;
                        if (att_ea != null && att_ea.value.Contains("細明體"))
                            ScoreLaten_Ea++;
                        if (ScoreLaten_Ea == 2)
                            IsPass = true;
                    }
                    else if (SheetNodeList_latin != null & IsOnlyEa)//新細明體
                    {
                        // Reached when the series sets a Latin face but no East Asian face, and
                        // the chart-wide East Asian face passed.
                        TORSALIOAttribute att_latin = SheetNodeList_latin.attributes.Find(SheetNodeList_latin.ByAttrName("typeface"));
                        if (att_latin != null && att_latin.value.Contains("Times"))
                            IsPass = true;
                    }
                    else if (SheetNodeList_ea != null & IsOnlyLatin)//細明體
                    {
                        // Reached when the series sets only an East Asian face and the chart-wide
                        // Latin face passed.
                        TORSALIOAttribute att_ea = SheetNodeList_ea.attributes.Find(SheetNodeList_ea.ByAttrName("typeface"));
                        if (att_ea != null && att_ea.value.Contains("細明體"))
                            IsPass = true;
                    }
                    else if (IsLatin)
                        IsPass = true;
                    else if (IsOnlyLatin && IsOnlyEa)
                        IsPass = true;

                    // The message numbers series from 1, while the locator keeps the zero-based
                    // index: the first series gives "資料標籤1" in the message and "=0" at the end of
                    // the locator.
                    if (!IsPass)
                        result.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "1-5-OK=chart=SeriesCollectionLabel=" + i));
                }
            }
            else
                result.Add(new ResultInfo("找不到【1-5-OK】之工作表", -20, ""));
            return result;
        }

        /// <summary>
        /// Checks that the chart is a 3-D pie with no explosion on a series, and that its cached
        /// c:v values are exactly the expected categories and counts.
        /// </summary>
        private static List<ResultInfo> s1501_01(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Only the first c:explosion found is inspected, and it fails the check only when
                // its parent is c:ser.
                if ((TORSALIONodeHelper.SearchNodeByName(StartNode, "c:pie3DChart") == null)
                    || (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion") != null && TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion").ParentNode.name == "c:ser")
                    )
                {
                    result.Add(new ResultInfo("圖表類型應為「立體圓形圖」", -50, "1-5-OK=chart=ChartArea=xlDialogChartType"));
                }

                List<TORSALIONode> SheetNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");

                // Works as a multiset: each matching value removes one entry. If "64" appears
                // twice, the first matches and the second is reported as a wrong source.
                List<String> DefVal = new List<string>() { "事假", "病假", "公假", "曠課", "64", "52", "44", "13" };

                for (int i = 0; i < SheetNodeList.Count; i++)
                {
                    Boolean Exits = false;
                    for (int a = 0; a < DefVal.Count; a++)
                    {
                        if (SheetNodeList[i].value == DefVal[a])
                        {
                            DefVal.RemoveAt(a);
                            Exits = true;
                            break;
                        }
                    }
                    // Values containing "班級" or "109" are let through without being matched or
                    // reported.
                    if (!Exits && !SheetNodeList[i].value.Contains("班級") && !SheetNodeList[i].value.Contains("109"))
                        result.Add(new ResultInfo("資料來源不正確：【" + SheetNodeList[i].value + "】為錯誤來源", -50, "1-5-OK=chart=ChartArea=xlDialogChartSourceData"));
                }

                // Any expected entry never seen among the cached values is reported as a missing
                // source.
                for (int i = 0; i < DefVal.Count; i++)
                {
                    result.Add(new ResultInfo("找不到資料來源：【" + DefVal[i] + "】", -50, "1-5-OK=chart=ChartArea=xlDialogChartSourceData"));
                }

            }
            else
                result.Add(new ResultInfo("找不到【1-5-OK】之工作表", -50, ""));
            return result;
        }
        /// <summary>
        /// Checks the data-label setup: a "0.0%" number format somewhere in the chart, no legend,
        /// and on the first series category name and percent shown, value and series name hidden,
        /// and labels at outEnd. Each failing condition adds its own -50 result.
        /// </summary>
        private static List<ResultInfo> s1501_02(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:numFmt", "formatCode", "0.0%") == null)
                    result.Add(new ResultInfo("比例應計算到小數點第二位，並將第三位四捨五入", -50, "1-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend") != null)
                    result.Add(new ResultInfo("應關閉圖例 以符合參考答案", -50, "1-5-OK=chart=Legend=0"));

                // Only the first series is inspected, so label options on later series are not
                // checked.
                TORSALIONode chartSer = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");

                if (TORSALIONodeHelper.SearchNodeByAttrVal(chartSer, "c:showCatName", "val", "1") == null)
                    result.Add(new ResultInfo("應顯示資料標籤之【類別名稱】 以符合參考答案", -50, "1-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(chartSer, "c:showPercent", "val", "1") == null)
                    result.Add(new ResultInfo("應顯示資料標籤之【百分比】 以符合參考答案", -50, "1-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(chartSer, "c:showVal", "val", "1") != null || TORSALIONodeHelper.SearchNodeByAttrVal(chartSer, "c:showSerName", "val", "1") != null)
                    result.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱】及【百分比】 才符合參考答案", -50, "1-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(chartSer, "c:dLblPos", "val", "outEnd") == null)
                    result.Add(new ResultInfo("資料標籤位置應置於【終點外側】 以符合參考答案", -50, "1-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
            }
            else
                result.Add(new ResultInfo("找不到【1-5-OK】之工作表", -50, ""));
            return result;
        }

        private static List<ResultInfo> s1501_03(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode ChartTitleNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");

                // The title text may be split across several a:t runs, so their texts are joined
                // before the comparison.
                List<TORSALIONode> TitleNodeList = TORSALIONodeHelper.SearchNodesByName(ChartTitleNode, "a:t");

                String ChartTitle = "";
                for (int i = 0; i < TitleNodeList.Count; i++)
                {
                    ChartTitle += TitleNodeList[i].value;
                }
                // Ordinary and non-breaking spaces are both removed so that spacing alone never
                // counts as a wrong character.
                ChartTitle = ChartTitle.Replace(" ", "");
                ChartTitle = ChartTitle.Replace("\u00A0", "");

                string RefVal = "109班假別比例圖";
                string NewChartTxt = ChartTitle;
                // Deletes every occurrence of each reference character, leaving only characters
                // the reference lacks. For example, "109班假別比例圖表" leaves "表", one foreign
                // character.
                for (int i = 0; i < RefVal.Length; i++)
                {
                    NewChartTxt = NewChartTxt.Replace(RefVal.Substring(i, 1), "");
                }
                // An empty title counts every reference character as missing: 9 characters, giving
                // 9 × -20 = -180.
                if (ChartTitle == "")
                    NewChartTxt = RefVal;

                // Foreign characters cost -20 each. When none remain but the text still differs,
                // the length difference is used instead, which catches missing or repeated
                // characters: "109班假別比例" has nothing foreign but is one character short, so -20.
                if (ChartTitle != "109班假別比例圖" && NewChartTxt.Length != 0)
                    result.Add(new ResultInfo("標題錯誤，找到" + NewChartTxt.Length + "個多餘或缺少的字", NewChartTxt.Length * -20, "1-5-OK=chart=ChartTitle=0"));
                else if (ChartTitle != "109班假別比例圖" && ChartTitle.Length != RefVal.Length)
                    result.Add(new ResultInfo("標題錯誤，找到" + Math.Abs(RefVal.Length - ChartTitle.Length) + "個多餘或缺少的字", Math.Abs(RefVal.Length - ChartTitle.Length) * -20, "1-5-OK=chart=ChartTitle=0"));

                // When the title carries an a:defRPr with attributes, italic may come from either
                // a:defRPr or a:rPr; otherwise only a:rPr is accepted. In both branches
                // a:solidFill and a:outerShdw are searched anywhere under the title, and each
                // failure costs -10.
                if (ChartTitleNode != null && TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr").attributes.Count > 0)
                {
                    // Overlay must be explicitly "0", so a title with no c:overlay element also
                    // fails the placement check.
                    TORSALIONode ChartTitlOption = TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "c:overlay", "val", "0");
                    TORSALIONode ChartTitleFormat = TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr");
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "i", "1") == null)
                        result.Add(new ResultInfo("圖表標題應為斜體", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:solidFill") == null)
                        result.Add(new ResultInfo("圖表標題應加外框", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:outerShdw") == null)
                        result.Add(new ResultInfo("圖表標題應加陰影", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitlOption == null)
                        result.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else
                {
                    // A missing title fails the italic, fill and overlay checks through the
                    // explicit null test.
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "i", "1") == null)
                        result.Add(new ResultInfo("圖表標題應為斜體", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:solidFill") == null)
                        result.Add(new ResultInfo("圖表標題應加外框", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:outerShdw") == null)
                        result.Add(new ResultInfo("圖表標題應加陰影", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));

                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "c:overlay", "val", "0") == null)
                        result.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "1-5-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
            }
            else
                result.Add(new ResultInfo("找不到【1-5-OK】之工作表", -50, ""));
            return result;
        }
    }
}
