/*
 * Grades one chart exercise by comparing a chart's XML node tree with fixed expected answers.
 * Check lower-cases the question id and passes the chart node step4 to the matching private
 * checker. Each checker walks the tree through TORSALIONodeHelper searches and returns its own new
 * list of ResultInfo entries, each holding a message and a negative score, so an empty list means
 * nothing was deducted. No state is shared between calls, and expected-answer tables are rebuilt
 * inside each call. When step4 is null, every checker adds fixed "chart not found" entries instead
 * of inspecting anything, and font sizes such as sz="1600" follow DrawingML, where sizes are in
 * hundredths of a point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
    public class Check_W13
    {
        /// <summary>
        /// Routes by question id, so StepDetailQuestionID must not be null because ToLower is
        /// called on it. Matching ignores case, so "D1301_05" reaches d1301_05. An id with no case,
        /// such as "d1301_04", takes the default branch and returns the empty list, which looks the
        /// same to the caller as an answer with no deductions.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Ret = new List<ResultInfo>();


            switch (StepDetailQuestionID.ToLower())
            {
                case "d1301_01":
                    Ret = d1301_01(StartNode, step4, ChartTarget);
                    break;
                case "d1301_02":
                    Ret = d1301_02(StartNode, step4, ChartTarget);
                    break;
                case "d1301_03":
                    Ret = d1301_03(StartNode, step4, ChartTarget);
                    break;
                case "d1301_05":
                    Ret = d1301_05(StartNode, step4, ChartTarget);
                    break;
                case "d1301_06":
                    Ret = d1301_06(StartNode, step4, ChartTarget);
                    break;
                case "d1301_07":
                    Ret = d1301_07(StartNode, step4, ChartTarget);
                    break;
                case "d1301_08":
                    Ret = d1301_08(StartNode, step4, ChartTarget);
                    break;
                case "d1301_09":
                    Ret = d1301_09(StartNode, step4, ChartTarget);
                    break;
                case "d1301_10":
                    Ret = d1301_10(StartNode, step4, ChartTarget);
                    break;
                default:
                    break;

            }

            return Ret;
        }

        #region Methods

        /// <summary>
        /// 檢查d1301_01
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_01(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // Without a chart the deduction is -220, the same as 11 missing characters at -20
            // each, since the standard title has 11 characters.
            if (step4 != null)
            {
                // The title text may be split over several a:t runs, so every run under c:title is
                // joined in document order before comparing. For example, runs "三月份" and
                // "各班曠缺課統計圖" join into the full standard.
                TORSALIONode Title = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                List<TORSALIONode> Texts = TORSALIONodeHelper.SearchNodesByName(Title, "a:t");

                string Value = "";

                for (int i = 0; i < Texts.Count; i++)
                {
                    Value += Texts[i].value;
                }

                #region  將空白刪除
                // Ordinary spaces and non-breaking spaces (U+00A0) are both removed, so spacing
                // between characters is never counted as an extra character.
                Value = Value.Replace(" ", "");
                Value = Value.Replace("\u00A0", "");
                #endregion

                string Standard = "三月份各班曠缺課統計圖";
                string NewStr = Value;

                // Deleting every character that occurs in Standard leaves only the extra
                // characters. Replace removes all occurrences, so a repeated standard character,
                // as in "三三月份...", leaves nothing behind and costs nothing.
                for (int i = 0; i < Standard.Length; i++)
                    NewStr = NewStr.Replace(Standard.Substring(i, 1), "");

                // Each standard character absent from the entry also costs 20 points.
                string Missing = Standard;
                // This is the mirror step: each character of the entry is deleted from Standard,
                // which leaves the standard characters the entry never used.
                for (int i = 0; i < Value.Length; i++)
                    Missing = Missing.Replace(Value.Substring(i, 1), "");
                // The penalty count is extra plus missing characters. For example, the entry
                // "三月份各班曠缺課統計表" leaves "表" as extra and "圖" as missing, so NewStr is "表圖", its
                // length is 2, and the result is one entry of -40.
                NewStr = NewStr + Missing;

                // With an empty entry, Missing already equals Standard, so NewStr holds all 11
                // characters and the score is -220.
                if (Value == "") NewStr = Standard;  //標題若未填寫，則顯示標準答案。

                // The entry must differ from the standard and leave leftovers to be penalised. An
                // entry using only the standard's characters in the wrong order is not penalised.
                if (Value != "三月份各班曠缺課統計圖" && NewStr.Length>0)
                    Result.Add(new ResultInfo("標題錯誤，找到" + NewStr.Length +"個多餘或缺少的字", NewStr.Length * (-20), ""));
            }
            else
                Result.Add(new ResultInfo("找不到圖表（缺少11個字）", -220, ""));

            return Result;
        }

        /// <summary>
        /// 檢查d1301_02
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_02(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                // If no c:barChart is found under step4, one -50 is added and both the type check
                // and the series order check are skipped, so the total is then -50.
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:barChart") == null)
                    Result.Add(new ResultInfo("未找到群組橫條圖", -50, ""));
                else
                {
                    // StandBarType is the first c:barChart found, and the direction and grouping
                    // are searched from it.
                    TORSALIONode StandBarType = TORSALIONodeHelper.SearchNodeByName(step4, "c:barChart");

                    // Both c:barDir val="bar" (horizontal bars in DrawingML) and c:grouping
                    // val="clustered" are needed. Failing either one or both costs a single -50.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(StandBarType, "c:barDir", "val", "bar") == null || TORSALIONodeHelper.SearchNodeByAttrVal(StandBarType, "c:grouping", "val", "clustered") == null)
                        Result.Add(new ResultInfo("群組橫條圖錯誤", -50, ""));

                    //順序為事假、病假、公假、曠課
                    List<TORSALIONode> Sers = TORSALIONodeHelper.SearchNodesByName(step4, "c:ser");
                    // Series are gathered from all of step4, not only from the bar chart node.
                    // Names are joined with "、" in document order, so the names 事假 and 病假 give
                    // "事假、病假".
                    string Sernames = "";

                    for (int i = 0; i < Sers.Count;i++)
                    {
                        // Sers[i] is overwritten in place, first with the series' c:tx node and
                        // then with its c:v node, so the list no longer holds the series nodes
                        // after this loop. A series without c:tx or c:v leaves null here, and
                        // it is read below as an empty name.
                        Sers[i] = TORSALIONodeHelper.SearchNodeByName(Sers[i], "c:tx");

                        if (Sers[i] != null)
                            Sers[i] = TORSALIONodeHelper.SearchNodeByName(Sers[i], "c:v");

                        string SerName = Sers[i] != null ? Sers[i].value : "";
                        // The separator depends on whether Sernames is still empty. An empty first
                        // name therefore adds nothing, and the next name is appended without a
                        // separator: the names "" then "病假" give "病假".
                        Sernames += Sernames == "" ? SerName : "、" + SerName;
                    }

                    // The comparison is exact. A fifth series, a missing one, a renamed one or a
                    // different order each fails it, costing one -50 in every case, and the
                    // message shows the names that were found.
                    if (Sernames != "事假、病假、公假、曠課")
                        Result.Add(new ResultInfo("【" + Sernames + "】圖表順序錯誤應為：事假、病假、公假、曠課", -50, ""));
                }
            }
            else
                Result.Add(new ResultInfo("找不到圖表", -50, ""));

            return Result;
        }

        /// <summary>
        /// 檢查d1301_03
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_03(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            // With no chart, a single -50 is returned. Otherwise every wrong, extra or missing
            // data point costs -50, and label settings add -50 per series and per setting.
            if (step4 != null)
            {
                #region 定義標準答案

                //我們定義的標準答案
                Dictionary<string, string> Dicst1 = new Dictionary<string, string>(); //事假
                // Expected values are held as strings keyed by class 104 to 107, in one dictionary
                // per series name. A matched entry is removed, so whatever remains at the end was
                // not found with the right value.
                Dicst1.Add("104", "51");
                Dicst1.Add("105", "35");
                Dicst1.Add("106", "28");
                Dicst1.Add("107", "22");

                Dictionary<string, string> Dicst2 = new Dictionary<string, string>(); //病假
                Dicst2.Add("104", "36");
                Dicst2.Add("105", "44");
                Dicst2.Add("106", "45");
                Dicst2.Add("107", "36");

                Dictionary<string, string> Dicst3 = new Dictionary<string, string>(); //公假
                Dicst3.Add("104", "26");
                Dicst3.Add("105", "2");
                Dicst3.Add("106", "21");
                Dicst3.Add("107", "22");

                Dictionary<string, string> Dicst4 = new Dictionary<string, string>(); //曠課
                Dicst4.Add("104", "24");
                Dicst4.Add("105", "25");
                Dicst4.Add("106", "20");
                Dicst4.Add("107", "18");
                #endregion

                #region 開始上面標準答案的查詢
                // Chk1 to Chk3 record settings on c:dLbls nodes that are not direct children of a
                // series, such as chart-level labels. When set, they excuse a series that lacks
                // showVal="1", or a series that shows category names or series names.
                bool Chk1 = false;
                bool Chk2 = false;
                bool Chk3 = false;

                // Every c:dLbls under step4 is returned here, series-level ones included, and the
                // parent test below separates the two kinds.
                List<TORSALIONode> dLbls1 = TORSALIONodeHelper.SearchNodesByName(step4, "c:dLbls");

                for (int i = 0; i < dLbls1.Count; i++)
                {
                    // A dLbls directly under c:ser is skipped here, because series-level settings
                    // are read from CurrSer in the loop below.
                    if (dLbls1[i].ParentNode.name != "c:ser")
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dLbls1[i], "c:showVal", "val", "1") != null)
                            Chk1 = true; //顯示值
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dLbls1[i], "c:showCatName", "val", "0") != null)
                            Chk2 = true; //類別名稱
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dLbls1[i], "c:showSerName", "val", "0") != null)
                            Chk3 = true; //數列名稱
                    }
                }


                List<TORSALIONode> Sers = TORSALIONodeHelper.SearchNodesByName(step4, "c:ser");
                for (int k = 0; k < Sers.Count; k++)
                {
                    // CurrSer keeps the series node because Sers[k] is overwritten with its c:tx
                    // and then its c:v node to read the series name, as in d1301_02.
                    TORSALIONode CurrSer = Sers[k];

                    string ValueTitleStr = "";

                    Sers[k] = TORSALIONodeHelper.SearchNodeByName(Sers[k], "c:tx");

                    if (Sers[k] != null)
                        Sers[k] = TORSALIONodeHelper.SearchNodeByName(Sers[k], "c:v");

                    ValueTitleStr = Sers[k] != null ? Sers[k].value : "";


                    //無資料標籤
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(CurrSer, "c:delete", "val", "1") != null)
                        Result.Add(new ResultInfo("應顯示" + ValueTitleStr + "資料標籤之【值】", -50, ""));
                    else if (TORSALIONodeHelper.SearchNodeByAttrVal(CurrSer, "c:showVal", "val", "1") == null)
                        if (!Chk1)
                            Result.Add(new ResultInfo("應顯示" + ValueTitleStr + "資料標籤之【值】", -50, ""));


                    // Showing category names or series names on a series costs -50 each, unless a
                    // chart-level dLbls sets the matching flag to "0".
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(CurrSer, "c:showCatName", "val", "1") != null)
                        if (!Chk2)
                            Result.Add(new ResultInfo("應取消顯示" + ValueTitleStr + "資料標籤之【類別名稱】以符合參考答案", -50, ""));

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(CurrSer, "c:showSerName", "val", "1") != null)
                        if (!Chk3)
                            Result.Add(new ResultInfo("應取消顯示" + ValueTitleStr + "資料標籤之【數列名稱】以符合參考答案", -50, ""));

                    // The check passes when there is no c:numFmt, when it has no formatCode, or
                    // when formatCode is "0_" or "General". Any other code, for example "0.0",
                    // costs -50. The first c:numFmt found from the series is the one read.
                    if (TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt") != null &&
                        TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").ByAttrName("formatCode")) != null &&
                        TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").ByAttrName("formatCode")).value != "0_" &&
                        TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").attributes.Find(TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:numFmt").ByAttrName("formatCode")).value != "General")
                        Result.Add(new ResultInfo(ValueTitleStr + "標籤數字格式應為整數數值", -50, ""));

                    #region 班別事假、病假、公假、曠課

                    // Category strings come from c:cat/c:strCache and values come from
                    // c:val/c:numCache. They are paired by position, so the j-th category goes
                    // with the j-th value, and ValGPs needs at least as many entries as CatGPs.
                    TORSALIONode CatData = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:cat"), "c:strCache");

                    List<TORSALIONode> CatGPs = TORSALIONodeHelper.SearchNodesByName(CatData, "c:v");

                    TORSALIONode ValData = TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(CurrSer, "c:val"), "c:numCache");

                    List<TORSALIONode> ValGPs = TORSALIONodeHelper.SearchNodesByName(ValData, "c:v");

                    for (int j = 0; j < CatGPs.Count; j++)
                    {
                        string CatStr = CatGPs[j].value;
                        string ValStr = ValGPs[j].value;

                        //數值用來比較的使用字串
                        string CatCmpStr = ValStr.Replace(" ", "");

                        //班別事假
                        if (ValueTitleStr == "事假" && Dicst1.ContainsKey(CatStr))
                        {
                            // A wrong value leaves the entry in place, so it is also reported
                            // as not found below.
                            if (Dicst1[CatStr] == CatCmpStr)
                                Dicst1.Remove(CatStr);
                            else
                                Result.Add(new ResultInfo("班級" + CatStr + " - " + ValueTitleStr + ValStr + " 為錯誤的內容，應為：" + Dicst1[CatStr], -50, ""));
                        }
                        //班別病假
                        else if (ValueTitleStr == "病假" && Dicst2.ContainsKey(CatStr))
                        {
                            if (Dicst2[CatStr] == CatCmpStr)
                                Dicst2.Remove(CatStr);
                            else
                                Result.Add(new ResultInfo("班級" + CatStr + " - " + ValueTitleStr + ValStr + " 為錯誤的內容，應為：" + Dicst2[CatStr], -50, ""));
                        }
                        //班別公假
                        else if (ValueTitleStr == "公假" && Dicst3.ContainsKey(CatStr))
                        {
                            if (Dicst3[CatStr] == CatCmpStr)
                                Dicst3.Remove(CatStr);
                            else
                                Result.Add(new ResultInfo("班級" + CatStr + " - " + ValueTitleStr + ValStr + " 為錯誤的內容，應為：" + Dicst3[CatStr], -50, ""));
                        }
                        //班別曠課
                        else if (ValueTitleStr == "曠課" && Dicst4.ContainsKey(CatStr))
                        {
                            if (Dicst4[CatStr] == CatCmpStr)
                                Dicst4.Remove(CatStr);
                            else
                                Result.Add(new ResultInfo("班級" + CatStr + " - " + ValueTitleStr + ValStr + " 為錯誤的內容，應為：" + Dicst4[CatStr], -50, ""));
                        }
                        else
                            Result.Add(new ResultInfo("班級" + CatStr + " - " + ValueTitleStr + ValStr + " 為多的或錯誤的內容", -50, ""));
                    }



                    #endregion


                }

                #region 將所有沒有被Check的值顯示出來

                #region 班別事假
                // Each remaining key costs -50. A wrong value is therefore counted twice, once
                // above and once here, for -100; for example, class 105 事假 given as 36 instead of
                // 35. With no series at all, all 16 keys remain, for -800.
                foreach (KeyValuePair<string, string> kvp in Dicst1)
                    Result.Add(new ResultInfo("找不到班級" + kvp.Key + " - " + "事假：" + kvp.Value, -50, ""));
                #endregion

                #region 班別病假
                foreach (KeyValuePair<string, string> kvp in Dicst2)
                    Result.Add(new ResultInfo("找不到班級" + kvp.Key + " - " + "病假：" + kvp.Value, -50, ""));
                #endregion

                #region 班別公假
                foreach (KeyValuePair<string, string> kvp in Dicst3)
                    Result.Add(new ResultInfo("找不到班級" + kvp.Key + " - " + "公假：" + kvp.Value, -50, ""));
                #endregion

                #region 班別曠課
                foreach (KeyValuePair<string, string> kvp in Dicst4)
                    Result.Add(new ResultInfo("找不到班級" + kvp.Key + " - " + "曠課：" + kvp.Value, -50, ""));
                #endregion
                #endregion
                #endregion
            }
            else
                Result.Add(new ResultInfo("找不到圖表", -50, ""));

            return Result;
        }

        /// <summary>
        /// 檢查d1301_05
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_05(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                // Only direct children of step4 are scanned, and the last c:spPr among them is
                // kept. Shape properties nested deeper, such as the plot area's, are not
                // considered here.
                List<TORSALIONode> chart = step4.subnodes;
                TORSALIONode spPr = null;

                for (int i = 0; i < chart.Count; i++)
                    if (chart[i].name == "c:spPr") spPr = chart[i];

                // The check runs only when that c:spPr exists, and it passes when an a:solidFill
                // is found under it. With a chart present, the result is at most one -10.
                if (spPr != null)
                {
                    //a:ln為外框線
                    TORSALIONode spPr_ln = TORSALIONodeHelper.SearchNodeByName(spPr, "a:ln");
                    if (TORSALIONodeHelper.SearchNodeByName(spPr, "a:solidFill") == null)
                        Result.Add(new ResultInfo("圖表需加外框", -10, ""));
                }
                
            }
            else
                Result.Add(new ResultInfo("找不到圖表", -10, ""));

            return Result;
        }

        /// <summary>
        /// 檢查d1301_06
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_06(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode ChartTitleNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");

                // The first branch applies when the title has an a:defRPr carrying at least one
                // attribute; there, size and italic may come from either a:defRPr or a:rPr. The
                // else branch accepts only a:rPr for them.
                if (ChartTitleNode != null && TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr").attributes.Count > 0)
                {
                    #region          圖表標題為16點+斜體+置於框內靠上置中對齊+外框+陰影
                    TORSALIONode AutoText_ = TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "c:overlay", "val", "0"); //置於框內靠上置中對齊


                    TORSALIONode ChTxTy_A = TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:defRPr");

                    
                    // sz="1600" means 16 points and i="1" means italic. Each of the five settings
                    // is a separate -10, so a title missing all of them loses -50.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:defRPr", "sz", "1600") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "sz", "1600") == null) Result.Add(new ResultInfo("圖表標題為16點", -10, "")); //16點
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "i", "1") == null) Result.Add(new ResultInfo("圖表標題為斜體", -10, "")); //斜體
                    // Placement is judged only by c:overlay val="0". The outline passes on any
                    // a:solidFill found under the title, and the shadow passes on any a:outerShdw.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "c:overlay", "val", "0") == null) Result.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "")); //置於框內靠上置中對齊
                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:solidFill") == null) Result.Add(new ResultInfo("圖表標題應加外框", -10, "")); //加外框
                    if (TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:outerShdw") == null) Result.Add(new ResultInfo("圖表標題應加陰影", -10, "")); //加陰影

                    #endregion
               
                }
                else
                {
                    // A missing title fails all five checks here, giving -50, the same total as
                    // the no-chart branch below.
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "sz", "1600") == null) Result.Add(new ResultInfo("圖表標題為16點", -10, "")); //16點
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "a:rPr", "i", "1") == null) Result.Add(new ResultInfo("圖表標題為斜體", -10, "")); //斜體
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(ChartTitleNode, "c:overlay", "val", "0") == null) Result.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, "")); //置於框內靠上置中對齊
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:solidFill") == null) Result.Add(new ResultInfo("圖表標題應加外框", -10, "")); //加外框
                    if (ChartTitleNode == null || TORSALIONodeHelper.SearchNodeByName(ChartTitleNode, "a:outerShdw") == null) Result.Add(new ResultInfo("圖表標題應加陰影", -10, "")); //加陰影
                }

            }
            else
            {
                // These five fixed entries mirror the five checks above, at -10 each.
                Result.Add(new ResultInfo("找不到圖表 - 圖表標題為16點", -10, "")); //圖表標題為16點"
                Result.Add(new ResultInfo("找不到圖表 - 圖表標題為斜體", -10, "")); //"圖表標題為斜體"
                Result.Add(new ResultInfo("找不到圖表 - 圖表標題應置於框內靠上置中對齊", -10, "")); //圖表標題應置於框內靠上置中對齊"
                Result.Add(new ResultInfo("找不到圖表 - 圖表標題應加外框", -10, "")); //圖表標題應加外框"
                Result.Add(new ResultInfo("找不到圖表 - 圖表標題應加陰影", -10, "")); //圖表標題應加陰影"
            }

            return Result;
        }

        /// <summary>
        /// 檢查d1301_07
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_07(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                // TmpAxTxtData holds the chart-wide default font size, read from the sz of
                // a:defRPr inside a c:txPr that is a direct child of step4, with the last such
                // child winning. It stays empty when there is none, and it serves as the fallback
                // for the 14-point checks. A c:txPr found here is expected to contain an a:defRPr.
                string TmpAxTxtData = "";

                List<TORSALIONode> chart = step4.subnodes;
                TORSALIONode ax_txPr = null;

                for (int i = 0; i < chart.Count; i++)
                    if (chart[i].name == "c:txPr") ax_txPr = chart[i];

                if (ax_txPr != null)
                {
                    TORSALIONode ax_a_txTy = TORSALIONodeHelper.SearchNodeByName(ax_txPr, "a:defRPr");

                    // The size is kept as its attribute text, for example "1400", and is later
                    // compared with literal strings.
                    TORSALIOAttribute ax_a_sz_12_ = ax_a_txTy.attributes.Find(ax_a_txTy.ByAttrName("sz")); //大小

                    if (ax_a_sz_12_ != null) TmpAxTxtData = ax_a_sz_12_.value; //大小
                }

                #region 縱軸座標標題：文字內容、14點、文字方向為「二字直列」

                // With the horizontal bars required by d1301_02, the category axis c:catAx is
                // drawn vertically. That is why the vertical-axis title is read from c:catAx and
                // the horizontal-axis title from c:valAx.
                TORSALIONode Ax = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");

                TORSALIONode Ax_Title = TORSALIONodeHelper.SearchNodeByName(Ax, "c:title");

                bool ChkAxTitle = false;
                // Vertical text means a vert attribute on the title's a:bodyPr whose lower-cased
                // value contains "vert", for example "wordArtVert" or "vert270".
                TORSALIOAttribute ChAxVert = TORSALIONodeHelper.SearchAttrByAttrName(Ax_Title, "a:bodyPr", "vert");
                if (ChAxVert != null)
                    if (ChAxVert.value.ToLower().Contains("vert"))
                    {
                        ChkAxTitle = true;
                    }

                // There is no deduction only when all three hold: the title exists, its text is
                // vertical, and its a:bodyPr has rot="0".
                if (Ax_Title != null && ChkAxTitle != false && TORSALIONodeHelper.SearchNodeByAttrVal(Ax_Title, "a:bodyPr", "rot", "0") != null)
                {
                    //container pass
                }
                else Result.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「二字直列」", -10, "")); //文字方向應為「二字直列」


                // The text "班級" is matched with SearchNodeByValue, while the horizontal title
                // below uses SearchNodeByValueContains for "節數".
                if (Ax_Title == null || TORSALIONodeHelper.SearchNodeByValue(Ax_Title, "a:t", "班級") == null)
                    Result.Add(new ResultInfo("找不到縱軸座標標題 內容應為「班級」", -10, "")); //內容應為「班級」

                // && binds tighter than ||, so the outer test reads: no title, or neither a:rPr
                // nor a:defRPr has sz="1400". The inner test then excuses it when the chart
                // default is "1400". For example, a title with no size of its own under a chart
                // txPr of sz="1400" gets no deduction, and neither does a missing title in that
                // case.
                if (Ax_Title == null || TORSALIONodeHelper.SearchNodeByAttrVal(Ax_Title, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(Ax_Title, "a:defRPr", "sz", "1400") == null)
                    if (TmpAxTxtData != "1400")
                        Result.Add(new ResultInfo("縱軸座標標題應為14點", -10, "")); //文字大小應為14點
                #endregion

                #region 橫軸座標標題：文字內容、14點、文字方向為「二字橫列」
                TORSALIONode HAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");

                TORSALIONode HAx_Title = TORSALIONodeHelper.SearchNodeByName(HAx, "c:title");

                bool ChkHAxTitle = false;

                // For the horizontal title, a missing vert attribute counts as horizontal. A vert
                // that is present must contain "horz" after lower-casing.
                TORSALIOAttribute HAx_Title_Node_A_ChVert = TORSALIONodeHelper.SearchAttrByAttrName(HAx_Title, "a:bodyPr", "vert");
                if (HAx_Title_Node_A_ChVert == null)
                    ChkHAxTitle = true;
                else
                {
                    if (HAx_Title_Node_A_ChVert.value.ToLower().Contains("horz"))
                        ChkHAxTitle = true;
                }


                // The direction is penalised when the title is missing, or when it has an a:bodyPr
                // whose vert is neither absent nor horizontal. A title with no a:bodyPr at all
                // passes.
                if (HAx_Title == null || TORSALIONodeHelper.SearchNodeByName(HAx_Title, "a:bodyPr") != null)
                {
                    if (HAx_Title == null || ChkHAxTitle != true)
                        Result.Add(new ResultInfo("找不到橫軸座標標題 文字方向應為「二字橫列」", -10, "")); //文字方向應為「二字橫列」
                }


                if (HAx_Title == null || TORSALIONodeHelper.SearchNodeByValueContains(HAx_Title, "a:t", "節數") == null) Result.Add(new ResultInfo("找不到橫軸座標標題 內容應為「節數」", -10, "")); //內容應為「節數」

                // This size check uses the same operator precedence and the same chart-default
                // fallback as the vertical title's size check.
                if (HAx_Title == null || TORSALIONodeHelper.SearchNodeByAttrVal(HAx_Title, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(HAx_Title, "a:defRPr", "sz", "1400") == null)
                    if (TmpAxTxtData != "1400")
                        Result.Add(new ResultInfo("橫軸座標標題應為14點", -10, "")); //文字大小應為14點

                TORSALIONode txt = TORSALIONodeHelper.SearchNodeByName(HAx, "c:txPr");

                #endregion

                #region 橫軸刻度：主要刻度間距為10、最小值為0、最大值為100

                // The scale is read from c:valAx: c:majorUnit 10, c:min 0 and c:max 100. Each one
                // costs a separate -10 when no node with that val is found.
                TORSALIONode ChMajUnit = TORSALIONodeHelper.SearchNodeByAttrVal(HAx, "c:majorUnit", "val", "10");
                if (ChMajUnit == null) Result.Add(new ResultInfo("橫軸的主要刻度間距為10", -10, "")); //10

                TORSALIONode ChType_Issue = TORSALIONodeHelper.SearchNodeByAttrVal(HAx, "c:min", "val", "0");
                if (ChType_Issue == null) Result.Add(new ResultInfo("橫軸的刻度最小值為0", -10, "")); //0

                TORSALIONode ChPeriod = TORSALIONodeHelper.SearchNodeByAttrVal(HAx, "c:max", "val", "100");
                if (ChPeriod == null) Result.Add(new ResultInfo("橫軸的刻度最大值為100", -10, "")); //100




                #endregion

            }
            else
            {
                #region Add ResultInfo
                // Nine fixed entries, one per check above, come to -90 in all.
                Result.Add(new ResultInfo("找不到圖表 - 縱軸座標標題 文字方向應為「二字直列」", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 縱軸座標標題 內容應為「班級」", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 縱軸座標標題 字型應為14點", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 文字方向應為「二字橫列」", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 內容應為「節數」", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 字型應為14點", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 橫軸的主要刻度間距應為10", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 橫軸的刻度最小值應為0", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標標題 橫軸的刻度最大值應為100", -10, ""));
                #endregion
            }

            return Result;
        }

        /// <summary>
        /// 檢查d1301_08
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_08(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                // This is the same chart-default size lookup as in d1301_07, used here as the
                // 12-point fallback.
                string TmpAxTxtData = "";

                List<TORSALIONode> chart = step4.subnodes;
                TORSALIONode ax_txPr = null;

                for (int i = 0; i < chart.Count; i++)
                    if (chart[i].name == "c:txPr") ax_txPr = chart[i];

                if (ax_txPr != null)
                {
                    TORSALIONode ax_a_txTy = TORSALIONodeHelper.SearchNodeByName(ax_txPr, "a:defRPr");

                    TORSALIOAttribute ax_a_sz_12_ = ax_a_txTy.attributes.Find(ax_a_txTy.ByAttrName("sz")); //大小


                    if (ax_a_sz_12_ != null) TmpAxTxtData = ax_a_sz_12_.value; //大小
                }


                #region 縱軸座標數字刻度：12點、斜體
                TORSALIONode chatAxis1 = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");

                // Every c:txPr under the category axis is collected and checked on its own, so one
                // axis can produce several deductions of the same kind.
                List<TORSALIONode> ChAm1_2 = TORSALIONodeHelper.SearchNodesByName(chatAxis1, "c:txPr");

                bool ch1 = true;

                //用來記錄有270的數量
                int TmpTxType_12 = 0;
                // TmpTxType_12 counts text blocks whose a:bodyPr has no rot attribute, and
                // TmpTxType_270 counts those whose rot contains "-60000000". If neither kind
                // occurs, size and italic are each penalised once and the per-block checks are
                // skipped.
                int TmpTxType_270 = 0;


                // With no text properties at all, italic is penalised here and the size is left to
                // the chart default in the else branch below.
                if (ChAm1_2.Count == 0)
                {
                    Result.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "")); //縱軸座標數字刻度應為斜體字型

                    ch1 = false;
                }
                else
                {
                    for (int j = 0; j < ChAm1_2.Count; j++)
                    {
                        TORSALIOAttribute TxTypeNode = TORSALIONodeHelper.SearchAttrByAttrName(ChAm1_2[j], "a:bodyPr", "rot");

                        if (TxTypeNode == null)
                            TmpTxType_12++;

                        if (TxTypeNode != null)
                        {
                            if (TxTypeNode.value.ToLower().Contains("-60000000"))
                                TmpTxType_270++;
                        }
                    }

                    if (TmpTxType_270 == 0 && TmpTxType_12 == 0)
                    {
                        Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "")); //縱軸座標數字刻度應為12 點字型
                        Result.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "")); //縱軸座標數字刻度應為斜體字型

                        ch1 = false;
                    }
                }

                if (ch1)
                {
                    for (int j = 0; j < ChAm1_2.Count; j++)
                    {
                        // The checks branch on whether a:bodyPr has a vert attribute. Without one,
                        // size and italic are checked for the block; with one, they are checked
                        // only when rot contains "-60000000".
                        TORSALIOAttribute ChVertHorKey = TORSALIONodeHelper.SearchAttrByAttrName(ChAm1_2[j], "a:bodyPr", "vert");
                        if (ChVertHorKey == null)
                        {
                            if (ChAm1_2 != null)
                            {
                                // The size is penalised only when no a:defRPr or a:rPr has sz 1200
                                // and a:defRPr carries some other sz. So a:defRPr sz="1100" costs
                                // -10, while an a:defRPr without sz costs nothing.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode chAx_ss = TORSALIONodeHelper.SearchNodeByName(ChAm1_2[j], "a:defRPr");
                                    if (chAx_ss != null && chAx_ss.attributes.Find(chAx_ss.ByAttrName("sz")) != null)
                                        Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));

                                }

                            }
                            else if (TmpAxTxtData != "1200")
                            {

                                Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));
                            }

                            // Italic needs i="1" on the block's a:defRPr or a:rPr.
                            if (ChAm1_2.Count == 0 || (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:rPr", "i", "1") == null))
                                Result.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "")); //縱軸座標數字刻度應為斜體字型
                        }
                        else
                        {
                            // A rot attribute that is absent, or that lacks "-60000000", gives no
                            // deduction in this branch.
                            TORSALIOAttribute ChTxTy_B_  = TORSALIONodeHelper.SearchAttrByAttrName(ChAm1_2[j], "a:bodyPr", "rot");
                            if (ChTxTy_B_ != null)
                                if (ChTxTy_B_.value.ToLower().Contains("-60000000"))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:rPr", "sz", "1200") == null)
                                    {
                                        TORSALIONode chAx_ss = TORSALIONodeHelper.SearchNodeByName(ChAm1_2[j], "a:defRPr");
                                        if (chAx_ss != null && chAx_ss.attributes.Find(chAx_ss.ByAttrName("sz")) != null)
                                            Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "")); //縱軸座標數字刻度應為12 點字型
                                    }
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm1_2[j], "a:rPr", "i", "1") == null) Result.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "")); //縱軸座標數字刻度應為斜體字型
                                }
                        }
                    }
                }
                else
                {
                    // This runs when the axis has no usable txPr. With no txPr at all only the
                    // chart-wide default size decides, and italic has already been penalised above.
                    if (ChAm1_2.Count == 0 && TmpAxTxtData != "1200")
                    {
                        Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "")); //縱軸座標數字刻度應為12 點字型
                    }
                }

                #endregion

                #region 橫軸座標數字刻度：12點、斜體

                // The value axis goes through the same sequence of checks as the category axis
                // above, with its own counters and flag.
                TORSALIONode chAm2 = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");

                List<TORSALIONode> ChAm2X = TORSALIONodeHelper.SearchNodesByName(chAm2, "c:txPr");

                bool ch2 = true;

                int TmpHTxType_12 = 0;
                int TmpHTxType_270 = 0;


                if (ChAm2X.Count == 0)
                {
                    Result.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, ""));

                    ch2 = false;
                }
                else
                {
                    for (int j = 0; j < ChAm2X.Count; j++)
                    {
                        TORSALIOAttribute TxTypeNode = TORSALIONodeHelper.SearchAttrByAttrName(ChAm2X[j], "a:bodyPr", "rot");

                        if (TxTypeNode == null)
                            TmpHTxType_12++;

                        if (TxTypeNode != null && TxTypeNode.value.ToLower().Contains("-60000000"))
                            TmpHTxType_270++;
                    }

                    if (TmpHTxType_270 == 0 && TmpHTxType_12 == 0)
                    {
                        Result.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, ""));
                        Result.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, ""));

                        ch2 = false;
                    }
                }

                if (ch2)
                {
                    for (int j = 0; j < ChAm2X.Count; j++)
                    {
                        TORSALIOAttribute ChVertHorKey = TORSALIONodeHelper.SearchAttrByAttrName(ChAm2X[j], "a:bodyPr", "vert");

                        if (ChVertHorKey == null)
                        {
                            if (ChAm2X != null)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode chAx_ss = TORSALIONodeHelper.SearchNodeByName(ChAm2X[j], "a:defRPr");
                                    if (chAx_ss != null && chAx_ss.attributes.Find(chAx_ss.ByAttrName("sz")) != null)
                                        Result.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, ""));

                                }

                            }
                            else if (TmpAxTxtData != "1200")
                            {

                                Result.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, ""));
                            }

                            if (ChAm2X.Count == 0 || (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:rPr", "i", "1") == null))
                                Result.Add(new ResultInfo("橫軸座標數字刻度應為斜體字型", -10, ""));

                        }
                        else
                        {
                            TORSALIOAttribute ChTxTy_B = TORSALIONodeHelper.SearchAttrByAttrName(ChAm2X[j], "a:bodyPr", "rot");
                            if (ChTxTy_B != null)
                                if (ChTxTy_B.value.ToLower().Contains("-60000000"))
                                {
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:rPr", "sz", "1200") == null)
                                    {
                                        TORSALIONode chAx_ss = TORSALIONodeHelper.SearchNodeByName(ChAm2X[j], "a:defRPr");
                                        if (chAx_ss != null && chAx_ss.attributes.Find(chAx_ss.ByAttrName("sz")) != null)
                                            Result.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, "")); //縱軸座標數字刻度應為12 點字型
                                    }
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ChAm2X[j], "a:rPr", "i", "1") == null) Result.Add(new ResultInfo("縱軸座標數字刻度應為斜體字型", -10, "")); //縱軸座標數字刻度應為斜體字型
                                }
                        }
                    }
                }
                else
                {
                    if (ChAm2X.Count == 0 && TmpAxTxtData != "1200")
                    {
                        Result.Add(new ResultInfo("橫軸座標數字刻度應為12 點字型", -10, "")); //橫軸座標數字刻度應為12 點字型
                    }
                }

                #endregion


                #region 清除格線、高低點連線、垂直線、漲跌線，繪圖區加外框線

                // Any major or minor gridlines on the category axis cost one -10, and the same
                // holds for the value axis, so gridlines cost at most -20.
                if (chatAxis1 != null && (TORSALIONodeHelper.SearchNodeByName(chatAxis1, "c:minorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(chatAxis1, "c:majorGridlines") != null))
                    Result.Add(new ResultInfo("請將圖表內多的水平格線清除", -10, ""));
                if (chAm2 != null && (TORSALIONodeHelper.SearchNodeByName(chAm2, "c:majorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(chAm2, "c:minorGridlines") != null))
                    Result.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, ""));

                // High-low lines, drop lines and up-down bars are each searched under step4, and
                // each one found costs -10.
                TORSALIONode ups_downs_hiLowLinesChk = TORSALIONodeHelper.SearchNodeByName(step4, "c:hiLowLines");
                if (ups_downs_hiLowLinesChk != null) Result.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, ""));

                TORSALIONode stickChk2 = TORSALIONodeHelper.SearchNodeByName(step4, "c:dropLines");
                if (stickChk2 != null) Result.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, ""));

                TORSALIONode ups_downsChk2 = TORSALIONodeHelper.SearchNodeByName(step4, "c:upDownBars");
                if (ups_downsChk2 != null) Result.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, ""));

                // The plot area must exist, because its subnodes are read directly. Only its
                // direct c:spPr children are considered, the last one winning, and the outline
                // passes when that c:spPr holds an a:solidFill.
                TORSALIONode plotArea1 = TORSALIONodeHelper.SearchNodeByName(step4, "c:plotArea");
                TORSALIONode spPr3 = null;

                for (int i = 0; i < plotArea1.subnodes.Count; i++)
                    if (plotArea1.subnodes[i].name == "c:spPr") spPr3 = plotArea1.subnodes[i];

                if (spPr3 == null)
                    Result.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, ""));
                else
                {
                    TORSALIONode spPr3_ln = TORSALIONodeHelper.SearchNodeByName(spPr3, "a:solidFill");
                    if (spPr3_ln == null)
                        Result.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, ""));
                }

                #endregion
            }
            else
            {
                // Only the four font checks get an entry when there is no chart; the gridline,
                // line and plot-area checks add nothing in that case.
                Result.Add(new ResultInfo("找不到圖表 - 縱軸座標數字刻度應為12 點字型", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 縱軸座標數字刻度應為斜體字型", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標數字刻度應為12 點字型", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 橫軸座標數字刻度應為斜體字型", -10, ""));
            }

            return Result;
        }

        /// <summary>
        /// 檢查d1301_09
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_09(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();

            if (step4 != null)
            {
                // This is the same chart-default size lookup, used here as the 10-point fallback
                // for the legend.
                string TmpAxTxtData = "";

                List<TORSALIONode> chart = step4.subnodes;
                TORSALIONode ax_txPr = null;

                for (int i = 0; i < chart.Count; i++)
                    if (chart[i].name == "c:txPr") ax_txPr = chart[i];

                if (ax_txPr != null)
                {
                    TORSALIONode ax_a_txTy = TORSALIONodeHelper.SearchNodeByName(ax_txPr, "a:defRPr");

                    TORSALIOAttribute ax_a_sz_12_ = ax_a_txTy.attributes.Find(ax_a_txTy.ByAttrName("sz")); //大小

                    if (ax_a_sz_12_ != null) TmpAxTxtData = ax_a_sz_12_.value; //大小
                }

                #region 圖例（Legend）：位於圖表右下方、10點字型、外框線
                TORSALIONode Legend = TORSALIONodeHelper.SearchNodeByName(step4, "c:legend");
                // A deduction is made when there is no legend, when c:legendPos with val="r" is
                // not found, or when no c:overlay val="0" is found under the legend. With no
                // legend the negated part is already true, so || skips the overlay search.
                if (!(Legend != null && TORSALIONodeHelper.SearchNodeByAttrVal(Legend, "c:legendPos", "val", "r") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(Legend, "c:overlay", "val", "0") == null)
                    Result.Add(new ResultInfo("圖例（Legend）應位於圖表的右側", -10, "")); //圖例位置應位於圖表的右側

                //x,y 為 0~1 的百分比位置，需 x >= 0.85 且 y >= 0.7
                if (Legend == null || TORSALIONodeHelper.SearchNodeByName(Legend, "c:y") == null ||
                TORSALIONodeHelper.SearchNodeByName(Legend, "c:x") == null)
                {
                    // A legend without c:x or c:y layout nodes fails the lower-right check.
                    Result.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "")); //圖例（Legend）應位於圖表的右下方
                }
                else
                {
                    // Position values are read from the val attributes of the c:x and c:y nodes
                    // found under the legend.
                    TORSALIOAttribute leg_x = TORSALIONodeHelper.SearchNodeByName(Legend, "c:x").attributes.Find(TORSALIONodeHelper.SearchNodeByName(Legend, "c:x").ByAttrName("val"));
                    TORSALIOAttribute leg_y = TORSALIONodeHelper.SearchNodeByName(Legend, "c:y").attributes.Find(TORSALIONodeHelper.SearchNodeByName(Legend, "c:y").ByAttrName("val"));
                    if (leg_x == null || leg_y == null)
                        Result.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "")); //圖例（Legend）應位於圖表的右下方
                    else if (Convert.ToDouble(leg_x.value) < 0.85 || Convert.ToDouble(leg_y.value) < 0.7)
                        Result.Add(new ResultInfo("圖例（Legend）應位於圖表的右下方", -10, "")); 
                }

               
                // By precedence, this deducts -10 only when three things hold: the legend is
                // missing or has no sz 1000 in a:defRPr or a:rPr; the chart default is not "1000";
                // and the legend is missing or its a:defRPr carries an sz. A legend whose a:defRPr
                // has sz="900" loses -10, while one without any sz loses nothing.
                if (Legend == null || TORSALIONodeHelper.SearchNodeByAttrVal(Legend, "a:defRPr", "sz", "1000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(Legend, "a:rPr", "sz", "1000") == null)
                    if (TmpAxTxtData != "1000")
                        if (Legend == null || TORSALIONodeHelper.SearchNodeByName(Legend, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(Legend, "a:defRPr").attributes.Find(TORSALIONodeHelper.SearchNodeByName(Legend, "a:defRPr").ByAttrName("sz")) != null)
                            Result.Add(new ResultInfo("圖例（Legend）字體應為10 點字型", -10, ""));  //區分圖例（Legend）字體幾點大


                // The outline needs an a:ln inside the legend's c:spPr. A missing legend also
                // costs -10 here, so a chart with no legend loses up to -40 in this method.
                if (Legend != null)
                {
                    TORSALIONode spPr9 = TORSALIONodeHelper.SearchNodeByName(Legend, "c:spPr");
                    if (spPr9 == null)
                        Result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(spPr9, "a:ln") == null)
                            Result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    }
                }
                else
                {
                    Result.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                }

              

                #endregion
            }
            else
            {
                // Three fixed entries cover position, font size and outline.
                Result.Add(new ResultInfo("找不到圖表 - 圖例（Legend）應位於圖表的右下方", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 圖例（Legend）字體應為10 點字型", -10, ""));
                Result.Add(new ResultInfo("找不到圖表 - 請將圖例設定外框線，以符合參考答案", -10, ""));
            }

            return Result;
        }

        /// <summary>
        /// 檢查d1301_10
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="step4"></param>
        /// <param name="ChartTarget"></param>
        /// <returns></returns>
        private static List<ResultInfo> d1301_10(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> Result = new List<ResultInfo>();
            if (step4 != null)
            {
                string TmpAxTxtData = "";

                List<TORSALIONode> chart = step4.subnodes;
                TORSALIONode ax_txPr = null;

                for (int i = 0; i < chart.Count; i++)
                    if (chart[i].name == "c:txPr") ax_txPr = chart[i];

                if (ax_txPr != null)
                {
                    TORSALIONode ax_a_txTy = TORSALIONodeHelper.SearchNodeByName(ax_txPr, "a:defRPr");

                    TORSALIOAttribute ax_a_sz_12_ = ax_a_txTy.attributes.Find(ax_a_txTy.ByAttrName("sz")); //大小

                    if (ax_a_sz_12_ != null) TmpAxTxtData = ax_a_sz_12_.value; //大小
                }

                #region 資料標籤字型應為10點

                // Every c:dLbls under step4 is scanned, chart-level and series-level alike, and
                // the first a:defRPr found in each one is read.
                List<TORSALIONode> ChAm7 = TORSALIONodeHelper.SearchNodesByName(step4, "c:dLbls");

                int Tm_ChAm7 = 0;

                for (int i = 0; i < ChAm7.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(ChAm7[i], "a:defRPr") != null)
                    {
                        TORSALIONode Ch = TORSALIONodeHelper.SearchNodeByName(ChAm7[i], "a:defRPr");

                        // Only an explicit sz other than "1000" counts. A dLbls without a:defRPr,
                        // or without sz, passes.
                        if (Ch != null && Ch.attributes.Find(Ch.ByAttrName("sz")) != null && Ch.attributes.Find(Ch.ByAttrName("sz")).value != "1000")
                            Tm_ChAm7++;
                    }
                }

                // Any number of offending label groups gives a single -10. For example, two series
                // with sz="900" make Tm_ChAm7 equal 2 but still cost only -10.
                if (Tm_ChAm7 > 0)
                    Result.Add(new ResultInfo("長條圖資料標記之字體應為10 點字型", -10, ""));  //長條圖資料標記之字體應為10 點字型
                #endregion

            }
            else
                Result.Add(new ResultInfo("找不到圖表", -10, ""));

            return Result;
        }
        #endregion
    }
}
