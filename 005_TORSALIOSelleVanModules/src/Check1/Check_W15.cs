/*
 * Grades one group of answers about a word-processing document tree: a lowercased question ID
 * picks one of five checks. The checks walk TORSALIONode trees for WordprocessingML and DrawingML
 * elements and text. Each check returns its own list of ResultInfo entries, each built from a
 * message, a negative amount and a location string. StartNode is read as the document body and
 * step4 as the chart part. The body checks cover paragraph endings, justification, indents, blank
 * rows, font size and picture size and position; the chart checks cover chart type, source values,
 * data labels and the title. None of the checks changes the trees or shares state with another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.Buffer;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check1
{
    public class Check_W15
    {
        /// <summary>
        /// Entry point: sends both trees unchanged to the private check whose name matches the
        /// question ID and returns that check's list.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step4)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            // The ID is lowercased before matching, so "D1501_02" and "d1501_02" select the same
            // check; an ID that matches no case returns the empty list created above.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d1501_02":
                    listResult = d1501_02(StartNode, step4);
                    break;
                case "d1501_03":
                    listResult = d1501_03(StartNode, step4);
                    break;
                case "d1501_04":
                    listResult = d1501_04(StartNode, step4);
                    break;
                case "d1501_05":
                    listResult = d1501_05(StartNode, step4);
                    break;
                case "d1501_06":
                    listResult = d1501_06(StartNode, step4);
                    break;
            }
            return listResult;
        }
        /// <summary>
        /// Checks the body in three passes: paragraphs that end without closing punctuation,
        /// paragraphs that are not justified, and the size and anchor position of every picture or
        /// chart drawing.
        /// </summary>
        private static List<ResultInfo> d1501_02(TORSALIONode StartNode, TORSALIONode step4)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            // Counts every character of the whole body, spaces included; fewer than 200 adds one
            // entry, and the checks below still run.
            if (TORSALIONodeHelper.getNodeText(StartNode).Length < 200) listResult.Add(new ResultInfo("找不到資料內容或資料內容過少", -50, ""));

            // Only direct children of StartNode are visited, so paragraphs inside tables are not
            // checked here.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);

                
                // Only ASCII spaces are removed; full-width spaces survive, which the
                // leading-indent test in the next loop relies on.
                text = text.Replace(" ", "");

                // A top-level w:p with more than two characters is flagged when its last character
                // is none of 。？：）. The child at index Count-2 is exempt. With 10 children, index 8
                // is never flagged, even when it is a paragraph.
                if (text.Length > 2 && StartNode.subnodes.Count - 2 != i && StartNode.subnodes[i].name == "w:p" && text.Substring(text.Length - 1, 1) != "。" && text.Substring(text.Length - 1, 1) != "？" && text.Substring(text.Length - 1, 1) != "：" && text.Substring(text.Length - 1, 1) != "）")
                {
                    string showText = "";
                    // Preview text: more than 16 characters gives the first 15; exactly 16 shows
                    // all 16.
                    if (text.Length > 16) showText = text.Substring(0, 15);
                    else showText = text;
                    string pageText = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                    listResult.Add(new ResultInfo("請將【" + showText + "... 】內容 接續下一段以符合完整段落", -50, pageText));
                }
            }

            // Second pass: every top-level paragraph needs justified alignment, except the ones
            // skipped by the condition below.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                text = text.Replace(" ", "");
                // Skips paragraphs with fewer than two characters, any paragraph containing 民國,
                // and any paragraph that starts with two full-width spaces.
                if (text.Length > 1 && StartNode.subnodes[i].name == "w:p" && !text.Contains("民國") && text.Substring(0, 2) != "　　" )
                {
                    // In WordprocessingML, w:jc with w:val="both" marks a justified paragraph; no
                    // such node anywhere under the paragraph means it is flagged.
                    TORSALIONode jc = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:jc", "w:val", "both");
                    if (jc == null)
                    {
                        string showText = "";
                        if (text.Length > 16) showText = text.Substring(0, 15);
                        else showText = text;
                        string pageText = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                        listResult.Add(new ResultInfo("請將【" + showText + "... 】段落應左右對齊", -50, pageText));
                    }
                }
            }


            // Counts the qualifying drawings and also serves as their 1-based number in each
            // "picture=N" location.
            int listImage = 0;
            List<TORSALIONode> images = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
            for (int i = 0; i < images.Count; i++)
            {
                // A drawing counts only if its first a:graphicData child is a picture (pic:pic) or
                // a chart (c:chart); other drawings are ignored and not numbered.
                if (TORSALIONodeHelper.SearchNodeByName(images[i], "a:graphicData") != null && TORSALIONodeHelper.SearchNodeByName(images[i], "a:graphicData").subnodes.Count > 0 && (TORSALIONodeHelper.SearchNodeByName(images[i], "a:graphicData").subnodes[0].name == "pic:pic" || TORSALIONodeHelper.SearchNodeByName(images[i], "a:graphicData").subnodes[0].name == "c:chart"))
                {
                    listImage++;
                    string text = "";
                    // Text of the drawing's grandparent (run, then paragraph), spaces removed. The
                    // paragraph vertical case compares it with the second paragraph's text.
                    string MyCheckText = TORSALIONodeHelper.getNodeText(images[i].ParentNode.ParentNode).Replace(" ", "");
                    // Allowed ranges in centimetres: height 3.1–4.5 and width 7.7–9.5, each
                    // including the wrap distances; see CheckImageSize.
                    string msg1 = CheckImageSize(images[i], SizeType.Height, 4.5, 3.1);
                    string msg2 = CheckImageSize(images[i], SizeType.Width, 9.5, 7.7);
                    if (msg1 != "") listResult.Add(new ResultInfo(msg1, -50, "picture=" + listImage));
                    if (msg2 != "") listResult.Add(new ResultInfo(msg2, -50, "picture=" + listImage));

                    // Band from 1 to 10 for a paragraph's length. It picks the vertical target
                    // below: the longer the paragraph, the lower the picture is expected. Zero
                    // means no non-empty paragraph was measured.
                    int ContantTextLen = 0;
                    List<TORSALIONode> Paragraphs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p");
                    for (int j = 0; j < Paragraphs.Count; j++)
                    {
                        // The loop stops only once the second paragraph has been read and a band
                        // is set. Trace: j=0 sets a band from paragraph 0, j=1 overwrites it when
                        // paragraph 1 is non-empty, and j=2 breaks. If paragraph 1 is empty, the
                        // loop keeps going through every paragraph, nested ones included.
                        if (text.Length > 0 && ContantTextLen > 0) {
                            break;
                        }

                        int len = TORSALIONodeHelper.getNodeText(Paragraphs[j]).Replace(" ", "").Length;
                        if (len > 0)
                        {
                            // Bands by length: a 100-character paragraph falls in 71–109 and gives
                            // 3. A length of exactly 38 matches no band and keeps the previous
                            // value.
                            if (len < 38) ContantTextLen = 1;
                            if (len >= 39 && len <= 70) ContantTextLen = 2;
                            if (len >= 71 && len <= 109) ContantTextLen = 3;
                            if (len >= 110 && len <= 150) ContantTextLen = 4;
                            if (len >= 151 && len <= 180) ContantTextLen = 5;
                            if (len >= 181 && len <= 210) ContantTextLen = 6;
                            if (len >= 211 && len <= 250) ContantTextLen = 7;
                            if (len >= 251 && len <= 280) ContantTextLen = 8;
                            if (len >= 281 && len <= 310) ContantTextLen = 9;
                            if (len >= 311) ContantTextLen = 10;
                        }

                        // Records the second paragraph found anywhere under StartNode (index 1),
                        // spaces removed.
                        if (j == 1) text = TORSALIONodeHelper.getNodeText(Paragraphs[j]).Replace(" ", "");
                    }

                    // Only floating drawings carry wp:positionH and wp:positionV. If either is
                    // missing, the else branch at the end adds one entry instead.
                    TORSALIONode PosH = TORSALIONodeHelper.SearchNodeByName(images[i], "wp:positionH");
                    TORSALIONode PosV = TORSALIONodeHelper.SearchNodeByName(images[i], "wp:positionV");
                    
                    if (PosH != null && PosV != null) {
                        // relativeFrom names what each offset is measured from; the two switches
                        // below branch on it.
                        TORSALIOAttribute Att1 = PosH.attributes.Find(PosH.ByAttrName("relativeFrom"));
                        TORSALIOAttribute Att2 = PosV.attributes.Find(PosV.ByAttrName("relativeFrom"));

                        // The first child of each position node decides the mode: wp:align
                        // (keyword alignment), wp:posOffset (absolute EMU) or a wp14 percentage
                        // offset; its value is the number or keyword.
                        string key1 = PosH.subnodes[0].name;
                        string val1 = PosH.subnodes[0].value;
                        string key2 = PosV.subnodes[0].name;
                        string val2 = PosV.subnodes[0].value;

                        // Chinese label for the horizontal reference, used only inside messages;
                        // an unlisted value leaves it empty.
                        string PosHMsg = "";
                        if (Att1.value == "margin") PosHMsg= "邊界";
                        if (Att1.value == "column") PosHMsg = "欄";
                        if (Att1.value == "page") PosHMsg = "頁";
                        if (Att1.value == "leftMargin") PosHMsg = "左邊界";
                        if (Att1.value == "insideMargin") PosHMsg = "內邊界";
                        if (Att1.value == "character") PosHMsg = "字元";
                        if (Att1.value == "rightMargin") PosHMsg = "右邊界";
                        if (Att1.value == "outsideMargin") PosHMsg = "外邊界";

                        string PosVMsg = "";
                        if (Att2.value == "margin") PosVMsg = "邊界";
                        if (Att2.value == "page") PosVMsg = "頁";
                        if (Att2.value == "paragraph") PosVMsg = "段落";
                        if (Att2.value == "line") PosVMsg = "線段";
                        if (Att2.value == "leftMargin") PosVMsg = "上邊界";
                        if (Att2.value == "rightMargin") PosVMsg = "下邊界";
                        if (Att2.value == "insideMargin") PosVMsg = "內邊界";
                        if (Att2.value == "outsideMargin") PosVMsg = "外邊界";


                        // Horizontal check: only left alignment or an offset near the target for
                        // the given reference passes.
                        switch (key1)
                        {
                            // Alignment relative to margin passes with "left" or "inside".
                            // Relative to page or any named margin it is always flagged. Relative
                            // to character or column it needs "left".
                            case "wp:align":
                                switch (Att1.value)
                                {
                                    case "margin":
                                        if (val1!="left" && val1 != "inside") listResult.Add(new ResultInfo("圖表水平位置錯誤，對齊方式應設定靠左對齊 相對於 邊界", -50, ""));
                                        break;
                                    case "page":
                                    case "leftMargin":
                                    case "rightMargin":
                                    case "insideMargin":
                                    case "outsideMargin":
                                        listResult.Add(new ResultInfo("圖表水平位置錯誤，對齊方式應設定靠左對齊 相對於 邊界", -50, ""));
                                        break;
                                    case "character":
                                        if (val1 != "left") listResult.Add(new ResultInfo("圖表水平位置錯誤，對齊方式應設定靠左對齊 相對於 字元", -50, ""));
                                        break;
                                    case "column":
                                        if (val1 != "left") listResult.Add(new ResultInfo("圖表水平位置錯誤，對齊方式應設定靠左對齊 相對於 欄", -50, ""));
                                        break;
                                }
                                break;
                            case "wp:posOffset":
                                // EMU to centimetres: 914400 EMU per inch times 2.54. For example,
                                // 1097280 EMU is 1.2 in, or about 3.05 cm.
                                double offset1 = Convert.ToDouble(val1)/914400 * 2.54;
                                switch (Att1.value)
                                {
                                    // Each reference has a target with a tolerance of ±0.7 cm: 0
                                    // for margin and column, 3 for page, leftMargin and
                                    // insideMargin, −0.85 for character, and −15 for rightMargin
                                    // and outsideMargin.
                                    case "margin":
                                    case "column":
                                            double TestArg = 0;
                                            if (Math.Abs(TestArg - offset1) > 0.7) listResult.Add(new ResultInfo("圖表水平位置錯誤，絕對位置應設定 (-0.7) ~ 0.7 公分右方的" + PosHMsg, -50, ""));
                                            break;
                                    case "page":
                                    case "leftMargin":
                                    case "insideMargin":
                                        TestArg = 3;
                                        if (Math.Abs(TestArg - offset1) > 0.7) listResult.Add(new ResultInfo("圖表水平位置錯誤，絕對位置應設定 2.3 ~ 3.7 公分右方的" + PosHMsg, -50, ""));
                                        break;
                                    case "character":
                                        TestArg = -0.85;
                                        if (Math.Abs(TestArg - offset1) > 0.7) listResult.Add(new ResultInfo("圖表水平位置錯誤，絕對位置應設定 (-1.55) ~ (-0.15) 公分右方的" + PosHMsg, -50, ""));
                                        break;
                                    case "rightMargin":
                                    case "outsideMargin":
                                            TestArg = -15;
                                            if (Math.Abs(TestArg - offset1) > 0.7) listResult.Add(new ResultInfo("圖表水平位置錯誤，絕對位置應設定 (-15.7) ~ (-14.3) 公分右方的" + PosHMsg, -50, ""));
                                            break;
                                }
                                break;
                            case "wp14:pctPosHOffset":
                                // Percentage offsets are stored in thousandths of a percent, so
                                // 100000 becomes 100.
                                double offset2 = Convert.ToDouble(val1) / 1000;
                                switch (Att1.value)
                                {
                                    // Targets and tolerances: 100±30 for left/inside margin,
                                    // −500±30 for right/outside margin, 15±3 for page, 0±5 for
                                    // margin. Other references are not checked.
                                    case "insideMargin":
                                    case "leftMargin":
                                        int TestArg = 100;
                                        if (Math.Abs(TestArg - offset2) > 30) listResult.Add(new ResultInfo("圖表水平位置錯誤，相對位置應設定 70% ~ 130% 相對於" + PosHMsg, -50, ""));
                                        break;
                                    case "rightMargin":
                                    case "outsideMargin":
                                           TestArg = -500;
                                        if (Math.Abs(TestArg - offset2) > 30) listResult.Add(new ResultInfo("圖表水平位置錯誤，相對位置應設定 (-530%) ~ (-470%) 相對於" + PosHMsg, -50, ""));
                                        break;
                                    case "page":
                                            TestArg =  15;
                                        if (Math.Abs(TestArg - offset2) > 3) listResult.Add(new ResultInfo("圖表水平位置錯誤，相對位置應設定 12% ~ 18% 相對於" + PosHMsg, -50, ""));
                                        break;
                                    case "margin":
                                            TestArg = 0;
                                            if (Math.Abs(TestArg - offset2) > 5) listResult.Add(new ResultInfo("圖表水平位置錯誤，相對位置應設定 (-5%) ~ 5% 相對於" + PosHMsg, -50, ""));
                                            break;
                                }
                                break;
                        }

                        // Vertical check: the expected offset grows with the band from the
                        // paragraph-length loop.
                        switch (key2)
                        {
                            case "wp:align":
                                // Any keyword alignment on the vertical axis is flagged, whatever
                                // the keyword is.
                                listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 0 ~ 0.5 公分之下的 第二個段落", -50, ""));
                                break;
                            case "wp:posOffset":
                                double offset1 = Convert.ToDouble(val2) / 914400 * 2.54;
                                double TestArg = 0.0;
                                
                                // Targets rise about 0.63 cm per band (band 3 gives 1.90). Band 0
                                // leaves the target at 0.
                                switch (ContantTextLen) {
                                    case 1:
                                        TestArg = 0.63;
                                        break;
                                    case 2:
                                        TestArg = 1.26;
                                        break;
                                    case 3:
                                        TestArg = 1.90;
                                        break;
                                    case 4:
                                        TestArg = 2.53;
                                        break;
                                    case 5:
                                        TestArg = 3.17;
                                        break;
                                    case 6:
                                        TestArg = 3.80;
                                        break;
                                    case 7:
                                        TestArg = 4.44;
                                        break;
                                    case 8:
                                        TestArg = 5.07;
                                        break;
                                    case 9:
                                        TestArg = 5.71;
                                        break;
                                    case 10:
                                        TestArg = 6.34;
                                        break;
                                }

                                
                                switch (Att2.value)
                                {
                                    case "margin":
                                        // Passes only when the offset lies in [target,
                                        // target+0.63]. With band 3, offsets from 1.90 to 2.53 cm
                                        // pass, and 1.80 or 2.60 is flagged.
                                        if (offset1-TestArg > 0.63 || offset1 < TestArg){
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 "+ TestArg + " ~ "+ (TestArg + 0.63) + " 公分之下 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "page":
                                    case "topMargin":
                                    case "insideMargin":
                                            // References measured from the page top add a fixed
                                            // 3.0 cm to the band target before the same window
                                            // test.
                                            TestArg = TestArg + 3.0;
                                            if (offset1 - TestArg > 0.63 || offset1 < TestArg)
                                            {
                                                listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 " + TestArg + " ~ " + (TestArg + 0.63) + " 公分之下的 " + PosVMsg, -50, ""));
                                            }
                                        break;
                                    case "paragraph":
                                    case "line":
                                        // Relative to a paragraph or line, the first test is the
                                        // band window. Only if that fails does a second try use a
                                        // window of 0–0.63 cm, and that try also requires the
                                        // drawing's own paragraph to read the same as the second
                                        // paragraph.
                                        if (offset1 - TestArg > 0.63 || offset1 < TestArg) {
                                            TestArg = 0.0;
                                            if ((offset1 - TestArg > 0.63 || offset1 < TestArg) || text != MyCheckText) listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 0 ~ 0.5 公分之下的 第二個" + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "bottomMargin":
                                        // The bottom-margin reference shifts the band target by
                                        // −23.7 cm; an outside margin adds 3.01 cm instead.
                                        TestArg = TestArg - 23.7;
                                        if (offset1 - TestArg > 0.63 || offset1 < TestArg) listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 " + TestArg + " ~ " + (TestArg + 0.63) + " 公分之下的 " + PosVMsg, -50, ""));
                                        break;
                                    case "outsideMargin":
                                        TestArg = TestArg + 3.01;
                                        if (offset1 - TestArg > 0.63 || offset1 < TestArg) listResult.Add(new ResultInfo("圖表垂直位置錯誤，絕對位置應設定 " + TestArg + " ~ " + (TestArg + 0.63) + " 公分之下的 " + PosVMsg, -50, ""));
                                        break;
                                }
                                break;
                            case "wp14:pctPosVOffset":
                                // Vertical percentage offset, again in thousandths of a percent.
                                double offset2 = Convert.ToDouble(val2) / 1000;
                                double TestArg2 = 0.0;

                                // Percentage targets rise about 2.67 per band (band 3 gives 8.0);
                                // band 0 leaves 0.
                                switch (ContantTextLen)
                                {
                                    case 1:
                                        TestArg2 = 2.6;
                                        break;
                                    case 2:
                                        TestArg2 = 5.3;
                                        break;
                                    case 3:
                                        TestArg2 = 8.0;
                                        break;
                                    case 4:
                                        TestArg2 = 10.7;
                                        break;
                                    case 5:
                                        TestArg2 = 13.3;
                                        break;
                                    case 6:
                                        TestArg2 = 16.0;
                                        break;
                                    case 7:
                                        TestArg2 = 18.7;
                                        break;
                                    case 8:
                                        TestArg2 = 21.4;
                                        break;
                                    case 9:
                                        TestArg2 = 24.1;
                                        break;
                                    case 10:
                                        TestArg2 = 26.7;
                                        break;
                                }

                                switch (Att2.value)
                                {
                                    case "margin":
                                        // The margin and page windows are 2.8 points wide: band 2
                                        // relative to page expects 14.9 to 17.7.
                                        if (offset2 - TestArg2 > 2.8 || offset2 < TestArg2)
                                        {
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，相對位置應設定 " + TestArg2 + "% ~ " + (TestArg2 + 2.8) + "% 相對於 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "page":
                                        TestArg2 = TestArg2 + 9.6;
                                        if (offset2 - TestArg2 > 2.8 || offset2 < TestArg2)
                                        {
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，相對位置應設定 " + TestArg2 + "% ~ " + (TestArg2 + 2.8) + "% 相對於 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "topMargin":
                                        // The top-margin target is offset by 118.4, and the window
                                        // widens to 22 points.
                                        TestArg2 = TestArg2 + 118.4;
                                        if (offset2 - TestArg2 > 22.0 || offset2 < TestArg2)
                                        {
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，相對位置應設定 " + TestArg2 + "% ~ " + (TestArg2 + 22.0) + "% 相對於 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "bottomMargin":
                                        // Reloads the same per-band values as the table above, so
                                        // the target is the same unshifted band value, with a
                                        // 22-point window.
                                        switch (ContantTextLen)
                                        {
                                            case 1:
                                                TestArg2 = 2.6;
                                                break;
                                            case 2:
                                                TestArg2 = 5.3;
                                                break;
                                            case 3:
                                                TestArg2 = 8.0;
                                                break;
                                            case 4:
                                                TestArg2 = 10.7;
                                                break;
                                            case 5:
                                                TestArg2 = 13.3;
                                                break;
                                            case 6:
                                                TestArg2 = 16.0;
                                                break;
                                            case 7:
                                                TestArg2 = 18.7;
                                                break;
                                            case 8:
                                                TestArg2 = 21.4;
                                                break;
                                            case 9:
                                                TestArg2 = 24.1;
                                                break;
                                            case 10:
                                                TestArg2 = 26.7;
                                                break;
                                        }
                                        if (offset2 - TestArg2 > 22.0 || offset2 < TestArg2)
                                        {
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，相對位置應設定 " + TestArg2 + "% ~ " + (TestArg2 + 22.0) + "% 相對於 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                    case "insideMargin":
                                    case "outsideMargin":
                                        switch (ContantTextLen)
                                        {
                                            case 1:
                                                TestArg2 = 2.6;
                                                break;
                                            case 2:
                                                TestArg2 = 5.3;
                                                break;
                                            case 3:
                                                TestArg2 = 8.0;
                                                break;
                                            case 4:
                                                TestArg2 = 10.7;
                                                break;
                                            case 5:
                                                TestArg2 = 13.3;
                                                break;
                                            case 6:
                                                TestArg2 = 16.0;
                                                break;
                                            case 7:
                                                TestArg2 = 18.7;
                                                break;
                                            case 8:
                                                TestArg2 = 21.4;
                                                break;
                                            case 9:
                                                TestArg2 = 24.1;
                                                break;
                                            case 10:
                                                TestArg2 = 26.7;
                                                break;
                                        }
                                        if (offset2 - TestArg2 > 22.0 || offset2 < TestArg2)
                                        {
                                            listResult.Add(new ResultInfo("圖表垂直位置錯誤，相對位置應設定 " + TestArg2 + "% ~ " + (TestArg2 + 22.0) + "% 相對於 " + PosVMsg, -50, ""));
                                        }
                                        break;
                                }
                                break;
                        }
                    } else listResult.Add(new ResultInfo("找不到圖形設定位置於：第二段開始的左側，第二段開頭與圖形相鄰為七列，寬度為 14 個中文字", -50, ""));
                }
            }
            // Only drawings that qualify as pictures or charts count here; a document with just
            // other drawings also gets this entry.
            if (listImage==0) listResult.Add(new ResultInfo("找不到圖形", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Counts runs whose font size is not 12 pt and adds one entry with −10 per hit; a null
        /// body gives a single entry.
        /// </summary>
        private static List<ResultInfo> d1501_03(TORSALIONode StartNode, TORSALIONode step4)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Same body-length test as d1501_02, but only after the null check.
                if (TORSALIONodeHelper.getNodeText(StartNode).Length < 200) listResult.Add(new ResultInfo("找不到資料內容或資料內容過少", -50, ""));
                int cnt = 0;
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    // Font sizes are in half-points, so "24" means 12 pt; w:szCs (complex-script
                    // size) and w:sz are counted separately, so a run with both set to another
                    // size counts twice.
                    List<TORSALIONode> szCs = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:szCs");
                    // The great-grandparent (rPr → run → paragraph when the size sits in run
                    // properties) must have text and must not contain 業績報告; sizes without a w:val
                    // are skipped.
                    for (int j = 0; j < szCs.Count; j++)
                        if (szCs[j].attributes.Find(szCs[j].ByAttrName("w:val")) != null && szCs[j].attributes.Find(szCs[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(szCs[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0 && !TORSALIONodeHelper.getNodeText(szCs[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Contains("業績報告")) cnt++;
                    
                    List<TORSALIONode> sz = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:sz");
                    for (int j = 0; j < sz.Count; j++)
                        if (sz[j].attributes.Find(sz[j].ByAttrName("w:val")) != null && sz[j].attributes.Find(sz[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(sz[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0 && !TORSALIONodeHelper.getNodeText(sz[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Contains("業績報告")) cnt++;

                }
                // Both branches add one entry of −10 × count, so 3 mismatches give −30.
                if (cnt == 1)
                    listResult.Add(new ResultInfo("找到" + cnt + "筆內容不符12點字型", -10 * cnt, ""));
                else if (cnt > 0)
                    listResult.Add(new ResultInfo("找到" + cnt.ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16(cnt.ToString("0")), ""));
            }
            else listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return listResult;
        }

        /// <summary>
        /// Checks the chart part (step4): chart type, source values, number format, legend and data
        /// labels. A missing body drawing adds its own entry.
        /// </summary>
        private static List<ResultInfo> d1501_04(TORSALIONode StartNode, TORSALIONode step4)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Only checks whether any drawing exists in the body; the chart checks below run
                // whenever step4 is not null.
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing") == null) listResult.Add(new ResultInfo("找不到圖形", -50, ""));

                if (step4 != null)
                {
                    // The chart needs a c:pie3DChart, and the first c:explosion found must not sit
                    // directly under a series; either failure adds one entry.
                    if (TORSALIONodeHelper.SearchNodeByName(step4, "c:pie3DChart") == null || (TORSALIONodeHelper.SearchNodeByName(step4, "c:explosion") != null && TORSALIONodeHelper.SearchNodeByName(step4, "c:explosion").ParentNode.name == "c:ser"))
                    {
                        listResult.Add(new ResultInfo("圖表類型應為「立體圓形圖」", -50, ""));
                    }

                    List< TORSALIONode> tt = TORSALIONodeHelper.SearchNodesByName(step4, "c:v");
                    // Expected cached values: four category names and their four counts, each
                    // matched at most once.
                    List<string> defaultval = new List<string>() { "事假","病假","公假","曠課","64","52","44","13"};

                    for (int i = 0; i < tt.Count; i++)
                    {
                        bool isfind = false;
                        for (int j = 0; j < defaultval.Count; j++)
                        {
                            if (tt[i].value == defaultval[j])
                            {
                                // A matched value is removed, so a second copy of the same value
                                // in the chart finds no match and is judged on its own.
                                defaultval.RemoveAt(j);
                                isfind = true;
                                break;
                            }
                        }
                        // Unmatched values are exempt when they contain 班級 or 109, which lets
                        // title-like strings pass.
                        if (!isfind && !tt[i].value.Contains("班級") && !tt[i].value.Contains("109"))
                            listResult.Add(new ResultInfo("資料來源不正確：【"+ tt[i].value + "】為錯誤來源", -50, ""));
                    }
                    // Whatever is left unmatched was absent from the chart and is reported once
                    // per value.
                    for (int j = 0; j < defaultval.Count; j++)
                    {
                        listResult.Add(new ResultInfo("找不到資料來源：【" + defaultval[j] + "】", -50, ""));
                    }

                    // The number format must be exactly "0.0%" somewhere in the chart; any
                    // c:legend present is flagged.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:numFmt", "formatCode", "0.0%") == null) listResult.Add(new ResultInfo("比例應計算到小數點第二位，並將第三位四捨五入", -50, ""));
                    if (TORSALIONodeHelper.SearchNodeByName(step4, "c:legend") != null) listResult.Add(new ResultInfo("應關閉圖例 以符合參考答案", -50, ""));

                    // Data-label settings are read from the first series only; other series are
                    // not inspected.
                    TORSALIONode ser = TORSALIONodeHelper.SearchNodeByName(step4, "c:ser");
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showCatName", "val", "1") == null) listResult.Add(new ResultInfo("應顯示資料標籤之【類別名稱】 以符合參考答案", -50, ""));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showPercent", "val", "1") == null) listResult.Add(new ResultInfo("應顯示資料標籤之【百分比】 以符合參考答案", -50, ""));
                    // Value or series-name labels turned on are flagged together in one entry.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showVal", "val", "1") != null || TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showSerName", "val", "1") != null) listResult.Add(new ResultInfo("顯示的資料標籤應僅有【類別名稱】及【百分比】 才符合參考答案", -50, ""));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:dLblPos", "val", "outEnd") == null) listResult.Add(new ResultInfo("資料標籤位置應置於【終點外側】 以符合參考答案", -50, ""));


                }
            }else listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));

            return listResult;
        }

        /// <summary>
        /// Checks paragraph indents and flags empty paragraphs that sit between content; each entry
        /// is −10.
        /// </summary>
        private static List<ResultInfo> d1501_05(TORSALIONode StartNode, TORSALIONode step4) {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (TORSALIONodeHelper.getNodeText(StartNode).Length < 200) listResult.Add(new ResultInfo("找不到資料內容或資料內容過少", -50, ""));
            // Fewer than two w:p anywhere: one w:ind with firstLineChars 200 anywhere in the tree
            // is enough. In OOXML the unit is hundredths of a character, so 200 is two characters.
            if (TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").Count < 2)
            {
                TORSALIONode ind = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:ind", "w:firstLineChars", "200");
                if (ind == null)
                {
                    listResult.Add(new ResultInfo("請將段落縮排兩個中文字元", -10, "para=1"));
                }
            }
            else
            {
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    text = text.Replace(" ", "");
                    // Top-level paragraphs with at least two characters that do not already start
                    // with two full-width spaces need their own w:ind firstLineChars="200".
                    if (text.Length > 1 && StartNode.subnodes[i].name == "w:p" && text.Substring(0, 2) != "　　")
                    {
                        TORSALIONode ind = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:ind", "w:firstLineChars", "200");
                        if (ind == null)
                        {
                            string showText = "";
                            if (text.Length > 16) showText = text.Substring(0, 15);
                            else showText = text;
                            string pageText = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                            listResult.Add(new ResultInfo("請將【" + showText + "... 】段落縮排兩個中文字元", -10, pageText));
                        }
                    }
                }
            }

            // Rowscount is the location counter and includes table contents; para_num counts only
            // top-level paragraphs and is the number shown in the message.
            int Rowscount = 0;
            int para_num = 0;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p")
                {
                    Rowscount++;

                    para_num++;
                    string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    text = text.Replace(" ", "");
                    string nexttext = "";
                    if (StartNode.subnodes[i].NextNode != null) nexttext = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i].NextNode);
                    // checkco is true only when at least one sibling follows and none of them has
                    // text, meaning this paragraph is part of trailing blank space. Sibling text
                    // keeps its spaces, so a spaces-only sibling counts as text.
                    bool checkco = false;
                    TORSALIONode nextnodes=null;
                    nextnodes = StartNode.subnodes[i];
                    while (nextnodes.NextNode != null)
                    {
                        nextnodes = nextnodes.NextNode;
                        string tt = TORSALIONodeHelper.getNodeText(nextnodes);
                        if (tt.Length > 0)
                        {
                            checkco = false;
                            break;
                        }
                        else
                        {
                            checkco = true;
                        }
                    }

                    // An empty paragraph is flagged unless it holds section properties, is the
                    // last child, comes right before a table or a bookmark end, or only blank
                    // siblings follow it.
                    if (text.Length < 1 && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") == null && StartNode.subnodes[i].NextNode != null && StartNode.subnodes[i].NextNode.name != "w:tbl" && StartNode.subnodes[i].NextNode.name != "w:bookmarkEnd" && !checkco)
                        listResult.Add(new ResultInfo("第"+ para_num + "段不應為空白列", -10, "para=" + Rowscount));
                }
                else if (StartNode.subnodes[i].name == "w:tbl")
                {
                    // A table adds both its paragraphs and its rows. A paragraph followed by a
                    // 3-row table with one paragraph per row leaves Rowscount at 1+3+3=7.
                    Rowscount = Rowscount + TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:p").Count;
                    Rowscount = Rowscount + TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:tr").Count;
                }
            }

            return listResult;
        }

        /// <summary>
        /// Checks the chart title text and its italic, frame, shadow and overlay settings; with no
        /// body drawing it adds six −10 entries up front.
        /// </summary>
        private static List<ResultInfo> d1501_06(TORSALIONode StartNode, TORSALIONode step4)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                if (TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing") == null) {
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形應加細框 ", -10, ""));
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形標題應為「109 班假別比例圖」 ", -10, ""));
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形標題應斜體字型 ", -10, ""));
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形標題應加框 ", -10, ""));
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形標題應加陰影 ", -10, ""));
                    listResult.Add(new ResultInfo("找不到圖形 - 圖形標題應置於外框上緣之內、圓形圖之上 ", -10, ""));
                }
                if (step4 != null) {
                    // The first c:title in the chart; its text is the concatenation of every a:t
                    // value under it.
                    TORSALIONode nodeTitle = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                    List<TORSALIONode> nodesTitle = TORSALIONodeHelper.SearchNodesByName(nodeTitle, "a:t");

                    string text = "";
                    for (int j = 0; j < nodesTitle.Count; j++)
                    {
                        text = text+ nodesTitle[j].value;
                    }
                    text = text.Replace(" ", "");
                    // Non-breaking spaces are stripped as well as ASCII spaces before comparing.
                    text = text.Replace("\u00A0", "");

                    string MycheckText = "109班假別比例圖";
                    string dest = text;

                    // Removes every occurrence of each expected character, so dest keeps only the
                    // characters that do not belong in the title.
                    for (int j = 0; j < MycheckText.Length; j++)
                    {
                        dest = dest.Replace(MycheckText.Substring(j, 1), "");
                    }

                    // An empty title is scored as if all 9 expected characters were wrong (−180).
                    if (text == "") dest = MycheckText;

                    // Extra characters score −20 each: "109班假別比例圖表" leaves "表" and gives −20. With
                    // no extra characters, the length difference is used: "109班假別圖" has 7 of 9
                    // characters and gives −40. The same characters in another order pass.
                    if (text != "109班假別比例圖" && dest.Length!=0) listResult.Add(new ResultInfo("標題錯誤，找到" + dest.Length + "個多餘或缺少的字", dest.Length * -20, ""));
                    else if (text != "109班假別比例圖" && text.Length != MycheckText.Length) listResult.Add(new ResultInfo("標題錯誤，找到" + Math.Abs(MycheckText.Length - text.Length)  + "個多餘或缺少的字", Math.Abs(MycheckText.Length - text.Length) * -20, ""));

                    //確認字型
                    
                    if (nodeTitle != null && TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:defRPr") != null && TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:defRPr").attributes.Count > 0)
                    {
                        // c:overlay val="0" is the test behind the placement message, despite the
                        // variable name.
                        TORSALIONode nodeFont = TORSALIONodeHelper.SearchNodeByAttrVal(nodeTitle, "c:overlay", "val", "0");
                        TORSALIONode font = TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:defRPr");
                        // When default run properties exist, italic is read from a:defRPr, and the
                        // frame and shadow from any a:solidFill or a:outerShdw under the title.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTitle, "a:defRPr", "i", "1") == null) listResult.Add(new ResultInfo("圖表標題應為斜體", -10, ""));
                        if (TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:solidFill") == null) listResult.Add(new ResultInfo("圖表標題應加外框", -10, ""));
                        if (TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:outerShdw") == null) listResult.Add(new ResultInfo("圖表標題應加陰影", -10, ""));
                        if (nodeFont == null) listResult.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));
                        
                    }
                    else
                    {
                        // Without usable default properties, italic comes from a:rPr instead; a
                        // missing title fails these tests.
                        if (nodeTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodeTitle, "a:rPr", "i", "1") == null ) listResult.Add(new ResultInfo("圖表標題應為斜體", -10, ""));
                        if (nodeTitle == null || TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:solidFill") == null) listResult.Add(new ResultInfo("圖表標題應加外框", -10, ""));
                        if (TORSALIONodeHelper.SearchNodeByName(nodeTitle, "a:outerShdw") == null) listResult.Add(new ResultInfo("圖表標題應加陰影", -10, ""));
                        if (nodeTitle == null || TORSALIONodeHelper.SearchNodeByAttrVal(nodeTitle, "c:overlay", "val", "0") == null) listResult.Add(new ResultInfo("圖表標題應置於框內靠上置中對齊", -10, ""));


                    }

                }
            } else {
                listResult.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            }
            return listResult;
        }

        /// <summary>
        /// Returns an empty string when the drawing's extent plus its wrap distances falls in
        /// [MinSize, MaxSize] cm on the chosen axis, otherwise a message; d1501_02 adds an entry
        /// only for a non-empty string.
        /// </summary>
        private static string CheckImageSize(TORSALIONode StartNode, SizeType st, double MaxSize, double MinSize)
        {
            // Accepts the drawing node itself or any node containing one; the first w:drawing
            // found is used.
            TORSALIONode nodedrawing = StartNode.name == "w:drawing" ? StartNode : TORSALIONodeHelper.SearchNodeByName(StartNode, "w:drawing");

            switch (st)
            {
                case SizeType.Height:

                    TORSALIOAttribute distT = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:anchor", "distT");
                    TORSALIOAttribute distB = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:anchor", "distB");
                    TORSALIOAttribute Attributecy = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:extent", "cy");
                    // 360000 EMU per centimetre: cy 1440000 is 4.0 cm, inside the 3.1–4.5 height
                    // range.
                    double Height = Convert.ToDouble(Attributecy.value) / 360000;
                    // The wrap distance is converted with integer division, so it counts only in
                    // whole centimetres; 114300 EMU adds 0.
                    double D1 = (distT == null)? 0: (Convert.ToInt32(distT.value) / 360000);
                    double D2 = (distB == null) ? 0 : (Convert.ToInt32(distB.value) / 360000);

                    // The message shows only the extent, floored to two decimals, although the
                    // test also includes the wrap distances.
                    if (Height + D1 + D2 < MinSize || Height + D1 + D2 > MaxSize) return "圖形之高度應為七列，您設置的高度為："+ Math.Floor(Height * 100) / 100 +"，建議高度設置 " + MinSize + "~" + MaxSize + " 公分內";
                    break;
                case SizeType.Width:
                    TORSALIOAttribute distL = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:anchor", "distL");
                    TORSALIOAttribute distR = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:anchor", "distR");
                    TORSALIOAttribute Attributecx = TORSALIONodeHelper.SearchAttrByAttrName(nodedrawing, "wp:extent", "cx");
                    // Width works the same way: cx 3240000 is 9.0 cm, inside 7.7–9.5.
                    double Width = Convert.ToDouble(Attributecx.value) / 360000;
                    double distl = (distL == null) ? 0 : (Convert.ToInt32(distL.value) / 360000);
                    double distr = (distR == null) ? 0 : (Convert.ToInt32(distR.value) / 360000);
                if (Width + distl + distr < MinSize || Width + distl + distr > MaxSize) return "圖形之寬度應橫跨左右兩欄各四個中文字，您設置的寬度為：" + Math.Floor(Width * 100) / 100 + "，建議寬度設置 " + MinSize + "~" + MaxSize + " 公分內";
                break;
            }

            // Reached when the size is in range; a size type that matches neither case also
            // returns an empty string.
            return "";
        }
    }
}
