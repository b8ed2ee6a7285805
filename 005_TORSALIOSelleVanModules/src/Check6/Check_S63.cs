/*
 * Grades an Office Open XML pie chart tree against fixed expectations and turns each unmet one
 * into a ResultInfo entry. Check lower-cases the step ID and routes it to one of twelve private
 * checks. Each check searches the same StartNode through TORSALIONodeHelper and builds its own new
 * list. An ID that matches no check yields an empty list, and every check returns a single entry
 * naming the missing 6-3-OK sheet when StartNode is null. The checks share no state, so they can
 * run in any order; SearchExplosion serves only s6301_08.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    public class Check_S63
    {
        /// <summary>
        /// StepDetailQuestionID must not be null, since ToLower is called on it directly. Reports
        /// starts empty, so an ID that matches no case returns an empty list, not null.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> Reports = new List<ResultInfo>();
            // Matching is case-insensitive through ToLower: "S6301_07" and "s6301_07" both reach
            // s6301_07. Each case replaces Reports with the list its check built.
            switch (StepDetailQuestionID.ToLower())
            {
                //依序為Sheet1樣貌
                case "s6301_99": Reports = s6301_99(StartNode); break;
                case "s6301_01": Reports = s6301_01(StartNode); break;
                case "s6301_02": Reports = s6301_02(StartNode); break;
                case "s6301_03": Reports = s6301_03(StartNode); break;
                case "s6301_04": Reports = s6301_04(StartNode); break;
                case "s6301_05": Reports = s6301_05(StartNode); break;
                case "s6301_06": Reports = s6301_06(StartNode); break;
                case "s6301_07": Reports = s6301_07(StartNode); break;
                case "s6301_08": Reports = s6301_08(StartNode); break;
                case "s6301_09": Reports = s6301_09(StartNode); break;
                case "s6301_10": Reports = s6301_10(StartNode); break;
                case "s6301_11": Reports = s6301_11(StartNode); break;
            }
            return Reports;
        }
        //標題與資料標籤文字格式 = 【細明體或新細明體 + Times New Roman】   
        private static List<ResultInfo> s6301_99(TORSALIONode StartNode)
        {
            // Checks two font rules. Every Latin typeface in the title must name 細明體 or contain
            // "ea". Each series must pair a Times Latin font with a 細明體 East Asian font, and the
            // chart-wide text properties supply whichever half a series leaves out.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                // These three flags describe only the chart-wide c:txPr, and they are not
                // exclusive. A Times Latin font with a 細明體 East Asian font sets all three, while
                // either font alone sets just its own flag.
                bool EnglishAndChinese = false;
                bool EnglishOnly = false;
                bool ChineseOnly = false;
                TORSALIONode titlePropertiesNode = null;
                // Only direct children are scanned, so c:txPr nodes inside the title or series are
                // ignored here. If several children match, the last one wins.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr") titlePropertiesNode = StartNode.subnodes[i];
                }
                if (titlePropertiesNode != null)
                {
                    TORSALIONode latinNode = TORSALIONodeHelper.SearchNodeByName(titlePropertiesNode, "a:latin");
                    TORSALIONode eaNode = TORSALIONodeHelper.SearchNodeByName(titlePropertiesNode, "a:ea");
                    // The flags are set only when both a:latin and a:ea exist; a c:txPr with just
                    // one of them leaves all three false.
                    if (latinNode != null && eaNode != null)
                    {
                        TORSALIOAttribute tableLatinAttr = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                        TORSALIOAttribute tableEAAttr = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                        // These are substring tests, so "新細明體" and "細明體" both qualify, as does any
                        // Latin face containing "Times".
                        if (tableLatinAttr != null && tableLatinAttr.value.Contains("Times"))
                            if (tableEAAttr != null && (tableEAAttr.value.Contains("細明體") || tableEAAttr.value.Contains("ea"))) EnglishAndChinese = true;
                        if (tableLatinAttr != null && tableLatinAttr.value.Contains("Times")) EnglishOnly = true;
                        if (tableEAAttr != null && (tableEAAttr.value.Contains("細明體") || tableEAAttr.value.Contains("ea"))) ChineseOnly = true;
                    }
                }


                // Counts title Latin typefaces that fail the rule. For example, runs with "Times
                // New Roman" and "新細明體" give 1, because in the title the Latin slot itself must
                // hold the Chinese face.
                int checkIfignored = 0;
                TORSALIONode titleNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> titlePureLatinNodes = TORSALIONodeHelper.SearchNodesByName(titleNode, "a:latin");
                for (int i = 0; i < titlePureLatinNodes.Count; i++)
                {
                    TORSALIOAttribute tableLatinAttr = titlePureLatinNodes[i].attributes.Find(titlePureLatinNodes[i].ByAttrName("typeface"));
                    if (tableLatinAttr != null)
                        if (!tableLatinAttr.value.Contains("細明體") && !tableLatinAttr.value.Contains("ea")) checkIfignored++;
                }
                // A title with no a:latin at all passes only when the chart-wide East Asian font
                // set ChineseOnly. Both failure paths add the same single entry, however many runs
                // fail.
                if (checkIfignored > 0)
                {
                    Reports.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "6-3-OK=chart=ChartTitle=0"));
                }
                else if (titlePureLatinNodes.Count == 0 && !ChineseOnly)
                {
                    Reports.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "6-3-OK=chart=ChartTitle=0"));
                }


                // The list holds the c:ser nodes. Each is judged on the a:latin and a:ea found
                // beneath it, and failures are numbered from 1, so the first series is reported as
                // 資料標籤1.
                List<TORSALIONode> serRelatedLatinNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                for (int i = 0; i < serRelatedLatinNodes.Count; i++)
                {
                    bool resultFlag = false;
                    TORSALIONode latinNode = TORSALIONodeHelper.SearchNodeByName(serRelatedLatinNodes[i], "a:latin");
                    TORSALIONode eaNode = TORSALIONodeHelper.SearchNodeByName(serRelatedLatinNodes[i], "a:ea");
                    // A series that carries both fonts must satisfy both by itself. Here an East
                    // Asian face counts only if it contains 細明體; the "ea" alternative used
                    // elsewhere does not apply.
                    if (latinNode != null && eaNode != null)
                    {
                        int ok = 0;
                        TORSALIOAttribute tableLatinAttr = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                        TORSALIOAttribute tableEAAttr = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                        if (tableLatinAttr != null && tableLatinAttr.value.Contains("Times")) ok++;
                        if (tableEAAttr != null && tableEAAttr.value.Contains("細明體")) ok++;
                        if (ok == 2) resultFlag = true;
                    }
                    else if (latinNode != null && ChineseOnly)
                    {
                        // With only a Latin font on the series, the East Asian half comes from the
                        // chart-wide settings, so ChineseOnly must hold and the series font must
                        // contain Times.
                        TORSALIOAttribute tableLatinAttr = latinNode.attributes.Find(latinNode.ByAttrName("typeface"));
                        if (tableLatinAttr != null && tableLatinAttr.value.Contains("Times")) resultFlag = true;
                    }
                    else if (eaNode != null && EnglishOnly)
                    {
                        // This is the mirror case: only an East Asian font on the series, with the
                        // Latin half supplied chart-wide through EnglishOnly. For example, series
                        // ea "新細明體" with chart-wide latin "Times New Roman" passes.
                        TORSALIOAttribute tableEAAttr = eaNode.attributes.Find(eaNode.ByAttrName("typeface"));
                        if (tableEAAttr != null && tableEAAttr.value.Contains("細明體")) resultFlag = true;
                    }
                    else if (EnglishAndChinese) resultFlag = true;
                    else if (EnglishOnly) resultFlag = true;
                    // A series whose own fonts match no branch above falls back on
                    // EnglishAndChinese or EnglishOnly, so a chart-wide Times Latin font alone
                    // lets it pass. Otherwise one entry is added per failing series.
                    if (resultFlag == false) Reports.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -20, "")); return Reports; }
            return Reports;
        }
        //將圖表設定為「立體圓形圖」
        private static List<ResultInfo> s6301_01(TORSALIONode StartNode)
        {
            // Passes when a c:pie3DChart exists and the c:explosion that SearchNodeByName finds,
            // if any, does not sit directly under c:ser. Exploding the whole series fails the
            // check; an explosion held by a c:dPt node does not trip it.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:pie3DChart");
                if (objectStartNode == null || (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion") != null && TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion").ParentNode.name=="c:ser"))
                {
                    Reports.Add(new ResultInfo("圖表類型應為「立體圓形圖」", -50, "6-3-OK=chart=ChartArea=xlDialogChartType"));
                    return Reports;
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //將「業務一課」「業務二課」「業務三課」「業務四課」設定為圖表所顯示的分別名稱
        private static List<ResultInfo> s6301_02(TORSALIONode StartNode)
        {
            // Checks category order and the percentage number format, adding at most one entry for
            // each.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");
                List<string> keyWordList = new List<string>();
                keyWordList.Add("業務一課");
                keyWordList.Add("業務二課");
                keyWordList.Add("業務三課");
                keyWordList.Add("業務四課");
                // Categories come from the c:cat of the c:ser found, so only that series' category
                // cache is compared.
                if (objectStartNode != null) objectStartNode = TORSALIONodeHelper.SearchNodeByName(objectStartNode, "c:cat");
                List<TORSALIONode> objectValueList = TORSALIONodeHelper.SearchNodesByName(objectStartNode, "c:v");
                int valueCount = 0;
                // Any count other than exactly four c:v values counts as one mismatch without
                // comparing. With four, each position must equal the list entry at the same index;
                // swapping 一課 and 二課 gives valueCount 2 but still only one entry.
                if (objectValueList.Count == 4)
                {
                    for (int i = 0; i < objectValueList.Count; i++)
                        if (objectValueList[i].value != keyWordList[i]) valueCount += 1;
                }
                else { valueCount += 1; }

                if (valueCount != 0) Reports.Add(new ResultInfo("資料應順序依「業務一課」「業務二課」「業務三課」「業務四課」順序排列", -50, "6-3-OK=chart=ChartArea=xlDialogChartSourceData"));

                // Needs some c:numFmt under StartNode whose formatCode is exactly "0.00%", the
                // two-decimal percentage format, so "0.0%" or "0%" fail.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:numFmt", "formatCode","0.00%") == null)
                {
                    Reports.Add(new ResultInfo("各課所佔之百分比應計算到小數點第二位，並將第三位四捨五入", -50, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //（B15：B18）
        private static List<ResultInfo> s6301_03(TORSALIONode StartNode)
        {
            // Compares the c:v values under the c:val node found against the four expected strings
            // as a multiset. A matched string is removed, so a repeated value can match only once,
            // and whatever remains afterwards is reported as missing.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:val");
                List<TORSALIONode> objectValueList = TORSALIONodeHelper.SearchNodesByName(objectStartNode, "c:v");
                List<string> keyWordList = new List<string>()
            {
                "498683280","678695422","702535430","601387170"
            };
                // Comparison is on exact text. For example, values [A, A, B, C] against expected
                // [A, B, C, D] report the second A as a wrong source and D as missing.
                for (int i = 0; i < objectValueList.Count; i++)
                {
                    bool findKeyWordFlag = false;
                    for (int j = 0; j < keyWordList.Count; j++)
                    {
                        if (objectValueList[i].value == keyWordList[j])
                        {
                            // The break right after RemoveAt means the shifted indices are never
                            // read in this pass.
                            keyWordList.RemoveAt(j);
                            findKeyWordFlag = true;
                            break;
                        }
                    }
                    // A value equal to 達成業績 is skipped rather than reported as a wrong source.
                    if (!findKeyWordFlag && objectValueList[i].value != "達成業績") Reports.Add(new ResultInfo("資料來源不正確：【" + objectValueList[i].value + "】為錯誤來源", -50, "6-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                }
                for (int i = 0; i < keyWordList.Count; i++)
                {
                    // Adds one entry for each expected string that was never matched.
                    Reports.Add(new ResultInfo("找不到資料來源：【" + keyWordList[i] + "】 (近三年之交易總和)", -50, "6-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //（C15：C18 )
        private static List<ResultInfo> s6301_04(TORSALIONode StartNode)
        {
            // Uses the same expected strings and matching as s6301_03, so for a given chart both
            // return the same entries.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:val");
                List<TORSALIONode> objectValueList = TORSALIONodeHelper.SearchNodesByName(objectStartNode, "c:v");
                List<string> keyWordList = new List<string>()
            {
                "498683280","678695422","702535430","601387170"
            };
                for (int i = 0; i < objectValueList.Count; i++)
                {
                    bool findKeyWordFlag = false;
                    for (int j = 0; j < keyWordList.Count; j++)
                    {
                        if (objectValueList[i].value == keyWordList[j])
                        {
                            keyWordList.RemoveAt(j);
                            findKeyWordFlag = true;
                            break;
                        }
                    }
                    if (!findKeyWordFlag && objectValueList[i].value != "達成業績") Reports.Add(new ResultInfo("資料來源不正確：【" + objectValueList[i].value + "】為錯誤來源", -50, "6-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                }
                for (int i = 0; i < keyWordList.Count; i++)
                {
                    Reports.Add(new ResultInfo("找不到資料來源：【" + keyWordList[i] + "】 (近三年之交易總和)", -50, "6-3-OK=chart=ChartArea=xlDialogChartSourceData"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //將圖表中心之數值類別名稱及百分比顯示
        private static List<ResultInfo> s6301_05(TORSALIONode StartNode)
        {
            // Reads the label flags of the c:ser found. c:showCatName and c:showPercent must each
            // occur with val 1. Any c:showVal or c:showSerName with val 1 adds one shared entry,
            // so at most three entries result.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");
                if (TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:showCatName", "val", "1") == null)
                    Reports.Add(new ResultInfo("應顯示資料標籤之【類別名稱(課別)】以符合參考答案", -20, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:showPercent", "val", "1") == null)
                    Reports.Add(new ResultInfo("應顯示資料標籤之【百分比】以符合參考答案", -20, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                // Only val "1" is searched, so a flag set to 0 or left absent counts as off.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:showVal", "val", "1") != null || TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:showSerName", "val", "1") != null)
                    Reports.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱(課別)】及【百分比】 才符合參考答案", -20, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //「頂新資訊公司近三年業績比例圖」
        private static List<ResultInfo> s6301_06(TORSALIONode StartNode)
        {
            // Compares the visible title text with the expected string, ignoring spaces, and
            // scales the number in the entry by how many characters are wrong.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> titleNodes = TORSALIONodeHelper.SearchNodesByName(objectStartNode, "a:t"); // 圖表標題節點
                string title = "";
                // A rich-text title can be split across several a:t runs, so the runs are joined
                // in the order SearchNodesByName returns them before comparing.
                for (int i = 0; i < titleNodes.Count; i++)
                {
                    title += titleNodes[i].value; // 取得全部含空白及多餘字元的標題字串
                }
                title = title.Replace(" ", ""); // 清除空白
                title = title.Replace("\u00A0", ""); // 清除不換行空白

                string standardString = "頂新資訊公司近三年業績比例圖"; // 正確的標題
                string uncheckString = title; // 尚未處理的字串
                // One occurrence of each character of the correct title is stripped, and each one
                // not found is added, so uncheckString keeps the extra and missing characters. A
                // reordering leaves nothing behind and is not reported.
                uncheckString = TORSALIONodeHelper.getExtraAndMissing(uncheckString, standardString);

                // An empty title is charged every character of the expected title, 14 in all, so
                // the entry carries 14 × -20 = -280.
                if (title == "") uncheckString = standardString; // 若原始字串為空則直接賦值

                // An exact match skips the count. Otherwise a title with one extra character
                // leaves uncheckString at length 1, and the entry carries -20.
                if ((title != "頂新資訊公司近三年業績比例圖") && (uncheckString.Length != 0)) // 清除後仍有剩餘文字，代表字串錯誤
                {
                    Reports.Add(new ResultInfo("標題錯誤，找到" + uncheckString.Length + "個多餘或缺少的字", uncheckString.Length * -20, "6-3-OK=chart=ChartTitle=0"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //標題字型=18，靠上置中、加背景、陰影
        private static List<ResultInfo> s6301_07(TORSALIONode StartNode)
        {
            // Checks four title properties and adds one entry for each that fails: size 18 pt,
            // c:overlay val 0, an a:solidFill, and an a:outerShdw somewhere under the title.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                // The branch depends on whether the title has an a:defRPr carrying any attributes.
                // DrawingML sizes are in hundredths of a point, so sz 1800 is 18 pt.
                if (objectStartNode != null && TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:defRPr").attributes.Count > 0)
                {
                    // c:overlay val 0 keeps the title from overlapping the plot area, and it is
                    // the only placement property read for the alignment entry.
                    TORSALIONode overlayNode = TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:overlay", "val", "0");
                    TORSALIONode titlePropertiesNode = TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:defRPr");
                    // This is a separate search by attribute value, not a read of the sz on
                    // titlePropertiesNode.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "a:defRPr", "sz", "1800") == null)
                        Reports.Add(new ResultInfo("圖表標題為18點", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (overlayNode == null)
                        Reports.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:solidFill") == null)
                        Reports.Add(new ResultInfo("圖表標題應加外框", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:outerShdw") == null) Reports.Add(new ResultInfo("圖表標題應加陰影", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
                else
                {
                    // Without a usable a:defRPr, the size may instead sit on a run's a:rPr. A
                    // missing title fails the first three checks outright.
                    if (objectStartNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "a:rPr", "sz", "1800") == null)
                        Reports.Add(new ResultInfo("圖表標題為18點", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (objectStartNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:overlay", "val", "0") == null)
                        Reports.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (objectStartNode == null || TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:solidFill") == null)
                        Reports.Add(new ResultInfo("圖表標題應加外框", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                    if (TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:outerShdw") == null) Reports.Add(new ResultInfo("圖表標題應加陰影", -10, "6-3-OK=chart=ChartTitle=xlDialogFontProperties"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        //所佔比例最多業務課別 列為「公司主要業績來源」
        private static List<ResultInfo> s6301_08(TORSALIONode StartNode)
        {
            // Only 業務三課 is tested. The entry is added when SearchExplosion finds that category not
            // exploded, or exploded alongside another point.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode bigResult = SearchExplosion(StartNode, "業務三課");
                if (bigResult == null) Reports.Add(new ResultInfo("將佔比例最多的業務課別：業務三課，單獨分離", -10, "6-3-OK=chart=SeriesCollectionPoints=3"));
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -10, "")); return Reports; }
            return Reports;
        }
        //資料標籤格式設定為1600
        private static List<ResultInfo> s6301_09(TORSALIONode StartNode)
        {
            // Checks data label size 16 pt (sz 1600) and label placement on the c:ser found. With
            // no series, both entries are added.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                string fatherFontSize = "";
                TORSALIONode realProperties;
                List<TORSALIONode> NodeList;
                NodeList = StartNode.subnodes;
                TORSALIONode objectStartNode = null;
                // Only a direct c:txPr child of StartNode supplies the inherited size, and that
                // size is used only when the series has no c:dLbls.
                for (int i = 0; i < NodeList.Count; i++)
                    if (NodeList[i].name == "c:txPr") objectStartNode = NodeList[i];
                if (objectStartNode != null)
                {
                    TORSALIONode txFontSize = TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:defRPr");
                    TORSALIOAttribute defSizeAttr = txFontSize.attributes.Find(txFontSize.ByAttrName("sz"));
                    if(defSizeAttr!=null)
                        fatherFontSize = defSizeAttr.value;
                }

                realProperties = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");
                if (realProperties != null)
                {
                    TORSALIONode dLblsNode = TORSALIONodeHelper.SearchNodeByName(realProperties, "c:dLbls"); // 資料標籤節點
                    if (dLblsNode != null)
                    {
                        int wrongFontSizeCount = 0;
                        List<TORSALIONode> subnodes = TORSALIONodeHelper.SearchNodesByName(dLblsNode, "a:defRPr");
                        List<TORSALIONode> subnodes2 = TORSALIONodeHelper.SearchNodesByName(dLblsNode, "a:rPr");
                        // Every a:defRPr and a:rPr under c:dLbls that carries sz must be 1600;
                        // nodes without sz are not counted.
                        for (int i = 0; i < subnodes.Count; i++)
                        {
                            if(subnodes[i].attributes.Find(subnodes[i].ByAttrName("sz"))!=null && subnodes[i].attributes.Find(subnodes[i].ByAttrName("sz")).value != "1600")
                                wrongFontSizeCount++;
                        }
                        for (int i = 0; i < subnodes2.Count; i++)
                        {
                            if (subnodes2[i].attributes.Find(subnodes2[i].ByAttrName("sz")) != null && subnodes2[i].attributes.Find(subnodes2[i].ByAttrName("sz")).value != "1600")
                                wrongFontSizeCount++;
                        }
                        // Because && binds tighter than ||, this reads as (no 1600 on either kind)
                        // || some other size. For example, one a:defRPr sz 1600 plus one a:rPr sz
                        // 1400 gives wrongFontSizeCount 1 and an entry.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dLblsNode, "a:defRPr", "sz", "1600") == null &&
                            TORSALIONodeHelper.SearchNodeByAttrVal(dLblsNode, "a:rPr", "sz", "1600") == null || wrongFontSizeCount>0)
                            Reports.Add(new ResultInfo("資料標籤格式應為16 點", -10, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                    }
                    else
                    { if(fatherFontSize != "1600") Reports.Add(new ResultInfo("資料標籤格式應為16 點", -10, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple")); }

                    int posError = 0;
                    // Each c:manualLayout is judged by the c:idx two levels above it. Idx values
                    // other than 0 to 3 are not range-checked, and a layout missing x or y is
                    // skipped.
                    List<TORSALIONode> manualLayoutList = TORSALIONodeHelper.SearchNodesByName(dLblsNode, "c:manualLayout");
                    for (int i = 0; i < manualLayoutList.Count; i++)
                    {
                        TORSALIOAttribute xAttr = TORSALIONodeHelper.SearchAttrByAttrName(manualLayoutList[i] ,"c:x", "val");
                        TORSALIOAttribute yAttr = TORSALIONodeHelper.SearchAttrByAttrName(manualLayoutList[i], "c:y", "val");
                        if (xAttr != null && yAttr != null)
                        {
                            double xVal = Convert.ToDouble(xAttr.value);
                            double yVal = Convert.ToDouble(yAttr.value);
                            TORSALIOAttribute idxAttr = TORSALIONodeHelper.SearchAttrByAttrName(manualLayoutList[i].ParentNode.ParentNode, "c:idx", "val");
                            if (idxAttr != null)
                            {
                                // Each axis outside its range for that idx adds one. For example,
                                // idx "1" with x 0.01 exceeds 0.004, so posError becomes 1 and the
                                // placement entry is added.
                                switch (idxAttr.value)
                                {
                                    case "0":
                                        if (xVal < -0.3 || xVal > 0.07) posError++;
                                        if (yVal < 0.01 || yVal > 0.22) posError++;
                                        break;
                                    case "1":
                                        if (xVal < -0.4 || xVal > 0.004) posError++;
                                        if (yVal < -0.39 || yVal > -0.01) posError++;
                                        break;
                                    case "2":
                                        if (xVal < -0.027 || xVal > 0.499) posError++;
                                        if (yVal < -0.48 || yVal > 0.032) posError++;
                                        break;
                                    case "3":
                                        if (xVal < -0.079 || xVal > 0.35) posError++;
                                        if (yVal < -0.02 || yVal > 0.24) posError++;
                                        break;
                                }
                            }
                        }
                    }
                    // A c:dLblPos of outEnd anywhere under the series also fails placement,
                    // whatever the manual offsets are.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(realProperties, "c:dLblPos", "val", "outEnd") != null || posError>0)
                        Reports.Add(new ResultInfo("資料標籤應置於所屬課別之內", -10, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                }
                else
                {
                    Reports.Add(new ResultInfo("資料標籤格式應為16 點", -10, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                    Reports.Add(new ResultInfo("資料標籤應置於所屬課別之內", -10, "6-3-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -20, "")); return Reports; }
            return Reports;
        }
        //將圖例刪除
        private static List<ResultInfo> s6301_10(TORSALIONode StartNode)
        {
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Any c:legend found under StartNode means the legend was kept, which adds one
                // entry.
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                if (objectStartNode != null) Reports.Add(new ResultInfo("應將圖例（Legend）刪除", -10, "6-3-OK=chart=Legend=0"));
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -10, "")); return Reports; }
            return Reports;
        }
        //將圖表設定為加粗外框
        private static List<ResultInfo> s6301_11(TORSALIONode StartNode)
        {
            // Checks the chart border width through the direct c:spPr child of StartNode, then
            // adds an advisory entry when the series shape lacks a solid fill.
            List<ResultInfo> Reports = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> realProperties = StartNode.subnodes;
                TORSALIONode objectStartNode = null;
                // The last direct c:spPr child wins; nested c:spPr nodes belong to other chart
                // parts and are not considered.
                for (int i = 0; i < realProperties.Count; i++)
                    if (realProperties[i].name == "c:spPr") objectStartNode = realProperties[i];
                if (objectStartNode != null)
                {
                    TORSALIONode line = TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:ln");
                    TORSALIOAttribute widthAttr = line != null ? line.attributes.Find(line.ByAttrName("w")) : null;
                    // A missing a:ln or w counts as width 0 and fails, and w must be an integer
                    // string for Convert.ToInt32. For example, w 19050 fails, while 28575 passes
                    // unless an a:noFill appears anywhere under this c:spPr.
                    int width = widthAttr != null ? Convert.ToInt32(widthAttr.value) : 0;
                    if (width < 28500 || TORSALIONodeHelper.SearchNodeByName(objectStartNode, "a:noFill") != null)
                        Reports.Add(new ResultInfo("圖表需加粗外框", -10, "6-3-OK=chart=ChartArea=0"));
                }
                else
                {
                    Reports.Add(new ResultInfo("圖表需加粗外框", -10, "6-3-OK=chart=ChartArea=0"));
                }
                TORSALIONode sersNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");
                if (sersNode != null)
                {
                    // The series' own c:spPr must hold an a:solidFill somewhere beneath it; a
                    // missing c:spPr fails the same way.
                    TORSALIONode spPropertyNode = TORSALIONodeHelper.SearchNodeByName(sersNode, "c:spPr");
                    // This entry carries 0 instead of a negative number and its message starts
                    // with 建議, so it is only a suggestion.
                    if (spPropertyNode == null || TORSALIONodeHelper.SearchNodeByName(spPropertyNode, "a:solidFill") == null)
                        Reports.Add(new ResultInfo("建議 - 圖表圖型需加外框，以符合參考答案", 0, "6-3-OK=chart=SeriesCollectionPoint=1"));
                }
            }
            else { Reports.Add(new ResultInfo("找不到【6-3-OK】之工作表", -50, "")); return Reports; }
            return Reports;
        }
        /// <summary>
        /// 搜尋是否有該字串，並回傳該字串外爆與否
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="bigChart"></param>
        /// <returns></returns>
        private static TORSALIONode SearchExplosion(TORSALIONode StartNode, string bigChart)
        {
            // Locates the category through a c:v node whose value holds bigChart. The idx
            // attribute on that node's parent is the point index that a c:dPt's c:idx must match.
            TORSALIONode allResultNode = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "c:v", bigChart); // 第一個搜尋到的節點
            if (allResultNode == null) return null; // 若不存在該字串則回傳 null
            TORSALIOAttribute idx_attr = allResultNode.ParentNode.attributes.Find(allResultNode.ParentNode.ByAttrName("idx")); // 該字串的 idx 編號
            TORSALIONode bigResult = null; // 若有找到外爆的課別則指定此節點
            // With no c:dPt nodes, no point is exploded, so bigResult stays null.
            List<TORSALIONode> dPtList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dPt");
            // With a single c:dPt, it must carry c:explosion and a c:idx equal to the category's
            // index.
            if (dPtList.Count == 1)
            {
                TORSALIONode objectStartNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dPt");
                if (objectStartNode != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(dPtList[0], "c:explosion") != null)
                        bigResult = TORSALIONodeHelper.SearchNodeByAttrVal(objectStartNode, "c:idx", "val", idx_attr.value);
                }
            }
            else if (dPtList.Count > 1)                 // 當做爆炸式圖表的節點數大於 1。
            {
                // Each exploded point adds one, and the target point takes its one back, so count
                // ends as the number of other exploded points. For example, points 0 and 2
                // exploded with target idx 2 give count 1 and a null result.
                int count = 0; // 其他課別外爆的數量
                for (int i = 0; i < dPtList.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(dPtList[i], "c:explosion") != null)
                    {
                        count++;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dPtList[i], "c:idx", "val", idx_attr.value) != null)
                        {
                            bigResult = TORSALIONodeHelper.SearchNodeByAttrVal(dPtList[i], "c:idx", "val", idx_attr.value);
                            count = count - 1;
                        }
                    }

                }
                if (count != 0)
                {
                    bigResult = null;
                } // 若其他課別也有外爆，則視為未單獨分離

            }
            return bigResult; // 回傳該課別
        }
    }
}
