/*
 * Grades one exercise's mail-merge result by running a chosen check against two parsed node trees:
 * the document root and the merge settings node. Check lowercases the step identifier and
 * dispatches to one private checker, returning that checker's list of ResultInfo findings; an
 * empty list means nothing was reported. The first two checkers read the SQL text held in the
 * w:val attribute of the merge node's w:query element and split it into FROM, WHERE and ORDER BY
 * parts with getSQLPart. Most of the rest search the root for the first w:tbl and hand row and
 * column positions plus expected values to TORSALIONodeHelper routines, appending their results
 * with mergeResultList. The class holds no fields, and each checker builds its own list, so steps
 * can be checked one at a time in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Static-only class with no fields, so calls do not depend on earlier calls made through it.
    /// </summary>
    public class Check_M15
    {
        /// <summary>
        /// Matching is case-insensitive because the identifier is lowercased first, e.g.
        /// "M15C01-04" becomes "m15c01-04" and runs M15C0104. A null identifier throws at ToLower.
        /// Identifiers without a case, such as "m15c01-02", fall through.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Stays empty when no case matches, so an unknown identifier returns an empty list
            // rather than null.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            switch (StepDetailQuestionID.ToLower())
            {
                case "m15c01-01":   //資料檔案
                    {
                        retResultInfos = M15C0101(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-04":   //排序
                    {
                        retResultInfos = M15C0104(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-05":   //頁面
                    {
                        retResultInfos = M15C0105(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-06":   //表格
                    {
                        retResultInfos = M15C0106(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-07":   //表格
                    {
                        retResultInfos = M15C0107(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-08":   //字體
                    {
                        retResultInfos = M15C0108(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-09":   //段落
                    {
                        retResultInfos = M15C0109(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-10":   //表格
                    {
                        retResultInfos = M15C0110(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-11":   //表格
                    {
                        retResultInfos = M15C0111(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-12":   //表格
                    {
                        retResultInfos = M15C0112(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-13":   //頁首及頁尾
                    {
                        retResultInfos = M15C0113(StartNode, MergeNode);
                        break;
                    }
                case "m15c01-14":   //儲存檔案
                    {
                        retResultInfos = M15C0114(StartNode, MergeNode);
                        break;
                    }
            }

            // Returns whatever the selected checker built; an empty list means no findings.
            return retResultInfos;
        }

        #region 檢查階段一
        /// <summary>
        /// 資料檔案使用920315M.odt
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Every failure path adds the same single finding with -20 as its second argument, so
            // a missing merge node, query or attribute cannot be told apart in the result.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();

            // With no merge node there is no query to read, so the method returns at once with one
            // finding.
            if (mergeMain == null)
            {
                retResultInfos.Add(new ResultInfo("未使用資料檔案「920315m.odt」", -20, ""));
                return retResultInfos;
            }

            // Looks for the w:query element under the merge node; its w:val attribute holds the
            // data source's SQL text.
            TORSALIONode nodeQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || nodeQuery == null)
            {
                retResultInfos.Add(new ResultInfo("未使用資料檔案「920315m.odt」", -20, ""));
            }
            else
            {
                // Finds the attribute by name through the predicate from ByAttrName; List.Find
                // returns null when none matches, which the next branch handles.
                TORSALIOAttribute attrData = nodeQuery.attributes.Find(nodeQuery.ByAttrName("w:val"));
                if (attrData == null)
                {
                    retResultInfos.Add(new ResultInfo("未使用資料檔案「920315m.odt」", -20, ""));
                }
                else
                {
                    // getSQLPart extracts the table after FROM. FileInfo.Name keeps only the
                    // file-name part, so any directory in front of it is ignored, e.g. a FROM part
                    // ending in "\920315m.odt" yields "920315m.odt".
                    string strFROMdata = TORSALIONodeHelper.getSQLPart(attrData.value, "FROM");
                    FileInfo Info = new FileInfo(strFROMdata);
                    if (Info.Name.ToUpper() != "920315m.odt")
                    {
                        // The upper-cased name is compared with the upper-cased expected name, so
                        // any letter casing passes, e.g. "920315M.odt". Any other name adds one
                        // finding that includes the actual name.
                        if (Info.Name.ToUpper() != "920315M.ODT")
                            retResultInfos.Add(new ResultInfo("應使用資料檔案「920315m.odt」，實際：" + Info.Name, -20, ""));
                    }
                    
                }
            }
            // Holds at most one finding.
            return retResultInfos;
        }
        /// <summary>
        /// 篩選及排序
        /// 「縣市」等於「台北市」的資料
        /// 「姓名」遞增排序
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Uses the same missing-node handling as M15C0101. The filter and sort checks below
            // are independent, so one call can report both.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();

            // Without a merge node there is no query, so a single combined finding is returned at
            // once.
            if (mergeMain == null)
            {
                retResultInfos.Add(new ResultInfo("未取用「縣市」等於「台北市」的資料、並依「姓名」遞增排序", -20, ""));
                return retResultInfos;
            }

            TORSALIONode nodeQuery = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
            if (mergeMain == null || nodeQuery == null)
            {
                retResultInfos.Add(new ResultInfo("未取用「縣市」等於「台北市」的資料、並依「姓名」遞增排序", -20, ""));
            }
            else
            {
                // The filter and the sort are both read from this one SQL string.
                TORSALIOAttribute attrData = nodeQuery.attributes.Find(nodeQuery.ByAttrName("w:val"));
                if (attrData == null)
                {
                    retResultInfos.Add(new ResultInfo("未取用「縣市」等於「台北市」的資料、並依「姓名」遞增排序", -20, ""));
                }
                else
                {
                    //篩選，台北市
                    string strWHEREdata = TORSALIONodeHelper.getSQLPart(attrData.value, "WHERE").Replace("'", "");
                    // Single quotes are stripped before this test and every "AND" is removed
                    // within it. Apart from that the text must match exactly, e.g. "((縣市='台北市'))"
                    // reduces to "((縣市=台北市))" and passes, while any added condition leaves extra
                    // text and fails.
                    if (strWHEREdata.Replace("AND", "") != "((縣市=台北市))" && strWHEREdata.Replace("AND", "") != "((縣市=台北市))")
                    {
                        // getSQLMsg turns the quote-stripped WHERE text into the "actual" part of
                        // the message.
                        string strMSG = TORSALIONodeHelper.getSQLMsg(strWHEREdata);
                        retResultInfos.Add(new ResultInfo("「縣市」應等於「台北市」的資料，實際：" + strMSG, -20, ""));
                    }
                    //排序，姓名
                    string strORDERdata = TORSALIONodeHelper.getSQLPart(attrData.value, "ORDER BY");
                    // The extracted ORDER BY text must be exactly the bare field name. Anything
                    // else in it, such as a second key, produces a finding, whose actual value is
                    // worded by getSQLOrderMsg.
                    if (strORDERdata != "姓名")
                    {
                        string strMSG = TORSALIONodeHelper.getSQLOrderMsg(strORDERdata);
                        retResultInfos.Add(new ResultInfo("「姓名」應依遞增排序，實際：" + strMSG, -20, ""));
                    }
                }
            }
            return retResultInfos;
        }
        /// <summary>
        /// 標籤頁面大小
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Reads only the document root. The merge node is not used here.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            // Matches only a w:pgSz element whose w:orient attribute equals "landscape". The page
            // dimensions themselves are not compared, so orientation alone decides the result.
            TORSALIONode pgSzNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");
            if (pgSzNode == null)
            {
                // A portrait page, or one with no orientation attribute, yields this single
                // finding with -10.
                retResultInfos.Add(new ResultInfo("標籤頁面大小使用「A4橫向尺寸報表紙」列印", -10, ""));
                return retResultInfos;
            }
            return retResultInfos;
        }
        #endregion

        #region 檢查階段二
        /// <summary>
        /// 將"外層"表格的列高設為1.2公分及0.5公分
        ///  寬度欄1、3、5均使用8公分，寬度欄2和4均使用0.5公分
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Row heights and column widths are checked on the outer table only, found as the
            // first w:tbl under the root.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();

            // Every table-based checker below begins the same way: no table gives one finding and
            // an immediate return, so none of the later helpers ever receives a null table.
            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }

            #region 列高
            // Rows are numbered from 1, matching how M15C0108 passes positions to getTableCell.
            // Expected values are strings of the form attribute=value,number in the document's raw
            // units, so changing a required size means editing these strings.
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableRow(tblNode, 1, -10, new string[] { "height=1701,20" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableRow(tblNode, 2, -10, new string[] { "height=283,20" }));
            #endregion

            #region 欄寬
            // Widths are checked on row 1 only and alternate between two values: columns 1, 3 and
            // 5 share one value and columns 2 and 4 share the other.
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableCell(tblNode, 1, 1, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableCell(tblNode, 1, 2, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableCell(tblNode, 1, 3, -10, new string[] { "width=4536,20" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableCell(tblNode, 1, 4, -10, new string[] { "width=283,20" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableCell(tblNode, 1, 5, -10, new string[] { "width=4536,20" }));
            #endregion
            return retResultInfos;
        }
        /// <summary>
        /// 限制在表格中編輯，共計5列3欄
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks only the table's shape, not its content.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }
            // Asks checkTableRowCol for 5 rows and 3 columns. Unlike the row and cell checks, no
            // score argument is passed here.
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkTableRowCol(tblNode, 5, 3));
            return retResultInfos;
        }
        /// <summary>
        /// 表格各儲存格英文字體為Arial，中文字體為新細明體或細明體
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks the fonts of every cell the table actually has, rather than a fixed grid.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }
            // The row count found here drives the outer loop, so tables of any size are covered.
            List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tblNode, "w:tr");
            for (int r = 1; r <= tblRows.Count; r++)
            {
                // Cells are counted per row, so rows with different numbers of cells are each
                // fully visited.
                List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[r - 1], "w:tc");
                for (int c = 1; c <= tblCells.Count; c++)
                {
                    // The cell is looked up again by its 1-based position through getTableCell. A
                    // null result breaks only the inner loop, and checking continues with the next
                    // row.
                    TORSALIONode nodeTC = TORSALIONodeHelper.getTableCell(tblNode, r, c);
                    if (nodeTC == null)
                    {
                        break;
                    }
                    // The Latin font is read from the w:ascii attribute and must be Arial; 12 is
                    // passed through to checkCellFont.
                    if (!TORSALIONodeHelper.checkCellFont(nodeTC, "w:ascii", "Arial", 12))
                    {
                        ResultInfo resultInfoText = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNode, r, c)));
                        retResultInfos.Add(resultInfoText);
                    }
                    // The East Asian font is read from w:eastAsia. The two accepted font names are
                    // passed as one string joined by '&'. A cell can therefore add up to two
                    // findings, each located by getTableNum.
                    if (!TORSALIONodeHelper.checkCellFont(nodeTC, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo resultInfoText = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() +"欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNode, r, c)));
                        retResultInfos.Add(resultInfoText);
                    }
                }
            }
            return retResultInfos;
        }
        /// <summary>
        /// 在"內層"之表格中，只有奇數列(欄)有資料，逐一取代"標籤"處的"應"作為記錄資料庫中紀錄的說明文字
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks the text of the label cells in the inner tables against the expected field
            // names.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }
            // The grid is fixed at rows 1–9 and columns 1–5, not read from the table. Only cells
            // where both numbers are odd are checked, e.g. (1,1), (1,3), (1,5), (3,1) and so on:
            // 15 cells in all.
            for (int r = 1; r <= 9; r++)
            {
                for (int c = 1; c <= 5; c++)
                {
                    if (r % 2 != 0 && c % 2 != 0)
                    {
                        // The same expected-text array is built for every checked cell and passed
                        // to checkParagraphOfCell, together with the position and -10.
                        string[] findTextRow = new string[] { "姓名", "現任職稱", "", "" };
                        TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkParagraphOfCell(tblNode, r, c, -10, findTextRow));
                    }
                }
            }

            return retResultInfos;
        }
        /// <summary>
        /// 在"內層"表格中，移除奇數列欄位名稱及冒號
        /// 第1列之第2欄、第3欄，第3列之第2欄、第3欄，依此類推，皆欄位名稱及冒號均需直接刪除(應無字元)
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Visits the same 15 odd-row, odd-column cells as M15C0109, but expects the full-width
            // colon "：" entries instead of field names.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }

            for (int r = 1; r <= 9; r++)
            {
                for (int c = 1; c <= 5; c++)
                {
                    if (r % 2 != 0 && c % 2 != 0)
                    {
                        string[] findTextRow = new string[] { "：", "：", "", "" };
                        TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkParagraphOfCell(tblNode, r, c, -10, findTextRow));
                    }
                }
            }
            return retResultInfos;
        }
        /// <summary>
        /// 在"外層"表格中，移除欄位名稱及冒號(此處均無資料)
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks the outer table's rows beyond the labels that hold data.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            
            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }
            
            // Unlike the 1-based helpers above, this loop indexes the row list directly from 0.
            List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tblNode, "w:tr");
            // Starts at index 10, the 11th row. A table with 10 rows or fewer gives no findings.
            for (int r = 10; r < tblRows.Count; r++)
            {
                List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[r], "w:tc");
                for (int c = 0; c < tblCells.Count; c++)
                {
                    // Any cell with non-empty text adds a finding, so a row with three such cells
                    // adds three identical messages. The message shows r + 1, e.g. index 10 is
                    // reported as row 11.
                    string strCellText = TORSALIONodeHelper.getNodeText(tblCells[c]);
                    if (strCellText != "")
                    {
                        retResultInfos.Add(new ResultInfo("表格第【" + (r + 1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, ""));
                    }
                }
            }

            return retResultInfos;
        }
        /// <summary>
        /// 「外層」表格之表格中，標籤下方欄位均依次序呈現資料內容
        /// 縣市資料為underline，地址為underline，職稱為italic
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Checks the merged content of the 15 odd-row, odd-column label cells. Each cell's
            // expected entries take the form format=text.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
            if (tblNode == null)
            {
                retResultInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return retResultInfos;
            }

            #region 第1列
            // Each array lists, in order, two underlined values and one italic value. The first
            // value is the same in every cell, matching the filter required by M15C0104. The
            // cell-by-cell values assume the records arrive in one fixed order, so changing the
            // sort or the data changes which values belong in which cell.
            TORSALIONodeHelper.mergeResultList(retResultInfos, 
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 1, new string[] { "underline=台北市", "underline=大安區敦化南路2段218號", "italic=業務副理" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 3, new string[] { "underline=台北市", "underline=建國北路2段145號3樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 5, new string[] { "underline=台北市", "underline=松山區南京東路5段5號2樓", "italic=研發工程師" }));
            #endregion

            #region 第3列
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 1, new string[] { "underline=台北市", "underline=中山區松江路301號9樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 3, new string[] { "underline=台北市", "underline=松江路124巷21號4樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 5, new string[] { "underline=台北市", "underline=民生西路292號10樓", "italic=採購專員" }));
            #endregion

            #region 第5列
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 1, new string[] { "underline=台北市", "underline=中正區杭洲路1段15-1號19樓", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 3, new string[] { "underline=台北市", "underline=大安區復興南路一段390號5樓", "italic=維修工程師" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 5, new string[] { "underline=台北市", "underline=松德路159號-1", "italic=研發經理" }));
            #endregion

            #region 第7列
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 1, new string[] { "underline=台北市", "underline=大安區仁愛路三段108號7樓", "italic=維修助理" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 3, new string[] { "underline=台北市", "underline=光復南路422號2樓之1", "italic=業務專員" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 5, new string[] { "underline=台北市", "underline=新明路124號", "italic=採購專員" }));
            #endregion

            #region 第9列
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 9, 1, new string[] { "underline=台北市", "underline=重慶北路三段137巷25號2樓", "italic=採購副理" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 9, 3, new string[] { "underline=台北市", "underline=大同區承德路一段40號12樓", "italic=研發經理" }));
            TORSALIONodeHelper.mergeResultList(retResultInfos,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 9, 5, new string[] { "underline=台北市", "underline=八德路二段260號9樓", "italic=業務專員" }));
            #endregion
            return retResultInfos;
        }
        /// <summary>
        /// 左、右頁首，均設定文字為資料合併檔案中資料欄位Page2
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Ignores both node arguments.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            // Only the string "left" is passed to checkMergeHeaderFooter; neither tree is handed
            // to it.
            TORSALIONodeHelper.mergeResultList(retResultInfos, TORSALIONodeHelper.checkMergeHeaderFooter("left"));
            return retResultInfos;
        }

        /// <summary>
        /// 無須驗證
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="mergeMain"></param>
        /// <returns></returns>
        private static List<ResultInfo> M15C0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            // Always returns an empty list, so this step never reports a finding.
            List<ResultInfo> retResultInfos = new List<ResultInfo>();
            return retResultInfos;
        }
        #endregion
    }
}
