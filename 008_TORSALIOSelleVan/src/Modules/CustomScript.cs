/*
 * Checks spreadsheet exercise results by reading a parsed workbook package as a node tree, and
 * returns one ResultInfo message for each requirement that is not met under a given script id.
 * Each e-method switches on the id and finds a worksheet, chart or chartsheet by name, falling
 * back to a fixed package part. It then probes cell values, formulas, styles or chart XML through
 * TORSALIONodeHelper and the search methods beside it. The Core region holds the shared readers:
 * formula text with shared-formula lookup, numeric and shared-string cell values, alignment and
 * icon-set matching, and RegulateLocationRange, which folds failing cell addresses into compact
 * range lists. An exception inside a case is caught and appended as one generic error entry. The
 * print-title checks search the node stored by setRootNode and skip that search while it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Buffer;
using TORSALIO.Core;
using System.IO;
using System.Windows.Forms;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// 設定root
        /// </summary>
        /// <param name="rootNode"></param>
        public void setRootNode(TORSALIONode rootNode)
        {
            // The stored node is read later by the print-setup cases, which search it for a
            // defined name covering row 1. When it is null they skip that search, so the
            // print-title requirement is then reported as unmet.
            this.rootNode = rootNode;
        }


        #region 子題
        /// <summary>
        /// 類別11-EXCEL 進階編輯
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e11(string scriptId)
        {
            // Each case appends one entry per failed check, and the list is returned to the
            // caller. An id that matches no case falls through the switch and returns the list
            // with no entries.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            // Any exception thrown inside a case is caught below and turned into one generic error
            // entry. Examples are a null node handed to a helper, a non-numeric style index or a
            // missing attribute dereferenced with .value. That entry is appended after whatever
            // messages the case had already collected.
            try
            {
                TORSALIONode sheet;
                string result, formatResult;
                // The ids are compared as written, with no ToLower. The chart and formula methods
                // further down lower-case the id first.
                switch (scriptId)
                {
                    case "e1101":
                        // The sheet is looked up by its tab name. If that fails, only this case
                        // reports the wrong name. It then falls back to the first worksheet part,
                        // so the content and tab-colour checks still run against that sheet.
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                        {

                            // The fallback assumes the exercise data was imported into the
                            // package's first worksheet part.
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                            resultInfos.Add(new ResultInfo("未將 工作表命名為「訂單付款狀態」", scoreQ, ""));
                        }
                        // A known header in E1 is taken as proof that the text file was imported
                        // with the right separator from A1. A wrong separator or start cell would
                        // leave different text in E1.
                        if (SearchContent(sheet, "E1", "金額結清") == null)
                            resultInfos.Add(new ResultInfo("未以「Tab鍵」為分隔符號，自A1儲存格匯入「訂單付款狀態.txt」文字檔", scoreQ, ""));
                        // The tabColor element's rgb attribute is compared with one fixed ARGB
                        // string. Any other colour value, or no tabColor element at all, yields
                        // the message.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "tabColor", "rgb", "FF0070C0") == null)
                            resultInfos.Add(new ResultInfo("未將 工作表索引標籤設定為「藍色」", scoreQ, ""));
                        // This case can add up to three independent entries and does not return
                        // early.
                        break;
                    case "e1102":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // All five header cells must match. Any single mismatch gives one combined
                        // column-order message.
                        if (SearchContent(sheet, "A1", "地區") == null || SearchContent(sheet, "B1", "訂單編號") == null || SearchContent(sheet, "C1", "訂單日期") == null || SearchContent(sheet, "D1", "訂單金額") == null || SearchContent(sheet, "E1", "金額結清") == null)
                        {
                            result = "未調整 工作表欄位順序為「地區」、「訂單編號」、「訂單日期」、「訂單金額」、「金額結清」";
                        }

                        // The third ResultInfo argument is a locator string built as sheet=first
                        // cell=last cell. Here it spans the whole data block A1 through E800.
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "訂單付款狀態=A1=E800"));
                            return resultInfos;
                        }
                        break;
                    case "e1103":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // Only seven sampled cells are tested, not every row. They sit at the ends
                        // of the region blocks, so a fill-down that stopped early, or filled with
                        // the wrong value, leaves at least one sample wrong.
                        if (
                            SearchContent(sheet, "A9", "中區") == null ||
                            SearchContent(sheet, "A235", "中區") == null ||
                            SearchContent(sheet, "A320", "北區") == null ||
                            SearchContent(sheet, "A476", "北區") == null ||
                            SearchContent(sheet, "A625", "南區") == null ||
                            SearchContent(sheet, "A692", "南區") == null ||
                            SearchContent(sheet, "A793", "南區") == null
                            ) { result = "未依據儲存格內容，填滿A欄「地區」下方空白儲存格"; }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "訂單付款狀態=A1=A800"));
                            return resultInfos;
                        }

                        break;
                    case "e1104":
                        formatResult = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // Column C is checked first, because that is where the date column sits
                        // after the reorder in the previous step. The checked row is 9, a data row
                        // below the header.
                        TORSALIONode format = SearchNumformat(sheet, "C9", "YYYY/MM/DD", false);
                        string result1 = "訂單付款狀態=C1=C800";
                        // If D1 still holds the order-date header, the columns were not reordered.
                        // The date-format check then moves to D9, and the locator moves to column
                        // D too, so this step is graded on its own. For example, if only the
                        // reorder step failed, the date column is still in D.
                        if (SearchContent(sheet, "D1", "訂單日期") != null)
                        {
                            format = SearchNumformat(sheet, "D9", "YYYY/MM/DD", false);
                            result1 = "訂單付款狀態=D1=D800";
                        }
                        if (format == null)
                            formatResult = "未設定 「訂單日期」欄值為西元日期，格式為「2001/03/14」";

                        if (!string.IsNullOrWhiteSpace(formatResult))
                        {
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, result1));
                            return resultInfos;
                        }
                        break;
                    case "e1105":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // The locator starts on column D, where the amount column is after
                        // reordering. It switches to column A only when D has no match but A does.
                        string anss = "訂單付款狀態=D:D=Type.Missing";
                        bool aJudge = false;
                        // Four lookups for the NT$ currency code are done up front. The D pair
                        // takes precedence, and the A pair is used only when either D cell lacks
                        // the code.
                        TORSALIONode D10NumFormat = SearchNumformat(sheet, "D10", "NT$", false);
                        TORSALIONode D22NumFormat = SearchNumformat(sheet, "D22", "NT$", false);
                        TORSALIONode A10NumFormat = SearchNumformat(sheet, "A10", "NT$", false);
                        TORSALIONode A22NumFormat = SearchNumformat(sheet, "A22", "NT$", false);
                        if (D10NumFormat != null && D22NumFormat != null)
                        {
                            // Only the first cell's formatCode is inspected for the decimal
                            // pattern. The second cell only has to pass the NT$ lookup.
                            TORSALIOAttribute FormatCode = D10NumFormat.attributes.Find(D10NumFormat.ByAttrName("formatCode"));
                            if (FormatCode != null)
                            {
                                // This is a substring test. A currency format code that contains
                                // #,##0.0_ anywhere passes, whatever prefix or section separators
                                // surround it.
                                if (FormatCode.value.Contains("#,##0.0_"))
                                {
                                    aJudge = true;
                                }
                            }
                        }
                        else if (A10NumFormat != null && A22NumFormat != null)
                        {
                            anss = "訂單付款狀態=A:A=Type.Missing";
                            TORSALIOAttribute FormatCode = A10NumFormat.attributes.Find(A10NumFormat.ByAttrName("formatCode"));
                            if (FormatCode != null)
                            {
                                if (FormatCode.value.Contains("#,##0.0_"))
                                {
                                    aJudge = true;
                                }
                            }
                        }
                        // aJudge stays false when neither column pair qualifies, or when a
                        // qualifying pair's format code lacks the one-decimal pattern.
                        if (!aJudge) result = "未設定「訂單金額」欄值格式為「會計專用」數值格式，符號為「NT$」，小數位數為1";

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, anss));
                            return resultInfos;
                        }
                        break;
                    case "e1106":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // Nine cells spread over the sheet are compared with the values expected
                        // after the two-key sort. A wrong primary or secondary order moves at
                        // least one of these values.
                        if (
                            SearchContent(sheet, "A12", "南區") == null ||
                            SearchContent(sheet, "B82", "YMB0032") == null ||
                            SearchContent(sheet, "D229", "2318") == null ||
                            SearchContent(sheet, "E420", "待付") == null ||
                            SearchContent(sheet, "A534", "中區") == null ||
                            SearchContent(sheet, "B674", "YMB1572") == null ||
                            SearchContent(sheet, "D777", "334") == null ||
                            SearchContent(sheet, "E796", "結清") == null ||
                            SearchContent(sheet, "B800", "YMB1521") == null)
                        {
                            result = "未將 工作表資料依照「訂單金額」由最大到最小排序，如果「訂單金額」相同者，再依「金額結清」遞增排序";
                        }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "訂單付款狀態=A1=E800"));
                            return resultInfos;
                        }
                        break;
                    case "e1107":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        bool bE = false;
                        bool bCondition = false;
                        bool bFontE = false;
                        // Every conditionalFormatting block on the sheet is scanned. The flags
                        // only ever move from false to true, so one matching block anywhere is
                        // enough.
                        List<TORSALIONode> conditionFormattings = TORSALIONodeHelper.SearchNodesByName(sheet, "conditionalFormatting");
                        foreach (TORSALIONode conditionFormatting in conditionFormattings)
                        {

                            TORSALIOAttribute sqref = conditionFormatting.attributes.Find(conditionFormatting.ByAttrName("sqref"));
                            // The range test is a substring match on sqref. A rule on E2:E800 or
                            // E1:E800 counts, including when the range is listed together with
                            // other ranges.
                            if (sqref != null && (sqref.value.Contains("E2:E800") || sqref.value.Contains("E1:E800")))
                            {
                                bE = true;
                                // Only the first cfRule with operator equal inside the block is
                                // examined. Its formula text must contain the target word.
                                TORSALIONode cfRule = TORSALIONodeHelper.SearchNodeByAttrVal(conditionFormatting, "cfRule", "operator", "equal");
                                if (cfRule != null && TORSALIONodeHelper.SearchNodeByValueContains(cfRule, "formula", "待付") != null)
                                {
                                    bCondition = true;
                                    TORSALIOAttribute dxfId = cfRule.attributes.Find(cfRule.ByAttrName("dxfId"));
                                    if (dxfId != null)
                                    {
                                        // dxfId is parsed with Convert.ToInt16 and used as a
                                        // position in the dxfs list of styles.xml. A non-numeric
                                        // or out-of-range value throws, which ends in the generic
                                        // error entry.
                                        int iDxf = Convert.ToInt16(dxfId.value);
                                        TORSALIONode dxf = TORSALIONodeHelper.getNode("xl\\styles.xml", "dxfs");
                                        if (dxf != null)
                                        {
                                            // The rule's differential format is read by position.
                                            // Both its font colour and its fill bgColor must equal
                                            // the fixed rgb strings for the style check to pass.
                                            TORSALIONode dxfXf = dxf.subnodes[iDxf];
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(dxfXf, "color", "rgb", "FF9C0006") != null &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(dxfXf, "bgColor", "rgb", "FFFFC7CE") != null)
                                                bFontE = true;
                                        }
                                    }
                                }
                            }

                        }
                        // The else-if chain reports only the earliest missing piece. If there is
                        // no rule on the column, nothing is said about the condition or the
                        // colours.
                        if (!bE) result = "未於「金額結清」欄位中，設定醒目提示儲存格規則，將顯示「待付」的儲存格設定為「淺紅色填滿與深紅色文字」";
                        else if (!bCondition) result = "未將「金額結清」欄位中，針對「待付」儲存格進行設定";
                        else if (!bFontE) result = "未將 儲存格規則設定「淺紅色填滿與深紅色文字」";


                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "訂單付款狀態=E1=E800"));
                            return resultInfos;
                        }
                        break;
                    case "e1108":
                        result = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // The first table part of the package is loaded whether or not the sheet
                        // still refers to it.
                        TORSALIONode table = TORSALIONodeHelper.getNode("xl\\tables\\table1.xml", "table");

                        // Rows 2 and 3 are probed for the banded table styling that remains after
                        // a styled table is converted to a plain range. The string arguments are
                        // passed on to SearchTableStyle unchanged.
                        TORSALIONode style2 = SearchTableStyle(sheet, "A2", "5", "0.5");
                        TORSALIONode style3 = SearchTableStyle(sheet, "A3", "5", "0.7");
                        TORSALIONode newTable = TORSALIONodeHelper.SearchNodeByName(sheet, "tablePart");
                        // A tablePart reference still present on the sheet, together with the
                        // expected table style, means the formatting was applied but the table was
                        // never converted back to a normal range. That case gets its own message
                        // ahead of the styling check.
                        if (newTable != null && table != null && TORSALIONodeHelper.SearchNodeByAttrVal(table, "tableStyleInfo", "name", "TableStyleMedium10") != null)
                            result = "未轉換表格為一般範圍";
                        else if (style2 == null || style3 == null)
                            result = "未將 工作表內容格式化為表格，並套用表格樣式：「橙色, 表格樣式中等深淺10」，再轉換表格為一般範圍";


                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "訂單付款狀態=A1=E800"));
                            return resultInfos;
                        }
                        break;
                    case "e1109":
                        formatResult = "";
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // Column widths can pass two ways. The four separate width lookups can all
                        // succeed, or the single combined lookup can. The string arguments and the
                        // width 16 are handed to SearchColWidth as they are.
                        TORSALIONode col = SearchColWidth(sheet, "2", "1", 16);
                        TORSALIONode col1 = SearchColWidth(sheet, "3", "3", 16);
                        TORSALIONode col2 = SearchColWidth(sheet, "4", "4", 16);
                        TORSALIONode col3 = SearchColWidth(sheet, "5", "5", 16);
                        TORSALIONode col4 = SearchColWidth(sheet, "5", "1", 16);
                        // Alignment is sampled at three cells spread across the data. Each
                        // sample's style must be centred both vertically and horizontally.
                        TORSALIONode Horizontal1 = SearchAlignmentStyle(sheet, "B3", "center", "center");
                        TORSALIONode Horizontal2 = SearchAlignmentStyle(sheet, "D500", "center", "center");
                        TORSALIONode Horizontal3 = SearchAlignmentStyle(sheet, "A799", "center", "center");
                        // When every width lookup and every alignment sample fails, one combined
                        // message is added and the method returns. Otherwise the width and
                        // alignment messages below are decided independently.
                        if (col == null && col1 == null && col2 == null && col3 == null && Horizontal1 == null && Horizontal2 == null && Horizontal3 == null && col4 == null)
                        {
                            formatResult = "未設定所有欄位的欄寬：「16」及所有儲存格格式皆為：「水平置中對齊」、「垂直置中對齊」";
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, "訂單付款狀態=A:E=Type.Missing"));
                            return resultInfos;
                        }
                        else
                        {
                            // Width fails only when the combined lookup fails and at least one
                            // separate lookup fails. For example, if col4 matches, the width check
                            // passes even with col1 missing.
                            if ((col == null || col1 == null || col2 == null || col3 == null) && col4 == null)
                            {
                                formatResult = "未設定所有欄位的欄寬：「16」\n";
                                resultInfos.Add(new ResultInfo(formatResult, scoreQ, "訂單付款狀態=A:E=Type.Missing"));
                            }
                            // Alignment fails if any one of the three sampled cells is not centred
                            // both ways.
                            if (Horizontal1 == null || Horizontal2 == null || Horizontal3 == null)
                            {
                                formatResult = "未設定所有儲存格格式皆為：「水平置中對齊」、「垂直置中對齊」\n";
                                resultInfos.Add(new ResultInfo(formatResult, scoreQ, "訂單付款狀態=A:E=Type.Missing"));
                            }
                        }
                        break;
                    case "e1110":
                        sheet = SearchSheetbyname("訂單付款狀態");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // The four print settings start as null, so a null sheet or a null root
                        // leaves them missing instead of throwing.
                        TORSALIONode OnlyProperty = null;
                        TORSALIONode OnlyDefined = null;
                        TORSALIONode OnlyPaperSize = null;
                        TORSALIONode OnlyPrintCentered = null;
                        if (sheet != null)
                        {
                            OnlyProperty = TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "pageSetup", "orientation", "landscape");
                            // The four margin values are the ones named in the message, passed on
                            // to SearchpageMargins.
                            OnlyPaperSize = SearchpageMargins(sheet, 1.5, 1.5, 1.2, 1.2);
                            OnlyPrintCentered = TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "printOptions", "horizontalCentered", "1");
                        }
                        // The print-title check searches the whole root tree, not the sheet, for
                        // any definedName whose text contains a row-1 reference ($1:$1). The name
                        // of the defined name is not checked.
                        if (rootNode != null)
                            OnlyDefined = TORSALIONodeHelper.SearchNodeByValueContains(rootNode, "definedName", "$1:$1");
                        // When all four settings are missing, one combined message is added.
                        // Otherwise each missing setting gets its own entry, so from one to four
                        // entries are possible.
                        if (OnlyProperty == null && OnlyDefined == null && OnlyPaperSize == null && OnlyPrintCentered == null) resultInfos.Add(new ResultInfo("未設定版面為「橫向」，列印標題為第1列，左邊界、右邊界設為1.5、上邊界、下邊界設為1.2，置中方式設定水平置中", scoreQ, ""));
                        else
                        {
                            if (OnlyProperty == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 版面為「橫向」", scoreQ, ""));
                            }
                            if (OnlyDefined == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 列印標題為第1列", scoreQ, ""));
                            }
                            if (OnlyPaperSize == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 左邊界、右邊界設為1.5、上邊界、下邊界設為1.2", scoreQ, ""));
                            }
                            if (OnlyPrintCentered == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 置中方式設定水平置中", scoreQ, ""));
                            }
                        }
                        break;
                }
            }
            catch
            {
                // Whatever was added before the exception is kept, and this entry is appended
                // after it.
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 類別12-EXCEL 進階編輯
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e12(string scriptId)
        {
            // This method follows the same pattern as e11 for the blood-pressure exercise. An
            // empty list is returned when no check in the chosen case fails.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            try
            {
                TORSALIONode sheet;
                string result, formatResult;
                switch (scriptId)
                {
                    case "e1201":
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                        {
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                            resultInfos.Add(new ResultInfo("未將 工作表命名為「血壓量測」", scoreQ, ""));
                        }
                        // A header in C1 is taken as evidence that the comma-separated text file
                        // was imported from A1.
                        if (SearchContent(sheet, "C1", "生日") == null)
                            resultInfos.Add(new ResultInfo("未以「逗點」為分隔符號，自A1儲存格匯入「員工血壓量測報表.txt」文字檔", scoreQ, ""));
                        // The tab colour is compared as one exact ARGB string, the same way as in
                        // the order exercise.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "tabColor", "rgb", "FF00B050") == null)
                            resultInfos.Add(new ResultInfo("未將 工作表索引標籤設定為「綠色」", scoreQ, ""));
                        break;
                    case "e1202":
                        result = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // All six headers must match their expected text. Any single mismatch
                        // produces one column-order message.
                        if (
                            SearchContent(sheet, "A1", "組別") == null ||
                            SearchContent(sheet, "B1", "員工編號") == null ||
                            SearchContent(sheet, "C1", "生日") == null ||
                            SearchContent(sheet, "D1", "性別") == null ||
                            SearchContent(sheet, "E1", "體重(KG)") == null ||
                            SearchContent(sheet, "F1", "收縮壓(mmHg)") == null)
                        {
                            result = "未調整 工作表欄位順序為「組別」、「員工編號」、「生日」、「性別」、「體重(KG)」及「收縮壓(mmHg)」";
                        }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "血壓量測=A1=F104"));
                            return resultInfos;
                        }
                        break;
                    case "e1203":
                        result = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // Seven sampled cells at group boundaries check that the blanks in column
                        // A were filled with the group above.
                        if (
                                SearchContent(sheet, "A2", "教學組") == null ||
                                SearchContent(sheet, "A22", "教學組") == null ||
                                SearchContent(sheet, "A49", "管理組") == null ||
                                SearchContent(sheet, "A53", "管理組") == null ||
                                SearchContent(sheet, "A72", "推廣組") == null ||
                                SearchContent(sheet, "A94", "推廣組") == null ||
                                SearchContent(sheet, "A104", "推廣組") == null
                                ) { result = "未依據儲存格內容，填滿A欄「組別」下方空白儲存格"; }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "血壓量測=A1=F104"));
                            return resultInfos;
                        }
                        break;
                    case "e1204":
                        formatResult = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // Only C9 is checked here. Unlike the order exercise, there is no fallback
                        // to another column when the reorder step failed.
                        TORSALIONode format = SearchNumformat(sheet, "C9", "YYYY/MM/DD", false);
                        string result1 = "血壓量測=C1=C104";
                        if (format == null)
                            formatResult = "未設定 「生日」欄值為西元日期，格式如「2019/02/03」";

                        if (!string.IsNullOrWhiteSpace(formatResult))
                        {
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, result1));
                            return resultInfos;
                        }
                        break;
                    case "e1205":
                        result = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        string ss = "血壓量測=E:E=Type.Missing";
                        bool aJudge = false;
                        // The number-format lookups use three variants on E10 and E22. The first
                        // two call SearchNumformat with pattern 0_ and flag false, or 0 and flag
                        // true. The third calls SearchNumformatId with id 1.
                        TORSALIONode E10NumFormat = SearchNumformat(sheet, "E10", "0_", false);
                        TORSALIONode E22NumFormat = SearchNumformat(sheet, "E22", "0_", false);
                        TORSALIONode E10NumFormat1 = SearchNumformat(sheet, "E10", "0", true);
                        TORSALIONode E22NumFormat1 = SearchNumformat(sheet, "E22", "0", true);
                        TORSALIONode E10NumFormatId0 = SearchNumformatId(sheet, "E10", "1");
                        TORSALIONode E22NumFormatId0 = SearchNumformatId(sheet, "E22", "1");
                        // Both cells must pass the same variant. E10 matching one variant and E22
                        // another does not set aJudge.
                        if (E10NumFormat != null && E22NumFormat != null)
                        {
                            aJudge = true;
                        }
                        if (E10NumFormat1 != null && E22NumFormat1 != null)
                        {
                            aJudge = true;
                        }
                        if (E10NumFormatId0 != null && E22NumFormatId0 != null)
                        {
                            aJudge = true;
                        }
                        if (!aJudge) result = "未設定「體重」欄值數值小數位數為0";

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, ss));
                            return resultInfos;
                        }
                        break;
                    case "e1206":
                        result = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // Nine sampled cells are compared with the values expected after sorting
                        // by birthday and then by employee id. A wrong sort direction or a missing
                        // secondary key changes at least one of them.
                        if (
                               SearchContent(sheet, "A5", "管理組") == null ||
                               SearchContent(sheet, "B27", "ICT8805") == null ||
                               SearchContent(sheet, "D35", "男") == null ||
                               SearchContent(sheet, "E51", "64") == null ||
                               SearchContent(sheet, "F66", "133") == null ||
                               SearchContent(sheet, "A80", "教學組") == null ||
                               SearchContent(sheet, "B85", "ICT9978") == null ||
                               SearchContent(sheet, "D93", "男") == null ||
                               SearchContent(sheet, "F104", "110") == null)
                        {
                            result = "未將 工作表資料依照「生日」由最新(年輕)到最舊(年長)排序，如果「生日」相同者，再依「員工編號」遞增排序";
                        }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "血壓量測=A1=F104"));
                            return resultInfos;
                        }
                        break;
                    case "e1207":
                        result = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        TORSALIONode table = TORSALIONodeHelper.getNode("xl\\tables\\table1.xml", "table");

                        // This mirrors the table check in the order exercise, with a different
                        // table style name and a different SearchTableStyle argument.
                        TORSALIONode style2 = SearchTableStyle(sheet, "A2", "4", "0.5");
                        TORSALIONode style3 = SearchTableStyle(sheet, "A3", "4", "0.7");
                        TORSALIONode newTable = TORSALIONodeHelper.SearchNodeByName(sheet, "tablePart");
                        // A tablePart still on the sheet with the expected style means the table
                        // was created but not converted back to a range.
                        if (newTable != null && table != null && TORSALIONodeHelper.SearchNodeByAttrVal(table, "tableStyleInfo", "name", "TableStyleMedium9") != null)
                            result = "未轉換表格為一般範圍";
                        else if (style2 == null || style3 == null)
                            result = "未將 工作表內容格式化為表格，並套用表格樣式：「藍色, 表格樣式中等深淺9」，再轉換表格為一般範圍";


                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "血壓量測=A1=F104"));
                            return resultInfos;
                        }
                        break;
                    case "e1208":
                        formatResult = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // Width uses one combined lookup only, with no per-column alternative.
                        TORSALIONode col = SearchColWidth(sheet, "6", "1", 15);
                        // Vertical is passed as empty. In SearchAlignmentStyle that selects the
                        // single-attribute branch, so only horizontal centring is tested.
                        TORSALIONode Horizontal1 = SearchAlignmentStyle(sheet, "B3", "", "center");
                        TORSALIONode Horizontal2 = SearchAlignmentStyle(sheet, "D50", "", "center");
                        TORSALIONode Horizontal3 = SearchAlignmentStyle(sheet, "C79", "", "center");
                        // When the width and all three alignment samples fail, one combined
                        // message is added and the method returns. Otherwise each part is reported
                        // on its own.
                        if (col == null && Horizontal1 == null && Horizontal2 == null && Horizontal3 == null)
                        {
                            formatResult = "未設定所有欄位的欄寬：「15」，所有儲存格格式皆為：「水平置中對齊」";
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, "血壓量測=A:F=Type.Missing"));
                            return resultInfos;
                        }
                        else
                        {
                            if (col == null)
                            {
                                formatResult = "未設定所有欄位的欄寬：「15」\n";
                                resultInfos.Add(new ResultInfo(formatResult, scoreQ, "血壓量測=A:F=Type.Missing"));
                            }
                            if (Horizontal1 == null || Horizontal2 == null || Horizontal3 == null)
                            {
                                formatResult = "未設定所有儲存格格式皆為：「水平置中對齊」\n";
                                resultInfos.Add(new ResultInfo(formatResult, scoreQ, "血壓量測=A:F=Type.Missing"));
                            }
                        }
                        break;
                    case "e1209":
                        formatResult = "";
                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");
                        // The expected thresholds list has an empty first item, so the lowest
                        // icon's threshold is not compared and only the 120 and 140 thresholds
                        // are. The icon list gives set and id for positions 1 to 3. A null return
                        // means no icon-set rule was found on column F at all.
                        string newResult = SearchIconConditionalFormattingNew(sheet, "F", "iconSet", ",num=120,num=140", "3Flags=2,3Flags=1,3Flags=0");
                        if (newResult == null)
                            resultInfos.Add(new ResultInfo("未使用「三旗幟」圖示集設定「收縮壓(mmHg)」欄值的格式化條件：大於140，顯示紅色符號「紅色標幟」；大於120，顯示黃色符號「黃色標幟」；其餘則顯示綠色符號「綠色標幟」", scoreQ, ""));
                        else
                        {
                            // The returned string is a run of numbered error tokens such as
                            // 2條件值錯誤、. Each token found maps to one message. An empty string
                            // therefore adds nothing.
                            if (newResult.ToUpper().Contains("3條件值錯誤"))
                            {
                                resultInfos.Add(new ResultInfo("未設定 條件值大於140", scoreQ, ""));
                            }
                            if (newResult.ToUpper().Contains("2條件值錯誤"))
                            {
                                resultInfos.Add(new ResultInfo("未設定 條件值大於120", scoreQ, ""));
                            }
                            if (newResult.ToUpper().Contains("3圖示錯誤"))
                            {
                                resultInfos.Add(new ResultInfo("未設定 大於140 顯示紅色符號「紅色標幟」", scoreQ, ""));
                            }
                            if (newResult.ToUpper().Contains("2圖示錯誤"))
                            {
                                resultInfos.Add(new ResultInfo("未設定 大於120 顯示黃色符號「黃色標幟」", scoreQ, ""));
                            }
                            if (newResult.ToUpper().Contains("1圖示錯誤"))
                            {
                                resultInfos.Add(new ResultInfo("未設定 其餘 顯示綠色符號「綠色標幟」", scoreQ, ""));
                            }
                        }


                        if (!string.IsNullOrWhiteSpace(formatResult))
                        {
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, "血壓量測=A1=F104"));
                            return resultInfos;
                        }
                        break;
                    case "e1210":
                        formatResult = "";

                        sheet = SearchSheetbyname("血壓量測");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\worksheets\\sheet1.xml", "worksheet");

                        // The print-setup checks match e1110, with different margin values.
                        TORSALIONode OnlyProperty = null;
                        TORSALIONode OnlyDefined = null;
                        TORSALIONode OnlyPaperSize = null;
                        TORSALIONode OnlyPrintCentered = null;
                        if (sheet != null)
                        {
                            OnlyProperty = TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "pageSetup", "orientation", "landscape");
                            // The four margin values are the ones named in this case's message.
                            OnlyPaperSize = SearchpageMargins(sheet, 0.8, 0.8, 1.4, 1.4);
                            OnlyPrintCentered = TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "printOptions", "horizontalCentered", "1");
                        }
                        // The same root-level search for a definedName containing $1:$1 is used as
                        // in the order exercise.
                        if (rootNode != null)
                            OnlyDefined = TORSALIONodeHelper.SearchNodeByValueContains(rootNode, "definedName", "$1:$1");
                        // One combined message is added when all four settings are missing.
                        // Otherwise one entry is added for each missing setting.
                        if (OnlyProperty == null && OnlyDefined == null && OnlyPaperSize == null && OnlyPrintCentered == null) resultInfos.Add(new ResultInfo("未設定版面為「橫向」，列印標題為第1列，左邊界、右邊界設為0.8、上邊界、下邊界設為1.4，置中方式設定水平置中", scoreQ, ""));
                        else
                        {
                            if (OnlyProperty == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 版面為「橫向」", scoreQ, ""));
                            }
                            if (OnlyDefined == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 列印標題為第1列", scoreQ, ""));
                            }
                            if (OnlyPaperSize == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 左邊界、右邊界設為0.8、上邊界、下邊界設為1.4", scoreQ, ""));
                            }
                            if (OnlyPrintCentered == null)
                            {
                                resultInfos.Add(new ResultInfo("未設定 置中方式設定水平置中", scoreQ, ""));
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(formatResult))
                        {
                            resultInfos.Add(new ResultInfo(formatResult, scoreQ, ""));
                            return resultInfos;
                        }
                        break;
                }
            }
            catch
            {
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 類別21-光影魔習坊
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e21(string scriptId)
        {
            // The chart exercise checks a named chart sheet and its chart part. Most cases add
            // several independent entries instead of returning early.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            try
            {
                TORSALIONode chart;
                TORSALIONode sheet;
                string result;
                // The id is lower-cased, so differently cased ids reach the same case.
                switch (scriptId.ToLower())
                {

                    case "e2101":
                        result = "";
                        // The chart is found by the name of the sheet holding it. If the name is
                        // missing, the failure is reported and the checks continue on the first
                        // chart part of the package.
                        chart = SearchChartbyname("各系借閱圖書比較圖");
                        if (chart == null)
                        {
                            result = "未將 圖表建立新工作表並且名稱命名為「各系借閱圖書比較圖」\n";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:H2,B7:H8=multi"));
                            chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        }
                        // The series formulas are matched by substring on c:f text. The
                        // absolute-reference form written in each search string must appear in the
                        // chart's data references.
                        TORSALIONode chart21 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$7");
                        TORSALIONode chart212 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$8");
                        TORSALIONode chart213 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$2:$H$2");
                        TORSALIONode chart214 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$7:$H$7");
                        TORSALIONode chart215 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$8:$H$8");
                        // The chart type counts only when a line chart exists, markers are set to
                        // none and grouping is stacked. These three together identify a stacked
                        // line chart without markers.
                        TORSALIONode chart211 = TORSALIONodeHelper.SearchNodeByName(chart, "c:lineChart");
                        TORSALIONode chart2115 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:symbol", "val", "none");
                        TORSALIONode chart2114 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:grouping", "val", "stacked");
                        // When every source reference and type marker is missing, one combined
                        // message is added. Otherwise the data-source and chart-type problems are
                        // reported separately, each with its own locator.
                        if (chart21 == null && chart212 == null && chart213 == null && chart214 == null && chart215 == null && chart211 == null && chart2115 == null && chart2114 == null)
                        {
                            result = "未使用「資料來源」工作表B2:H2儲存格和B7:H8儲存格，在新工作表製作「堆疊折線圖」，工作表名稱為「各系借閱圖書比較圖」";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:H2,B7:H8=multi"));
                        }
                        else
                        {
                            if (chart21 == null || chart212 == null || chart213 == null || chart214 == null || chart215 == null)
                            {
                                result = "未使用「資料來源」工作表B2:H2儲存格和B7:H8儲存格，來進行圖表製作\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogChartSourceData"));
                            }
                            if (chart211 == null || chart2115 == null || chart2114 == null)
                            {
                                result = "未設定 新工作表類型為「堆疊折線圖」\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogChartType"));
                            }
                        }


                        break;
                    case "e2102":
                        result = "";
                        // The tab colour lives on the chartsheet part, not on the chart part, so a
                        // different lookup and fallback are used here.
                        sheet = SearchChartSheetByNameNew("各系借閱圖書比較圖");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\chartsheets\\sheet1.xml", "chartsheet");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "tabColor", "rgb", "FF7030A0") == null) result += "未將 工作表索引標籤設定為「紫色」\n";
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, ""));
                            return resultInfos;
                        }
                        break;
                    case "e2103":
                        result = "";
                        chart = SearchChartbyname("各系借閱圖書比較圖");
                        // If the named lookup fails, the first chart part is used only when its
                        // root node name is non-empty. Otherwise chart stays null and the combined
                        // message at the end of this case is added.
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aDLayout = false;
                            bool aDStyle = false;
                            bool aDTitle = false;

                            TORSALIONode aLayout = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:legendPos", "val", "t");
                            TORSALIOAttribute aPos = TORSALIONodeHelper.SearchAttrByAttrName(chart, "c:dLblPos", "val");
                            // The quick-layout test needs all five conditions at once. There must
                            // be no value-axis title and more than one data-label block. The label
                            // position must be absent or r, and a chart title and a legend must
                            // both exist.
                            if (TORSALIONodeHelper.SearchNodeByName(TORSALIONodeHelper.SearchNodeByName(chart, "c:valAx"), "c:title") == null)
                                if (TORSALIONodeHelper.SearchNodesByName(chart, "c:dLbls").Count > 1)
                                    if (aPos == null || aPos.value == "r")
                                        if (TORSALIONodeHelper.SearchNodeByName(chart, "c:title") != null)
                                            if (TORSALIONodeHelper.SearchNodeByName(chart, "c:legend") != null)
                                                aDLayout = true;
                            // A light downward-diagonal pattern fill anywhere in the chart is
                            // taken as the sign of the required chart style.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:pattFill", "prst", "ltDnDiag") != null)
                                aDStyle = true;
                            // SearchValuesByNodeName joins the text of every a:t run in the chart.
                            // The title check therefore passes only if the joined text equals the
                            // title exactly. Any other rich-text run in the chart would break the
                            // equality.
                            if (SearchValuesByNodeName(chart, "a:t") == "最近2年各系借閱圖書比較圖")
                                aDTitle = true;
                            TORSALIONode stFont = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:latin", "typeface", "微軟正黑體");
                            // A 24pt size is accepted from either a default run property or a
                            // direct run property. The overlay test is limited to the chart title
                            // node.
                            TORSALIONode aReFormat = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:defRPr", "sz", "2400");
                            TORSALIONode aReFormatRpr = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:rPr", "sz", "2400");
                            TORSALIONode aOverlay = TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(chart, "c:title"), "c:overlay", "val", "0");

                            // The combined message is used when none of layout, style, title text
                            // and font is right, or when size and overlay are both missing. For
                            // example, with a correct title and font but no 24pt size and no
                            // overlay flag, only the combined message is added.
                            if (!(aDLayout || aDStyle || aDTitle || stFont != null) || (aReFormat == null && aReFormatRpr == null && aOverlay == null))
                            {
                                result = "未設定 圖表套用快速版面配置「版面配置2」和「樣式5」，並在圖表上方顯示圖表標題「最近2年各系借閱圖書比較圖」，微軟正黑體、大小24pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=0"));
                            }
                            else
                            {
                                // Otherwise each failing item gets its own entry. The
                                // title-related items point the locator at ChartTitle, and the
                                // layout and style items point it at ChartArea.
                                if (aDLayout == false)
                                {
                                    result = "未設定 圖表套用「版面配置2」快速版面配置\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=0"));
                                }
                                if (aDStyle == false)
                                {
                                    result = "未設定 圖表套用「樣式5」圖表樣式\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=0"));
                                }
                                if (aDTitle == false)
                                {
                                    result = "未設定 顯示圖表標題為「最近2年各系借閱圖書比較圖」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartTitle=0"));
                                }
                                if (stFont == null)
                                {
                                    result = "未設定 圖表標題為微軟正黑體\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (aReFormat == null && aReFormatRpr == null)
                                {
                                    result = "未設定 圖表標題大小為24pt\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (aOverlay == null)
                                {
                                    result = "未設定 標題顯示置於圖表上方\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartTitle=0"));
                                }
                            }
                        }
                        else { result = "未設定 圖表套用快速版面配置「版面配置2」和「樣式5」，並在圖表上方顯示圖表標題「最近2年各系借閱圖書比較圖」，微軟正黑體、大小24pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=0")); }
                        break;
                    case "e2104":
                        result = "";
                        chart = SearchChartbyname("各系借閱圖書比較圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aLegend = false;
                            bool aOverlay = false;

                            // Both legend properties are looked up inside the c:legend node only,
                            // not anywhere in the chart.
                            TORSALIONode aNode = TORSALIONodeHelper.SearchNodeByName(chart, "c:legend");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(aNode, "c:legendPos", "val", "t") != null)
                                aLegend = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(aNode, "c:overlay", "val", "0") != null)
                                aOverlay = true;

                            // When neither property is set, one combined message is added.
                            // Otherwise only the missing one is reported.
                            if (!(aLegend || aOverlay))
                            {
                                result = "未設定 圖例位置為「上」，並且圖例位置和圖表不重疊"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=Legend=0"));
                            }
                            else
                            {
                                if (aLegend == false)
                                {
                                    result = "未設定 圖例位置為「上」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=Legend=0"));
                                }
                                if (aOverlay == false)
                                {
                                    result = "未設定 圖例位置和圖表不重疊\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=Legend=0"));
                                }
                            }

                        }
                        else
                        {
                            result = "未設定 圖例位置為「上」，並且圖例位置和圖表不重疊"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=Legend=0"));
                        }
                        break;
                    case "e2105":
                        result = "";
                        chart = SearchChartbyname("各系借閱圖書比較圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aDlbls = false;
                            bool aSepar = false;
                            bool aRpr = false;

                            // The series whose cached text contains the target year label is
                            // found, checked, and the loop breaks. Later series are ignored.
                            List<TORSALIONode> aSeries = TORSALIONodeHelper.SearchNodesByName(chart, "c:ser");

                            foreach (var ser in aSeries)
                            {
                                if (SearchValuesByNodeName(ser, "c:v").Contains("107學年"))
                                {
                                    // All five display flags must have the exact values: value and
                                    // series name shown, and category, percent and leader lines
                                    // hidden.
                                    if (
                                        TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showVal", "val", "1") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showSerName", "val", "1") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showCatName", "val", "0") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showPercent", "val", "0") != null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(ser, "c:showLeaderLines", "val", "0") != null
                                        )
                                        aDlbls = true;
                                    if (TORSALIONodeHelper.SearchNodeByName(ser, "c:separator") != null)
                                        aSepar = true;
                                    // The 12pt check searches the whole chart, not just this
                                    // series. A 1200 size on any default run property satisfies
                                    // it.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:defRPr", "sz", "1200") != null)
                                        aRpr = true;
                                    break;
                                }
                            }
                            // A combined message is added when nothing is right. Otherwise one
                            // entry is added for each of display flags, separator and font size.
                            if (!(aDlbls || aSepar || aRpr))
                            {
                                result = "未設定 數列「107學年」的標籤顯示「數列名稱、值」的內容，分隔符號為「換行」。並設定標籤文字的字型大小12pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=Legend=0"));
                            }
                            else
                            {
                                if (aDlbls == false)
                                {
                                    result = "未設定 標籤僅顯示「數列名稱、值」的內容\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=SeriesCollectionDataLabels=0"));
                                }
                                if (aSepar == false)
                                {
                                    result = "未設定 標籤顯示分隔符號為「換行」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=SeriesCollectionDataLabels=0"));
                                }
                                if (aRpr == false)
                                {
                                    result = "未設定 標籤文字的字型大小「12pt」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=SeriesCollectionDataLabels=0"));
                                }
                            }
                        }
                        else
                        {
                            result = "未設定 數列「107學年」的標籤顯示「數列名稱、值」的內容，分隔符號為「換行」。並設定標籤文字的字型大小12pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=SeriesCollectionDataLabels=0"));
                        }
                        break;
                    case "e2106":
                        result = "";
                        chart = SearchChartbyname("各系借閱圖書比較圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aLines = false;
                            bool aRound = false;

                            // Each gradient fill in the chart is examined on its own. The four
                            // gradient stops must all match inside the same gradFill for aLines to
                            // be set.
                            List<TORSALIONode> aLinesNodes = TORSALIONodeHelper.SearchNodesByName(chart, "a:gradFill");
                            foreach (var aL in aLinesNodes)
                            {
                                // Stop positions follow the DrawingML convention of thousandths of
                                // a percent, so 74000 is the 74 percent stop. Each stop must use
                                // the accent4 scheme colour with the exact lumMod and lumOff pair
                                // listed.
                                TORSALIONode gs0 = TORSALIONodeHelper.SearchNodeByAttrVal(aL, "a:gs", "pos", "0");
                                TORSALIONode gs2 = TORSALIONodeHelper.SearchNodeByAttrVal(aL, "a:gs", "pos", "74000");
                                TORSALIONode gs3 = TORSALIONodeHelper.SearchNodeByAttrVal(aL, "a:gs", "pos", "83000");
                                TORSALIONode gs4 = TORSALIONodeHelper.SearchNodeByAttrVal(aL, "a:gs", "pos", "100000");
                                int aCount = 0;
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gs0, "a:schemeClr", "val", "accent4") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs0, "a:lumMod", "val", "5000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs0, "a:lumOff", "val", "95000") != null) aCount++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gs2, "a:schemeClr", "val", "accent4") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs2, "a:lumMod", "val", "45000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs2, "a:lumOff", "val", "55000") != null) aCount++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gs3, "a:schemeClr", "val", "accent4") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs3, "a:lumMod", "val", "45000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs3, "a:lumOff", "val", "55000") != null) aCount++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gs4, "a:schemeClr", "val", "accent4") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs4, "a:lumMod", "val", "30000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(gs4, "a:lumOff", "val", "70000") != null) aCount++;
                                // aCount counts the stops that match fully. Three matching stops
                                // out of four leave aLines unchanged for this fill.
                                if (aCount == 4) aLines = true;

                                // The angle test searches the whole chart. DrawingML angles are in
                                // 60000ths of a degree, so 10800000 is 180°, and scaled must be 0.
                                // The test runs only inside the loop, so with no gradient fill
                                // aRound stays false.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:lin", "scaled", "0") != null && TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:lin", "ang", "10800000") != null)
                                    aRound = true;

                            }
                            // A combined message is added when neither part matches. Otherwise the
                            // gradient and the angle are reported separately.
                            if (!(aLines || aRound))
                            {
                                result = "未設定 圖表區填滿「輕度漸層 - 輔色4」漸層，角度設定為「180°」"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (aLines == false)
                                {
                                    result = "未設定 圖表區填滿「輕度漸層 - 輔色4」漸層\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogFormatLegend"));
                                }
                                if (aRound == false)
                                {
                                    result = "未設定 圖表區漸層角度為「180°」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogFormatLegend"));
                                }
                            }
                        }
                        else
                        {
                            result = "未設定 圖表區填滿「輕度漸層 - 輔色4」漸層，角度設定為「180°」"; resultInfos.Add(new ResultInfo(result, scoreQ, "各系借閱圖書比較圖=chart=ChartArea=xlDialogFormatLegend"));
                        }
                        break;
                    case "e2107":
                        result = "";
                        // The second chart uses the same name-then-fallback pattern, with the
                        // second chart part as the fallback.
                        chart = SearchChartbyname("資訊系圖書借閱統計");
                        if (chart == null)
                        {
                            result = "未將 圖表建立新工作表並且名稱命名為「資訊系圖書借閱統計」\n";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:B8,E2:E8=multi"));
                            chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        }
                        TORSALIONode chart22 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$E$2");
                        TORSALIONode chart222 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$3:$B$8");
                        TORSALIONode chart223 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$E$3:$E$8");
                        // An area chart with standard grouping is required for the type check. A
                        // stacked or percent area chart fails it.
                        TORSALIONode chart221 = TORSALIONodeHelper.SearchNodeByName(chart, "c:areaChart");
                        TORSALIONode chart225 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:grouping", "val", "standard");
                        // When every marker is missing, one combined message is added. Otherwise
                        // the data source and the chart type are reported separately.
                        if (chart22 == null && chart222 == null && chart223 == null && chart221 == null && chart225 == null)
                        {
                            result = "未使用「資料來源」工作表B2:B8及E2:E8儲存格，在新工作表製作「區域圖」，工作表名稱為「資訊系圖書借閱統計」";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:H2,B7:H8=multi"));
                        }
                        else
                        {
                            if (chart22 == null || chart222 == null || chart223 == null)
                            {
                                result = "未使用「資料來源」工作表B2:B8及E2:E8儲存格，來進行圖表製作\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "資訊系圖書借閱統計=chart=ChartArea=xlDialogChartSourceData"));
                            }
                            if (chart221 == null || chart225 == null)
                            {
                                result = "未設定 新工作表類型為「區域圖」\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "資訊系圖書借閱統計=chart=ChartArea=xlDialogChartType"));
                            }
                        }
                        break;
                    case "e2108":
                        result = "";
                        chart = SearchChartbyname("資訊系圖書借閱統計");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "" )
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aStyle = false;
                            bool aBounds = false;
                            bool aMax = false;
                           
                            // The pattern fill counts only when its grandparent is c:plotArea,
                            // meaning it sits in the plot area's shape properties. The same
                            // pattern elsewhere in the chart does not count.
                            TORSALIONode aStyleNode = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:pattFill", "prst", "ltDnDiag");
                            if (aStyleNode != null && aStyleNode.ParentNode.ParentNode.name=="c:plotArea")
                                aStyle = true;
                            // Axis maximum and major unit are looked up anywhere in the chart by
                            // exact attribute text.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:max", "val", "1000") != null)
                                aBounds = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:majorUnit", "val", "200") != null)
                                aMax = true;
                            // All three missing gives the combined sentence. Otherwise the
                            // individual lines are appended into one string, so one entry can list
                            // several problems separated by line breaks.
                            if (!(aStyle || aBounds || aMax))
                            { result = "未設定 圖表樣式「樣式7」，設定垂直座標軸的最大值為「1000」，單位主要為「200」"; }
                            else
                            {
                                if (aStyle == false)
                                {
                                    result += "未設定 圖表樣式「樣式7」\n";
                                }
                                if (aBounds == false)
                                {
                                    result += "未設定 垂直座標軸的最大值為「1000」\n";
                                }
                                if (aMax == false)
                                {
                                    result += "未設定 垂直座標軸的單位主要為「200」\n";
                                }
                            }
                        }
                        else { result = "未設定 圖表樣式「樣式7」，設定垂直座標軸的最大值為「1000」，單位主要為「200」"; }

                        if (result != null)
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資訊系圖書借閱統計=chart=AxesX=xlDialogFormatLegend"));
                            return resultInfos;
                        }
                        break;
                    case "e2109":
                        result = "";
                        chart = SearchChartbyname("資訊系圖書借閱統計");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");

                        // The category-axis node limits the font-size test to that axis. The
                        // background test looks for a series picture fill and compares the size of
                        // its embedded media with the given byte count.
                        TORSALIONode chart28 = TORSALIONodeHelper.SearchNodeByName(chart, "c:catAx");
                        TORSALIONode chart29 = SearchBackground(chart, "資訊系圖書借閱統計", 3515, "c:ser");
                        TORSALIONode format = TORSALIONodeHelper.SearchNodeByAttrVal(chart28, "a:defRPr", "sz", "1200");
                        // The two checks are independent, so zero, one or two entries can be
                        // added.
                        if (chart29 == null) { result = "未設定 數列填滿「畫布」材質"; resultInfos.Add(new ResultInfo(result, scoreQ, "資訊系圖書借閱統計=chart=SeriesCollection=xlDialogFormatLegend")); }
                        if (format == null) { result = "未設定 類別座標軸的字型大小為12pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "資訊系圖書借閱統計=chart=AxesX=xlDialogFontProperties")); }

                        break;
                    case "e2110":
                        // The exported file is looked for in the user's Documents folder and in
                        // the shared public documents folder. Any one hit suppresses the message.
                        if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "BOOK.PDF") && !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\" + "BOOK.PDF") && !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "BOOK.PDF")) resultInfos.Add(new ResultInfo("未將「資訊系圖書借閱統計」工作表以「PDF」格式儲存至「文件」資料夾，命名為「BOOK.pdf」", scoreQ, ""));
                        break;
                }
            }
            catch
            {
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 類別22-光影魔習坊
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e22(string scriptId)
        {
            // The second chart exercise follows e21's structure with a radar chart and a clustered
            // column chart.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            try
            {
                TORSALIONode chart;
                TORSALIONode sheet;

                string result;
                switch (scriptId.ToLower())
                {

                    case "e2201":
                        result = "";
                        // If the named chart sheet is missing, the first chart part is used for
                        // the remaining checks after the naming message is recorded.
                        chart = SearchChartbyname("證照通過率統計圖");
                        if (chart == null)
                        {
                            result = "未將 圖表建立新工作表並且名稱命名為「證照通過率統計圖」\n";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2=G4"));
                            chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        }
                        TORSALIONode chart334 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$2:$G$2");
                        TORSALIONode chart333 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$3");
                        TORSALIONode chart335 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$3:$G$3");
                        TORSALIONode chart332 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$4");
                        TORSALIONode chart336 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$4:$G$4");
                        // A radar chart whose radarStyle is marker is required. Other radar styles
                        // fail the type check.
                        TORSALIONode chart331 = TORSALIONodeHelper.SearchNodeByName(chart, "c:radarChart");
                        TORSALIONode chart337 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:radarStyle", "val", "marker");
                        // When every marker is missing, one combined message is added. Otherwise
                        // the data-source and type problems are reported separately.
                        if (chart332 == null && chart334 == null && chart333 == null && chart335 == null && chart336 == null && chart331 == null && chart337 == null)
                        {
                            result = "未使用「資料來源」工作表B2:G4儲存格，在新工作表製作「雷達圖」，工作表名稱為「證照通過率統計圖」";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2=G4"));
                        }
                        else
                        {
                            if (chart332 == null || chart334 == null || chart333 == null || chart335 == null || chart336 == null)
                            {
                                result = "未使用「資料來源」工作表B2:G4儲存格，來進行圖表製作\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartArea=xlDialogChartSourceData"));
                            }
                            if (chart331 == null || chart337 == null)
                            {
                                result = "未設定 新工作表類型為「雷達圖」\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartArea=xlDialogChartType"));
                            }
                        }

                        break;
                    case "e2202":
                        result = "";
                        sheet = SearchChartSheetByNameNew("證照通過率統計圖");
                        if (sheet == null)
                            sheet = TORSALIONodeHelper.getNode("xl\\chartsheets\\sheet1.xml", "chartsheet");
                        // The chartsheet's tab colour is compared with one exact ARGB string.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(sheet, "tabColor", "rgb", "FFFF0000") == null) { result += "未將 工作表索引標籤設定為「紅色」\n"; }

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            resultInfos.Add(new ResultInfo(result, scoreQ, ""));
                            return resultInfos;
                        }
                        break;
                    case "e2203":
                        result = "";
                        chart = SearchChartbyname("證照通過率統計圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {

                            bool aStyle = false;
                            bool aDLayout = false;
                            bool aDStyle = false;
                            bool aDTitle = false;
                            // Only the first gradient fill in the chart is examined. It must use
                            // the dk1 scheme colour somewhere inside it for the style to count.
                            TORSALIONode affGrad = TORSALIONodeHelper.SearchNodeByName(chart, "a:gradFill");
                            if (affGrad != null && TORSALIONodeHelper.SearchNodeByAttrVal(affGrad, "a:schemeClr", "val", "dk1") != null)
                                aStyle = true;
                            // The chart's joined a:t text must equal the title exactly, so extra
                            // text runs in the chart make this fail.
                            if (SearchValuesByNodeName(chart, "a:t") == "證照通過率統計圖")
                                aDLayout = true;
                            // A 28pt default run size anywhere in the chart satisfies the size
                            // check. The overlay flag must sit under the c:title node.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:defRPr", "sz", "2800") != null)
                                aDStyle = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(TORSALIONodeHelper.SearchNodeByName(chart, "c:title"), "c:overlay", "val", "0") != null)
                                aDTitle = true;
                            // The combined sentence is added only when all four checks fail.
                            // Otherwise each failed check gets its own entry.
                            if (!(aStyle || aDLayout || aDStyle || aDTitle))
                            {
                                result = "未設定 圖表套用圖表樣式「樣式7」，並在圖表上方顯示圖表標題「證照通過率統計圖」，字型大小28pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartArea=0")); }
                            else
                            {
                                if (aStyle == false)
                                {
                                    result = "未設定 圖表套用「樣式7」圖表樣式\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartArea=0"));
                                }
                                if (aDLayout == false)
                                {
                                    result = "未設定 顯示圖表標題為「證照通過率統計圖」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartTitle=0"));
                                }
                                if (aDStyle == false)
                                {
                                    result = "未設定 圖表標題大小為28pt\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartTitle=xlDialogFontProperties"));
                                }
                                if (aDTitle == false)
                                {
                                    result = "未設定 標題顯示置於圖表上方\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartTitle=0"));
                                }
                            }
                        }
                        else { result = "未設定 圖表套用圖表樣式「樣式7」，並在圖表上方顯示圖表標題「證照通過率統計圖」，字型大小28pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=ChartArea=0")); }
                        break;
                    case "e2204":
                        result = "";
                        chart = SearchChartbyname("證照通過率統計圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {

                            bool aLegend = false;
                            bool aOverlay = false;

                            // Position b and the 14pt size must both be found inside the legend
                            // node, not elsewhere in the chart.
                            TORSALIONode aNode = TORSALIONodeHelper.SearchNodeByName(chart, "c:legend");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(aNode, "c:legendPos", "val", "b") != null)
                                aLegend = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(aNode, "a:defRPr", "sz", "1400") != null)
                                aOverlay = true;

                            if (!(aLegend || aOverlay))
                            {
                                result = "未設定 圖例位置為「下」，並設定圖例文字的字型大小14pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=Legend=0"));
                            }
                            else
                            {
                                if (aLegend == false)
                                {
                                    result = "未設定 圖例位置為「下」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=Legend=0"));
                                }
                                if (aOverlay == false)
                                {
                                    result = "未設定 圖例文字的字型大小14pt\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=Legend=0"));
                                }
                            }

                        }
                        else { result = "未設定 圖例位置為「下」，並設定圖例文字的字型大小14pt"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=Legend=0")); }
                        break;
                    case "e2205":
                        result = "";
                        chart = SearchChartbyname("證照通過率統計圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aMin = false;
                            bool aMax = false;
                            bool aFmt = false;
                            // The axis minimum must be written exactly as 0.5 in the XML.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:min", "val", "0.5") != null)
                                aMin = true;
                            TORSALIOAttribute aUnit = TORSALIONodeHelper.SearchAttrByAttrName(chart, "c:majorUnit", "val");
                            if (aUnit != null)
                            {
                                // The major unit is parsed and reformatted with two decimals
                                // before comparing. For example, 0.05 gives "0.05" and passes,
                                // 0.050000001 also rounds to "0.05", and 0.1 gives "0.10" and
                                // fails.
                                if (Convert.ToDouble(aUnit.value).ToString("0.00") == "0.05")
                                    aMax = true;
                            }
                            else if (TORSALIONodeHelper.SearchNodeByName(chart, "c:majorUnit") == null)
                                aMax = true;
                            TORSALIONode aValAx = TORSALIONodeHelper.SearchNodeByName(chart, "c:valAx");
                            // The value axis must carry the exact number format 0%. Formats with
                            // decimals such as 0.0% fail.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(aValAx, "c:numFmt", "formatCode", "0%") != null)
                                aFmt = true;
                            // All three failing gives the combined message. Otherwise each failing
                            // check adds its own entry.
                            if (!(aMin || aMax || aFmt))
                            {
                                result = "未設定 座標軸最小值為「0.5」，單位主要為「0.05」。並設定座標軸數值格式為小數位數為0"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (aMin == false)
                                {
                                    result = "未設定 座標軸最小值為「0.5」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                                }
                                if (aMax == false)
                                {
                                    result = "未設定 座標軸單位主要為「0.05」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                                }
                                if (aFmt == false)
                                {
                                    result = "未設定 座標軸數值格式為小數位數為0\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                                }
                            }

                        }
                        else { result = "未設定 座標軸最小值為「0.5」，單位主要為「0.05」。並設定座標軸數值格式為小數位數為0"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend")); }

                        break;
                    case "e2206":
                        result = "";
                        chart = SearchChartbyname("證照通過率統計圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart1.xml", "c:chartSpace");
                        if (chart != null)
                        {

                            bool aDash = false;
                            bool aColor = false;


                            TORSALIONode aValAx = TORSALIONodeHelper.SearchNodeByName(chart, "c:valAx");
                            // Only the first line-properties node under the value axis is
                            // inspected, and it must hold both the dash style and the colour.
                            // Without one, both checks fail.
                            TORSALIONode aLN = TORSALIONodeHelper.SearchNodeByName(aValAx, "a:ln");
                            if (aLN != null)
                            {

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(aLN, "a:prstDash", "val", "dash") != null)
                                    aDash = true;
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(aLN, "a:srgbClr", "val", "FFFF00") != null)
                                    aColor = true;
                            }
                            // The combined message is added when neither dash nor colour matches.
                            // Otherwise only the missing one is reported.
                            if (!(aDash || aColor))
                            {
                                result = "未設定 主要格線的虛線類型為「虛線1」，格線色彩為「黃色」"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                            }
                            else
                            {
                                if (aDash == false)
                                {
                                    result = "未設定 主要格線的虛線類型為「虛線1」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                                }
                                if (aColor == false)
                                {
                                    result = "未設定 格線色彩為「黃色」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                                }
                            }
                        }
                        else
                        {
                            result = "未設定 主要格線的虛線類型為「虛線1」，格線色彩為「黃色」"; resultInfos.Add(new ResultInfo(result, scoreQ, "證照通過率統計圖=chart=AxesX=xlDialogFormatLegend"));
                        }
                        break;
                    case "e2207":
                        result = "";
                        chart = SearchChartbyname("電子科和外語科比較圖");
                        if (chart == null)
                        {
                            result = "未將 圖表建立新工作表並且名稱命名為「電子科和外語科比較圖」\n";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:C4,E2:E4=multi"));
                            chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        }
                        TORSALIONode chart47 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$2");
                        TORSALIONode chart472 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$B$3:$B$4");
                        TORSALIONode chart473 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$C$3:$C$4");
                        TORSALIONode chart471 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$E$2");
                        TORSALIONode chart474 = TORSALIONodeHelper.SearchNodeByValueContains(chart, "c:f", "資料來源!$E$3:$E$4");
                        // A bar chart is required with clustered grouping and vertical columns.
                        // All three markers are needed for the type check.
                        TORSALIONode chart492 = TORSALIONodeHelper.SearchNodeByName(chart, "c:barChart");
                        TORSALIONode chart4912 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:grouping", "val", "clustered");
                        TORSALIONode chart498 = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "c:barDir", "val", "col");
                        // When every marker is missing, one combined message is added. Otherwise
                        // the data source and the chart type are reported separately.
                        if (chart47 == null && chart472 == null && chart473 == null && chart471 == null && chart474 == null && chart492 == null && chart4912 == null && chart498 == null)
                        {
                            result = "未使用「資料來源」工作表B2:C4儲存格和E2:E4儲存格，在新工作表製作「群組直條圖」，工作表名稱為「電子科和外語科比較圖」";
                            resultInfos.Add(new ResultInfo(result, scoreQ, "資料來源=B2:H2,B7:H8=multi"));
                        }
                        else
                        {
                            if (chart47 == null || chart472 == null || chart473 == null || chart471 == null || chart474 == null)
                            {
                                result = "未使用「資料來源」工作表B2:C4儲存格和E2:E4儲存格，來進行圖表製作\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=xlDialogChartSourceData"));
                            }
                            if (chart492 == null || chart4912 == null || chart498 == null)
                            {
                                result = "未設定 新工作表類型為「群組直條圖」\n";
                                resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=xlDialogChartType"));
                            }
                        }
                        break;
                    case "e2208":
                        result = "";
                        chart = SearchChartbyname("電子科和外語科比較圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        if (chart != null)
                        {
                            bool aStyle = false;
                            bool aGrid = false;
                            bool aLayout = false;

                            // As in the area chart, the pattern fill must sit under the plot
                            // area's shape properties to count as the required style.
                            TORSALIONode aStyleNode = TORSALIONodeHelper.SearchNodeByAttrVal(chart, "a:pattFill", "prst", "ltDnDiag");
                            if (aStyleNode != null && aStyleNode.ParentNode.ParentNode.name == "c:plotArea")
                                aStyle = true;
                            // Only the first category block is read. If its cached values contain
                            // the higher certificate level, rows and columns are taken to have
                            // been switched.
                            TORSALIONode aCat = TORSALIONodeHelper.SearchNodeByName(chart, "c:cat");
                            if (SearchValuesByNodeName(aCat, "c:v").Contains("乙級"))
                                aGrid = true;
                            TORSALIONode aTitle = TORSALIONodeHelper.SearchNodeByName(chart, "c:title");

                            // Unlike the earlier title checks, this one uses Contains on the
                            // title's own text. Extra runs elsewhere in the chart do not break it.
                            if (SearchValuesByNodeName(aTitle, "a:t").Contains("電子科和外語科比較圖"))
                                aLayout = true;

                            if (!(aStyle || aGrid || aLayout))
                            {
                                result = "未設定 圖表樣式為「樣式7」，切換欄列為比較兩科之丙級和乙級的比較。將圖表標題設定為「電子科和外語科比較圖」"; resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=xlDialogChartType"));
                            }
                            else
                            {
                                if (aStyle == false)
                                {
                                    result = "未設定 圖表樣式為「樣式7」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=0"));
                                }
                                if (aGrid == false)
                                {
                                    result = "未設定 切換欄列為比較兩科之丙級和乙級的比較\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=0"));
                                }
                                if (aLayout == false)
                                {
                                    result = "未設定 圖表標題設定為「電子科和外語科比較圖」\n"; resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartTitle=0"));
                                }
                            }
                        }
                        else
                        {
                            result = "未設定 圖表樣式為「樣式7」，切換欄列為比較兩科之丙級和乙級的比較。將圖表標題設定為「電子科和外語科比較圖」"; resultInfos.Add(new ResultInfo(result, scoreQ, "電子科和外語科比較圖=chart=ChartArea=0"));
                        }
                        break;
                    case "e2209":
                        result = "";
                        chart = SearchChartbyname("電子科和外語科比較圖");
                        if (chart == null)
                            if (TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace").name == "")
                                chart = null;
                            else
                                chart = TORSALIONodeHelper.getNode("xl\\charts\\chart2.xml", "c:chartSpace");
                        // aCsr is a 1-based series counter that goes into each locator, so every
                        // message points at the series it concerns.
                        int aCsr = 0;
                        List<TORSALIONode> cserNodes = TORSALIONodeHelper.SearchNodesByName(chart, "c:ser");
                        foreach (var cser in cserNodes)
                        {
                            aCsr++;
                            TORSALIONode aTx = TORSALIONodeHelper.SearchNodeByName(cser, "c:tx");
                            // The series name is read from its cached c:v text and placed in the
                            // message. An empty name yields empty quotes.
                            string tx = SearchValuesByNodeName(aTx, "c:v");
                            TORSALIONode dlbls = TORSALIONodeHelper.SearchNodeByName(cser, "c:dLbls");
                            // A series with no data-label block gets a single add-labels message.
                            // A series that has one gets separate checks for display flags and
                            // font size, so up to two entries.
                            if (dlbls != null)
                            {
                                bool bJudge = false;
                                if (
                                    TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "c:showVal", "val", "1") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "c:showSerName", "val", "1") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "c:showCatName", "val", "0") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "c:showPercent", "val", "0") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "c:showLeaderLines", "val", "0") != null
                                    )
                                    bJudge = true;
                                if (bJudge == false)
                                    resultInfos.Add(new ResultInfo("數列「" + tx + "」應顯示「數列名稱、值」的內容", scoreQ, "電子科和外語科比較圖=chart=SeriesCollection=" + aCsr.ToString()));

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(dlbls, "a:defRPr", "sz", "1200") == null)
                                    resultInfos.Add(new ResultInfo("數列「" + tx + "」應設定標籤字型大小12pt", scoreQ, "電子科和外語科比較圖=chart=SeriesCollection=" + aCsr.ToString()));
                            }
                            else
                                resultInfos.Add(new ResultInfo("數列「" + tx + "」應新增標籤", scoreQ, "電子科和外語科比較圖=chart=SeriesCollection=" + aCsr.ToString()));
                        }
                        // No series at all in the chart produces one overall message instead of
                        // per-series entries.
                        if (cserNodes.Count == 0)
                            resultInfos.Add(new ResultInfo("未將兩個數列新增標籤，顯示「數列名稱、值」的內容，並設定標籤字型大小12pt", scoreQ, ""));
                        break;
                    case "e2210":
                        // The PDF is looked for in the Documents folder and in the shared
                        // documents folder. Any one hit suppresses the message.
                        if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "excellent.PDF") && !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\" + "excellent.PDF") && !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "excellent.PDF")) resultInfos.Add(new ResultInfo("未將「電子科和外語科比較圖」工作表以「PDF」格式儲存至「文件」資料夾，命名為「excellent.pdf」", scoreQ, ""));
                        break;
                }
            }
            catch
            {
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 類別31-數位化新課程
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e31(string scriptId)
        {
            // The formula exercise scans rows of computed columns, recomputes the expected values
            // from the source cells, and collects failing addresses into compact range strings for
            // messages and locators.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            try
            {
                TORSALIONode sheet;
                string funcFieldError, numFormatError;
                int aRow;
                string funcFieldLocation;
                double s1, s2, s3, s4, s5;
                string funcFieldLocation31;
                TORSALIONode sheet31;
                string funFormFormula31;
                switch (scriptId.ToLower())
                {
                    case "e3101":
                        sheet = SearchSheetbyname("甄選成績報表");
                         funcFieldError = "";
                         numFormatError = "";
                         // Rows 3 through 102 inclusive are checked, 100 student rows in all.
                         aRow = 3;
                        while (aRow <= 102)
                        {
                             funcFieldLocation = "I" + aRow.ToString();
                            string funFormFormula1 = SearchFunctionByFiledLocation(sheet, funcFieldLocation);
                            s1 = getFieldValue(sheet, "C" + aRow.ToString());
                            s2 = getFieldValue(sheet, "D" + aRow.ToString());
                            s3 = getFieldValue(sheet, "E" + aRow.ToString());
                            s4 = getFieldValue(sheet, "F" + aRow.ToString());
                            s5 = getFieldValue(sheet, "G" + aRow.ToString());
                            double dScore = getFieldValue(sheet, funcFieldLocation);
                            string dScore1str = dScore.ToString("0.0");
                            // Expected and actual values are both formatted to one decimal before
                            // comparing, which absorbs floating-point noise. For example, scores
                            // 80, 85, 90, 75 and 70 average 400 / 5 = 80, so the cell must show
                            // "80.0".
                            double dScore2t = (s1 + s2 + s3 + s4 + s5) / 5.0;
                            string dScore2tstr = dScore2t.ToString("0.0");

                            // Each failing cell is passed to RegulateLocationRange, which merges
                            // neighbours. For example, I3, I4 and I5 become "I3:I5", and a later
                            // I9 gives "I3:I5,I9".
                            if (!funFormFormula1.Contains("AVERAGE") || dScore1str != dScore2tstr)
                                funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation);
                            // Either number-format variant is accepted: exact 0.0, or a code
                            // matching 0.0_ under the non-exact flag.
                            if (SearchNumformat(sheet, funcFieldLocation, "0.0", true) == null && SearchNumformat(sheet, funcFieldLocation, "0.0_", false) == null)
                                numFormatError = RegulateLocationRange(numFormatError, funcFieldLocation);

                            aRow++;
                        }

                        // The same range string is used in the message and, after "=Range=", as
                        // the locator, so one entry covers every failing cell.
                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未使用AVERAGE函數計算每位學生的平均分數：" + funcFieldError, scoreQ, "甄選成績報表=Range=" + funcFieldError));
                        if (numFormatError.Length > 0)
                            resultInfos.Add(new ResultInfo("未設定欄值數值格式為「數值」，小數位數為 1：" + numFormatError, scoreQ, "甄選成績報表=Range=" + numFormatError));

                        break;
                    case "e3102":
                        TORSALIONode sheet32 = SearchSheetbyname("甄選成績報表");
                         funcFieldError = "";
                         numFormatError = "";
                         aRow = 3;
                        while (aRow <= 102)
                        {
                             funcFieldLocation = "J" + aRow.ToString();
                            string funFormFormula1 = SearchFunctionByFiledLocation(sheet32, funcFieldLocation);
                            s1 = getFieldValue(sheet32, "C" + aRow.ToString());
                            s2 = getFieldValue(sheet32, "D" + aRow.ToString());
                            s3 = getFieldValue(sheet32, "E" + aRow.ToString());
                            s4 = getFieldValue(sheet32, "F" + aRow.ToString());
                            s5 = getFieldValue(sheet32, "G" + aRow.ToString());
                            string s8 = getFieldValueString(sheet32, "H" + aRow.ToString());
                            double dScore = getFieldValue(sheet32, funcFieldLocation);
                            string dScore1str = dScore.ToString("0.0");
                            // The total is the plain sum of the five scores, raised by 20 percent
                            // when column H holds the letter V. For example, a sum of 400 becomes
                            // 480, and the cell must show "480.0".
                            double dScore2t = s1 + s2 + s3 + s4 + s5;
                            if (s8 == "V")
                                dScore2t = dScore2t * 1.2;
                            string dScore2tstr = dScore2t.ToString("0.0");

                            // The formula text must contain both IF and SUM, and the value must
                            // match. Either failure marks the cell.
                            if (!(funFormFormula1.Contains("IF") && funFormFormula1.Contains("SUM")) || dScore1str != dScore2tstr)
                                funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation);
                            if (SearchNumformat(sheet32, funcFieldLocation, "0.0", true) == null && SearchNumformat(sheet32, funcFieldLocation, "0.0_", false) == null)
                                numFormatError = RegulateLocationRange(numFormatError, funcFieldLocation);

                            aRow++;
                        }

                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未使用IF函數和SUM函數計算每位學生的總分：" + funcFieldError, scoreQ, "甄選成績報表=Range=" + funcFieldError));
                        if (numFormatError.Length > 0)
                            resultInfos.Add(new ResultInfo("未設定欄值數值格式為「數值」，小數位數為 1：" + numFormatError, scoreQ, "甄選成績報表=Range=" + numFormatError));

                        break;
                    case "e3103":
                        sheet = SearchSheetbyname("甄選成績報表");
                        // Five sample rows are checked in three accepted formula spellings: with
                        // the range, with an explicit 0 order argument, or with the named range.
                        TORSALIONode function1 = 
                            SearchFunctionf03_1(sheet, "K3", "RANK.EQ(J3,J3:J102)");
                        TORSALIONode function2 =
                            SearchFunctionf03_1(sheet, "K20", "RANK.EQ(J20,J3:J102)");
                        TORSALIONode function3 =
                       SearchFunctionf03_1(sheet, "K30", "RANK.EQ(J30,J3:J102)");
                        TORSALIONode function4 =
                 SearchFunctionf03_1(sheet, "K40", "RANK.EQ(J40,J3:J102)");
                        TORSALIONode function5 =
             SearchFunctionf03_1(sheet, "K60", "RANK.EQ(J60,J3:J102)");
                        TORSALIONode function12 =
                 SearchFunctionf03_1(sheet, "K3", "RANK.EQ(J3,J3:J102,0)");
                        TORSALIONode function22 =
             SearchFunctionf03_1(sheet, "K20", "RANK.EQ(J20,J3:J102,0)");
                        TORSALIONode function32 =
             SearchFunctionf03_1(sheet, "K30", "RANK.EQ(J30,J3:J102,0)");
                        TORSALIONode function42 =
 SearchFunctionf03_1(sheet, "K40", "RANK.EQ(J40,J3:J102,0)");
                        TORSALIONode function52 =
 SearchFunctionf03_1(sheet, "K60", "RANK.EQ(J60,J3:J102,0)");
                        TORSALIONode function13 =
SearchFunctionf03_1(sheet, "K3", "RANK.EQ(J3,總分)");
                        TORSALIONode function23 =
SearchFunctionf03_1(sheet, "K20", "RANK.EQ(J20,總分)");
                        TORSALIONode function33 =
SearchFunctionf03_1(sheet, "K30", "RANK.EQ(J30,總分)");
                        TORSALIONode function43 =
 SearchFunctionf03_1(sheet, "K40", "RANK.EQ(J40,總分)");
                        TORSALIONode function53 =
 SearchFunctionf03_1(sheet, "K60", "RANK.EQ(J60,總分)");
                        // The nested ifs add the message only when every spelling family has at
                        // least one failing sample. A sheet that fully matches any one family
                        // passes.
                        if (function1 == null || function2 == null || function3 == null || function4 == null || function5 == null)
                        {
                            if (function12 == null || function22 == null || function32 == null || function42 == null || function52 == null)
                            {

                                if (function13 == null || function23 == null || function33 == null || function43 == null || function53 == null)
                                {
                                    resultInfos.Add(new ResultInfo("未在K3:K102儲存格中，使用RANK.EQ函數顯示學生總分的排名", scoreQ, "甄選成績報表=Range=K3=K102"));
                                }

                            }
                        }
                        break;
                    case "e3104":
                        TORSALIONode sheet34 = SearchSheetbyname("甄選成績報表");
                         funcFieldError = "";
                         aRow = 3;
                        while (aRow <= 102)
                        {
                             funcFieldLocation31 = "L" + aRow.ToString();
                           
                            funFormFormula31 = SearchFunctionByFiledLocation(sheet34, funcFieldLocation31);
                            string formatL = getFieldValueString(sheet34, funcFieldLocation31);
                            int formatk=0;
                            string formatkS= getFieldValueString(sheet34, "K" + aRow.ToString());
                           
                            // TryParse leaves formatk at 0 when the K cell is empty or not an
                            // integer.
                            int.TryParse(formatkS, out formatk);
                            // With no readable rank, only the formula text is checked for IF and
                            // the result word. With a rank, only the shown value is compared: rank
                            // 50 must read 錄取, and rank 51 must read 不錄取.
                            if (formatk == 0)
                            {
                                if (!funFormFormula31.Contains("IF") || !funFormFormula31.Contains("錄取"))
                                    funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation31);
                            }
                            else if (formatk <= 50)
                            {
                                if (formatL != "錄取")
                                    funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation31);
                            }
                            else
                            {
                                if (formatL != "不錄取")
                                    funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation31);
                            }
                            aRow++;
                        }
                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未根據名次欄位，50名以內（含50）顯示「錄取」，超過50名者顯示「不錄取」：" + funcFieldError, scoreQ, "甄選成績報表=Range=" + funcFieldError));

                        break;
                    case "e3105":
                        sheet31 = SearchSheetbyname("甄選成績分析");
                        // SearchFunctionfixed is given the exact expected formula text, including
                        // the quoted criterion.
                        TORSALIONode function = SearchFunctionfixed(sheet31, "C2", "COUNTIF(結果,\"不錄取\")");
                        if (function == null)
                            resultInfos.Add(new ResultInfo("未在C2儲存格中，使用COUNTIF函數和「結果」範圍名稱計算不錄取人數", scoreQ, "甄選成績分析=C2=C2"));
                        break;
                    case "e3106":
                        sheet31 = SearchSheetbyname("甄選成績分析");
                        if (SearchFunctionfixed(sheet31, "C5", "AVERAGE(總分)") == null)
                            resultInfos.Add(new ResultInfo("未在C5儲存格中，使用AVERAGE函數和「總分」範圍名稱計算全體考生的平均成績", scoreQ, "甄選成績分析=C5=C5"));
                        // The summary cell's one-decimal format is checked separately from its
                        // formula, so one case can add two entries.
                        if (SearchNumformat(sheet31, "C5", "0.0", true) == null && SearchNumformat(sheet31, "C5", "0.0_", false) == null)
                            resultInfos.Add(new ResultInfo("未在C5儲存格中，設定數值為小數位數1位", scoreQ, "甄選成績分析=C5=C5"));
                        break;
                    case "e3107":
                        sheet31 = SearchSheetbyname("甄選成績分析");
                        if (SearchFunctionfixed(sheet31, "D5", "MAX(總分)") == null)
                            resultInfos.Add(new ResultInfo("未在D5儲存格中，使用MAX函數和「總分」範圍名稱顯示全體考生的最高分", scoreQ, "甄選成績分析=D5=D5"));
                        if (SearchNumformat(sheet31, "D5", "0.0", true) == null && SearchNumformat(sheet31, "D5", "0.0_", false) == null)
                            resultInfos.Add(new ResultInfo("未在D5儲存格中，設定數值為小數位數1位", scoreQ, "甄選成績分析=D5=D5"));
                        break;
                    case "e3108":
                        sheet31 = SearchSheetbyname("甄選成績分析");
                        if (SearchFunctionfixed(sheet31, "E5", "MIN(總分)") == null)
                            resultInfos.Add(new ResultInfo("未在E5儲存格中，使用MIN函數和「總分」範圍名稱顯示全體考生的最低分", scoreQ, "甄選成績分析=E5=E5"));
                        if (SearchNumformat(sheet31, "E5", "0.0", true) == null && SearchNumformat(sheet31, "E5", "0.0_", false) == null)
                            resultInfos.Add(new ResultInfo("未在E5儲存格中，設定數值為小數位數1位", scoreQ, "甄選成績分析=E5=E5"));
                        break;
                    case "e3109":
                        sheet31 = SearchSheetbyname("甄選成績分析");
                        if (SearchFunctionfixed(sheet31, "C6", "AVERAGEIF(特殊考生,\"V\",總分)") == null)
                            resultInfos.Add(new ResultInfo("未在C6儲存格中，使用AVERAGEIF函數和「特殊考生、總分」範圍名稱計算特殊考生的平均成績", scoreQ, "甄選成績分析=C6=C6"));
                        if (SearchNumformat(sheet31, "C6", "0.0", true) == null && SearchNumformat(sheet31, "C6", "0.0_", false) == null)
                            resultInfos.Add(new ResultInfo("未在C6儲存格中，設定數值為小數位數1位", scoreQ, "甄選成績分析=C6=C6"));
                        break;
                    case "e3110":
                        string FunctionError22 = "";
                        TORSALIONode sheet202 = SearchSheetbyname("甄選成績分析");
                        // FALSE and 0 are both accepted as the exact-match argument, for each of
                        // the two lookup cells.
                        TORSALIONode C10_VLOOKUP = SearchFunctionfixed(sheet202, "C10", "VLOOKUP(B10,甄選清單,7,FALSE)");
                        TORSALIONode C10_VLOOKUP1 = SearchFunctionfixed(sheet202, "C10", "VLOOKUP(B10,甄選清單,7,0)");
                        TORSALIONode D10_VLOOKUP = SearchFunctionfixed(sheet202, "D10", "VLOOKUP(B10,甄選清單,11,FALSE)");
                        TORSALIONode D10_VLOOK1 = SearchFunctionfixed(sheet202, "D10", "VLOOKUP(B10,甄選清單,11,0)");
                        // The else-if chain gives one combined message when both cells fail,
                        // otherwise a message for whichever single cell fails. Only one entry is
                        // added.
                        if (C10_VLOOKUP == null && C10_VLOOKUP1 == null && D10_VLOOKUP == null && D10_VLOOK1 == null)
                        {
                            FunctionError22 += "未 在C10:D10儲存格中，使用VLOOKUP函數和「甄選清單」名稱範圍，查詢學生「陳美玲」的「特殊考生、結果」欄位內容";
                            resultInfos.Add(new ResultInfo(FunctionError22, scoreQ, "上半年業績分析=C10:D10"));
                        }
                        else if (C10_VLOOKUP == null && C10_VLOOKUP1 == null)
                        {
                            FunctionError22 += "未 在C10儲存格中，使用VLOOKUP函數和「甄選清單」名稱範圍，查詢學生「陳美玲」的「特殊考生」欄位內容\n";
                            resultInfos.Add(new ResultInfo(FunctionError22, scoreQ, "上半年業績分析=C10=C10"));
                        }
                        else if (D10_VLOOKUP == null && D10_VLOOK1 == null)
                        {
                            FunctionError22 += "未 在D10儲存格中，使用VLOOKUP函數和「甄選清單」名稱範圍，查詢學生「陳美玲」的「結果」欄位內容\n";
                            resultInfos.Add(new ResultInfo(FunctionError22, scoreQ, "上半年業績分析=D10=D10"));
                        }
                        break;

                }
            }
            catch
            {
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        /// <summary>
        /// 類別32-數位化新課程
        /// </summary>
        /// <param name="scriptId"></param>
        /// <returns></returns>
        List<ResultInfo> e32(string scriptId)
        {
            // The BMI exercise recomputes each student's index and flag from the row's inputs and
            // compares them with the sheet, then checks the summary formulas on the analysis
            // sheet.
            List<ResultInfo> resultInfos = new List<ResultInfo>();
            try
            {
                TORSALIONode sheet;
                string funcFieldError, numFormatError;
                int aRow;
                string funcFieldLocation;
                string funFormFormula;
                double s1, s2, s3;
                string dScore2;
                double dScore1;
                TORSALIONode sheet32;
                switch (scriptId.ToLower())
                {
                    case "e3201":
                        sheet = SearchSheetbyname("學生BMI報表");
                        funcFieldError = "";
                        numFormatError = "";
                        aRow = 3;
                        // Rows 3 through 162 inclusive are checked.
                        while (aRow <= 162)
                        {
                            funcFieldLocation = "G" + aRow.ToString();
                            funFormFormula = SearchFunctionByFiledLocation(sheet, funcFieldLocation);
                            s1 = getFieldValue(sheet, "E" + aRow.ToString());
                            s2 = getFieldValue(sheet, "F" + aRow.ToString());
                            dScore1 = getFieldValue(sheet, funcFieldLocation);
                            dScore2 = dScore1.ToString("0.0");
                            // The expected value divides the F value by the square of the E value
                            // in metres. For example, E = 170 and F = 65 give 65 / (1.7 × 1.7) ≈
                            // 22.49, shown as "22.5".
                            s3 = s2 / ((s1 / 100.0) * (s1 / 100.0));
                            string newdScore2 = s3.ToString("0.0");
                            // The formula text must contain the literal /100)^2, so an equivalent
                            // formula written another way, for example with POWER, is marked as
                            // failing.
                            if (!funFormFormula.Contains("/100)^2") || dScore2 != newdScore2)
                                funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation);
                            if (SearchNumformat(sheet, funcFieldLocation, "0.0", true) == null && SearchNumformat(sheet, funcFieldLocation, "0.0_", false) == null)
                                numFormatError = RegulateLocationRange(numFormatError, funcFieldLocation);

                            aRow++;
                        }
                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未正確計算每位學生的BMI值：" + funcFieldError, scoreQ, "學生BMI報表=Range=" + funcFieldError));
                        if (numFormatError.Length > 0)
                            resultInfos.Add(new ResultInfo("未設定欄值數值格式為「數值」，小數位數為 1：" + numFormatError, scoreQ, "學生BMI報表=Range=" + numFormatError));
                        break;
                    case "e3202":
                        TORSALIONode sheet3201 = SearchSheetbyname("學生BMI報表");
                        funcFieldError = "";
                        numFormatError = "";
                        aRow = 3;
                        while (aRow <= 162)
                        {
                            funcFieldLocation = "H" + aRow.ToString();
                            funFormFormula = SearchFunctionByFiledLocation(sheet3201, funcFieldLocation);
                            s1 = getFieldValue(sheet3201, "G" + aRow.ToString());
                            string xdScore2k = "";
                            // The flag is expected only when the index is strictly above 24. A
                            // value of 24.0 expects an empty cell, while 24.1 expects the
                            // full-width star.
                            if (s1 > 24)
                                xdScore2k = "＊";
                            string dScore2k = getFieldValueString(sheet3201, funcFieldLocation);
                            
                            // The formula must contain IF and the full-width star, and the shown
                            // text must equal the expected flag. For example, a half-width
                            // asterisk fails both tests.
                            if (!(funFormFormula.Contains("IF") && funFormFormula.Contains("＊")) || xdScore2k != dScore2k)
                                funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation);

                            aRow++;
                        }

                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未在「註記」欄位的儲存格中，使用IF函數將BMI值大於24者顯示全形「＊」：" + funcFieldError, scoreQ, "學生BMI報表=Range=" + funcFieldError));

                        break;
                    case "e3203":
                        // Each summary cell is checked for one exact formula text on the analysis
                        // sheet.
                        TORSALIONode function1=
                        SearchFunctionfixed(SearchSheetbyname("學生BMI分析"), "C2", "COUNTA(姓名)");
                        if (function1 == null)
                            resultInfos.Add(new ResultInfo("未在C2儲存格中，使用COUNTA函數和「姓名」範圍名稱計算量測總人數", scoreQ, "學生BMI分析=C2=C2"));
                        break;
                    case "e3204":
                        TORSALIONode function2 =
                       SearchFunctionfixed(SearchSheetbyname("學生BMI分析"), "C3", "COUNTIF(註記,\"＊\")");
                        if (function2 == null)
                            resultInfos.Add(new ResultInfo("未在C3儲存格中，使用COUNTIF函數計算註記「＊」的人數", scoreQ, "學生BMI分析=C3=C3"));
                        break;
                    case "e3205":

                        TORSALIONode sheet205 = SearchSheetbyname("學生BMI分析");
                        if (SearchFunctionfixed(sheet205, "C7", "MAX(體重)") == null)
                            resultInfos.Add(new ResultInfo("未在C7儲存格中，使用MAX函數和「體重」範圍名稱顯示體重最大值", scoreQ, "學生BMI分析=C7=C7"));
                        if (SearchFunctionfixed(sheet205, "C8", "MAX(身高)") == null)
                            resultInfos.Add(new ResultInfo("未在C8儲存格中，使用MAX函數和「身高」範圍名稱顯示身高最大值", scoreQ, "學生BMI分析=C8=C8"));
                        break;
                    case "e3206":
                        TORSALIONode sheet206 = SearchSheetbyname("學生BMI分析");
                        if (SearchFunctionfixed(sheet206, "D7", "MIN(體重)") == null)
                            resultInfos.Add(new ResultInfo("未在D7儲存格中，使用MIN函數和「體重」範圍名稱顯示體重最小值", scoreQ, "學生BMI分析=D7=D7"));
                        if (SearchFunctionfixed(sheet206, "D8", "MIN(身高)") == null)
                            resultInfos.Add(new ResultInfo("未在D8儲存格中，使用MIN函數和「身高」範圍名稱顯示身高最小值", scoreQ, "學生BMI分析=D8=D8"));
                        break;
                    case "e3207":
                        TORSALIONode sheet207 = SearchSheetbyname("學生BMI分析");
                        if (SearchFunctionfixed(sheet207, "E7", "AVERAGE(體重)") == null)
                            resultInfos.Add(new ResultInfo("未在E7儲存格中，使用AVERAGE函數和「體重」範圍名稱顯示體重平均值", scoreQ, "學生BMI分析=E7=E7"));
                        if (SearchFunctionfixed(sheet207, "E8", "AVERAGE(身高)") == null)
                            resultInfos.Add(new ResultInfo("未在E8儲存格中，使用AVERAGE函數和「身高」範圍名稱顯示身高平均值", scoreQ, "學生BMI分析=E8=E8"));
                        break;
                    case "e3208":
                        sheet32 = SearchSheetbyname("學生BMI分析");
                        funcFieldError = "";
                        // Expected averages per class row are stored as one-decimal strings keyed
                        // by row number, 3 through 10.
                        var dicS2 = new Dictionary<int, string>();
                        dicS2.Add(3, "23.2");
                        dicS2.Add(4, "22.6");
                        dicS2.Add(5, "22.8");
                        dicS2.Add(6, "24.0");
                        dicS2.Add(7, "24.0");
                        dicS2.Add(8, "22.9");
                        dicS2.Add(9, "22.2");
                        dicS2.Add(10, "24.0");
                        aRow = 3;
                        while (aRow <= 10)
                        {
                            funcFieldLocation = "J" + aRow.ToString();
                            funFormFormula = SearchFunctionByFiledLocation(sheet32, funcFieldLocation);
                            dScore1 = getFieldValue(sheet32, funcFieldLocation);
                            // The formula must start with AVERAGEIF(班級 and end with ,BMI).
                            // Anything between, such as the criterion reference, is accepted, as
                            // long as the shown value also matches the stored figure.
                            if (!(funFormFormula.StartsWith("AVERAGEIF(班級") && funFormFormula.EndsWith(",BMI)")) || dScore1.ToString("0.0") != dicS2[aRow])
                                funcFieldError = RegulateLocationRange(funcFieldError, funcFieldLocation);
                            aRow++;
                        }
                        if (funcFieldError.Length > 0)
                            resultInfos.Add(new ResultInfo("未使用AVERAGEIF函數和「班級、BMI」範圍名稱計算每一個班級的平均BMI值：" + funcFieldError, scoreQ, "學生BMI分析=Range=" + funcFieldError));
                        break;
                    case "e3209":
                        TORSALIONode sheet209 = SearchSheetbyname("學生BMI分析");
                        string funcFieldError209 = "";
                        // Expected ranks per class row are stored as whole-number strings. The
                        // shown value is formatted with "0" before comparing.
                        var dicS209 = new Dictionary<int, string>();
                        dicS209.Add(3, "4");
                        dicS209.Add(4, "7");
                        dicS209.Add(5, "6");
                        dicS209.Add(6, "3");
                        dicS209.Add(7, "1");
                        dicS209.Add(8, "5");
                        dicS209.Add(9, "8");
                        dicS209.Add(10, "2");
                        int aRow209 = 3;
                        while (aRow209 <= 10)
                        {
                            string funcFieldLocation209 = "K" + aRow209.ToString();
                            string funFormFormula209 = SearchFunctionByFiledLocation(sheet209, funcFieldLocation209);
                            double dScore1209 = getFieldValue(sheet209, funcFieldLocation209);
                            // Dollar signs are stripped before looking for J3:J10, so absolute and
                            // relative references both pass.
                            if (!(funFormFormula209.Contains("RANK.EQ") && funFormFormula209.Replace("$", "").Contains("J3:J10")) || dScore1209.ToString("0") != dicS209[aRow209])
                                funcFieldError209 = RegulateLocationRange(funcFieldError209, funcFieldLocation209);
                            aRow209++;
                        }
                        if (funcFieldError209.Length > 0)
                            resultInfos.Add(new ResultInfo("未使用RANK.EQ函數顯示每一個班級的平均BMI值排名：" + funcFieldError209, scoreQ, "學生BMI分析=Range=" + funcFieldError209));
                        break;
                    case "e3210":
                        TORSALIONode sheet208 = SearchSheetbyname("學生BMI分析");
                        string function1C12 = SearchFunctionByFiledLocation(sheet208, "C12");
                        string function2D12 = SearchFunctionByFiledLocation(sheet208, "D12");
                        // Only the leading part of each lookup formula is compared, up to the
                        // column index. The final match-type argument is not compared.
                        if (!function1C12.StartsWith("VLOOKUP(B12,BMI清單,4"))
                            resultInfos.Add(new ResultInfo("未在C12儲存格中，使用VLOOKUP函數和「BMI清單」名稱範圍，查詢學生「林佩君」的「BMI」的內容", scoreQ, "學生BMI分析=C12=C12"));
                        if (!function2D12.StartsWith("VLOOKUP(B12,BMI清單,5"))
                            resultInfos.Add(new ResultInfo("未在D12儲存格中，使用VLOOKUP函數和「BMI清單」名稱範圍，查詢學生「林佩君」的「註記」的內容", scoreQ, "學生BMI分析=D12=D12"));
                        break;
                }
            }
            catch
            {
                resultInfos.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            return resultInfos;
        }
        #endregion

        #region Core



        /// <summary>
        /// SearchValuesByNodeName
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public string SearchValuesByNodeName(TORSALIONode StartNode, string NodeName)
        {
            // The values of all matching descendants are joined in the order the search returns
            // them, with no separator. No matches gives an empty string, never null.
            string Values = "";
            List<TORSALIONode> sii = TORSALIONodeHelper.SearchNodesByName(StartNode, NodeName);
            foreach (var s in sii)
            {
                if (s != null)
                    Values = Values + s.value;
            }

            return Values;
        }

        /// <summary>
        /// SearchFunctionByFiledLocation
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="FieldLocation"></param>
        /// <returns></returns>
        static string SearchFunctionByFiledLocation(TORSALIONode StartNode, string FieldLocation)
        {
            // The search first climbs to the topmost ancestor, so the cell is looked up from the
            // root of the tree, not from the node passed in. A null start node throws here, and
            // the caller's catch handles it.
            while (StartNode.ParentNode != null)
            {
                StartNode = StartNode.ParentNode;
            }
            // The cell is found by its r address, and its f child holds the formula text.
            TORSALIONode c = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);

            TORSALIONode cNode = TORSALIONodeHelper.SearchNodeByName(c, "f");
            if (cNode != null)
            {
                // An empty f element with an si attribute is a shared-formula member. The text is
                // taken from another f element with the same si that has text, which is the
                // group's master formula written for the master cell.
                if (string.IsNullOrEmpty(cNode.value))
                {
                    TORSALIOAttribute si = cNode.attributes.Find(cNode.ByAttrName("si"));
                    if (si != null)
                    {
                        List<TORSALIONode> fNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "f");
                        foreach (var fNode in fNodes)
                        {
                            TORSALIOAttribute fsi = fNode.attributes.Find(fNode.ByAttrName("si"));
                            if (fsi != null)
                                if (fsi.value == si.value)
                                    if (!string.IsNullOrEmpty(fNode.value))
                                        return fNode.value;
                        }
                    }
                }
                else
                {
                    return cNode.value;
                }
            }
            // An empty string is returned when there is no cell, no formula or no master text.
            // Callers can therefore call Contains or StartsWith without a null check.
            return "";
        }

        /// <summary>
        /// getFieldValue
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="FieldLocation"></param>
        /// <returns></returns>
        public static double getFieldValue(TORSALIONode StartNode, string FieldLocation)
        {
            TORSALIONode i = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            // Any cell carrying a t type attribute, such as shared string, boolean or error,
            // returns -1 instead of a number. A plain numeric cell has no t attribute.
            if (i != null && i.attributes.Find(i.ByAttrName("t")) != null)
            {
                return -1;
            }
            else
            {
                if (i != null)
                {
                    TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(i, "v");
                    if (v != null && v.value != "#DIV/0!")
                    {
                        return Convert.ToDouble(v.value);
                    }
                }
                // A missing cell, a cell without v, or the #DIV/0! text all return 0.
                return 0;
            }
        }

        /// <summary>
        /// getFieldValueString
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="FieldLocation"></param>
        /// <returns></returns>
        public static string getFieldValueString(TORSALIONode StartNode, string FieldLocation)
        {
            TORSALIONode i = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            if (i != null)
            {
                if (i.subnodes.Count > 0)
                {
                    // The last child is read because a formula cell stores f before v, so the
                    // cached value comes last.
                    string v = i.subnodes[i.subnodes.Count - 1].value;
                    if (v != null)
                    {
                        TORSALIOAttribute t = i.attributes.Find(i.ByAttrName("t"));
                        // Type s means v is an index into the shared-strings table. For example, v
                        // = 5 reads the text of the sixth si entry.
                        if (t != null && t.value == "s")
                        {
                            TORSALIONode sst = TORSALIONodeHelper.getNode("xl\\sharedStrings.xml", "sst");//共用
                            if (v != "#DIV/0!")
                            {
                                if (sst.subnodes.Count >= Convert.ToInt32(v))
                                {
                                    if (sst.subnodes[Convert.ToInt32(v)].subnodes.Count >= 0)
                                    {
                                        string xtv = sst.subnodes[Convert.ToInt32(v)].subnodes[0].value;
                                        // When the entry's first child has no text, the entry is
                                        // rich text. Its runs' t values are joined to form the
                                        // whole string.
                                        if (string.IsNullOrEmpty(xtv))
                                        {
                                            TORSALIONode txt = sst.subnodes[Convert.ToInt32(v)];
                                            List<TORSALIONode> xtts = TORSALIONodeHelper.SearchNodesByName(txt, "t");
                                            foreach (var xtt in xtts)
                                                xtv = xtv + xtt.value;
                                        }
                                        return xtv;
                                    }
                                }
                            }
                        }
                        else
                            return v;
                    }
                }
            }
            // Any path that finds no readable text ends here with an empty string.
            return "";
        }

        /// <summary>
        /// RegulateLocationRange
        /// </summary>
        /// <param name="FullLocationRange"></param>
        /// <param name="AddLocation"></param>
        /// <returns></returns>
        static string RegulateLocationRange(string FullLocationRange, string AddLocation)
        {

            // The first failing address starts the list as it is.
            if (FullLocationRange.Length == 0)
                FullLocationRange = AddLocation;
            else
            {
                if (AddLocation != "")
                {
                    try
                    {
                        // Only the last item of the list is compared with the new address, since
                        // rows usually arrive in ascending order.
                        string[] RangeStrs = FullLocationRange.Split(',');
                        string RangeEnd = RangeStrs[RangeStrs.Length - 1];
                        // The column is the first character only, so the merge logic handles
                        // single-letter columns.
                        if (RangeEnd.Substring(0, 1) == AddLocation.Substring(0, 1))
                        {
                            if (RangeEnd.Contains(":"))
                            {
                                string toRow = RangeEnd.Split(':').GetValue(1).ToString();
                                // Removing every occurrence of the column letter leaves the row
                                // digits. For example, "I5" becomes 5. Convert.ToInt16 throws
                                // above 32767, and the catch then appends with a comma.
                                int toIRow = Convert.ToInt16(toRow.Replace(toRow.Substring(0, 1), ""));
                                int adIRow = Convert.ToInt16(AddLocation.Replace(AddLocation.Substring(0, 1), ""));
                                // An address directly below the range's end extends the range. For
                                // example, "I3:I5" plus "I6" becomes "I3:I6", while "I8" is
                                // appended as ",I8".
                                if (toIRow + 1 == adIRow)
                                {
                                    string fmRow = RangeEnd.Split(':').GetValue(0).ToString();
                                    string ToRange = fmRow + ":" + AddLocation;
                                    FullLocationRange = FullLocationRange.Replace(RangeEnd, ToRange);
                                }
                                else
                                    FullLocationRange = FullLocationRange + "," + AddLocation;
                            }
                            else
                            {
                                int ADIRow = Convert.ToInt16(RangeEnd.Replace(RangeEnd.Substring(0, 1), ""));
                                int ADIRow1 = Convert.ToInt16(AddLocation.Replace(RangeEnd.Substring(0, 1), ""));
                                // Two single cells in adjacent rows join into a range. For
                                // example, "I3" plus "I4" becomes "I3:I4".
                                if (ADIRow + 1 == ADIRow1)
                                    FullLocationRange = FullLocationRange + ":" + AddLocation;
                                else
                                    FullLocationRange = FullLocationRange + "," + AddLocation;
                            }
                        }
                        else
                        {
                            FullLocationRange = FullLocationRange + "," + AddLocation;
                        }
                    }
                    catch
                    {
                        FullLocationRange = FullLocationRange + "," + AddLocation;
                    }
                }
                // A second pass sorts the whole list and merges any vertically adjacent items that
                // the tail-only step missed.
                try
                {
                    bool error = false;
                    string[] xwzs = FullLocationRange.Split(',');
                    if (!error && xwzs.Length > 1)
                    {
                        // Array.Sort orders strings as text, so "I10" sorts before "I9". Pieces
                        // that are adjacent by number are not always adjacent after sorting.
                        Array.Sort(xwzs);
                        string FullRange = "";
                        foreach (var xwz in xwzs)
                            FullRange = FullRange + (FullRange == "" ? xwz : "," + xwz);
                        List<string> AddRanges = new List<string>(FullRange.Split(','));
                        int mCount = AddRanges.Count;
                        for (int i = 0; i < AddRanges.Count; i++)
                        {
                            if (i + 1 >= AddRanges.Count)
                                break;
                            string RangeA = AddRanges[i];
                            string RangeB = AddRanges[i + 1];

                            //如RangeA="B2:C3",RangeB="B4:C5"
                            if (RangeA.Contains(":") && RangeB.Contains(":"))
                            {
                                string[] RangeA_Split = RangeA.Split(':');
                                string[] RangeB_Split = RangeB.Split(':');

                                // Two ranges merge only when all four endpoints share the same
                                // column letter and the first ends one row above where the second
                                // starts.
                                if (RangeA_Split[0].Substring(0, 1) == RangeA_Split[1].Substring(0, 1) && RangeA_Split[1].Substring(0, 1) == RangeB_Split[0].Substring(0, 1) && RangeB_Split[0].Substring(0, 1) == RangeB_Split[1].Substring(0, 1))
                                    if (Convert.ToInt32(RangeA_Split[1].Substring(1, RangeA_Split[1].Length - 1)) == (Convert.ToInt32(RangeB_Split[0].Substring(1, RangeB_Split[0].Length - 1))) - 1)
                                    {
                                        AddRanges[i] = RangeA_Split[0] + ":" + RangeB_Split[1];
                                        AddRanges.RemoveAt(i + 1);
                                        // Stepping i back re-tests the merged item against its new
                                        // neighbour, so a chain like I3, I4, I5 collapses fully
                                        // into I3:I5.
                                        i--;
                                    }
                            }

                            //如RangeA="B2",RangeB="B3"
                            else if (RangeA.Contains(":") == false && RangeB.Contains(":") == false)
                            {
                                if (RangeA.Substring(0, 1) == RangeB.Substring(0, 1) && Convert.ToInt32(RangeA.Substring(1, RangeA.Length - 1)) == (Convert.ToInt32(RangeB.Substring(1, RangeB.Length - 1)) - 1))
                                {
                                    AddRanges[i] = RangeA + ":" + RangeB;
                                    AddRanges.RemoveAt(i + 1);
                                    i--;
                                }
                            }

                            //如RangeA="B2:C3",RangeB="B4"
                            else if (RangeA.Contains(":") && RangeB.Contains(":") == false)
                            {
                                string[] RangeA_Split = RangeA.Split(':');
                                if (RangeA_Split[0].Substring(0, 1) == RangeB.Substring(0, 1) && RangeA_Split[1].Substring(0, 1) == RangeB.Substring(0, 1))
                                    if (Convert.ToInt32(RangeA_Split[1].Substring(1, RangeA_Split[1].Length - 1)) == (Convert.ToInt32(RangeB.Substring(1, RangeB.Length - 1)) - 1))
                                    {
                                        AddRanges[i] = RangeA_Split[0] + ":" + RangeB;
                                        AddRanges.RemoveAt(i + 1);
                                        i--;
                                    }
                            }

                            //如RangeA="B2",RangeB="B3:C4"
                            else if (RangeA.Contains(":") == false && RangeB.Contains(":"))
                            {
                                string[] RangeB_Split = RangeB.Split(':');
                                if (RangeB_Split[0].Substring(0, 1) == RangeA.Substring(0, 1) && RangeB_Split[1].Substring(0, 1) == RangeA.Substring(0, 1))
                                    if (Convert.ToInt32(RangeA.Substring(1, RangeA.Length - 1)) == (Convert.ToInt32(RangeB_Split[0].Substring(1, RangeB_Split[0].Length - 1)) - 1))
                                    {
                                        AddRanges[i] = RangeA + ":" + RangeB_Split[1];
                                        AddRanges.RemoveAt(i + 1);
                                        i--;
                                    }
                            }
                        }
                        //存在不同合併範圍
                        if (mCount != AddRanges.Count)
                        {
                            string NewFullRange = "";
                            foreach (var xwz in AddRanges)
                            {
                                if (xwz.Length > 0)
                                    NewFullRange = NewFullRange + (NewFullRange.Length == 0 ? xwz : "," + xwz);
                            }
                            FullLocationRange = NewFullRange;
                        }
                    }
                }
                catch { }
                // A third pass merges horizontally adjacent items that share the same rows, using
                // the letter list to compare column positions. FindIndex gives -1 for letters
                // outside A–Z.
                try
                {
                    List<string> columsABC = new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
                    List<string> AddRanges = new List<string>(FullLocationRange.Split(','));
                    int mCount = AddRanges.Count;
                    for (int i = 0; i < AddRanges.Count; i++)
                    {
                        if (i + 1 >= AddRanges.Count)
                            break;
                        string RangeA = AddRanges[i];
                        string RangeB = AddRanges[i + 1];

                        //如RangeA="B2:C3",RangeB="D2:E3"
                        if (RangeA.Contains(":") && RangeB.Contains(":"))
                        {
                            string[] RangeA_Split = RangeA.Split(':');
                            string[] RangeB_Split = RangeB.Split(':');

                            //欄合併
                            if (columsABC.FindIndex((string x) => x == RangeA_Split[1].Substring(0, 1)) == columsABC.FindIndex((string x) => x == RangeB_Split[0].Substring(0, 1)) - 1)
                                if (Convert.ToInt32(RangeA_Split[0].Substring(1, RangeA_Split[0].Length - 1)) == (Convert.ToInt32(RangeB_Split[0].Substring(1, RangeB_Split[0].Length - 1))) && Convert.ToInt32(RangeA_Split[1].Substring(1, RangeA_Split[1].Length - 1)) == (Convert.ToInt32(RangeB_Split[1].Substring(1, RangeB_Split[1].Length - 1))))
                                {
                                    AddRanges[i] = RangeA_Split[0] + ":" + RangeB_Split[1];
                                    AddRanges.RemoveAt(i + 1);
                                    i--;
                                }
                        }

                        //如RangeA="B2",RangeB="C2"
                        else if (RangeA.Contains(":") == false && RangeB.Contains(":") == false)
                        {
                            //欄合併
                            if (columsABC.FindIndex((string x) => x == RangeA.Substring(0, 1)) == (columsABC.FindIndex((string x) => x == RangeB.Substring(0, 1))) - 1)
                                if (Convert.ToInt32(RangeA.Substring(1, RangeA.Length - 1)) == Convert.ToInt32(RangeB.Substring(1, RangeB.Length - 1)))
                                {
                                    AddRanges[i] = RangeA + ":" + RangeB;
                                    AddRanges.RemoveAt(i + 1);
                                    i--;
                                }
                        }

                        //如RangeA="B2:C3",RangeB="D2"
                        else if (RangeA.Contains(":") && RangeB.Contains(":") == false)
                        {
                            string[] RangeA_Split = RangeA.Split(':');


                            //欄合併
                            if (columsABC.FindIndex((string x) => x == RangeA_Split[1].Substring(0, 1)) == (columsABC.FindIndex((string x) => x == RangeB.Substring(0, 1))) - 1)
                                if (Convert.ToInt32(RangeA_Split[1].Substring(1, RangeA_Split[1].Length - 1)) == (Convert.ToInt32(RangeA_Split[0].Substring(1, RangeA_Split[0].Length - 1))) && Convert.ToInt32(RangeA_Split[1].Substring(1, RangeA_Split[1].Length - 1)) == (Convert.ToInt32(RangeB.Substring(1, RangeB.Length - 1))))
                                {
                                    AddRanges[i] = RangeA_Split[0] + ":" + RangeB;
                                    AddRanges.RemoveAt(i + 1);
                                    i--;
                                }
                        }
                    }
                    //存在不同合併範圍
                    if (mCount != AddRanges.Count)
                    {
                        string NewFullRange = "";
                        foreach (var xwz in AddRanges)
                        {
                            if (xwz.Length > 0)
                                NewFullRange = NewFullRange + (NewFullRange.Length == 0 ? xwz : "," + xwz);
                        }
                        FullLocationRange = NewFullRange;
                    }
                }
                catch { }
            }
            // Both merge passes swallow their exceptions. If a pass fails partway, the string as
            // it stood before that pass is returned.
            return FullLocationRange;
        }

        /// <summary>
        /// SearchAlignmentStyle
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="row"></param>
        /// <param name="vertical"></param>
        /// <param name="horizontal"></param>
        /// <returns></returns>
        public TORSALIONode SearchAlignmentStyle(TORSALIONode StartNode, string row, string vertical, string horizontal)
        {
            if (StartNode != null)
            {
                // The cell's s attribute is a position in the cellXfs list of styles.xml. A cell
                // without s is not matched.
                TORSALIONode c = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (c != null)
                {
                    TORSALIOAttribute s = c.attributes.Find(c.ByAttrName("s"));
                    if (s != null)
                    {
                        string xf = s.value;
                        TORSALIONode cellXfs = TORSALIONodeHelper.getNode("xl\\styles.xml", "cellXfs");

                        if (cellXfs != null)
                        {
                            // The style index is parsed with Convert.ToInt16 and used directly as
                            // a position. A non-numeric or out-of-range value throws to the
                            // caller.
                            TORSALIONode newxf = cellXfs.subnodes[Convert.ToInt16(xf)];
                            TORSALIOAttribute verticals = TORSALIONodeHelper.SearchAttrByAttrName(newxf, "alignment", "vertical");
                            TORSALIOAttribute horizontals = TORSALIONodeHelper.SearchAttrByAttrName(newxf, "alignment", "horizontal");
                            // When both directions are given, both must match. When one is empty,
                            // only the other is tested. For example, vertical "" with horizontal
                            // center checks only horizontal centring. Both empty returns null.
                            if (vertical != "" && horizontal != "")
                            {
                                if (verticals != null && horizontals != null && verticals.value == vertical && horizontals.value == horizontal)
                                    return newxf;
                            }
                            else
                            {
                                if (vertical != "" && verticals != null && verticals.value == vertical)
                                    return newxf;
                                else if (horizontal != "" && horizontals != null && horizontals.value == horizontal)
                                    return newxf;
                            }

                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// SearchIconConditionalFormattingNew
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="ColABC"></param>
        /// <param name="RuleType"></param>
        /// <param name="Vos"></param>
        /// <param name="Icon"></param>
        /// <returns></returns>
        public string SearchIconConditionalFormattingNew(TORSALIONode StartNode, string ColABC, string RuleType, string Vos, string Icon)
        {
            // The expected lists are comma-split. An empty item skips that position's check, so
            // ",num=120,num=140" leaves the first threshold unchecked.
            List<string> Vo = Vos.Split(',').ToList<string>();
            List<string> Ic = Icon.Split(',').ToList<string>();
            if (StartNode != null)
            {
                // The extension-list sqref nodes are scanned. The first part of the range must
                // start with the column followed by 1 or 2. This is a prefix test, so "F2:F104"
                // qualifies.
                List<TORSALIONode> sqrefs = TORSALIONodeHelper.SearchNodesByName(StartNode, "xm:sqref");
                foreach (var sqref in sqrefs)
                {
                    if (string.IsNullOrWhiteSpace(sqref.value))
                        continue;
                    List<string> sqrefStr = sqref.value.Split(':').ToList<string>();
                    if (sqrefStr.Count == 0 || (!sqrefStr[0].StartsWith(ColABC + "1") && !sqrefStr[0].StartsWith(ColABC + "2")))
                        continue;
                    TORSALIONode ConditionalFormattingNode = sqref.ParentNode;
                    // The rule is searched within the sqref's parent, the conditional-formatting
                    // block, and must have the requested type.
                    TORSALIONode cfRule = TORSALIONodeHelper.SearchNodeByAttrVal(ConditionalFormattingNode, "x14:cfRule", "type", RuleType);
                    if (cfRule != null)
                    {
                        List<TORSALIONode> cfVos = TORSALIONodeHelper.SearchNodesByName(cfRule, "x14:cfvo");
                        List<TORSALIONode> cfIcons = TORSALIONodeHelper.SearchNodesByName(cfRule, "x14:cfIcon");
                        string result = "";
                        // Comparisons run only when the rule has exactly three value objects and
                        // both expected lists have three items. Otherwise the empty result is
                        // returned unchanged.
                        if (cfVos.Count == 3 && Vo.Count == 3 && Ic.Count == 3)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if (Vo[i] != "" && Vo[i].Split('=').Length > 1)
                                {
                                    string cfVoType = Vo[i].Split('=').GetValue(0).ToString();
                                    string cfVoVal = Vo[i].Split('=').GetValue(1).ToString();
                                    // For each position, the cfvo type must equal the expected
                                    // type and a gte attribute must be present. The xm:f text must
                                    // contain the expected value. Each miss appends a token
                                    // numbered from 1, such as "2條件值錯誤、".
                                    if (cfVos[i].attributes.Find(cfVos[i].ByAttrName("type")).value != cfVoType || cfVos[i].attributes.Find(cfVos[i].ByAttrName("gte")) == null)
                                        result += (i + 1).ToString() + "條件類型錯誤、";
                                    if (TORSALIONodeHelper.SearchNodeByValueContains(cfVos[i], "xm:f", cfVoVal) == null)
                                        result += (i + 1).ToString() + "條件值錯誤、";
                                }
                                if (Ic[i] != "" && Ic[i].Split('=').Length > 1)
                                {
                                    string cfIconSet = Ic[i].Split('=').GetValue(0).ToString();
                                    string cfIconId = Ic[i].Split('=').GetValue(1).ToString();
                                    // Each icon's iconSet and iconId must equal the expected pair.
                                    // A missing attribute throws when .value is read.
                                    if (cfIcons[i].attributes.Find(cfIcons[i].ByAttrName("iconSet")).value != cfIconSet || cfIcons[i].attributes.Find(cfIcons[i].ByAttrName("iconId")).value != cfIconId)
                                        result += (i + 1).ToString() + "圖示錯誤、";
                                }

                            }
                        }
                        // The first qualifying rule decides the result. An empty string means
                        // every compared item matched.
                        return result;

                    }
                }
            }

            // Null means no icon-set rule of the given type was found on the column.
            return null;
        }

        /// <summary>
        /// SearchFunctionf03_1
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="row"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public TORSALIONode SearchFunctionf03_1(TORSALIONode StartNode, string row, string function)
        {
            // The expected formula string is handed to getFunctionLockNode. A hit that is the cell
            // node itself is accepted as it is.
            TORSALIONode getFunc = getFunctionLockNode(StartNode, row, function);
            if (getFunc != null)
            {
                if (getFunc.name == "c")
                {
                    return getFunc;
                }
                else
                {
                    // Otherwise the hit is a formula node. Its parent cell's address must be one
                    // of K3 to K102.
                    TORSALIOAttribute aRow = getFunc.ParentNode.attributes.Find(getFunc.ParentNode.ByAttrName("r"));
                    for (int i = 3; i <= 102; i++)
                    {
                        if (aRow.value == "K" + i.ToString())
                        {
                            // The formula must contain a dollar sign, so a fully relative
                            // reference is rejected even if it would compute the same rank.
                            if (getFunc.value.ToUpper().Contains("$") == false)
                                return null;
                            // The _xlfn. prefix that the file format adds to newer functions and
                            // all dollar signs are stripped. The result is compared with the three
                            // accepted forms built for that row's own J cell. For example, K20
                            // with _xlfn.RANK.EQ(J20,$J$3:$J$102) matches.
                            string f1 = getFunc.value.Replace("_xlfn.", "");
                            if (f1.Replace("$", "") == "RANK.EQ(J" + i.ToString() + ",J3:J102)")
                                return getFunc;
                            else if (f1.Replace("$", "") == "RANK.EQ(J" + i.ToString() + ",J3:J102,0)")
                                return getFunc;
                            else if (f1.Replace("$", "") == "RANK.EQ(J" + i.ToString() + ",總分)")
                                return getFunc;

                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// SearchBackground
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="Chartname"></param>
        /// <param name="bgSize"></param>
        /// <param name="ParentName"></param>
        /// <returns></returns>
        public TORSALIONode SearchBackground(TORSALIONode StartNode, string Chartname, long bgSize, string ParentName)
        {
            // Every a:blip picture reference in the start node is collected.
            List<TORSALIONode> blips = TORSALIONodeHelper.SearchNodesByName(StartNode, "a:blip");
            int blip = 999;

            if (blips != null)
            {
                //回傳a:blip陣列位置編號
                for (int i = 0; i < blips.Count; i++)
                {
                    // The last blip whose great-grandparent has the given name wins. For a series
                    // picture fill that chain is blip, blipFill, spPr, series. 999 marks that none
                    // was found.
                    if (blips[i].ParentNode.ParentNode.ParentNode.name == ParentName)
                    {
                        blip = i;
                    }
                }
                if (blip != 999)
                {
                    // The blip's r:embed relationship id is passed with the chart name to
                    // SearchMediaTargetSize. The blip is returned only when the reported size
                    // equals bgSize exactly.
                    TORSALIOAttribute embId = blips[blip].attributes.Find(blips[blip].ByAttrName("r:embed"));
                    if (embId == null)
                    {
                        return null;
                    }
                    long passSize = SearchMediaTargetSize(Chartname, embId.value);
                    if (passSize == bgSize)
                    {
                        return blips[blip];
                    }
                }
                return null;
            }
            return null;
        }
        #endregion
    }
}
