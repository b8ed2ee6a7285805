/*
 * Grades one exam task that builds a mail-merge label report in Word. w32 takes a check id, runs
 * that id's checks against the parsed document tree in rootNode and the live Word state held in
 * ec, and returns a list of ResultInfo deductions, nearly all worth -10; an empty list means the
 * check passed. The header helpers read header1.xml to header10.xml from a temp directory named
 * after the MD5 of DocFileName, and skip any part that is not there. checkPosition and
 * getSettingMessage both parse the same '>'-separated clause values, and checkMergeHeaderFooter
 * checks one header paragraph's alignment and font.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// 題目作答結果並於檢定完成後呈現給辦考人員
        /// </summary>
        /// <param name="scriptId">評分編號</param>
        /// <returns>回傳扣分結果</returns>
        private List<ResultInfo> w32(string scriptId)
        {
            // Every case appends its deductions to li and the method returns it, so an empty list
            // means the item passed.
            List<ResultInfo> li = new List<ResultInfo>();

            // Any exception thrown by a case is caught below and becomes one generic deduction.
            // This includes a failed lookup, a null query string or a Word interop error. Results
            // added before the throw are kept.
            try
            {
                // The id is lower-cased before matching, so "W3201" and "w3201" select the same
                // case. An id with no case adds nothing and returns an empty list.
                switch (scriptId.ToLower())
                {
                    // Checks the label page layout: a table is present, the page is landscape, the
                    // top, left and right margins are set, and row 1 has the expected height and
                    // five cell widths.
                    case "w3201":
                        // Only this one table node is used; all the row and cell checks below
                        // measure row 1 of it.
                        TORSALIONode tables = SearchNodeByName(rootNode, "w:tbl"); //找到表格tbl

                        if (tables == null)
                        {
                            // Without a table the later checks cannot run, so break skips the
                            // orientation check as well.
                            li.Add(new ResultInfo("找不到表格", -10, "") { });
                            break;
                        }

                        // Orientation is read from the open Word document through interop, not
                        // from the parsed XML tree.
                        if (ec.doc.ActiveDocument.PageSetup.Orientation != Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape)
                        {
                            li.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印", -10, "") { });
                        }

                        // Each check string pairs a property with a target value and a second
                        // number. The same helper result is merged into li the same way for every
                        // check in this case.
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkDocument(rootNode, new string[] { "margin=top,567", "margin=left,567", "margin=right,567" }));
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableRow(tables, 1, -10, new string[] { "height=1701,20" }));
                        // Row 1 should alternate wide cells in columns 1, 3 and 5 (width 4536)
                        // with narrow cells in columns 2 and 4 (width 284).
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableCell(tables, 1, 1, -10, new string[] { "width=4536,20" }));
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableCell(tables, 1, 2, -10, new string[] { "width=284,20" }));
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableCell(tables, 1, 3, -10, new string[] { "width=4536,20" }));
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableCell(tables, 1, 4, -10, new string[] { "width=284,20" }));
                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkTableCell(tables, 1, 5, -10, new string[] { "width=4536,20" }));
                        break;
                    // Checks that the merge used the required document as its data source.
                    case "w3202":
                        // Looks for a paragraph that contains the given character; the third
                        // argument's meaning belongs to SearchParagraph.
                        ParaSourceData test = SearchParagraph(rootNode, "陳", true); //找到段落中包含"陳"
                        // A deduction is added only when both tests fail: no matching paragraph,
                        // and a source path that lacks the expected file name. Either test passing
                        // is enough. If the paragraph is found, the source string is never read.
                        if ((test.ParaNode == null) && (!ec.MailMergeFromSource.Contains("請假清單.docx")))
                        {
                            li.Add(new ResultInfo("未以「文件」裡的「請假清單.docx」作為資料來源", -10, "") { });
                        }
                        break;
                    // Checks the merged records, cell by cell.
                    case "w3203":
                        // The content is checked only when the query text contains neither the
                        // filter fragment nor the sort fragment. If either fragment is found as a
                        // plain substring, nothing is added.
                        if (((!ec.MailMergeQuery.Contains("事假<>'0'")) && (!ec.MailMergeQuery.Contains("ORDERBY班級DESC"))))
                        {
                            List<TORSALIONode> tbls = SearchNodesByName(rootNode, "w:tbl");
                            // Exactly three tables are expected. The first two hold 15 labels each
                            // (rows 1–5, columns 1, 3 and 5) and the third holds two, for 32
                            // records in all.
                            if (tbls.Count == 3)
                            {
                                TORSALIONode table = tbls[0];
                                // Each array lists the expected paragraph values of one label in
                                // order: number, class, name and hours, matching the field order
                                // checked in w3204.
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 1, -10, new string[] { "3179200", "309", "張文華", "11" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 3, -10, new string[] { "3171415", "308", "方雅琪", "12" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 5, -10, new string[] { "3153023", "308", "宋怡安", "12" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 1, -10, new string[] { "3162045", "308", "周佩蓁", "20" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 3, -10, new string[] { "3103917", "306", "孫立群", "7" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 5, -10, new string[] { "3113941", "306", "馬志遠", "4" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 1, -10, new string[] { "3154466", "305", "何欣妮", "5" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 3, -10, new string[] { "3178604", "304", "楊淑芬", "18" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 5, -10, new string[] { "3140476", "301", "高建宏", "5" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 1, -10, new string[] { "3159981", "210", "石家豪", "7" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 3, -10, new string[] { "3140037", "209", "許雅雯", "20" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 5, -10, new string[] { "3175943", "208", "鄭美玲", "5" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 1, -10, new string[] { "3133816", "208", "江佳慧", "11" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 3, -10, new string[] { "3108511", "206", "范志明", "16" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 5, -10, new string[] { "3119010", "204", "彭俊傑", "24" }));

                                // The class values keep falling from the first table through the
                                // last (309 down to 101). So tbls must come back in document order
                                // for each expected record to line up with its cell.
                                table = tbls[1];
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 1, -10, new string[] { "3151719", "204", "蔡淑惠", "5" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 3, -10, new string[] { "3172216", "203", "田承翰", "16" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 5, -10, new string[] { "3133603", "202", "沈靜宜", "26" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 1, -10, new string[] { "3152005", "201", "施曉芳", "26" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 3, -10, new string[] { "3176202", "110", "康宏達", "16" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 2, 5, -10, new string[] { "3105566", "110", "游子軒", "32" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 1, -10, new string[] { "3105301", "109", "曹思涵", "13" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 3, -10, new string[] { "3129937", "107", "袁冠宇", "9" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 3, 5, -10, new string[] { "3178728", "107", "唐柏凱", "21" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 1, -10, new string[] { "3152235", "104", "邱如萍", "4" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 3, -10, new string[] { "3159255", "103", "葉欣怡", "8" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 4, 5, -10, new string[] { "3103923", "103", "蘇建國", "16" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 1, -10, new string[] { "3127015", "103", "戴詩涵", "7" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 3, -10, new string[] { "3114483", "102", "韓雨萱", "5" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 5, 5, -10, new string[] { "3178795", "102", "姚靜文", "1" }));

                                // The last table is only partly filled: only columns 1 and 3 of
                                // row 1 are checked.
                                table = tbls[2];
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 1, -10, new string[] { "3100189", "101", "葛偉倫", "1" }));
                                TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table, 1, 3, -10, new string[] { "3152183", "101", "傅宛儒", "28" }));
                            }
                            else
                            {
                                // Any table count other than three gives one deduction, and no
                                // cell is checked.
                                li.Add(new ResultInfo("合併結果錯誤", -10, ""));
                            }

                        }
                        break;
                    // Every non-blank label cell, in every table, must hold the four field
                    // captions in order.
                    case "w3204":

                        // All tables are collected here, not just the first one as in w3201.
                        List<TORSALIONode> tables204 = SearchNodesByName(rootNode, "w:tbl"); //找到表格tbl
                        if (tables204.Count == 0)
                        {
                            li.Add(new ResultInfo("找不到表格", -10, "") { });
                            break;
                        }
                        // Counts the label cells that were checked. After the loops it tells "no
                        // labels at all" apart from "labels with faults".
                        int checkQty204 = 0;
                        for (int k = 0; k < tables204.Count; k++)
                        {
                            TORSALIONode table204 = tables204[k];
                            // This break leaves only the table loop; results gathered so far stay
                            // in li.
                            if (table204 == null)
                            {
                                li.Add(new ResultInfo("找不到表格", -10, "") { });
                                break;
                            }
                            // Rows and cells are numbered from 1 to match checkParagraphOfCell's
                            // coordinates, which is why lists are read at i - 1 and j - 1.
                            List<TORSALIONode> rows204 = SearchNodesByName(tables204[k], "w:tr");

                            for (int i = 1; i <= rows204.Count; i++)
                            {
                                List<TORSALIONode> cells204 = SearchNodesByName(rows204[i - 1], "w:tc");

                                // Odd j picks the label columns 1, 3 and 5 and skips the narrow
                                // spacer columns. Blank cells are skipped too, so empty labels are
                                // not checked. For example, in a five-cell row where cell 5 is
                                // empty, only j = 1 and j = 3 are checked.
                                for (int j = 1; j <= cells204.Count; j++) if ((j % 2 != 0) && (getNodeText(cells204[j - 1]) != ""))
                                    {
                                        checkQty204++;
                                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table204, i, j, -10, new string[] { "學號", "班級", "姓名", "請假時數" }));
                                    }
                            }
                        }
                        // The fallback deduction is added only when no cell was checked and no
                        // other result exists. If some cell already failed, that cell's own result
                        // stands alone.
                        if (checkQty204 == 0 && li.Count == 0) li.Add(new ResultInfo("未使用 標籤的內容依序為「學號」、「班級」、「姓名」及「請假時數」，且各佔用一行位置", -10, "") { });

                        break;
                    // Walks the cells exactly as w3204 does, but expects each of the four label
                    // lines to carry a full-width colon.
                    case "w3205":
                        
                        List<TORSALIONode> tables205 = SearchNodesByName(rootNode, "w:tbl"); 
                        if (tables205.Count == 0)
                        {
                            li.Add(new ResultInfo("找不到表格", -10, "") { });
                            break;
                        }
                        // Counts checked label cells for the fallback test below, as in w3204.
                        int checkQty205 = 0;
                        for (int k = 0; k < tables205.Count; k++)
                        {
                            TORSALIONode table205 = tables205[k];
                            if (table205 == null)
                            {
                                li.Add(new ResultInfo("找不到表格", -10, "") { });
                                break; 
                            }
                            List<TORSALIONode> rows205 = SearchNodesByName(tables205[k], "w:tr");

                            for (int i = 1; i <= rows205.Count; i++)
                            {
                                List<TORSALIONode> cells205 = SearchNodesByName(rows205[i - 1], "w:tc");

                                // Same selection as w3204: odd columns with visible text only.
                                for (int j = 1; j <= cells205.Count; j++) if ((j % 2 != 0) && (getNodeText(cells205[j - 1]) != ""))
                                    {
                                        checkQty205++;
                                        // There is one full-width colon per line. How each entry
                                        // is matched against the paragraph text is decided by
                                        // checkParagraphOfCell.
                                        TORSALIONodeHelper.mergeResultList(li, TORSALIONodeHelper.checkParagraphOfCell(table205, i, j, -10, new string[] { "：", "：", "：", "：" }));
                                    }
                            }
                        }
                        // Added only when no label cell was checked and nothing else was reported.
                        if (checkQty205 == 0 && li.Count == 0) li.Add(new ResultInfo("未使用 「學號」、「班級」、「姓名」及「請假時數」均需加入欄位名稱及全形冒號", -10, "") { });
                        break;
                    // Checks the vertical alignment of the label cells.
                    case "w3206":

                        TORSALIONode table206 = SearchNodeByName(rootNode, "w:tbl");
                        // Returns here instead of breaking; the effect is the same, since only the
                        // return follows the switch.
                        if (table206 == null) { li.Add(new ResultInfo("找不到表格", -10, "") { }); return li; }

                        // Counts non-blank cells, for the fallback at the end.
                        int checkQty206 = 0;
                        // Counts cells that added no deduction: blank cells, plus non-blank cells
                        // that do have vertical centering.
                        int notAlignQty = 0;

                        // Every cell under the table is collected, whatever its row.
                        List<TORSALIONode> cells206 = SearchNodesByName(table206, "w:tc");

                        for (int i = 0; i < cells206.Count; i++)
                        {
                            // Blank or whitespace-only cells need no alignment and are not counted
                            // as checked.
                            string cellText = getNodeText(cells206[i]);
                            // Only vertical centering is tested here: a w:vAlign whose w:val is
                            // "center" must exist somewhere under the cell. Horizontal alignment
                            // is not inspected in this case.
                            if (!string.IsNullOrWhiteSpace(cellText) && SearchNodeByAttrVal(cells206[i], "w:vAlign", "w:val", "center") == null)
                            {
                                // getTableNum gives each failing cell its own location, so every
                                // misaligned cell is a separate deduction.
                                li.Add(new ResultInfo("水平位置需靠左、垂直置中對齊", -10, getTableNum(cells206[i])));
                            }
                            else notAlignQty++;
                            if (!string.IsNullOrWhiteSpace(cellText)) checkQty206++;
                        }
                        // If no cell passed, one extra general deduction is added. Example: three
                        // non-blank cells, none centered, give three cell results plus this one,
                        // four in all.
                        if (notAlignQty == 0) li.Add(new ResultInfo("水平位置需靠左、垂直置中對齊", -10, ""));
                        // This fires only when li is still empty. For example, a table whose cells
                        // are all blank leaves notAlignQty above zero and checkQty206 at zero.
                        if (checkQty206 == 0 && li.Count == 0) li.Add(new ResultInfo("未使用 標籤儲存格內容水平靠左、垂直置中對齊", -10, "") { });
                        break;
                    // Checks the label fonts: 標楷體 for East Asian text, Arial for the rest, both at
                    // 12 pt.
                    case "w3207":

                        // The table lookup only decides whether the case runs at all.
                        TORSALIONode table207 = SearchNodeByName(rootNode, "w:tbl");
                        if (table207 == null) { li.Add(new ResultInfo("找不到表格", -10, "") { }); break; }

                        int checkQty207 = 0;

                        // Rows are searched from rootNode, not from table207, so the rows of every
                        // table in the document are checked. i counts across all of them.
                        List<TORSALIONode> rows207 = SearchNodesByName(rootNode, "w:tr");

                        for (int i = 1; i <= rows207.Count; i++)
                        {
                            List<TORSALIONode> cells207 = SearchNodesByName(rows207[i - 1], "w:tc");

                            for (int j = 1; j <= cells207.Count; j++)
                            {
                                // A null cell ends this row's loop; the next row is still checked.
                                TORSALIONode cell = cells207[j - 1];
                                if (cell == null)
                                {
                                    break;
                                }
                                // Cells with no visible text are skipped entirely.
                                if (getNodeText(cell).Trim() == "") continue;
                                // Each paragraph in the cell is judged and counted on its own.
                                List<TORSALIONode> paras207 = SearchNodesByName(cell, "w:p"); //用p:找段落

                                for (int k = 0; k < paras207.Count; k++)
                                {
                                    bool isUnderline = false;
                                    // Spaces are removed before the text is classified and its
                                    // length tested.
                                    string paraText = getNodeText(paras207[k]).Replace(" ", "");
                                    // isUnderline is true when the text contains any digit, «, »,
                                    // or one of the letters N, r, n, x, t or o. Only those
                                    // paragraphs get the Arial check. Example: "3179200" is true;
                                    // a paragraph of only CJK characters is false.
                                    if (!(!paraText.Contains("0") && !paraText.Contains("«") && !paraText.Contains("»") && !paraText.Contains("N") && !paraText.Contains("1")
                                        && !paraText.Contains("2") && !paraText.Contains("3") && !paraText.Contains("4") && !paraText.Contains("5")
                                        && !paraText.Contains("6") && !paraText.Contains("7") && !paraText.Contains("8") && !paraText.Contains("9")
                                        && !paraText.Contains("r") && !paraText.Contains("n") && !paraText.Contains("x") && !paraText.Contains("t"))
                                       || paraText.Contains("o")) isUnderline = true;

                                    // A paragraph that is empty after removing spaces is neither
                                    // checked nor counted.
                                    if (paraText.Length > 0)
                                    {
                                        // The two font checks run independently, so one paragraph
                                        // can add two deductions. The row and column in the
                                        // message are counts over the rows of the whole document.
                                        if (!CheckFont(paras207[k], "w:ascii", "Arial", 12) && isUnderline)
                                        {
                                            ResultInfo ri = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial、12pt", -10, getTableNum(cell));
                                            li.Add(ri);
                                        }
                                        // Every non-empty paragraph must pass the East Asian font
                                        // check at 12 pt, whatever its characters.
                                        if (!CheckFont(paras207[k], "w:eastAsia", "標楷體", 12))
                                        {
                                            ResultInfo ri = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為標楷體、12pt", -10, getTableNum(cell));
                                            li.Add(ri);
                                        }
                                        // Counts the paragraphs actually checked, for the fallback
                                        // below.
                                        checkQty207++;
                                    }
                                }

                            }

                        }
                        // Added only when no paragraph was checked and nothing else was reported.
                        if (checkQty207 == 0 && li.Count == 0) li.Add(new ResultInfo("未使用 標籤內容中文字體為「標楷體」、英文字型為「Arial」、字型大小為「12pt」", -10, "") { });
                        break;
                    // Checks character formatting in row 1, columns 1, 3 and 5. The name must be
                    // underlined in color 0070C0 and the hours italic in color FF0000.
                    case "w3208":

                        // Only the first table found is examined.
                        TORSALIONode table208 = SearchNodeByName(rootNode, "w:tbl");
                        if (table208 == null) { li.Add(new ResultInfo("找不到表格", -10, "") { }); break; }
                        //check column1
                        TORSALIONode cell208 = getTableCell(table208, 1, 1);
                        // A missing cell adds a deduction, and the check moves on to the next
                        // column.
                        if (cell208 == null)
                        {
                            li.Add(new ResultInfo("找不到儲存格", -10, "") { });
                        }
                        else
                        {
                            // Each format is checked twice: once on the merge-field text and once
                            // on the merged value expected in this cell. Results are kept only
                            // when both checks fail, and then only the value's results are merged.
                            // Example: the field passes (empty list) but the value fails, so
                            // nothing is added.
                            List<ResultInfo> cell208_1 = TORSALIONodeHelper.checkSimParagraphFormat(cell208, "«姓名»", -10, new string[] { "underline", "color=0070C0" });
                            List<ResultInfo> cell208_2 = TORSALIONodeHelper.checkSimParagraphFormat(cell208, "張文華", -10, new string[] { "underline", "color=0070C0" });
                            // Formatting either the field or the merged value therefore counts as
                            // a pass.
                            if (cell208_1.Count != 0 && cell208_2.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_2);

                            // Applies the same either-one rule to the hours field with italic and
                            // red.
                            List<ResultInfo> cell208_3 = TORSALIONodeHelper.checkSimParagraphFormat(cell208, "«請假時數»", -10, new string[] { "italic", "color=FF0000" });
                            List<ResultInfo> cell208_4 = TORSALIONodeHelper.checkSimParagraphFormat(cell208, "11", -10, new string[] { "italic", "color=FF0000" });
                            if (cell208_3.Count != 0 && cell208_4.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_4);
                        }

                        //check column3
                        TORSALIONode cell208_2_1 = getTableCell(table208, 1, 3);
                        // Column 3 follows the same pattern, with its own expected merged values.
                        if (cell208_2_1 == null)
                        {
                            li.Add(new ResultInfo("找不到儲存格", -10, "") { });
                        }
                        else
                        {
                            List<ResultInfo> cell208_2_2 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_2_1, "«姓名»", -10, new string[] { "underline", "color=0070C0" });
                            List<ResultInfo> cell208_2_3 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_2_1, "方雅琪", -10, new string[] { "underline", "color=0070C0" });
                            if (cell208_2_2.Count != 0 && cell208_2_3.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_2_3);

                            List<ResultInfo> cell208_2_4 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_2_1, "«請假時數»", -10, new string[] { "italic", "color=FF0000" });
                            List<ResultInfo> cell208_2_5 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_2_1, "12", -10, new string[] { "italic", "color=FF0000" });
                            if (cell208_2_4.Count != 0 && cell208_2_5.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_2_5);
                        }

                        //check column5
                        TORSALIONode cell208_3_1 = getTableCell(table208, 1, 5);
                        // Column 5 follows the same pattern as columns 1 and 3.
                        if (cell208_3_1 == null)
                        {
                            li.Add(new ResultInfo("找不到儲存格", -10, "") { });
                        }
                        else
                        {
                            // As in column 1, the field text and the merged value are both
                            // checked, and a deduction is kept only if both fail.
                            List<ResultInfo> cell208_3_2 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_3_1, "«姓名»", -10, new string[] { "underline", "color=0070C0" });
                            List<ResultInfo> cell208_3_3 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_3_1, "宋怡安", -10, new string[] { "underline", "color=0070C0" });
                            if (cell208_3_2.Count != 0 && cell208_3_3.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_3_3);

                            List<ResultInfo> cell208_3_4 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_3_1, "«請假時數»", -10, new string[] { "italic", "color=FF0000" });
                            List<ResultInfo> cell208_3_5 = TORSALIONodeHelper.checkSimParagraphFormat(cell208_3_1, "12", -10, new string[] { "italic", "color=FF0000" });
                            if (cell208_3_4.Count != 0 && cell208_3_5.Count != 0) TORSALIONodeHelper.mergeResultList(li, cell208_3_5);
                        }
                        break;

                    // Checks that labels with no data have their captions removed. Each
                    // caption-plus-colon still found anywhere in the document adds its own
                    // deduction, so up to four can be added.
                    case "w3209":


                        // The caption search runs only when at least one table exists.
                        List<TORSALIONode> tables209 = SearchNodesByName(rootNode, "w:tbl");
                        if (tables209.Count == 0)
                        {
                            li.Add(new ResultInfo("找不到表格", -10, "") { });
                            break;
                        }
                        // The false argument is handled by SearchParagraph; any paragraph it
                        // returns counts as a leftover caption.
                        ParaSourceData para209_1 = SearchParagraph(rootNode, "學號：", false);
                        if (para209_1.ParaNode != null) li.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, "") { });
                        ParaSourceData para209_2 = SearchParagraph(rootNode, "班級：", false);
                        if (para209_2.ParaNode != null) li.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, "") { });
                        ParaSourceData para209_3 = SearchParagraph(rootNode, "姓名：", false);
                        if (para209_3.ParaNode != null) li.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, "") { });
                        ParaSourceData para209_4 = SearchParagraph(rootNode, "請假時數：", false);
                        if (para209_4.ParaNode != null) li.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, "") { });

                        break;
                    // Checks that the report was saved under the required file name.
                    case "w3210":

                        // desktopDirectory and myDocumentsDirectory both resolve
                        // SpecialFolder.Personal. So the file is looked for in two distinct
                        // places: the user's Documents folder and the shared CommonDocuments
                        // folder.
                        string desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string sharedDocumentsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        string myDocumentsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // A deduction is added only when the file exists in none of the paths.
                        if (!File.Exists(desktopDirectory + @"\請假報表.docx") && !File.Exists(sharedDocumentsDirectory + @"\請假報表.docx") && !File.Exists(myDocumentsDirectory + @"\請假報表.docx"))
                        {
                            li.Add(new ResultInfo("未將新文件以「請假報表.docx」，儲存於「文件」資料夾", -10, "") { });
                        }
                        break;
                }
            }
            catch
            {
                // The exception type and message are dropped; the grader only sees that this item
                // failed with -10.
                li.Add(new ResultInfo("結果錯誤*", -10, "") { });
            }

            // Results come back in the order the checks ran.
            return li;
        }

        /// <summary>
        /// 檢查「頁首」是否符合字型及大小等格式
        /// </summary>
        /// <param name="fontSize">標楷體大小</param>
        private List<ResultInfo> checkHeaderSize(double fontSize)
        {
            // resultFontSize is set when some header contains a w:sz equal to the target size.
            bool resultFontSize = false;
            // resultFontSize0 is set when some w:sz in a header has no w:val or a different value.
            bool resultFontSize0 = false;
            // resultFontSize1 is set when a header has a run with visible text but no w:sz
            // matching the target anywhere in that header.
            bool resultFontSize1 = false;
            List<ResultInfo> li = new List<ResultInfo>();
            // The unpacked document parts live under this directory, keyed by the MD5 of
            // DocFileName, in its word subfolder.
            string tmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            // Header parts numbered 1 to 10 are probed; files that are missing or fail to parse
            // are skipped.
            for (int i = 1; i <= 10; i++)
            {
                if (File.Exists(tmpDir + "\\word\\header" + i + ".xml"))
                {
                    TORSALIONode n = getNode(tmpDir + "\\word\\header" + i + ".xml", "w:hdr");
                    if (n == null) continue;
                    // w:sz holds half-points, so the target string is fontSize * 2. For example,
                    // 10 pt gives "20" and 10.5 pt gives "21".
                    if ((SearchNodeByAttrVal(n, "w:sz", "w:val", (fontSize * 2) + "") != null)) resultFontSize = true;

                    // This scan stops at the first w:sz in this header that fails, having set
                    // resultFontSize0.
                    List<TORSALIONode> sz = SearchNodesByName(n, "w:sz");
                    foreach (TORSALIONode node in sz)
                    {
                        TORSALIOAttribute attr = node.attributes.Find(node.ByAttrName("w:val"));
                        // A w:sz with no w:val attribute counts as a mismatch.
                        if ((attr == null) || (attr.value != (fontSize * 2) + ""))
                        {
                            resultFontSize0 = true;
                            break;
                        }
                    }

                    // Only runs with visible text matter for resultFontSize1.
                    List<TORSALIONode> r = SearchNodesByName(n, "w:r");
                    foreach (TORSALIONode node in r)
                    {
                        // The size search is made over the whole header n. So the first text run
                        // sets the flag when the header has no matching w:sz anywhere.
                        if (!string.IsNullOrWhiteSpace(getNodeText(node).Replace(" ", "")))
                            if (SearchNodeByAttrVal(n, "w:sz", "w:val", (fontSize * 2) + "") == null)
                            {
                                resultFontSize1 = true;
                                break;
                            }
                    }
                }
            }
            // One deduction covers all headers. It is added when no header had the target size, or
            // when either mismatch flag was set. If no header file exists, resultFontSize stays
            // false and the deduction is still added.
            if (!resultFontSize || resultFontSize0 || resultFontSize1)
                li.Add(new ResultInfo("頁首字型大小應為" + fontSize + "pt", -10, "") { });

            return li;
        }
        /// <summary>
        /// 檢查「頁首」是否符合字型及大小等格式
        /// </summary>
        /// <param name="fontName">中文字型名稱</param>
        private List<ResultInfo> checkHeader(string fontName)
        {
            // Holds at most one result, because the loop returns at the first failing header.
            List<ResultInfo> li = new List<ResultInfo>();
            // Uses the same per-document temp directory as checkHeaderSize.
            string tmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            // Header parts 1 to 10 are probed in order; missing or unparsable parts are skipped.
            for (int i = 1; i <= 10; i++)
            {
                if (File.Exists(tmpDir + "\\word\\header" + i + ".xml"))
                {
                    TORSALIONode n = getNode(tmpDir + "\\word\\header" + i + ".xml", "w:hdr");
                    if (n == null) continue;
                    // A header with no East Asian font attribute and no visible text counts as
                    // empty and is skipped.
                    if ((SearchAttrByAttrName(n, "w:rFonts", "w:eastAsia") == null) && (getNodeText(n).Trim() == "")) continue;
                    // The size is fixed at 10 pt here. fontName can join alternatives with &, as
                    // the value passed in checkMergeHeaderFooter does.
                    if (!CheckFont(n, "w:eastAsia", fontName, 10))
                    {
                        // The result's score, location and message are set field by field, with
                        // location set to "header".
                        ResultInfo ri = new ResultInfo();
                        ri.TotalScores = -10;
                        ri.location = "header";
                        // Each & in the font name becomes a full-width ＆ in the message shown to
                        // the grader.
                        ri.ErrMsg = "頁首字型格式不正確，中文應為：" + fontName.Replace("&", "＆");
                        li.Add(ri);
                        // Stops at the first failing header, so later headers are not examined.
                        return li;
                    }
                }
            }

            return li;
        }
        /// <summary>
        /// 檢查相關設定如水平、垂直、位置
        /// </summary>
        private List<ResultInfo> checkPosition(TORSALIONode node, string checkClause)
        {
            // Empty unless a position check fails; each failing entry adds its own deduction.
            List<ResultInfo> li = new List<ResultInfo>();

            // checkClause is a comma-separated list of key:value entries.
            string[] para = checkClause.Split(',');

            for (int i = 0; i < para.Length; i++)
            {
                // Each entry must contain ':', and its value must split into at least three '>'
                // parts. Otherwise GetValue throws, and this method has no catch.
                string[] kv = para.GetValue(i).ToString().Split(':');
                // Keys are compared in lower case; entries with any other key are ignored.
                switch (kv.GetValue(0).ToString().ToLower())
                {
                    case "positionh":
                        // Builds the message from the same value string that is checked below.
                        string MessageH = getSettingMessage(kv.GetValue(1).ToString());

                        // For a value "a>b>c", the code looks for a wp:positionH whose attribute a
                        // equals b, with a wp:posOffset of value c under it.
                        string[] value = kv.GetValue(1).ToString().Split('>');

                        // A missing positionH node and a wrong offset give the same deduction.
                        TORSALIONode nodeH = SearchNodeByAttrVal(node, "wp:positionH", value.GetValue(0).ToString(), value.GetValue(1).ToString());

                        if (nodeH != null)
                        {
                            // The offset is compared as text, so it must match exactly.
                            if (SearchNodeByValue(nodeH, "wp:posOffset", value.GetValue(2).ToString()) == null)
                            {
                                li.Add(new ResultInfo("圖片所在位置不正確，應為：" + MessageH, -10, "") { });
                            }
                        }
                        else
                        {
                            li.Add(new ResultInfo("圖片所在位置不正確，應為：" + MessageH, -10, "") { });
                        }
                        break;

                    // The vertical entry works exactly like the horizontal one, but on
                    // wp:positionV.
                    case "positionv":
                        string MessageV = getSettingMessage(kv.GetValue(1).ToString());

                        string[] valueV = kv.GetValue(1).ToString().Split('>');

                        // The attribute name and value come from the first two '>' parts, as for
                        // positionH.
                        TORSALIONode nodeV = SearchNodeByAttrVal(node, "wp:positionV", valueV.GetValue(0).ToString(), valueV.GetValue(1).ToString());

                        if (nodeV != null)
                        {
                            if (SearchNodeByValue(nodeV, "wp:posOffset", valueV.GetValue(2).ToString()) == null)
                            {
                                li.Add(new ResultInfo("圖片所在位置不正確，應為：" + MessageV, -10, "") { });
                            }
                        }
                        else
                        {
                            li.Add(new ResultInfo("圖片所在位置不正確，應為：" + MessageV, -10, "") { });
                        }
                        break;
                }

            }


            // One result is added per failing entry.
            return li;
        }

        /// <summary>
        /// 使用各設定檔名稱轉換成較明確的說明
        /// </summary>
        private string getSettingMessage(string parameter)
        {
            // The message always starts with the horizontal wording, including for positionV
            // entries.
            string result = "水平";
            string result1 = "";
            string result2 = "";

            // parameter must split into at least three '>' parts, or GetValue throws.
            string[] positions = parameter.Split('>');
            // Part 1 adds the relative-to wording only when it is "relativefrom" in any case; any
            // other value adds nothing.
            switch (positions.GetValue(1).ToString().ToLower())
            {
                case "relativefrom":
                    result1 = "相對於";
                    break;
            }

            // Part 2 adds the character wording only when it is "character". Example:
            // "x>relativeFrom>character" yields the prefix followed by both phrases.
            switch (positions.GetValue(2).ToString().ToLower())
            {

                case "character":
                    result2 = "字元";
                    break;
            }
            // Unmatched parts contribute empty strings, so the result is at least the prefix.
            return result + result1 + result2;

        }
        /// <summary>
        /// 判定「頁首或頁尾」是否符合「靠左對齊」、「置中對齊」、「靠右對齊」
        /// </summary>
        private List<ResultInfo> checkMergeHeaderFooter(string side)
        {
            // Holds at most one result, because every failing path returns at once.
            List<ResultInfo> li = new List<ResultInfo>();

            // Only the w:jc node returned by SearchHeaderNode is judged; any others in the header
            // are ignored.
            TORSALIONode vAlign = SearchHeaderNode("w:jc");
            // side is mapped to wording for the message. An unknown side keeps the left wording
            // but is still compared raw below.
            string SideValue = "靠左";
            switch (side)
            {
                case "left":
                    SideValue = "靠左";
                    break;
                case "center":
                    SideValue = "置中";
                    break;
                case "right":
                    SideValue = "靠右";
                    break;
            }
            // A header with no w:jc fails right away.
            if (vAlign == null)
            {

                li.Add(new ResultInfo("在頁首應以「" + SideValue + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, "") { });
                return li;
            }
            // The comparison is exact and case-sensitive: side "center" matches only
            // w:val="center".
            TORSALIOAttribute attrVal = vAlign.attributes.Find(vAlign.ByAttrName("w:val"));
            if (attrVal.value != side)
            {
                li.Add(new ResultInfo("在頁首應以「" + SideValue + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, "") { });
                return li;
            }
            else
            {
                // The paragraph that owns the alignment node is the one whose text and font are
                // checked.
                TORSALIONode p = SearchParentNodeByName(vAlign, "w:p");
                // A null text result is reported as the seat number and name not being found.
                if (getNodeText(SearchParentNodeByName(vAlign, "w:p")) == null)
                {
                    li.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, "") { });
                    return li;
                }
                // The font string joins two alternative names with &, and the size is 10 pt.
                if (!CheckFont(p, "w:eastAsia", "細明體&新細明體", 10))
                {
                    li.Add(new ResultInfo("頁首須用10點字型大小顯示「您的座號」及「您的姓名」", -10, "") { });
                    return li;
                }
            }
            // An empty list means the alignment, the text and the font all passed.
            return li;
        }
    }
}
