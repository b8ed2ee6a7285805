/*
 * Grades a submitted 3-D clustered column chart against the exercise in the block comment below,
 * reading the chart's DrawingML markup as a TORSALIONode tree. Check lowers the step ID and sends
 * it to one of eight private checkers, each of which reads the tree passed as step4 and returns
 * ResultInfo entries made of a message, a negative or zero score and an empty string. An empty
 * list means the step passed, and a missing chart gives one entry with a penalty that differs by
 * step. The checkers share no state and can be called in any order, reading the tree through
 * TORSALIONodeHelper searches by node name, attribute name and attribute value, and through direct
 * child lists. Entries scored 0 are suggestions that cost nothing.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

/*
在新書流通模式中，業務部門具有開辦教育訓練的任務，特別是針對綠能產界的新人提供 相關專業訓練，透過人才與技術的培養來創造長遠的商機。
以下為「90年業務部門各課業績分析圖」。
資料中列出業務一課（1月190,498千元、2月226,338千元、3月300,251千元、4月358,793千元、5月260,123千元、6月230,818千元）、 業務二課（1月210,266千元、2月340,438千元、3月180,785千元、4月400,623千元、5月215,901千元、6月308,838千元）、 業務三課（1月250,247千元、2月220,519千元、3月260,125千元、4月300,642千元、5月280,003千元、6月290,387千元）、 業務四課（1月228,476千元、2月210,278千元、3月320,579千元、4月200,328千元、5月240,342千元、6月198,784千元）等各課部的業績。
1. 請依圖所示，以立體長條圖呈現「90年業務部門各課業績分析圖」，將資料標記設定為需顯示數值，其餘（含資料標記的類別名稱及數列名稱）請勿顯示。
2. 資料標記計算到小數點第一位，並將第二位四捨五入。
3. 圖表設計為：圖表不加外框。
4. 圖表標題設定為：24 點、標題置於框內靠上置中對齊、加外框、加陰影 。
5. 圖表於Y 軸主要座標的標題為旋轉的標題、14 點、且因應圖表顯示單位應以萬元為單位 。
6. 圖表於Y 軸主要座標的格式為如圖所示（文字方向：橫列、12 點字型、預設格式）。
7. 圖表於Y 軸主要座標的刻度為如圖所示（刻度間距：5,000、最大值：30,000、最小值：0）。
8. 請將圖表Y 軸主要座標的網底格線設定為主要隔線（大小為1.0 點）
9. 其他建議（個人建議與圖示結果可不同）：
   1.將圖表Y 軸的次要格線清除幷且將圖表中多的垂直格線清除、圖表中多的高低點連線清除、圖表中多的垂直線清除、圖表中多的漲跌線清除、圖表之繪圖區的外框線清除 。
   2.將圖表牆加入外框、將底板填入色彩
10. 圖表X 軸主要座標(無標題)格式為如圖所示（文字方向：橫列、12 點字型）
11.  業務一至四課由左至右排列之橫軸類別。
12. 圖表無下列元件：該圖例（Legend）。
13. 每條立體長條圖資料標記之字型格式為12點字型
  */
namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Every member is static and each call builds its own result list, so nothing carries over
    /// between checks.
    /// </summary>
    public class Check_W34
    {
        /// <summary>
        /// Because the ID is lowered first, "D3401_05" reaches d3401_05. An ID with no matching
        /// case returns the same empty list that a passing step returns.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d3401_02":
                    resultlist = d3401_02(StartNode, step4, ChartTarget);

                    break;
                case "d3401_03":
                    resultlist = d3401_03(StartNode, step4, ChartTarget);
                    break;
                case "d3401_04":
                    resultlist = d3401_04(StartNode, step4, ChartTarget);
                    break;
                case "d3401_05":
                    resultlist = d3401_05(StartNode, step4, ChartTarget);
                    break;
                case "d3401_06":
                    resultlist = d3401_06(StartNode, step4, ChartTarget);
                    break;
                case "d3401_07":
                    resultlist = d3401_07(StartNode, step4, ChartTarget);
                    break;
                case "d3401_08":
                    resultlist = d3401_08(StartNode, step4, ChartTarget);
                    break;
                case "d3401_09":
                    resultlist = d3401_09(StartNode, step4, ChartTarget);
                    break;
                default:
                    break;
            }
            return resultlist;
        }

        /// <summary>
        /// Requirements 1 and 2: data range, chart type and data labels. Data and type faults are
        /// folded into errCount as 1 and 2, so both together still give a single -50 entry. The
        /// label checks then add their own -50 entries, one per fault, and the number format check
        /// one per failing series or cache.
        /// </summary>
        private static List<ResultInfo> d3401_02(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                int errCount = 0;
                // Every cached value in the chart is collected, category names and numbers alike.
                List<TORSALIONode> NodesVal = TORSALIONodeHelper.SearchNodesByName(step4, "c:v");
                // Categories and values share one string, and the test is a substring search, so a
                // value passes if its integer part appears anywhere in it. For example
                // "247867390.2" is cut to "247867390" and found. Values not found there still pass
                // if they contain 業績 or 21977.
                string chkstr = "業務一課, 業務二課, 業務三課, 業務四課, 247867390, 219769732, 310152340, 288444890";

                int rightcount = 0;
                for (int q = 0; q < NodesVal.Count; q++)
                {
                    if (chkstr.Contains(NodesVal[q].value.Split('.')[0]))
                    {
                        rightcount++;
                    }
                    else if (NodesVal[q].value.Contains("業績") || NodesVal[q].value.Contains("21977"))
                    {
                        rightcount++;
                    }
                }
                // A single unmatched value is enough for the data fault.
                if (NodesVal.Count != rightcount) errCount++;  //資料內容

                // The type counts as right only when a bar3DChart, a box shape, the column
                // direction and clustered grouping are all present. Missing any one of them adds
                // 2.
                if (!(TORSALIONodeHelper.SearchNodeByName(step4, "c:bar3DChart") != null &&
                        TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:shape", "val", "box") != null &&
                        TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:barDir", "val", "col") != null) ||
                        TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:grouping", "val", "clustered") == null) errCount += 2; //圖表樣式
                // An errCount of 3 means both faults and is still charged once.
                if (errCount == 1)
                {
                    resultlist.Add(new ResultInfo("資料內容有誤", -50, ""));
                }
                else if (errCount == 2)
                {
                    resultlist.Add(new ResultInfo("圖表樣式錯誤", -50, ""));
                }
                else if (errCount == 3)
                {
                    resultlist.Add(new ResultInfo("資料內容有誤、圖表樣式錯誤", -50, ""));
                }


                // Label visibility is read from the first c:dLbls found. When the value is not
                // shown, the category name, series name and number format checks are all skipped.
                TORSALIONode dLblsNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:dLbls");
                if (TORSALIONodeHelper.SearchNodeByAttrVal(dLblsNode, "c:showVal", "val", "1") == null)
                {
                    resultlist.Add(new ResultInfo("應顯示資料標籤之【值】 以符合參考答案", -50, ""));
                }
                else
                {
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(dLblsNode, "c:showCatName", "val", "1") != null)
                        resultlist.Add(new ResultInfo("應取消顯示資料標籤之【類別名稱】以符合參考答案", -50, ""));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(dLblsNode, "c:showSerName", "val", "1") != null)
                        resultlist.Add(new ResultInfo("應取消顯示資料標籤之【數列名稱】以符合參考答案", -50, ""));
                    List<TORSALIONode> NodesSer = TORSALIONodeHelper.SearchNodesByName(step4, "c:ser");
                    // With no series the number format cannot be judged, so one -50 entry is
                    // charged.
                    if (NodesSer.Count == 0)
                    {
                        resultlist.Add(new ResultInfo("未找到資料標籤", -50, ""));
                    }
                    else
                    {
                        for (int m = 0; m < NodesSer.Count; m++)
                        {
                            // A c:numFmt inside the series decides on its own. Its formatCode must
                            // contain "0.0_", so a plain "0.0" fails here even though the cache
                            // branch below accepts it.
                            TORSALIONode NodeNumFmt = TORSALIONodeHelper.SearchNodeByName(NodesSer[m], "c:numFmt");
                            if (NodeNumFmt != null)
                            {
                                TORSALIOAttribute Attr = NodeNumFmt.attributes.Find(NodeNumFmt.ByAttrName("formatCode"));
                                if (Attr == null || !Attr.value.Contains("0.0_"))
                                {
                                    resultlist.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, ""));
                                }
                            }
                            else
                            {
                                // With no c:numFmt, the format codes cached in the series data are
                                // checked instead. For these, "0.0" and "0.0_" are both accepted, and
                                // "General" when every value in that cache has one decimal place.
                                List<TORSALIONode> NodesFormatCode = TORSALIONodeHelper.SearchNodesByName(NodesSer[m], "c:formatCode");
                                for (int n = 0; n < NodesFormatCode.Count; n++)
                                {
                                    if (NodesFormatCode[n].value != "0.0" && NodesFormatCode[n].value != "0.0_" && NodesFormatCode[n].value != "General")
                                    {
                                        resultlist.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, ""));
                                    }
                                    else if (NodesFormatCode[n].value == "General")
                                    {
                                        // General passes only if each value beside this format
                                        // code has exactly one decimal digit. 24786.7 passes,
                                        // while 24786 or 24786.74 each raise times, and any count
                                        // above zero costs -50.
                                        int times = 0;
                                        List<TORSALIONode> NodesV = TORSALIONodeHelper.SearchNodesByName(NodesFormatCode[n].ParentNode, "c:v");
                                        for (int j = 0; j < NodesV.Count; j++)
                                        {
                                            if (!NodesV[j].value.Contains(".")) times++;
                                            else if (!(NodesV[j].value.Split('.')[1].ToString().Length == 1)) times++;
                                        }
                                        if (times > 0) resultlist.Add(new ResultInfo("資料標記未計算到小數點第一位，並將第二位四捨五入", -50, ""));
                                    }
                                }
                            }
                        }
                    }

                }

            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -50, ""));
            return resultlist;
        }
        /// <summary>
        /// Requirement 4 title text, charged at -20 for each extra or missing character.
        /// </summary>
        private static List<ResultInfo> d3401_03(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                // The first c:title found supplies the text, and its a:t runs are joined, so a
                // title split over several runs is read as one string.
                TORSALIONode Node = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                List<TORSALIONode> NodeTArr = TORSALIONodeHelper.SearchNodesByName(Node, "a:t");
                string chkValue = "";
                for (int m = 0; m < NodeTArr.Count; m++)
                {
                    chkValue += NodeTArr[m].value;
                }
                // Ordinary and non-breaking spaces are removed before comparing, so "90年
                // 業務部門各課業績分析圖" still matches.
                chkValue = chkValue.Replace(" ", "");
                chkValue = chkValue.Replace("\u00A0", "");
                string chkSource = "90年業務部門各課業績分析圖";
                string chkTarget = chkValue;
                // One occurrence of each character of the expected title is deleted from the
                // submitted text, and each one not found is added. What is left is the extra and
                // missing characters. For example, "90年業務部門各課業績分析圖表" leaves "表", which costs
                // -20, and "90年業務部門各課業績分析表" also misses 圖, for -40.
                chkTarget = TORSALIONodeHelper.getExtraAndMissing(chkTarget, chkSource);
                // An empty title counts every expected character as missing: 14 characters, -280,
                // the same as a missing chart.
                if (chkValue == "") chkTarget = chkSource;
                // Nothing is charged when the difference is empty. This also happens when the same
                // characters come in another order.
                if (chkValue != "90年業務部門各課業績分析圖" && chkTarget.Length != 0) resultlist.Add(new ResultInfo("標題錯誤，找到" + chkTarget.Length + "個多餘或缺少的字", chkTarget.Length * -20, ""));
            }
            else
                resultlist.Add(new ResultInfo("找不到圖表（缺少14個字）", -280, ""));
            return resultlist;
        }
        /// <summary>
        /// Requirement 3: the chart area must have no outline. Only a c:spPr that is a direct child
        /// of step4 counts, so plot-area or series shape properties are not read here. If there are
        /// several, the last one wins.
        /// </summary>
        private static List<ResultInfo> d3401_04(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                List<TORSALIONode> subNodes = step4.subnodes;
                TORSALIONode spPrNode = null;
                for (int m = 0; m < subNodes.Count; m++)
                {
                    if (subNodes[m].name == "c:spPr") spPrNode = subNodes[m];
                }
                if (spPrNode != null)
                {
                    TORSALIONode lnNode = TORSALIONodeHelper.SearchNodeByName(spPrNode, "a:ln");
                    // The outline passes only when a:ln exists and holds a:noFill, so chart
                    // properties with no a:ln at all are charged.
                    if (lnNode == null || TORSALIONodeHelper.SearchNodeByName(lnNode, "a:noFill") == null) resultlist.Add(new ResultInfo("圖表不加外框", -10, ""));
                }
                else resultlist.Add(new ResultInfo("圖表不加外框", -10, ""));

            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -10, ""));
            return resultlist;
        }
        /// <summary>
        /// Requirement 4 title format, -10 each for size, placement, frame and shadow. DrawingML sz
        /// is in hundredths of a point, so 24 pt is 2400. The branch depends on whether the title
        /// has an a:defRPr with attributes: if so, the size is read from a:defRPr.
        /// </summary>
        private static List<ResultInfo> d3401_05(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode Node = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");

                if (Node != null && TORSALIONodeHelper.SearchNodeByName(Node, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(Node, "a:defRPr").attributes.Count > 0)
                {
                    // overlay val 0 is taken to mean the title sits above the plot area rather
                    // than over it.
                    TORSALIONode sIn1Node = TORSALIONodeHelper.SearchNodeByAttrVal(Node, "c:overlay", "val", "0");
                    TORSALIONode s_2Node = TORSALIONodeHelper.SearchNodeByName(Node, "a:defRPr");
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(Node, "a:defRPr", "sz", "2400") == null) resultlist.Add(new ResultInfo("圖表標題為24點", -10, ""));
                    if (sIn1Node == null) resultlist.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));
                    // Any a:solidFill inside the title is taken as its frame, and any a:outerShdw
                    // as its shadow.
                    if (TORSALIONodeHelper.SearchNodeByName(Node, "a:solidFill") == null) resultlist.Add(new ResultInfo("圖表標題應加外框", -10, ""));
                    if (TORSALIONodeHelper.SearchNodeByName(Node, "a:outerShdw") == null) resultlist.Add(new ResultInfo("圖表標題應加陰影", -10, ""));
                }
                else
                {
                    // Without such an a:defRPr, the 2400 size must come from a run's a:rPr
                    // instead.
                    if (Node == null || TORSALIONodeHelper.SearchNodeByAttrVal(Node, "a:rPr", "sz", "2400") == null) resultlist.Add(new ResultInfo("圖表標題為24點", -10, ""));
                    if (Node == null || TORSALIONodeHelper.SearchNodeByAttrVal(Node, "c:overlay", "val", "0") == null) resultlist.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));
                    if (Node == null || TORSALIONodeHelper.SearchNodeByName(Node, "a:solidFill") == null) resultlist.Add(new ResultInfo("圖表標題應加外框", -10, ""));
                    if (TORSALIONodeHelper.SearchNodeByName(Node, "a:outerShdw") == null) resultlist.Add(new ResultInfo("圖表標題應加陰影", -10, ""));
                }
            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -10, ""));
            return resultlist;
        }
        /// <summary>
        /// Requirements 5 to 9: value axis unit, title, labels and scale, gridlines, extra line
        /// elements, the wall border and the plot-area outline. Each failure adds its own entry,
        /// mostly -10, and the wall and plot-area items are 0-point suggestions.
        /// </summary>
        private static List<ResultInfo> d3401_06(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                // valSz takes the sz of the chart-wide text properties, a c:txPr directly under
                // step4. It is used as the axis font size when the axis has no text properties of
                // its own, and it stays empty when there are none.
                string valSz = "";
                List<TORSALIONode> subNodes = step4.subnodes;
                TORSALIONode txPrNode = null;
                for (int m = 0; m < subNodes.Count; m++)
                {
                    if (subNodes[m].name == "c:txPr") txPrNode = subNodes[m];
                }
                if (txPrNode != null)
                {
                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(txPrNode, "a:defRPr");
                    TORSALIOAttribute att = node.attributes.Find(node.ByAttrName("sz"));
                    if (att != null) valSz = att.value;
                }
                // Node is the first value axis. Its first c:txPr and c:title feed the label and
                // title checks.
                TORSALIONode Node = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");
                TORSALIONode ValTxPrNode = TORSALIONodeHelper.SearchNodeByName(Node, "c:txPr");
                TORSALIONode NodeTitle = TORSALIONodeHelper.SearchNodeByName(Node, "c:title");
                // Without a built-in ten-thousands display unit, the unit passes only if no cached
                // value has more than six digits before the decimal point. 247867390 has nine and
                // fails. 24786.739, already divided by 10000 in the sheet, has five and passes.
                // Category names have four characters and never trip it.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:builtInUnit", "val", "tenThousands") == null)
                {
                    int wrongTimes = 0;
                    List<TORSALIONode> NodesV = TORSALIONodeHelper.SearchNodesByName(step4, "c:v");
                    for (int m = 0; m < NodesV.Count; m++)
                    {
                        if (NodesV[m].value.Split('.')[0].ToString().Length > 6) wrongTimes++;
                    }
                    if (wrongTimes > 0) resultlist.Add(new ResultInfo("圖表顯示單位應以萬元為單位", -10, ""));
                }
                // Direction is checked only when the title's a:bodyPr sets both vert and rot. It
                // must then be horz with rot -5400000, which is -90 degrees in the 60000ths of a
                // degree that DrawingML uses. If either attribute is absent, the title is
                // accepted.
                if (NodeTitle == null) resultlist.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「旋轉的標題」", -10, ""));
                else if (TORSALIONodeHelper.SearchAttrByAttrName(NodeTitle, "a:bodyPr", "vert") != null && TORSALIONodeHelper.SearchAttrByAttrName(NodeTitle, "a:bodyPr", "rot") != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(NodeTitle, "a:bodyPr", "vert", "horz") == null || TORSALIONodeHelper.SearchNodeByAttrVal(NodeTitle, "a:bodyPr", "rot", "-5400000") == null)
                        resultlist.Add(new ResultInfo("找不到縱軸座標標題 文字方向應為「旋轉的標題」", -10, ""));
                }
                // The title runs are joined and compared exactly, with no space removal, against
                // 業績[萬新台幣].
                if (NodeTitle == null) resultlist.Add(new ResultInfo("找不到縱軸座標標題「業績[萬新台幣]」", -10, ""));
                else
                {
                    string vals = "";
                    List<TORSALIONode> NodeTArr = TORSALIONodeHelper.SearchNodesByName(NodeTitle, "a:t");
                    for (int m = 0; m < NodeTArr.Count; m++) vals += NodeTArr[m].value;
                    if (vals != "業績[萬新台幣]") resultlist.Add(new ResultInfo("縱軸座標標題應為：業績[萬新台幣]", -10, ""));
                }
                // 14 pt is sz 1400, accepted on either a run's a:rPr or the default a:defRPr.
                if (NodeTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(NodeTitle, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(NodeTitle, "a:defRPr", "sz", "1400") == null) resultlist.Add(new ResultInfo("縱軸座標標題應為14點", -10, ""));
                // All c:txPr below the value axis are gathered. With none of them, the label size
                // must come from valSz and be exactly 1200.
                List<TORSALIONode> txPrNodes = TORSALIONodeHelper.SearchNodesByName(Node, "c:txPr");

                if (txPrNodes.Count == 0)
                {
                    if (ValTxPrNode != null)
                    {
                        // 12 pt is sz 1200. When neither a:defRPr nor a:rPr has it, a charge
                        // follows only if the first a:defRPr states some other sz. One with no sz
                        // attribute passes.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(ValTxPrNode, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(ValTxPrNode, "a:rPr", "sz", "1200") == null)
                        {
                            TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(ValTxPrNode, "a:defRPr");
                            if (node != null && node.attributes.Find(node.ByAttrName("sz")) != null)
                            {
                                resultlist.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));
                            }
                        }
                    }
                    else if (valSz != "1200")
                    {
                        resultlist.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));
                    }
                }
                else if (txPrNodes.Count > 0)
                {
                    // Only text properties whose a:bodyPr rot contains -60000000 are size-checked,
                    // using the same rule. Others under the axis are passed over.
                    for (int m = 0; m < txPrNodes.Count; m++)
                    {
                        TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(txPrNodes[m], "a:bodyPr", "rot");
                        if (att != null && att.value.ToLower().Contains("-60000000"))
                        {
                            if (ValTxPrNode != null)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodes[m], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPrNodes[m], "a:rPr", "sz", "1200") == null)
                                {
                                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(txPrNodes[m], "a:defRPr");
                                    if (node != null && node.attributes.Find(node.ByAttrName("sz")) != null)
                                    {
                                        resultlist.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));
                                    }
                                }
                            }
                            else if (valSz != "1200")
                            {
                                resultlist.Add(new ResultInfo("縱軸座標數字刻度應為12 點字型", -10, ""));
                            }
                        }
                    }
                }
                // Tick labels must use the General number format. When there is no value axis,
                // this is not charged here.
                if (Node != null && TORSALIONodeHelper.SearchNodeByAttrVal(Node, "c:numFmt", "formatCode", "General") == null) resultlist.Add(new ResultInfo("縱軸座標之數值格式應為預設格式", -10, ""));
                // Scale values are accepted either as shown or ten thousand times larger: a major
                // unit of 5000 or 50000000, and a maximum of 30000 or 300000000. The minimum of 0
                // is searched for across the whole chart.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:majorUnit", "val", "5000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:majorUnit", "val", "50000000") == null) resultlist.Add(new ResultInfo("縱軸的刻度單位為5000", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:min", "val", "0") == null) resultlist.Add(new ResultInfo("縱軸的刻度最小值為0", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:max", "val", "30000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:max", "val", "300000000") == null) resultlist.Add(new ResultInfo("縱軸的刻度最大值為30000", -10, ""));
                TORSALIONode valAxNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");
                // The value axis must have major gridlines and no minor ones. Gridlines of either
                // kind on the category axis count as extra vertical lines.
                if (valAxNode == null || TORSALIONodeHelper.SearchNodeByName(valAxNode, "c:majorGridlines") == null) resultlist.Add(new ResultInfo("請將圖表 水平格線設定為主要隔線", -10, ""));
                if (valAxNode != null && TORSALIONodeHelper.SearchNodeByName(valAxNode, "c:minorGridlines") != null) resultlist.Add(new ResultInfo("請將圖表 水平格線的次要格線清除", -10, ""));
                TORSALIONode catAxNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");
                if (catAxNode != null && (TORSALIONodeHelper.SearchNodeByName(catAxNode, "c:majorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(catAxNode, "c:minorGridlines") != null)) resultlist.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, ""));
                // High-low lines, drop lines and up-down bars are each charged if found anywhere
                // in the chart.
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:hiLowLines") != null) resultlist.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:dropLines") != null) resultlist.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:upDownBars") != null) resultlist.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, ""));
                // This is a suggestion only: a side wall with no a:ln outline is reported at 0
                // points.
                TORSALIONode sideWallNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:sideWall");
                if (sideWallNode == null || TORSALIONodeHelper.SearchNodeByName(sideWallNode, "a:ln") == null) resultlist.Add(new ResultInfo("建議 - 請將圖表牆加入外框，以符合參考答案", 0, ""));
                TORSALIONode plotAreaNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:plotArea");
                TORSALIONode spPrNode = null;
                // Only a c:spPr directly under the plot area is read. An a:solidFill in it is
                // reported at 0 points as an outline to remove.
                for (int m = 0; m < plotAreaNode.subnodes.Count; m++)
                {
                    if (plotAreaNode.subnodes[m].name == "c:spPr") spPrNode = plotAreaNode.subnodes[m];
                }
                if (spPrNode != null && TORSALIONodeHelper.SearchNodeByName(spPrNode, "a:solidFill") != null) resultlist.Add(new ResultInfo("建議 - 請將圖表之繪圖區的外框線清除，以符合參考答案", 0, ""));
            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -10, ""));

            return resultlist;

        }
        /// <summary>
        /// Requirements 10 and 11 and a floor suggestion: no axis title, department order,
        /// horizontal text and 12 pt labels on the category axis. A missing chart costs -30 in one
        /// entry.
        /// </summary>
        private static List<ResultInfo> d3401_07(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode CatAxNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");
                TORSALIONode CatAxTitNode = TORSALIONodeHelper.SearchNodeByName(CatAxNode, "c:title");
                if (CatAxTitNode != null)
                    resultlist.Add(new ResultInfo("橫軸座標應無標題", -10, ""));
                string valSz = "";
                List<TORSALIONode> subNodes = step4.subnodes;
                TORSALIONode txPrNode = null;
                for (int m = 0; m < subNodes.Count; m++)
                {
                    if (subNodes[m].name == "c:txPr") txPrNode = subNodes[m];
                }
                if (txPrNode != null)
                {
                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(txPrNode, "a:defRPr");
                    TORSALIOAttribute att = node.attributes.Find(node.ByAttrName("sz"));
                    if (att != null) valSz = att.value;
                }
                TORSALIONode catNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");
                // The order comes from the first c:cat in the chart and is compared by position
                // with the expected four. A fifth value is an error, but fewer than four values
                // raise none, so a list of only 業務一課 and 業務二課 passes.
                TORSALIONode NodeCat = TORSALIONodeHelper.SearchNodeByName(step4, "c:cat");
                List<string> listOrder = new List<string>();
                listOrder.Add("業務一課"); listOrder.Add("業務二課"); listOrder.Add("業務三課"); listOrder.Add("業務四課");
                int errCount = 0;
                List<TORSALIONode> catArr = TORSALIONodeHelper.SearchNodesByName(NodeCat, "c:v");
                for (int m = 0; m < catArr.Count; m++)
                {
                    if (m > listOrder.Count - 1)
                        errCount++;
                    else if (catArr[m].value != listOrder[m]) errCount++;
                }
                if (errCount > 0) resultlist.Add(new ResultInfo("橫軸未依「業務一課」至「業務四課」由左到右排列", -10, ""));
                // Text counts as horizontal when the axis has no c:txPr at all, or when any
                // a:bodyPr vert under it contains horz. A missing category axis is charged.
                List<TORSALIONode> txPrNodes = TORSALIONodeHelper.SearchNodesByName(catNode, "c:txPr");
                bool flag = false;
                if (txPrNodes.Count == 0) flag = true;
                else
                {
                    for (int m = 0; m < txPrNodes.Count; m++)
                    {
                        TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(txPrNodes[m], "a:bodyPr", "vert");
                        if (att != null) if (att.value.ToLower().Contains("horz")) { flag = true; break; }
                    }
                }
                if (catNode == null || !(flag))
                {
                    resultlist.Add(new ResultInfo("每一部門名稱應均橫列", -10, ""));
                }
                // Size follows the value axis rule. a:defRPr or a:rPr with sz 1200 passes, a
                // different stated size fails and no stated size passes. With no axis text
                // properties, the chart-wide valSz must be 1200.
                TORSALIONode CatTxPrNode = TORSALIONodeHelper.SearchNodeByName(catNode, "c:txPr");
                if (CatTxPrNode != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(CatTxPrNode, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(CatTxPrNode, "a:rPr", "sz", "1200") == null)
                    {

                        TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(CatTxPrNode, "a:defRPr");
                        if (node != null && node.attributes.Find(node.ByAttrName("sz")) != null)
                        {
                            resultlist.Add(new ResultInfo("橫軸字體應為12 點字型", -10, ""));
                        }
                    }
                }
                else if (valSz != "1200")
                {
                    resultlist.Add(new ResultInfo("橫軸字體應為12 點字型", -10, ""));
                }
                TORSALIONode floorNode = TORSALIONodeHelper.SearchNodeByName(step4, "c:floor");
                // This is a suggestion only: a floor without an a:solidFill is reported at 0
                // points.
                if (floorNode == null || TORSALIONodeHelper.SearchNodeByName(floorNode, "a:solidFill") == null) resultlist.Add(new ResultInfo("建議 - 請將底板填入色彩，以符合參考答案", 0, ""));
            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -30, ""));
            return resultlist;

        }
        /// <summary>
        /// Requirement 12: any c:legend in the chart costs -10, and a missing chart costs -20.
        /// </summary>
        private static List<ResultInfo> d3401_08(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode Node = TORSALIONodeHelper.SearchNodeByName(step4, "c:legend");
                if (Node != null)
                    resultlist.Add(new ResultInfo("應將圖例（Legend）刪除", -10, ""));

            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -20, ""));
            return resultlist;

        }
        /// <summary>
        /// Requirement 13: each series' data labels must be 12 pt. Series are judged one by one, so
        /// four series with 10 pt labels give four -10 entries, and a chart with no series raises
        /// none.
        /// </summary>
        private static List<ResultInfo> d3401_09(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> resultlist = new List<ResultInfo>();
            if (step4 != null)
            {
                string valSz = "";
                List<TORSALIONode> subNodes = step4.subnodes;
                TORSALIONode txPrNode = null;
                for (int m = 0; m < subNodes.Count; m++)
                {
                    if (subNodes[m].name == "c:txPr") txPrNode = subNodes[m];
                }
                if (txPrNode != null)
                {
                    TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(txPrNode, "a:defRPr");
                    TORSALIOAttribute att = node.attributes.Find(node.ByAttrName("sz"));
                    if (att != null) valSz = att.value;
                }
                List<TORSALIONode> Nodes = TORSALIONodeHelper.SearchNodesByName(step4, "c:ser");
                for (int n = 0; n < Nodes.Count; n++)
                {
                    if (Nodes[n] != null)
                    {
                        // A series without its own c:dLbls is judged by the chart-wide valSz,
                        // which must be exactly 1200. Inside c:dLbls the axis rule applies, so
                        // labels with no stated size pass.
                        TORSALIONode dLBlsNode = TORSALIONodeHelper.SearchNodeByName(Nodes[n], "c:dLbls");
                        if (dLBlsNode != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(dLBlsNode, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(dLBlsNode, "a:rPr", "sz", "1200") == null)
                            {

                                TORSALIONode node = TORSALIONodeHelper.SearchNodeByName(dLBlsNode, "a:defRPr");
                                if (node != null && node.attributes.Find(node.ByAttrName("sz")) != null)
                                {
                                    resultlist.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12 點字型", -10, ""));
                                }
                            }
                        }
                        else if (valSz != "1200")
                        {
                            resultlist.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12 點字型", -10, ""));
                        }
                    }
                    else resultlist.Add(new ResultInfo("每條立體長條圖資料標記之字型格式為12點字型", -10, ""));
                }
            }
            else
                resultlist.Add(new ResultInfo("找不到圖表", -10, ""));

            return resultlist;

        }
    }
}
