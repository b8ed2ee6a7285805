/*
 * Grades a chart built in a word-processing document against one fixed expected answer, one
 * sub-question at a time. Check lowercases the question ID and hands the chart's XML tree (step4),
 * the document root (StartNode) and the chart part path (ChartTarget) to exactly one checker. Each
 * checker searches the c:, a:, w:, v: and cdr: elements with the node helper and returns its own
 * list of ResultInfo entries, each with a message and a negative score. The checkers share no
 * state; only the text box check also reads ClsPublic.TesterName and the current date.
 */
using System;
using TORSALIO.Core;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// Stateless: every member is static, and each call builds and returns a fresh result list.
    /// </summary>
    public class Check_W54
    {
        /// <summary>
        /// The ID must not be null, because it is lowercased before matching; the match itself is
        /// case-insensitive, so "D5401_02" and "d5401_02" select the same checker.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                /* 建立 圖表
                 * D5401_02 資料內容的P之一
                 * D5401_03 圖表標題
                 * D5401_04 縱軸座標刻度單位 最大值 最小值 字型
                 * D5401_05 圖表標題字型大小、粗體、斜體
                 * D5401_06 縱軸座標標題
                 * D5401_07 橫軸座標標題
                 * D5401_08 橫軸座標分類標記
                 * D5401_09 圖表格線 繪圖區格式化為自動
                 * D5401_10 圖例
                 * D5401_11 文字方塊
                 */

                case "d5401_02":
                    allResult = d5401_02(StartNode, step4, ChartTarget);
                    break;
                case "d5401_03":
                    allResult = d5401_03(StartNode, step4, ChartTarget);
                    break;
                case "d5401_04":
                    allResult = d5401_04(StartNode, step4, ChartTarget);
                    break;
                case "d5401_05":
                    allResult = d5401_05(StartNode, step4, ChartTarget);
                    break;
                case "d5401_06":
                    allResult = d5401_06(StartNode, step4, ChartTarget);
                    break;
                case "d5401_07":
                    allResult = d5401_07(StartNode, step4, ChartTarget);
                    break;
                case "d5401_08":
                    allResult = d5401_08(StartNode, step4, ChartTarget);
                    break;
                case "d5401_09":
                    allResult = d5401_09(StartNode, step4, ChartTarget);
                    break;
                case "d5401_10":
                    allResult = d5401_10(StartNode, step4, ChartTarget);
                    break;
                case "d5401_11":
                    allResult = d5401_11(StartNode, step4, ChartTarget);
                    break;
            }

            // An ID that matches no case returns the empty list created above, so an unknown
            // question adds no deduction.
            return allResult;
        }

        // "D5401_02": 資料內容的P之一
        private static List<ResultInfo> d5401_02(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            // A null step4 means no chart was found, which costs a single flat -50 instead of the
            // per-item checks.
            if (step4 != null)
            {
                // flag works as a two-bit mask: 1 marks a data problem and 2 marks a style
                // problem, so 3 means both.
                int flag = 0;

                // 檢查11-維度
                List<TORSALIONode> fieldsIns = TORSALIONodeHelper.SearchNodesByName(step4, "c:v");
                List<string> fields = new List<string>() { "業務姓名", "客戶寶號", "數量", "單價", "總額", "部門名稱", "聯絡人", "產品名稱", "交易月" };
                // Expected category labels, series names and values joined into one string; every
                // cached c:v value in the chart must occur somewhere inside it.
                string data = "第一季, 第二季, 第三季, 第四季, SuperVGA 1280*1024 PCI BUS 1MB, SuperVGA 1280*1024 PCI BUS 2MB, SuperVGA 1280*1024 VL BUS 1MB, SuperVGA 1280*1024 VL BUS 2MB, 1550, 1320, 1240, 0, 1700, 3090, 2640, 1810, 630, 420, 1540, 1090";
                int countTmp = 0;
                for (int i = 0; i < fieldsIns.Count; i++)
                {
                    // This is a substring test, not a match against a whole item, so a value such
                    // as 155 also counts because it occurs inside 1550.
                    if (data.Contains(fieldsIns[i].value)) countTmp++;
                }

                // A chart with no c:v nodes at all leaves both counts at 0, so the data part of
                // the check passes.
                if (fieldsIns.Count != countTmp) flag++;

                // 檢查圖表樣式
                if (!(TORSALIONodeHelper.SearchNodeByName(step4, "c:lineChart") != null &&
                      TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:symbol", "val", "none") == null )|| TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:grouping", "val", "standard") == null)
                    flag += 2;

                // The style passes only when a c:lineChart exists, no c:symbol has val none, and a
                // c:grouping with val standard exists; failing any of these adds 2. All three flag
                // values cost the same -50 with different text, so data wrong and style wrong
                // together (flag 3) still costs -50, not -100.
                if (flag == 1)
                    allResult.Add(new ResultInfo("資料內容有誤", -50, ""));
                else if (flag == 2)
                    allResult.Add(new ResultInfo("圖表樣式錯誤", -50, ""));
                else if (flag == 3)
                    allResult.Add(new ResultInfo("資料內容有誤、圖表樣式錯誤", -50, ""));
            }
            else
            {
                allResult.Add(new ResultInfo("找不到圖表", -50, ""));
            }

            return allResult;
        }

        // "D5401_03": 圖表標題
        private static List<ResultInfo> d5401_03(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                // The title is the first c:title anywhere in the chart, so an axis title could be
                // taken if the chart title is absent.
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                // Every a:t run under the title is gathered, because one title can be split into
                // several runs.
                List<TORSALIONode> titles = TORSALIONodeHelper.SearchNodesByName(title, "a:t");
                string value = "";
                for (int i = 0; i < titles.Count; i++)
                {
                    value += titles[i].value;
                }

                // Ordinary and non-breaking spaces are removed before comparison, so spacing
                // inside the title never costs points.
                value = value.Replace(" ", "");
                value = value.Replace("\u00A0", "");

                // The expected title after the same space removal; the comparison below is against
                // this exact text.
                string defaultTitle = "民國90年SuperVGA產品數量統計圖";

                string defaultTitleMove = defaultTitle;
                string containTitle = value;

                // Removes one occurrence of each expected title character and notes each one not
                // found, so whatever is left, plus those, is the extra and missing text. The order
                // in which characters appear is never checked.
                containTitle = TORSALIONodeHelper.getExtraAndMissing(containTitle, defaultTitleMove);

                // An empty title charges every expected character as missing.
                if (value == "")
                {
                    containTitle = defaultTitle;
                }

                // The deduction is 20 points per leftover character. For example, a title with two
                // extra characters leaves a length of 2 and costs -40.
                if (value != "民國90年SuperVGA產品數量統計圖" && containTitle.Length != 0)
                    allResult.Add(new ResultInfo("標題錯誤，找到" + containTitle.Length + "個多餘或缺少的字", containTitle.Length * -20, ""));
            }
            else
            {
                // With no chart, the whole title is charged at a flat -400.
                allResult.Add(new ResultInfo("找不到圖表", -400, ""));
            }

            return allResult;
        }

        // "D5401_04": 縱軸座標刻度單位 最大值 最小值 字型
        private static List<ResultInfo> d5401_04(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            // Each axis setting below is an independent -10, so the chart-missing case of -40
            // equals all four items failing.
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                // The scale settings must be present with these exact val strings on c:majorUnit,
                // c:min and c:max.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:majorUnit", "val", "500") == null)
                    allResult.Add(new ResultInfo("縱軸的刻度單位為500", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:min", "val", "0") == null)
                    allResult.Add(new ResultInfo("縱軸的刻度最小值為0", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(step4, "c:max", "val", "3500") == null)
                    allResult.Add(new ResultInfo("縱軸的刻度最大值為3500", -10, ""));

                // The first c:valAx is taken as the value axis; the font checks below look only
                // inside it.
                TORSALIONode valAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");

                // txPr is the first text-properties node on the value axis, while NodestxPr holds
                // all of them for the loop below.
                TORSALIONode txPr = TORSALIONodeHelper.SearchNodeByName(valAx, "c:txPr");
                List<TORSALIONode> NodestxPr = TORSALIONodeHelper.SearchNodesByName(valAx, "c:txPr");

                // When NodestxPr is empty, the inner test requires txPr to be non-null, so this
                // branch makes no font deduction.
                if (NodestxPr.Count == 0) //不用檢查不存在的節點
                {
                    if ((txPr == null ||
                        (TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:rPr", "sz", "1200") == null)))
                    {
                        if (txPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:rPr", "sz") != null))
                            allResult.Add(new ResultInfo("字體為12 點字型", -10, ""));
                    }
                }
                else if (NodestxPr.Count > 0)
                {
                    // Only text properties whose a:bodyPr rot contains -60000000 are judged. Sizes
                    // are in hundredths of a point, so 1200 is 12 pt. A deduction is made only
                    // when some size is set and none equals 1200; for example sz 1000 costs -10,
                    // while no sz at all (the default size) costs nothing. Each matching node can
                    // add its own -10.
                    for (int i = 0; i < NodestxPr.Count; i++)
                    {
                        TORSALIOAttribute at = TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:bodyPr", "rot");
                        if (at != null && at.value.ToLower().Contains("-60000000"))
                        {
                            if ((NodestxPr == null ||
                                (TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:rPr", "sz", "1200") == null)))
                            {
                                if (NodestxPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:rPr", "sz") != null))
                                    allResult.Add(new ResultInfo("字體為12 點字型", -10, ""));
                            }
                        }
                    }
                }
            }
            else
            {
                // -40 equals the four -10 items of this question.
                allResult.Add(new ResultInfo("找不到圖表", -40, ""));
            }

            return allResult;
        }

        // "D5401_05": 圖表標題字型大小、粗體、斜體
        private static List<ResultInfo> d5401_05(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                // The first c:title in the chart is treated as the chart title.
                TORSALIONode title = TORSALIONodeHelper.SearchNodeByName(step4, "c:title");
                // With no title, all three formatting items are charged, -30 in total, which
                // matches the chart-missing case.
                if (title == null)
                {
                    allResult.Add(new ResultInfo("圖表標題為18 點", -10, ""));
                    allResult.Add(new ResultInfo("圖表標題為斜體", -10, ""));
                    allResult.Add(new ResultInfo("圖表標題為單線底線", -10, ""));
                }
                else
                {
                    // The size counts as correct when no sz is set on either a:defRPr or a:rPr, so
                    // the title inherits its default, or when either found sz is 1800 (18 pt). For
                    // example, defRPr sz 1400 with rPr sz 1800 passes.
                    bool isOK = false;
                    TORSALIOAttribute attributedefRPr = TORSALIONodeHelper.SearchAttrByAttrName(title, "a:defRPr", "sz");
                    TORSALIOAttribute attributerPr = TORSALIONodeHelper.SearchAttrByAttrName(title, "a:rPr", "sz");

                    if (attributedefRPr == null && attributerPr == null) isOK = true;
                    else
                    {
                        if ((attributedefRPr != null && attributedefRPr.value == "1800") ||
                            (attributerPr != null && attributerPr.value == "1800"))
                            isOK = true;
                    }

                    if (!isOK)
                        allResult.Add(new ResultInfo("圖表標題為18 點", -10, ""));
                    // Italic is accepted from either run defaults or run properties with i set to
                    // 1.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "i", "1") == null && TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "i", "1") == null)
                        allResult.Add(new ResultInfo("圖表標題為斜體", -10, ""));
                    // Underline must be u sng, the single-line style, on either a:defRPr or a:rPr.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:defRPr", "u", "sng") == null && TORSALIONodeHelper.SearchNodeByAttrVal(title, "a:rPr", "u", "sng") == null)
                        allResult.Add(new ResultInfo("圖表標題為單線底線", -10, ""));
                }
            }
            else
            {
                allResult.Add(new ResultInfo("找不到圖表", -30, ""));
            }

            return allResult;
        }

        // "D5401_06": 縱軸座標標題
        private static List<ResultInfo> d5401_06(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                // The first c:valAx is the value axis; its c:title is the axis title, not the
                // chart title.
                TORSALIONode valAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");

                TORSALIONode txPr = TORSALIONodeHelper.SearchNodeByName(valAx, "c:txPr");

                TORSALIONode valAxTitle = TORSALIONodeHelper.SearchNodeByName(valAx, "c:title");
                // The orientation needs both vert wordArtVertRtl and rot 0 on an a:bodyPr inside
                // the axis title; a missing title also costs -10 here.
                if (valAxTitle == null ||
                    TORSALIONodeHelper.SearchNodeByAttrVal(valAxTitle, "a:bodyPr", "vert", "wordArtVertRtl") == null || TORSALIONodeHelper.SearchNodeByAttrVal(valAxTitle, "a:bodyPr", "rot", "0") == null)
                    allResult.Add(new ResultInfo("找不到縱軸座標標題應為「二字直列」", -10, ""));

                // This uses SearchNodeByValue, while the horizontal axis check uses
                // SearchNodeByValueContains, so the two axes can differ in how strictly the title
                // text is matched.
                if (valAxTitle == null ||
                    TORSALIONodeHelper.SearchNodeByValue(valAxTitle, "a:t", "數量") == null)
                    allResult.Add(new ResultInfo("找不到縱軸座標標題「數量」", -10, ""));

                // 14 pt is sz 1400, accepted from either run properties or run defaults.
                if (valAxTitle == null ||
                    (TORSALIONodeHelper.SearchNodeByAttrVal(valAxTitle, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(valAxTitle, "a:defRPr", "sz", "1400") == null))
                    allResult.Add(new ResultInfo("縱軸座標標題應為14點", -10, ""));

                // The same value-axis font rule as in D5401_04 is applied again, so a wrong
                // tick-label size can be charged under both question IDs.
                List<TORSALIONode> NodestxPr = TORSALIONodeHelper.SearchNodesByName(valAx, "c:txPr");

                if (NodestxPr.Count == 0) //不用檢查不存在的節點
                {
                    if ((txPr == null ||
                        (TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:rPr", "sz", "1200") == null)))
                    {
                        if (txPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:rPr", "sz") != null))
                            allResult.Add(new ResultInfo("字體為12 點字型", -10, ""));
                    }
                }
                else if (NodestxPr.Count > 0)
                {
                    for (int i = 0; i < NodestxPr.Count; i++)
                    {
                        TORSALIOAttribute at = TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:bodyPr", "rot");
                        if (at != null && at.value.ToLower().Contains("-60000000"))
                        {
                            if ((NodestxPr == null ||
                                (TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:rPr", "sz", "1200") == null)))
                            {
                                if (NodestxPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:rPr", "sz") != null))
                                    allResult.Add(new ResultInfo("字體為12 點字型", -10, ""));
                            }
                        }
                    }
                }
            }
            else
            {
                // -40 matches the four -10 items of this question.
                allResult.Add(new ResultInfo("找不到圖表", -40, ""));
            }

            return allResult;
        }

        // "D5401_07": 橫軸座標標題
        private static List<ResultInfo> d5401_07(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                // The first c:catAx is the category axis, and its c:title is the horizontal axis
                // title.
                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");

                TORSALIONode catAxTitle = TORSALIONodeHelper.SearchNodeByName(catAx, "c:title");


                // checkValue ends true when no category-axis text property sets a vertical layout;
                // it decides the orientation deduction below.
                bool checkValue = false;

                List<TORSALIONode> NodestxPr = TORSALIONodeHelper.SearchNodesByName(catAx, "c:txPr");
                if (NodestxPr.Count == 0) checkValue = true;
                else
                {
                    checkValue = true;
                    for (int k = 0; k < NodestxPr.Count; k++)
                    {
                        TORSALIOAttribute at = TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[k], "a:bodyPr", "vert");
                        // The test is a case-insensitive substring match, so any vert value that
                        // contains "vert" (vert, vert270 and so on) marks vertical text, while
                        // horz does not.
                        if (at != null && at.value.ToLower().Contains("vert"))
                        {
                            checkValue = false;
                            // One vertical text property is enough to fail, so the scan stops at
                            // the first one.
                            break;
                        }
                    }
                }

                // The orientation is judged only when the title is missing or has an a:bodyPr; a
                // title without a:bodyPr passes. Inside, a missing title or a vertical setting
                // costs -10.
                if (catAxTitle == null || TORSALIONodeHelper.SearchNodeByName(catAxTitle, "a:bodyPr") != null)
                {
                    if (catAxTitle == null || !checkValue)
                        allResult.Add(new ResultInfo("橫軸座標標題應為「四字橫列」", -10, ""));
                }

                // A containment search, so extra text around the expected wording still passes.
                if (catAxTitle == null ||
                    TORSALIONodeHelper.SearchNodeByValueContains(catAxTitle, "a:t", "產品類別") == null)
                    allResult.Add(new ResultInfo("找不到橫軸座標標題「產品類別」", -10, ""));

                if (catAxTitle == null ||
                    (TORSALIONodeHelper.SearchNodeByAttrVal(catAxTitle, "a:rPr", "sz", "1400") == null && TORSALIONodeHelper.SearchNodeByAttrVal(catAxTitle, "a:defRPr", "sz", "1400") == null))
                    allResult.Add(new ResultInfo("橫軸座標標題應為14點", -10, ""));
            }
            else
            {
                // -30 matches the three -10 title items.
                allResult.Add(new ResultInfo("找不到圖表", -30, ""));
            }

            return allResult;
        }

        // "D5401_08": 橫軸座標分類標記
        private static List<ResultInfo> d5401_08(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");

                TORSALIONode txPr = TORSALIONodeHelper.SearchNodeByName(catAx, "c:txPr");

                // Every c:cat in the chart is collected; a chart with several series has one per
                // series, and each must pass.
                List<TORSALIONode> cats = TORSALIONodeHelper.SearchNodesByName(step4, "c:cat");
                // Expected category labels joined into one string; each series' first c:v label
                // must occur inside it as a substring.
                string data = "SuperVGA 1280*1024 PCI BUS 1MB, SuperVGA 1280*1024 PCI BUS 2MB, SuperVGA 1280*1024 VL BUS 1MB, SuperVGA 1280*1024 VL BUS 2MB";
                int countTmp = 0;
                for (int i = 0; i < cats.Count; i++)
                {
                    if (data.Contains(TORSALIONodeHelper.SearchNodeByName(cats[i], "c:v").value)) countTmp++;
                }

                // Fails when no c:cat was found (countTmp 0) or when any series has a label that
                // is not found. For example, two series with matching labels give 2 of 2 and pass.
                if (countTmp == 0 || countTmp != cats.Count)
                    allResult.Add(new ResultInfo("橫軸應列出各項SuperVGA 產品名稱", -10, ""));

                // The same 12 pt rule as for the value axis, applied to the category axis text
                // properties; only the empty-list branch uses the axis-specific message.
                List<TORSALIONode> NodestxPr = TORSALIONodeHelper.SearchNodesByName(catAx, "c:txPr");

                if (NodestxPr.Count == 0) //不用檢查不存在的節點
                {
                    if ((txPr == null ||
                        (TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:rPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txPr, "a:defRPr", "sz", "1200") == null)))
                    {
                        if (txPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(txPr, "a:rPr", "sz") != null))
                            allResult.Add(new ResultInfo("橫軸字體應為12 點字型", -10, ""));
                    }
                }
                else if (NodestxPr.Count > 0)
                {
                    for (int i = 0; i < NodestxPr.Count; i++)
                    {
                        TORSALIOAttribute at = TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:bodyPr", "rot");
                        if (at != null && at.value.ToLower().Contains("-60000000"))
                        {
                            if ((NodestxPr == null ||
                                (TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(NodestxPr[i], "a:rPr", "sz", "1200") == null)))
                            {
                                if (NodestxPr != null && (TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:defRPr", "sz") != null || TORSALIONodeHelper.SearchAttrByAttrName(NodestxPr[i], "a:rPr", "sz") != null))
                                    allResult.Add(new ResultInfo("字體為12 點字型", -10, ""));
                            }
                        }
                    }
                }
            }
            else
            {
                // -20 matches the two -10 items of this question.
                allResult.Add(new ResultInfo("找不到圖表", -20, ""));
            }

            return allResult;
        }

        // "D5401_09": 圖表格線 繪圖區格式化為自動
        private static List<ResultInfo> d5401_09(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode catAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:catAx");
                // Category-axis major gridlines are required; a missing category axis costs the
                // same -10.
                if (catAx == null || TORSALIONodeHelper.SearchNodeByName(catAx, "c:majorGridlines") == null)
                    allResult.Add(new ResultInfo("找不到格線或隔線格式錯誤", -10, ""));
                // Extra gridlines on the category axis are charged separately from missing major
                // ones.
                if (catAx != null && TORSALIONodeHelper.SearchNodeByName(catAx, "c:minorGridlines") != null)
                    allResult.Add(new ResultInfo("請將圖表內多的垂直格線清除", -10, ""));

                // Hi-low lines, drop lines and up-down bars are each searched for across the whole
                // chart, and each one found costs -10.
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:hiLowLines") != null)
                    allResult.Add(new ResultInfo("請將圖表中多的高低點連線清除", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:dropLines") != null)
                    allResult.Add(new ResultInfo("請將圖表中多的垂直線清除", -10, ""));
                if (TORSALIONodeHelper.SearchNodeByName(step4, "c:upDownBars") != null)
                    allResult.Add(new ResultInfo("請將圖表中多的漲跌線清除", -10, ""));

                TORSALIONode valAx = TORSALIONodeHelper.SearchNodeByName(step4, "c:valAx");
                // The value axis must carry no gridlines of either kind.
                if (valAx != null && (TORSALIONodeHelper.SearchNodeByName(valAx, "c:majorGridlines") != null || TORSALIONodeHelper.SearchNodeByName(valAx, "c:minorGridlines") != null))
                    allResult.Add(new ResultInfo("請將圖表內的水平格線清除", -10, ""));

                TORSALIONode plotArea = TORSALIONodeHelper.SearchNodeByName(step4, "c:plotArea");
                TORSALIONode raw = null;
                // Only direct children of the plot area are scanned, so a c:spPr nested in a
                // series or axis is never taken; if several direct ones exist, the last one wins.
                for (int i = 0; i < plotArea.subnodes.Count; i++) if (plotArea.subnodes[i].name == "c:spPr") raw = plotArea.subnodes[i];

                // Both a missing plot-area shape node and one with no a:solidFill give the same
                // message and -10.
                if (raw == null) allResult.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, ""));
                else
                {
                    if (TORSALIONodeHelper.SearchNodeByName(raw, "a:solidFill") == null)
                        allResult.Add(new ResultInfo("請將圖表之繪圖區設定外框線，以符合參考答案", -10, ""));
                }
            }
            else
            {
                // With no chart, this question costs a flat -10.
                allResult.Add(new ResultInfo("找不到圖表", -10, ""));
            }

            return allResult;
        }

        // "D5401_10": 圖例
        private static List<ResultInfo> d5401_10(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            if (step4 != null)
            {
                TORSALIONode legend = TORSALIONodeHelper.SearchNodeByName(step4, "c:legend");
                // The legend must have legendPos r and overlay 0; a missing legend also costs -10
                // here.
                if (legend == null ||
                    (TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:legendPos", "val", "r") == null || TORSALIONodeHelper.SearchNodeByAttrVal(legend, "c:overlay", "val", "0") == null))
                    allResult.Add(new ResultInfo("圖例（Legend）應位於圖的右側中央", -10, ""));

                // The font is charged only when no 1200 size is found and either the legend is
                // missing or it has an a:defRPr. A legend with no a:defRPr passes on default text
                // settings.
                if (legend == null || (TORSALIONodeHelper.SearchNodeByAttrVal(legend, "a:defRPr", "sz", "1200") == null && TORSALIONodeHelper.SearchNodeByAttrVal(legend, "a:rPr", "sz", "1200") == null))
                {
                    if (legend == null || TORSALIONodeHelper.SearchNodeByName(legend, "a:defRPr") != null)
                        allResult.Add(new ResultInfo("圖例（Legend）字體應為12 點字型", -10, ""));
                }

                if (legend != null)
                {
                    // The legend's first c:spPr must contain an a:ln outline. A missing c:spPr and
                    // one with no a:ln cost the same -10.
                    TORSALIONode raw = TORSALIONodeHelper.SearchNodeByName(legend, "c:spPr");
                    if (raw == null) allResult.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    else
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(raw, "a:ln") == null)
                            allResult.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                    }
                }
                else
                {
                    // A missing legend is charged for position, font and border, -30 in all.
                    allResult.Add(new ResultInfo("請將圖例設定外框線，以符合參考答案", -10, ""));
                }
            }
            else
            {
                // With no chart, this question costs a flat -20.
                allResult.Add(new ResultInfo("找不到圖表", -20, ""));
            }

            return allResult;
        }

        // "D5401_11": 文字方塊
        private static List<ResultInfo> d5401_11(TORSALIONode StartNode, TORSALIONode step4, string ChartTarget)
        {
            List<ResultInfo> allResult = new List<ResultInfo>();
            // Works from the document root rather than the chart, because the date and name boxes
            // can be document text boxes as well as chart drawings.
            if (StartNode != null)
            {
                // flag counts text boxes that qualify as the tester's name, and flagTime counts
                // those holding today's date; both are checked once, after either search path.
                int flag = 0;
                int flagTime = 0;
                // VML shapes in the document are read first; their text is the concatenation of
                // every w:t run inside the shape.
                List<TORSALIONode> shapes = TORSALIONodeHelper.SearchNodesByName(StartNode, "v:shape");
                if (shapes != null && shapes.Count > 0)
                {
                    for (int i = 0; i < shapes.Count; i++)
                    {
                        string textData = "";
                        List<TORSALIONode> textArea = TORSALIONodeHelper.SearchNodesByName(shapes[i], "w:t");
                        for (int j = 0; j < textArea.Count; j++)
                        {
                            textData += textArea[j].value;
                        }

                        // The text must equal the date at the time of the call, formatted as
                        // yyyy-MM-dd, with no extra characters. Position and size are not checked
                        // on this path.
                        if (textData == DateTime.Now.ToString("yyyy-MM-dd")) flagTime++;

                        // With no tester name set, any text of 2 to 4 characters counts as a name,
                        // so a 10-character date never does. With a name set, only an exact match
                        // counts.
                        if (ClsPublic.TesterName == "")
                        {
                            if (textData.Length > 1 && textData.Length < 5) flag++;
                        }
                        else
                        {
                            if (ClsPublic.TesterName == textData) flag++;
                        }
                    }
                }
                else
                {
                    // Without document shapes, the text boxes are looked for in the chart's
                    // user-shape drawings.
                    if (step4 != null)
                    {
                        //這邊偷懶一下，我們假設 c:userShapes 裡面有 文字方塊，考試題影響不大，
                        List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(step4, "c:userShapes");
                        // With no c:userShapes in the chart, only a "text box not found" -10 is
                        // added here, and the date and name checks below then add their own
                        // deductions.
                        if (nodes.Count > 0)
                        {
                            for (int i = 0; i < nodes.Count; i++)
                            {
                                // The r:id links this chart to its drawing part through the
                                // chart's relationships file.
                                string idtext = nodes[i].attributes.Find(nodes[i].ByAttrName("r:id")).value;
                                // The relationships file path is built from the chart path. For
                                // example, a ChartTarget of charts\chart1.xml becomes \chart1.xml,
                                // giving word\charts\_rels\chart1.xml.rels.
                                string multiTarget = ChartTarget.Replace("charts", "");
                                TORSALIONode shapesNode = TORSALIONodeHelper.getNode("word\\charts\\_rels" + multiTarget + ".rels", "Relationships");
                                // The Relationship whose Id equals the r:id gives the drawing
                                // part's Target.
                                nodes[i] = TORSALIONodeHelper.SearchNodeByAttrVal(shapesNode, "Relationship", "Id", idtext);
                                string Target = nodes[i].attributes.Find(nodes[i].ByAttrName("Target")).value;
                                // The Target is relative to the charts folder, so "../" is
                                // stripped and "word\" prefixed; the list entry is replaced by the
                                // loaded drawing root.
                                nodes[i] = TORSALIONodeHelper.getNode("word\\" + Target.Replace("../", ""), "c:userShapes");

                                // Each cdr:relSizeAnchor is one shape placed in relative chart
                                // coordinates, where the first cdr:x and cdr:y found are fractions
                                // of the chart's width and height, between 0 and 1.
                                List<TORSALIONode> tNodes = TORSALIONodeHelper.SearchNodesByName(nodes[i], "cdr:relSizeAnchor");
                                for (int j = 0; j < tNodes.Count; j++)
                                {
                                    List<TORSALIONode> textNodes = TORSALIONodeHelper.SearchNodesByName(tNodes[j], "a:t");
                                    string textData = "";
                                    for (int k = 0; k < textNodes.Count; k++)
                                    {
                                        textData += textNodes[k].value;
                                    }

                                    // A date box must start in the left half (x at most 0.5) and
                                    // near the top (y at most 0.1), level with the title, at 12
                                    // pt. Each failing item costs -10.
                                    if (textData == DateTime.Now.ToString("yyyy-MM-dd"))
                                    {
                                        flagTime++;

                                        TORSALIONode cdrX = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:x");
                                        TORSALIONode cdrY = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:y");

                                        if (cdrX != null && Convert.ToDouble(cdrX.value) > 0.5)
                                            allResult.Add(new ResultInfo("當天的日期應置於左側", -10, ""));
                                        if (cdrY != null && Convert.ToDouble(cdrY.value) > 0.1)
                                            allResult.Add(new ResultInfo("當天的日期應與標題列同列", -10, ""));

                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:rPr", "sz", "1200") == null &&
                                            TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:defRPr", "sz", "1200") == null)
                                            allResult.Add(new ResultInfo("當天的日期字型應設定為12點", -10, ""));
                                    }

                                    // A name box is qualified by the same length or exact-name
                                    // rule as on the VML path, then must start at x of at least
                                    // 0.7 (right side) and y of at most 0.1, at 12 pt. For
                                    // example, x 0.75 and y 0.02 pass both position checks.
                                    if (ClsPublic.TesterName == "")
                                    {
                                        if (textData.Length > 1 && textData.Length < 5)
                                        {
                                            flag++;
                                            TORSALIONode cdrX = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:x");
                                            TORSALIONode cdrY = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:y");

                                            if (cdrX != null && Convert.ToDouble(cdrX.value) < 0.7)
                                                allResult.Add(new ResultInfo("您的姓名應置於右側", -10, ""));
                                            if (cdrY != null && Convert.ToDouble(cdrY.value) > 0.1)
                                                allResult.Add(new ResultInfo("您的姓名應與標題列同列", -10, ""));

                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:rPr", "sz", "1200") == null &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:defRPr", "sz", "1200") == null)
                                                allResult.Add(new ResultInfo("您的姓名字型應設定為12點", -10, ""));
                                        }
                                    }
                                    else
                                    {
                                        // With a tester name set, only text that equals it exactly
                                        // is checked and counted.
                                        if (ClsPublic.TesterName == textData)
                                        {
                                            flag++;
                                            TORSALIONode cdrX = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:x");
                                            TORSALIONode cdrY = TORSALIONodeHelper.SearchNodeByName(tNodes[j], "cdr:y");

                                            if (cdrX != null && Convert.ToDouble(cdrX.value) < 0.7)
                                                allResult.Add(new ResultInfo("您的姓名應置於右側", -10, ""));
                                            if (cdrY != null && Convert.ToDouble(cdrY.value) > 0.1)
                                                allResult.Add(new ResultInfo("您的姓名應與標題列同列", -10, ""));

                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:rPr", "sz", "1200") == null &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(tNodes[j], "a:defRPr", "sz", "1200") == null)
                                                allResult.Add(new ResultInfo("您的姓名字型應設定為12點", -10, ""));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No user shapes in the chart means no text boxes at all.
                            allResult.Add(new ResultInfo("找不到文字方塊", -10, ""));
                        }
                    }
                    else
                    {
                        // Neither document shapes nor a chart was found, so -10 is added here
                        // before the date and name deductions below.
                        allResult.Add(new ResultInfo("找不到圖表", -10, ""));
                    }
                }

                // These run after either path, so a missing date and a missing name each cost -10
                // on top of any placement deductions.
                if (flagTime < 1)
                    allResult.Add(new ResultInfo("找不到測驗當天的日期", -10, ""));
                if (flag < 1)
                    allResult.Add(new ResultInfo("找不到您的姓名", -10, ""));
            }
            else
            {
                // Without a document root nothing can be searched, so a single -10 replaces all
                // text box checks.
                allResult.Add(new ResultInfo("找不到文件", -10, ""));
            }

            return allResult;
        }
    }
}
