/*
 * Grades one Word exercise, a three-column report with a floating 3-D pie chart, by checking the
 * document's XML tree node by node. Check lowercases the question ID and dispatches to one private
 * method per item. Each method returns a list of ResultInfo entries: a message, a point value
 * (negative for deductions, zero for a notice only), and sometimes a locator such as "para=1" or
 * "table=1_2_0". StartNode is walked as the body, whose subnodes are paragraphs (w:p) and tables
 * (w:tbl). step3 is searched for chart elements (c:...); when it is null, the chart-based items
 * only check that some drawing holds a picture or chart. The methods share no state and can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check4
{
    /// <summary>
    /// Stateless holder of the W45 checks; every member is static and all results flow back through
    /// Check.
    /// </summary>
    public class Check_W45
    {        
        /// <summary>
        /// Returns the deductions for the one item named by StepDetailQuestionID. The match ignores
        /// case, so "D4501_02" also works. An ID not in the switch, including "d4501_01", falls
        /// through and returns the empty list. A null ID throws at ToLower.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step3)
        {
            // Starts empty so an unmatched ID yields an empty list rather than null.
            List<ResultInfo> resultRecords = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "d4501_02":
                    resultRecords = d4501_02(StartNode, step3);
                    break;
                case "d4501_03":
                    resultRecords = d4501_03(StartNode, step3);
                    break;
                case "d4501_04":
                    resultRecords = d4501_04(StartNode, step3);
                    break;
                case "d4501_05":
                    resultRecords = d4501_05(StartNode, step3);
                    break;
                case "d4501_06":
                    resultRecords = d4501_06(StartNode, step3);
                    break;
                case "d4501_07":
                    resultRecords = d4501_07(StartNode, step3);
                    break;
                case "d4501_08":
                    resultRecords = d4501_08(StartNode, step3);
                    break;
                case "d4501_09":
                    resultRecords = d4501_09(StartNode, step3);
                    break;
                case "d4501_10":
                    resultRecords = d4501_10(StartNode, step3);
                    break;
                case "d4501_11":
                    resultRecords = d4501_11(StartNode, step3);
                    break;
                case "d4501_12":
                    resultRecords = d4501_12(StartNode, step3);
                    break;


            }


            return resultRecords;

        }

        #region 檢查1
        /// <summary>
        /// Needs the chart part in step3. It checks, in order: the chart is an exploded 3-D pie,
        /// the cached values are exactly the expected labels and figures, the number format is
        /// two-decimal percent, there is no legend, and the labels of the first c:ser are set up as
        /// the answer requires. Every failed check adds its own -50, except leader lines, which add
        /// a zero-point notice.
        /// </summary>
        static List<ResultInfo> d4501_02(TORSALIONode StartNode, TORSALIONode step3)//圖表是否含正確資料、檢視圖表是否無圖例及資料標籤正確顯示
        {
            List<ResultInfo> ri = new List<ResultInfo>();
       
            if (step3 != null)
            {

                // Passes only when both c:pie3DChart and c:explosion exist and the first
                // c:explosion sits directly under c:ser, so explosion set per series counts but
                // explosion set only on a single data point does not. If either node is missing,
                // the || short-circuits before ParentNode is read.
                if (!(TORSALIONodeHelper.SearchNodeByName(step3, "c:pie3DChart") != null && TORSALIONodeHelper.SearchNodeByName(step3, "c:explosion") != null) || TORSALIONodeHelper.SearchNodeByName(step3, "c:explosion").ParentNode.name != "c:ser")
                {
                    ri.Add(new ResultInfo("圖表類型應為「分裂式立體圓形圖」", -50));
                }

                // Every c:v cached value in the chart part, which covers category labels, numbers
                // and the series name.
                List<TORSALIONode> numAttr = TORSALIONodeHelper.SearchNodesByName(step3, "c:v");
                // Expected cached values: four category labels and four figures. The list is
                // consumed as values are matched.
                List<string> tmpRef = new List<string>() { "業務一課", "業務二課", "業務三課", "業務四課", "219769732", "247867390", "288444890", "310152340" };
                for (int i = 0; i < numAttr.Count; i++)
                {
                    bool run = false;
                    // Each matched entry is removed, so a value repeated in the chart matches once
                    // and its second copy is reported as a wrong source.
                    for (int j = 0; j < tmpRef.Count; j++)
                    {
                        if (numAttr[i].value == tmpRef[j])
                        {
                            tmpRef.RemoveAt(j);
                            run = true;
                            break;
                        }
                    }
                    // The series name "達成業績" also shows up as a c:v value, so it is exempt from
                    // the wrong-source report.
                    if (!run && numAttr[i].value != "達成業績")
                        ri.Add(new ResultInfo("資料來源不正確：【" + numAttr[i].value + "】為錯誤來源", -50));


                }

                // Whatever is left in tmpRef never appeared in the chart. Each leftover costs -50.
                // For example, a chart built on only three departments leaves one label and one
                // figure, for -100.
                for (int i = 0; i < tmpRef.Count; i++)
                {
                    ri.Add(new ResultInfo("找不到資料來源：【" + tmpRef[i] + "】", -50));
                }


                // The format must be exactly "0.00%" somewhere in the chart part. "0.0%" or a
                // custom format without that exact code fails.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step3, "c:numFmt", "formatCode", "0.00%") == null)
                    ri.Add(new ResultInfo("比例應計算到小數點第二位，並將第三位四捨五入", -50));

                if (TORSALIONodeHelper.SearchNodeByName(step3, "c:legend") != null)//檢視圖表是否無圖例
                    ri.Add(new ResultInfo("應關閉圖例 以符合參考答案", -50));

                // Only the first c:ser is examined. The label flags below are searched anywhere
                // inside it, so flags on an individual point label count as well.
                TORSALIONode dataLabels = TORSALIONodeHelper.SearchNodeByName(step3, "c:ser");
                if (TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:showCatName", "val", "1") == null)//類別名稱
                    ri.Add(new ResultInfo("應顯示資料標籤之【類別名稱】 以符合參考答案", -50));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:showPercent", "val", "1") == null)//百分比
                    ri.Add(new ResultInfo("應顯示資料標籤之【百分比】 以符合參考答案", -50));

                // Value or series name turned on alongside the two wanted labels costs one -50 in
                // total, however many extra flags are on.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:showVal", "val", "1") != null || TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:showSerName", "val", "1") != null)
                    ri.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱】及【百分比】 才符合參考答案", -50));

                if (TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:dLblPos", "val", "outEnd") == null)//終點外側
                    ri.Add(new ResultInfo("資料標籤位置應置於【終點外側】 以符合參考答案", -50));

                // Scored 0, so missing leader lines are only reported and cost nothing.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(dataLabels, "c:showLeaderLines", "val", "1") == null)//檢視圖表是否無圖例及資料標籤正確顯示[指引線]
                    ri.Add(new ResultInfo("資料標籤應顯示【指引線】 以符合參考答案", 0));



            }
            else
            {
                // Chart part missing: accept any drawing whose first a:graphicData child is a
                // picture or chart. Only when none exists is "找不到圖表" reported.
                bool hasPic = false;
                List<TORSALIONode> drawings = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < drawings.Count; i++)
                {
                    // SearchNodeByName is called again for each test. The && chain stops before
                    // Count or subnodes[0] is read when the node is absent or empty.
                    if (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData") != null &&
                        TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes.Count > 0 &&
                        (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "pic:pic" || TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "c:chart"))
                    {
                        hasPic = true;
                    }
                }
                if (!hasPic)
                    ri.Add(new ResultInfo("找不到圖表", -50));
            }
            return ri;
        }

        /// <summary>
        /// Four separate checks on the body, each adding its own entries. First, paragraphs that
        /// look split mid-sentence. Second, paragraphs not justified. Third, the section layout:
        /// three columns, column spacing, and nothing before or after the columned block. Fourth,
        /// the anchored chart's horizontal and vertical position against expected offsets for each
        /// relativeFrom.
        /// </summary>
        static List<ResultInfo> d4501_03(TORSALIONode StartNode, TORSALIONode step3)//其他段落以三欄方式編排，設定欄間間距(寬度) ，圖表是否按題意以適當位置浮水印方式插入頁面中
        {
            List<ResultInfo> ri = new List<ResultInfo>();


            //無對齊
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string tmpTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                tmpTxt = tmpTxt.Replace(" ", "");
                // Flags a w:p of three or more characters that does not end in 。, ？, ： or ）, as
                // that suggests the sentence continues in the next paragraph. The title (contains
                // "部門業績"), any text containing "20", and the subnode at index Count-2 are skipped.
                if (tmpTxt.Length > 2 && StartNode.subnodes.Count - 2 != i 
                    && StartNode.subnodes[i].name == "w:p" && !tmpTxt.Contains("部門業績") && 
                    !tmpTxt.Contains("20") && (tmpTxt.Substring(tmpTxt.Length - 1, 1) != "。" && 
                    tmpTxt.Substring(tmpTxt.Length - 1, 1) != "？" && tmpTxt.Substring(tmpTxt.Length - 1, 1) != "：" && tmpTxt.Substring(tmpTxt.Length - 1, 1) != "）"))
                {
                    string txtSample = "";
                    // Messages quote the first 15 characters. A 16-character text is quoted whole,
                    // since the cut only happens above 16.
                    if (tmpTxt.Length > 16)
                        txtSample = tmpTxt.Substring(0, 15);
                    else
                        txtSample = tmpTxt;
                    // The locator comes from the paragraph's position among StartNode's
                    // paragraphs, as worked out by getParagraphNum.
                    string paragraphID = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                    ri.Add(new ResultInfo("請將【" + txtSample + "... 】內容 接續下一段以符合完整段落", -50, paragraphID));
                    
                }
            }
            

            //左右對齊
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string tmpTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                tmpTxt = tmpTxt.Replace(" ", "");
                // Same filter as the indentation check in d4501_07. Paragraphs starting with two
                // full-width spaces are skipped, presumably as already indented by hand. Text
                // shorter than 2 is skipped, which also keeps Substring(0, 2) from throwing.
                if (tmpTxt.Length > 1 && StartNode.subnodes[i].name == "w:p" && !tmpTxt.Contains("部門業績") && !tmpTxt.Contains("20") && (tmpTxt.Substring(0, 2) != "　　"))
                {
                    // Only w:jc="both" counts as justified. A paragraph with no w:jc, or with
                    // distribute alignment, is flagged at -10.
                    TORSALIONode alignment = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:jc", "w:val", "both");//尋找左右對齊的
                    if (alignment == null)
                    {
                        string txtSample = "";
                        if (tmpTxt.Length > 16)
                            txtSample = tmpTxt.Substring(0, 15);
                        else
                            txtSample = tmpTxt;
                        string paragraphID = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                        ri.Add(new ResultInfo("請將【" + txtSample + "... 】段落應左右對齊", -10, paragraphID));
                    }
                }
            }





            //三欄 欄間隔
            List<TORSALIONode> sectPr = new List<TORSALIONode>();
            // Collects top-level paragraphs carrying a w:sectPr, that is paragraphs ending a
            // section. At least two are needed: the one before the columned block and the one
            // closing it.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p" && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") != null)
                {
                    sectPr.Add(StartNode.subnodes[i]);
                }
            }
            if (sectPr.Count > 1)
            {
                // The column settings are read from the second section break, i.e. the section
                // that holds the body text.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(sectPr[1], "w:cols", "w:num", "3") == null)
                    ri.Add(new ResultInfo("其他段落應以三欄方式編排", -50, TORSALIONodeHelper.getParagraphNum(StartNode, sectPr[0].NextNode)));

                TORSALIOAttribute colMargin = TORSALIONodeHelper.SearchAttrByAttrName(sectPr[1], "w:cols", "w:space");
                // The spacing must be within 10 of 652 in the document's own unit. For example,
                // 660 passes (|660-652| = 8) and 640 fails (12). A missing w:space fails. A
                // non-numeric value makes Convert.ToInt32 throw.
                if (colMargin == null || Math.Abs(Convert.ToInt32(colMargin.value) - 652) > 10)
                    ri.Add(new ResultInfo("段落應設定分欄的欄間距為 10 個中文字元", -50, TORSALIONodeHelper.getParagraphNum(StartNode, sectPr[0].NextNode)));

                //確認文字前後位置

                TORSALIONode tmpNode = sectPr[0];
                // Walks back from the first section break over all earlier siblings. Only
                // paragraphs longer than 18 characters count as content, so short lines such as
                // the title and date are allowed before the columns. beforeParaNode keeps the
                // nearest such paragraph.
                int beforeParaCount = 0;
                TORSALIONode beforeParaNode = null;
                while (tmpNode.PreviousNode != null)
                {
                    tmpNode = tmpNode.PreviousNode;
                    if (tmpNode.name == "w:p")
                    {
                        string tmpTxt = TORSALIONodeHelper.getNodeText(tmpNode);
                        if (tmpTxt.Length > 18)
                        {
                            beforeParaCount++;
                            if (beforeParaNode == null) beforeParaNode = tmpNode;
                        }
                    }
                }
                // Walks forward from the second section break. Here any paragraph with two or more
                // characters counts, so after the columned block only empty or one-character
                // paragraphs are allowed.
                tmpNode = sectPr[1];
                int afterParaCount = 0;
                TORSALIONode afterParaNode = null;
                while (tmpNode.NextNode != null)
                {
                    tmpNode = tmpNode.NextNode;
                    if (tmpNode.name == "w:p")
                    {
                        string tmpTxt = TORSALIONodeHelper.getNodeText(tmpNode);
                        if (tmpTxt.Length > 1)
                        {
                            afterParaCount++;
                            if (afterParaNode == null) afterParaNode = tmpNode;
                        }
                    }
                }
                if (beforeParaCount != 0)
                    ri.Add(new ResultInfo("分欄前不可有任何內容", -50, TORSALIONodeHelper.getParagraphNum(StartNode, beforeParaNode)));
                if (afterParaCount != 0)
                    ri.Add(new ResultInfo("分欄後不可有任何內容", -50, TORSALIONodeHelper.getParagraphNum(StartNode, afterParaNode)));


            }
            else
                ri.Add(new ResultInfo("請將其他段落應以三欄方式編排，並且設定欄間間距為1公分", -50));

            // Only the first w:drawing in the body is examined, so if several drawings exist the
            // chart must come first.
            TORSALIONode drawings = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing");
            if (drawings != null)
            {
                TORSALIONode hNode = TORSALIONodeHelper.SearchNodeByName(drawings, "wp:positionH");
                TORSALIONode vNode = TORSALIONodeHelper.SearchNodeByName(drawings, "wp:positionV");

                if (hNode != null && vNode != null)
                {
                    // relativeFrom is read without a null check, so the position nodes are assumed
                    // to carry it.
                    TORSALIOAttribute hRelFromAttr = hNode.attributes.Find(hNode.ByAttrName("relativeFrom"));
                    TORSALIOAttribute vRelFromAttr = vNode.attributes.Find(vNode.ByAttrName("relativeFrom"));

                    // The first child of each position node is its positioning kind: wp:align (a
                    // keyword), wp:posOffset (an absolute offset), or wp14:pctPosHOffset /
                    // wp14:pctPosVOffset (a relative percentage).
                    string hTagName = hNode.subnodes[0].name;
                    string hTagVal = hNode.subnodes[0].value;
                    string vTagName = vNode.subnodes[0].name;
                    string vTagVal = vNode.subnodes[0].value;


                    switch (hTagName)
                    {
                        case "wp:align":
                            // With keyword alignment, "page" and "outsideMargin" always fail, and
                            // "margin" fails only for "inside". Any other combination, for example
                            // margin with "right", passes.
                            switch (hRelFromAttr.value)
                            {
                                case "outsideMargin":
                                case "page":
                                    ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "margin":
                                    if (hTagVal == "inside")
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                            }
                            break;

                        case "wp:posOffset":
                            // Each relativeFrom has its own target and a tolerance of 60000. For
                            // example, 1990000 against margin differs from 1939290 by 50710 and
                            // passes, while 2000000 differs by 60710 and fails. A relativeFrom not
                            // listed here is not checked at all.
                            int tmpPosInt = Convert.ToInt32(hTagVal);

                            switch (hRelFromAttr.value)
                            {
                                case "margin":
                                case "column":
                                    int newPosInt = 1939290;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "page":
                                case "leftMargin":
                                case "insideMargin":
                                    newPosInt = 3029585;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "character":
                                    newPosInt = 1663700;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "rightMargin":
                                case "outsideMargin":
                                    newPosInt = -3431540;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));

                                    break;
                            }

                            break;
                        case "wp14:pctPosHOffset":
                            // Percentage offsets get tighter targets: tolerance 10000 for the
                            // margin-side anchors, and only 1500 for page and margin. For example,
                            // 37000 against margin (target 36000) passes.
                            tmpPosInt = Convert.ToInt32(hTagVal);

                            switch (hRelFromAttr.value)
                            {
                                case "leftMargin":
                                case "insideMargin":
                                    int newPosInt = 280000;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 10000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "rightMargin":
                                case "outsideMargin":
                                    newPosInt = -320000;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 10000)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "page":
                                    newPosInt = 40000;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 1500)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                                case "margin":
                                    newPosInt = 36000;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 1500)
                                        ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                    // Any wp:align in the vertical position is wrong, whatever its value.
                    switch (vTagName)
                    {
                        case "wp:align":
                            ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                            break;

                        case "wp:posOffset":
                            int tmpPosInt = Convert.ToInt32(vTagVal);

                            switch (vRelFromAttr.value)
                            {
                                case "margin":
                                    int newPosInt = 957580;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "page":
                                case "topMargin":
                                case "insideMargin":
                                    newPosInt = 2037715;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "paragraph":
                                case "line":
                                    // For paragraph- or line-relative placement with a non-zero
                                    // bottom effect extent, offsets in a known shifted band are
                                    // moved to 59055 before comparing. This also happens for
                                    // exactly 253365 when the horizontal alignment is "right". For
                                    // example, 300000 becomes 59055, which is within 100000 of
                                    // 43815, so it passes.
                                    TORSALIOAttribute effectExt = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:effectExtent", "b");
                                    if (effectExt != null && !effectExt.value.Equals("0"))
                                    {
                                        if (hTagVal == "right" && Convert.ToString(tmpPosInt) == "253365")
                                            tmpPosInt = 59055;
                                        else
                                        {
                                            // Strict bounds: 234315 and 434340 themselves are not
                                            // remapped.
                                            if (Convert.ToInt32(tmpPosInt) > 234315 && Convert.ToInt32(tmpPosInt) < 434340)
                                                tmpPosInt = 59055;
                                        }
                                    }

                                    // This case allows 100000 of slack, wider than the 60000 used
                                    // for the other vertical anchors.
                                    newPosInt = 43815;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 100000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "rightMargin":
                                    newPosInt = -7557770;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "outsideMargin":
                                    newPosInt = 2038350;
                                    if (Math.Abs(newPosInt - tmpPosInt) > 60000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                            }
                            break;
                        case "wp14:pctPosVOffset":
                            int tmpPosVInt = Convert.ToInt32(vTagVal);

                            switch (vRelFromAttr.value)
                            {
                                case "topMargin":
                                case "insideMargin":
                                case "outsideMargin":
                                    int newPosInt = 190000;
                                    if (Math.Abs(newPosInt - tmpPosVInt) > 10000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "bottomMargin":
                                    newPosInt = -700000;
                                    if (Math.Abs(newPosInt - tmpPosVInt) > 10000)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "page":
                                    newPosInt = 19000;
                                    if (Math.Abs(newPosInt - tmpPosVInt) > 1500)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                                case "margin":
                                    newPosInt = 11000;
                                    if (Math.Abs(newPosInt - tmpPosVInt) > 1500)
                                        ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A drawing lacking either position node, such as an inline picture, fails
                    // both position checks.
                    ri.Add(new ResultInfo("圖表水平位置錯誤，應與第二欄至第三欄寬度平齊", -50));
                    ri.Add(new ResultInfo("圖表垂直位置錯誤，應與第一段文章之首列平齊", -50));
                }
            }
            else
                ri.Add(new ResultInfo("找不到圖表", -50));



            return ri;
        }

        /// <summary>
        /// Checks the first drawing's wp:extent size against fixed ranges. The width cx must lie in
        /// [3324700, 3567100] and the height cy in [2000000, 2286000], bounds inclusive. Each
        /// failure costs -50. A missing body or drawing gives one "找不到圖表" entry instead.
        /// </summary>
        static List<ResultInfo> d4501_04(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode drawings = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing");
                if (drawings != null)
                {

                    TORSALIOAttribute CY = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:extent", "cy");
                    TORSALIOAttribute CX = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:extent", "cx");

                    // r and b are read but not used in any check below.
                    TORSALIOAttribute r = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:effectExtent", "r");
                    TORSALIOAttribute b = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:effectExtent", "b");


                    // When CX is null, the first operand is already true, so the || short-circuits
                    // and the second Convert is not reached.
                    if (!(CX != null && Convert.ToInt32(CX.value) >= 3324700) || Convert.ToInt32(CX.value) > 3567100)//錯誤
                    {
                        ri.Add(new ResultInfo("圖表之寬度應為第二欄及第三欄之寬度", -50));
                    }

                    if (!(CY != null && Convert.ToInt32(CY.value) >= 2000000) || Convert.ToInt32(CY.value) > 2286000)//錯誤
                    {
                        ri.Add(new ResultInfo("圖表之高度應為十列", -50));
                    }


                }
                else
                    ri.Add(new ResultInfo("找不到圖表", -50));
            }
            else
                ri.Add(new ResultInfo("找不到圖表", -50));


            return ri;

        }

        /// <summary>
        /// Compares the title text with the expected 14-character string and deducts 20 per extra
        /// or missing character. A body with three or more subnodes is required. When the body
        /// starts with a table, the title is read from its first row; otherwise it is read from the
        /// first subnode.
        /// </summary>
        static List<ResultInfo> d4501_05(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();

            if (StartNode.subnodes.Count > 2)
            {
                if (StartNode.subnodes[0].name == "w:tbl")
                {
                    TORSALIONode headerTxtNode;
                    // Text of the first w:tr found anywhere in the table, so all cells of that row
                    // are joined.
                    headerTxtNode = TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[0], "w:tr");
                    string tmpTxt = TORSALIONodeHelper.getNodeText(headerTxtNode);
                    string opstTxt = "90年公司業務狀況及部門業績報告";
                    int errCount = 0;
                    if (tmpTxt == "")
                        errCount -= opstTxt.Length * 20;
                    else
                    {
                        // This is a rough character diff. Each expected character found in the
                        // text is removed from it once, and each one that is missing is
                        // appended. What remains counts as extra or missing characters, at 20
                        // points each. For example, if "報告" is missing, tmpTxt ends as "報告", which
                        // gives 2 characters and -40 points.
                        for (int i = 0; i < opstTxt.Length; i++)
                        {
                            if (tmpTxt.Contains(opstTxt.Substring(i, 1)))
                                tmpTxt = tmpTxt.Remove(tmpTxt.IndexOf(opstTxt[i]), 1);
                            else
                                tmpTxt += opstTxt.Substring(i, 1);
                        }
                    }
                    errCount -= tmpTxt.Length * 20;


                    // A text with the same characters in a different order leaves tmpTxt empty and
                    // errCount at 0, so it raises nothing, even though it is not equal to the
                    // expected title.
                    if (errCount < 0 && TORSALIONodeHelper.getNodeText(headerTxtNode) != opstTxt)
                    {
                        // The locator is "para=1" even in the table branch. The count shown is
                        // errCount/20, which is the number of leftover characters.
                        ri.Add(new ResultInfo("第一段內容應為：" + opstTxt + " - 共找到" + Math.Abs(errCount / 20) + "個多餘或缺少的字", errCount, "para=1"));
                    }


                }
                else
                {

                    string tmpTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]);
                    string opstTxt = "90年公司業務狀況及部門業績報告";
                    int errCount = 0;
                    if (tmpTxt == "")
                        errCount -= opstTxt.Length * 20;
                    else
                    {
                        for (int i = 0; i < opstTxt.Length; i++)
                        {
                            if (tmpTxt.Contains(opstTxt.Substring(i, 1)))
                                tmpTxt = tmpTxt.Remove(tmpTxt.IndexOf(opstTxt[i]), 1);
                            else
                                tmpTxt += opstTxt.Substring(i, 1);
                        }
                    }
                    errCount -= tmpTxt.Length * 20;


                    if (errCount < 0 && TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]) != opstTxt)
                    {
                        ri.Add(new ResultInfo("第一段內容應為：" + opstTxt + " - 共找到" + Math.Abs(errCount / 20) + "個多餘或缺少的字", errCount, "para=1"));

                    }
                }
            }
            else
                ri.Add(new ResultInfo("找不到報表標題：「90年公司業務狀況及部門業績報告」（遺失14個字）", -280));
            return ri;
        }

        /// <summary>
        /// Reads the chart title from the first c:title in step3 by concatenating all of its a:t
        /// runs. Ordinary and non-breaking spaces are dropped first, so spacing inside the title is
        /// never penalised. The result is then scored at -20 per extra or missing character.
        /// </summary>
        static List<ResultInfo> d4501_06(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            if (step3 != null)
            {
                TORSALIONode chartTitle = TORSALIONodeHelper.SearchNodeByName(step3, "c:title");
                List<TORSALIONode> titleTxts = TORSALIONodeHelper.SearchNodesByName(chartTitle, "a:t");

                string allText = "";
                for (int i = 0; i < titleTxts.Count; i++)
                {
                    allText += titleTxts[i].value;
                }
                allText = allText.Replace(" ", "");
                allText = allText.Replace("\u00A0", "");
                string opstTxt = "營業部門達成業績比例圖";
                string tmpTxt = allText;
                // As in d4501_05, one occurrence of each expected character is removed from the
                // text and each one not found is appended, so extra and missing characters are
                // both counted. An empty title counts all 11.
                tmpTxt = TORSALIONodeHelper.getExtraAndMissing(tmpTxt, opstTxt);
                // An empty title is scored as all 11 characters missing, the same -220 used when
                // no chart exists at all.
                if (allText == "")
                    tmpTxt = opstTxt;
                // For example, a title missing "圖" and with an extra "的" leaves 2 characters,
                // giving "找到2個…" and -40.
                if (allText != "營業部門達成業績比例圖" && tmpTxt.Length != 0)
                    ri.Add(new ResultInfo("標題錯誤，找到" + tmpTxt.Length + "個多餘或缺少的字", tmpTxt.Length * -20));
            }
            else
            {
                // With no chart part, only a picture or chart drawing prevents the fixed -220. If
                // one is found, nothing is reported for the title.
                bool hasPic = false;
                List<TORSALIONode> drawings = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < drawings.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes.Count > 0 &&
                        (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "pic:pic" || TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "c:chart"))
                    {
                        hasPic = true;
                    }
                }
                if (!hasPic)
                    ri.Add(new ResultInfo("找不到圖表（遺失11個字）", -220));
            }


            return ri;
        }
        #endregion
        #region 檢查2
        /// <summary>
        /// Requires a first-line indent of exactly 200 firstLineChars on body paragraphs, at -10
        /// for each paragraph that lacks it. Values such as 100 or 250, or an indent in twips
        /// without firstLineChars, are flagged.
        /// </summary>
        static List<ResultInfo> d4501_07(TORSALIONode StartNode, TORSALIONode step3)//是否每段落皆文字縮排兩個中文字符、除標題段、圖表標題段，其餘每段落皆文字縮排兩個中文字符
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            // Counts w:p at any depth, tables included. With fewer than two, one indent anywhere
            // in the body satisfies the check.
            if (TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").Count < 2)
            {
                if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:ind", "w:firstLineChars", "200") == null)
                {
                    ri.Add(new ResultInfo("請將段落縮排兩個中文字元", -10, "para=1"));

                }

            }
            else
            {




                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    string tmpTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    tmpTxt = tmpTxt.Replace(" ", "");
                    // Skips text containing "部門業績" or "20", and text starting with two full-width
                    // spaces, so an indent typed as spaces is accepted here.
                    if (tmpTxt.Length > 1 && StartNode.subnodes[i].name == "w:p" && !tmpTxt.Contains("部門業績") && !tmpTxt.Contains("20") && (tmpTxt.Substring(0, 2) != "　　"))
                    {
                        TORSALIONode indentation = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:ind", "w:firstLineChars", "200");

                        if (indentation == null)
                        {
                            string txtSample = "";
                            if (tmpTxt.Length > 16)
                                txtSample = tmpTxt.Substring(0, 15);
                            else
                                txtSample = tmpTxt;
                            string paragraphID = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                            ri.Add(new ResultInfo("請將【" + txtSample + "... 】段落縮排兩個中文字元", -10, paragraphID));
                            

                        }
                    }
                }

            }


            return ri;
        }

        /// <summary>
        /// Checks the title formatting: w:sz 36 (half-points in WordprocessingML, so 18 pt),
        /// italic, centred, and single underline, at -10 each. Each check is a search anywhere
        /// inside the title paragraph, so one formatted run is enough to pass.
        /// </summary>
        static List<ResultInfo> d4501_08(TORSALIONode StartNode, TORSALIONode step3)//標題 ->18號，斜體；置中；單底線；；；四周框線；網底；；；
        {
            //90年公司業務狀況及部門業績報告 
            List<ResultInfo> ri = new List<ResultInfo>();

            if (StartNode.subnodes.Count > 2)
            {

                if (StartNode.subnodes[0].name == "w:tbl")
                {
                    TORSALIONode titleNode;

                    // Finds the paragraph inside the first table whose text matches the expected
                    // title, as decided by SearchParagraph.
                    titleNode = TORSALIONodeHelper.SearchParagraph(StartNode.subnodes[0], new string[] { "90年公司業務狀況及部門業績報告" });


                    if (titleNode == null)
                    {
                        // The not-found case lists five items: size, italic, centring, border and
                        // shading. The found case checks size, italic, centring and underline.
                        ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，標題應設定為18 點", -10));
                        ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，標題應設定為斜體字型", -10));
                        ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，應置中對齊", -10));
                        ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，應加外框", -10));
                        ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，應加網底", -10));
                    }

                    else
                    {

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:sz", "w:val", "36") == null)
                            ri.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByName(titleNode, "w:i") == null)
                            ri.Add(new ResultInfo("標題應設定為斜體字型", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:jc", "w:val", "center") == null)
                            ri.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:u", "w:val", "single") == null)
                            ri.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));

                    }

                }
                else
                {
                    // Non-table title: the same character-diff scoring as d4501_05 runs first. The
                    // format checks then apply to the first subnode whatever its text.
                    string tmpTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]);
                    string opstTxt = "90年公司業務狀況及部門業績報告";
                    int errCount = 0;
                    if (tmpTxt == "")
                        errCount -= opstTxt.Length * 20;
                    else
                    {
                        for (int i = 0; i < opstTxt.Length; i++)
                        {
                            if (tmpTxt.Contains(opstTxt.Substring(i, 1)))
                                tmpTxt = tmpTxt.Remove(tmpTxt.IndexOf(opstTxt[i]), 1);
                            else
                                tmpTxt += opstTxt.Substring(i, 1);
                        }
                    }
                    errCount -= tmpTxt.Length * 20;


                    if (errCount < 0 && TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]) != opstTxt)
                    {
                        ri.Add(new ResultInfo("第一段內容應為：" + opstTxt + " - 共找到" + Math.Abs(errCount / 20) + "個多餘或缺少的字", errCount, "para=1"));

                    }
                    TORSALIONode titleNode = StartNode.subnodes[0];
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:sz", "w:val", "36") == null)
                        ri.Add(new ResultInfo("標題應設定為18 點", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByName(titleNode, "w:i") == null)
                        ri.Add(new ResultInfo("標題應設定為斜體字型", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:jc", "w:val", "center") == null)
                        ri.Add(new ResultInfo("標題應置中對齊", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "w:u", "w:val", "single") == null)
                        ri.Add(new ResultInfo("標題應加單線底線", -10, "para=1"));
                }
            }
            else
            {
                // With two or fewer body subnodes, four -10 entries are added without searching.
                ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，標題應設定為18 點", -10, "para=1"));
                ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，標題應設定為斜體字型", -10, "para=1"));
                ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，應置中對齊", -10, "para=1"));
                ri.Add(new ResultInfo("找不到【90年公司業務狀況及部門業績報告】，應加單線底線", -10, "para=1"));
            }


            return ri;
        }

        /// <summary>
        /// Checks the date line and the blank-line layout. The expected date is built from the
        /// machine's clock at grading time as day-Mon-yyyy. When the body has at least two table
        /// rows anywhere, the date is read from the last cell of the second row; otherwise it is
        /// read from the second paragraph.
        /// </summary>
        static List<ResultInfo> d4501_09(TORSALIONode StartNode, TORSALIONode step3)//日期及備註
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            if (StartNode != null && StartNode.subnodes.Count > 1)
            {
                List<TORSALIONode> tableRows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // The leading zero of the day is removed. "07" becomes "7"; "10", "20" and "30"
                // are untouched because they do not start with '0'.
                string today = System.DateTime.Now.ToString("dd");
                if (today.Substring(0, 1) == "0")
                    today = today.Replace("0", "");

                string month = System.DateTime.Now.ToString("MM");
                string year = System.DateTime.Now.ToString("yyyy");
                // Month names are fixed English abbreviations, independent of the current culture.
                // For example, "03" maps to "Mar", so day 07 of month 03 becomes "7-Mar-" followed
                // by the year.
                switch (month)
                {
                    case "01":
                        month = "Jan";
                        break;
                    case "02":
                        month = "Feb";
                        break;
                    case "03":
                        month = "Mar";
                        break;
                    case "04":
                        month = "Apr";
                        break;
                    case "05":
                        month = "May";
                        break;
                    case "06":
                        month = "Jun";
                        break;
                    case "07":
                        month = "Jul";
                        break;
                    case "08":
                        month = "Aug";
                        break;
                    case "09":
                        month = "Sep";
                        break;
                    case "10":
                        month = "Oct";
                        break;
                    case "11":
                        month = "Nov";
                        break;
                    case "12":
                        month = "Dec";
                        break;

                }

                string today2 = today + "-" + month + "-" + year;
                if (tableRows.Count > 1)
                {
                    // Takes the last w:tc of the second w:tr found anywhere, so in a
                    // one-row-per-line table this is the date cell at the right.
                    List<TORSALIONode> cells = TORSALIONodeHelper.SearchNodesByName(tableRows[1], "w:tc");
                    string tmpTxt = TORSALIONodeHelper.getNodeText(cells[cells.Count - 1]);//取最後一格
                    if (tmpTxt != today2)
                        ri.Add(new ResultInfo("第2列內容應為：" + today2, -10, "table=1_2_0"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(cells[cells.Count - 1], "w:jc", "w:val", "right") == null)
                        ri.Add(new ResultInfo("第2列應靠右對齊", -10, "table=1_2_0"));
                    // Size passes if any w:sz is 24 (12 pt), or if no w:sz is set at all, so text
                    // left at the default size is accepted.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(cells[cells.Count - 1], "w:sz", "w:val", "24") == null && TORSALIONodeHelper.SearchNodeByName(cells[cells.Count - 1], "w:sz") != null)
                        ri.Add(new ResultInfo("第2列應設定為12 點字型", -10, "table=1_2_0"));
                }
                else
                {
                    List<TORSALIONode> paragraphs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                    // paragraphs[1] is the second w:p at any depth. Alignment and size are checked
                    // only when its text equals the date exactly; otherwise only the content entry
                    // is added.
                    if (paragraphs.Count > 1 && TORSALIONodeHelper.getNodeText(paragraphs[1]) == today2)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[1], "w:jc", "w:val", "right") == null)
                            ri.Add(new ResultInfo("第2行應靠右對齊", -10, "para=2"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(paragraphs[1], "w:sz", "w:val", "24") == null && TORSALIONodeHelper.SearchNodeByName(paragraphs[1], "w:sz") != null)
                            ri.Add(new ResultInfo("第2行應設定為12 點字型", -10, "para=2"));

                    }
                    else
                    {
                        ri.Add(new ResultInfo("第2行內容應為：" + today2, -10, "para=2"));
                    }
                }



                // emptyLineCount is a running position used as the "para=" locator and for the
                // rule that position 3 must be blank. Each top-level paragraph adds 1. A table
                // adds its number of nested w:p plus its number of w:tr.
                int emptyLineCount = 0;
                int nowLine = 0;
                for (int i = 0; i < StartNode.subnodes.Count; i++)//接續下面的段落中
                {

                    if (StartNode.subnodes[i].name == "w:p")
                    {

                        emptyLineCount++;
                        nowLine++;
                        string noneBlankTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                        noneBlankTxt = noneBlankTxt.Replace(" ", "");

                        string nextTxt = "";
                        if (StartNode.subnodes[i].NextNode != null)
                            nextTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i].NextNode);
                        bool checkNextEmpty = false;
                        // checkNextEmpty ends true only when at least one later sibling exists and
                        // every later sibling has empty text. Trailing empty paragraphs at the end
                        // of the body are therefore never reported.
                        TORSALIONode tmpNode = StartNode.subnodes[i];
                        while (tmpNode.NextNode != null)
                        {
                            tmpNode = tmpNode.NextNode;

                            string tmpTextLong = TORSALIONodeHelper.getNodeText(tmpNode);
                            if (tmpTextLong.Length > 0)
                            {
                                checkNextEmpty = false;
                                break;
                            }
                            else
                                checkNextEmpty = true;


                        }
                        if (!checkNextEmpty)
                        {
                            // A blank paragraph is reported as "should not be blank" only when all
                            // of these hold: it has no section break; it has siblings on both
                            // sides; neither neighbour is a table or bookmark end; the next text
                            // does not contain "20"; and it is not at position 3.
                            if (noneBlankTxt.Length < 1 && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") == null &&
                                  StartNode.subnodes[i].NextNode != null && StartNode.subnodes[i].NextNode.name != "w:tbl" && StartNode.subnodes[i].NextNode.name != "w:bookmarkEnd" &&
                                  !nextTxt.Contains("20") && emptyLineCount != 3 && StartNode.subnodes[i].PreviousNode != null && StartNode.subnodes[i].PreviousNode.name != "w:tbl" && StartNode.subnodes[i].PreviousNode.name != "w:bookmarkEnd")
                                ri.Add(new ResultInfo("第" + nowLine + "段不應為空白列", -10, "para=" + emptyLineCount));
                            else if (emptyLineCount == 3 && noneBlankTxt.Length > 0)
                                ri.Add(new ResultInfo("第" + nowLine + "段應為空白列(日期與文書資料之距離為一列)", -10, "para=" + emptyLineCount));
                        }
                    }
                    else if (StartNode.subnodes[i].name == "w:tbl")
                    {

                        emptyLineCount += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:p").Count;
                        emptyLineCount += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:tr").Count;
                    }

                }

            }
            else
                ri.Add(new ResultInfo("找不到文件進行評分", -10));
            return ri;
        }

        /// <summary>
        /// Counts every w:sz and w:szCs, at any depth in body subnodes after the first, whose w:val
        /// is not 24 (12 pt). Index 0 is skipped so the title's own size is not counted. The total
        /// is reported once at -10 per hit.
        /// </summary>
        static List<ResultInfo> d4501_10(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            int errSZ = 0;

            for (int i = 1; i < StartNode.subnodes.Count; i++)
            {
                List<TORSALIONode> nodesCs = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:szCs");
                for (int j = 0; j < nodesCs.Count; j++)
                    if (nodesCs[j].attributes.Find(nodesCs[j].ByAttrName("w:val")) != null)
                    {
                        // A size is counted only when the node three levels up has non-blank text,
                        // so sizes in empty paragraphs are ignored. A run that sets both w:sz and
                        // w:szCs to a wrong value counts twice.
                        if (nodesCs[j].attributes.Find(nodesCs[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(nodesCs[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length>0)
                            errSZ++;
                    }
                List<TORSALIONode> nodesN = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:sz");
                for (int j = 0; j < nodesN.Count; j++)
                    if (nodesN[j].attributes.Find(nodesN[j].ByAttrName("w:val")) != null)
                    {
                        if (nodesN[j].attributes.Find(nodesN[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(nodesN[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0)
                            errSZ++;
                    }

            }

            // Both branches produce the same message and score. For example, errSZ 3 gives "找到3筆…"
            // and -30.
            if (errSZ == 1)
                ri.Add(new ResultInfo("找到" + errSZ + "筆內容不符12點字型", -10 * errSZ));
            else
                if (errSZ > 0)
                ri.Add(new ResultInfo("找到" + errSZ.ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16(errSZ.ToString("0"))));


            return ri;
        }

        /// <summary>
        /// Requires the first drawing's wp:anchor distB to be at least 150000, i.e. some space
        /// below the chart. A missing distB, an inline drawing without wp:anchor, or a missing body
        /// or drawing each cost -10.
        /// </summary>
        static List<ResultInfo> d4501_11(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode drawings = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing");
                if (drawings != null)
                {
                    TORSALIOAttribute distB = TORSALIONodeHelper.SearchAttrByAttrName(drawings, "wp:anchor", "distB");

                    if (distB == null || Convert.ToInt32(distB.value) < 150000)//錯誤
                    {
                        ri.Add(new ResultInfo("圖表應與與第二欄及第三欄之距離為一列", -10));
                    }
                }
                else
                    ri.Add(new ResultInfo("找不到圖表", -10));
            }
            else
                ri.Add(new ResultInfo("找不到圖表", -10));


            return ri;

        }

        /// <summary>
        /// Requires a visible outline on the chart area. The outline is looked for in a c:spPr that
        /// is a direct child of step3; if several exist, the last one is used. If no such c:spPr
        /// exists, nothing is deducted. Otherwise it fails when a:ln is absent or any a:noFill
        /// appears anywhere in the shape properties, including in a fill unrelated to the line.
        /// </summary>
        static List<ResultInfo> d4501_12(TORSALIONode StartNode, TORSALIONode step3)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            if (step3 != null)
            {
                List<TORSALIONode> lines = step3.subnodes;
                TORSALIONode hasShape = null;
                for (int i = 0; i < lines.Count; i++)
                    if (lines[i].name == "c:spPr")
                        hasShape = lines[i];
                if (hasShape != null)
                {
                    TORSALIONode line = TORSALIONodeHelper.SearchNodeByName(hasShape, "a:ln");
                    if (line == null || TORSALIONodeHelper.SearchNodeByName(hasShape, "a:noFill") != null)
                        ri.Add(new ResultInfo("圖表需加外框", -10));
                }

            }
            else
            {
                // Chart part missing: the same picture/chart drawing test as d4501_02, here
                // costing -10.
                bool hasPic = false;
                List<TORSALIONode> drawings = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int i = 0; i < drawings.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData") != null &&
                        TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes.Count > 0 &&
                        (TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "pic:pic" || TORSALIONodeHelper.SearchNodeByName(drawings[i], "a:graphicData").subnodes[0].name == "c:chart"))
                    {
                        hasPic = true;
                    }
                }
                if (!hasPic)
                    ri.Add(new ResultInfo("找不到圖表", -10));
            }
            return ri;


        }
        #endregion

    }
}
