/*
 * Grades a mail-merge exercise for a sports-day sign-up list. Given a check id, it inspects the
 * parsed document tree in rootNode, and in some cases the live Word session and merge settings in
 * ec, then returns a list of ResultInfo entries describing each problem found. Each case of the
 * switch is independent and follows the same path: it finds tables (w:tbl), rows (w:tr), cells
 * (w:tc) or paragraphs through the class's search helpers, then passes them to TORSALIONodeHelper
 * checks whose result lists are folded into one shared list. An empty returned list means the
 * check found nothing to report, and any exception becomes one generic error entry.
 */
namespace TORSALIO.SelleVan.Modules
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Serialization;
    using TORSALIO.Core;
    using Word = Microsoft.Office.Interop.Word;

    public partial class CustomScript
    {
        /// <summary>
        /// 運動會報名清單(新版)
        /// </summary>
        private List<ResultInfo> w31(string scriptId)
        { 
            // DocRes is the only output. Every case appends its findings here, and callers get it
            // back unchanged. Several cases also read DocRes.Count before adding a final fallback
            // message, so entries added earlier in the same case decide whether that fallback
            // appears.
            List<ResultInfo> DocRes = new List<ResultInfo>();
                        
            // The try covers every case. A failure in a search helper, an interop call on ec.doc
            // or an index into a result list ends the check early and yields the catch entry
            // instead of propagating to the caller.
            try
            {
                // The id is lowercased before matching, so "W3101" and "w3101" select the same
                // case. An id matching no case falls through with no entries, and the caller
                // cannot tell that apart from a pass. A null scriptId throws here and is turned
                // into the catch entry.
                switch (scriptId.ToLower())
                {
                    // w3101 checks the page and label layout of the first table: page orientation,
                    // three page margins, the height of row 1 and the widths of cells 1 to 3 in
                    // that row. Every check after the table lookup runs, so one call can report
                    // several problems at once.
                    case "w3101":
                        // SearchNodeByName returns a single table node, and all later row and cell
                        // checks in this case run against that one table.
                        TORSALIONode reportTable_w3101 = SearchNodeByName(rootNode, "w:tbl"); // 搜尋tbl表格
                        // Without a table, the row and cell checks would have nothing to inspect,
                        // so the case reports the missing table and stops.
                        if (reportTable_w3101 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // Orientation is read from the open Word document through interop, not
                        // from rootNode. Landscape adds an entry but does not stop the remaining
                        // layout checks.
                        if (ec.doc.ActiveDocument.PageSetup.Orientation == Word.WdOrientation.wdOrientLandscape)
                            DocRes.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -10, ""));

                        // mergeResultList appends whatever checkDocument returns to DocRes. Each
                        // spec string names one margin, and bottom is not among them.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkDocument(rootNode, new string[] { "margin=top,284", "margin=left,284", "margin=right,284" }));

                        // Row and cell indexes passed to these helpers are 1-based. The same
                        // numbering is used by the j and k loops in w3104, w3105 and w3107.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkTableRow(reportTable_w3101, 1, -10, new string[] { "height=1985,20" }));

                        // Cells 1 and 3 receive the same width spec, while cell 2 between them
                        // receives a much smaller one. Later cases therefore treat columns 1 and 3
                        // as the label cells and never check column 2.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkTableCell(reportTable_w3101, 1, 1, -10, new string[] { "width=5103,20" }));

                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkTableCell(reportTable_w3101, 1, 2, -10, new string[] { "width=284,20" }));

                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkTableCell(reportTable_w3101, 1, 3, -10, new string[] { "width=5103,20" }));

                        break;

                    // w3102 checks where the merge data came from. It passes when a paragraph
                    // matching "林" exists in rootNode or when the recorded merge source names the
                    // expected .docx file. An entry is added only when both tests fail.
                    case "w3102":
                        // ParaNode is read straight from the returned ParaSourceData. If
                        // SearchParagraph returned null, that access would throw and end in the
                        // catch entry.
                        ParaSourceData chieftainPara_w3102 = SearchParagraph(rootNode, "林", true);// 林為第一個班長的姓氏

                        // Contains is a plain substring test. Any source path that includes the
                        // file name satisfies it, whatever folder it sits in.
                        if (chieftainPara_w3102.ParaNode == null && !ec.MailMergeFromSource.Contains("運動會報名清單.docx"))
                            DocRes.Add(new ResultInfo("未以「文件」裡的「運動會報名清單.docx」作為資料來源", -10, ""));
                        break;

                    // w3103 checks the merged output itself. The result must contain exactly four
                    // tables, and each label cell must hold the expected class, name, event and,
                    // where present, note text of one record, in a fixed record order.
                    case "w3103":
                        //排除不正確操作
                        if (ec.MailMergeQuery.Contains("田賽='跳遠'") || ec.MailMergeQuery.Contains("ORDERBY性別DESC"))
                            break;

                        // If the merge query contains either excluded fragment, the case ends
                        // above with no entries, so that query passes without its output being
                        // inspected. The fragments are raw substring matches, spacing included.
                        List<TORSALIONode> labelTables_w3103 = SearchNodesByName(rootNode, "w:tbl");

                        // Any table count other than four, fewer or more, produces one merge-error
                        // entry and ends the case. This check also keeps the fixed indexes [0] to
                        // [3] used below in range.
                        if (labelTables_w3103.Count != 4)
                        {
                            DocRes.Add(new ResultInfo("合併結果錯誤", -10, ""));
                            break;
                        }

                        // Each call checks one label cell, given as table, 1-based row and column,
                        // against the listed strings. Tables 0 to 2 each hold 8 rows × 2 label
                        // cells = 16 records, and table 3 holds one more. That gives 49 expected
                        // records in total, read left to right and then top to bottom.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 1, 1, -10 , new string[] { "101", "丁子安", "擲地有聲" }));
                        // Column 3 is the second label in each row. Column 2 is never passed,
                        // matching the narrow middle cell sized in w3101.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 1, 3, -10, new string[] { "101", "方文平", "2人3腳" }));
                        // Records with a note carry a fourth expected string, so the array length
                        // differs from cell to cell. This row has four strings, while row 1 above
                        // has three.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 2, 1, -10, new string[] { "101", "石立光", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 2, 3, -10, new string[] { "101", "白志宏", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 3, 1, -10, new string[] { "102", "古欣明", "風火輪"}));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 3, 3, -10, new string[] { "104", "江亮芳", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 4, 1, -10, new string[] { "104", "孔若華", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 4, 3, -10, new string[] { "104", "田晴雲", "風火輪", "啦啦隊" }));
                        // Each cell is checked separately and its findings are merged. A single
                        // misplaced record therefore shows up as findings in every cell from that
                        // point on, not as one entry.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 5, 1, -10, new string[] { "104", "任靜凱", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 5, 3, -10, new string[] { "105", "余達軒", "風火輪" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 6, 1, -10, new string[] { "105", "何海月", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 6, 3, -10, new string[] { "105", "宋星晨", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 7, 1, -10, new string[] { "106", "沈瑞祥", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 7, 3, -10, new string[] { "106", "呂書琴", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 8, 1, -10, new string[] { "106", "杜竹松", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[0], 8, 3, -10, new string[] { "107", "汪子文", "擲地有聲" }));

                        // Table 1 continues the sequence from table 0, row 8, column 3. The class
                        // values run 107 and 108 and then start again at 101 in row 4, so the
                        // expected order is not sorted by class.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 1, 1, -10, new string[] { "107", "金安平", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 1, 3, -10, new string[] { "107", "姚立志", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 2, 1, -10, new string[] { "107", "范光宏", "2人3腳", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 2, 3, -10, new string[] { "108", "侯欣亮", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 3, 1, -10, new string[] { "108", "馮明芳", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 3, 3, -10, new string[] { "108", "唐若晴", "擲地有聲" }));
                        // From here the expected records begin a second pass through the classes.
                        // A merge that sorted or filtered the data differently would fail these
                        // cells even if every record were present.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 4, 1, -10, new string[] { "101", "袁華雲", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 4, 3, -10, new string[] { "101", "孫靜達", "風火輪" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 5, 1, -10, new string[] { "101", "夏凱軒", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 5, 3, -10, new string[] { "102", "高海星", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 6, 1, -10, new string[] { "102", "梅月晨", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 6, 3, -10, new string[] { "102", "章瑞書", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 7, 1, -10, new string[] { "102", "傅祥琴", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 7, 3, -10, new string[] { "103", "丁竹子", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 8, 1, -10, new string[] { "103", "方松安", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[1], 8, 3, -10, new string[] { "103", "石文立", "風火輪" }));

                        // Table 2 continues directly from table 1, row 8, column 3, with the same
                        // two-labels-per-row layout.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 1, 1, -10, new string[] { "104", "白平光", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 1, 3, -10, new string[] { "105", "古志欣", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 2, 1, -10, new string[] { "105", "江宏明", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 2, 3, -10, new string[] { "105", "孔亮若", "擲地有聲", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 3, 1, -10, new string[] { "106", "田芳華", "風火輪" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 3, 3, -10, new string[] { "106", "任晴靜", "2人3腳", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 4, 1, -10, new string[] { "106", "余雲凱", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 4, 3, -10, new string[] { "106", "何達海", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 5, 1, -10, new string[] { "106", "宋軒月", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 5, 3, -10, new string[] { "107", "沈星瑞", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 6, 1, -10, new string[] { "107", "呂晨祥", "擲地有聲" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 6, 3, -10, new string[] { "107", "杜書竹", "2人3腳" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 7, 1, -10, new string[] { "107", "汪琴松", "2人3腳", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 7, 3, -10, new string[] { "108", "金子光", "風火輪", "啦啦隊" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 8, 1, -10, new string[] { "108", "姚文宏", "風火輪" }));
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[2], 8, 3, -10, new string[] { "108", "范安欣", "2人3腳" }));

                        // Table 3 carries only the last record, in row 1, column 1. No other cell
                        // of that table is checked, so trailing blank labels there produce no
                        // entries.
                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(labelTables_w3103[3], 1, 1, -10, new string[] { "108", "侯平明", "2人3腳" }));
                        break;

                    // w3104 checks the label template. In every table, each odd-numbered non-empty
                    // cell must contain the four field names "班級", "姓名", "趣味競賽" and "註記".
                    case "w3104":
                        //找出所有tbl表格
                        List<TORSALIONode> labelTables_w3104 = SearchNodesByName(rootNode, "w:tbl");

                        // An empty table list reports the missing table and ends the case. The
                        // fallback message below is then never reached.
                        if (labelTables_w3104.Count == 0)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // num_w3104 counts only the cells actually checked. It decides whether the
                        // fallback message is needed once the loops finish.
                        int num_w3104 = 0;// 用來紀錄符合條件的欄位數量
                        //找出所有tbl表格底下的w:tr:row
                        for (int i = 0; i < labelTables_w3104.Count; i++)
                        {
                            // Despite its name, rowTable_w3104 holds a whole table.
                            // checkParagraphOfCell addresses cells relative to it with j and k.
                            TORSALIONode rowTable_w3104 = labelTables_w3104[i];// 將每個tbl表格存入 rowTable變數

                            // The break here leaves only the table loop, not the switch, so the
                            // count test after the loops still runs.
                            if (rowTable_w3104 == null)
                            {
                                DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                                break;
                            }

                            //找出所有w:tr:row底下的w:tc:cell
                            List<TORSALIONode> colTable = SearchNodesByName(labelTables_w3104[i], "w:tr");

                            // j runs from 1 to Count so it can be passed on as a 1-based row
                            // index, while colTable[j - 1] reads the 0-based list. colTable holds
                            // the table's rows.
                            for (int j = 1; j <= colTable.Count; j++)
                            {
                                // The cells of row j are listed so that k can walk them in order
                                // with the same 1-based scheme.
                                List<TORSALIONode> cellTable_w3104 = SearchNodesByName(colTable[j - 1], "w:tc");

                                for (int k = 1; k <= cellTable_w3104.Count; k++)
                                {
                                    // k % 2 != 0 selects columns 1, 3, 5 and so on. In a
                                    // three-cell row, cells 1 and 3 are examined and cell 2 is
                                    // skipped. The empty-string comparison is exact, so a cell
                                    // holding only spaces counts as filled here.
                                    if (k % 2 != 0 && getNodeText(cellTable_w3104[k - 1]) != "")
                                    {
                                        num_w3104 += 1;
                                        // Every checked cell must contain all four field names.
                                        // One cell missing a name adds that cell's findings, and
                                        // num_w3104 still counts the cell.
                                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(rowTable_w3104, j, k, -10, new string[] { "班級", "姓名", "趣味競賽", "註記" }));
                                    }
                                }
                            }
                        }

                        // The fallback appears only when no cell was checked and nothing else was
                        // reported. Example: tables whose odd cells are all empty give num_w3104 =
                        // 0 with DocRes still empty, so exactly one message is added.
                        if (num_w3104 == 0 && DocRes.Count == 0)
                            DocRes.Add(new ResultInfo("未使用 標籤的內容依序為「班級」、「姓名」、「趣味競賽」及「註記」，且各佔用一行位置", -10, ""));
                        break;

                    // w3105 walks the same table, row and odd-cell structure as w3104. Here each
                    // checked cell must contain four full-width colons, one for each caption line.
                    case "w3105":

                        // Every table in the document is examined, not only the first one.
                        List<TORSALIONode> labelTables_w3105 = SearchNodesByName(rootNode, "w:tbl");

                        if (labelTables_w3105.Count == 0)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // num_w3105 counts non-empty odd cells. As in w3104, it controls only the
                        // closing fallback message.
                        int num_w3105 = 0;

                        for (int i = 0; i < labelTables_w3105.Count; i++)
                        {
                            TORSALIONode rowTable_w3105 = labelTables_w3105[i];

                            // As in w3104, this break ends only the table loop, and the fallback
                            // test still runs.
                            if (rowTable_w3105 == null)
                            {
                                DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                                break;
                            }

                            // colTables holds the rows of table i. Each row is listed again for
                            // its cells below.
                            List<TORSALIONode> colTables = SearchNodesByName(labelTables_w3105[i], "w:tr");

                            for (int j = 1; j <= colTables.Count; j++)
                            {
                                List<TORSALIONode> col_w3105 = SearchNodesByName(colTables[j - 1], "w:tc");

                                for (int k = 1; k <= col_w3105.Count; k++)
                                {
                                    // The same odd-column, non-empty-text filter as w3104 is
                                    // applied. A cell of only whitespace is checked, while a truly
                                    // empty cell is skipped and not counted.
                                    if (k % 2 != 0 && getNodeText(col_w3105[k - 1]) != "")
                                    {
                                        num_w3105 += 1;
                                        // The four identical strings are passed as four separate
                                        // expectations. The helper receives one colon per line,
                                        // not a single colon for the whole cell.
                                        TORSALIONodeHelper.mergeResultList(DocRes, TORSALIONodeHelper.checkParagraphOfCell(rowTable_w3105, j, k, -10, new string[] { "：", "：", "：", "：" }));
                                    }
                                }
                            }
                        }

                        // The message is added only when no cell was examined and no other entry
                        // exists. If any checked cell lacked colons, its own findings already fill
                        // DocRes and this is skipped.
                        if (num_w3105 == 0 && DocRes.Count == 0)
                            DocRes.Add(new ResultInfo("未使用 「班級」、「姓名」、「趣味競賽」及「註記」均需加入欄位名稱及全形冒號", -10, ""));

                        break;

                    // w3106 checks vertical alignment of the cells in the first table only. Every
                    // cell with text must carry a w:vAlign element whose w:val is "center".
                    case "w3106":
                        //排版格式使用範本

                        TORSALIONode reportTable_w3106 = SearchNodeByName(rootNode, "w:tbl"); // 搜尋tbl表格
                        // A missing table reports the fact and ends the case before the counters
                        // are used.
                        if (reportTable_w3106 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // num_w3106_1 counts cells with text. num_w3106_2 counts cells that did
                        // not fail, which includes every blank cell because the else branch takes
                        // those too.
                        int num_w3106_1 = 0;
                        int num_w3106_2 = 0;

                        //找出所有w:tbl表格底下的w:tc:cell
                        List<TORSALIONode> cellTable_w3106 = SearchNodesByName(reportTable_w3106, "w:tc");

                        // All cells of the table are walked in document order, with no odd-column
                        // filter, unlike w3104 and w3105.
                        for (int i = 0; i < cellTable_w3106.Count; i++)
                        {
                            // The text is read once and used by both tests below.
                            // IsNullOrWhiteSpace treats a whitespace-only cell as blank here,
                            // unlike the exact comparison in w3104.
                            string cellText = getNodeText(cellTable_w3106[i]);

                            //判斷有文字的儲存格是否垂直置中
                            if (!string.IsNullOrWhiteSpace(cellText) && SearchNodeByAttrVal(cellTable_w3106[i], "w:vAlign", "w:val", "center") == null)
                            {
                                // One entry is added per failing cell. getTableNum supplies the
                                // location field of that entry, so the same message can repeat
                                // with different locations.
                                DocRes.Add(new ResultInfo("水平位置需靠左、垂直置中對齊", -10, getTableNum(cellTable_w3106[i])));
                            }
                            else num_w3106_2 += 1;

                            // Only cells with visible text count toward num_w3106_1, whether or
                            // not they passed the alignment test.
                            if (!string.IsNullOrWhiteSpace(cellText))
                                num_w3106_1 += 1;
                        }

                        // num_w3106_2 stays 0 only when every cell has text and fails, or when the
                        // table has no cells. Example: 16 filled cells with none centered give 16
                        // per-cell entries plus this general one.
                        if (num_w3106_2 == 0 )
                            DocRes.Add(new ResultInfo("水平位置需靠左、垂直置中對齊", -10, ""));

                        // Any failing cell has already added an entry, so this message appears
                        // only for a table whose cells are all blank. A table with no cells never
                        // gets here, because the general message above already filled DocRes.
                        if (num_w3106_1 == 0 && DocRes.Count == 0)
                            DocRes.Add(new ResultInfo("未使用 標籤儲存格內容水平靠左、垂直置中對齊", -10, ""));
                            
                        break;

                    // w3107 checks fonts in every cell of every table. The Latin font slot
                    // (w:ascii) must be Arial, the East Asian slot (w:eastAsia) must be "微軟正黑體",
                    // and 13 is passed to checkCellFont with each.
                    case "w3107":

                        // The first-table lookup serves only as an existence test. The loop below
                        // searches rootNode again and visits all tables.
                        TORSALIONode reportTable_w3107 = SearchNodeByName(rootNode, "w:tbl"); // 搜尋tbl表格
                        if (reportTable_w3107 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        int num_w3107 = 0;
                        List<TORSALIONode> labelTables_w3107 = SearchNodesByName(rootNode, "w:tbl");

                        // rowTables holds one table. cellTables, despite its name, holds that
                        // table's rows.
                        for (int i = 0; i < labelTables_w3107.Count; i++)
                        {
                            TORSALIONode rowTables = labelTables_w3107[i];

                            List<TORSALIONode> cellTables = SearchNodesByName(rowTables, "w:tr");

                           for (int j = 1; j <= cellTables.Count; j++)
                            {
                                // The cells of row j are listed only to bound k. The cell itself
                                // is fetched through getTableCell.
                                List<TORSALIONode> cells = SearchNodesByName(cellTables[j - 1], "w:tc");

                                for (int k = 1; k <= cells.Count; k++)
                                {
                                    // getTableCell looks the cell up again by 1-based row and
                                    // column. A null result ends only this row's column loop, and
                                    // the scan moves on to the next row.
                                    TORSALIONode cell_w3107 = getTableCell(rowTables, j, k);

                                    if (cell_w3107 == null)
                                    {
                                        break;
                                    }

                                    // Each cell can add up to two entries, one for each font slot.
                                    // The message embeds the position: row 2, column 3 produces
                                    // "儲存格第2列第3欄…". Blank cells are checked too, since the font
                                    // tests run before the text test.
                                    if (!checkCellFont(cell_w3107, "w:ascii", "Arial", 13))
                                    {
                                        // getTableCell is called again only to supply the location
                                        // passed to getTableNum.
                                        ResultInfo res = new ResultInfo("儲存格第" + j.ToString() + "列第" + k.ToString() + "欄英文字體應為Arial", -10, getTableNum(getTableCell(rowTables, j, k)));
                                        DocRes.Add(res);
                                    }

                                    if (!checkCellFont(cell_w3107, "w:eastAsia", "微軟正黑體", 13))
                                    {
                                        ResultInfo res = new ResultInfo("儲存格第" + j.ToString() + "列第" + k.ToString() + "欄中文字體應為微軟正黑體", -10, getTableNum(getTableCell(rowTables, j, k)));
                                        DocRes.Add(res);
                                    }

                                    //檢查儲存格內容是否為空白
                                    if (!string.IsNullOrWhiteSpace(getNodeText(cell_w3107)))
                                        num_w3107 += 1;
                                }
                            }
                        }

                        // The fallback is added only when every cell is blank and no font entry
                        // was recorded. A filled table that passes every font check returns an
                        // empty list.
                        if (num_w3107 == 0 && DocRes.Count == 0)
                            DocRes.Add(new ResultInfo("未使用 標籤內容中文字體為「微軟正黑體」、英文字型為「Arial」、字型大小為「13pt」", -10, ""));
                        break;

                    // w3108 checks character formatting in the first table's label cells. The
                    // event field and its merged value need underline plus color 00B050, and the
                    // note field and its value need bold plus color 0070C0. The 16 cells are rows
                    // 1 to 8, columns 1 and 3.
                    case "w3108":

                        TORSALIONode reportTable_w3108 = SearchNodeByName(rootNode, "w:tbl"); // 搜尋tbl表格
                        if (reportTable_w3108 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // Each cell block stands alone. A missing cell adds a "cell not found"
                        // entry and the next cell is still checked, so a short table can yield
                        // several such entries.
                        TORSALIONode Cell_w3108_1 = getTableCell(reportTable_w3108, 1, 1);

                        if (Cell_w3108_1 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            // Two checks run on the same cell: one on the field placeholder as it
                            // appears unmerged, and one on the merged event text.
                            List<ResultInfo> item_w3108_1_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_1, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_1_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_1, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            // An entry is recorded only when both lists are non-empty, and only
                            // the merged-value findings are kept. Example: a placeholder list with
                            // 1 entry and an empty value list adds nothing, so correct formatting
                            // on either form passes the cell.
                            if (item_w3108_1_1.Count != 0 && item_w3108_1_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_1_2);
                        }

                        TORSALIONode Cell_w3108_2 = getTableCell(reportTable_w3108, 1, 3);

                        if (Cell_w3108_2 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            // Column 3 is the second label of row 1. The expected event text
                            // differs per cell and follows the same record order as table 0 in
                            // w3103.
                            List<ResultInfo> item_w3108_2_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_2, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_2_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_2, "2人3腳", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_2_1.Count != 0 && item_w3108_2_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_2_2);
                        }

                        TORSALIONode Cell_w3108_3 = getTableCell(reportTable_w3108, 2, 1);

                        if (Cell_w3108_3 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_3_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_3, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_3_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_3, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_3_1.Count != 0 && item_w3108_3_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_3_2);

                            // The note check runs only in cells whose record has a note. Here that
                            // is row 2, column 1, which matches the four-string record at the same
                            // position in w3103.
                            List<ResultInfo> item_w3108_3_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_3, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_3_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_3, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_3_3.Count != 0 && item_w3108_3_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_3_4);
                        }

                        TORSALIONode Cell_w3108_4 = getTableCell(reportTable_w3108, 2, 3);

                        if (Cell_w3108_4 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_4_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_4, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_4_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_4, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_4_1.Count != 0 && item_w3108_4_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_4_2);

                            List<ResultInfo> item_w3108_4_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_4, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_4_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_4, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_4_3.Count != 0 && item_w3108_4_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_4_4);
                        }

                        // Row 3, column 1 gets only the event check, because its record in w3103
                        // has no note string.
                        TORSALIONode Cell_w3108_5 = getTableCell(reportTable_w3108, 3, 1);

                        if (Cell_w3108_5 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_5_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_5, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_5_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_5, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_5_1.Count != 0 && item_w3108_5_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_5_2);
                        }

                        // The blocks from here to row 8 repeat the same pattern. Only the cell
                        // position, the expected event text and whether a note check exists
                        // change.
                        TORSALIONode Cell_w3108_6 = getTableCell(reportTable_w3108, 3, 3);

                        if (Cell_w3108_6 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_6_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_6, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_6_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_6, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_6_1.Count != 0 && item_w3108_6_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_6_2);

                            List<ResultInfo> item_w3108_6_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_6, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_6_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_6, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_6_3.Count != 0 && item_w3108_6_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_6_4);
                        }

                        TORSALIONode Cell_w3108_7 = getTableCell(reportTable_w3108, 4, 1);

                        if (Cell_w3108_7 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_7_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_7, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_7_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_7, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_7_1.Count != 0 && item_w3108_7_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_7_2);

                            List<ResultInfo> item_w3108_7_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_7, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_7_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_7, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_7_3.Count != 0 && item_w3108_7_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_7_4);
                        }

                        TORSALIONode Cell_w3108_8 = getTableCell(reportTable_w3108, 4, 3);

                        if (Cell_w3108_8 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_8_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_8, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_8_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_8, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_8_1.Count != 0 && item_w3108_8_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_8_2);

                            List<ResultInfo> item_w3108_8_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_8, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_8_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_8, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_8_3.Count != 0 && item_w3108_8_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_8_4);
                        }

                        // Row 5, column 1 expects the "2人3腳" event and no note, again following
                        // the w3103 record at that position.
                        TORSALIONode Cell_w3108_9 = getTableCell(reportTable_w3108, 5, 1);

                        if (Cell_w3108_9 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_9_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_9, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_9_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_9, "2人3腳", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_9_1.Count != 0 && item_w3108_9_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_9_2);
                        }

                        TORSALIONode Cell_w3108_10 = getTableCell(reportTable_w3108, 5, 3);

                        if (Cell_w3108_10 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_10_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_10, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_10_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_10, "風火輪", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_10_1.Count != 0 && item_w3108_10_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_10_2);
                        }

                        TORSALIONode Cell_w3108_11 = getTableCell(reportTable_w3108, 6, 1);

                        if (Cell_w3108_11 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_11_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_11, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_11_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_11, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_11_1.Count != 0 && item_w3108_11_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_11_2);

                            List<ResultInfo> item_w3108_11_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_11, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_11_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_11, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_11_3.Count != 0 && item_w3108_11_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_11_4);
                        }

                        TORSALIONode Cell_w3108_12 = getTableCell(reportTable_w3108, 6, 3);

                        if (Cell_w3108_12 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_12_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_12, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_12_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_12, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_12_1.Count != 0 && item_w3108_12_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_12_2);

                            List<ResultInfo> item_w3108_12_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_12, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_12_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_12, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_12_3.Count != 0 && item_w3108_12_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_12_4);
                        }

                        TORSALIONode Cell_w3108_13 = getTableCell(reportTable_w3108, 7, 1);

                        if (Cell_w3108_13 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_13_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_13, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_13_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_13, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_13_1.Count != 0 && item_w3108_13_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_13_2);
                        }

                        TORSALIONode Cell_w3108_14 = getTableCell(reportTable_w3108, 7, 3);

                        if (Cell_w3108_14 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_14_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_14, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_14_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_14, "2人3腳", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_14_1.Count != 0 && item_w3108_14_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_14_2);
                        }

                        TORSALIONode Cell_w3108_15 = getTableCell(reportTable_w3108, 8, 1);

                        if (Cell_w3108_15 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_15_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_15, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_15_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_15, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_15_1.Count != 0 && item_w3108_15_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_15_2);

                            List<ResultInfo> item_w3108_15_3 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_15, "«註記»", -10, new string[] { "bold", "color=0070C0" });
                            List<ResultInfo> item_w3108_15_4 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_15, "啦啦隊", -10, new string[] { "bold", "color=0070C0" });

                            if (item_w3108_15_3.Count != 0 && item_w3108_15_4.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_15_4);
                        }

                        // The last checked label is row 8, column 3, and it has only an event
                        // check. Cells in later tables are not examined by this case.
                        TORSALIONode Cell_w3108_16 = getTableCell(reportTable_w3108, 8, 3);

                        if (Cell_w3108_16 == null)
                        {
                            DocRes.Add(new ResultInfo("找不到儲存格", -10, ""));
                        }
                        else
                        {
                            List<ResultInfo> item_w3108_16_1 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_16, "«趣味競賽»", -10, new string[] { "underline", "color=00B050" });
                            List<ResultInfo> item_w3108_16_2 = TORSALIONodeHelper.checkSimParagraphFormat(Cell_w3108_16, "擲地有聲", -10, new string[] { "underline", "color=00B050" });

                            if (item_w3108_16_1.Count != 0 && item_w3108_16_2.Count != 0)
                                TORSALIONodeHelper.mergeResultList(DocRes, item_w3108_16_2);
                        }

                        break;

                    // w3109 checks that labels left empty after the merge keep no captions. Any
                    // paragraph in the whole document that still contains a caption with its
                    // full-width colon is reported.
                    case "w3109":
                        List<TORSALIONode> labelTables_w3109 = SearchNodesByName(rootNode, "w:tbl");

                        // Without any table the case stops early, and the caption searches do not
                        // run.
                        if (labelTables_w3109.Count == 0)
                        {
                            DocRes.Add(new ResultInfo("找不到表格", -10, ""));
                            break;
                        }

                        // false is passed through to SearchParagraph, unlike the true used in
                        // w3102. Only the presence of ParaNode is tested, not which label it
                        // belongs to.
                        ParaSourceData classPara_w3109 = SearchParagraph(rootNode, "班級：", false);
                        if (classPara_w3109.ParaNode != null)
                        {
                            DocRes.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, ""));
                        }

                        // Each caption is searched separately, so up to three identical messages
                        // can be added, one per caption still found.
                        ParaSourceData namePara_w3109 = SearchParagraph(rootNode, "姓名：", false);
                        if (namePara_w3109.ParaNode != null)
                        {
                            DocRes.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, ""));
                        }

                        // The "註記" caption is not among the searched captions, so a leftover note
                        // caption produces no entry here.
                        ParaSourceData specialtyPara_w3109 = SearchParagraph(rootNode, "趣味競賽：", false);
                        if (specialtyPara_w3109.ParaNode != null)
                        {
                            DocRes.Add(new ResultInfo("合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除", -10, ""));
                        }
                        break;

                    case "w3110":
                        // w3110 checks that the merge result was saved under a fixed file name.
                        // The candidate folders are the user's personal Documents folder and the
                        // shared public Documents folder.
                        string docPath2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string docPath3 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        string docPath4 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                        // The error is added only when the file is missing from every candidate
                        // folder. File.Exists returns false instead of throwing for a bad path or
                        // a denied folder, so such cases also count as missing.
                        if (!File.Exists(docPath2 + "\\運動會報名結果.docx") && !File.Exists(docPath3 + "\\運動會報名結果.docx") && !File.Exists(docPath4 + "\\運動會報名結果.docx"))
                        {
                            DocRes.Add(new ResultInfo("未將合併結果以「運動會報名結果.docx」，儲存於「文件」資料夾", -10, ""));
                            break;
                        }
                        break;
                }

            }
            catch
            {
                // The catch keeps every entry collected before the exception and adds one more.
                // The trailing asterisk sets this message apart from the case messages, and the
                // exception details are not recorded.
                DocRes.Add(new ResultInfo("結果錯誤*", -10, ""));
            }
            
            // The same list that every case appended to is returned, and an unknown id or a
            // passing check gives an empty list.
            return DocRes;
        }
    }
}
