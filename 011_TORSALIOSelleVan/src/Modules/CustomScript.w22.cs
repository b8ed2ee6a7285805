/*
 * Checks a WordprocessingML document tree, reached through rootNode, against one fixed expected
 * table layout and returns a list of human-readable findings. The single method picks one of ten
 * checks by a case-insensitive id. Each check first looks up the first w:tbl element, then
 * inspects one aspect of it: grid column widths, merging, cell text and alignment, fonts, shading,
 * run formatting, tab stops, row height or borders. The checks use the class's node search helpers
 * and TORSALIONodeHelper.checkTableCell, and add a ResultInfo for each problem they find. The
 * cases share nothing but rootNode and the result list, and any exception turns into one generic
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Security.Cryptography;
using TORSALIO.Security;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using TORSALIO.Buffer;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// Runs the check chosen by scriptId and returns what it found. An empty list means nothing
        /// was flagged, and an id that matches no case also returns an empty list. Most entries
        /// carry -10 as a second constructor argument, and some set desc to a "table=1_row_col"
        /// locator built from 1-based row and column numbers.
        /// </summary>
        private List<ResultInfo> w22(string scriptId)
        {
            // The only accumulator for all cases. It is returned as is, so entries added before an
            // exception stay in the result next to the generic catch entry.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The try covers every case, so a failed conversion or a null dereference in any case
            // ends that case early and does not propagate to the caller.
            try
            {
                // ToLower makes ids such as "W2201" match. A null scriptId throws here and ends in
                // the catch block.
                switch (scriptId.ToLower())
                {
                    // Checks the table's shape (6 grid columns, 15 or 16 rows), the width of each
                    // column and the table alignment.
                    case "w2201":
                        //看看有沒有建立表格，再來檢查項目
                        TORSALIONode t2201 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        // A missing table is reported, but this case keeps going and runs the
                        // later checks anyway.
                        if (t2201 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        // Searches from rootNode and not from the table, so w:gridCol elements
                        // anywhere in the document count toward the 6.
                        List<TORSALIONode> gridCols = this.SearchNodesByName(this.rootNode, "w:gridCol");
                        if (gridCols.Count != 6)
                        {
                            resultList.Add(new ResultInfo("表格欄數與正確答案不一致，應為" + "6" + "欄，實際：" + gridCols.Count + "欄"));
                        }
                        List<TORSALIONode> trs2201 = this.SearchNodesByName(this.rootNode, "w:tr");
                        // Both 15 and 16 rows pass, even though the message names only 16.
                        if (trs2201.Count != 15 && trs2201.Count != 16)
                        {
                            resultList.Add(new ResultInfo("表格列數與正確答案不一致，應為" + "16" + "列，實際：" + trs2201.Count + "列"));
                        }

                        // Every column adds exactly one to passColW or to errColW, so their sum
                        // equals gridCols.Count.
                        int passColW = 0;
                        int errColW = 0;
                        for (int i = 0; i < gridCols.Count; i++)
                        {
                            // The column width is the w:w attribute of w:gridCol. A missing
                            // attribute takes the else branch below and does not throw.
                            TORSALIOAttribute attr = gridCols[i].attributes.Find(gridCols[i].ByAttrName("w:w"));
                            if (attr != null)
                            {
                                double ComparedColValue = 1.5;
                                // Convert.ToInt32 throws FormatException on a non-integer value,
                                // which sends control to the outer catch and skips the rest of
                                // this case.
                                double nowColValue = System.Convert.ToInt32(attr.value);
                                // Columns 1 and 4 (indexes 0 and 3) must be 4.5 cm wide. All other
                                // columns must be 1.5 cm.
                                if (i == 0 || i == 3) ComparedColValue = 4.5;

                                // The width is in twips, and 567 twips make about one centimetre.
                                // For example, w:w="2552" gives 2552/567 ≈ 4.5009, which is within
                                // 0.01 of 4.5 and passes. w:w="2600" gives ≈ 4.585 and is flagged.
                                // The 0.01 cm tolerance is about ±5.7 twips.
                                if ((Math.Abs((nowColValue / 567) - ComparedColValue) > 0.01))
                                {
                                    // The message uses the 1-based column number (i + 1) and the
                                    // expected width in centimetres.
                                    resultList.Add(new ResultInfo("應將第 " + (i + 1) + " 欄設定寬度為 " + ComparedColValue + " 公分"));
                                    errColW++;
                                }
                                else
                                    passColW++;
                            }
                            else
                            {
                                resultList.Add(new ResultInfo("第 " + (i + 1) + " 欄 應設定正確寬度"));
                                errColW++;
                            }
                        }
                        // The sum is zero only when no w:gridCol was found, which adds one general
                        // width message on top of the column-count message.
                        if (passColW + errColW == 0)
                            resultList.Add(new ResultInfo("各欄位應設定正確寬度"));

                        // Table alignment comes from w:tblPr of the first table. Centring is met
                        // only by a w:jc whose w:val is exactly "center" somewhere under it.
                        TORSALIONode tblPr = this.SearchNodeByName(t2201, "w:tblPr");
                        if (tblPr == null) resultList.Add(new ResultInfo("表格未設定置中"));
                        else
                        {
                            TORSALIONode jc = this.SearchNodeByAttrVal(tblPr, "w:jc", "w:val", "center");
                            if (jc == null) resultList.Add(new ResultInfo("表格未設定置中"));
                        }
                        break;
                    // Checks that the first cell of the table's last row spans all six grid
                    // columns.
                    case "w2202":


                        TORSALIONode t2202 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2202 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            bool pass = false;
                            // Unlike w2201, rows are searched inside the table only.
                            List<TORSALIONode> trs2202 = this.SearchNodesByName(t2202, "w:tr");
                            if (trs2202.Count > 0)
                            {
                                // Only the last row is examined, and within it only the first w:tc
                                // found.
                                TORSALIONode tr = trs2202[trs2202.Count - 1];
                                TORSALIONode tc = this.SearchNodeByName(tr, "w:tc");

                                // Passes only when that cell has a w:gridSpan with w:val "6". A
                                // span of any other width, or no w:gridSpan at all, fails.
                                if (this.SearchNodeByAttrVal(tc, "w:gridSpan", "w:val", "6") != null)
                                    pass = true;
                            }

                            if (!pass)
                            {
                                // The row number in the message and the locator is trs2202.Count,
                                // which is the last row. With no rows it becomes 0 and the check
                                // fails.
                                ResultInfo newRI = new ResultInfo("儲存格第 " + trs2202.Count + " 列第 1 欄未合併儲存格");
                                newRI.desc = "table=1_" + trs2202.Count + "_1";
                                resultList.Add(newRI);
                            }
                        }


                        break;
                    // Checks the text, vertical alignment and paragraph justification of specific
                    // cells. Each call passes the table, a row, a column, -10 and one or more spec
                    // strings, and its findings are passed to mergeResultList together with
                    // resultList.
                    case "w2203":
                        TORSALIONode t2203 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2203 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            // The section title cells are (1,1), (1,4), (7,4) and (10,1), each
                            // left-justified. Rows 7 and 10 start new sections, which is why their
                            // header cells sit in columns 4 and 1.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 1, -10, "valign=center", "paragraph=奶茶集,jc~left"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 4, -10, "valign=center", "paragraph=拿鐵茶集,jc~left"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 4, -10, "valign=center", "paragraph=鮮果茶集,jc~left"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 1, -10, "valign=center", "paragraph=嚴選茶集,jc~left"));

                            // Row 15 is listed twice, once for each of its two expected
                            // paragraphs. Both are checked against column 1 of that row.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 15, 1, -10, "valign=center", "paragraph=加料：1.加珍珠、仙草、椰果+5元2.加愛玉、蘆薈、布丁+10元,jc~left"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 15, 1, -10, "valign=center", "paragraph=甜度：全糖、半糖、微糖、無糖,jc~left"));

                            // The column heading cells in columns 2–3 and 5–6 of each section
                            // header row must hold the two temperature labels, centred.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 2, -10, "valign=center", "paragraph=冰,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 3, -10, "valign=center", "paragraph=熱,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 5, -10, "valign=center", "paragraph=冰,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 1, 6, -10, "valign=center", "paragraph=熱,jc~center"));

                            // Rows 2–14 hold centred numeric values in columns 2, 3, 5 and 6.
                            // Header cells such as (7,5), (7,6), (10,2) and (10,3) take labels
                            // instead of numbers.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 2, -10, "valign=center", "paragraph=35,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 3, -10, "valign=center", "paragraph=35,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 5, -10, "valign=center", "paragraph=35,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 6, -10, "valign=center", "paragraph=35,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 5, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 5, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 5, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 5, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 5, -10, "valign=center", "paragraph=冰,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 6, -10, "valign=center", "paragraph=熱,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 5, -10, "valign=center", "paragraph=45,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 6, -10, "valign=center", "paragraph=45,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 2, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 3, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 5, -10, "valign=center", "paragraph=40,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 2, -10, "valign=center", "paragraph=冰,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 3, -10, "valign=center", "paragraph=熱,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 5, -10, "valign=center", "paragraph=45,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 2, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 3, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 5, -10, "valign=center", "paragraph=45,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 2, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 3, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 5, -10, "valign=center", "paragraph=45,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 2, -10, "valign=center", "paragraph=25,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 3, -10, "valign=center", "paragraph=25,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 5, -10, "valign=center", "paragraph=45,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 6, -10, "valign=center", "paragraph=40,jc~center"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 2, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 3, -10, "valign=center", "paragraph=20,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 5, -10, "valign=center", "paragraph=50,jc~center"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 6, -10, "valign=center", "paragraph=50,jc~center"));

                            // The item name cells in columns 1 and 4 use "distribute"
                            // justification instead of left or center. Cells (7,1) and (10,4) are
                            // handled differently because (7,4) and (10,1) are headers.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 1, -10, "valign=center", "paragraph=經典奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 2, 4, -10, "valign=center", "paragraph=紅茶拿鐵,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 1, -10, "valign=center", "paragraph=翠玉奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 3, 4, -10, "valign=center", "paragraph=煎茶拿鐵,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 1, -10, "valign=center", "paragraph=手焙烏龍奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 4, 4, -10, "valign=center", "paragraph=鐵觀音拿鐵,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 1, -10, "valign=center", "paragraph=日式煎奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 5, 4, -10, "valign=center", "paragraph=朱古力拿鐵,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 1, -10, "valign=center", "paragraph=鐵觀音奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 6, 4, -10, "valign=center", "paragraph=紅豆拿鐵,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 7, 1, -10, "valign=center", "paragraph=胚芽奶茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 1, -10, "valign=center", "paragraph=薰衣奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 8, 4, -10, "valign=center", "paragraph=脆梅綠茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 1, -10, "valign=center", "paragraph=蕎麥奶茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 9, 4, -10, "valign=center", "paragraph=黑醋茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 10, 4, -10, "valign=center", "paragraph=鳳梨果茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 1, -10, "valign=center", "paragraph=經典紅茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 11, 4, -10, "valign=center", "paragraph=翡翠檸檬,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 1, -10, "valign=center", "paragraph=翠玉綠茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 12, 4, -10, "valign=center", "paragraph=葡萄柚綠茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 1, -10, "valign=center", "paragraph=炭焙烏龍茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 13, 4, -10, "valign=center", "paragraph=多多綠茶,jc~distribute"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 1, -10, "valign=center", "paragraph=手焙青茶,jc~distribute"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2203, 14, 4, -10, "valign=center", "paragraph=桂花柚子茶,jc~distribute"));
                        }


                        break;
                    // Checks every cell of the first table for its East Asian font and for the
                    // snap-to-grid setting being turned off.
                    case "w2204":
                        TORSALIONode t2204 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2204 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            List<TORSALIONode> trs = SearchNodesByName(t2204, "w:tr");
                            // Row and column counters are 1-based because getTableCell and the
                            // messages use 1-based positions. trs[i - 1] converts back to a list
                            // index.
                            for (int i = 1; i <= trs.Count; i++)
                            {
                                // The number of columns comes from the w:tc elements actually
                                // present in each row, so merged rows with fewer cells are checked
                                // only for the cells they contain.
                                List<TORSALIONode> tcs = SearchNodesByName(trs[i - 1], "w:tc");
                                for (int j = 1; j <= tcs.Count; j++)
                                {
                                    // The cell is fetched again by position. A null result stops
                                    // the scan of this row only, and the outer loop goes on with
                                    // the next row.
                                    TORSALIONode cell = this.getTableCell(t2204, i, j);
                                    if (cell == null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // checkCellFont is asked about the w:eastAsia font name
                                        // with -1 as its last argument. A cell that fails gets a
                                        // message whose locator comes from getTableNum instead of
                                        // a hand-built desc.
                                        if (!this.checkCellFont(cell, "w:eastAsia", "微軟正黑體", -1))
                                        {
                                            ResultInfo r = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為微軟正黑體", -10, getTableNum(this.getTableCell(t2204, i, j)));
                                            resultList.Add(r);
                                        }
                                        // Passes only when some w:snapToGrid inside the cell has
                                        // w:val "0". A cell with no such element at all is flagged
                                        // too, so one cell can produce two entries.
                                        if (this.SearchNodeByAttrVal(cell, "w:snapToGrid", "w:val", "0") == null)
                                        {
                                            ResultInfo r = new ResultInfo("儲存格第" + i + "列第" + j + "欄文字應取消「文件格線被設定時，貼齊格線」", -10);
                                            r.desc = "table=1_" + i + "_" + j + "";
                                            resultList.Add(r);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Checks the background shading of the twelve header cells, using three hex
                    // fill values with four cells each.
                    case "w2205":
                        TORSALIONode t2205 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2205 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        // The four cells with the first fill value are the section title positions
                        // checked in w2203.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 1, -10, "shd=00B050"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 4, -10, "shd=00B050"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 7, 4, -10, "shd=00B050"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 10, 1, -10, "shd=00B050"));

                        // The second group is column 2 or 5 of each section header row, where
                        // w2203 expects the first temperature label.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 2, -10, "shd=0070C0"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 5, -10, "shd=0070C0"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 7, 5, -10, "shd=0070C0"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 10, 2, -10, "shd=0070C0"));

                        // The third group is column 3 or 6 of the same rows, where w2203 expects
                        // the second label.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 3, -10, "shd=FF0000"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 1, 6, -10, "shd=FF0000"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 7, 6, -10, "shd=FF0000"));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2205, 10, 3, -10, "shd=FF0000"));
                        break;
                    // Checks that the text of the same twelve header cells has font color FFFFFF,
                    // and that each still holds its expected text.
                    case "w2206":
                        TORSALIONode t2206 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2206 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 1, -10, "paragraph=奶茶集,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 4, -10, "paragraph=拿鐵茶集,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 7, 4, -10, "paragraph=鮮果茶集,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 10, 1, -10, "paragraph=嚴選茶集,color~FFFFFF"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 2, -10, "paragraph=冰,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 5, -10, "paragraph=冰,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 7, 5, -10, "paragraph=冰,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 10, 2, -10, "paragraph=冰,color~FFFFFF"));

                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 3, -10, "paragraph=熱,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 1, 6, -10, "paragraph=熱,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 7, 6, -10, "paragraph=熱,color~FFFFFF"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t2206, 10, 3, -10, "paragraph=熱,color~FFFFFF"));
                        }
                        break;
                    // Checks that every run with visible text in the table's last row is bold and
                    // has color FF0000.
                    case "w2207":
                        TORSALIONode t2207 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2207 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            int pass2207 = 0;
                            int err2207 = 0;
                            List<TORSALIONode> trs = this.SearchNodesByName(t2207, "w:tr");
                            if (trs.Count > 0)
                            {
                                TORSALIONode tr = trs[trs.Count - 1];
                                // Collects every w:r under the last row, across all of its cells
                                // and paragraphs.
                                List<TORSALIONode> runs = SearchNodesByName(tr, "w:r");
                                foreach (TORSALIONode run in runs)
                                {
                                    string t = getNodeText(run);
                                    // Runs that are empty or hold only whitespace are skipped, so
                                    // tab-only or space-only runs never cause a failure.
                                    if (!string.IsNullOrWhiteSpace(t))
                                    {
                                        // Bold is tested only by whether a w:b element exists in
                                        // the run. Color must be a w:color with w:val exactly
                                        // "FF0000".
                                        if (this.SearchNodeByName(run, "w:b") != null && this.SearchNodeByAttrVal(run, "w:color", "w:val", "FF0000") != null)
                                            pass2207++;
                                        else
                                            err2207++;
                                    }
                                }
                            }
                            // Passing needs at least one qualifying run and no failing one. For
                            // example, 3 text runs with 2 correct give pass=2 and err=1, so the
                            // check fails. A last row with no text runs gives pass=0 and also
                            // fails.
                            if (pass2207 == 0 || err2207 > 0)
                            {
                                ResultInfo r = new ResultInfo("表格最後1列應將所有文字設定為「粗體」，色彩為「紅色」", -10);
                                r.desc = "table=1_" + trs.Count + "_1";
                                resultList.Add(r);
                            }
                        }
                        break;
                    // Checks that the last row holds at least two paragraphs. Each must have a tab
                    // stop at position 4320 and a tab character placed before a given piece of
                    // text.
                    case "w2208":
                        TORSALIONode t2208 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2208 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            bool hasFind = false;
                            List<TORSALIONode> trs = this.SearchNodesByName(t2208, "w:tr");
                            if (trs.Count > 0)
                            {
                                TORSALIONode tr = trs[trs.Count - 1];
                                // Paragraphs are collected from the whole last row, so paragraphs
                                // from every cell of that row count.
                                List<TORSALIONode> paragraphs = SearchNodesByName(tr, "w:p");
                                // With 0 or 1 paragraphs the loop below never runs and hasFind
                                // stays false. Such a row gets both this message and the "找不到最後一列"
                                // message at the end.
                                if (paragraphs.Count <= 1)
                                {
                                    resultList.Add(new ResultInfo("最後1列應分為2段內容", -10) { desc = "table=1_" + trs.Count + "_1" });
                                }
                                else
                                {
                                    int paraCount = 0;
                                    foreach (TORSALIONode paragraph in paragraphs)
                                    {
                                        // hasFind only marks that the paragraph loop ran at least
                                        // once. It does not depend on any check passing.
                                        hasFind = true;
                                        paraCount++;
                                        List<TORSALIONode> tabs = SearchNodesByName(paragraph, "w:tab");
                                        // In WordprocessingML, tab stop definitions are w:tab
                                        // elements with w:pos inside paragraph properties. Only
                                        // the first w:tab found is tested, and its w:pos must be
                                        // the string "4320", which the message calls 18
                                        // characters.
                                        if (tabs.Count < 1 || tabs[0].attributes.Find(tabs[0].ByAttrName("w:pos")) == null || tabs[0].attributes.Find(tabs[0].ByAttrName("w:pos")).value != "4320")
                                            resultList.Add(new ResultInfo("最後1列 第" + paraCount + "段 內容應設定定位點位置為「18字元」", -10) { desc = "table=1_" + trs.Count + "_1" });

                                        // Keeps only w:tab elements whose parent is a run, which
                                        // are tab characters in the text. Tab stop definitions are
                                        // dropped. The i-- after RemoveAt keeps the next element
                                        // from being skipped when the list shifts.
                                        for (int i = 0; i < tabs.Count; i++)
                                        {
                                            if (tabs[i].ParentNode.name != "w:r")
                                            {
                                                tabs.RemoveAt(i);
                                                i--;
                                            }
                                        }

                                        // A paragraph with a tab stop but no tab character gets
                                        // this message and skips the position check.
                                        if (tabs.Count == 0)
                                        {
                                            resultList.Add(new ResultInfo("應於最後1列 第" + paraCount + "段 內容之間增加定位點", -10) { desc = "table=1_" + trs.Count + "_1" });
                                            continue;
                                        }

                                        // Starts at the run holding the first tab character and
                                        // joins the text of every later sibling node. This is the
                                        // text that follows the tab.
                                        TORSALIONode r2 = tabs[0].ParentNode;
                                        string text2 = "";

                                        while (r2.NextNode != null)
                                        {
                                            r2 = r2.NextNode;
                                            text2 += getNodeText(r2);
                                        }

                                        // The first paragraph's text after the tab must start with
                                        // "2." and the second's with "冰度". A third or later
                                        // paragraph gets only the tab stop and tab character
                                        // checks.
                                        switch (paraCount)
                                        {
                                            case 1:
                                                if (!text2.StartsWith("2."))
                                                    resultList.Add(new ResultInfo("定位點位置錯誤，應設置於「2.」以前", -10) { desc = "table=1_" + trs.Count + "_1" });
                                                break;
                                            case 2:
                                                if (!text2.StartsWith("冰度"))
                                                    resultList.Add(new ResultInfo("定位點位置錯誤，應設置於「冰度」以前", -10) { desc = "table=1_" + trs.Count + "_1" });
                                                break;
                                        }


                                    }
                                }
                            }
                            if (!hasFind)
                                resultList.Add(new ResultInfo("找不到最後一列", -10));
                        }
                        break;
                    // Checks that the last row's height is about 1.5 cm.
                    case "w2209":
                        TORSALIONode t2209 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2209 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            List<TORSALIONode> trs = this.SearchNodesByName(t2209, "w:tr");
                            if (trs.Count > 0)
                            {
                                // Reads the w:val of a w:trHeight found under the last w:tr.
                                TORSALIOAttribute attr = SearchAttrByAttrName(trs[trs.Count - 1], "w:trHeight", "w:val");
                                // The height is in twips, and 1.5 cm × 567 = 850.5. The ±50 window
                                // accepts whole values from 801 to 900, so 851 passes and 780
                                // fails. A missing attribute fails, and a non-numeric value throws
                                // into the catch block.
                                if (attr == null || (Math.Abs(Convert.ToInt32(attr.value) - 850.5) > 50))
                                {
                                    // This locator leaves the column part empty ("table=1_16_" for
                                    // a 16-row table) because the check covers the whole row.
                                    resultList.Add(new ResultInfo("應設定最後1列的高度為「1.5公分」", -10) { desc = "table=1_" + trs.Count + "_" });
                                }
                            }
                            else
                                resultList.Add(new ResultInfo("應設定最後1列的高度為「1.5公分」 ", -10));
                        }
                        break;
                    // Checks the table-level borders: each of the six edges must be a single line
                    // of size 18 with color FFFFFF.
                    case "w2210":
                        TORSALIONode t2210 = this.SearchNodeByName(this.rootNode, "w:tbl");
                        if (t2210 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -10));
                        }
                        else
                        {
                            // Only w:tblBorders under the first table is consulted, so borders set
                            // on single cells through cell properties do not count.
                            TORSALIONode tblbs = this.SearchNodeByName(t2210, "w:tblBorders");
                            if (tblbs != null)
                            {
                                // Maps each border element name to its label for the messages.
                                // Adding an edge here adds its three checks with no other change.
                                Dictionary<string, string> allEdges = new Dictionary<string, string>();
                                allEdges.Add("w:top", "上框線");
                                allEdges.Add("w:bottom", "下框線");
                                allEdges.Add("w:left", "左框線");
                                allEdges.Add("w:right", "右框線");
                                allEdges.Add("w:insideH", "水平內框線");
                                allEdges.Add("w:insideV", "垂直內框線");

                                foreach (string s in allEdges.Keys)
                                {
                                    // Each attribute is checked on its own, so one edge can
                                    // produce up to three entries and all six edges up to 18.
                                    if (this.SearchNodeByAttrVal(tblbs, s, "w:val", "single") == null)
                                        resultList.Add(new ResultInfo("未設定「" + allEdges[s] + "」樣式為「實心單線」", -10));
                                    // Border w:sz is in eighths of a point, so 18 means 2.25 pt,
                                    // matching the "2 1/4pt" in the message.
                                    if (this.SearchNodeByAttrVal(tblbs, s, "w:sz", "18") == null)
                                        resultList.Add(new ResultInfo("未設定「" + allEdges[s] + "」粗細為「2 1/4pt」", -10));
                                    if (this.SearchNodeByAttrVal(tblbs, s, "w:color", "FFFFFF") == null)
                                        resultList.Add(new ResultInfo("未設定「" + allEdges[s] + "」色彩為「白色, 背景1」", -10));
                                }
                            }
                            else
                            {
                                // A table with no w:tblBorders gets this one combined entry
                                // instead of the per-edge messages.
                                resultList.Add(new ResultInfo("應使用「表格」工具依照參考答案繪製框線，設定表格所有框線樣式為「實心單線－」、粗細為2 1/4pt、色彩為「白色, 背景1」", -10));
                            }
                        }
                        break;
                }
            }
            catch
            {
                // Catches any exception from the chosen case and appends one generic entry after
                // whatever that case had already added. The exception details are discarded.
                resultList.Add(new ResultInfo("結果錯誤*"));
            }
            // Returned even after an exception, so callers always get a list and never null.
            return resultList;
        }

        
    }
}
