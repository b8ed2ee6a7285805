/*
 * Grades the answer to question W63, a 3-D pie chart, by running one rule per step ID against the
 * parsed chart XML tree. Check lowercases the step ID, sends it to the matching private rule, and
 * returns that rule's list of ResultInfo entries, each a message with a score deduction, or zero
 * for advice only. Every rule reads step3 as the chart node and reports a -50 "chart not found"
 * when it is null; none of the rules read StartNode or ChartTarget. SearchExplosion serves the
 * separated-slice rule, and the rules share no state, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Buffer;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
    /// <summary>
    /// 題目 W63（立體圓形圖）之閱卷檢查規則
    /// </summary>
    public class Check_W63
    {
        /// <summary>
        /// StepDetailQuestionID must not be null because ToLower is called on it. Matching ignores
        /// case, so "D6301_05" selects the same rule as "d6301_05".
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {
            // An ID with no matching case, "d6301_01" included, returns this empty list, which
            // means no deductions.
            List<ResultInfo> OutputResult = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d6301_02":
                    OutputResult = d6301_02(StartNode, step3, ChartTarget);
                    break;
                case "d6301_03":
                    OutputResult = d6301_03(StartNode, step3, ChartTarget);
                    break;
                case "d6301_04":
                    OutputResult = d6301_04(StartNode, step3, ChartTarget);
                    break;
                case "d6301_05":
                    OutputResult = d6301_05(StartNode, step3, ChartTarget);
                    break;
                case "d6301_06":
                    OutputResult = d6301_06(StartNode, step3, ChartTarget);
                    break;
                case "d6301_07":
                    OutputResult = d6301_07(StartNode, step3, ChartTarget);
                    break;
                case "d6301_08":
                    OutputResult = d6301_08(StartNode, step3, ChartTarget);
                    break;
                case "d6301_09":
                    OutputResult = d6301_09(StartNode, step3, ChartTarget);
                    break;
                case "d6301_10":
                    OutputResult = d6301_10(StartNode, step3, ChartTarget);
                    break;
                case "d6301_11":
                    OutputResult = d6301_11(StartNode, step3, ChartTarget);
                    break;
                case "d6301_12":
                    OutputResult = d6301_12(StartNode, step3, ChartTarget);
                    break;
            }

            return OutputResult;
        }
        /// <summary>
        /// Fails with -50 when the chart has no c:pie3DChart, or when the c:explosion node that is
        /// found sits directly under c:ser. An explosion at that level applies to the whole series.
        /// An explosion under a single c:dPt does not fail here, which is the case d6301_09
        /// requires.
        /// </summary>
        private static List<ResultInfo> d6301_02(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {// 確認圖表類型為立體圓形圖"
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                // SearchNodeByName runs twice for c:explosion; the second call reads ParentNode
                // only after the first has shown a node exists.
                if ((TORSALIONodeHelper.SearchNodeByName(step3, "c:pie3DChart") == null) || ((TORSALIONodeHelper.SearchNodeByName(step3, "c:explosion") != null) && (TORSALIONodeHelper.SearchNodeByName(step3, "c:explosion").ParentNode.name == "c:ser")))
                    ResultBuffer.Add(new ResultInfo("圖表類型應為「立體圓形圖」", -50));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Checks two things: the category labels of the first series must be in a fixed order, and
        /// a percentage number format with two decimals must exist somewhere in the chart.
        /// </summary>
        private static List<ResultInfo> d6301_03(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//業務一課、業務二課、業務三課、業務四課順序以列表左至右的順序。
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                // Only the first c:ser is examined, and its categories come from the c:v nodes
                // under its c:cat.
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:ser");
                List<string> StingBuffer = new List<string>();
                StingBuffer.Add("業務一課");
                StingBuffer.Add("業務二課");
                StingBuffer.Add("業務三課");
                StingBuffer.Add("業務四課");
                if (BufferNode != null)
                    BufferNode = TORSALIONodeHelper.SearchNodeByName(BufferNode, "c:cat");
                List<TORSALIONode> listBuffer = TORSALIONodeHelper.SearchNodesByName(BufferNode, "c:v");
                int err = 0;
                // Exactly four labels are required. Five labels give a single error whatever their
                // text, because the loop is skipped.
                if (listBuffer.Count == 4)
                {
                    // Labels are compared position by position. "業務二課" in first place gives at
                    // least one mismatch, and every mismatch still produces only one -50 entry.
                    for (int i = 0; i < listBuffer.Count; i++)
                    {
                        if (listBuffer[i].value != StingBuffer[i])
                            err++;
                    }
                }
                else
                    err++;
                if (err != 0)
                    ResultBuffer.Add(new ResultInfo("資料應順序依「業務一課」「業務二課」「業務三課」「業務四課」順序排列", -50));

                // The whole chart is searched, so a c:numFmt with formatCode "0.00%" anywhere,
                // such as on the data labels, passes.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:numFmt", "formatCode", "0.00%") == null)
                    ResultBuffer.Add(new ResultInfo("各課所佔之百分比應計算到小數點第二位，並將第三位四捨五入", -50));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Checks the value cells of the first c:val against four expected strings, with -50 for
        /// each wrong value and for each expected value that is missing.
        /// </summary>
        private static List<ResultInfo> d6301_04(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//資料來源採用近三年之交易總和

            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:val");
                List<TORSALIONode> listBuffer = TORSALIONodeHelper.SearchNodesByName(BufferNode, "c:v");
                // Matching is exact string equality on the cached c:v text, so a value written
                // with a decimal part or separators does not match.
                List<string> StingBuffer = new List<string> { "498683280", "678695422", "702535430", "601387170" };
                bool hadChk = false;
                for (int i = 0; i < listBuffer.Count; i++)
                {
                    hadChk = false;
                    for (int j = 0; j < StingBuffer.Count; j++)
                    {
                        if (listBuffer[i].value == StingBuffer[j])
                        {
                            // A matched entry is removed so it can match only once; the same value
                            // appearing a second time counts as a wrong source.
                            StingBuffer.RemoveAt(j);
                            hadChk = true;
                            break;
                        }
                    }
                    if (!hadChk)
                    {
                        // A cell whose text is exactly "達成業績" is neither matched nor reported.
                        if (listBuffer[i].value != "達成業績")
                        {
                            ResultBuffer.Add(new ResultInfo("資料來源不正確：【" + listBuffer[i].value + "】為錯誤來源", -50));
                        }
                    }
                }
                // Whatever is left was never found. Example: cells 498683280, 678695422, 702535430
                // and 5 give one wrong-source entry for 5 and one missing entry for 601387170,
                // -100 in total.
                for (int i = 0; i < StingBuffer.Count; i++)
                {
                    ResultBuffer.Add(new ResultInfo("找不到資料來源：【" + StingBuffer[i] + "】 (近三年之交易總和)", -50));
                }
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Runs the same check as d6301_04 with the same four expected strings. The two bodies are
        /// separate, so a change to one does not reach the other.
        /// </summary>
        private static List<ResultInfo> d6301_05(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//資料來源採用近三年之交易總和

            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:val");
                List<TORSALIONode> listBuffer = TORSALIONodeHelper.SearchNodesByName(BufferNode, "c:v");
                List<string> StingBuffer = new List<string> { "498683280", "678695422", "702535430", "601387170" };
                bool hadChk = false;
                for (int i = 0; i < listBuffer.Count; i++)
                {
                    hadChk = false;
                    for (int j = 0; j < StingBuffer.Count; j++)
                    {
                        if (listBuffer[i].value == StingBuffer[j])
                        {
                            StingBuffer.RemoveAt(j);
                            hadChk = true;
                            break;
                        }
                    }
                    if (!hadChk)
                    {
                        if (listBuffer[i].value != "達成業績")
                        {
                            ResultBuffer.Add(new ResultInfo("資料來源不正確：【" + listBuffer[i].value + "】為錯誤來源", -50));
                        }
                    }
                }
                for (int i = 0; i < StingBuffer.Count; i++)
                {
                    ResultBuffer.Add(new ResultInfo("找不到資料來源：【" + StingBuffer[i] + "】 (近三年之交易總和)", -50));
                }
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Checks the data label content of the first series: category name and percentage must be
        /// on, value and series name must be off. Each failed condition costs -20, up to -60.
        /// </summary>
        private static List<ResultInfo> d6301_06(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//標籤顯示【業務課別】、【比例】
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:ser");
                // A c:showCatName with val "1" anywhere under the series counts, whether on the
                // series-wide c:dLbls or on a single c:dLbl.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:showCatName", "val", "1") == null)
                    ResultBuffer.Add(new ResultInfo("應顯示資料標籤之【類別名稱(課別)】以符合參考答案", -20));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:showPercent", "val", "1") == null)
                    ResultBuffer.Add(new ResultInfo("應顯示資料標籤之【百分比】以符合參考答案", -20));
                // Either showVal or showSerName being on yields the same single -20 entry.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:showVal", "val", "1") != null || TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:showSerName", "val", "1") != null)
                    ResultBuffer.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱(課別)】及【百分比】 才符合參考答案", -20));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Rebuilds the title text from the first c:title and compares it with the expected title,
        /// charging per extra or missing character.
        /// </summary>
        private static List<ResultInfo> d6301_07(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//圖表標題應與題目要求相同
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:title");
                List<TORSALIONode> listBuffer = TORSALIONodeHelper.SearchNodesByName(BufferNode, "a:t");
                string TitleBuffer = "";
                // All a:t runs are joined in tree order, so a title split across several runs is
                // read as one string.
                for (int i = 0; i < listBuffer.Count; i++)
                {
                    TitleBuffer = TitleBuffer + listBuffer[i].value;
                }
                // Only ASCII spaces and no-break spaces are removed; a full-width space stays and
                // counts as an extra character.
                TitleBuffer = TitleBuffer.Replace(" ", "");//半形空白
                TitleBuffer = TitleBuffer.Replace("\u00A0", "");//不換行空白
                string rightResult = "頂新資訊公司近三年業績比例圖";
                string BadAns = TitleBuffer;//答錯的字
                // One occurrence of each character of the expected title is removed from the candidate,
                // and each one not found is noted. What remains, plus those, counts as extra or
                // missing characters. For example, "頂新資訊公司近三年業績比例圖X" leaves "X", so the
                // deduction is -20.
                BadAns = TORSALIONodeHelper.getExtraAndMissing(BadAns, rightResult);
                // An empty title charges one deduction per expected character.
                if (TitleBuffer == "")
                    BadAns = rightResult;
                // The deduction grows by -20 per leftover character and has no cap.
                if (TitleBuffer != "頂新資訊公司近三年業績比例圖" && BadAns.Length != 0)
                    ResultBuffer.Add(new ResultInfo("標題錯誤，找到" + BadAns.Length + "個多餘或缺少的字", BadAns.Length * -20));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Checks title formatting with four -10 checks: size, overlay, border and shadow. When the
        /// title has an a:defRPr carrying attributes, the first branch checks that node; otherwise
        /// the second branch checks the run-level a:rPr instead.
        /// </summary>
        private static List<ResultInfo> d6301_08(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//圖表標題格式：18點、置於框內、外框、陰影
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:title");
                if ((BufferNode != null) && (TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:defRPr") != null) &&
                    (TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:defRPr").attributes.Count > 0))
                {
                    // A c:overlay with val "0" is the only thing tested for the "inside the frame,
                    // top centered" requirement.
                    TORSALIONode BufferNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:overlay", "val", "0");
                    TORSALIONode BufferNode3 = TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:defRPr");
                    // DrawingML sz is in hundredths of a point, so "1800" is the 18-point size the
                    // message asks for.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "a:defRPr", "sz", "1800") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題為18點", -10));
                    if (BufferNode2 == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10));
                    // Any a:solidFill under the title, wherever it sits, passes the border check.
                    if (TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:solidFill") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應加外框", -10));
                    if (TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:outerShdw") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應加陰影", -10));
                }
                else
                {
                    // This branch is taken when the title is missing or its a:defRPr has no
                    // attributes, so the size is taken from the per-run a:rPr instead.
                    if (BufferNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "a:rPr", "sz", "1800") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題為18點", -10));
                    if (BufferNode == null || TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:overlay", "val", "0") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10));
                    if (BufferNode == null || TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:solidFill") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應加外框", -10));
                    if (TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:outerShdw") == null)
                        ResultBuffer.Add(new ResultInfo("圖表標題應加陰影", -10));
                }

            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Passes when SearchExplosion finds an exploded data point whose index matches the "業務三課"
        /// category; otherwise -10.
        /// </summary>
        private static List<ResultInfo> d6301_09(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//業務三課應單獨分離
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = SearchExplosion(step3, "業務三課");
                if (BufferNode == null)
                    ResultBuffer.Add(new ResultInfo("將佔比例最多的業務課別：業務三課，單獨分離", -10));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Checks data label font size (16 points, sz "1600") and label placement inside each
        /// slice, with -10 for each failure.
        /// </summary>
        private static List<ResultInfo> d6301_10(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//資料標籤格式應為16點、置於所屬課別之內
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                string BigData = "";
                // Only direct children of the chart node are scanned for c:txPr, the chart-wide
                // text properties, and the last match wins.
                List<TORSALIONode> BasedNodeBuffer = step3.subnodes;  //找subnode 先取txPr
                TORSALIONode BasedNode = null;
                for (int i = 0; i < BasedNodeBuffer.Count; i++)
                    if (BasedNodeBuffer[i].name == "c:txPr")
                        BasedNode = BasedNodeBuffer[i];
                if (BasedNode != null)
                {
                    TORSALIONode SearchNode = TORSALIONodeHelper.SearchNodeByName(BasedNode, "a:defRPr");
                    // BigData keeps that chart-wide size; it is used only when the series has no
                    // c:dLbls.
                    TORSALIOAttribute StepBox = SearchNode.attributes.Find(SearchNode.ByAttrName("sz"));
                    if (StepBox != null)
                        BigData = StepBox.value;
                }
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:ser");
                if (BufferNode != null)
                {
                    int errChk = 0;
                    TORSALIONode BufferNode2 = TORSALIONodeHelper.SearchNodeByName(BufferNode, "c:dLbls");
                    if (BufferNode2 != null)
                    {
                        int Zero = 0;
                        List<TORSALIONode> defRPrNodes = TORSALIONodeHelper.SearchNodesByName(BufferNode2, "a:defRPr");
                        List<TORSALIONode> rPrNodes = TORSALIONodeHelper.SearchNodesByName(BufferNode2, "a:rPr");
                        // Because of the break, each loop adds at most one to Zero, so Zero ends
                        // between 0 and 2. Any sz other than "1600" on any label run fails the
                        // size check.
                        for (int i = 0; i < defRPrNodes.Count; i++)
                        {
                            if (defRPrNodes[i].attributes.Find(defRPrNodes[i].ByAttrName("sz")) != null)
                            {
                                string strBufferA = defRPrNodes[i].attributes.Find(defRPrNodes[i].ByAttrName("sz")).value;
                                if (strBufferA != "1600")
                                {
                                    Zero++;
                                    break;
                                }
                            }
                        }
                        for (int i = 0; i < rPrNodes.Count; i++)
                        {
                            if (rPrNodes[i].attributes.Find(rPrNodes[i].ByAttrName("sz")) != null)
                            {
                                string strBufferB = rPrNodes[i].attributes.Find(rPrNodes[i].ByAttrName("sz")).value;
                                if (strBufferB != "1600")
                                {
                                    Zero++;
                                    break;
                                }
                            }
                        }
                        // && binds tighter than ||, so the check fails when neither a:defRPr nor
                        // a:rPr has sz "1600", or when Zero > 0. Example: a:defRPr sz 1600 with
                        // one a:rPr sz 1400 gives Zero = 1, which fails.
                        if ((TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode2, "a:defRPr", "sz", "1600") == null) && (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode2, "a:rPr", "sz", "1600") == null) || Zero > 0)
                            ResultBuffer.Add(new ResultInfo("資料標籤格式應為16 點", -10));
                    }
                    else
                    {
                        // Without series labels, the chart-wide size must be "1600"; an empty
                        // BigData, meaning no c:txPr or no sz, fails.
                        if (BigData != "1600")
                            ResultBuffer.Add(new ResultInfo("資料標籤格式應為16 點", -10));
                    }
                    int otherChk = 0;
                    // Each c:manualLayout found under the labels gives an x and y offset, which
                    // are checked against a box chosen by the slice index.
                    List<TORSALIONode> manL = TORSALIONodeHelper.SearchNodesByName(BufferNode2, "c:manualLayout");
                    for (int i = 0; i < manL.Count; i++)
                    {
                        TORSALIOAttribute manLX = TORSALIONodeHelper.SearchAttrByAttrName(manL[i], "c:x", "val");
                        TORSALIOAttribute manLY = TORSALIONodeHelper.SearchAttrByAttrName(manL[i], "c:y", "val");
                        if (manLX != null && manLY != null)
                        {
                            double manLXdb = Convert.ToDouble(manLX.value);
                            double manLYdb = Convert.ToDouble(manLY.value);
                            // The grandparent of a c:manualLayout is read for its c:idx, which
                            // picks the range below.
                            TORSALIOAttribute mlyA = TORSALIONodeHelper.SearchAttrByAttrName(manL[i].ParentNode.ParentNode, "c:idx", "val");
                            if (mlyA != null)
                            {
                                string idx = mlyA.value;
                                // Only indexes "0" to "3" have ranges; other indexes add nothing.
                                // Example: idx "0" with x = 0.1 exceeds 0.07, so otherChk becomes
                                // 1 and placement fails.
                                switch (idx)
                                {
                                    case "0":
                                        if (manLXdb < -0.3 || manLXdb > 0.07)
                                            otherChk++;
                                        if (manLYdb < 0.01 || manLYdb > 0.22)
                                            otherChk++;
                                        break;
                                    case "1":
                                        if (manLXdb < -0.4 || manLXdb > 0.004)
                                            otherChk++;
                                        if (manLYdb < -0.39 || manLYdb > -0.01)
                                            otherChk++;
                                        break;
                                    case "2":
                                        if (manLXdb < -0.027 || manLXdb > 0.499)
                                            otherChk++;
                                        if (manLYdb < -0.48 || manLYdb > 0.032)
                                            otherChk++;
                                        break;
                                    case "3":
                                        if (manLXdb < -0.079 || manLXdb > 0.35)
                                            otherChk++;
                                        if (manLYdb < -0.02 || manLYdb > 0.24)
                                            otherChk++;
                                        break;
                                }
                            }
                        }
                    }

                    // An outEnd label position anywhere under the series, or any out-of-range
                    // offset, gives one -10 entry.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode, "c:dLblPos", "val", "outEnd") != null || otherChk > 0) //置於框內
                        ResultBuffer.Add(new ResultInfo("資料標籤應置於所屬課別之內", -10));
                }
                else
                {
                    // With no series at all, both label checks fail.
                    ResultBuffer.Add(new ResultInfo("資料標籤格式應為16 點", -10));
                    ResultBuffer.Add(new ResultInfo("資料標籤應置於所屬課別之內", -10));
                }
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Any c:legend node under the chart, wherever it sits, costs -10.
        /// </summary>
        private static List<ResultInfo> d6301_11(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//刪除圖例
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:legend");
                if (BufferNode != null)
                    ResultBuffer.Add(new ResultInfo("應將圖例（Legend）刪除", -10));
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }
        /// <summary>
        /// Requires a thick outer border on the chart area (-10). It also adds a zero-point
        /// suggestion when the first series' shape properties have no a:solidFill.
        /// </summary>
        private static List<ResultInfo> d6301_12(TORSALIONode StartNode, TORSALIONode step3, string ChartTarget)
        {//圖表加粗外框
            List<ResultInfo> ResultBuffer = new List<ResultInfo>();
            if (step3 != null)
            {
                // Only direct children are scanned, so only the chart's own c:spPr is used, and
                // the last one wins.
                List<TORSALIONode> BufferList = step3.subnodes;
                TORSALIONode BufferNode = null;
                for (int i = 0; i < BufferList.Count; i++)
                    if (BufferList[i].name == "c:spPr")
                        BufferNode = BufferList[i];
                if (BufferNode != null)
                {
                    TORSALIONode BufferNode2 = TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:ln");
                    TORSALIOAttribute lineAttr = BufferNode2 == null ? null : BufferNode2.attributes.Find(BufferNode2.ByAttrName("w"));
                    // A missing a:ln or a missing w attribute reads as width 0, which fails the
                    // threshold below.
                    int lineW = lineAttr == null ? 0 : Convert.ToInt32(lineAttr.value);
                    // An a:noFill anywhere under the shape properties fails even when the line is
                    // wide enough.
                    if (lineW < 28500 || TORSALIONodeHelper.SearchNodeByName(BufferNode, "a:noFill") != null)
                        ResultBuffer.Add(new ResultInfo("圖表需加粗外框", -10));
                }
                else
                    ResultBuffer.Add(new ResultInfo("圖表需加粗外框", -10));
                // This is advice only: the entry carries score 0, so it never lowers the grade.
                TORSALIONode SerNode = TORSALIONodeHelper.SearchNodeByName(step3, "c:ser");
                if (SerNode != null)
                {
                    TORSALIONode SerSPNode = TORSALIONodeHelper.SearchNodeByName(SerNode, "c:spPr");
                    if (SerSPNode == null || TORSALIONodeHelper.SearchNodeByName(SerSPNode, "a:solidFill") == null)
                        ResultBuffer.Add(new ResultInfo("建議 - 圖表圖型需加外框，以符合參考答案", 0));
                }
            }
            else
                ResultBuffer.Add(new ResultInfo("找不到圖表", -50));
            return ResultBuffer;
        }

        /// <summary>
        /// 搜尋包含字樣的explosion  用於檢查分離
        /// </summary>
        /// <param name="StartNode">搜尋父節點</param>
        /// <param name="bigChart">欲檢查分裂的題目</param>
        /// <returns></returns>
        private static TORSALIONode SearchExplosion(TORSALIONode StartNode, string bigChart)
        {
            // Finds the first c:v whose value contains the label. Its parent's idx attribute gives
            // the category index that the exploded point must carry.
            TORSALIONode BufferNode = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "c:v", bigChart);
            if (BufferNode == null)
                return null;
            TORSALIOAttribute Attrbuffer = BufferNode.ParentNode.attributes.Find(BufferNode.ParentNode.ByAttrName("idx"));
            TORSALIONode BufferNode2 = null;
            List<TORSALIONode> listBufferNode = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dPt");
            // With one c:dPt, a result is returned only when that point has c:explosion and a
            // c:idx equal to the label's index; with no c:dPt, the result stays null.
            if (listBufferNode.Count == 1)
            {
                TORSALIONode BufferNode3 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dPt");
                if (BufferNode3 != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(listBufferNode[0], "c:explosion") != null)
                        BufferNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(BufferNode3, "c:idx", "val", Attrbuffer.value);
                }
            }
            else if (listBufferNode.Count > 1)
            {
                // zeroChk counts exploded points whose index is not the label's: each exploded
                // point adds one, and a matching point takes it back.
                int zeroChk = 0;
                for (int i = 0; i < listBufferNode.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(listBufferNode[i], "c:explosion") != null)
                    {
                        zeroChk++;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(listBufferNode[i], "c:idx", "val", Attrbuffer.value) != null)
                        {
                            BufferNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(listBufferNode[i], "c:idx", "val", Attrbuffer.value);
                            zeroChk--;
                        }
                    }
                }
                // If any other slice is exploded, the match is discarded. Example: points 0 and 2
                // exploded, label at index 2, gives zeroChk 1 and a null result.
                if (zeroChk != 0)
                {
                    BufferNode2 = null;
                }
            }
            // The value returned is the matching c:idx node, not the c:dPt; callers only test it
            // against null.
            return BufferNode2;
        }
    }
}
