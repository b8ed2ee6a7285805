/*
 * Grades a chart, given as the parsed XML tree of its DrawingML chart part, against a fixed
 * reference chart and returns a list of deductions. Check lower-cases a step key and passes the
 * chart's start node to one of three private checks. One covers the fonts of the title and data
 * labels; one covers the chart type, data source, number format, legend and label options; one
 * covers the title text. Each check reads the tree through TORSALIONodeHelper lookups by node name
 * and attribute value, and adds a ResultInfo with a message, points and a "4-5-OK=chart=" locator
 * for each problem. No state is shared, so the checks run in any order; a null start node gives
 * one "sheet not found" entry instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check4
{
    public class Check_S45
    {
        /// <summary>
        /// 檢查器 主要檢查器，依據流程關鍵字分派檢查流程
        /// </summary>
        /// <param name="StepDetailQuestionID">流程關鍵字</param>
        /// <param name="StartNode">流程開始節點</param>
        /// <returns></returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {

            // Stays empty for an unknown key, which reaches the default case and adds nothing.
            List<ResultInfo> Result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "s4501_99":	//圖表字體
                    #region [S4501_99-1]
                    Result = s4501_99(StartNode);
                    #endregion
                    break;
                case "s4501_01":
                    #region [S4501_01-1] 檢查表格內容是否符合範例所示

                    //[參考答案]
                    //圖表類型應為分裂式立體圓形圖  
                    //資料來源正確(業務一課、業務二課、業務三課、業務四課)及(219769732、247867390、288444890、310152340)  
                    //比例應計算到小數點第二位，並將第三位四捨五入  
                    //不應顯示圖例  
                    //應顯示資料標籤之「類別名稱」及「百分比」   
                    //顯示的資料標籤應僅有「類別名稱」及「百分比」才符合參考答案  
                    //資料標籤位置應置於「終點外側」   
                    //應顯示指引線  

                    //提軎認證營業部門達成業績比例圖檢查器：

                    //* 圖表類型應為「分裂式立體圓形圖」    (-50)
                    Result = s4501_01(StartNode);

                    #endregion
                    break;

                case "s4501_02":
                    #region [S4501_02-1] 檢查表格內容是否符合範例所示

                    //標題無誤              

                    Result = s4501_02(StartNode);

                    #endregion
                    break;

                default:
                    break;
            }

            return Result;
        }
        /// <summary>
        /// s4501_99
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s4501_99(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Three flags describe the chart-wide default text properties: mainTitle when both
                // fonts qualify, Data when the Latin font contains "Times", and study when the
                // East Asian font contains "細明體" or "ea". They serve as fallbacks for the title
                // and series tests below.
                bool mainTitle = false;
                bool Data = false;
                bool study = false;

                TORSALIONode chart = null;
                // Only direct children of the start node are scanned for c:txPr, and the last one
                // found is used; a c:txPr nested inside the title or a series is not taken as the
                // default here.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "c:txPr")
                        chart = StartNode.subnodes[i];
                }

                if (chart != null)
                {
                    TORSALIONode latin = TORSALIONodeHelper.SearchNodeByName(chart, "a:latin");
                    TORSALIONode ea = TORSALIONodeHelper.SearchNodeByName(chart, "a:ea");
                    // The flags are set only when both a:latin and a:ea exist under that c:txPr;
                    // if either one is absent, all three stay false.
                    if (latin != null && ea != null)
                    {
                        TORSALIOAttribute latinType = latin.attributes.Find(latin.ByAttrName("typeface"));
                        TORSALIOAttribute eaType = ea.attributes.Find(ea.ByAttrName("typeface"));
                        if (latinType != null && latinType.value.Contains("Times"))
                            if (eaType != null && (eaType.value.Contains("細明體") || eaType.value.Contains("ea")))
                                mainTitle = true;

                        if (latinType != null && latinType.value.Contains("Times"))
                            Data = true;
                        if (eaType != null && (eaType.value.Contains("細明體") || eaType.value.Contains("ea")))
                            study = true;
                    }
                }


                int errorFontName = 0;
                // Every a:latin typeface in the title is tested for "細明體" or "ea", so the title's
                // Latin font must also name a Ming typeface.
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> a_latinsTitle = TORSALIONodeHelper.SearchNodesByName(title, "a:latin");
                for (int i = 0; i < a_latinsTitle.Count; i++)
                {
                    TORSALIOAttribute typeface = a_latinsTitle[i].attributes.Find(a_latinsTitle[i].ByAttrName("typeface"));
                    if (typeface != null)
                        if (typeface.value.Contains("細明體") == false && typeface.value.Contains("ea") == false)
                            errorFontName++;
                }
                // Any nonconforming title font costs -20; a title with no a:latin of its own
                // passes only if the chart-wide East Asian font qualified.
                if (errorFontName > 0)
                    Result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "4-5-OK=chart=ChartTitle=0"));
                else if (a_latinsTitle.Count == 0 && !study)
                    Result.Add(new ResultInfo("圖表標題應為：新細明體或細明體", -20, "4-5-OK=chart=ChartTitle=0"));

                //資料標籤
                List<TORSALIONode> Series = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:ser");
                // Each series is judged on the first a:latin and a:ea found under it. With both,
                // the Latin font must contain "Times" and the East Asian one "細明體". With only
                // a:latin, it must contain "Times" and study must be set; with only a:ea, it must
                // contain "細明體" and Data must be set. When none of these branches applies,
                // mainTitle or Data alone is enough.
                for (int i = 0; i < Series.Count; i++)
                {
                    bool hasSomeData = false;
                    TORSALIONode a_latinsData = TORSALIONodeHelper.SearchNodeByName(Series[i], "a:latin");
                    TORSALIONode a_eaData = TORSALIONodeHelper.SearchNodeByName(Series[i], "a:ea");
                    if (a_latinsData != null && a_eaData != null)
                    {
                        int count = 0;
                        TORSALIOAttribute typeface = a_latinsData.attributes.Find(a_latinsData.ByAttrName("typeface"));
                        TORSALIOAttribute typeface2 = a_eaData.attributes.Find(a_eaData.ByAttrName("typeface"));
                        if (typeface != null && typeface.value.Contains("Times")) count++;
                        if (typeface2 != null && typeface2.value.Contains("細明體")) count++;

                        if (count == 2) hasSomeData = true;
                    }
                    else if (a_latinsData != null & study)
                    {
                        TORSALIOAttribute typeface = a_latinsData.attributes.Find(a_latinsData.ByAttrName("typeface"));
                        if (typeface != null && typeface.value.Contains("Times")) hasSomeData = true;
                    }
                    else if (a_eaData != null & Data)
                    {
                        TORSALIOAttribute typeface = a_eaData.attributes.Find(a_eaData.ByAttrName("typeface"));
                        if (typeface != null && typeface.value.Contains("細明體")) hasSomeData = true;
                    }
                    else if (mainTitle)
                        hasSomeData = true;
                    else if (Data)
                        hasSomeData = true;

                    // Costs -20 per failing series; the message counts from 1 while the locator
                    // index counts from 0, so the second series gives "資料標籤2" and "…=1".
                    if (!hasSomeData)
                        Result.Add(new ResultInfo("資料標籤" + (i + 1) + " 字型設定錯誤", -20, "4-5-OK=chart=SeriesCollectionLabel=" + i));
                }
            }
            else
            { Result.Add(new ResultInfo("找不到【4-5-OK】之工作表", -20, "")); }

            return Result;
        }

        /// <summary>
        /// S4501_01 檢查表格內容是否符合範例所示
        /// </summary>
        /// <param name="StartNode">流程開始節點(sheetX.xml)</param>
        /// <returns></returns>
        private static List<ResultInfo> s4501_01(TORSALIONode StartNode)
        {

            List<ResultInfo> Result = new List<ResultInfo>();

            // The type test needs a c:pie3DChart node and a c:explosion whose parent is c:ser, so
            // an explosion set only for one data point under c:dPt fails. A null start node costs
            // one -50 instead of all the tests.
            if (StartNode != null)
            {
                //main process
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "c:pie3DChart") == null
                    || TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion") == null
                    || TORSALIONodeHelper.SearchNodeByName(StartNode, "c:explosion").ParentNode.name != "c:ser")
                { Result.Add(new ResultInfo("圖表類型應為「分裂式立體圓形圖」", -50, "4-5-OK=chart=ChartArea=xlDialogChartType")); }

                // 資料來源
                #region 資料來源
                List<TORSALIONode> Ycoordinates1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:v");
                // Every c:v node anywhere in the chart is matched against these four category
                // labels and four values.
                List<string> returnResults = new List<string> { "業務一課", "業務二課", "業務三課", "業務四課"
                                                               , "219769732", "247867390", "288444890" ,"310152340"
                                                               };
                for (int j = 0; j < Ycoordinates1.Count; j++)
                {
                    bool isFound = false;
                    for (int i = 0; i < returnResults.Count; i++)
                    {
                        // The match is exact; each expected entry is consumed once, so a duplicate
                        // cached value is reported as a wrong source.
                        if (Ycoordinates1[j].value == returnResults[i])
                        {
                            returnResults.RemoveAt(i);
                            isFound = true;
                            break;
                        }
                    }
                    // A c:v containing "達成業績" is neither expected nor charged.
                    if (!isFound && !Ycoordinates1[j].value.Contains("達成業績"))
                        Result.Add(new ResultInfo("資料來源不正確：【" + Ycoordinates1[j].value + "】為錯誤來源", -50, "4-5-OK=chart=ChartArea=xlDialogChartSourceData"));
                }

                // Each expected label or value that no c:v matched costs -50.
                for (int i = 0; i < returnResults.Count; i++)
                {
                    Result.Add(new ResultInfo("找不到資料來源：【" + returnResults[i] + "】", -50, "4-5-OK=chart=ChartArea=xlDialogChartSourceData"));
                }
                #endregion

                #region 0.00% 比例應計算到小數點第二位，並將第三位四捨五入

                // Any c:numFmt in the chart whose formatCode is exactly "0.00%" satisfies the
                // rounding rule; "0.0%" or "0%" costs -50.
                TORSALIONode formatCode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:numFmt", "formatCode", "0.00%");

                if (formatCode == null)
                    Result.Add(new ResultInfo("比例應計算到小數點第二位，並將第三位四捨五入", -50, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));

                #endregion

                #region HRM 不應顯示圖例
                // Any c:legend node, whatever its settings, counts as a shown legend.
                TORSALIONode Legend = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:legend");
                if (Legend != null)
                    Result.Add(new ResultInfo("應關閉圖例 以符合參考答案", -50, "4-5-OK=chart=Legend=0"));
                #endregion

                // Only the first series is inspected for label settings; a flag set on another
                // series is not seen.
                TORSALIONode Ser = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:ser");
                #region HRM 應顯示資料標籤之「類別名稱」
                // A flag counts only when a node of that name with val="1" exists under the
                // series; an absent node and val="0" both fail.
                TORSALIONode val = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:showCatName", "val", "1");
                if (val == null)
                    Result.Add(new ResultInfo("應顯示資料標籤之【類別名稱】 以符合參考答案", -50, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                #endregion
                #region HRM 應顯示資料標籤之「百分比」
                val = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:showPercent", "val", "1");
                if (val == null)
                    Result.Add(new ResultInfo("應顯示資料標籤之【百分比】 以符合參考答案", -50, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                #endregion
                #region HRM 顯示的資料標籤應僅有「類別名稱」及「百分比」才符合參考答案
                // Value labels and series-name labels together add a single -50, not one each.
                val = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:showVal", "val", "1");
                TORSALIONode showSerName = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:showSerName", "val", "1");
                if (val != null
                    || showSerName != null)
                    Result.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱】及【百分比】 才符合參考答案", -50, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                #endregion
                #region HRM 資料標籤位置應置於「終點外側」
                // The label position must be exactly "outEnd".
                val = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:dLblPos", "val", "outEnd");
                if (val == null)
                    Result.Add(new ResultInfo("資料標籤位置應置於【終點外側】 以符合參考答案", -50, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                #endregion
                #region HRM 應顯示指引線
                val = TORSALIONodeHelper.SearchNodeByAttrVal(Ser, "c:showLeaderLines", "val", "1");
                // Leader lines are reported with 0 points, so the message appears without lowering
                // the score.
                if (val == null)
                    Result.Add(new ResultInfo("資料標籤應顯示【指引線】 以符合參考答案", 0, "4-5-OK=chart=SeriesCollectionDataLabels=xlDialogChartOptionsDataLabelMultiple"));
                #endregion

            }
            else
            { Result.Add(new ResultInfo("找不到【4-5-OK】之工作表", -50, "")); }

            return Result;
        }
        /// <summary>
        /// 標題無誤    
        /// </summary>
        /// <param name="StartNode">流程開始節點(sheetX.xml)</param>
        /// <returns></returns>
        private static List<ResultInfo> s4501_02(TORSALIONode StartNode)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (StartNode != null)
            {
                #region 尋找標題
                // All a:t text runs in the title are joined in document order, since a title may
                // be split across several runs.
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:title");
                List<TORSALIONode> AT = TORSALIONodeHelper.SearchNodesByName(title, "a:t");
                string word = "";
                for (int j = 0; j < AT.Count; j++)
                {
                    word += AT[j].value;
                }
                #endregion
                // ASCII spaces and the no-break space U+00A0 are removed, so "營業部門 達成業績比例圖" counts
                // as correct.
                word = word.Replace(" ", "");
                word = word.Replace("\u00A0", "");
                string Data = "營業部門達成業績比例圖";

                string sub = word;
                // One occurrence of each expected character is deleted, and each one not found is
                // added, leaving the extra and missing characters. For example "營業部門達成業績比例圖X"
                // leaves "X", so the deduction is -20, and "營業部門業績比例圖X" also misses 達成, for -60.
                sub = TORSALIONodeHelper.getExtraAndMissing(sub, Data);
                // With no title text, every expected character counts as missing: 11 characters,
                // -220.
                if (word == "") sub = Data;

                // The exact title always passes; otherwise the deduction is -20 for each character
                // in sub.
                if (word != "營業部門達成業績比例圖" && sub.Length != 0)
                    Result.Add(new ResultInfo("標題錯誤，找到" + sub.Length + "個多餘或缺少的字", (sub.Length * -20), "4-5-OK=chart=ChartTitle=0"));
            }
            else
            { Result.Add(new ResultInfo("找不到【4-5-OK】之工作表", -50, "")); }

            return Result;
        }
    }
}
