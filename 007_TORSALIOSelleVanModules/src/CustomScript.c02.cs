/*
 * Grades the chart tasks of one exam item by reading the unpacked XML parts of a student's
 * workbook and recording each requirement that is not met. c02 takes a task id and finds the chart
 * in one of two ways: through the sheet name, using SearchChartbyname or
 * SearchChartSheetByNameNew, or, when no sheet of that name resolves, through a fixed part such as
 * chart1.xml, chart2.xml or chartsheets\sheet1.xml. It then probes that chart for specific
 * elements and attribute values. SearchChartTarget and SearchMediaTargetSize follow relationship
 * files from a sheet's r:id to its chartsheet, drawing, chart and media parts, ending at an
 * image's byte length. SearchBevel and SearchCserBackground map a category label to its data point
 * index before testing that point's formatting. Lookups go through TORSALIONodeHelper and the
 * class's rootNode, DocFileName and DecompressedRoot members.
 */
using System;
using System.Collections.Generic;
using TORSALIO;
using TORSALIO.Core;
using TORSALIO.Buffer;
using System.Windows.Forms;
using TORSALIO.Security;
using System.IO;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        #region 檢核用共用函式

        //撈出圖表的檔名
        public string SearchChartTarget(string rIdValue)
        {
            //先取的workbook.xml.rels
            TORSALIONode rNode = TORSALIONodeHelper.getNode("xl\\_rels\\workbook.xml.rels",  "Relationships");
            //在次node取得Relationship Id吻合的Target檔案，，並去等於檔名
            TORSALIONode tGetNode = TORSALIONodeHelper.SearchNodeByAttrVal(rNode,  "Relationship", "Id", rIdValue);
            // The Target of the workbook relationship whose Id matches looks like
            // chartsheets/sheet1.xml for a chartsheet; the next line trims it to sheet1.xml so it
            // can name xl\chartsheets\_rels\sheet1.xml.rels.
            TORSALIOAttribute t = tGetNode.attributes.Find( tGetNode.ByAttrName("Target"));
            //chartsheets/sheet1.xml
            string Target = t.value.Replace("chartsheets/", "");
            //準備開啟chartsheet的rel檔去找繪圖物件的rel
            TORSALIONode TargetNode = TORSALIONodeHelper.getNode(@"xl\chartsheets\_rels\" + Target + ".rels",  @"Relationship");
            // Each hop below falls through to the empty-string return when its relationship part
            // or its Target attribute cannot be found. Callers therefore treat "" as meaning no
            // chart path.
            if (TargetNode != null)
            {
                // Only the Target of the node that getNode returns for the Relationship name is
                // read, so just one drawing link of the chartsheet is followed.
                TORSALIOAttribute at = TargetNode.attributes.Find( TargetNode.ByAttrName("Target"));
                if (at != null)
                {
                    // A drawing Target such as ../drawings/drawing1.xml becomes drawing1.xml,
                    // which gives the path xl\drawings\_rels\drawing1.xml.rels on the next line.
                    string atvalue = at.value.Replace("../drawings/", "") ;
                    TORSALIONode CNode = TORSALIONodeHelper.getNode(@"xl\drawings\_rels\" + atvalue + ".rels",  @"Relationship");
                    if (CNode != null)
                    {
                        TORSALIOAttribute Cnga = CNode.attributes.Find( CNode.ByAttrName("Target"));
                        if (Cnga != null)
                        {
                            // Removing ".." turns ../charts/chart1.xml into /charts/chart1.xml.
                            // SearchMediaTargetSize later strips /charts/ to get the bare file
                            // name chart1.xml.
                            string Cnganame = Cnga.value.Replace("..", "");
                            if (Cnganame != null)
                            {
                                return Cnganame;
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                }
            }
            // Reached when the chartsheet or drawing relationship part is missing, or when it has
            // no Target attribute.
            return "";
        }

        //用名稱撈工作表
        public TORSALIONode SearchChartSheetByNameNew(string sheetName)
        {
            // Looks in rootNode for the sheet entry whose name attribute equals sheetName exactly.
            // No match returns null.
            TORSALIONode cNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode,  "sheet", "name", sheetName);
            if (cNode != null)
            {
                // The r:id is the only key into workbook.xml.rels. Without it the sheet's part
                // cannot be located, so null is returned.
                TORSALIOAttribute id = cNode.attributes.Find( cNode.ByAttrName("r:id"));//找Id等於rId1或rId2的
                if (id != null)
                {


                    // Uses the same workbook.xml.rels lookup as SearchChartTarget, but here the
                    // Target is used whole to open the sheet part itself.
                    TORSALIONode rNode = TORSALIONodeHelper.getNode("xl\\_rels\\workbook.xml.rels",  "Relationships");//先取的workbook.xml.rels
                    TORSALIONode tGetNode = TORSALIONodeHelper.SearchNodeByAttrVal(rNode,  "Relationship", "Id", id.value);//在次node取得Relationship Id吻合的Target檔案，，並去等於檔名(Target="chartsheets/sheet3.xml" )
                    TORSALIOAttribute t = tGetNode.attributes.Find( tGetNode.ByAttrName("Target"));
                    TORSALIONode kk = TORSALIONodeHelper.getNode("xl\\" + t.value,  "chartsheet");
                    return kk;
                }
                else
                    return null;
            }
            else
                return null;



        }

        #endregion


        #region 丙
        /// <summary>
        /// Runs the check for one task id and returns the failures found. Each entry pairs a
        /// message with a score and an '='-separated locator naming the sheet and the chart part or
        /// cell range involved. An empty list means every tested condition held. An id that matches
        /// no case falls out of the switch and also yields an empty list.
        /// </summary>
        private List<ResultInfo> c02(string scriptId)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            // An exception anywhere in a case, for example a null scriptId making ToLower throw,
            // ends the case. It is turned into one 結果錯誤* entry added to whatever was already
            // collected.
            try
            {
                // The id is lowercased before matching, so C02-4 and c02-4 select the same case,
                // and the case labels must stay lowercase.
                switch (scriptId.ToLower())
                {
                    case "c02-1":
                        /*判斷
                        含有折線圖類型
                        含有資料標記的折線圖
                        綁定資料來源A3:H3及A10:H11
                        資料儲存方式為按資料標記繪製到軸
                        工作表類型為新工作表
                        工作表名稱為「學生人數比較」
                        無顯示標記點*/
                        string c02_1error = "";
                        // SearchChartbyname resolves the sheet name to a chart node. Null sends
                        // control to the chart1.xml fallback in the else branch.
                        TORSALIONode cNode2 = SearchChartbyname("學生人數比較");//標記含有工作表名稱為「學生人數比較」
                        if (cNode2 != null)
                        {

                            //ㄧ、含有折線圖類型
                            //二、含有資料標記的折線圖
                            TORSALIONode dNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$B$3:$H$3");//標記工作表的第一排項目名稱
                            //三、綁定資料來源A10及H10
                            TORSALIONode eNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$A$10");//標記工作表的第二排A10項目名稱
                            TORSALIONode fNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$A$11");//標記工作表的第二排A11項目名稱
                            // The presence of a c:lineChart element is what counts as the line
                            // chart type.
                            TORSALIONode gNode4 = TORSALIONodeHelper.SearchNodeByName(cNode2, "c:lineChart");//標記折線圖
                            //四、資料儲存方式為按資料標記繪製到軸
                            TORSALIONode hNode2 = cNode2;
                            // Markers are required. The marker check therefore starts as passed,
                            // using the non-null chart node as a flag, and is cleared only when
                            // some c:symbol has val none, that is, when a series is drawn without
                            // markers.
                            TORSALIONode iNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode2, "c:symbol", "val", "none");
                            if (iNode2 != null) hNode2 = null;
                            //五、工作表類型為新工作表
                            TORSALIONode jNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode2, "c:grouping", "val", "standard");
                            // The single combined message needs all six checks to fail. Because
                            // hNode2 stays non-null unless a c:symbol none exists, a chart with
                            // markers never lands here and gets the separate messages below
                            // instead. For example, a chart on the right ranges but without
                            // c:lineChart adds only the chart type message.
                            if (dNode4 == null && eNode4 == null && fNode4 == null && gNode4 == null && hNode2 == null && jNode2 == null)
                            {
                                c02_1error = "未使用 「資料來源」工作表A3:H3及A10:H11儲存格在新工作表製作「含有資料標記的折線圖」，工作表名稱為「學生人數比較」";
                                resultList.Add(new ResultInfo(c02_1error, scoreC, "資料來源=A3:H3,A10:H11=multi"));
                            }
                            else
                            {
                                // The source checks look for substrings in the c:f series
                                // formulas: the category row B3:H3 and the series-name cells A10
                                // and A11.
                                if (dNode4 == null || eNode4 == null || fNode4 == null)
                                {
                                    c02_1error = "未使用 資料來源之工作表A3:H3及A10:H11儲存格，來進行圖表製作\n";
                                    resultList.Add(new ResultInfo(c02_1error, scoreC,"學生人數比較=chart=ChartArea=xlDialogChartSourceData"));

                                }
                                // The chart type passes only when c:lineChart is present, markers
                                // are shown and a c:grouping of standard exists. In DrawingML,
                                // standard grouping separates a plain line chart from stacked and
                                // percent-stacked ones.
                                if (gNode4 == null || hNode2 == null || jNode2 == null)
                                {
                                    c02_1error = "未設定 新工作表類型為「含有資料標記的折線圖」\n";
                                    resultList.Add(new ResultInfo(c02_1error, scoreC, "學生人數比較=chart=ChartArea=xlDialogChartType"));
                                }
                            }

                        }
                        else
                        {
                            // The missing-name failure is recorded first with its own entry. A
                            // correctly built but misnamed chart therefore still loses this item,
                            // and the fallback below can add further messages.
                            c02_1error += "未將 圖表建立新工作表並且名稱命名為「學生人數比較」\n";
                            resultList.Add(new ResultInfo(c02_1error,scoreC,"資料來源=A3:H3,A10:H11=multi"));

                            //改用1號工作簿檢查
                            cNode2 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                            // The fallback grades xl\charts\chart1.xml in place of the named
                            // sheet. getNode's result is tested by an empty name rather than by
                            // null to tell whether the part exists.
                            if (cNode2.name != "")
                            {//若回傳不為nul則視為1號工作簿有被指定為新工作表
                                //ㄧ、含有折線圖類型
                                //二、含有資料標記的折線圖
                                TORSALIONode dNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$B$3:$H$3");//標記工作表的第一排項目名稱
                                                                                                                            //三、綁定資料來源A10及H10
                                TORSALIONode eNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$A$10");//標記工作表的第二排A10項目名稱
                                TORSALIONode fNode4 = TORSALIONodeHelper.SearchNodeByValueContains(cNode2, "c:f", "資料來源!$A$11");//標記工作表的第二排A11項目名稱
                                TORSALIONode gNode4 = TORSALIONodeHelper.SearchNodeByName(cNode2, "c:lineChart");//標記折線圖
                                                                                                            //四、資料儲存方式為按資料標記繪製到軸
                                TORSALIONode hNode2 = cNode2;
                                TORSALIONode iNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode2, "c:symbol", "val", "none");
                                if (iNode2 != null) hNode2 = null;
                                //五、工作表類型為新工作表
                                TORSALIONode jNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode2, "c:grouping", "val", "standard");
                                // Applies the same rules as the named-sheet branch above, this
                                // time to chart1.xml.
                                if (dNode4 == null && eNode4 == null && fNode4 == null && gNode4 == null && hNode2 == null && jNode2 == null)
                                {
                                    c02_1error = "未使用 「資料來源」工作表A3:H3及A10:H11儲存格在新工作表製作「含有資料標記的折線圖」，工作表名稱為「學生人數比較」";
                                    resultList.Add(new ResultInfo(c02_1error, scoreC, "資料來源=A3:H3,A10:H11=multi"));
                                }
                                else
                                {
                                    if (dNode4 == null || eNode4 == null || fNode4 == null)
                                    {
                                        c02_1error = "未使用 資料來源之工作表A3:H3及A10:H11儲存格，來進行圖表製作\n";
                                        resultList.Add(new ResultInfo(c02_1error, scoreC, "學生人數比較=chart=ChartArea=xlDialogChartSourceData"));

                                    }
                                    if (gNode4 == null || hNode2 == null || jNode2 == null)
                                    {
                                        c02_1error = "未設定 新工作表類型為「含有資料標記的折線圖」\n";
                                        resultList.Add(new ResultInfo(c02_1error, scoreC, "學生人數比較=chart=ChartArea=xlDialogChartType"));
                                    }
                                }
                            }

                        }
                        break;
                    case "c02-2":
                        /*判斷工作表類型為新工作表
                        工作表名稱為「學生人數比較」
                        設定索引標籤色彩為黃色*/
                        string c02_2error = "";
                        //先標記為該表抓出，，之後有替代品抓出再賦予結果取代
                        TORSALIONode cNode5 = SearchChartSheetByNameNew("學生人數比較");//標記該物件工作表名稱為「學生人數比較」
                        // When no sheet named 學生人數比較 resolves, the chartsheet part sheet1.xml is
                        // checked instead.
                        if (cNode5 == null)//標記該物件工作表名稱為「學生人數比較」
                            cNode5 = TORSALIONodeHelper.getNode("xl\\chartsheets\\sheet1.xml", "chartsheet");//替代方案抓新工作表1

                        // The tab color must be stored as exactly rgb FFFFFF00 on a tabColor
                        // element. A color stored as a theme reference, or any other rgb value,
                        // does not match.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(cNode5, "tabColor", "rgb", "FFFFFF00") == null) c02_2error += "未將 「學生人數比較」工作表的索引標籤色彩設定為「黃色」\n";

                        // Unlike the chart cases, this one uses scoreQ and an empty locator. It
                        // returns at once when the check fails and breaks with nothing added when
                        // it passes.
                        if (!String.IsNullOrWhiteSpace(c02_2error))//沒問題初始為空值
                        {
                            resultList.Add(new ResultInfo(c02_2error, scoreQ, ""));
                            return resultList;
                        }




                        break;
                    case "c02-3":
                        /*套用「樣式32」圖表樣式
                        顯示圖表標題為「2011-2018年學生人數比較圖」
                        設定圖表標題的「微軟正黑體」、「大小16pt」
                        標題顯示置於圖表上方*/
                        string c02_3error = "";
                        TORSALIONode cNode6 = SearchChartbyname("學生人數比較");//標記工作表名稱為「學生人數比較」
                        // The fallback calls getNode twice: the first call tests whether
                        // chart1.xml exists (non-empty name), and the second keeps the node; a
                        // missing part leaves cNode6 null.
                        if (cNode6==null)//替代方案
                            cNode6 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : //確定有回傳node
                            TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");//替代kmethod

                        // A null chart node here means neither the named sheet nor chart1.xml was
                        // found. All four title and style requirements are then reported as one
                        // combined entry.
                        if (cNode6 != null)
                        {
                            //判斷樣式32
                            TORSALIONode dNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode6, "c:style", "val", "32");

                            //判斷圖表標題
                            TORSALIONode eNode6 = TORSALIONodeHelper.SearchNodeByValueContains(cNode6, "a:t", "2011-2018"); //判斷圖表標題為「2011-2018年學生人數比較圖」分成兩個區塊但報錯要輸出完整標題
                            // The title is matched as two substrings because its text can be split
                            // across several a:t runs. A title written in a single run satisfies
                            // both searches as well.
                            TORSALIONode fNode6 = TORSALIONodeHelper.SearchNodeByValueContains(cNode6, "a:t", "年學生人數比較圖");

                            //判斷字體
                            TORSALIONode gNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode6, "a:latin", "typeface", "微軟正黑體");
                            // In DrawingML, sz is in hundredths of a point, so 1600 means 16pt.
                            // Like the typeface check, it is searched from the chart node rather
                            // than only inside c:title.
                            TORSALIONode hNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode6, "a:rPr", "sz", "1600");
                            // c:overlay is read only inside c:title. A val of 0 means the title
                            // does not overlap the plot area, which is how the above-the-chart
                            // placement is stored.
                            TORSALIONode iNode6 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode6, "c:title"), "c:overlay", "val", "0");
                            // Only when all six checks fail is the single combined message used.
                            // Otherwise each failed part gets its own entry and locator.
                            if (dNode6 == null && eNode6 == null && fNode6 == null && gNode6 == null && hNode6 == null && iNode6 == null)
                            {
                                c02_3error = "未設定 圖表套用「樣式32」圖表樣式，並在圖表上方顯示圖表標題「2011-2018年學生人數比較圖」，微軟正黑體、大小16pt";
                                resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartArea=0"));
                            }
                            else
                            {
                                // c:style val 32 is searched from the chart root, which is where
                                // the applied chart style number is stored.
                                if (dNode6 == null)
                                {
                                    c02_3error = "未設定 圖表套用「樣式32」圖表樣式\n";
                                    resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartArea=0"));
                                }
                                if (eNode6 == null || fNode6 == null)
                                {
                                    c02_3error = "未設定 顯示圖表標題為「2011-2018年學生人數比較圖」\n";
                                    resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartTitle=0"));
                                }
                                if (gNode6 == null)
                                {
                                    c02_3error = "未設定 圖表標題為微軟正黑體\n";
                                    resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (hNode6 == null)
                                {
                                    c02_3error = "未設定 圖表標題大小為16pt\n";
                                    resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (iNode6 == null)
                                {
                                    c02_3error = "未設定 標題顯示置於圖表上方\n";
                                    resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartTitle=0"));
                                }
                            }
                        }
                        else
                        {
                            c02_3error = "未設定 圖表套用「樣式32」圖表樣式，並在圖表上方顯示圖表標題「2011-2018年學生人數比較圖」，微軟正黑體、大小16pt";
                            resultList.Add(new ResultInfo(c02_3error, scoreC, "學生人數比較=chart=ChartArea=0"));
                        }
                        break;
                    case "c02-4":
                        /*將垂直座標軸刻度的最小值調整為200、最大值為360
                        主要刻度間距為20*/
                       string c02_4error = "";
                       TORSALIONode cNode7 = SearchChartbyname("學生人數比較");//標記工作表名稱為「學生人數比較」
                        // Uses the same two-call chart1.xml fallback as c02-3.
                        if (cNode7 == null)
                            cNode7 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : 
                            TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");//替代方案
                        
                            if (cNode7 != null)
                        {
                            //判斷值域
                            TORSALIONode dNode7 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode7, "c:min", "val", "200");
                            // The axis limits are matched by exact attribute text and are searched
                            // from the chart node, not under a particular axis element.
                            TORSALIONode eNode7 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode7, "c:max", "val", "360");

                            //判斷每隔多少刻度項目顯示
                            TORSALIONode fNode7 = TORSALIONodeHelper.SearchNodeByAttrVal(cNode7, "c:majorUnit", "val", "20");

                            // Unlike the other chart cases, failures here are joined into one
                            // message with += and reported as one entry. For example, a min of 200
                            // with no max or major unit gives two lines inside a single
                            // ResultInfo.
                            if (dNode7 == null && eNode7 == null && fNode7 == null)
                            {
                                c02_4error = "未調整 垂直座標軸刻度，最小值為200、最大值為360，主要刻度間距為20";
                            }
                            else
                            {
                                if (dNode7 == null)
                                {
                                    c02_4error += "未調整 垂直座標軸刻度，最小值為200\n";
                                }
                                if (eNode7 == null)
                                {
                                    c02_4error += "未調整 垂直座標軸刻度，最大值為360\n";
                                }
                                if (fNode7 == null)
                                {
                                    c02_4error += "未調整 垂直座標軸刻度，主要刻度間距為20\n";
                                }
                            }
                        }
                        else
                        {
                            c02_4error = "未調整 垂直座標軸刻度，最小值為200、最大值為360，主要刻度間距為20";
                        }
                        // An empty message means min, max and major unit were all found; the case
                        // then breaks with nothing added.
                        if (!String.IsNullOrWhiteSpace(c02_4error))
                        {
                            resultList.Add(new ResultInfo(c02_4error, scoreC, "學生人數比較=chart=AxesX=xlDialogFormatLegend"));
                            return resultList;
                        }

                        break;
                    case "c02-5":
                        /*水平座標軸類別次序反轉
                        垂直座標軸刻度仍需置於圖表左側*/
                        string c02_5error = "";
                        TORSALIONode cNode8 = SearchChartbyname("學生人數比較");//標記工作表名稱為「學生人數比較」
                        // Uses the same two-call chart1.xml fallback as c02-3, leaving cNode8 null
                        // when chart1.xml is absent.
                        if (cNode8 == null)
                            cNode8 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : //替代方案
                            TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");

                        if (cNode8 != null)
                        {
                            //水平座標軸類別次序反轉
                            TORSALIONode dNode8 = TORSALIONodeHelper.SearchNodeByAttrVal (TORSALIONodeHelper.SearchNodeByName(cNode8, "c:catAx"), "c:orientation", "val", "maxMin");
                            //垂直座標軸刻度置於左側
                            TORSALIONode eNode8 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode8, "c:valAx"), "c:tickLblPos", "val", "high");
                            // Either tickLblPos high or axPos l on the value axis counts as
                            // keeping the value axis labels on the left side of the chart.
                            TORSALIONode fNode8 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode8, "c:valAx"), "c:axPos", "val", "l");
                            // The combined message depends only on the reversal check and the
                            // tickLblPos check; axPos is consulted only in the per-item branch.
                            if (dNode8 == null && eNode8 == null)
                            {
                                c02_5error = "未設定 反轉水平座標軸類別次序，但垂直座標軸刻度仍需置於圖表左側";
                                resultList.Add(new ResultInfo(c02_5error, scoreC, "學生人數比較=chart=AxesY=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (dNode8 == null)
                                {
                                    c02_5error = "未設定 反轉水平座標軸類別次序\n";
                                    resultList.Add(new ResultInfo(c02_5error, scoreC, "學生人數比較=chart=AxesY=xlDialogFormatLegend"));
                                }
                                // The left-side message is added only when neither of the two
                                // accepted forms is present on c:valAx.
                                if (eNode8 == null && fNode8 == null)
                                {
                                    c02_5error = "未調整 垂直座標軸刻度仍需置於圖表左側\n";
                                    resultList.Add(new ResultInfo(c02_5error, scoreC, "學生人數比較=chart=AxesX=xlDialogFormatLegend"));
                                }
                            }
                        }
                        else
                        {
                            c02_5error = "未設定 反轉水平座標軸類別次序，但垂直座標軸刻度仍需置於圖表左側";
                            resultList.Add(new ResultInfo(c02_5error, scoreC, "學生人數比較=chart=AxesY=xlDialogFormatLegend"));
                        }
                        break;
                    case "c02-6":
                        /*繪圖區內部：
                        「花束底紋」「材質」
                        「橄欖綠, 輔色3, 較淺80%」「色彩」*/
                        string c02_6error = "";
                        TORSALIONode cNode9 = SearchChartbyname("學生人數比較");//標記工作表名稱為「學生人數比較」
                        // Uses the same chart1.xml fallback; the texture and colour checks below
                        // both run against this node.
                        if (cNode9 == null)
                            cNode9 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : //替代方案
                            TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (cNode9 != null)
                        {
                            //判斷圖表內部花紋
                            TORSALIONode dNode9 = SearchBackground(cNode9, "學生人數比較", 3135);//圖表區填滿「花束底紋」材質
                                                                                         //繪圖區填滿色彩「橄欖綠, 輔色3, 較淺80%」
                            TORSALIONode eNode9 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode9, "c:plotArea"), "a:schemeClr", "val", "accent3");
                            // In DrawingML, lumMod 20000 with lumOff 80000 means accent3 at 20%
                            // luminance plus an 80% offset, which is how 較淺80% is encoded. Each
                            // value is searched separately under c:plotArea.
                            TORSALIONode fNode9 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode9, "c:plotArea"), "a:lumMod", "val", "20000");
                            TORSALIONode gNode9 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(cNode9, "c:plotArea"), "a:lumOff", "val", "80000");
                            // The all-fail branch adds both messages. The per-item branch decides
                            // the plot-area message from eNode9 and fNode9.
                            if (dNode9 == null && eNode9 == null && fNode9 == null && gNode9 == null)
                            {
                                c02_6error = "未設定 圖表區填滿「花束底紋」材質";
                                resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=ChartArea=xlDialogFormatLegend"));
                                c02_6error = "未設定 繪圖區填滿色彩「橄欖綠, 輔色3, 較淺80%」";
                                resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=PlotArea=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (dNode9 == null)
                                {
                                    c02_6error = "未設定 圖表區填滿「花束底紋」材質\n";
                                    resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=ChartArea=xlDialogFormatLegend"));
                                }
                                if (eNode9 == null || fNode9 == null)
                                {
                                    c02_6error = "未設定 繪圖區填滿色彩「橄欖綠, 輔色3, 較淺80%」\n";
                                    resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=PlotArea=xlDialogFormatLegend"));
                                }
                            }
                        }
                        else
                        {
                            c02_6error = "未設定 圖表區填滿「花束底紋」材質";
                            resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=ChartArea=xlDialogFormatLegend"));
                            c02_6error = "未設定 繪圖區填滿色彩「橄欖綠, 輔色3, 較淺80%」";
                            resultList.Add(new ResultInfo(c02_6error, scoreC, "學生人數比較=chart=PlotArea=xlDialogFormatLegend"));
                        }
                        break;
                    case "c02-7":
                        /*3.產生「2018各系學生人數比較」新工作表，工作表名稱為「2018各系學生人數比較」，顯示統計圖表：
                        含有圓形圖類型
                        含有環圈圖類型
                        綁定資料來源A3:H3及A11:H11
                        工作表類型為新工作表*/
                        string c02_7error = "";
                        // The doughnut chart is looked up by its own sheet name. A null result
                        // leads to the chart2.xml fallback in the else branch.
                        TORSALIONode cNode10 = SearchChartbyname("2018各系學生人數比較");//標記含有工作表名稱為「2018各系學生人數比較」
                        if(cNode10 != null)
                        {
                            //ㄧ、含有環圈圖類型
                            //二、綁定資料來源A3:H3及A11:H11
                            TORSALIONode dNode10 = TORSALIONodeHelper.SearchNodeByValueContains(cNode10, "c:f", "資料來源!$B$3:$H$3");//標記工作表的第一排項目名稱
                            TORSALIONode eNode10 = TORSALIONodeHelper.SearchNodeByValueContains(cNode10, "c:f", "資料來源!$B$11:$H$11");//標記工作表的第二排A11項目名稱
                            TORSALIONode fNode10 = TORSALIONodeHelper.SearchNodeByName(cNode10, "c:doughnutChart");//環圈圖
                            TORSALIONode gNode10 = fNode10;
                            // Any c:explosion is located here so the next block can inspect where
                            // it sits.
                            TORSALIONode hNode10 = TORSALIONodeHelper.SearchNodeByName(cNode10, "c:explosion");
                            //判斷環圈圖是子物件
                            if(hNode10!=null)
                            {
                                // An explosion whose parent is c:ser marks the whole series as
                                // exploded, which clears the type check even when c:doughnutChart
                                // is present. Explosion set on one data point sits under c:dPt
                                // instead.
                                if(hNode10.ParentNode.name=="c:ser")
                                {
                                    gNode10 = null;
                                }
                            }
                            if (dNode10 == null && eNode10 == null && fNode10 == null && gNode10 == null)
                            {
                                c02_7error = "未使用 「資料來源」工作表A3:H3及A11:H11儲存格在新工作表製作「環圈圖」，工作表名稱為「2018各系學生人數比較」";
                                resultList.Add(new ResultInfo(c02_7error, scoreC, "資料來源=A3:H3,A11:H11=multi"));
                            }
                            else
                            {
                                // The source check expects B3:H3 as the category labels and
                                // B11:H11 as the values.
                                if (dNode10 == null || eNode10 == null )
                                {
                                    c02_7error = "未使用 資料來源之工作表A3:H3及A11:H11儲存格，來進行圖表製作\n";
                                    resultList.Add(new ResultInfo(c02_7error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartSourceData"));

                                }
                                if (fNode10 == null || gNode10 == null)
                                {
                                    c02_7error = "未設定 新工作表類型為「環圈圖」\n";
                                    resultList.Add(new ResultInfo(c02_7error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartType"));
                                }
                            }

                        }
                        else
                        {
                            c02_7error += "未將 圖表建立新工作表並且名稱命名為「2018各系學生人數比較」\n";
                            resultList.Add(new ResultInfo(c02_7error, scoreC, "資料來源=A3:H3,A11:H11=multi"));

                            //改用替代為第二個圖表檢查
                            cNode10 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                            // This fallback uses the second chart part, chart2.xml, and repeats
                            // the checks above after the missing-name entry has already been
                            // added.
                            if (cNode10.name != "")
                            {//若回傳不為nul則視為2號圖表有被指定為新工作表
                                //ㄧ、含有環圈圖類型
                                //二、綁定資料來源A3:H3及A11:H11
                                TORSALIONode dNode10 = TORSALIONodeHelper.SearchNodeByValueContains(cNode10, "c:f", "資料來源!$B$3:$H$3");//標記工作表的第一排項目名稱
                                TORSALIONode eNode10 = TORSALIONodeHelper.SearchNodeByValueContains(cNode10, "c:f", "資料來源!$B$11:$H$11");//標記工作表的第二排A11項目名稱
                                TORSALIONode fNode10 = TORSALIONodeHelper.SearchNodeByName(cNode10, "c:doughnutChart");//環圈圖
                                TORSALIONode gNode10 = fNode10;
                                TORSALIONode hNode10 = TORSALIONodeHelper.SearchNodeByName(cNode10, "c:explosion");
                                //判斷環圈圖是子物件
                                if (hNode10 != null)
                                {
                                    if (hNode10.ParentNode.name == "c:ser")
                                    {
                                        gNode10 = null;
                                    }
                                }
                                if (dNode10 == null && eNode10 == null && fNode10 == null && gNode10 == null)
                                {
                                    c02_7error = "未使用 「資料來源」工作表A3:H3及A11:H11儲存格在新工作表製作「環圈圖」，工作表名稱為「2018各系學生人數比較」";
                                    resultList.Add(new ResultInfo(c02_7error, scoreC, "資料來源=A3:H3,A11:H11=multi"));
                                }
                                else
                                {
                                    if (dNode10 == null || eNode10 == null )
                                    {
                                        c02_7error = "未使用 資料來源之工作表A3:H3及A11:H11儲存格，來進行圖表製作\n";
                                        resultList.Add(new ResultInfo(c02_7error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartSourceData"));

                                    }
                                    if (fNode10 == null || gNode10 == null)
                                    {
                                        c02_7error = "未設定 新工作表類型為「環圈圖」\n";
                                        resultList.Add(new ResultInfo(c02_7error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartType"));
                                    }
                                }

                            }
                           
                        }
                        break;
                        
                    case "c02-8":
                        /*3.產生「2018各系學生人數比較」新工作表，工作表名稱為「2018各系學生人數比較」，顯示統計圖表：
                        關閉圖例
                        「類別名稱」與「百分比」資料標籤*/
                        string c02_8error = "";
                        // This looks up the sheet named "2018…" that c02-7 requires. When
                        // that name is not found, the chart2.xml fallback is what gets graded.
                        TORSALIONode cNode11 = SearchChartbyname("2018各系學生人數比較");//標記含有工作表名稱為「2018各系學生人數比較」
                        // Uses the same two-call fallback as the earlier cases, but on chart2.xml.
                        if (cNode11 == null)
                            cNode11 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "" ? null :
                                TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (cNode11 != null)
                        {
                            //關閉圖例
                            TORSALIONode dNode11 = null;
                            // A removed legend is detected as the absence of c:legend. A non-null
                            // dNode11 means passed, so the chart node itself serves as the pass
                            // marker.
                            if(TORSALIONodeHelper.SearchNodeByName(cNode11, "c:legend")==null)
                             dNode11 = cNode11;



                            //顯示類別名稱和百分比
                            TORSALIONode eNode11 = TORSALIONodeHelper.SearchNodeByName(cNode11, "c:ser");
                            // showCatName and showPercent must both be 1, and both are searched
                            // inside the c:ser node found above. A 0 or a missing flag fails.
                            TORSALIONode fNode11 = TORSALIONodeHelper.SearchNodeByAttrVal(eNode11, "c:showCatName", "val", "1");
                            TORSALIONode gNode11 = TORSALIONodeHelper.SearchNodeByAttrVal(eNode11, "c:showPercent", "val", "1");
                            
                            // The combined branch adds the legend and label messages as two
                            // separate entries; the per-item branch adds only the ones that
                            // failed.
                            if (dNode11 == null && fNode11 == null && gNode11 == null)
                            {
                                c02_8error = "未設定 關閉圖例";
                                resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=Legend=0"));
                                c02_8error = "未設定 資料標籤顯示類別名稱及百分比";
                                resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                               
                            }
                            else
                            {
                                if (dNode11 == null)
                                {
                                    c02_8error = "未設定 關閉圖例\n";
                                    resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=Legend=0"));
                                }
                                if (fNode11 == null || gNode11 == null)
                                {
                                    c02_8error = "未設定 資料標籤顯示類別名稱及百分比\n";
                                    resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                                }
                            }
                        }
                        else
                        {
                            
                                c02_8error = "未設定 關閉圖例";
                                resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=Legend=0"));
                                c02_8error = "未設定 資料標籤顯示類別名稱及百分比";
                                resultList.Add(new ResultInfo(c02_8error, scoreC, "2018各系學生人數比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                                    
                        }
                        break;
                    case "c02-9":
                        /*3.產生「2018各系學生人數比較」新工作表，工作表名稱為「2018各系學生人數比較」，顯示統計圖表：
                        百分比小數位數1位
                        圓形浮凸*/
                        string c02_9error = "";
                        TORSALIONode cNode12 = SearchChartbyname("2018各系學生人數比較");//標記工作表名稱為「2018各系學生人數比較」
                        // Uses the same chart2.xml fallback as c02-8.
                        if (cNode12 == null)
                            cNode12 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "" ? null :
                            TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (cNode12 != null)
                        {
                            //百分比小數位數1位
                            TORSALIONode dNode12 = TORSALIONodeHelper.SearchNodeByAttrVal( cNode12, "c:numFmt", "formatCode", "0.0%");

                            //圓形浮凸
                            TORSALIONode eNode12 = SearchBevel(cNode12, "企管系");

                            // formatCode 0.0% is a percentage with one decimal place. The bevel is
                            // tested on the slice whose category text contains 企管系, which the
                            // messages treat as the largest slice.
                            if (dNode12 == null && eNode12 == null)
                            {
                                c02_9error = "未設定 百分比小數位數1位";
                                resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=xlDialogChartOptionsDataLabelMultiple=xlDialogChartOptionsDataLabelMultiple"));
                                c02_9error = "未設定 將圖表中最大比例區塊套用「圓形浮凸」圖案效果";
                                resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=SeriesCollectionPoints=4"));
                            }
                            else
                            {
                                if (dNode12 == null)
                                {
                                    c02_9error = "未設定 百分比小數位數1位\n";
                                    resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=xlDialogChartOptionsDataLabelMultiple=xlDialogChartOptionsDataLabelMultiple"));
                                }
                                if (eNode12 == null )
                                {
                                    c02_9error = "未設定 圖表中最大比例區塊套用「圓形浮凸」圖案效果\n";
                                    resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=SeriesCollectionPoints=4"));
                                }
                            }
                        }
                        else
                        {
                            c02_9error = "未設定 百分比小數位數1位";
                            resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=xlDialogChartOptionsDataLabelMultiple=xlDialogChartOptionsDataLabelMultiple"));
                            c02_9error = "未設定 將圖表中最大比例區塊套用「圓形浮凸」圖案效果";
                            resultList.Add(new ResultInfo(c02_9error, scoreC, "2018各系學生人數比較=chart=SeriesCollectionPoints=4"));
                        }
                        break;

                    case "c02-10":
                        /*3.產生「2018各系學生人數比較」新工作表，工作表名稱為「2018各系學生人數比較」，顯示統計圖表：
                        */
                        string c02_10error = "";
                        // The first two variables both use Personal and the third uses
                        // CommonDocuments. The PDF therefore counts if it is found in the user's
                        // documents folder or the shared documents folder, and the file name must
                        // match exactly.
                        string eMailFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) ;
                        string eMailFolder2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string eMailFolder3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                        if (!File.Exists(eMailFolder + @"\2018各系學生人數比較.pdf") && !File.Exists(eMailFolder2 + @"\2018各系學生人數比較.pdf")&& !File.Exists(eMailFolder3 + @"\2018各系學生人數比較.pdf"))
                        {
                            c02_10error = "未將 「2018各系學生人數比較」工作表以「PDF」格式儲存至「文件」資料夾，命名為「2018各系學生人數比較.pdf」";
                            resultList.Add(new ResultInfo(c02_10error, scoreC, ""));
                        }
                        // Returns directly, whether or not a failure entry was added.
                        return resultList;
                }
                    
                    
            }
            catch
            {
                // The error entry is appended after any entries the case added before the
                // exception.
                resultList.Add(new ResultInfo("結果錯誤*",scoreC,""));


            }
            // Also reached for ids that match no case, returning an empty list.
            return resultList;
        }







#endregion



        #region 用於search bavel裡的bevel
        /// <summary>
        /// 找completeone圓形最大者的cNode
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="bigChart"></param>
        /// <returns></returns>
        //函式5.1
        public TORSALIONode SearchBevel(TORSALIONode StartNode, string bigChart)
        {
            //檢查範本圖表(傳入起始node為剩下主要的圖表node和規定的圖表大小)
            //第二個圓形圖表
            //取得符合該圖表的值node
            //步驟(a)
            TORSALIONode cNode1 = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "c:v", bigChart);//拜訪物件，取得符合的值node
            // Step (a): the c:v node whose text contains the label (for example 企管系) identifies
            // the category. No match means there is no slice to test, so null is returned.
            if (cNode1 == null)
                return null;
            //先取得idx值代碼
            TORSALIOAttribute attr = cNode1.ParentNode.attributes.Find(cNode1.ParentNode.ByAttrName("idx"));
            //設定idx用於設定之後bevel匹配
            TORSALIONode bNode = null;
            //step(b)

            List<TORSALIONode> xNodeList1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dPt");
            // Step (b) compares the label's idx with the data point overrides. With exactly one
            // c:dPt, that point must carry the same c:idx and an a:bevelT with no attributes. In
            // DrawingML a bare bevelT uses the default circle preset, so a bevel with any explicit
            // attribute fails here.
            if (xNodeList1.Count == 1)
            {
                TORSALIONode IsDpt = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dPt");

                if (IsDpt != null)
                {
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(IsDpt, "c:idx", "val", attr.value) != null)
                    {
                        TORSALIONode IsBevelT = TORSALIONodeHelper.SearchNodeByName(IsDpt, "a:bevelT");

                        if (IsBevelT != null && IsBevelT.attributes.Count == 0)
                        {
                            
                            // In this branch the node returned is the c:dPt itself.
                            bNode = IsDpt;
                        }

                    }
                }
            }
            else if (xNodeList1.Count > 1)
            {
                // With several c:dPt, each one carrying an a:bevelT adds one, and the one whose
                // c:idx matches takes it back. BevelCount thus ends as the number of bevelled
                // points other than the target. Example with points 0, 4 and 6 and target 4: a
                // bevel only on 4 gives 1-1=0; bevels on 4 and 6 give 1, so the result is null.
                int BevelCount = 0;
                for (int j = 0; j < xNodeList1.Count; j++)
                {

                    //先確定有循序拜訪且para 5.3撈到該bevel
                    if (TORSALIONodeHelper.SearchNodeByName(xNodeList1[j], "a:bevelT") != null)
                    {
                        BevelCount++;
                        //先用比對績效最低者回傳範圍內唯一idx，若可比對出該bevel finalNode就會等於該最小圓圈的bevel node
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(xNodeList1[j], "c:idx", "val", attr.value) != null)
                        {
                            // Here bNode becomes the matching c:idx node rather than its c:dPt,
                            // and the bevel's attributes are not inspected.
                            bNode = TORSALIONodeHelper.SearchNodeByAttrVal(xNodeList1[j], "c:idx", "val", attr.value);
                            BevelCount--;
                        }
                    }
                }


                // Any other bevelled data point cancels the match.
                if (BevelCount != 0)
                {
                    bNode = null;
                }
            }
           
            // Null when the label is missing, when there are no c:dPt overrides, or when the bevel
            // rules above fail.
            return bNode;
        }
        #endregion

        /// <summary>
        /// Finds the data point for the category whose c:v contains bigChart. It returns that
        /// point's c:idx node when the picture fill referenced by a:blip r:embed under that node's
        /// parent has a media file of exactly bgSize bytes. Chartname names the chartsheet whose
        /// chart part holds the image relationship. Any missing step or size mismatch returns null.
        /// </summary>
        public TORSALIONode SearchCserBackground(TORSALIONode StartNode, string bigChart, string Chartname, long bgSize)
        {
     
     
            //取得符合該圖表的值node
            //步驟(a)
            TORSALIONode cNode1 = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "c:v", bigChart);//拜訪物件，取得符合的值node
            if (cNode1 != null)
            {
                //先取得idx值代碼
                TORSALIOAttribute attr = cNode1.ParentNode.attributes.Find(cNode1.ParentNode.ByAttrName("idx"));

                if (attr != null)
                {
                    // The c:idx carrying the category's index is searched from StartNode, and its
                    // parent is then the scope for the a:blip lookup.
                    TORSALIONode cNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c:idx", "val", attr.value);

                    if (cNode2 != null)
                    {

                        //用值域輔助idx撈出sence Node

                        TORSALIOAttribute ccAttr = TORSALIONodeHelper.SearchAttrByAttrName(cNode2.ParentNode, "a:blip", "r:embed");
                        //再用idx輔助撈出
                        if (ccAttr != null)
                        {
                            //檢查圖表大小
                            long Target = SearchMediaTargetSize(Chartname, ccAttr.value);
                            // The fill is identified by comparing the embedded image's byte length
                            // with bgSize. SearchMediaTargetSize returns 0 on a failed lookup,
                            // which would match only when bgSize is 0.
                            if (Target == bgSize)
                            {

                                return cNode2;
                            }
                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Follows the chartsheet named Chartname through its drawing to its chart part. It then
        /// looks up rIdValue in that chart's .rels to find the media file and returns the file's
        /// length in bytes. Trace: a Target of ../charts/chart1.xml comes back from
        /// SearchChartTarget as /charts/chart1.xml and becomes chart1.xml here, so
        /// xl\charts\_rels\chart1.xml.rels is read; ../media/image4.jpeg then becomes image4.jpeg.
        /// </summary>
        public long SearchMediaTargetSize(string Chartname, string rIdValue)
        {
            //先去的workbook.rel找出該chart
            TORSALIONode sNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode,  "sheet", "name", Chartname); ;
            // Returns 0 when the sheet name, its r:id or the chart path cannot be resolved.
            if (sNode != null)
            {
                TORSALIOAttribute id = sNode.attributes.Find( sNode.ByAttrName("r:id"));
                if (id != null)
                {
                    string target = SearchChartTarget(id.value);//先尋良target撈出draw的rel router路徑
                    //路徑裡的/charts/去掉
                    target = target.Replace(@"/charts/", "");

                    //確定有該路由
                    if (target != "")
                    {
                        //進入rel尋影像的檔名
                        TORSALIONode tNode2 = TORSALIONodeHelper.getNode(@"xl\charts\_rels\" + target + ".rels",  @"Relationships");//先取圖表的rels
                                                                                                                                  //抓的出來
                        TORSALIONode tNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(tNode2,  @"Relationship", "Id", rIdValue);//在次node取得Relationship Id吻合的Target檔案，，並去等於檔名
                        TORSALIOAttribute att = tNode3.attributes.Find( tNode3.ByAttrName("Target"));//media/image4.jpeg 
                        string attvalue = att.value;
                        attvalue = attvalue.Replace("../media/", "");



                        //開啟media image 取得size
                        TORSALIONodeHelper.DocFileName = DocFileName;
                        // The helper's DocFileName is set from this class's first, because the MD5
                        // of that name forms the temp folder under the module directory.
                        // DecompressedRoot is overwritten here, so later uses of it see this path.
                        DecompressedRoot = bm.getModuleTmpDirectory() +  DataCryptor.getMD5(TORSALIONodeHelper.DocFileName) + "\\";
                        FileInfo mFile = new FileInfo(DecompressedRoot + @"xl\media\" + attvalue);//active\C004704\result\xl\media\image3.jpeg
                        // FileInfo.Length throws FileNotFoundException when the image is not in
                        // xl\media. A missing file therefore reaches the caller as an exception
                        // rather than as 0.
                        long size = mFile.Length;
                        return size;

                    }
                }
            }
            return 0;
        }
    }
}
