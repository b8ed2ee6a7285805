/*
 * Grades a submitted spreadsheet against a two-chart exercise by reading the chart parts of its
 * package as a node tree and looking for the XML elements and attribute values that each required
 * setting should leave behind. The c01 method takes one check id and runs the matching case. Each
 * case finds its chart through SearchChartbyname (sheet name, then relationship id, then chart
 * part), with a fixed chart part path as a fallback. It then adds one ResultInfo per unmet
 * requirement. SearchExplosion and SearchBackground hold the two checks that need more than a
 * single element lookup: finding the exploded pie slice for a category, and matching the
 * chart-area picture fill by its media size.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
  public  partial class CustomScript
    {
        /// <summary>
        /// Runs the check named by scriptId and returns the failures it found. Each entry pairs a
        /// message of what was not done with a score field and a locator string. For example,
        /// "歷年收入比較圖=chart=ChartArea=xlDialogChartType" names a sheet, an object and a part of it,
        /// joined by "=". An empty list means the selected case found nothing missing. The checks
        /// all read shared state (rootNode and the parsed package behind TORSALIONodeHelper), so
        /// they assume the workbook has already been loaded.
        /// </summary>
        private List<ResultInfo> c01(string scriptId)
        {
            // Every case appends to this one list, and several return it early. The catch block
            // also appends here, so an exception keeps any entries added before it was thrown.
            var ResultList = new List<ResultInfo>();
            #region XML判斷

            // Any exception thrown while walking the node tree lands in the catch below. That
            // includes null parents, missing attributes, or a null scriptId reaching ToLower. It
            // becomes a single error entry instead of propagating to the caller.
            try
            {

                // Matching is case-insensitive because of ToLower. An id that matches no case
                // falls through the switch and returns an empty list, which looks the same as a
                // passing check.
                switch (scriptId.ToLower())
                {
                    #region us989-in-c18-001-教育訓練規劃研習
                    #region 題目1_營收圖表
                    // First exercise, first check: the revenue chart must sit on its own sheet
                    // named "歷年收入比較圖", be built from B5:E9 of the income-statement sheet, and be a
                    // clustered 3-D column chart.
                    case "c01-1":
                        string _c01_1 = "";
                        // Resolves the chart through the workbook's sheet entry of that name. It
                        // returns null when no such sheet exists or it has no resolvable chart
                        // target.
                        TORSALIO.Core.TORSALIONode _chart4 = SearchChartbyname("歷年收入比較圖");
                        if (_chart4 != null)
                        {
                            // Set one of the accepted data layouts: the categories come from B6:B9
                            // as one range, and the three series names are the single cells C5, D5
                            // and E5.
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$6:$B$9");
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$C$5");
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$D$5");
                            TORSALIO.Core.TORSALIONode _node3 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$E$5");

                            // Set two, the swapped orientation: C5:E5 as one range plus the four
                            // single cells B6 to B9. Either complete set satisfies the source-data
                            // requirement.
                            TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$C$5:$E$5");
                            TORSALIO.Core.TORSALIONode _node5 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$6");
                            TORSALIO.Core.TORSALIONode _node6 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$7");
                            TORSALIO.Core.TORSALIONode _node7 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$8");
                            TORSALIO.Core.TORSALIONode _node8 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$9");



                            // Chart-type evidence: a bar3DChart element with box shape, column
                            // direction and clustered grouping. All four must be found to pass the
                            // type check.
                            TORSALIO.Core.TORSALIONode _node9 = TORSALIONodeHelper.SearchNodeByName(_chart4, "c:bar3DChart");
                            TORSALIO.Core.TORSALIONode _node10 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:shape", "val", "box");
                            TORSALIO.Core.TORSALIONode _node11 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:barDir", "val", "col");
                            TORSALIO.Core.TORSALIONode _node12 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:grouping", "val", "clustered");

                            // When none of the thirteen nodes is found, the chart is treated as
                            // not made from the required data at all. A single combined message
                            // replaces the separate source and type messages.
                            if (_node == null && _node1 == null && _node2 == null && _node3 == null && _node4 == null && _node5 == null && 
                                _node6 == null && _node7 == null && _node8 == null && _node9 == null && _node10 == null && _node11 == null && _node12 == null)
                            {
                                _c01_1 = "未使用 「旅行社損益表」工作表B5:E9儲存格在新工作表製作「立體群組直條圖」，工作表名稱為「歷年收入比較圖」";
                                ResultList.Add(new ResultInfo(_c01_1, scoreC, "旅行社損益表=B5=E9"));
                            }
                            else
                            {
                                // The source-data failure is added only when both layouts are
                                // incomplete. For example, if _node1 is missing but _node4 through
                                // _node8 are all found, the left group is true and the right group
                                // is false, so no entry is added.
                                if ((_node == null || _node1 == null || _node2 == null || _node3 == null) && (_node4 == null || _node5 == null || _node6 == null || _node7 == null || _node8 == null))
                                {
                                    _c01_1 = "未使用 旅行社損益表之工作表B5:E9儲存格，來進行圖表製作\n";
                                    ResultList.Add(new ResultInfo(_c01_1, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogChartSourceData"));
                                }

                                // This check is independent of the data check above, so a chart
                                // can receive both entries. Both messages reuse the same string
                                // variable because each one is added to the list right after it is
                                // assigned.
                                if (_node9 == null || _node10 == null || _node11 == null || _node12 == null)
                                {
                                    _c01_1 = "未設定 新工作表類型為「立體群組直條圖」\n";
                                    ResultList.Add(new ResultInfo(_c01_1, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogChartType"));
                                }
                            }
                            
                        }
                        else
                        {
                            // No sheet by the required name was found, so this failure is recorded
                            // unconditionally. The chart content is still graded below so the
                            // other mistakes are reported as well.
                            _c01_1 = "未將 圖表建立新工作表並且名稱命名為「歷年收入比較圖」\n";
                            ResultList.Add(new ResultInfo(_c01_1, scoreC, "旅行社損益表=B5=E9"));
                            // Fallback to the first chart part of the package. The code treats a
                            // returned node whose name is empty as "part not present" rather than
                            // expecting null, which is why the test below compares name to "".
                            _chart4 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                            if (_chart4.name != "")
                            {
                                // Identical to the checks in the named-sheet branch. Any change to
                                // the expected ranges or chart type must be made in both places to
                                // keep the two paths grading the same way.
                                TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$6:$B$9");
                                TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$C$5");
                                TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$D$5");
                                TORSALIO.Core.TORSALIONode _node3 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$E$5");

                                TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$C$5:$E$5");
                                TORSALIO.Core.TORSALIONode _node5 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$6");
                                TORSALIO.Core.TORSALIONode _node6 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$7");
                                TORSALIO.Core.TORSALIONode _node7 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$8");
                                TORSALIO.Core.TORSALIONode _node8 = TORSALIONodeHelper.SearchNodeByValueContains(_chart4, "c:f", "旅行社損益表!$B$9");



                                TORSALIO.Core.TORSALIONode _node9 = TORSALIONodeHelper.SearchNodeByName(_chart4, "c:bar3DChart");
                                TORSALIO.Core.TORSALIONode _node10 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:shape", "val", "box");
                                TORSALIO.Core.TORSALIONode _node11 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:barDir", "val", "col");
                                TORSALIO.Core.TORSALIONode _node12 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart4, "c:grouping", "val", "clustered");

                                if (_node == null && _node1 == null && _node2 == null && _node3 == null && _node4 == null && _node5 == null &&
                                    _node6 == null && _node7 == null && _node8 == null && _node9 == null && _node10 == null && _node11 == null && _node12 == null)
                                {
                                    _c01_1 = "未使用 「旅行社損益表」工作表B5:E9儲存格在新工作表製作「立體群組直條圖」，工作表名稱為「歷年收入比較圖」";
                                    ResultList.Add(new ResultInfo(_c01_1, scoreC, "旅行社損益表=B5=E9"));
                                }
                                else
                                {
                                    if ((_node == null || _node1 == null || _node2 == null || _node3 == null) && (_node4 == null || _node5 == null || _node6 == null || _node7 == null || _node8 == null))
                                    {
                                        _c01_1 = "未使用 旅行社損益表之工作表B5:E9儲存格，來進行圖表製作\n";
                                        ResultList.Add(new ResultInfo(_c01_1, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogChartSourceData"));
                                    }

                                    if (_node9 == null || _node10 == null || _node11 == null || _node12 == null)
                                    {
                                        _c01_1 = "未設定 新工作表類型為「立體群組直條圖」\n";
                                        ResultList.Add(new ResultInfo(_c01_1, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogChartType"));
                                    }
                                }

                            }
                        }

                        break;
                    // Checks that the chart sheet's tab colour is set to the value the message
                    // calls red.
                    case "c01-2":
                        string _c01_2 = "";
                        // Looks the chart sheet up by name, falling back to the first chartsheet
                        // part with root element "chartsheet" when the lookup yields null.
                        TORSALIO.Core.TORSALIONode _chart5 = SearchChartSheetByNameNew("歷年收入比較圖");
                        if (_chart5 == null)
                            _chart5 = TORSALIONodeHelper.getNode("xl\\chartsheets\\sheet1.xml", "chartsheet");

                        // The rgb value is an ARGB hex string. The check requires a tabColor
                        // element carrying exactly FFFF0000 anywhere under the chart sheet node.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(_chart5, "tabColor", "rgb", "FFFF0000") == null)
                            _c01_2 += "未將 「歷年收入比較圖」工作表的索引標籤色彩設定為「紅色」\n";

                        // This case grades with scoreQ rather than scoreC and returns immediately
                        // once it has a failure. On success it breaks and returns the empty list.
                        if (!string.IsNullOrWhiteSpace(_c01_2))
                        {
                            ResultList.Add(new ResultInfo(_c01_2, scoreQ, ""));
                            return ResultList;
                        }
                        break;
                    // Checks the revenue chart's style number and the title's text, font, size and
                    // position.
                    case "c01-3":
                        string _c01_3 = "";
                        TORSALIO.Core.TORSALIONode _chart6 = SearchChartbyname("歷年收入比較圖");
                        // Fallback to the first chart part, calling getNode twice. The empty-name
                        // result is converted to null so that the single null test below covers
                        // both "not found" paths.
                        if (_chart6 == null)
                            _chart6 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");


                        if (_chart6 != null)
                        {


                            //局部標題字型格式
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(_chart6, "c:style", "val", "10");

                            // Title text is matched on any a:t run whose value contains the
                            // required title. The run does not have to sit inside c:title.
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByValueContains(_chart6, "a:t", "歷年收入比較圖");
                            // The typeface and size lookups start at the whole chart, so any
                            // a:latin or a:rPr in the chart can satisfy them. The sz attribute is
                            // in hundredths of a point, so 2000 is the 20 pt the message asks for.
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart6, "a:latin", "typeface", "標楷體");
                            TORSALIO.Core.TORSALIONode _node3 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart6, "a:rPr", "sz", "2000");



                            // Overlay "0" inside c:title means the title is laid out beside the
                            // plot rather than drawn on top of it. This is how the code checks
                            // "title shown above the chart".
                            TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart6, "c:title"), "c:overlay", "val", "0");

                            // All five missing produces one combined message. Otherwise each
                            // missing item gets its own entry, so this case can add up to five
                            // results.
                            if (_node == null && _node1 == null && _node2 == null && _node3 == null && _node4 == null)
                            {
                                _c01_3 = "未設定 圖表套用「樣式10」圖表樣式，並在圖表上方顯示圖表標題「歷年收入比較圖」，標楷體、大小20pt";
                                ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartArea=0"));
                            }
                            else
                            {
                                if (_node == null)
                                {
                                    _c01_3 = "未設定 圖表套用「樣式10」圖表樣式\n";
                                    ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartArea=0"));
                                }
                                if (_node1 == null)
                                {
                                    _c01_3 = "未設定 顯示圖表標題為「歷年收入比較圖」\n";
                                    ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartTitle=0"));
                                }
                                if (_node2 == null)
                                {
                                    _c01_3 = "未設定 圖表標題為標楷體\n";
                                    ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (_node3 == null)
                                {
                                    _c01_3 = "未設定 圖表標題大小為20pt\n";
                                    ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (_node4 == null)
                                {
                                    _c01_3 = "未設定 標題顯示置於圖表上方\n";
                                    ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartTitle=0"));
                                }
                            }
                        }
                        else
                        {
                            // Without any chart node the same combined message is used as in the
                            // all-missing branch, so the two outcomes read the same to the caller.
                            _c01_3 = "未設定 圖表套用「樣式10」圖表樣式，並在圖表上方顯示圖表標題「歷年收入比較圖」，標楷體、大小20pt";
                            ResultList.Add(new ResultInfo(_c01_3, scoreC, "歷年收入比較圖=chart=ChartArea=0"));
                        }


                        break;
                    // Checks the vertical axis scale of the revenue chart: maximum 1000000 and
                    // major unit 200000, both matched as exact attribute strings anywhere in the
                    // chart.
                    case "c01-4":
                        string _c01_4 = "";
                        TORSALIO.Core.TORSALIONode _chart7 = SearchChartbyname("歷年收入比較圖");
                        if (_chart7 == null)
                            _chart7 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (_chart7 != null)
                        {
                            //垂直座標軸刻度
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(_chart7, "c:max", "val", "1000000");
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByAttrVal(_chart7, "c:majorUnit", "val", "200000");



                            // Unlike c01-3, the failures here are concatenated into one string,
                            // and a single entry is added after the branch. This case therefore
                            // yields at most one result.
                            if (_node == null && _node1 == null)
                            {
                                _c01_4 = "未調整 垂直座標軸刻度，最大值為1000000，主要刻度間距為200000";
                            }
                            else
                            {
                                if (_node == null)
                                {
                                    _c01_4 += "未調整 垂直座標軸刻度，最大值為1000000\n";
                                }
                                if (_node1 == null)
                                {
                                    _c01_4 += "未調整 垂直座標軸刻度，主要刻度間距為200000\n";
                                }

                            }
                        }
                        else
                        {
                            _c01_4 = "未調整 垂直座標軸刻度，最大值為1000000，主要刻度間距為200000";
                        }

                        // Returns early on failure. When both values are present the string stays
                        // empty, the case breaks, and the empty list is returned.
                        if (!string.IsNullOrWhiteSpace(_c01_4))
                        {
                            ResultList.Add(new ResultInfo(_c01_4, scoreC, "歷年收入比較圖=chart=AxesX=xlDialogFormatLegend"));
                            return ResultList;
                        }
                        break;
                    // Checks that the category order is reversed while the value axis labels stay
                    // on the left side of the chart.
                    case "c01-5":
                        string _c01_5 = "";
                        TORSALIO.Core.TORSALIONode _chart8 = SearchChartbyname("歷年收入比較圖");
                        if (_chart8 == null)
                            _chart8 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (_chart8 != null)
                        {
                            // Reversal is read from c:orientation maxMin inside the c:catAx node
                            // that the helper returns, not from anywhere in the chart.
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart8, "c:catAx"), "c:orientation", "val", "maxMin"); //type="maxMin"
                            // Two different markers are accepted for "value axis labels on the
                            // left": tickLblPos "high" or axPos "l" on the value axis. The failure
                            // at the check below needs both to be absent.
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart8, "c:valAx"), "c:tickLblPos", "val", "high");
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart8, "c:valAx"), "c:axPos", "val", "l");



                            if (_node == null && _node1 == null && _node2 == null)
                            {
                                _c01_5 = "未設定 反轉水平座標軸類別次序，但垂直座標軸刻度仍需置於圖表左側";
                                ResultList.Add(new ResultInfo(_c01_5, scoreC, "歷年收入比較圖=chart=AxesY=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (_node == null)
                                {
                                    _c01_5 = "未設定 反轉水平座標軸類別次序\n";
                                    ResultList.Add(new ResultInfo(_c01_5, scoreC, "歷年收入比較圖=chart=AxesY=xlDialogFormatLegend"));
                                }
                                // With the category order reversed, either marker on its own
                                // counts as the value axis kept on the left, so one present marker
                                // is enough to skip this entry.
                                if (_node1 == null && _node2 == null)
                                {
                                    _c01_5 = "未調整 垂直座標軸刻度置於圖表左側\n";
                                    ResultList.Add(new ResultInfo(_c01_5, scoreC, "歷年收入比較圖=chart=AxesX=xlDialogFormatLegend"));
                                }

                            }
                        }
                        else
                        {
                            _c01_5 = "未設定 反轉水平座標軸類別次序，但垂直座標軸刻度仍需置於圖表左側";
                            ResultList.Add(new ResultInfo(_c01_5, scoreC, "歷年收入比較圖=chart=AxesY=xlDialogFormatLegend"));
                        }


                        break;
                    // Checks the revenue chart's area fill picture and the wall colours.
                    case "c01-6":
                        string _c01_6 = "";
                        TORSALIO.Core.TORSALIONode _chart9 = SearchChartbyname("歷年收入比較圖");
                        if (_chart9 == null)
                            _chart9 = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        // SearchBackground identifies the chart-area picture by the size of its
                        // media target. The 1641 passed here is the exact size the check expects,
                        // and any other picture fails.
                        if (_chart9 != null)
                        {
                            //圖表區羊皮紙材質

                            TORSALIO.Core.TORSALIONode _solidFill = SearchBackground(_chart9, "歷年收入比較圖", 1641);
                            //圖表牆填滿色彩

                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:sideWall"), "a:schemeClr", "val", "accent1");
                            // Both c:sideWall and c:backWall must each contain accent1, lumMod
                            // 20000 and lumOff 80000. In DrawingML these are thousandths of a
                            // percent, giving "80% lighter". Each value is searched separately
                            // within the wall, so the three may come from different elements under
                            // it.
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:sideWall"), "a:lumMod", "val", "20000");
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:sideWall"), "a:lumOff", "val", "80000");
                            TORSALIO.Core.TORSALIONode _node3 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:backWall"), "a:schemeClr", "val", "accent1");
                            TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:backWall"), "a:lumMod", "val", "20000");
                            TORSALIO.Core.TORSALIONode _node5 = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(_chart9, "c:backWall"), "a:lumOff", "val", "80000");

                            // When the fill and all six wall values are missing, both failure
                            // entries are added without trailing newlines. In the partial branch
                            // each entry ends with "\n".
                            if (_solidFill == null && _node == null && _node1 == null && _node2 == null && _node3 == null && _node4 == null && _node5 == null)
                            {
                                _c01_6 = "未設定 圖表區填滿「羊皮紙」材質";
                                ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogFormatLegend"));
                                _c01_6 = "未設定 圖表牆填滿色彩「藍色, 輔色1, 較淺80%」";
                                ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=Walls=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (_solidFill == null)
                                {
                                    _c01_6 = "未設定 圖表區填滿「羊皮紙」材質\n";
                                    ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogFormatLegend"));
                                }
                                // One missing value on either wall fails the whole wall-colour
                                // requirement.
                                if (_node == null || _node1 == null || _node2 == null || _node3 == null || _node4 == null || _node5 == null)
                                {
                                    _c01_6 = "未設定 圖表牆填滿色彩「藍色, 輔色1, 較淺80%」\n";
                                    ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=Walls=xlDialogFormatLegend"));
                                }
                            }
                        }
                        else
                        {
                            _c01_6 = "未設定 圖表區填滿「羊皮紙」材質";
                            ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=ChartArea=xlDialogFormatLegend"));
                            _c01_6 = "未設定 圖表牆填滿色彩「藍色, 輔色1, 較淺80%」";
                            ResultList.Add(new ResultInfo(_c01_6, scoreC, "歷年收入比較圖=chart=Walls=xlDialogFormatLegend"));
                        }

                        break;
                    #endregion

                    #region 題目2_費用圖表
                    // Second exercise, first check: a 3-D pie chart on its own sheet named
                    // "營業費用比較", built from B13:B21 and F13:F21 of the income-statement sheet.
                    case "c01-7":
                        string _c02_5 = "";
                        TORSALIO.Core.TORSALIONode _chart10 = SearchChartbyname("營業費用比較");
                        if (_chart10 != null)
                        {
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByValueContains(_chart10, "c:f", "旅行社損益表!$B$13:$B$21");
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByValueContains(_chart10, "c:f", "旅行社損益表!$F$13:$F$21");
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByName(_chart10, "c:pie3DChart");
                            // _node3 starts as the pie node and stands for "pie without
                            // whole-series explosion".
                            TORSALIO.Core.TORSALIONode _node3 = _node2 ; 
                            TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByName(_chart10, "c:explosion");
                            if (_node4 != null)
                            {
                                // A c:explosion directly under c:ser explodes every slice, which
                                // is a different pie subtype. So the type check fails even though
                                // pie3DChart is present. An explosion under a single data point
                                // leaves _node3 intact.
                                if (_node4.ParentNode.name == "c:ser")
                                {
                                    _node3 = null;
                                }
                            }

                            // With nothing found, one combined entry is added. Otherwise source
                            // and type are reported separately, and the type entry fires when
                            // either the pie node is missing or the series is exploded as a whole.
                            if (_node == null && _node1 == null && _node2 == null && _node3 == null)
                            {
                                _c02_5 = "未使用 「旅行社損益表」工作表B13:B21及F13:F21儲存格在新工作表製作「立體圓形圖」，工作表名稱為「營業費用比較」";
                                ResultList.Add(new ResultInfo(_c02_5, scoreC, "旅行社損益表=B13:B21,F13:F21=multi"));
                            }
                            else
                            {
                                if (_node == null || _node1 == null)
                                {
                                    _c02_5 = "未使用 旅行社損益表之工作表B13:B21及F13:F21儲存格，來進行圖表製作\n";
                                    ResultList.Add(new ResultInfo(_c02_5, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartSourceData"));
                                }
                                if (_node2 == null || _node3 == null)
                                {
                                    _c02_5 = "未設定 新工作表類型為「立體圓形圖」\n";
                                    ResultList.Add(new ResultInfo(_c02_5, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartType"));
                                }
                            }

                        }
                        else
                        {
                            // The missing named sheet is recorded first. The second chart part is
                            // then graded as a fallback, using the same empty-name test as the
                            // c01-1 fallback.
                            _c02_5 = "未將 圖表建立新工作表並且名稱命名為「營業費用比較」\n";
                            ResultList.Add(new ResultInfo(_c02_5, scoreC, "旅行社損益表=B13:B21,F13:F21=multi"));
                            _chart10 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                            if (_chart10.name != "")
                            {
                                TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByValueContains(_chart10, "c:f", "旅行社損益表!$B$13:$B$21");
                                TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByValueContains(_chart10, "c:f", "旅行社損益表!$F$13:$F$21");
                                TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByName(_chart10, "c:pie3DChart");
                                TORSALIO.Core.TORSALIONode _node3 = _node2;
                                TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByName(_chart10, "c:explosion");
                                if (_node4 != null)
                                {
                                    if (_node4.ParentNode.name == "c:ser")
                                    {
                                        _node3 = null;
                                    }
                                }

                                if (_node == null && _node1 == null && _node2 == null && _node3 == null)
                                {
                                    _c02_5 = "未使用 「旅行社損益表」工作表B13:B21及F13:F21儲存格在新工作表製作「立體圓形圖」，工作表名稱為「營業費用比較」";
                                    ResultList.Add(new ResultInfo(_c02_5, scoreC, "營業費用比較=B13:B21,F13:F21"));
                                }
                                else
                                {
                                    if (_node == null || _node1 == null)
                                    {
                                        _c02_5 = "未使用 旅行社損益表之工作表B13:B21及F13:F21儲存格，來進行圖表製作\n";
                                        ResultList.Add(new ResultInfo(_c02_5, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartSourceData"));
                                    }
                                    if (_node2 == null || _node3 == null)
                                    {
                                        _c02_5 = "未設定 新工作表類型為「立體圓形圖」\n";
                                        ResultList.Add(new ResultInfo(_c02_5, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartType"));
                                    }
                                }

                            }
                        }
                        break;
                    // Checks that the legend is removed and that the pie's data labels show only
                    // category name, percentage and leader lines, with automatic placement.
                    case "c01-8":
                        string _c11_4 = "";
                        TORSALIO.Core.TORSALIONode _chart11 = SearchChartbyname("營業費用比較");
                        if (_chart11 == null)
                            _chart11 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (_chart11 != null)
                        {
                            // _rTL is a presence flag: it is set to the chart node only when no
                            // c:legend exists, so non-null means the legend is off.
                            TORSALIO.Core.TORSALIONode _rTL = null;
                            if (TORSALIONodeHelper.SearchNodeByName(_chart11, "c:legend") == null)
                            {
                                _rTL = _chart11;
                            }
                            // All label flags are read under the c:ser node the helper returns. If
                            // it returns null, the searches below find nothing, and _node5 also
                            // stays null.
                            TORSALIO.Core.TORSALIONode _serLbls = TORSALIONodeHelper.SearchNodeByName(_chart11, "c:ser");
                            // Value and series name must be explicitly "0", while category name,
                            // percent and leader lines must be "1". An absent element counts as
                            // not set.
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:showVal", "val", "0");
                            TORSALIO.Core.TORSALIONode _node1 = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:showCatName", "val", "1");
                            TORSALIO.Core.TORSALIONode _node2 = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:showSerName", "val", "0");
                            TORSALIO.Core.TORSALIONode _node3 = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:showPercent", "val", "1");
                            TORSALIO.Core.TORSALIONode _node4 = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:showLeaderLines", "val", "1");
                            TORSALIO.Core.TORSALIONode _node5 = null;
                            // A missing c:dLblPos counts as automatic placement, which is why
                            // _node5 is set to the series node when the element is absent. When
                            // the element is present, it must be exactly bestFit.
                            if (TORSALIONodeHelper.SearchNodeByName(_serLbls, "c:dLblPos") != null)
                            {
                                _node5 = TORSALIONodeHelper.SearchNodeByAttrVal(_serLbls, "c:dLblPos", "val", "bestFit");
                            }
                            else
                            {
                                _node5 = _serLbls;
                            }

                            // Only when the legend is still present and every label condition
                            // fails are the two combined messages added. Otherwise the legend, the
                            // label content and the label position are reported separately.
                            if (_rTL == null && _node == null && _node1 == null && _node2 == null && _node3 == null && _node4 == null && _node5 == null)
                            {
                                _c11_4 = "未設定 關閉圖例";
                                ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=Legend=0"));
                                _c11_4 = "未設定 資料標籤僅顯示類別名稱、百分比及指引線，並自動調整標籤位置";
                                ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                            }
                            else
                            {
                                if (_rTL == null)
                                {
                                    _c11_4 = "未設定 關閉圖例\n";
                                    ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=Legend=0"));
                                }
                                if (_node == null || _node1 == null || _node2 == null || _node3 == null || _node4 == null)
                                {
                                    _c11_4 = "未設定 資料標籤僅顯示類別名稱、百分比及指引線\n";
                                    ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                                }
                                if (_node5 == null)
                                {
                                    _c11_4 = "未設定 資料標籤自動調整標籤位置\n";
                                    ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                                }

                            }
                        }
                        else
                        {
                            _c11_4 = "未設定 關閉圖例";
                            ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=Legend=0"));
                            _c11_4 = "未設定 資料標籤僅顯示類別名稱、百分比及指引線，並自動調整標籤位置";
                            ResultList.Add(new ResultInfo(_c11_4, scoreC, "營業費用比較=chart=ChartArea=xlDialogChartOptionsDataLabelMultiple"));
                        }
                        break;
                    // Checks the pie's 3-D perspective value and that the slice for the category
                    // "薪資費用" is pulled out, using the exact attribute val 20 for the perspective.
                    case "c01-9":
                        string _c01_9 = "";
                        TORSALIO.Core.TORSALIONode _chart12 = SearchChartbyname("營業費用比較");
                        if (_chart12 == null)
                            _chart12 = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "" ? null : TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (_chart12 != null)
                        {
                            //旋轉透視圖
                            TORSALIO.Core.TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(_chart12, "c:perspective", "val", "20");
                            // The "largest slice" in the message is identified by this category
                            // text, not by comparing values. The check therefore depends on the
                            // data making that category the largest.
                            TORSALIO.Core.TORSALIONode _node5 = SearchExplosion(_chart12, "薪資費用");

                            // Both missing gives two entries without newlines. A single miss gives
                            // one entry with a trailing newline.
                            if (_node == null && _node5 == null)
                            {
                                _c01_9 = "未設定 旋轉透視圖10°";
                                ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=ChartArea=xlDialogFormatLegend"));
                                _c01_9 = "未設定 分裂圖表中最大比例區塊";
                                ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=SeriesCollectionPoints=4"));
                            }
                            else
                            {
                                if (_node == null)
                                {
                                    _c01_9 = "未設定 旋轉透視圖10°\n";
                                    ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=ChartArea=xlDialogFormatLegend"));
                                }
                                if (_node5 == null)
                                {
                                    _c01_9 = "未設定 分裂圖表中最大比例區塊\n";
                                    ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=SeriesCollectionPoints=4"));
                                }
                            }
                        }
                        else
                        {
                            _c01_9 = "未設定 旋轉透視圖10°";
                            ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=ChartArea=xlDialogFormatLegend"));
                            _c01_9 = "未設定 分裂圖表中最大比例區塊";
                            ResultList.Add(new ResultInfo(_c01_9, scoreC, "營業費用比較=chart=SeriesCollectionPoints=4"));
                        }
                        break;
                    #endregion

                    #region 題目3_存檔
                    // Checks only that a file named 營業費用比較.pdf exists in the user's Personal
                    // (Documents) folder or in the shared Common Documents folder. The file's
                    // contents are not examined.
                    case "c01-10":
                        string _c01_10 = "";
                        string _docsFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        // The first two paths come from the same SpecialFolder value, so the first
                        // two existence tests look at the same location.
                        string _docsFilePath2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string _docsFilePath3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                        if (!System.IO.File.Exists(_docsFilePath + "\\營業費用比較.pdf") &&
                            !System.IO.File.Exists(_docsFilePath2 + "\\營業費用比較.pdf") &&
                          !System.IO.File.Exists(_docsFilePath3 + "\\營業費用比較.pdf"))
                        {
                            _c01_10 = "未將 「營業費用比較」工作表以「PDF」格式儲存至「文件」資料夾，命名為「營業費用比較.pdf」";
                            ResultList.Add(new ResultInfo(_c01_10, scoreC, ""));
                        }
                        // Returns directly from the switch whether or not a failure was added.
                        return ResultList;

                        #endregion
                        #endregion
                
                }
            }
            catch
            {
                // The trailing "*" is part of the message text. The entry is scored like the other
                // checks and has an empty locator.
                ResultList.Add(new ResultInfo("結果錯誤*", scoreC, ""));

            }

            #endregion


            // Reached by the cases that break out of the switch, by unmatched ids, and after the
            // catch block.
            return ResultList;
        }

        /// <summary>
        /// Finds the data point for the category whose cached text contains bigChart and returns
        /// its c:dPt index node. It returns null if no category text matches, if that category has
        /// no c:dPt, or if any other point is also exploded.
        /// </summary>
        public TORSALIO.Core.TORSALIONode SearchExplosion(TORSALIO.Core.TORSALIONode StartNode, string bigChart)
        {
            // The category is found by a c:v whose text contains bigChart. Its parent element's
            // idx attribute gives the point index that a c:dPt must carry to refer to that slice.
            TORSALIO.Core.TORSALIONode _bigChartCageNode = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "c:v", bigChart);
            if (_bigChartCageNode == null)
                return null;
            // If the parent has no idx attribute, reading _bigChartAttr.value below fails. Inside
            // c01 that turns into the catch entry.
            TORSALIO.Core.TORSALIOAttribute _bigChartAttr = _bigChartCageNode.ParentNode.attributes.Find(_bigChartCageNode.ParentNode.ByAttrName("idx"));
            TORSALIO.Core.TORSALIONode _node=null;
            // With no c:dPt at all, neither branch runs and null is returned, meaning no slice has
            // its own settings.
            List<TORSALIO.Core.TORSALIONode> _nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c:dPt");
            // With exactly one c:dPt, only its idx is compared. The explosion element is not
            // checked in this branch.
            if (_nodes.Count == 1)
            {
                TORSALIO.Core.TORSALIONode _nodes1 = TORSALIONodeHelper.SearchNodeByName(StartNode, "c:dPt");
                if (_nodes1 != null)
                {
                    _node = TORSALIONodeHelper.SearchNodeByAttrVal(_nodes1, "c:idx", "val", _bigChartAttr.value);
                }
            }
            else if (_nodes.Count > 1)
            {
                // checkList counts exploded points that are not the target: it is incremented for
                // each exploded c:dPt and decremented again when that point's idx matches.
                // Example: points idx 3 and idx 5 are both exploded and the target is 3. The count
                // goes 1, back to 0, then up to 1, so the result is cleared.
                int checkList = 0;
                for (int j = 0; j < _nodes.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(_nodes[j], "c:explosion") != null)
                    {
                        checkList++;
                        // A c:dPt carrying the target idx but no c:explosion is never examined
                        // here, so it does not count as a match.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(_nodes[j], "c:idx", "val", _bigChartAttr.value) != null)
                        {
                            _node = TORSALIONodeHelper.SearchNodeByAttrVal(_nodes[j], "c:idx", "val", _bigChartAttr.value);
                            checkList--;

                        }
                    }
                }
                // Any exploded slice besides the target clears the result, so a pie with several
                // slices pulled out fails even if the target is among them.
                if (checkList != 0)
                {
                    _node = null;
                }
            }

            return _node;
        }

        /// <summary>
        /// Returns the a:blip used as the chart area's picture fill when the value
        /// SearchMediaTargetSize returns for it equals bgSize exactly. Otherwise it returns null.
        /// </summary>
        public TORSALIO.Core.TORSALIONode SearchBackground(TORSALIO.Core.TORSALIONode StartNode, string Chartname, long bgSize)
        {
            // Picture fills anywhere in the chart show up as a:blip. The parent-chain test below
            // narrows them to the one owned directly by c:chartSpace.
            List<TORSALIO.Core.TORSALIONode> _nodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "a:blip");
            // 999 marks "no chart-area blip found". If several blips qualify, the loop keeps the
            // last one.
            int flagSolid = 999;
            if (_nodes != null)
            {
                for (int j = 0; j < _nodes.Count; j++)
                {
                    // Three levels up from a:blip reaches c:chartSpace only for the chart area's
                    // own shape properties (blip, blipFill, spPr, chartSpace). Blips on walls,
                    // plot area or series sit deeper and are skipped.
                    if (_nodes[j].ParentNode.ParentNode.ParentNode.name == "c:chartSpace")
                    {
                        flagSolid = j;
                    }
                }

                if (flagSolid != 999)
                {
                    // r:embed is the relationship id pointing at the image part. Without it there
                    // is nothing to measure, so null is returned.
                    TORSALIO.Core.TORSALIOAttribute _att = _nodes[flagSolid].attributes.Find(_nodes[flagSolid].ByAttrName("r:embed"));

                    if (_att == null)
                    {
                        return null;
                    }

                    // Chartname is passed along with the relationship id so the lookup can resolve
                    // it relative to that chart. An exact equality test means any other image
                    // fails.
                    long _len = SearchMediaTargetSize(Chartname, _att.value);
                    if (_len == bgSize)
                    {

                        return _nodes[flagSolid];

                    }

                }
                return null;
            }
            else
                return null;

        }

        /// <summary>
        /// Resolves a sheet name to the root c:chartSpace node of the chart it points to.
        /// </summary>
        public TORSALIO.Core.TORSALIONode SearchChartbyname(string sheetName)
        {
            // Searches rootNode for a sheet element whose name attribute equals sheetName exactly.
            // rootNode must already hold the workbook's sheet list.
            TORSALIONode _node = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "sheet", "name", sheetName);
            if (_node != null)
            {
                // The sheet's r:id is a relationship id, not a path. SearchChartTarget turns it
                // into a chart part path relative to the xl folder.
                TORSALIO.Core.TORSALIOAttribute _att = _node.attributes.Find(_node.ByAttrName("r:id"));
                if (_att != null)
                {
                    string chartPath = SearchChartTarget(_att.value);

                    // An empty path means the relationship could not be followed to a chart, which
                    // is reported as null, the same as a missing sheet.
                    if (chartPath != "")
                    {
                        // The loaded node is returned without the empty-name test the fixed-path
                        // fallbacks in c01 apply.
                        return TORSALIONodeHelper.getNode(@"xl\" + chartPath, "c:chartSpace");
                    }
                }
                else { return null; }

            }
            else
            {
                return null;
            }
            return null;
        }
    }

}
