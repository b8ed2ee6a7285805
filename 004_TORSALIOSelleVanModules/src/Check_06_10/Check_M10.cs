/*
 * Runs one grading check, chosen by question ID, against a parsed word-processing document tree
 * (StartNode) and its mail-merge settings node (MergeNode), and returns a list of ResultInfo
 * entries, one per problem found, each with a message and a value of -10 or -20. The checks for 01
 * and 04 read the merge data-source query text from the w:query node: the file after FROM, then
 * the WHERE and ORDER BY parts. The check for 05 looks at page orientation, and 06 through 12
 * inspect the first w:tbl found in the document. Every method is static and no fields are kept, so
 * calls share no state and need no order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
    /// <summary>
    /// 資料交付通訊文/ 合併列印
    /// </summary>
    public class Check_M10
    {
        #region 判斷式區

        /// <summary>
        /// Check :
        /// 依題目代號執行對應的檢查
        /// </summary>
        /// <returns></returns>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
        {
            // Starts empty, so an ID with no matching case (m10c01-02, m10c01-03 or any unknown
            // ID) returns an empty list rather than null.
            List<ResultInfo> errRes = new List<ResultInfo>();

            // Lower-casing makes the match case-insensitive, so "M10C01-01" selects the same
            // check. A null ID throws NullReferenceException here.
            switch (StepDetailQuestionID.ToLower())
            {
                case "m10c01-01":
                    errRes = m10c0101(StartNode, MergeNode);

                    break;

                case "m10c01-04":
                    errRes = m10c0104(StartNode, MergeNode);

                    break;


                case "m10c01-05":
                    errRes = m10c0105(StartNode, MergeNode);

                    break;


                case "m10c01-06":
                    errRes = m10c0106(StartNode, MergeNode);

                    break;


                case "m10c01-07":
                    errRes = m10c0107(StartNode, MergeNode);

                    break;


                case "m10c01-08":
                    errRes = m10c0108(StartNode, MergeNode);

                    break;
                case "m10c01-09":
                    errRes = m10c0109(StartNode, MergeNode);

                    break;

                case "m10c01-10":
                    errRes = m10c0110(StartNode, MergeNode);

                    break;


                case "m10c01-11":
                    errRes = m10c0111(StartNode, MergeNode);

                    break;


                case "m10c01-12":
                    errRes = m10c0112(StartNode, MergeNode);

                    break;


                case "m10c01-13":
                    errRes = m10c0113(StartNode, MergeNode);

                    break;


                case "m10c01-14":
                    errRes = m10c0114(StartNode, MergeNode);

                    break;

            }

            return errRes;
        }

        /// <summary>
        /// Passes only when the merge query reads its data from a file named 920310m.odt, compared
        /// without regard to letter case. Each missing piece (the merge node, the w:query node or
        /// its w:val attribute) ends the check early with a single -20 result.
        /// </summary>
        private static List<ResultInfo> m10c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            if (mergeMain == null)
            {
                errRes.Add(new ResultInfo("未使用資料檔案「920310m.odt」", -20));

                return errRes;
            }

            // The w:query node's w:val attribute holds the query text that the later checks split
            // into its FROM, WHERE and ORDER BY parts.
            TORSALIONode odsNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

            //* 若是沒有合併列印的主要檔案
            //* 就是什麼都沒有選擇

            if (mergeMain == null || odsNode == null)
            {
                errRes.Add(new ResultInfo("未使用資料檔案「920310m.odt」", -20));

                return errRes;
            }

            // Find returns null when no attribute matches the predicate, and that null case is
            // handled just below.
            TORSALIOAttribute attr_val = odsNode.attributes.Find(odsNode.ByAttrName("w:val"));

            if (attr_val == null)
            {
                errRes.Add(new ResultInfo("未使用資料檔案「920310m.odt」", -20));

                return errRes;
            }

            //* 確認是否開啟的是920310m.odt
            string odsName = TORSALIONodeHelper.getSQLPart(attr_val.value, "FROM");

            // FileInfo keeps only the final path segment in Name, so a full path such as
            // C:\data\920310m.odt is judged by 920310m.odt alone.
            FileInfo odsFile = new FileInfo(odsName);

            if (odsFile.Name.ToUpper() != "920310m.odt")
            {
                // Upper-casing both sides lets 920310m.odt, 920310M.ODT or any other casing pass;
                // any other name is reported along with the actual name found.
                if (odsFile.Name.ToUpper() != "920310M.ODT")
                    errRes.Add(new ResultInfo("應使用資料檔案「920310m.odt」，實際：" + odsFile.Name, -20));
            }

            return errRes;
        }

        /// <summary>
        /// Checks the merge query's filter and sort: the WHERE part must select 部門代號 equal to A01,
        /// and ORDER BY must be exactly 姓名. Both conditions are checked, so both can add a -20
        /// result in one call.
        /// </summary>
        private static List<ResultInfo> m10c0104(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            if (mergeMain == null)
            {
                errRes.Add(new ResultInfo("未取用「部門代號」等於「A01」的資料、並依「姓名」遞增排序", -20));

                return errRes;
            }

            TORSALIONode odsNode = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");

            //* 若是沒有合併列印的主要檔案
            //* 就是什麼都沒有選擇

            if (mergeMain == null || odsNode == null)
            {
                errRes.Add(new ResultInfo("未取用「部門代號」等於「A01」的資料、並依「姓名」遞增排序", -20));

                return errRes;
            }

            TORSALIOAttribute attr_val = odsNode.attributes.Find(odsNode.ByAttrName("w:val"));

            if (attr_val == null)
            {
                errRes.Add(new ResultInfo("未取用「部門代號」等於「A01」的資料、並依「姓名」遞增排序", -20));

                return errRes;
            }

            //* 確認WHERE
            string where = TORSALIONodeHelper.getSQLPart(attr_val.value, "WHERE");
            where = where.Replace("'", "");

            // Quotes are stripped first and every "AND" is then removed before an exact
            // comparison. For example, ((部門代號='A01')) becomes ((部門代號=A01)) and matches, while any
            // extra condition or different spacing leaves other text behind and fails.
            if (where.Replace("AND", "") != "((部門代號=A01))")
            {
                // getSQLMsg turns the WHERE text into the readable form shown after 實際 in the
                // message.
                string whereMsg = TORSALIONodeHelper.getSQLMsg(where);

                errRes.Add(new ResultInfo("「部門代號」等於「A01」的資料，實際：" + whereMsg, -20));
            }

            //*確認sort
            string sort = TORSALIONodeHelper.getSQLPart(attr_val.value, "ORDER BY");

            // Exact string match: any other field, an added second sort key or extra text in the
            // ORDER BY part adds a -20 result.
            if (sort != "姓名")
            {
                string sortMsg = TORSALIONodeHelper.getSQLOrderMsg(sort);

                errRes.Add(new ResultInfo("「姓名」應依遞增排序，實際：" + sortMsg, -20));
            }

            return errRes;
        }

        /// <summary>
        /// Looks for any w:pgSz node whose w:orient attribute equals landscape. Only the
        /// orientation is tested here, not the paper size named in the message.
        /// </summary>
        private static List<ResultInfo> m10c0105(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode pgszNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape");

            if (pgszNode == null)
            {
                errRes.Add(new ResultInfo("標籤頁面大小使用「A4橫向尺寸報表紙」列印", -10));

                return errRes;
            }

            return errRes;
        }

        /// <summary>
        /// Compares the first table's layout against fixed values: the heights of rows 1 and 2, and
        /// the widths of cells 1 to 5 in row 1, with 4536 and 283 alternating across the five
        /// cells. Every check runs regardless of earlier failures, and mergeResultList collects
        /// each check's results into errRes.
        /// </summary>
        private static List<ResultInfo> m10c0106(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableRow(tblNode, 1, -10, "height=1701,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableRow(tblNode, 2, -10, "height=283,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableCell(tblNode, 1, 1, -10, "width=4536,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableCell(tblNode, 1, 2, -10, "width=283,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableCell(tblNode, 1, 3, -10, "width=4536,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableCell(tblNode, 1, 4, -10, "width=283,20"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableCell(tblNode, 1, 5, -10, "width=4536,20"));

            return errRes;
        }

        /// <summary>
        /// Hands the first table to checkTableRowCol with the values 5 and 3, and returns whatever
        /// results that helper reports. A missing table gives a single -10 result.
        /// </summary>
        private static List<ResultInfo> m10c0107(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkTableRowCol(tblNode, 5, 3));

            return errRes;
        }

        /// <summary>
        /// Walks every row and every cell of the first table and checks the fonts of each cell. A
        /// cell whose ASCII font is not Arial gets one result, and a cell whose East Asian font is
        /// not 細明體 or 新細明體 gets another. One cell can therefore add two -10 entries.
        /// </summary>
        private static List<ResultInfo> m10c0108(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tblNode, "w:tr");

            // Indices run from 1 because getTableCell takes 1-based row and column numbers, while
            // trList is read at i - 1.
            for (int i = 1; i <= trList.Count; i++)
            {
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i - 1], "w:tc");

                for (int j = 1; j <= tcList.Count; j++)
                {

                    TORSALIONode tblcellNode = TORSALIONodeHelper.getTableCell(tblNode, i, j);

                    // Leaves only this row's cell loop when getTableCell finds nothing; later rows
                    // are still checked.
                    if (tblcellNode == null)
                        break;

                    //*英文字型必須是Arial / ascii
                    if (!TORSALIONodeHelper.checkCellFont(tblcellNode, "w:ascii", "Arial", 12))
                    {
                        // getTableNum is given the same cell again so that the result carries that
                        // value along with the row and column named in the message.
                        ResultInfo r = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNode, i, j)));

                        errRes.Add(r);
                    }
                    //*中文字型必須是細明體、新細明體 / eastAsia
                    if (!TORSALIONodeHelper.checkCellFont(tblcellNode, "w:eastAsia", "細明體&新細明體", 12))
                    {
                        ResultInfo r = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(tblNode, i, j)));

                        errRes.Add(r);
                    }
                }
            }


            return errRes;
        }

        /// <summary>
        /// Checks the paragraphs of the label cells, meaning odd rows and odd columns, for the
        /// field names 姓名 and 現任職稱.
        /// </summary>
        private static List<ResultInfo> m10c0109(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            // Rows 1, 3, 5, 7 and 9 crossed with columns 1, 3 and 5 give 15 cells. Removing row 9,
            // column 5 leaves 14 cells, and each one is checked on its own.
            for (int i = 1; i <= 9; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if ((i % 2 == 0) || (j % 2 == 0))
                        continue;

                    if (i == 9 && j == 5)
                        continue;

                    TORSALIONodeHelper.mergeResultList(errRes,
                        TORSALIONodeHelper.checkParagraphOfCell(tblNode, i, j, -10, "姓名", "現任職稱", "", ""));
                }
            }

            return errRes;
        }

        /// <summary>
        /// Uses the same 14 odd-row, odd-column cells as m10c0109, but expects the full-width colon
        /// "：" in the two positions where that check expects the field names.
        /// </summary>
        private static List<ResultInfo> m10c0110(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            for (int i = 1; i <= 9; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    if ((i % 2 == 0) || (j % 2 == 0))
                        continue;

                    if (i == 9 && j == 5)
                        continue;

                    TORSALIONodeHelper.mergeResultList(errRes,
                        TORSALIONodeHelper.checkParagraphOfCell(tblNode, i, j, -10, "：", "：", "", ""));
                }
            }

            return errRes;
        }

        /// <summary>
        /// Reports every cell from the ninth row onward, and from the fifth cell of such a row
        /// onward, that still contains any text. Each such cell adds its own -10 result.
        /// </summary>
        private static List<ResultInfo> m10c0111(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            List<TORSALIONode> trList = TORSALIONodeHelper.SearchNodesByName(tblNode, "w:tr");

            // The indices here are 0-based: i = 8 is the ninth row, and the message converts it
            // back with i + 1, so index 8 is reported as 第【9】列.
            for (int i = 8; i < trList.Count; i++)
            {
                List<TORSALIONode> tcList = TORSALIONodeHelper.SearchNodesByName(trList[i], "w:tc");

                for (int j = 0; j < tcList.Count; j++)
                {
                    // Only cells at index 4 or higher, meaning the fifth cell onward, are
                    // examined; the first four cells of these rows are never read.
                    if (j > 3)
                    {
                        if (TORSALIONodeHelper.getNodeText(tcList[j]) != "")
                        {
                            errRes.Add(new ResultInfo("表格第【" + (i + 1).ToString() + "】列未有資料之標籤，其欄位名稱及冒號均需直接刪除", -10));
                        }
                    }
                }
            }

            return errRes;
        }

        /// <summary>
        /// Checks the merged text of twelve label cells, in rows 1, 3, 5 and 7 and columns 1, 3 and
        /// 5. Each call lists, as format=text, the three paragraphs the cell should contain: two
        /// underlined values and then one italic value.
        /// </summary>
        private static List<ResultInfo> m10c0112(TORSALIONode rootNode, TORSALIONode mergeMain) 
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");

            if (tblNode == null)
            {
                errRes.Add(new ResultInfo("找不到表格", -10));

                return errRes;
            }

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 1, 
                "underline=新竹市", "underline=範例路1號", "italic=顧問工程師"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 3,
                "underline=範例路2號", "underline=台中市", "italic=業務專員"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 1, 5,
                "underline=新北市", "underline=範例路3號", "italic=業務專員"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 1,
                "underline=台北市", "underline=範例路4號", "italic=業務專員"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 3,
                "underline=台中市", "underline=範例路5號", "italic=業務專員"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 3, 5,
                "underline=屏東市", "underline=範例路6號", "italic=研發副總"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 1,
                "underline=台北市", "underline=範例路7號", "italic=業務專員"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 3,
                "underline=新北市", "underline=範例路8號", "italic=資深工程師"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 5, 5,
                "underline=新北市", "underline=範例路9號", "italic=業務助理"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 1,
                "underline=台中市", "underline=範例路10號", "italic=業務副理"));

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 3,
                "underline=新竹縣", "underline=範例路11號", "italic=業務經理"));


            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeCellParagraph(tblNode, 7, 5,
                "underline=台南市", "underline=範例路12號", "italic=業務經理"));
            return errRes;
        }

        /// <summary>
        /// checkMergeHeaderFooter receives only the alignment "center"; neither node passed to this
        /// method is given to it.
        /// </summary>
        private static List<ResultInfo> m10c0113(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            TORSALIONodeHelper.mergeResultList(errRes,
                TORSALIONodeHelper.checkMergeHeaderFooter("center"));

            return errRes;
        }

        private static List<ResultInfo> m10c0114(TORSALIONode rootNode, TORSALIONode mergeMain)
        {
            List<ResultInfo> errRes = new List<ResultInfo>();

            return errRes;
        }

        #endregion

    }
}
