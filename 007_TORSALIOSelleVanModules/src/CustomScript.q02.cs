/*
 * Grades a spreadsheet exercise about a sales-order sheet by reading the workbook's parsed XML
 * parts. q02 chooses a check by its id and locates the worksheet named 銷售訂單, falling back to
 * xl\worksheets\sheet1.xml when no sheet has that name. It then probes cell text, styles, column
 * settings and page setup, and appends a ResultInfo for each unmet requirement. Each entry carries
 * a message, this.scoreQ and a target string such as "銷售訂單=A:F=Type.Missing". Most public Search
 * helpers follow one path: the c element whose r attribute names the cell, its s attribute as an
 * index into cellXfs in xl\styles.xml, then that entry's links into fills, numFmts, cellStyles or
 * dxfs. The node-returning helpers return null for "not found", and the checks read null as an
 * unmet requirement.
 */
using TORSALIO.Core;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// 檢查項目計算
        /// </summary>
        /// <param name="scriptId">檢查項目代碼</param>
        /// <returns>檢查項目結果</returns>
        private List<ResultInfo> q02(string scriptId)
        {
            // Holds one entry per unmet requirement. A case whose checks all succeed leaves it
            // empty, and an unrecognised scriptId falls through to default and also returns it
            // empty.
            List<ResultInfo> result = new List<ResultInfo>();
            // An exception thrown by a probe or a helper is caught below and becomes one more
            // error entry instead of leaving this method. An example is a style index past the end
            // of cellXfs.
            try
            {
                switch (scriptId)
                {
                    // q02-1 checks the text import. The data must sit at the top of the sheet with
                    // its header, the 負責人 column must be left out, and the sheet must be named
                    // 銷售訂單.
                    case "q02-1":
                        {

                            string res = "";
                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            // 負責人 in E1 means the column that should have been skipped was
                            // imported.
                            TORSALIONode 怱負責人 = SearchContent(worksheet, "E1", "負責人");
                            // Header probes try two layouts, header text in row 1 or in row 3, so
                            // 訂單編號 is looked for in both A1 and A3.
                            TORSALIONode 怱訂單編號 = SearchContent(worksheet, "A1", "訂單編號");
                            TORSALIONode 怱訂單編號2 = SearchContent(worksheet, "A3", "訂單編號");

                            //逗號分隔符號
                            TORSALIONode maxvalue = SearchContent(worksheet, "D1", "訂單編號");

                            // Taken when no sheet has the required name and none of the 訂單編號
                            // probes matched. The probes are then repeated on sheet1.xml so a
                            // missing rename can be told apart from a missing import.
                            if (worksheet == null && 怱訂單編號 == null && 怱訂單編號2 == null && maxvalue == null)
                            {
                                // sheet1.xml is read directly because the sheet could not be found
                                // by name.
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                                怱訂單編號 = SearchContent(worksheet, "A1", "訂單編號");
                                怱訂單編號2 = SearchContent(worksheet, "A3", "訂單編號");
                                //逗號分隔符號
                                maxvalue = SearchContent(worksheet, "D1", "訂單編號");

                                怱負責人 = SearchContent(worksheet, "E1", "負責人");

                                // This entry is added on its own, so the fallback path can report
                                // both the extra column and the naming or import message.
                                if (怱負責人 != null)
                                {
                                    res = "儲存格不需匯入「負責人」欄\n";
                                    result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=E:E=Type.Missing"));
                                }

                                // A 訂單編號 header in the fallback sheet means the data arrived but
                                // the sheet kept another name. With no header anywhere, the whole
                                // import step is reported as missing.
                                if (怱訂單編號 != null || 怱訂單編號2 != null || maxvalue != null)
                                {

                                    res = "未將 工作表命名為「銷售訂單」\n";
                                    result.Add(new ResultInfo(res, this.scoreQ, ""));
                                }
                                else
                                {
                                    res = "未使用 逗號做為分隔符號，自A1儲存格匯入「銷售訂單.txt」文字檔，但不匯入「負責人」欄，再將工作表命名為「銷售訂單」";
                                    result.Add(new ResultInfo(res, this.scoreQ, ""));
                                }

                            }
                            else
                            {
                                // Reached when the named sheet exists. If no header probe matched
                                // there, the import itself is reported.
                                if (怱訂單編號 == null && 怱訂單編號2 == null && maxvalue == null)
                                {
                                    res = "未將 逗號做為分隔符號，自A1儲存格匯入「銷售訂單.txt」文字檔";
                                    result.Add(new ResultInfo(res, this.scoreQ, ""));
                                }


                                // This check runs independently of the one above, so a sheet can
                                // receive both entries.
                                if (怱負責人 != null)
                                {
                                    res = "儲存格不需匯入「負責人」欄";
                                    result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=E:E=Type.Missing"));
                                }

                            }
                        }
                        break;
                    // q02-2 checks the column order. All six headers must sit in columns A through
                    // F of a single header row.
                    case "q02-2":
                        {
                            string res = "";


                            // Every later case repeats this lookup and fallback, so a wrongly
                            // named sheet is still graded on its contents.
                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                            TORSALIONode 怱訂單編號 = SearchContent(worksheet, "A1", "訂單編號");
                            TORSALIONode 怱訂單日期 = SearchContent(worksheet, "B1", "訂單日期");
                            TORSALIONode 怱客戶名稱 = SearchContent(worksheet, "C1", "客戶名稱");
                            TORSALIONode 怱類別 = SearchContent(worksheet, "D1", "類別");
                            TORSALIONode 怱產品 = SearchContent(worksheet, "E1", "產品");
                            TORSALIONode 怱訂購金額 = SearchContent(worksheet, "F1", "訂購金額");

                            TORSALIONode 怱訂單編號2 = SearchContent(worksheet, "A3", "訂單編號");
                            TORSALIONode 怱訂單日期2 = SearchContent(worksheet, "B3", "訂單日期");
                            TORSALIONode 怱客戶名稱2 = SearchContent(worksheet, "C3", "客戶名稱");
                            TORSALIONode 怱類別2 = SearchContent(worksheet, "D3", "類別");
                            TORSALIONode 怱產品2 = SearchContent(worksheet, "E3", "產品");
                            TORSALIONode 怱訂購金額2 = SearchContent(worksheet, "F3", "訂購金額");

                            // Passes when all six headers are in place in row 1, or all six are in
                            // place in row 3. Example: with 產品 in D1, 類別 in E1 and nothing in row
                            // 3, neither group is complete and the message is set.
                            if ((怱訂單編號 != null && 怱訂單日期 != null && 怱客戶名稱 != null && 怱類別 != null && 怱產品 != null && 怱訂購金額 != null)
                                || (怱訂單編號2 != null && 怱訂單日期2 != null && 怱客戶名稱2 != null && 怱類別2 != null && 怱產品2 != null && 怱訂購金額2 != null))
                            {
                                
                            }
                            else
                            {
                                res = "未調整 工作表欄位順序為「訂單編號」、「訂單日期」、「客戶名稱」、「類別」、「產品」、「訂購金額」";
                            }

                            // res stays empty when the order is right. In that case nothing is
                            // added and the case ends with an empty list.
                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:F=Type.Missing"));
                                return result;
                            }
                        }
                        break;
                    // q02-3 checks the display format of the 訂單日期 column by sampling two cells.
                    case "q02-3":
                        {
                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            //mm/dd
                            TORSALIONode 怱訂單日期 = SearchNumformat(worksheet, "B10", "MM/DD", false);

                            // The false argument means SearchNumformat applies only its substring
                            // test to the upper-cased formatCode. Example: a stored "mm/dd"
                            // becomes "MM/DD" and matches, while "m/d" becomes "M/D" and fails.
                            TORSALIONode 怱訂單日期2 = SearchNumformat(worksheet, "B122", "MM/DD", false);

                            // Both sample cells, B10 and B122, must carry the format. One
                            // unformatted cell is enough to report the whole column B.
                            if (怱訂單日期 == null || 怱訂單日期2 == null)
                            {
                                res = "未設定 「訂單日期」欄值格式為「03/14」";

                            }


                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=B:B=Type.Missing"));
                                return result;
                            }

                        }
                        break;
                    // q02-4 checks the 訂購金額 column for an accounting format with no decimals,
                    // sampled at F10 and F22.
                    case "q02-4":
                        {
                            string res = "";

                             TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                             if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            //需求$
                            TORSALIONode 怱訂購金額01 = SearchNumformat(worksheet, "F10", "$* #,##0_", false);
                            // Three kinds of test are tried on each sample cell. The first two
                            // match the currency symbol written bare or in quotes. SearchNumformat
                            // can only succeed when the cell's numFmtId has an entry under
                            // numFmts, so the id-based probes with "42" cover cells whose id has
                            // no such entry. The last pair compares full four-section format
                            // codes.
                            TORSALIONode 怱訂購金額02 = SearchNumformat(worksheet, "F22", "$* #,##0_", false);

                            TORSALIONode 怱訂購金額11 = SearchNumformat(worksheet, "F10", "\"$\"* #,##0_", false);
                            TORSALIONode 怱訂購金額12 = SearchNumformat(worksheet, "F22", "\"$\"* #,##0_", false);

                            TORSALIONode 怱訂購金額21 = SearchNumformatId(worksheet, "F10", "42");
                            TORSALIONode 怱訂購金額22 = SearchNumformatId(worksheet, "F22", "42");

                            TORSALIONode 怱訂購金額31 = SearchNumformat(worksheet, "F10", "_-$* #,##0_-;-$* #,##0_-;_-$* \" - \"??_-;_-@_-",false);
                            TORSALIONode 怱訂購金額32 = SearchNumformat(worksheet, "F22", "_-\"$\"* #,##0_-;\\-\"$\"* #,##0_-;_-\"$\"* \"-\"??_-;_-@_-",false);
                            // The nesting sets the message only when all eight probes are null, so
                            // any single match on either cell passes. Example: F10 with code
                            // _-"$"* #,##0_-;... is unchanged by upper-casing and contains "$"*
                            // #,##0_, so 怱訂購金額11 is non-null and nothing is added.
                            if (怱訂購金額01 == null && 怱訂購金額02 == null)
                            {
                                if (怱訂購金額11 == null && 怱訂購金額12 == null)
                                {
                                    if (怱訂購金額21 == null && 怱訂購金額22 == null)
                                    {
                                        if (怱訂購金額31 == null && 怱訂購金額32 == null)
                                        {
                                            res = "未設定 「訂購金額」欄值使用「會計專用」數值格式，減少小數位數為0位小數";
                                        }

                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=F:F=Type.Missing"));
                                return result;
                            }
                        }
                        break;
                    // q02-5 checks the sort by 類別 and then by 訂單日期. It spot-checks the customer
                    // name held in C11, C50 and C111.
                    case "q02-5":
                        {
                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            TORSALIONode 怱C11 = SearchContent(worksheet, "C11", "皓國廣兌");
                            TORSALIONode 怱C50 = SearchContent(worksheet, "C50", "威航運銷公司");
                            TORSALIONode 怱C111 = SearchContent(worksheet, "C111", "皓國廣兌");

                            // This is the second accepted set of expected names for the same three
                            // cells.
                            TORSALIONode 怱C11_0 = SearchContent(worksheet, "C11", "新天地");
                            TORSALIONode 怱C50_0 = SearchContent(worksheet, "C50", "茶達有限公司");
                            TORSALIONode 怱C111_0 = SearchContent(worksheet, "C111", "茶達有限公司");
                            // The case fails only when each of the two sets has at least one cell
                            // that does not match. Example: if C50 misses in the first set and C11
                            // misses in the second, the message is set.
                            if (怱C11 == null || 怱C50 == null || 怱C111 == null)
                            {
                                if (怱C11_0 == null || 怱C50_0 == null || 怱C111_0 == null)
                                {
                                    res = "未將 工作表依照「類別」遞增排序，如「類別」相同，則依「訂單日期」由最舊到最新排序";
                                }

                            }

                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:F=Type.Missing"));
                                return result;
                            }
                        }
                        break;
                    // q02-6 checks that the blank order numbers in column A were filled as a
                    // series with step 1, spot-checked at A22, A55 and A111.
                    case "q02-6":
                        {

                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            TORSALIONode 怱A22 = SearchContent(worksheet, "A22", "DRB0021");
                            TORSALIONode 怱A55 = SearchContent(worksheet, "A55", "AKD0016");
                            TORSALIONode 怱A111 = SearchContent(worksheet, "A111", "CDR0018");

                            // In this second accepted set, each expected number is 2 lower than in
                            // the first set, for example DRB0019 against DRB0021.
                            TORSALIONode 怱A22_0 = SearchContent(worksheet, "A22", "DRB0019");
                            TORSALIONode 怱A55_0 = SearchContent(worksheet, "A55", "AKD0014");
                            TORSALIONode 怱A111_0 = SearchContent(worksheet, "A111", "CDR0016");
                            // Either complete set passes. The message is set only when both sets
                            // have a mismatch.
                            if (怱A22 == null || 怱A55 == null || 怱A111 == null)
                            {
                                if (怱A22_0 == null || 怱A55_0 == null || 怱A111_0 == null)
                                {
                                    res = "未利用 填滿數列功能，根據等差級數，間距值為1，填滿A欄「訂單編號」下方空白儲存格";
                                }

                            }

                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:A=Type.Missing"));
                                return result;
                            }

                        }
                        break;
                    // q02-7 checks that a table style was applied and the table was then turned
                    // back into a plain range. It does this by reading the fills left on the
                    // cells, not by looking at any table definition.
                    case "q02-7":
                        {

                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            //表格樣式中等19 
                            TORSALIONode 怱A1_1 = SearchTableStyle(worksheet, "A1", "7", "");
                            // For a header in row 1, A1 must have a fill with theme 7, and A2 a
                            // fill with theme 0 whose tint truncates to -0.2. A3 must have
                            // patternType none. The next three probes repeat the same pattern two
                            // rows lower for a header in row 3.
                            TORSALIONode 怱A2_1 = SearchTableStyle(worksheet, "A2", "0", "-0.2");
                            TORSALIONode 怱A3_1 = SearchTableStyle(worksheet, "A3", "none", "");

                            TORSALIONode 怱A3_2 = SearchTableStyle(worksheet, "A3", "7", "");
                            TORSALIONode 怱A4_2 = SearchTableStyle(worksheet, "A4", "0", "-0.2");
                            TORSALIONode 怱A5_2 = SearchTableStyle(worksheet, "A5", "none", "");

                            TORSALIONode 怱訂單日期 = SearchContent(怱A1_1, "A1", "訂單日期");
                            TORSALIONode 怱訂單日期1 = SearchContent(怱A1_1, "B1", "訂單日期");

                            TORSALIONode 怱訂單日期2 = SearchContent(怱A1_1, "A3", "訂單日期");
                            TORSALIONode 怱訂單日期3 = SearchContent(怱A1_1, "B3", "訂單日期");

                            // res2 is the target range sent with a failure. It defaults to A1
                            // through F126 and moves to A3 through F128 when the row-3 header
                            // probes match instead.
                            string res2 = "銷售訂單=A1=F126";
                            if ((怱訂單日期 != null || 怱訂單日期1 != null))
                            {
                                res2 = "銷售訂單=A1=F126";
                            }
                            else if (怱訂單日期2 != null || 怱訂單日期3 != null)
                            {
                                res2 = "銷售訂單=A3=F128";
                            }
                            // The message is set only when both layouts have at least one fill
                            // probe unmatched.
                            if (怱A1_1 == null || 怱A2_1 == null || 怱A3_1 == null)
                            {
                                if (怱A3_2 == null || 怱A4_2 == null || 怱A5_2 == null)
                                {
                                    res = "未設定 工作表內容格式化為表格，套用「表格樣式中等深淺19」表格樣式。再轉換為一般範圍";
                                }
                            }

                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, res2));
                                return result;
                            }
                        }
                        break;
                    // q02-8 checks column widths and horizontal alignment. The widths are 14, 8,
                    // 16, hidden, 12 and 10 for columns A to F.
                    case "q02-8":
                        {
                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            // Columns are addressed by their 1-based index in the col element's
                            // min and max attributes, so "1" is column A. Widths are floored
                            // before comparing, so a stored 14.63 counts as 14.
                            TORSALIONode 怱A1col = SearchColWidth(worksheet, "1", "1", 14);
                            TORSALIONode 怱B1col = SearchColWidth(worksheet, "2", "2", 8);
                            TORSALIONode 怱C1col = SearchColWidth(worksheet, "3", "3", 16);
                            TORSALIONode 怱E1col = SearchColWidth(worksheet, "5", "5", 12);
                            TORSALIONode 怱F1col = SearchColWidth(worksheet, "6", "6", 10);
                            // Column D is graded by its hidden flag rather than by a width value.
                            TORSALIONode 怱D1col = SearchColWidthHidden(worksheet, "4", "4", "hidden");

                            // Column F is sampled at F3, F55 and F122 for left alignment. The
                            // other columns are sampled at A3, B3, C80 and E119 for centered
                            // alignment.
                            TORSALIONode 怱F1水平靠左 = SearchAlignmentStyle(worksheet, "F3", "center", "left");
                            TORSALIONode 怱F2水平靠左 = SearchAlignmentStyle(worksheet, "F55", "center", "left");
                            TORSALIONode 怱F3水平靠左 = SearchAlignmentStyle(worksheet, "F122", "center", "left");

                            TORSALIONode 怱水平置中 = SearchAlignmentStyle(worksheet, "A3", "center", "center");
                            TORSALIONode 怱水平置中1 = SearchAlignmentStyle(worksheet, "B3", "center", "center");
                            TORSALIONode 怱水平置中3 = SearchAlignmentStyle(worksheet, "C80", "center", "center");
                            TORSALIONode 怱水平置中2 = SearchAlignmentStyle(worksheet, "E119", "center", "center");

                            // When every probe fails, one combined entry is added, so an untouched
                            // sheet yields a single message.
                            if (怱A1col == null && 怱B1col == null && 怱C1col == null && 怱D1col == null && 怱E1col == null &&
                                怱F1col == null && 怱F1水平靠左 == null && 怱F2水平靠左 == null && 怱F3水平靠左 == null && 怱水平置中 == null &&
                                怱水平置中1 == null && 怱水平置中3 == null && 怱水平置中2 == null)
                            {

                                res = "未將 欄寬分別設定為14、8、16、0、12及10。除F欄儲存格水平靠左對齊外，其餘各欄儲存格水平置中對齊";
                                result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:F=Type.Missing"));

                            }
                            else
                            {
                                // Otherwise each failed group adds its own entry with its own
                                // target columns. The groups are the widths (A:F), left alignment
                                // in F (F:F) and centering (A:E).
                                if (怱A1col == null || 怱B1col == null || 怱C1col == null || 怱D1col == null || 怱E1col == null || 怱F1col == null)
                                {
                                    res = "未將 欄寬分別設定為14、8、16、0、12及10\n";
                                    result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:F=Type.Missing"));
                                }
                                
                                if (怱F1水平靠左 == null || 怱F2水平靠左 == null || 怱F3水平靠左 == null)
                                {
                                    res =  "未將 F欄儲存格水平靠左對齊\n";
                                    result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=F:F=Type.Missing"));
                                }
                                
                                if (怱水平置中 == null || 怱水平置中1 == null || 怱水平置中3 == null || 怱水平置中2 == null)
                                {
                                    res =  "未將 各欄儲存格水平置中對齊（除了F欄以外）\n";
                                    result.Add(new ResultInfo(res, this.scoreQ, "銷售訂單=A:E=Type.Missing"));
                                }

                            }
                        }
                        break;
                    // q02-9 checks a three-symbol icon set on 訂購金額. It needs a green check at 95
                    // percent or more, a red cross below 5 percent, and no icon in between.
                    case "q02-9":
                        {
                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            // F4:F128 fits a header in row 3 and is tried first; F2:F126 fits a
                            // header in row 1. When both calls return null, no matching icon-set
                            // rule was found and the full message is used.
                            string res2 = SearchIconConditionalFormatting(worksheet, "F4:F128", "iconSet", "3Symbols", "", "", "percent", "5", "percent", "95", "3Symbols", "0", "NoIcons", "0", "3Symbols", "2");
                            if (res2 == null)
                            {
                                res2 = SearchIconConditionalFormatting(worksheet, "F2:F126", "iconSet", "3Symbols", "", "", "percent", "5", "percent", "95", "3Symbols", "0", "NoIcons", "0", "3Symbols", "2");
                            }
                            if (res2 == null)
                            {
                                res = "未設定 「三符號(圓框)」圖示集設定「訂購金額」欄值的格式化條件：大於或等於95%，則顯示綠色核取符號圖示「V(圓框)」；小於5%，則顯示紅色十字符號圖示「×(圓框)」；其餘不顯示任何圖示";

                            }
                            else
                            {
                                // A non-null res2 is scanned for marker substrings, and each
                                // marker adds one specific message. Upper-casing leaves these
                                // markers unchanged because their Latin letters are already upper
                                // case. If no marker is present, res stays empty and the case
                                // passes.
                                if (res2.ToUpper().Contains("B條件值錯誤"))
                                {
                                    res += "未設定 條件值小於5%\n";
                                }
                                if (res2.ToUpper().Contains("C條件值錯誤"))
                                {
                                    res += "未設定 條件值大於或等於95%\n";
                                }
                                if (res2.ToUpper().Contains("A圖示錯誤"))
                                {
                                    res += "未設定 條件顯示紅色十字符號圖示「×(圓框)」\n";
                                }
                                if (res2.ToUpper().Contains("B其餘不顯示任何圖示"))
                                {
                                    res += "未設定 其餘不顯示任何圖示\n";
                                }
                                if (res2.ToUpper().Contains("C圖示錯誤"))
                                {
                                    res += "未設定 條件顯示綠色核取符號圖示「V(圓框)」\n";
                                }
                            }
                            // These probes decide which target range accompanies a failure. The
                            // rule is the same as in q02-7: F2 through F126 by default, or F4
                            // through F128 when 訂單日期 is found only in row 3.
                            TORSALIONode 怱訂單日期 = SearchContent(worksheet, "A1", "訂單日期");
                            TORSALIONode 怱訂單日期1 = SearchContent(worksheet, "B1", "訂單日期");

                            TORSALIONode 怱訂單日期2 = SearchContent(worksheet, "A3", "訂單日期");
                            TORSALIONode 怱訂單日期3 = SearchContent(worksheet, "B3", "訂單日期");

                            string res3 = "銷售訂單=F2=F126";
                            if ((怱訂單日期 != null || 怱訂單日期1 != null))
                            {
                                res3 = "銷售訂單=F2=F126";
                            }
                            else if (怱訂單日期2 != null || 怱訂單日期3 != null)
                            {
                                res3 = "銷售訂單=F4=F128";
                            }
                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, res3));
                                return result;
                            }
                        }
                        break;
                    // q02-10 checks four page-setup items: landscape orientation, row 1 repeated
                    // as print titles, a page header with the sheet name and page number, and
                    // horizontal centering on the page.
                    case "q02-10":
                        {
                            string res = "";

                            TORSALIONode worksheet = SearchSheetbyname("銷售訂單");
                            if (worksheet == null)
                                worksheet = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");

                            // All three start as null so that a missing worksheet counts as all
                            // three items unmet.
                            TORSALIONode 怱橫向列印 = null;
                            TORSALIONode 怱列印標題 = null;
                            TORSALIONode 怱頁面格式 = null;

                            //列印橫向
                            if (worksheet != null)
                            {
                                 // 怱列印標題 actually holds the horizontalCentered probe, so it drives
                                 // the centering message further down, not the print-title one.
                                 怱橫向列印 = TORSALIONodeHelper.SearchNodeByAttrVal(worksheet, "pageSetup", "orientation", "landscape");
                                 怱列印標題 = TORSALIONodeHelper.SearchNodeByAttrVal(worksheet, "printOptions", "horizontalCentered", "1");
                                 // In the oddHeader text, &A inserts the sheet name, &R starts the
                                 // right-hand section and &P inserts the page number. These are
                                 // Excel's header codes.
                                 怱頁面格式 = TORSALIONodeHelper.SearchNodeByValueContains(worksheet, "oddHeader", "&A&R第 &P 頁");

                            }
                            //列印標題
                            TORSALIONode 怱A1toA1print = null;
                            // Print titles are stored as a definedName, so this probe searches
                            // rootNode instead of the worksheet. A value containing 銷售訂單!$1:$1
                            // means row 1 repeats on every printed page.
                            if (rootNode != null)
                            {
                                怱A1toA1print = TORSALIONodeHelper.SearchNodeByValueContains(rootNode, "definedName", "銷售訂單!$1:$1");
                            }
                            

                            // When all four items are missing, one summary message is used.
                            // Otherwise a message for each missing item is concatenated into a
                            // single entry, each ending in a newline.
                            if (怱橫向列印 == null && 怱列印標題 == null && 怱A1toA1print == null && 怱頁面格式 == null)
                            {
                                res = "未設定 列印頁面方向為橫向，列印標題為前 1 列，頁首格式為「銷售訂單,第 1 頁」，水平置中";
                            }
                            else
                            {
                                if (怱橫向列印 == null)
                                {
                                    // Plain assignment is enough here because this is the first
                                    // message that can be added in this branch.
                                    res = "未設定 列印頁面方向為橫向\n";

                                }
                                
                                if (怱A1toA1print == null)
                                {
                                    res += "未設定 列印標題為前 1 列\n";
                                    
                                }
                                
                                if (怱頁面格式 == null)
                                {
                                    res += "未設定 頁首格式為「銷售訂單,第 1 頁」\n";
                                }
                                
                                if (怱列印標題 == null)
                                {
                                    res += "未設定 頁面水平置中\n";
                                }
                                
                            }

                            if (!string.IsNullOrEmpty(res))
                            {
                                result.Add(new ResultInfo(res, this.scoreQ, ""));
                                return result;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // The error entry is appended after any entries already added before the
                // exception, so the list can hold partial results followed by this marker.
                result.Add(new ResultInfo("結果錯誤*", this.scoreQ, ""));
            }
            return result;
        }

        /// <summary>
        /// 搜尋上下左右邊界範圍
        /// </summary>
        /// <param name="StartNode">根節點</param>
        /// <param name="left">左</param>
        /// <param name="right">右</param>
        /// <param name="top">上</param>
        /// <param name="bottom">下</param>
        /// <returns>符合的數值</returns>
        public TORSALIONode SearchpageMargins(TORSALIONode StartNode, double left, double right, double top, double bottom)
        {

            // The method compares the four pageMargins attributes with the given values. It
            // returns StartNode when all four match and null otherwise, including when StartNode
            // is null.
            if (StartNode != null)
            {
                // Arguments are treated as centimeters and divided by 2.54 to get inches, the unit
                // that pageMargins stores. Both sides are then scaled by 1000 and floored, so they
                // are compared at three decimal places.
                double centimeter = 2.54;

                // Example: left 1.9 gives 1.9 / 2.54 = 0.74803. Times 1000 that is 748.03, which
                // floors to 748. A stored "0.748031496062992" also floors to 748, so the two
                // match.
                int itleft = Convert.ToInt16(Math.Floor((left / centimeter) * 1000));
                int itright = Convert.ToInt16(Math.Floor((right / centimeter) * 1000));
                int ittop = Convert.ToInt16(Math.Floor((top / centimeter) * 1000));
                int itbottom = Convert.ToInt16(Math.Floor((bottom / centimeter) * 1000));

                // Each attribute is looked up by name on the pageMargins element under StartNode.
                TORSALIOAttribute leftNode = TORSALIONodeHelper.SearchAttrByAttrName(StartNode, "pageMargins", "left");
                TORSALIOAttribute rightNode = TORSALIONodeHelper.SearchAttrByAttrName(StartNode, "pageMargins", "right");
                TORSALIOAttribute topNode = TORSALIONodeHelper.SearchAttrByAttrName(StartNode, "pageMargins", "top");
                TORSALIOAttribute bottomNode = TORSALIONodeHelper.SearchAttrByAttrName(StartNode, "pageMargins", "bottom");


                int nodeleft = Convert.ToInt16(Math.Floor((Convert.ToDouble(leftNode.value) * 1000)));
                int noderight = Convert.ToInt16(Math.Floor((Convert.ToDouble(rightNode.value) * 1000)));
                int nodetop = Convert.ToInt16(Math.Floor((Convert.ToDouble(topNode.value) * 1000)));
                int nodebottom = Convert.ToInt16(Math.Floor((Convert.ToDouble(bottomNode.value) * 1000)));

                // All four must agree. A single margin that differs in the third decimal place
                // returns null.
                if (itleft == nodeleft && itright == noderight && ittop == nodetop && itbottom == nodebottom)
                {
                    return StartNode;

                }

            }
            return null;
        }

        /// <summary>
        /// 搜尋比較運算子規則的設定
        /// </summary>
        /// <param name="StartNode">解壓縮的起點</param>
        /// <param name="sqref">設定的範圍</param>
        /// <param name="Operator">運算子</param>
        /// <param name="formula">條件值</param>
        /// <param name="fontbold">粗體加顏色</param>
        /// <param name="fontColor">字型顏色</param>
        /// <returns>符合的值</returns>
        public string SearchConditionalFormatting(TORSALIONode StartNode, string sqref, string Operator, string formula, string fontbold, string fontColor)
        {
            // Problem messages are collected here, separated by commas. An empty string on return
            // means the formula, bold and color checks all passed.
            string result = "";
            if (StartNode != null)
            {
                // sqref 區域，
                TORSALIONode sqrefNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "conditionalFormatting", "sqref", sqref);
                // The range is matched by exact text of the sqref attribute, so "F2:F126" does not
                // match a rule stored for "F2:F127".
                if (sqrefNode != null)
                {
                    // Operator 運算子
                    TORSALIONode OperatorNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "cfRule", "operator", Operator);
                    // The cfRule is found by its operator attribute. Its first child's text is
                    // taken as the formula and compared exactly with formula, so "100" matches
                    // only a stored "100".
                    if (OperatorNode != null)
                    {
                        string formulaNode = OperatorNode.subnodes[0].value;
                        if (formulaNode != formula)
                        {
                            result += "條件值錯誤,";

                        }
                        //formula 條件值

                        //介面 dxf格式設定

                        TORSALIOAttribute dxfNode = OperatorNode.attributes.Find(sqrefNode.ByAttrName("dxfId"));
                        // dxfId is a position in the dxfs list of xl\styles.xml, so a value of 2
                        // selects the third differential format.
                        if (dxfNode != null)
                        {
                            int dxfNo = Convert.ToInt16(dxfNode.value);
                            TORSALIONode dxfRoot = TORSALIONodeHelper.getNode(@"xl\styles.xml", "dxfs");
                            if (dxfRoot != null)
                            {
                                TORSALIONode Fontnode = dxfRoot.subnodes[dxfNo];

                                //格式<b val="0"/>
                                int i = 0;
                                // With fontbold set to "b", both bold and a matching rgb color are
                                // required. With any other value, only the color is checked.
                                if (fontbold == "b")
                                {
                                    // An element written as <b/> counts as bold. <b val="0"/>
                                    // explicitly turns bold off, so it is rejected even though a b
                                    // element exists.
                                    if (TORSALIONodeHelper.SearchNodeByName(Fontnode, "b") != null && TORSALIONodeHelper.SearchNodeByAttrVal(Fontnode, "b", "val", "0") == null)
                                    {
                                        i++;
                                    }
                                    else
                                    {
                                        result += "無設定粗體,";
                                       
                                    }
                                    TORSALIOAttribute colorNode = TORSALIONodeHelper.SearchAttrByAttrName(Fontnode, "color", "rgb");
                                    if (colorNode != null)
                                    {
                                        // The rgb text is compared exactly, so fontColor must use
                                        // the file's own form, for example "FFFF0000" with its
                                        // leading alpha byte.
                                        if (colorNode.value == fontColor)
                                        {
                                            i++;
                                        }
                                        else
                                        {
                                            result += "顏色設定錯誤,";
                                          
                                        }
                                    }
                                    else
                                    {
                                        result += "無設定顏色,";
                                       
                                        
                                    }
                                }
                                else
                                {
                                    
                                    // The non-bold path applies the same color test without
                                    // looking at b.
                                    TORSALIOAttribute colorNode = TORSALIONodeHelper.SearchAttrByAttrName(Fontnode, "color", "rgb");
                                    if (colorNode != null)
                                    {
                                        if (colorNode.value == fontColor)
                                        {
                                            i++;
                                        }
                                        else
                                        {
                                            result += "顏色設定錯誤,";
                                        }
                                    }
                                    else
                                    {
                                        result += "無設定顏色,";
                                    }
                                }
                                //找到粗體+文字
                                if (fontbold == "b")
                                {
                                    if (i == 2)
                                        return result;
                                }
                                else
                                {
                                    if (i == 1)
                                        return result;
                                }
                                
                            }
                            return result;
                        }
                        // Reached when the matched cfRule carries no dxfId, so no format is
                        // attached to it.
                        result += "無設定格式,";
                        return result;
                    }
                    // Reached when no cfRule with the requested operator exists.
                    result += "條件式錯誤,";
                    return result;
                }
                result += "找不到範圍,";
            }
            result += "找不到活頁簿,";
            return null;
        }

        /// <summary>
        /// 搜尋自動換列格式
        /// </summary>
        /// <param name="StartNode">解壓縮的起點</param>
        /// <param name="row">標示標籤</param>
        /// <param name="wrapText">自動換列設定</param>
        /// <returns>符合的值</returns>
        public TORSALIONode SearchWrapText(TORSALIONode StartNode, string row, string wrapText)
        {
            // The method follows the cell to its s index, then to that cellXfs entry and its
            // alignment element. It returns the cellXfs node when wrapText equals "1", and null
            // for any other value or for a missing link in the chain.
            if (StartNode != null)
            {
                //找到對應r資訊的節點
                TORSALIONode rowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (rowNode != null)
                {
                    //抓取該節點的S值
                    TORSALIOAttribute sNode = rowNode.attributes.Find(rowNode.ByAttrName("s"));
                    if (sNode != null)
                    {
                        string valS = sNode.value;
                        //指定路徑
                        TORSALIONode root = TORSALIONodeHelper.getNode(@"xl\styles.xml", "cellXfs");
                        if (root != null)
                        {
                            // The s value indexes cellXfs by position, so s="3" reads the fourth
                            // xf entry.
                            TORSALIOAttribute wrapNode = TORSALIONodeHelper.SearchAttrByAttrName(root.subnodes[(int)Convert.ToInt16(valS)], "alignment", "wrapText");
                            if (wrapNode != null)
                            {
                                if (wrapNode.value == "1")
                                {
                                    //回傳
                                    return root;
                                }
                                return null;
                            }
                        }
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// 搜尋欄寬
        /// </summary>
        /// <param name="StartNode">解壓縮的起點</param>
        /// <param name="maxCol">最大欄</param>
        /// <param name="minCol">最小欄</param>
        /// <param name="colWidth">設定的欄寬</param>
        /// <returns>符合的值</returns>
        public TORSALIONode SearchColWidth(TORSALIONode StartNode, string maxCol, string minCol, int colWidth)
        {
            // The method looks for col elements whose max and min attributes equal the given
            // indices. The width is read from the node found by max, and that node is what a match
            // returns.
            if (StartNode != null)
            {
                //尋找最大欄的節點
                TORSALIONode maxNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "col", "max", maxCol);
                //尋找最小欄的節點
                TORSALIONode minNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "col", "min", minCol);
                if (maxNode != null && minNode != null)
                {
                    TORSALIOAttribute widthNode = maxNode.attributes.Find(maxNode.ByAttrName("width"));
                    if (widthNode != null)
                    {

                        // The width is floored before comparing. Example: "16.43" becomes 16 and
                        // matches colWidth 16, while "15.99" becomes 15 and fails.
                        double p = Math.Floor(Convert.ToDouble(widthNode.value));
                        if (colWidth == p)
                        {
                            //回傳
                            return maxNode;
                        }
                        return null;

                    }
                }
            }
            return null;

        }



        /// <summary>
        /// 搜尋欄寬是否隱藏
        /// </summary>
        /// <param name="StartNode">解壓縮的起點</param>
        /// <param name="maxCol">最大欄</param>
        /// <param name="minCol">最小欄</param>
        /// <param name="hidden">隱藏欄寬</param>
        /// <returns>符合的值</returns>
        public TORSALIONode SearchColWidthHidden(TORSALIONode StartNode, string maxCol, string minCol, string hidden)
        {
            // The col lookup is the same as in SearchColWidth, but here the attribute named by
            // hidden is read and must equal "1". q02-8 passes "hidden", so a col element with
            // hidden="1" matches.
            if (StartNode != null)
            {
                //尋找最大欄的節點
                TORSALIONode maxNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "col", "max", maxCol);
                //尋找最小欄的節點
                TORSALIONode minNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "col", "min", minCol);
                if (maxNode != null && minNode != null)
                {
                    TORSALIOAttribute widthNode = maxNode.attributes.Find(maxNode.ByAttrName(hidden));
                    if (widthNode != null)
                    {
                        // A col with no such attribute returns null through the outer
                        // fall-through. One with any value other than "1" returns null here.
                        if (widthNode.value == "1")
                        {
                            //回傳
                            return maxNode;
                        }
                        return null;
                    }
                }
            }
            return null;
        }

        //fgColor theme = "" tint = ""
        //theme (介於兩者間的某個陰影或色調內的十六進位 RGB 色彩)10;15;16  0.3;0.4;0.5
        //tint -0.5 <= x < 0 的數值，表示指定的色彩將會變暗； 
        //tint 值 0 表示清除色彩色調，且不進行明暗處理。
        //tint 值 0 < x <= 1 則使用指定的色彩色調使其變亮。
        //none - 沒有填滿
        /// <summary>
        /// 搜尋表格樣式
        /// </summary>
        /// <param name="StartNode">解壓縮起點</param>
        /// <param name="row">標籤</param>
        /// <param name="styleTheme">樣式佈景主題</param>
        /// <param name="styleTint">樣式色調</param>
        /// <returns>回傳符合的節點</returns>
        public TORSALIONode SearchTableStyle(TORSALIONode StartNode, string row, string styleTheme, string styleTint)
        {
            // The method resolves the cell's fill in three steps. s indexes cellXfs, that xf's
            // fillId indexes fills, and the first child of that fill element is what gets compared
            // and returned.
            if (StartNode != null)
            {
                //找到對應r資訊的節點
                TORSALIONode rowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (rowNode != null)
                {
                    //抓取該節點的S值
                    TORSALIOAttribute sNode = rowNode.attributes.Find(rowNode.ByAttrName("s"));
                    if (sNode != null)
                    {
                        string valS = sNode.value;
                        //指定路徑
                        TORSALIONode root = TORSALIONodeHelper.getNode(@"xl\styles.xml", "cellXfs");
                        if (root != null)
                        {
                            TORSALIONode fillNode = root.subnodes[(int)Convert.ToInt16(valS)];
                            TORSALIOAttribute fillId = fillNode.attributes.Find(fillNode.ByAttrName("fillId"));
                            TORSALIONode fillsNode = TORSALIONodeHelper.getNode(@"xl\styles.xml", "fills");
                            TORSALIONode fillValue = fillsNode.subnodes[(int)Convert.ToInt16(fillId.value)].subnodes[0];
                            // For a theme value, the fill needs child elements and an fgColor
                            // whose theme attribute equals styleTheme. An empty styleTint skips
                            // the tint test.
                            if (styleTheme != "none")
                            {

                                if (fillValue.subnodes.Count != 0)
                                {
                                    TORSALIOAttribute StyleThemeNode = TORSALIONodeHelper.SearchAttrByAttrName(fillValue, "fgColor", "theme");
                                    if (StyleThemeNode != null)
                                    {
                                        if (StyleThemeNode.value == styleTheme)
                                        {
                                            if (styleTint != "")
                                            {

                                                TORSALIOAttribute StyleTintNode = TORSALIONodeHelper.SearchAttrByAttrName(fillValue, "fgColor", "tint");
                                                if (StyleTintNode != null)
                                                {

                                                    // The tint is truncated downward to one decimal.
                                                    // Example: -0.15 × 10 = -1.5, which floors to -2,
                                                    // giving -0.2. So a styleTint of "-0.2" matches
                                                    // tints from -0.2 up to, but not including, -0.1.
                                                    string tintsNode = Convert.ToString(Math.Floor(Convert.ToDouble(StyleTintNode.value) * 10) / 10);
                                                    if (tintsNode == styleTint)
                                                    {
                                                        return fillValue;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                return fillValue;

                                            }
                                        }
                                        else
                                        {
                                            // A different theme returns null at once. A matching
                                            // theme with a missing or different tint falls through
                                            // to the null at the end.
                                            return null;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // With "none", only the fill's patternType attribute is compared,
                                // so a cell whose fill has patternType="none" matches.
                                TORSALIOAttribute patternType = fillValue.attributes.Find(fillValue.ByAttrName("patternType"));
                                if (patternType.value == styleTheme)
                                {
                                    return fillValue;
                                }
                                return null;
                            }
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 搜尋數值格式
        /// </summary>
        /// <param name="StartNode">解壓縮起點</param>
        /// <param name="row">標籤</param>
        /// <param name="Numformat">數值</param>
        /// <param name="same">是否是轉大寫</param>
        /// <returns>回傳符合的節點</returns>
        public TORSALIONode SearchNumformat(TORSALIONode StartNode, string row, string Numformat, bool same)
        {
            // The method goes from the cell to s, then to the cellXfs entry, its numFmtId, the
            // numFmt with that id under numFmts, and finally its formatCode. Only ids listed in
            // numFmts can match; an id with no entry there returns null.
            if (StartNode != null)
            {
                //找到對應r資訊的節點
                TORSALIONode rowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (rowNode != null)
                {
                    //抓取該節點的S值
                    TORSALIOAttribute sNode = rowNode.attributes.Find(rowNode.ByAttrName("s"));
                    if (sNode != null)
                    {
                        string valS = sNode.value;
                        //指定路徑
                        TORSALIONode root = TORSALIONodeHelper.getNode(@"xl\styles.xml", "cellXfs");
                        if (root != null)
                        {
                            TORSALIONode xfsNode = root.subnodes[(int)Convert.ToInt16(valS)];
                            //cellXfs內容
                            if (xfsNode != null)
                            {
                                //先找到儲存格的格式化ID，再用該ID找出數值格式碼
                                TORSALIOAttribute numFmtId = xfsNode.attributes.Find(xfsNode.ByAttrName("numFmtId"));
                                if (numFmtId != null)
                                {
                                    //BEGIN搜尋格式碼區段

                                    TORSALIONode numfmtsNode = TORSALIONodeHelper.getNode(@"xl\styles.xml", "numFmts");
                                    if (numfmtsNode != null)
                                    {
                                        TORSALIONode numFmt = TORSALIONodeHelper.SearchNodeByAttrVal(numfmtsNode, "numFmt", "numFmtId", numFmtId.value);
                                        if (numFmt != null)
                                        {
                                            TORSALIOAttribute formatCode = numFmt.attributes.Find(numFmt.ByAttrName("formatCode"));
                                            // "0.0" and "0.00" need exact equality because a
                                            // substring test would let a stored "0.00" satisfy
                                            // "0.0".
                                            if (Numformat == "0.0")
                                            {
                                                if (formatCode.value == Numformat)
                                                    return numFmt;
                                                else
                                                    return null;
                                            }
                                            else if (Numformat == "0.00")
                                            {
                                                if (formatCode.value == Numformat)
                                                    return numFmt;
                                                else
                                                    return null;
                                            }
                                            else
                                            {
                                                // Other patterns are matched as substrings of the
                                                // upper-cased code, so Numformat itself must be
                                                // written in upper case. Example: "MM/DD" matches
                                                // "yyyy/mm/dd" as well as "mm/dd".
                                                if (formatCode.value.ToUpper().Contains(Numformat))
                                                {
                                                    return numFmt;
                                                }
                                                else if (same && formatCode.value.ToUpper() == Numformat.ToLower())
                                                {
                                                    return numFmt;
                                                }
                                                else
                                                    return null;
                                            }

                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 搜尋標題樣式
        /// </summary>
        /// <param name="StartNode">解壓縮的起點</param>
        /// <param name="row">標籤</param>
        /// <param name="styleName">設定的樣式表名稱</param>
        /// <returns>符合的值</returns>
        public TORSALIONode SearchTitleStyle(TORSALIONode StartNode, string row, string styleName)
        {
            // The method matches a cell's named style. It goes from s to the cellXfs entry, takes
            // that entry's xfId, finds the cellStyle in cellStyles with the same xfId, and
            // compares that style's name with styleName.
            if (StartNode != null)
            {
                //找到對應r資訊的節點
                TORSALIONode rowNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (rowNode != null)
                {
                    //抓取該節點的S值
                    TORSALIOAttribute sNode = rowNode.attributes.Find(rowNode.ByAttrName("s"));
                    if (sNode != null)
                    {
                        string valS = sNode.value;
                        //指定路徑
                        TORSALIONode root = TORSALIONodeHelper.getNode(@"xl\styles.xml", "cellXfs");
                        TORSALIONode cellStyle = TORSALIONodeHelper.getNode(@"xl\styles.xml", "cellStyles");
                        if (root != null)
                        {
                            TORSALIONode xfsNode = root.subnodes[(int)Convert.ToInt16(valS)];
                            TORSALIOAttribute xfs = xfsNode.attributes.Find(xfsNode.ByAttrName("xfId"));
                            // cellStyles entries are matched by their xfId value, not by position
                            // as the cellXfs lookup through s is.
                            TORSALIONode aliNode = TORSALIONodeHelper.SearchNodeByAttrVal(cellStyle, "cellStyle", "xfId", xfs.value);
                            if (aliNode != null)
                            {
                                TORSALIOAttribute name = aliNode.attributes.Find(aliNode.ByAttrName("name"));
                                // The name is compared exactly and case-sensitively. On success
                                // the cellStyle node is returned.
                                if (name.value == styleName)
                                {
                                    return aliNode;
                                }
                                return null;
                            }
                        }
                    }
                }
            }
            return null;

        }
    }
}
