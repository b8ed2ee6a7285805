/*
 * Grades the first table of a Word document for question set w21 by searching the parsed XML tree
 * under rootNode. w21 finds the first w:tbl element and then runs the single check selected by
 * scriptId, compared case-insensitively from w2101 to w2110. Each failure appends a ResultInfo, so
 * an empty list means nothing was reported. Cell and row checks go through TORSALIONodeHelper with
 * 1-based row and column numbers, and their results are merged into the list. An exception adds
 * one generic error entry to whatever was already collected.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// 題組 w21：建立「會員通訊錄」表格 (6 列 4 欄：編號、姓名、電話、地址)
        /// </summary>
        private List<ResultInfo> w21(string scriptId)
        {
            List<ResultInfo> resultList = new List<ResultInfo>();
            string[] titles = new string[] { "編號", "姓名", "電話", "地址" };
            try
            {
                // Only the first table found is graded. With no table, a single entry is returned
                // whatever the scriptId.
                TORSALIONode t21 = this.SearchNodeByName(this.rootNode, "w:tbl");
                if (t21 == null)
                {
                    resultList.Add(new ResultInfo("找不到表格", -10));
                    return resultList;
                }

                // An unknown scriptId matches no case and returns an empty list.
                switch (scriptId.ToLower())
                {
                    case "w2101":
                        //表格大小 6 列 4 欄
                        List<TORSALIONode> gridCols = this.SearchNodesByName(t21, "w:gridCol");
                        // The column count comes from w:gridCol entries and the row count from
                        // w:tr elements; both mismatches can be reported together.
                        if (gridCols.Count != 4)
                            resultList.Add(new ResultInfo("表格欄數與正確答案不一致，應為4欄，實際：" + gridCols.Count + "欄"));
                        List<TORSALIONode> trs = this.SearchNodesByName(t21, "w:tr");
                        if (trs.Count != 6)
                            resultList.Add(new ResultInfo("表格列數與正確答案不一致，應為6列，實際：" + trs.Count + "列"));
                        break;
                    case "w2102":
                        //表格置中
                        TORSALIONode tblPr = this.SearchNodeByName(t21, "w:tblPr");
                        // Fails both when the table has no w:tblPr and when that element has no
                        // w:jc with value center.
                        if (tblPr == null || this.SearchNodeByAttrVal(tblPr, "w:jc", "w:val", "center") == null)
                            resultList.Add(new ResultInfo("表格未設定置中", -10, "tablenum=1"));
                        break;
                    case "w2103":
                        //標題列文字
                        for (int j = 1; j <= titles.Length; j++)
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t21, 1, j, -10, "text=" + titles[j - 1]));
                        break;
                    case "w2104":
                        //標題列網底
                        for (int j = 1; j <= titles.Length; j++)
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t21, 1, j, -10, "shd"));
                        break;
                    case "w2105":
                        //標題列粗體
                        for (int j = 1; j <= titles.Length; j++)
                        {
                            // Only the first row is checked. A missing cell is skipped, and any
                            // w:b element inside the cell counts as bold.
                            TORSALIONode cell = this.getTableCell(t21, 1, j);
                            if (cell != null && this.SearchNodeByName(cell, "w:b") == null)
                                resultList.Add(new ResultInfo("儲存格第1列第" + j + "欄文字應設定為粗體", -10, getTableNum(cell)));
                        }
                        break;
                    case "w2106":
                        //標題列垂直置中
                        for (int j = 1; j <= titles.Length; j++)
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t21, 1, j, -10, "valign=center"));
                        break;
                    case "w2107":
                        //欄寬：第1欄2公分，其餘4公分
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t21, 1, 1, -10, "width=1134,20"));
                        for (int j = 2; j <= titles.Length; j++)
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(t21, 1, j, -10, "width=2268,20"));
                        break;
                    case "w2108":
                        //標題列高度1公分
                        List<ResultInfo> rowResult = TORSALIONodeHelper.checkTableRow(t21, 1, -10, "height=567,20");
                        // Every row result gets the same location text, table=1_1_, before being
                        // merged.
                        foreach (ResultInfo ri in rowResult)
                            ri.desc = "table=1_1_";
                        TORSALIONodeHelper.mergeResultList(resultList, rowResult);
                        break;
                    case "w2109":
                        //表格中文字型為微軟正黑體
                        List<TORSALIONode> tcs = this.SearchNodesByName(t21, "w:tc");
                        // Empty cells are skipped. The first non-empty cell whose East Asian font
                        // fails the check adds one entry and stops the loop, so at most one entry
                        // is reported.
                        for (int i = 0; i < tcs.Count; i++)
                        {
                            if (this.getNodeText(tcs[i]) != "" && !this.checkCellFont(tcs[i], "w:eastAsia", "微軟正黑體", -1))
                            {
                                resultList.Add(new ResultInfo("表格中文字型應為微軟正黑體", -10, getTableNum(tcs[i])));
                                break;
                            }
                        }
                        break;
                    case "w2110":
                        //標題列跨頁重複
                        TORSALIONode tr1 = this.SearchNodeByName(t21, "w:tr");
                        // w:tblHeader on the first row is what marks it as a header row that
                        // repeats on each page.
                        if (this.SearchNodeByName(tr1, "w:tblHeader") == null)
                            resultList.Add(new ResultInfo("第1列應設定「重複標題列」", -10, "table=1_1_"));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Entries added before the exception stay in the list, and this generic error
                // entry is added after them.
                resultList.Add(new ResultInfo("結果錯誤*", -10));
            }
            return resultList;
        }
    }
}
