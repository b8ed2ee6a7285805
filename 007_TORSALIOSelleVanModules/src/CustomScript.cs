/*
 * Grades an Excel answer workbook against fixed requirements and returns a list of ResultInfo
 * problems for one requirement id. CheckCustomScript records the document path on the instance and
 * on the static TORSALIONodeHelper, then routes the id by its first three characters to a
 * per-question method. q01 runs one of ten checks on the 員工體檢資料 worksheet, falling back to
 * xl\worksheets\sheet1.xml when no sheet has that name. Each failed requirement becomes a
 * ResultInfo holding a Chinese message, the scoreQ score and a location string. Call setRootNode
 * before checking, because q01-10 searches the workbook root for a defined name and finds nothing
 * while rootNode is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;

using System.Reflection;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// Supplies the module temp directory that the decompressed-path values in
        /// CheckCustomScript are built from.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// Workbook-level node set through setRootNode; q01-10 skips its definedName search and
        /// reports the print-title requirement as missing while this is null.
        /// </summary>
        private TORSALIONode rootNode = null;
 
        private string DocFileName;  //直接給 filepath，使用filepath來解壓縮、比對
        /// <summary>
        /// Static, so one value is shared by every CustomScript instance, and a setRootNode call on
        /// any instance replaces it for all of them.
        /// </summary>
        static private int CategoryIndex;
        /// <summary>
        /// Stays empty until the first CheckCustomScript call, which rebuilds it for each document.
        /// </summary>
        private string DecompressedRoot = "";
      

        /// <summary>
        /// Checker supplied through the constructor and kept for the lifetime of this instance.
        /// </summary>
        private ExamChecker ec = null;
       




        /// <summary>
        /// Score carried by every ResultInfo that q01 builds, including the catch-all error entry,
        /// so each reported problem in this family counts as -10.
        /// </summary>
        private int scoreQ = -10;
        private int scoreF = -10;
        private int scoreC = -10;
        public CustomScript(ExamChecker ec)
        {
            this.ec = ec;
        
        }

        /// <summary>
        /// Stores the workbook root on this instance but writes CategoryIndex to the shared static
        /// field, so the second argument affects other instances too.
        /// </summary>
        public void setRootNode(TORSALIONode rootNode,int CategoryIndex)
        {
            this.rootNode = rootNode;
            CustomScript.CategoryIndex = CategoryIndex;
        }
        //module function
        public List<ResultInfo> CheckCustomScript(string fullScriptId, string DocFileName)
        {


            // This static helper field is set before dispatch, so every TORSALIONodeHelper lookup
            // made by the checks below runs after it holds this document's path.
            TORSALIONodeHelper.DocFileName = DocFileName;



            // The path is stored before dispatch, so the check methods called below see the
            // current document rather than the one from an earlier call.
            this.DocFileName = DocFileName;
            // Formed from the module temp directory, the DataCryptor.getMD5 value of the path and
            // a trailing backslash, and overwritten on every call.
            this.DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + @"\";
            String decompressedPath;
            // An existing file path is used as it is; otherwise the path falls back to the
            // temp-directory form, which has no trailing backslash, unlike DecompressedRoot.
            if (File.Exists(this.DocFileName))
            {
                decompressedPath = this.DocFileName;
            }
            else decompressedPath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
                
            // Only the three-character prefix is lowercased; the full id goes to the handler
            // unchanged. "Q01-1" therefore reaches q01 but matches none of its lowercase cases and
            // returns an empty list. An id shorter than three characters throws here, because this
            // line is outside any try block.
            string id = fullScriptId.ToLower().Substring(0, 3);
            switch (id)
            {

                case "e11":
                    return e11(fullScriptId);
                case "e12":
                    return e12(fullScriptId);
                case "e21":
                    return e21(fullScriptId);
                case "e22":
                    return e22(fullScriptId);
                case "e31":
                    return e31(fullScriptId);
                case "e32":
                    return e32(fullScriptId);
                case "q01":
                    return q01(fullScriptId);
                case "q02":
                    return q02(fullScriptId);
                case "f01":
                    return f01(fullScriptId);
                case "f02":
                    return f02(fullScriptId);
                case "f03":
                    return f03(fullScriptId);
                case "f04":
                    return f04(fullScriptId);
                case "f05":
                    return f05(fullScriptId);
                case "c01":
                    return c01(fullScriptId);
                case "c02":
                    return c02(fullScriptId);

                // An unrecognised prefix yields an empty list, the same result a passing check
                // gives.
                default:
                    return new List<ResultInfo>();
            }
        }



        /// <summary>
        /// Runs one q01 sub-check chosen by the exact full id and returns its problems; an empty
        /// list means nothing was reported. Any exception is caught below and adds one "結果錯誤*"
        /// entry after any results already added, so a partly built list can come back with the
        /// error appended.
        /// </summary>
        private List<ResultInfo> q01(string scriptId)
        {
            List<ResultInfo> riList = new List<ResultInfo>();
            try
            {
            switch (scriptId)
            {
                case "q01-1":
                    
                    {

                        string s = "";

                        // "性別" in C1 means the gender column was imported, which the task forbids.
                        // "員工編號" in B1 or B3 shows that the import landed, with the header on row
                        // 1 or on row 3.
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        TORSALIONode col_node = SearchContent(sheet_node, "C1", "性別");
                        TORSALIONode cellA = SearchContent(sheet_node, "B1", "員工編號");
                        TORSALIONode cellB = SearchContent(sheet_node, "B3", "員工編號");

                        // When no sheet has the expected name and neither header cell is found,
                        // the same probes are repeated on the first worksheet part. A hit there
                        // means the data was imported but the sheet was not renamed.
                        if (sheet_node == null && cellA == null && cellB == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                            cellA = SearchContent(sheet_node, "B1", "員工編號");
                            cellB = SearchContent(sheet_node, "B3", "員工編號");
                            col_node = SearchContent(sheet_node, "C1", "性別");
                            // The gender message and one of the two messages below are
                            // independent, so this fallback branch can add two results.
                            if (col_node != null)
                            {
                                s = "儲存格不需匯入「性別」欄\n";
                                riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=C:C=Type.Missing"));
                            }

                            // A header found only in sheet1.xml means the import worked but the
                            // sheet name is wrong. Finding no header at all reports the whole
                            // import requirement as unmet.
                            if (cellA != null || cellB != null)
                            {
                                s = "未將 工作表命名為「員工體檢資料」\n";
                                riList.Add(new ResultInfo(s, scoreQ, ""));
                            }

                            else
                            {
                                s = "未使用 分號做為分隔符號，自A1儲存格匯入「BMI.txt」文字檔，但不匯入「性別」欄，再將工作表命名為「員工體檢資料」";
                                riList.Add(new ResultInfo(s, scoreQ, ""));
                            }
                        }
                        else
                        {
                            // The named sheet exists, so only the import and the gender column are
                            // judged here. This case ends with break rather than return, so its
                            // results leave through the final return.
                            if (cellA == null && cellB == null)
                            {
                                s = "未將 分號做為分隔符號，自A1儲存格匯入「BMI.txt」文字檔";

                                riList.Add(new ResultInfo(s, scoreQ, ""));
                            }

                            if (col_node != null)
                            {
                                s = "儲存格不需匯入「性別」欄";

                                riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=C:C=Type.Missing"));
                            }
                        }

                        break;
                    }
  
                case "q01-2":
 
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");  
                        if (sheet_node == null)
                        {
                             sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        

                        // Fill-down is detected by department names at rows 11, 53 and 94. Column
                        // E is checked for the original layout and column A for the reordered
                        // layout. The column A probes are checked in three combinations that
                        // differ only in the expected value at A94.
                        TORSALIONode cell_123 = SearchContent(sheet_node, "E11", "研發部");
                        TORSALIONode cell_124 = SearchContent(sheet_node, "E53", "工程部");
                        TORSALIONode cell_125 = SearchContent(sheet_node, "E94", "行銷處");
                        TORSALIONode cell_12 = SearchContent(sheet_node, "A11", "研發部");
                        TORSALIONode cell_13 = SearchContent(sheet_node, "A53", "工程部");
                        TORSALIONode cell_10 = SearchContent(sheet_node, "A94", "行銷處");

                        TORSALIONode cell_14 = SearchContent(sheet_node, "A11", "工程部");
                        TORSALIONode cell_15 = SearchContent(sheet_node, "A53", "研發部");
                        TORSALIONode cell_16 = SearchContent(sheet_node, "A94", "工程部");

                        TORSALIONode cell_17 = SearchContent(sheet_node, "A11", "工程部");
                        TORSALIONode cell_18 = SearchContent(sheet_node, "A53", "研發部");
                        TORSALIONode cell_19 = SearchContent(sheet_node, "A94", "行銷處");

                        // A message is set only when every one of the four groups has at least one
                        // missing cell; a single complete group passes the check.
                        if ((cell_123 == null || cell_124 == null || cell_125 == null) && (cell_12 == null||cell_13 == null || cell_10 == null)
                            && (cell_14 == null || cell_15 == null || cell_16 == null)
                            && (cell_17 == null || cell_18 == null || cell_19 == null)) {

                                     s = "未使用 填滿儲存格功能，依據儲存格內容，填滿E欄「部門」下方空白儲存格。";

                                }
                        TORSALIONode cell_1 = SearchContent(sheet_node, "A1", "部門");
                        TORSALIONode cell_2 = SearchContent(sheet_node, "A3", "部門");
                        TORSALIONode cell_4 = SearchContent(sheet_node, "E1", "部門");
                        TORSALIONode cell_5 = SearchContent(sheet_node, "E3", "部門");

                        // Column E is highlighted by default. When "部門" heads column A on row 1 or
                        // row 3, the department column has already been moved there, so column A
                        // is highlighted instead.
                        string col = "員工體檢資料=E:E=Type.Missing";
                        if (cell_1!=null|| cell_2 != null)
                        {
                             col = "員工體檢資料=A:A=Type.Missing";
                        }
                        else if (cell_4 != null || cell_5 != null)
                        {
                             col = "員工體檢資料=E:E=Type.Missing";
                        }   
                       
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ,col ));
                            return riList;
                        }
                        break;
                    }

      
                case "q01-3":
                    
 
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }

                        // The expected header order, 部門, 員工編號, 生日, 體重(KG), 身高(cm), is checked
                        // across A to E on row 1 and again on row 3.
                        TORSALIONode cell_1 = SearchContent(sheet_node, "A1", "部門");
                        TORSALIONode cell_17 = SearchContent(sheet_node, "B1", "員工編號");
                        TORSALIONode cell_18 = SearchContent(sheet_node, "C1", "生日");
                        TORSALIONode cell_19 = SearchContent(sheet_node, "D1", "體重(KG)");
                        TORSALIONode cell_20 = SearchContent(sheet_node, "E1", "身高(cm)");

                        TORSALIONode cell_2 = SearchContent(sheet_node, "A3", "部門");
                        TORSALIONode cell_21 = SearchContent(sheet_node, "B3", "員工編號");
                        TORSALIONode cell_22 = SearchContent(sheet_node, "C3", "生日");
                        TORSALIONode cell_23 = SearchContent(sheet_node, "D3", "體重(KG)");
                        TORSALIONode cell_24 = SearchContent(sheet_node, "E3", "身高(cm)");
                        // Reported only when both header rows have a mismatch; a full match on
                        // either row passes.
                        if((cell_1 == null || cell_17 == null || cell_18 == null|| cell_19 == null|| cell_20 == null)
                               && (cell_2 == null || cell_21 == null || cell_22 == null|| cell_23 == null|| cell_24 == null))
                        {
                          s = "未調整 工作表欄位順序為「部門」、「員工編號」、「生日」、「體重(KG)」、「身高(cm)」及「身體質量指數  BMI」";
                        }            
                       
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=A:F=Type.Missing"));
                            return riList;
                        }
                        break;
                    }


    

                case "q01-4":
                    
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // C7 and C17 are birthday samples; both must carry the YYYY/MM/DD number
                        // format, or the birthday requirement is reported.
                        TORSALIONode cell_1 = SearchNumformat(sheet_node, "C7", "YYYY/MM/DD",false);
                        TORSALIONode cell_2 = SearchNumformat(sheet_node, "C17", "YYYY/MM/DD",false);
                        if (cell_1 == null || cell_2 == null)
                        {
                            s = "未設定 「生日」欄值為西元日期，格式為「2001/03/14」";
                        }
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=C:C=Type.Missing"));
                            return riList;
                        }
                        break;
                    }

   

                case "q01-5":
 
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // Weight at D10 passes with format "0.0" or "0.0_". BMI at F22 passes with
                        // "0.00", "0.00_" or built-in numFmtId 2.
                        TORSALIONode cell_1 = SearchNumformat(sheet_node, "D10", "0.0", false);
                        TORSALIONode cell_2 = SearchNumformat(sheet_node, "D10", "0.0_", false);
                        TORSALIONode cell_3 = SearchNumformat(sheet_node, "F22", "0.00", false);
                        TORSALIONode cell_4 = SearchNumformatId(sheet_node, "F22", "2");
                        TORSALIONode cell_5 = SearchNumformat(sheet_node, "F22", "0.00_", false);
                        string col = "";
                        // With all five probes missing, both columns are reported in one message
                        // that highlights D and F together.
                        if (cell_1 == null && cell_2 == null && cell_3 == null && cell_4 == null && cell_5 == null)
                        {
                            s = "未設定 「體重」欄值顯示數值類別1位小數；「身體質量指數  BMI」欄值顯示數值類別2位小數";
                            col = "員工體檢資料=D:D,F:F=Type.Missing";
                        }
                        else {
                            // Inside this else at least one probe matched, so at most one of the
                            // two groups below can fail. For example, when only F22 matches, just
                            // the weight message and D:D are set.
                            if (cell_1 == null && cell_2 == null)
                            {
                                s = "未設定 「體重」欄值顯示數值類別1位小數";
                                col = "員工體檢資料=D:D=Type.Missing";
                            }
                            if (cell_3 == null && cell_4 == null && cell_5 == null)
                            {
                                s = "未設定 「身體質量指數  BMI」欄值顯示數值類別2位小數";
                                col = "員工體檢資料=F:F=Type.Missing";
                            }
                        }
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, col));
                            return riList;
                        }
                        break;
                    }



                case "q01-6":
  
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // The sort is detected by department values at three sample rows: A11 工程部,
                        // A53 研發部, and A94 either 工程部 or 行銷處. The check fails only when both
                        // alternatives miss.
                        TORSALIONode cell_1 = SearchContent(sheet_node, "A11", "工程部");
                        TORSALIONode cell_2 = SearchContent(sheet_node, "A53", "研發部");
                        TORSALIONode cell_3 = SearchContent(sheet_node, "A94", "工程部");
                        TORSALIONode cell_4 = SearchContent(sheet_node, "A11", "工程部");
                        TORSALIONode cell_5 = SearchContent(sheet_node, "A53", "研發部");
                        TORSALIONode cell_6 = SearchContent(sheet_node, "A94", "行銷處");

                        if ((cell_1 == null || cell_2 == null || cell_3 == null)
                           && (cell_4 == null || cell_5 == null || cell_6 == null))
                        {
                            s = "未將 工作表依照「生日」由最舊到最新排序，如「生日」相同，則依「員工編號」遞增排序";
                        }
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=A:F=Type.Missing"));
                            return riList;
                        }
                        break;
                    }


                case "q01-7":
                    
                    {


                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // The table-style probes are read in two positions, rows 1 to 3 and rows 3
                        // to 5, so a sheet whose data starts two rows lower still matches. Each
                        // triple must be complete to pass.
                        TORSALIONode cell_0 = SearchTableStyle(sheet_node, "A1", "4","");
                        TORSALIONode cell_1 = SearchTableStyle(sheet_node, "A2", "0","-0.2");
                        TORSALIONode cell_2 = SearchTableStyle(sheet_node, "A3", "none", "");
                        TORSALIONode cell_3 = SearchTableStyle(sheet_node, "A3", "4","");
                        TORSALIONode cell_4 = SearchTableStyle(sheet_node, "A4", "0","-0.2");
                        TORSALIONode cell_5 = SearchTableStyle(sheet_node, "A5", "none","");

                        TORSALIONode cell_8 = SearchContent(sheet_node, "A1", "部門");
                        TORSALIONode cell_9 = SearchContent(sheet_node, "E1", "部門");
                        TORSALIONode cell_10 = SearchContent(sheet_node, "A3", "部門");
                        TORSALIONode cell_11 = SearchContent(sheet_node, "E3", "部門");

                        if ((cell_0 == null || cell_1 == null || cell_2 == null)
                           && (cell_3 == null || cell_4 == null || cell_5 == null))
                        {
                            s = "未設定 工作表內容格式化為表格，套用「表格樣式中等深淺16」表格樣式。再轉換為一般範圍";
                        }

                        // The highlight range follows the header row. Headers on row 1 give A1 to
                        // F104, and headers on row 3 shift both ends down two rows to A3 to F106.
                        string col = "員工體檢資料=A1=F104";
                        if (cell_8 != null || cell_9 != null)
                        {
                            col = "員工體檢資料=A1=F104";
                        }
                        else if ((cell_10 != null || cell_11 != null))
                        {
                            col = "員工體檢資料=A3=F106";
                        }
                        
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, col));
                            return riList;
                        }
                        break;
                       }

                
                case "q01-8":
                    
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // The width probes and the six alignment samples A5, B13, C22, D33, E39
                        // and F88 stand in for the widths and the horizontal centring of the whole
                        // sheet.
                        TORSALIONode cell_1 = SearchColWidth(sheet_node, "1", "1", 10);
                        TORSALIONode cell_2 = SearchColWidth(sheet_node, "6", "2", 13);
                        TORSALIONode cell_3 = SearchAlignmentStyle(sheet_node, "A5", "center", "center");
                        TORSALIONode cell_4 = SearchAlignmentStyle(sheet_node, "B13", "center", "center");
                        TORSALIONode cell_5 = SearchAlignmentStyle(sheet_node, "C22", "center", "center");
                        TORSALIONode cell_6 = SearchAlignmentStyle(sheet_node, "D33", "center", "center");
                        TORSALIONode cell_7 = SearchAlignmentStyle(sheet_node, "E39", "center", "center");
                        TORSALIONode cell_8 = SearchAlignmentStyle(sheet_node, "F88", "center", "center");
                    
                        // The combined message depends only on cell_1 to cell_7; F88 does not take
                        // part in this test.
                        if ((cell_1 == null && cell_2 == null && cell_3 == null && cell_4 == null && cell_5 == null && cell_6 == null && cell_7 == null ))
                        {
                            s = "未使用 欄寬分別設定除A欄為10以外，其餘皆為13。所有儲存格格式皆水平置中對齊";
                                          
                        }
                        else 
                        {
                            // The width and alignment messages are appended separately, so a sheet
                            // failing both gets a two-line message in one ResultInfo.
                            if (cell_1 == null || cell_2 == null)
                            {
                                s = "未將 欄寬分別設定除A欄為10以外，其餘皆為13\n";
                            }

                            if (cell_3 == null || cell_4 == null || cell_5 == null || cell_6 == null || cell_7 == null || cell_8 == null)
                            {
                                s += "未將 所有儲存格格式皆水平置中對齊\n";
                            }
                        }
                    
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, "員工體檢資料=A:F=Type.Missing"));
                            return riList;
                        }
                        break;
                    }


            
                case "q01-9":
                    
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node = TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        // The helper returns null when no matching icon-set rule exists. Otherwise
                        // it returns a string listing the parts that differ. The range F4:F106 is
                        // tried first, then F2:F104, to cover both header rows.
                        string cell_formating1 = SearchIconConditionalFormatting(sheet_node,"F4:F106",
                        "iconSet", "3TrafficLights2", "", "",
                        "num", "18.5", 
                        "num", "24", 
                        "3TrafficLights2", "1", "NoIcons", "0","3TrafficLights2","0");

                        if (cell_formating1 == null) {
                            cell_formating1 = SearchIconConditionalFormatting(sheet_node, "F2:F104",
                       "iconSet", "3TrafficLights2", "", "",
                       "num", "18.5",
                       "num", "24",
                       "3TrafficLights2", "1", "NoIcons", "0", "3TrafficLights2", "0");
                        }

                        if (cell_formating1 == null)
                        {
                            s = "未設定 「三交通號誌(方框)」圖示集設定「身體質量指數  BMI」欄值的格式化條件：大於或等於24，則顯示紅色號誌符號「◙」；小於18.5，則顯示黃色號誌符號「◙」；其餘不顯示任何圖示";
                        }
                        else
                        {
                            
                            // Each tag found in the returned string adds its own line. A returned
                            // string with none of these tags leaves s empty, and nothing is
                            // reported.
                            if (cell_formating1.ToUpper().Contains("B條件值錯誤")) s += "未設定 條件值小於18.5\n";
                            if (cell_formating1.ToUpper().Contains("C條件值錯誤")) s += "未設定 條件值大於或等於24\n";
                            if (cell_formating1.ToUpper().Contains("A圖示錯誤")) s += "未設定 條件顯示黃色號誌符號「◙」\n";
                            if (cell_formating1.ToUpper().Contains("B其餘不顯示任何圖示")) s += "未設定 其餘不顯示任何圖示\n";
                            if (cell_formating1.ToUpper().Contains("C圖示錯誤")) s += "未設定 條件顯示紅色號誌符號「◙」\n";
                        }
                        TORSALIONode cell_1 = SearchContent(sheet_node, "A1", "部門");
                        TORSALIONode cell_9 = SearchContent(sheet_node, "E1", "部門");
                        TORSALIONode cell_10 = SearchContent(sheet_node, "A3", "部門");
                        TORSALIONode cell_11 = SearchContent(sheet_node, "E3", "部門");

                        // The highlight covers only the BMI column F. It runs from F2 to F104 for
                        // a header on row 1, and from F4 to F106 for a header on row 3.
                        string col = "員工體檢資料=F2=F104";
                        if (cell_1 != null || cell_9 != null)
                        {
                            col = "員工體檢資料=F2=F104";
                        }
                        else if (cell_10 != null || cell_11!=null)
                        {
                            col = "員工體檢資料=F4=F106";
                        }
                     
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ, col));
                            return riList;
                        }
                        break;
                    }




                case "q01-10":
                    
                    {

                        string s = "";
                        TORSALIONode sheet_node = SearchSheetbyname("員工體檢資料");
                        if (sheet_node == null)
                        {
                            sheet_node =TORSALIONodeHelper.getNode(@"xl\worksheets\sheet1.xml", "worksheet");
                        }
                        TORSALIONode cell_1 = null;
                        // Print titles are kept as a workbook-level defined name that holds the
                        // sheet name and the row reference $1:$1, so the search starts from
                        // rootNode rather than from the sheet.
                        if (rootNode != null) {
                            cell_1 = TORSALIONodeHelper.SearchNodeByValueContains(rootNode, "definedName", "員工體檢資料!$1:$1");
                        }
                        TORSALIONode cell_2 = null;
                        TORSALIONode cell_3 = null;
                        TORSALIONode cell_4 = null;
                        if (sheet_node != null) {
                        // In the standard Excel header and footer codes, &P is the page number and
                        // &A is the sheet name. The footer must contain the text 第 &P 頁.
                        cell_2 = TORSALIONodeHelper.SearchNodeByValueContains(sheet_node, "oddFooter", @"第 &P 頁");
                        cell_3 = TORSALIONodeHelper.SearchNodeByValueContains(sheet_node, "oddHeader", "&A");
                        cell_4 = TORSALIONodeHelper.SearchNodeByAttrVal(sheet_node, "printOptions", "horizontalCentered", "1");
                        }
                        // Left and right margins must be 0.8 and top and bottom 1.4. This call
                        // receives sheet_node even when it is null.
                        TORSALIONode cell_5 = SearchpageMargins(sheet_node, 0.8, 0.8, 1.4, 1.4);
   
                        // When none of the five print settings is found, a single summary message
                        // is reported. Otherwise each missing setting adds its own line, and all
                        // of them go into one ResultInfo.
                        if (cell_1 == null && cell_2 == null && cell_3 == null && cell_4 == null && cell_5 == null)
                        {
                            s = "未設定 列印標題為前 1 列，頁首中央顯示資料表名稱，頁尾中央為「第X頁」，邊界左右為0.8、上下為1.4，水平置中";
                        }
                        else {

                            if (cell_1 == null)
                            {
                                s = "未設定 列印標題為前 1 列\n";
                            }

                            if (cell_2 == null)
                            {
                                s += "未設定 頁尾中央為「第X頁」\n";
                            }

                            if (cell_3 == null)
                            {
                                s += "未設定 頁首中央顯示資料表名稱\n";
                            }

                            if (cell_5 == null)
                            {
                                s += "未設定 邊界左右為0.8、上下為1.4\n";
                            }

                            if (cell_4 == null)
                            {
                                s += "未設定 邊界水平置中\n";
                            }
                        }
                       
                        if (!string.IsNullOrEmpty(s))
                        {
                            riList.Add(new ResultInfo(s, scoreQ,""));
                            return riList;
                        }
                        break;
                    }
            }
            }
            catch
            {
                // Marks an exception during any q01 sub-check, using the same score as a failed
                // requirement and no location.
                riList.Add(new ResultInfo("結果錯誤*", scoreQ, ""));
            }
            // Reached by every case that ends with break and by any scriptId that matches no case,
            // which returns an empty list.
            return riList;
        }
    }
}
