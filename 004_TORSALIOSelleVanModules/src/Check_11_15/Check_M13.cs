/*
 * Grades a mail-merge label document against one question at a time. Check lowercases the question
 * ID and hands the document root and the mail-merge node to one private checker. Each checker
 * returns a list of ResultInfo findings built from a message, a numeric value and a locator
 * string. An empty list means nothing was found. The data-source checkers parse the SQL text of
 * the merge query, and the layout checkers inspect the first WordprocessingML table found under
 * the root through TORSALIONodeHelper.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using TORSALIO.SelleVan;
using TORSALIO.SelleVan.Modules;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    public class Check_M13
    {
        /// <summary>
        /// StartNode reaches each checker as rootNode and MergeNode as mergeMain. An ID with no
        /// case, such as m13c01-02, leaves the initial empty list in place, so that question
        /// reports no finding.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();
            // Lowercasing lets "M13C01-01" and "m13c01-01" reach the same checker. A null ID
            // throws here rather than returning an empty list.
            switch (StepDetailQuestionID.ToLower())
            {
                case "m13c01-01": RetInfos = M13C0101(StartNode, MergeNode); break;
                case "m13c01-04": RetInfos = M13C0104(StartNode, MergeNode); break;
                case "m13c01-05": RetInfos = M13C0105(StartNode, MergeNode); break;
                case "m13c01-06": RetInfos = M13C0106(StartNode, MergeNode); break;
                case "m13c01-07": RetInfos = M13C0107(StartNode, MergeNode); break;
                case "m13c01-08": RetInfos = M13C0108(StartNode, MergeNode); break;
                case "m13c01-09": RetInfos = M13C0109(StartNode, MergeNode); break;
                case "m13c01-10": RetInfos = M13C0110(StartNode, MergeNode); break;
                case "m13c01-11": RetInfos = M13C0111(StartNode, MergeNode); break;
                case "m13c01-12": RetInfos = M13C0112(StartNode, MergeNode); break;
                case "m13c01-13": RetInfos = M13C0113(StartNode, MergeNode); break;
				case "m13c01-14": RetInfos = M13C0114(StartNode, MergeNode); break;
            }
            return RetInfos;
        }

        /// <summary>
        /// Reads the w:val attribute of the merge node's w:query element as SQL text and takes its
        /// FROM part as the data file. A missing merge node, w:query element or w:val attribute
        /// each produce the same single finding and return at once, so at most one finding results.
        /// </summary>
        static List<ResultInfo> M13C0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            if (mergeMain == null)
            {
                RetInfos.Add(new ResultInfo("未使用資料檔案「920313m.odt」", -20, ""));
                return RetInfos;
            }


            TORSALIONode query = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

            if (mergeMain == null || query == null)
            {
                RetInfos.Add(new ResultInfo("未使用資料檔案「920313m.odt」", -20, ""));
                return RetInfos;
            }

            TORSALIOAttribute queryValue = query.attributes.Find(query.ByAttrName("w:val"));

            if (queryValue == null)
            {
                RetInfos.Add(new ResultInfo("未使用資料檔案「920313m.odt」", -20, ""));
                return RetInfos;
            }

            string fileName = TORSALIONodeHelper.getSQLPart(queryValue.value, "FROM");
            // FileInfo.Name drops any directory from the FROM text, so a full path ending in
            // 920313M.ODT is compared as just that name.
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);

            if (fi.Name.ToUpper() != "920313m.odt")
            {
                // The upper-cased actual name is compared with the upper-cased expected name, so
                // 920313m.odt and 920313M.ODT both pass. Any other name yields one finding that
                // quotes the actual name.
                if (fi.Name.ToUpper() != "920313M.ODT")
                    RetInfos.Add(new ResultInfo("應使用資料檔案「920313m.odt」，實際：" + fi.Name, -20, ""));
                return RetInfos;
            }

            return RetInfos;
        }

        /// <summary>
        /// Checks the same merge query as M13C0101, this time its WHERE filter and ORDER BY column.
        /// The three lookups before the checks fail early with one shared message. After that, the
        /// filter and the order are tested independently, so both findings can be reported
        /// together.
        /// </summary>
        static List<ResultInfo> M13C0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            if (mergeMain == null)
            {
                RetInfos.Add(new ResultInfo("未取用「出生地」等於「台北市」的資料、並依「到職年」遞增排序", -20, ""));
                return RetInfos;
            }


            TORSALIONode query = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

            if (mergeMain == null || query == null)
            {
                RetInfos.Add(new ResultInfo("未取用「出生地」等於「台北市」的資料、並依「到職年」遞增排序", -20, ""));
                return RetInfos;
            }

            TORSALIOAttribute queryValue = query.attributes.Find(query.ByAttrName("w:val"));

            if (queryValue == null)
            {
                RetInfos.Add(new ResultInfo("未取用「出生地」等於「台北市」的資料、並依「到職年」遞增排序", -20, ""));
                return RetInfos;
            }

            // Stripping single quotes turns a filter of ((出生地='台北市')) into ((出生地=台北市)), so quoted
            // and unquoted values compare alike.
            string filter = TORSALIONodeHelper.getSQLPart(queryValue.value, "WHERE").Replace("'", "");

            // Every "AND" is removed from the filter before the exact comparison. Any extra
            // condition or different spacing still makes it fail, and the helper turns the actual
            // filter into message text.
            if (filter.Replace("AND", "") != "((出生地=台北市))" && filter.Replace("AND", "") != "((出生地=台北市))")
            {
                string errorMsg = TORSALIONodeHelper.getSQLMsg(filter);
                RetInfos.Add(new ResultInfo("「出生地」應等於「台北市」的資料，實際：" + errorMsg, -20, ""));          
            }

            // The ORDER BY part must equal the bare column name exactly. A clause that reads
            // differently from it is reported with the helper's formatted text.
            string order = TORSALIONodeHelper.getSQLPart(queryValue.value, "ORDER BY");

            if (order != "到職年" && order != "到職年")
            {
                string errorMsg = TORSALIONodeHelper.getSQLOrderMsg(order);
                RetInfos.Add(new ResultInfo("「到職年」應依遞增排序，實際：" + errorMsg, -20, ""));    
            }

            return RetInfos;
        }

        /// <summary>
        /// Searches the whole tree under the root for any w:pgSz element whose w:orient attribute
        /// is landscape. One match anywhere passes, and otherwise a single finding is returned.
        /// </summary>
        static List<ResultInfo> M13C0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();
            TORSALIONode Node = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");
            if (Node == null)
            {
                RetInfos.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, ""));
                return RetInfos;
            }
            return RetInfos;
        }

        /// <summary>
        /// Only the first w:tbl found is checked. Row 1 and row 2 heights are checked, then the
        /// widths of row 1's cells 1 to 5, alternating between two specs. Positions are passed
        /// 1-based.
        /// </summary>
        static List<ResultInfo> M13C0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();
            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

           // mergeResultList appends each helper's findings to RetInfos, so findings come out in
           // the order these calls are made.
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableRow(tbl, 1, -10, new string[] { "height=1701,20"}));
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableRow(tbl, 2, -10, new string[] { "height=283,20"}));

           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -10, new string[] { "width=3118,20" }));
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableCell(tbl, 1, 2, -10, new string[] { "width=283,20" }));
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableCell(tbl, 1, 3, -10, new string[] { "width=3118,20" }));
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableCell(tbl, 1, 4, -10, new string[] { "width=283,20" }));
           TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableCell(tbl, 1, 5, -10, new string[] { "width=3118,20" }));

           return RetInfos;
        }

        static List<ResultInfo> M13C0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            // Passes 5 and 4 to the helper's row/column check for the first table and keeps
            // whatever it reports.
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkTableRowCol(tbl, 5, 4));

            return RetInfos;
        }

        static List<ResultInfo> M13C0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            // Rows and cells are counted 1-based. That is why trList is indexed with i - 1 while
            // getTableCell takes i and j directly.
            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");
            for (int i = 1; i <= trList.Count; i++)
            {
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i - 1], "w:tc");
                for (int j = 1; j <= tcList.Count; j++)
                {
                    TORSALIONode cell = TORSALIONodeHelper.getTableCell(tbl, i, j);
                    // A null cell ends only the current row's loop, and the next row is still
                    // checked.
                    if (cell == null) break;

                    // Each cell can add up to two findings, one for the Latin font and one for the
                    // East Asian font. The locator is taken from getTableNum on the same cell
                    // position.
                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:ascii", "Arial", 12))
                    {
                        ResultInfo ret = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl, i, j)));
                        RetInfos.Add(ret);
                    }

                    // The expected East Asian value joins the two accepted font names with "&",
                    // matching the message that accepts either one.
                    if (!TORSALIONodeHelper.checkCellFont(cell, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo ret = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tbl, i, j)));
                        RetInfos.Add(ret);
                    }
                }
            }

            return RetInfos;
        }

        static List<ResultInfo> M13C0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if(tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            // Skipping even rows, even columns and columns 5 and up in row 7 leaves 14 cells.
            // These are (1,1), (1,3), (1,5), (1,7), the same four columns in rows 3 and 5, and
            // then (7,1) and (7,3). They are the same 14 positions that M13C0112 lists one by one.
            for (int r = 1; r <= 7; r++)
            {
                for (int c = 1; c <= 7; c++)
                {
                    if ((r % 2) == 0 || (c % 2) == 0 || (r == 7 && c >= 5))
                        continue;

                    // Each of the 14 cells is checked against the same four field labels, and
                    // every cell's findings are appended.
                    TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkParagraphOfCell(tbl, r, c, -10, new string[] { "姓名", "職稱", "到職年", "專長" }));
               }
            }
            return RetInfos;
        }

        static List<ResultInfo> M13C0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            // Walks the same 14 cells as M13C0109.
            for (int r = 1; r <= 7; r++)
            {
                for (int c = 1; c <= 7; c++)
                {
                    if ((r % 2) == 0 || (c % 2) == 0 || (r == 7 && c >= 5))
                        continue;

                    // Expects four full-width colons in each cell, one for each label line that
                    // M13C0109 checks.
                    TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkParagraphOfCell(tbl, r, c, -10, new string[] { "：", "：", "：", "：" }));
                }
            }
            return RetInfos;
        }

        static List<ResultInfo> M13C0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");
            // i is 0-based, so the check starts at the seventh row. j > 3 picks the fifth cell
            // onward. The message shows i + 1 so the row number reads 1-based.
            for (int i = 6; i < trList.Count; i++)
            {
                // If the table has fewer than seven rows this loop never runs, and no finding is
                // returned.
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i], "w:tc");
                for (int j = 0; j < tcList.Count; j++)
                {
                    if (j > 3)
                    {
                        // Each non-empty cell after the fourth adds its own finding with the same
                        // row number. One row can therefore produce several identical messages,
                        // and none of them carries a locator.
                        if (TORSALIONodeHelper.getNodeText(tcList[j]) != "")
                        {
                            RetInfos.Add(new ResultInfo("表格第【" + (i + 1) + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10, ""));
                        }
                    }
                }
            }

            return RetInfos;
        }

        /// <summary>
        /// Checks the 14 label cells one by one, each with its own expected underlined text and
        /// italic spec. Some underline texts repeat across cells, for example at (3,3) and (3,7).
        /// </summary>
        static List<ResultInfo> M13C0112(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tbl == null)
            {
                RetInfos.Add(new ResultInfo("找不到表格", -10, ""));
                return RetInfos;
            }

            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 1, 1, new string[] { "underline=業務規劃", "italic=64" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 1, 3, new string[] { "underline=主機板研發", "italic=75" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 1, 5, new string[] { "underline=SCSI卡研發", "italic=76" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 1, 7, new string[] { "underline=電子電路", "italic=78" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 3, 1, new string[] { "underline=倉庫管理", "italic=78" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 3, 3, new string[] { "underline=業務行銷", "italic=80" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 3, 5, new string[] { "underline=訊號測試", "italic=81" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 3, 7, new string[] { "underline=業務行銷", "italic=81" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 5, 1, new string[] { "underline=產品規劃", "italic=81" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 5, 3, new string[] { "underline=電子零件採購", "italic=81" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 5, 5, new string[] { "underline=電子電路", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 5, 7, new string[] { "underline=業務催收款", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 7, 1, new string[] { "underline=業務拓展", "italic=82" }));
            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeCellParagraph(tbl, 7, 3, new string[] { "underline=半導體採購", "italic=82" }));

            return RetInfos;
        }

        /// <summary>
        /// Uses neither node argument. The header/footer check receives only "left", so anything it
        /// inspects comes from inside the helper.
        /// </summary>
        static List<ResultInfo> M13C0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();

            TORSALIONodeHelper.mergeResultList(RetInfos, TORSALIONodeHelper.checkMergeHeaderFooter("left"));

            return RetInfos;
        }

        /// <summary>
        /// Builds and returns an empty list, so this question never produces a finding.
        /// </summary>
        static List<ResultInfo> M13C0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> RetInfos = new List<ResultInfo>();
            return RetInfos;
        }
    }
}
