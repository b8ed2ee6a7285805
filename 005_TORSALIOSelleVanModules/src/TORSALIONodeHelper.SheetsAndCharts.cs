/*
 * Grading helpers that read spreadsheet, chart and Word content from TORSALIONode trees. Cell
 * helpers find a c element by its r attribute under a worksheet node, then pull shared strings or
 * styles from fixed package parts through getNode. Sheet, chart and table lookups follow
 * relationship files from a sheet name to the part holding it. Chart font checks take the three
 * flags from getChartDefaultFont as a fallback for parts without their own font nodes, and add at
 * most one -20 result per part checked. The Word checks cover page size, margins and run fonts,
 * and an extension class forwards method-style calls to these statics.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 乙級評分用的試算表、圖表與文書共用檢查（TORSALIONodeHelper 的其餘部分）。
    /// 儲存格與樣式的搜尋取自 007/008 的 CustomScript，改為以工作表／活頁簿節點為參數的靜態方法。
    /// </summary>
    public partial class TORSALIONodeHelper
    {
        #region 試算表：儲存格內容
        /// <summary>
        /// 取得儲存格的數值；文字儲存格（有 t 屬性）為 -1，找不到或 #DIV/0! 為 0。
        /// </summary>
        public static double getFieldValue(TORSALIONode StartNode, string FieldLocation)
        {
            TORSALIONode i = SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            if (i != null && i.attributes.Find(i.ByAttrName("t")) != null)
            {
                return -1;
            }
            else
            {
                if (i != null)
                {
                    TORSALIONode v = SearchNodeByName(i, "v");
                    if (v != null && v.value != "#DIV/0!")
                    {
                        return Convert.ToDouble(v.value);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 取得儲存格的文字；共用字串（t="s"）由 sharedStrings.xml 取出，多段文字會串接。找不到為 ""。
        /// </summary>
        public static string getFieldValueString(TORSALIONode StartNode, string FieldLocation)
        {
            // StartNode is the worksheet. The cell's last child supplies v, which for a formula
            // cell is the cached value after the formula. With t="s", v is a zero-based index into
            // the sst children: "3" selects the fourth string item. An item whose first child has
            // no value is treated as rich text, and all of its t descendants are concatenated. An
            // index past the end, or an item with no children, falls through to "". Cells without
            // a t attribute return v unchanged, for example "12.5".
            TORSALIONode i = SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            if (i != null)
            {
                if (i.subnodes.Count > 0)
                {
                    string v = i.subnodes[i.subnodes.Count - 1].value;
                    if (v != null)
                    {
                        TORSALIOAttribute t = i.attributes.Find(i.ByAttrName("t"));
                        if (t != null && t.value == "s")
                        {
                            TORSALIONode sst = getNode("xl\\sharedStrings.xml", "sst");//共用
                            if (sst != null && v != "#DIV/0!")
                            {
                                if (sst.subnodes.Count > Convert.ToInt32(v))
                                {
                                    if (sst.subnodes[Convert.ToInt32(v)].subnodes.Count > 0)
                                    {
                                        string xtv = sst.subnodes[Convert.ToInt32(v)].subnodes[0].value;
                                        if (string.IsNullOrEmpty(xtv))
                                        {
                                            TORSALIONode txt = sst.subnodes[Convert.ToInt32(v)];
                                            List<TORSALIONode> xtts = SearchNodesByName(txt, "t");
                                            foreach (var xtt in xtts)
                                                xtv = xtv + xtt.value;
                                        }
                                        return xtv;
                                    }
                                }
                            }
                        }
                        else if (t != null && t.value == "inlineStr")
                            return getNodeTextByName(i, "t");
                        else
                            return v;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 儲存格內容（去除空白後）等於 FieldName 時傳回該儲存格，否則為 null。
        /// </summary>
        public static TORSALIONode SearchFieldContent(TORSALIONode StartNode, string FieldLocation, string FieldName)
        {
            // Only ASCII spaces are removed before comparing, and the comparison is
            // case-sensitive. Example: a cell holding "總 計" matches FieldName "總計".
            TORSALIONode SearchField = SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            if (SearchField != null && getFieldValueString(StartNode, FieldLocation).Replace(" ", "") == FieldName.Replace(" ", ""))
                return SearchField;
            return null;
        }

        /// <summary>
        /// Concatenates the values of every node named name that SearchNodesByName finds under
        /// node; returns "" when there are none.
        /// </summary>
        static string getNodeTextByName(TORSALIONode node, string name)
        {
            string result = "";
            foreach (TORSALIONode t in SearchNodesByName(node, name))
                result += t.value;
            return result;
        }
        #endregion

        #region 試算表：格式與對齊
        /// <summary>
        /// 依儲存格的 s 找出 styles.xml cellXfs 中的 xf 節點；沒有 s 時為 null。
        /// </summary>
        static TORSALIONode getCellXf(TORSALIONode StartNode, string row)
        {
            // s is a zero-based index into the cellXfs children: s="2" selects the third xf. An
            // index past the end returns null instead of throwing. Styles always come from
            // xl\styles.xml, whatever StartNode is passed.
            if (StartNode == null) return null;
            TORSALIONode cell = SearchNodeByAttrVal(StartNode, "c", "r", row);
            if (cell == null) return null;
            TORSALIOAttribute s = cell.attributes.Find(cell.ByAttrName("s"));
            if (s == null) return null;
            TORSALIONode cellXfs = getNode("xl\\styles.xml", "cellXfs");
            if (cellXfs == null || cellXfs.subnodes.Count <= Convert.ToInt32(s.value)) return null;
            return cellXfs.subnodes[Convert.ToInt32(s.value)];
        }

        /// <summary>
        /// 儲存格的自訂數值格式碼；內建格式或沒有格式時為 ""。
        /// </summary>
        public static string GetNumformat(TORSALIONode StartNode, string row)
        {
            TORSALIOAttribute formatCode = getFormatCode(StartNode, row);
            return formatCode != null ? formatCode.value : "";
        }

        /// <summary>
        /// Built-in format ids have no numFmt entry in styles.xml, so they end here with null;
        /// GetNumformat then reports them as "".
        /// </summary>
        static TORSALIOAttribute getFormatCode(TORSALIONode StartNode, string row)
        {
            TORSALIONode xfsNode = getCellXf(StartNode, row);
            if (xfsNode == null) return null;
            TORSALIOAttribute numFmtId = xfsNode.attributes.Find(xfsNode.ByAttrName("numFmtId"));
            if (numFmtId == null) return null;
            TORSALIONode numfmtsNode = getNode(@"xl\styles.xml", "numFmts");
            TORSALIONode numFmt = SearchNodeByAttrVal(numfmtsNode, "numFmt", "numFmtId", numFmtId.value);
            if (numFmt == null) return null;
            return numFmt.attributes.Find(numFmt.ByAttrName("formatCode"));
        }

        /// <summary>
        /// 儲存格的自訂數值格式碼包含 Numformat（"0.0"、"0.00" 須完全相同）時傳回格式碼屬性，否則為 null。
        /// </summary>
        public static TORSALIOAttribute SearchNumformat(TORSALIONode StartNode, string row, string Numformat)
        {
            // "0.0" and "0.00" need an exact match, because a substring test would let "0.00"
            // count as "0.0". Any other pattern is a case-insensitive substring test: "yyyy"
            // matches "YYYY/MM/DD".
            TORSALIOAttribute formatCode = getFormatCode(StartNode, row);
            if (formatCode == null) return null;
            if (Numformat == "0.0" || Numformat == "0.00")
                return formatCode.value == Numformat ? formatCode : null;
            return formatCode.value.ToUpper().Contains(Numformat.ToUpper()) ? formatCode : null;
        }

        /// <summary>
        /// 儲存格的 numFmtId 等於 NumformatId（例如內建 1 = "0"、2 = "0.00"、10 = "0.00%"）時傳回該屬性，否則為 null。
        /// </summary>
        public static TORSALIOAttribute SearchNumformatId(TORSALIONode StartNode, string row, string NumformatId)
        {
            // Compared as text, so NumformatId must be written exactly as stored, for example "10"
            // rather than "010".
            TORSALIONode xfsNode = getCellXf(StartNode, row);
            if (xfsNode == null) return null;
            TORSALIOAttribute numFmtId = xfsNode.attributes.Find(xfsNode.ByAttrName("numFmtId"));
            return (numFmtId != null && numFmtId.value == NumformatId) ? numFmtId : null;
        }

        /// <summary>
        /// 儲存格的垂直與水平對齊皆相符時傳回 xf 節點，否則為 null。
        /// </summary>
        public static TORSALIONode SearchAlignmentStyle(TORSALIONode StartNode, string row, string vertical, string horizontal)
        {
            // Both the vertical and the horizontal attribute must be present and equal. A cell
            // whose alignment element omits either attribute returns null.
            TORSALIONode Search_Allignment = getCellXf(StartNode, row);
            if (Search_Allignment == null) return null;
            TORSALIOAttribute SearchVetical = SearchAttrByAttrName(Search_Allignment, "alignment", "vertical");
            TORSALIOAttribute SearchHorizontal = SearchAttrByAttrName(Search_Allignment, "alignment", "horizontal");
            if ((SearchVetical != null) && (SearchHorizontal != null))
            {
                if ((SearchVetical.value == vertical) && (SearchHorizontal.value == horizontal))
                    return Search_Allignment;
            }
            return null;
        }
        #endregion

        #region 試算表：工作表、圖表、資料表
        /// <summary>
        /// workbook 中 r:id 對應 xl\_rels\workbook.xml.rels 的 Target；找不到為 ""。
        /// </summary>
        static string getSheetTarget(TORSALIONode workbook, string sheetName)
        {
            // The Target is normalised by trimming a leading "/" and removing "xl/". So
            // "/xl/worksheets/sheet1.xml" and "worksheets/sheet1.xml" both become
            // "worksheets/sheet1.xml".
            TORSALIONode searchSheet = SearchNodeByAttrVal(workbook, "sheet", "name", sheetName);
            if (searchSheet == null) return "";
            TORSALIOAttribute rid = searchSheet.attributes.Find(searchSheet.ByAttrName("r:id"));
            if (rid == null) return "";
            return getRelationshipTarget("xl\\_rels\\workbook.xml.rels", rid.value).TrimStart('/').Replace("xl/", "");
        }

        /// <summary>
        /// 以工作表名稱取得 worksheet 節點；找不到為 null。
        /// </summary>
        public static TORSALIONode SearchSheetbyname(TORSALIONode workbook, string sheetName)
        {
            string target = getSheetTarget(workbook, sheetName);
            if (target == "") return null;
            // Turns the relative target into the package path form getNode uses, for example
            // "xl\worksheets\sheet1.xml".
            return getNode("xl\\" + target.Replace("/", "\\"), "worksheet");
        }

        /// <summary>
        /// 以圖表工作表名稱取得圖表（c:chartSpace）：chartsheet → drawing → chart。找不到為 null。
        /// </summary>
        public static TORSALIONode SearchChartbyname(TORSALIONode workbook, string sheetName)
        {
            // Each hop keeps only the file name of the previous target and rebuilds the path under
            // a fixed folder. Parts are therefore looked up only in xl\chartsheets, xl\drawings
            // and xl\charts.
            string target = getSheetTarget(workbook, sheetName);// chartsheets/sheet1.xml
            if (target == "") return null;
            string sheetFile = target.Substring(target.LastIndexOf('/') + 1);
            string drawing = getRelationshipTarget("xl\\chartsheets\\_rels\\" + sheetFile + ".rels");// ../drawings/drawing1.xml
            if (drawing == "") return null;
            string drawingFile = drawing.Substring(drawing.LastIndexOf('/') + 1);
            string chart = getRelationshipTarget("xl\\drawings\\_rels\\" + drawingFile + ".rels");// ../charts/chart1.xml
            if (chart == "") return null;
            return getNode("xl\\charts\\" + chart.Substring(chart.LastIndexOf('/') + 1), "c:chartSpace");
        }

        /// <summary>
        /// 取得工作表中 tablePart r:id 所指的資料表（table 節點，含 autoFilter）；找不到為 null。
        /// </summary>
        public static TORSALIONode SearchSheetTableByName(TORSALIONode workbook, string sheetName, string tableRid)
        {
            // tableRid is the r:id of the worksheet's tablePart, for example "rId1". The table
            // part is looked up by file name under xl\tables.
            string target = getSheetTarget(workbook, sheetName);// worksheets/sheet1.xml
            if (target == "") return null;
            string sheetFile = target.Substring(target.LastIndexOf('/') + 1);
            string table = getRelationshipTarget("xl\\worksheets\\_rels\\" + sheetFile + ".rels", tableRid);// ../tables/table1.xml
            if (table == "") return null;
            return getNode("xl\\tables\\" + table.Substring(table.LastIndexOf('/') + 1), "table");
        }
        #endregion

        #region 圖表字型
        /// <summary>
        /// A substring test on "細明體" also accepts "新細明體", which contains it. isLatinFont adds an
        /// exact match on "Times New Roman".
        /// </summary>
        static bool isMingFont(string typeface) { return typeface.Contains("細明體"); }
        static bool isLatinFont(string typeface) { return typeface.Contains("細明體") || typeface == "Times New Roman"; }

        /// <summary>
        /// 圖表預設字型（c:chartSpace 下的 c:txPr）是否合格：[0] 英文(a:latin)、[1] 中文(a:ea)、[2] 複雜字集(a:cs)。
        /// 英文與複雜字集以新細明體、細明體或 Times New Roman 為合格，中文以新細明體或細明體為合格。
        /// </summary>
        public static List<bool> getChartDefaultFont(TORSALIONode chart)
        {
            // Reads only a direct c:txPr child of the chart and the first a:latin, a:ea and a:cs
            // under it. Any missing piece leaves its flag false.
            List<bool> result = new List<bool> { false, false, false };
            if (chart == null) return result;
            TORSALIONode txPr = chart.subnodes.Find(chart.ByName("c:txPr"));
            if (txPr == null) return result;
            TORSALIOAttribute latin = SearchAttrByAttrName(txPr, "a:latin", "typeface");
            TORSALIOAttribute ea = SearchAttrByAttrName(txPr, "a:ea", "typeface");
            TORSALIOAttribute cs = SearchAttrByAttrName(txPr, "a:cs", "typeface");
            result[0] = latin != null && isLatinFont(latin.value);
            result[1] = ea != null && isMingFont(ea.value);
            result[2] = cs != null && isLatinFont(cs.value);
            return result;
        }

        /// <summary>
        /// 檢查一個圖表元件的字型。lang = "ch" 只看中文字型；"en" 再看英文字型；"all" 中英文皆須為細明體。
        /// 元件沒有自己的字型設定時，沿用圖表預設字型的結果。
        /// </summary>
        static List<ResultInfo> checkChartPartFont(TORSALIONode part, bool bLatin, bool bEastAsia, bool bCS, string lang, string partName)
        {
            // A null part returns an empty list, so a part absent from the chart passes. Every
            // a:ea carrying a typeface must be a Ming font. When the part has no a:ea at all,
            // bEastAsia from the chart default decides instead. With "en", a:latin may be Ming or
            // Times New Roman; with "all", it must be Ming. Without any a:latin, the part passes
            // the Latin test if either the default Latin or the complex-script flag passed.
            // Failures are combined into a single -20 result named after partName.
            List<ResultInfo> ri = new List<ResultInfo>();
            if (part == null) return ri;
            bool pass = true;
            List<TORSALIONode> eas = SearchNodesByName(part, "a:ea");
            if (eas.Count == 0) pass &= bEastAsia;
            foreach (TORSALIONode ea in eas)
            {
                TORSALIOAttribute tf = ea.attributes.Find(ea.ByAttrName("typeface"));
                if (tf != null && !isMingFont(tf.value)) pass = false;
            }
            if (lang == "en" || lang == "all")
            {
                List<TORSALIONode> latins = SearchNodesByName(part, "a:latin");
                if (latins.Count == 0) pass &= (bLatin || bCS);
                foreach (TORSALIONode latin in latins)
                {
                    TORSALIOAttribute tf = latin.attributes.Find(latin.ByAttrName("typeface"));
                    if (tf != null && !(lang == "all" ? isMingFont(tf.value) : isLatinFont(tf.value))) pass = false;
                }
            }
            if (!pass)
                ri.Add(new ResultInfo("【" + partName + "】字型設定錯誤", -20, ""));
            return ri;
        }

        public static List<ResultInfo> checkChartTitleFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, string lang)
        {
            // Takes only the c:title directly under c:chart, which is the chart title and not an
            // axis title.
            TORSALIONode plotChart = SearchNodeByName(chart, "c:chart");
            TORSALIONode title = plotChart != null ? plotChart.subnodes.Find(plotChart.ByName("c:title")) : null;
            return checkChartPartFont(title, bLatin, bEastAsia, bCS, lang, "圖表標題");
        }

        public static List<ResultInfo> checkChartLegendFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, string lang)
        {
            return checkChartPartFont(SearchNodeByName(chart, "c:legend"), bLatin, bEastAsia, bCS, lang, "圖例");
        }

        /// <summary>
        /// 資料標籤的字型（數值以英文字型檢查）；type 為圖表種類（"single"、"circle"），各種類都檢查所有 c:dLbls。
        /// </summary>
        public static List<ResultInfo> checkChartDlblsFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, string type)
        {
            // Label groups that show neither values nor percentages are skipped. Labels are always
            // checked in "en" mode. The loop stops at the first failing group, so at most one
            // result is returned. A group without c:txPr is passed as a null part and so passes.
            List<ResultInfo> ri = new List<ResultInfo>();
            foreach (TORSALIONode dLbls in SearchNodesByName(chart, "c:dLbls"))
            {
                if (SearchNodeByAttrVal(dLbls, "c:showVal", "val", "1") == null && SearchNodeByAttrVal(dLbls, "c:showPercent", "val", "1") == null) continue;
                mergeResultList(ri, checkChartPartFont(SearchNodeByName(dLbls, "c:txPr"), bLatin, bEastAsia, bCS, "en", "資料標籤"));
                if (ri.Count > 0) break;
            }
            return ri;
        }

        /// <summary>
        /// 圖表中文字方塊（c:userShapes，例如日期）的字型。chartTarget 為文件中圖表的位置（charts/chart1.xml）。
        /// </summary>
        public static List<ResultInfo> checkChartDateFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, string chartTarget)
        {
            // Example: chartTarget "charts/chart1.xml" reads "word\charts\_rels\chart1.xml.rels".
            // A target such as "../drawings/drawing1.xml" then becomes
            // "word\drawings\drawing1.xml". A chartTarget without "/" uses the "charts" folder.
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode userShapes = SearchNodeByName(chart, "c:userShapes");
            if (userShapes == null || string.IsNullOrEmpty(chartTarget)) return ri;
            TORSALIOAttribute rid = userShapes.attributes.Find(userShapes.ByAttrName("r:id"));
            if (rid == null) return ri;
            string chartFile = chartTarget.Substring(chartTarget.LastIndexOf('/') + 1);
            string chartDir = chartTarget.Contains("/") ? chartTarget.Substring(0, chartTarget.LastIndexOf('/')) : "charts";
            string drawing = getRelationshipTarget("word\\" + chartDir.Replace("/", "\\") + "\\_rels\\" + chartFile + ".rels", rid.value);
            if (drawing == "") return ri;
            TORSALIONode shapes = getNode("word\\" + drawing.Replace("../", "").Replace("/", "\\"), "c:userShapes");
            return checkChartPartFont(shapes, bLatin, bEastAsia, bCS, "en", "圖表日期");
        }

        /// <summary>
        /// 數值座標軸：hasTitle 時檢查座標軸標題（title 指定時取標題相同的座標軸），hasLabel 時檢查刻度標籤。
        /// </summary>
        public static List<ResultInfo> checkChartValAxFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, bool hasTitle, bool hasLabel, string title, string lang)
        {
            return checkChartAxFont(chart, "c:valAx", bLatin, bEastAsia, bCS, hasTitle, hasLabel, title, lang);
        }

        public static List<ResultInfo> checkChartCatAxFont(TORSALIONode chart, bool bLatin, bool bEastAsia, bool bCS, bool hasTitle, bool hasLabel, string title, string lang)
        {
            // The date axis is tried only when no c:catAx exists. With no category axis, the first
            // call returns an empty list, and its emptiness alone does not trigger the retry.
            List<ResultInfo> ri = checkChartAxFont(chart, "c:catAx", bLatin, bEastAsia, bCS, hasTitle, hasLabel, title, lang);
            if (ri.Count == 0 && SearchNodeByName(chart, "c:catAx") == null)
                ri = checkChartAxFont(chart, "c:dateAx", bLatin, bEastAsia, bCS, hasTitle, hasLabel, title, lang);
            return ri;
        }

        /// <summary>
        /// Checks the first axis of that name by default. With a title, the last axis whose title
        /// text equals it (spaces removed) is checked instead. Axis titles checked in "en" mode are
        /// downgraded to "ch", and tick labels checked in "all" mode are relaxed to "en". Part
        /// names are built from the title, so title "銷售量" gives "銷售量座標軸標題".
        /// </summary>
        static List<ResultInfo> checkChartAxFont(TORSALIONode chart, string axName, bool bLatin, bool bEastAsia, bool bCS, bool hasTitle, bool hasLabel, string title, string lang)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            List<TORSALIONode> axes = SearchNodesByName(chart, axName);
            if (axes.Count == 0) return ri;
            TORSALIONode ax = axes[0];
            if (title != "")
                foreach (TORSALIONode a in axes)
                {
                    TORSALIONode t = a.subnodes.Find(a.ByName("c:title"));
                    if (t != null && getNodeTextByName(t, "a:t").Replace(" ", "") == title.Replace(" ", "")) ax = a;
                }
            string name = title != "" ? title : (axName == "c:valAx" ? "數值座標軸" : "類別座標軸");
            if (hasTitle)
                mergeResultList(ri, checkChartPartFont(ax.subnodes.Find(ax.ByName("c:title")), bLatin, bEastAsia, bCS, lang == "en" ? "ch" : lang, name + "座標軸標題"));
            if (hasLabel)
                mergeResultList(ri, checkChartPartFont(ax.subnodes.Find(ax.ByName("c:txPr")), bLatin, bEastAsia, bCS, lang == "all" ? "en" : lang, name + "座標軸刻度"));
            return ri;
        }
        #endregion

        #region 文書共同版面
        /// <summary>
        /// 紙張 A4（11906×16838，可橫式），上下邊界 3 公分（1701），左右邊界各約 3 公分且總和 6 公分。
        /// </summary>
        public static List<ResultInfo> checkWordMarginAndSize(TORSALIONode root)
        {
            // Values are in twips, 1440 per inch. A4 is 11906×16838 (210×297 mm), accepted in
            // either orientation within 10. 1701 twips is 3 cm: 3 / 2.54 × 1440 ≈ 1700.8. Left
            // plus right must be 3402 within 20, and each side may differ from 1701 by up to 284
            // (about 0.5 cm). Example: left 1985 and right 1417 sum to 3402, each off by 284, so
            // they pass. Only the first w:pgSz and w:pgMar are read.
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode pgSz = SearchNodeByName(root, "w:pgSz");
            TORSALIONode pgMar = SearchNodeByName(root, "w:pgMar");
            if (pgSz == null || pgMar == null)
            {
                ri.Add(new ResultInfo("找不到版面設定", -20));
                return ri;
            }
            int w = twips(pgSz, "w:w"), h = twips(pgSz, "w:h");
            if (!((Math.Abs(w - 11906) <= 10 && Math.Abs(h - 16838) <= 10) || (Math.Abs(w - 16838) <= 10 && Math.Abs(h - 11906) <= 10)))
                ri.Add(new ResultInfo("紙張未設定為A4格式", -20));
            if (Math.Abs(twips(pgMar, "w:top") - 1701) > 10)
                ri.Add(new ResultInfo("上邊界未設定為3公分", -20));
            if (Math.Abs(twips(pgMar, "w:bottom") - 1701) > 10)
                ri.Add(new ResultInfo("下邊界未設定為3公分", -20));
            int left = twips(pgMar, "w:left"), right = twips(pgMar, "w:right");
            if (Math.Abs(left + right - 3402) > 20 || Math.Abs(left - 1701) > 284 || Math.Abs(right - 1701) > 284)
                ri.Add(new ResultInfo("左、右邊界未設定為3公分（總和6公分）", -20));
            return ri;
        }

        /// <summary>
        /// A missing or unparseable attribute yields 0, which then fails any size or margin test
        /// above.
        /// </summary>
        static int twips(TORSALIONode node, string attr)
        {
            TORSALIOAttribute a = node.attributes.Find(node.ByAttrName(attr));
            int v = 0;
            if (a != null) int.TryParse(a.value, out v);
            return v;
        }

        /// <summary>
        /// 本文字型：中文為新細明體或細明體，英文及數字為 Times New Roman。
        /// 文字段落自身未設定時以 styles.xml 的預設字型判斷；每個不符的段落扣一次。
        /// </summary>
        public static List<ResultInfo> checkWordFontStyle(TORSALIONode root)
        {
            // Runs with no w:t, or only whitespace, are skipped. A run's own rFonts attribute
            // wins, and an empty or missing one falls back to the w:docDefaults font. Paragraph
            // and character styles are not consulted. The East Asian font must contain "細明體", and
            // ascii must be exactly "Times New Roman". Each failing paragraph adds one -20 result
            // tagged with its 1-based position.
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode defaults = getNode("word\\styles.xml", "w:docDefaults");
            TORSALIONode defFonts = SearchNodeByName(defaults, "w:rFonts");
            string defEa = defFonts != null ? attrOf(defFonts, "w:eastAsia") : "";
            string defAscii = defFonts != null ? attrOf(defFonts, "w:ascii") : "";
            List<TORSALIONode> paras = SearchNodesByName(root, "w:p");
            for (int p = 0; p < paras.Count; p++)
            {
                bool bad = false;
                foreach (TORSALIONode r in SearchNodesByName(paras[p], "w:r"))
                {
                    if (SearchNodeByName(r, "w:t") == null || getNodeText(r).Trim() == "") continue;
                    TORSALIONode f = SearchNodeByName(r, "w:rFonts");
                    string ea = f != null && attrOf(f, "w:eastAsia") != "" ? attrOf(f, "w:eastAsia") : defEa;
                    string ascii = f != null && attrOf(f, "w:ascii") != "" ? attrOf(f, "w:ascii") : defAscii;
                    if (!isMingFont(ea) || ascii != "Times New Roman")
                        bad = true;
                }
                if (bad)
                    ri.Add(new ResultInfo("【" + cut(getNodeText(paras[p])) + "】字型設定錯誤（中文新細明體或細明體，英文及數字Times New Roman）", -20, "para=" + (p + 1)));
            }
            return ri;
        }

        /// <summary>
        /// Returns "" for a missing attribute, so callers treat an empty value and an absent one
        /// alike.
        /// </summary>
        static string attrOf(TORSALIONode node, string name)
        {
            TORSALIOAttribute a = node.attributes.Find(node.ByAttrName(name));
            return a != null ? a.value : "";
        }

        /// <summary>
        /// Example: a 15-character paragraph is shown as its first 10 characters followed by "...".
        /// </summary>
        static string cut(string text)
        {
            return text.Length > 10 ? text.Substring(0, 10) + "..." : text;
        }
        #endregion

        #region 其他
        /// <summary>
        /// 以 {節點名稱, 屬性名稱, 屬性值} 搜尋節點。
        /// </summary>
        public static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string[] NodeAttrVal)
        {
            // NodeAttrVal must hold at least three elements: node name, attribute name and
            // attribute value.
            return SearchNodeByAttrVal(Root, NodeAttrVal[0], NodeAttrVal[1], NodeAttrVal[2]);
        }

        /// <summary>
        /// 傳回 node 所在段落在 root 所有段落中的位置 "para=N"（由 1 起算）；找不到為 "para=0"。
        /// </summary>
        public static String getParagraphNum(TORSALIONode root, TORSALIONode node)
        {
            // Uses the node itself if it is a w:p, else its nearest ancestor w:p, else its first
            // descendant w:p. If that paragraph is not among root's paragraphs, IndexOf gives -1
            // and the result is "para=0".
            if (node == null) return "para=0";
            TORSALIONode pNode = node.name == "w:p" ? node : SearchParentNodeByName(node, "w:p");
            if (pNode == null) pNode = SearchNodeByName(node, "w:p");
            int index = SearchNodesByName(root, "w:p").IndexOf(pNode);
            return "para=" + (index + 1);
        }

        /// <summary>
        /// 標題比對：expected 的每個字從 text 刪去一次，找不到的字記為缺少；傳回剩下的多餘字加上缺少的字（字序不計）。
        /// </summary>
        public static string getExtraAndMissing(string text, string expected)
        {
            // Example: text "期末報告書" and expected "期中報告". Removing 期, 報 and 告 leaves "末書", and 中 is
            // missing, so the result is "末書中". An empty result means both strings hold the same
            // characters in any order.
            string missing = "";
            foreach (char c in expected)
            {
                int p = text.IndexOf(c);
                if (p >= 0) text = text.Remove(p, 1); else missing += c;
            }
            return text + missing;
        }
        #endregion
    }

    /// <summary>
    /// 評分程式以 TORSALIONode 的方法呼叫的搜尋，轉給 TORSALIONodeHelper。
    /// </summary>
    internal static class TORSALIONodeExtensions
    {
        /// <summary>
        /// Each extension passes its arguments unchanged to the TORSALIONodeHelper static of the
        /// same name, with the receiver as the first argument.
        /// </summary>
        public static TORSALIONode SearchNodeByName(this TORSALIONode node, string NodeName) { return TORSALIONodeHelper.SearchNodeByName(node, NodeName); }
        public static List<TORSALIONode> SearchNodesByName(this TORSALIONode node, string NodeName) { return TORSALIONodeHelper.SearchNodesByName(node, NodeName); }
        public static TORSALIONode SearchNodeByAttrVal(this TORSALIONode node, string NodeName, string AttrName, string AttrValue) { return TORSALIONodeHelper.SearchNodeByAttrVal(node, NodeName, AttrName, AttrValue); }
        public static TORSALIOAttribute SearchAttrByAttrName(this TORSALIONode node, string NodeName, string AttrName) { return TORSALIONodeHelper.SearchAttrByAttrName(node, NodeName, AttrName); }
        public static TORSALIONode SearchNodeByValueContains(this TORSALIONode node, string NodeName, string NodeValue) { return TORSALIONodeHelper.SearchNodeByValueContains(node, NodeName, NodeValue); }
        public static string getNodeText(this TORSALIONode node) { return TORSALIONodeHelper.getNodeText(node); }
        public static TORSALIONode SearchParagraph(this TORSALIONode node, params string[] text) { return TORSALIONodeHelper.SearchParagraph(node, text); }
        public static string getFieldValueString(this TORSALIONode node, string FieldLocation) { return TORSALIONodeHelper.getFieldValueString(node, FieldLocation); }
        public static double getFieldValue(this TORSALIONode node, string FieldLocation) { return TORSALIONodeHelper.getFieldValue(node, FieldLocation); }
        public static TORSALIONode SearchFieldContent(this TORSALIONode node, string FieldLocation, string FieldName) { return TORSALIONodeHelper.SearchFieldContent(node, FieldLocation, FieldName); }
        public static TORSALIOAttribute SearchNumformat(this TORSALIONode node, string row, string Numformat) { return TORSALIONodeHelper.SearchNumformat(node, row, Numformat); }
        public static TORSALIOAttribute SearchNumformatId(this TORSALIONode node, string row, string NumformatId) { return TORSALIONodeHelper.SearchNumformatId(node, row, NumformatId); }
        public static TORSALIONode SearchAlignmentStyle(this TORSALIONode node, string row, string vertical, string horizontal) { return TORSALIONodeHelper.SearchAlignmentStyle(node, row, vertical, horizontal); }
    }
}
