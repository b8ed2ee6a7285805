/*
 * Checks a Word document against fixed expectations for one named script id and returns what it
 * finds as a list of ResultInfo entries. The single method switches on the lower-cased id. Each
 * case looks at one of three things: the parsed WordprocessingML tree in rootNode, the open Word
 * document reached through ec, or the file system. Most cases find the first w:tbl element and
 * then pass cell coordinates and expected values to TORSALIONodeHelper, and its lists are merged
 * into one accumulator. An empty list means nothing was found, an unknown id also gives an empty
 * list, and any exception becomes one generic error entry.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using TORSALIO.Core;
using TORSALIO.Buffer;
using System.IO;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// Takes a script id such as "m01-3" and returns every finding for that check. Matching
        /// ignores case because the id is lower-cased first. A null id throws inside the try and
        /// comes back as the generic error entry. Findings appear in the order the checks run, and
        /// the returned list is never null.
        /// </summary>
        private List<ResultInfo> m01(string scriptId){
            // One accumulator serves every case. Helper calls return their own lists, which
            // mergeResultList folds into this one, so the caller gets a single flat list.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The try wraps the whole switch. A failure in a helper, in Word interop or in file
            // access therefore still yields a result list instead of reaching the caller.
            try
            {
                // Cases that need a table use SearchNodeByName on rootNode, so only the first
                // w:tbl found is checked. When none exists they report the same "找不到表格" entry with
                // an empty location. Ids not listed here leave the switch untouched and return an
                // empty list.
                switch (scriptId.ToLower())
                {
                    case "m01-1":
                        // Page-layout check. The table is looked up first because the row and cell
                        // checks below need it. A document without a table reports only the
                        // missing-table entry, and the orientation and margin checks are skipped
                        // too.
                        TORSALIONode tblNode1 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        // Orientation is read from the open Word document through ec, not from the
                        // parsed tree, so ec.doc.ActiveDocument and rootNode must describe the
                        // same document. A landscape page adds one finding but does not stop the
                        // remaining checks.
                        if (ec.doc.ActiveDocument.PageSetup.Orientation == Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape)
                        {
                            resultList.Add(new ResultInfo("標籤頁面大小需使用「A4直向尺寸報表紙」列印", -35, ""));
                        }
                        // The margin, row-height and cell-width specs are strings that
                        // TORSALIONodeHelper interprets; this case only supplies the expected
                        // values. Only row 1 and its two cells are measured, so later rows can
                        // differ without any finding.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkDocument(rootNode, new string[] { "margin=top,567", "margin=left,284", "margin=right,284" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableRow(tblNode1, 1, -35, new string[] { "height=1984,20" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tblNode1, 1, 1, -35, new string[] { "width=5670,20" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkTableCell(tblNode1, 1, 2, -35, new string[] { "width=5670,20" }));
                        break;
                    case "m01-2":
                        // Data-source check: searches rootNode for a paragraph matching the given
                        // text. Only ParaNode is tested, so the returned ParaSourceData object
                        // itself is dereferenced. If that object were null, the catch would report
                        // the generic error instead.
                        ParaSourceData tblNode3 = SearchParagraph(rootNode, "滑鼠", true);
                        if (tblNode3.ParaNode == null)
                        {
                            resultList.Add(new ResultInfo("未以「文件」裡的「滑鼠清單.docx」作為資料來源", -35, ""));
                            break;
                        }
                        // When a matching paragraph is found, this case adds no entry.
                        break;
                    case "m01-3":
                        // Content check for the 7 by 2 grid of the first table. Each call gives a
                        // 1-based row and column and the texts that cell is expected to hold, in
                        // the order the helper compares them.
                        TORSALIONode tblNode2 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        // Row 1, column 1 expects ASUS / GX950電競黑鷹滑鼠 / 3499 / 2890: brand, model,
                        // original price and special price. The same four-field layout repeats for
                        // all fourteen cells. The two prices of each cell come back as text keys
                        // in the m01-8 formatting checks.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 1, 1, -35, new String[] { "ASUS", "GX950電競黑鷹滑鼠", "3499", "2890" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 1, 2, -35, new String[] { "ASUS", "GX1000電競鷹眼滑鼠",  "3999", "3790" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 2, 1, -35, new String[] { "Buffalo", "S4 藍光無線滑鼠",  "1380", "1280" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 2, 2, -35, new String[] { "Genius", "NX-ECO無線滑鼠",  "1799", "1090" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 3, 1, -35, new String[] { "GIGABYTE", "M6980X電競滑鼠",  "1299", "1090" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 3, 2, -35, new String[] { "Logitech", "G700s電競滑鼠",  "3290", "2990" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 4, 1, -35, new String[] { "Logitech", "M570無線軌跡球", "1690", "1290" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 4, 2, -35, new String[] { "Logitech", "G500遊戲專用滑鼠", "2190", "1899" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 5, 1, -35, new String[] { "Logitech", "G602無線遊戲滑鼠", "3290", "2390" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 5, 2, -35, new String[] { "Logitech", "G400s電競滑鼠", "1290", "1090" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 6, 1, -35, new String[] { "Logitech", "T630觸控滑鼠", "2490", "2190" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 6, 2, -35, new String[] { "Microsoft", "無線滑鼠5000", "1200", "1090" }));
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 7, 1, -35, new String[] { "Microsoft", "Arc Touch滑鼠", "2190", "1480" }));
                        // Row 7, column 2 is the last expected cell. This case does not look at
                        // rows beyond 7; m01-9 looks at row 8 onward for leftover text.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode2, 7, 2, -35, new String[] { "Microsoft", "Sculpt舒適滑鼠", "1499", "1290" }));
                        break;
                    case "m01-4":
                        // Label check over the same fourteen cells as m01-3, driven by two loops
                        // instead of explicit calls. row runs from 1 to 7 and col from 1 to 2,
                        // both 1-based like the coordinates used above.
                        TORSALIONode tblNode4 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode4 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        for (int row = 1; row <= 7; row++)
                        {
                            for (int col = 1; col <= 2; col++)
                            {
                                // The expected array keeps the four positions of m01-3's layout
                                // but holds fixed label texts instead of per-cell data. So every
                                // cell is held to the same labels.
                                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode4, row, col, -35, new String[] { "", "型號：", "原價：", "特價：" }));
                            }
                        }
                        break;
                    case "m01-5":
                        // Same loop as m01-4, but each non-first expected entry is only the
                        // full-width colon. This case therefore tests for the separators, with the
                        // label words left out of the expected values.
                        TORSALIONode tblNode5 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode5 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        for (int row = 1; row <= 7; row++)
                        {
                            for (int col = 1; col <= 2; col++)
                            {
                                TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphOfCell(tblNode5, row, col, -35, new String[] { "", "：", "：", "：" }));
                            }
                        }
                        break;
                    case "m01-6":
                        // Vertical-alignment check for every w:tc that SearchNodesByName finds
                        // under the first table. Returning here instead of breaking has the same
                        // effect, because nothing runs after the switch except the return.
                        TORSALIONode tblNode6 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode6 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            return resultList;
                        }
                        List<TORSALIONode> tblNode6List = SearchNodesByName(tblNode6, "w:tc");
                        for (int i = 0; i < tblNode6List.Count; i++)
                        {
                            // Looks under each cell for a w:vAlign node whose w:val attribute is
                            // center; only this vertical setting is examined. Each failing cell
                            // adds its own entry, located by getTableNum, so a table of 14 cells
                            // can give up to 14 entries.
                            if (SearchNodeByAttrVal(tblNode6List[i], "w:vAlign", "w:val", "center") == null)
                            {
                                resultList.Add(new ResultInfo("水平位置需靠左、垂直置中對齊", -35, getTableNum(tblNode6List[i])));
                            }
                        }
                        break;
                    case "m01-7":
                        TORSALIONode tblNode7 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode7 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        // Font check over every row. The column bound comes from the w:tc count of
                        // that row, so rows of different widths are each walked to their own
                        // length.
                        List<TORSALIONode> tblNode7List = SearchNodesByName(tblNode7, "w:tr");
                        for (int row = 1; row <= tblNode7List.Count; row++)
                        {
                            List<TORSALIONode> tblNode7Cell = SearchNodesByName(tblNode7List[row - 1], "w:tc");
                            for (int col = 1; col <= tblNode7Cell.Count; col++)
                            {
                                // getTableCell resolves the same 1-based coordinates against the
                                // table. If it yields null, the inner loop stops and moves on to
                                // the next row, so the later cells of that row are not checked.
                                TORSALIONode node = getTableCell(tblNode7, row, col);
                                if (node == null) { break; }
                                // Two independent checks run per cell: one on the w:ascii
                                // attribute and one on the w:eastAsia attribute, each passed 12 as
                                // its last argument. A cell can add zero, one or two entries. The
                                // message embeds the position: row 3, column 2 reads 儲存格第3列第2欄.
                                if (!checkCellFont(node, "w:ascii", "Arial", 12)) {
                                    ResultInfo result = new ResultInfo((("儲存格第" + row.ToString()) + "列第" + col.ToString()) + "欄英文字體應為Arial", -35, getTableNum(getTableCell(tblNode7, row, col)));
                                    resultList.Add(result);
                                }
                                if (!checkCellFont(node, "w:eastAsia", "微軟正黑體", 12))
                                {
                                    ResultInfo result = new ResultInfo((("儲存格第" + row.ToString()) + "列第" + col.ToString()) + "欄中文字體應為新細明體或細明體", -35, getTableNum(getTableCell(tblNode7, row, col)));
                                    resultList.Add(result);
                                }
                            }
                        }
                        break;
                    case "m01-8":
                         // Character-formatting check for each of the fourteen cells in turn. A
                         // missing cell adds one "找不到儲存格" entry with an empty location, and the
                         // remaining cells are still checked. A missing table, by contrast, ends
                         // the case.
                         TORSALIONode tblNode8 = SearchNodeByName(rootNode, "w:tbl");
                        if (tblNode8 == null)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            break;
                        }
                        // Each cell gets five checks, each keyed by a text inside it. The brand
                        // must be bold and have color 002060, the original price must carry
                        // dstrike, and the special price must be bold and italic with color
                        // FF0000. Bold and color are separate calls, so each is checked and merged
                        // on its own.
                        TORSALIONode tblNode8_1_1 = getTableCell(tblNode8,1,1);
                        if (tblNode8_1_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_1, "ASUS", -35, new String[] {"bold"}));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_1, "ASUS", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_1, "3499", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_1, "2890", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_1, "2890", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_1_2 = getTableCell(tblNode8, 1, 2);
                        if (tblNode8_1_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_2, "ASUS", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_2, "ASUS", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_2, "3999", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_2, "3790", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_1_2, "3790", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_2_1 = getTableCell(tblNode8, 2, 1);
                        if (tblNode8_2_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_1, "Buffalo", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_1, "Buffalo", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_1, "1380", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_1, "1280", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_1, "1280", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_2_2 = getTableCell(tblNode8, 2, 2);
                        if (tblNode8_2_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_2, "Genius", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_2, "Genius", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_2, "1799", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_2, "1090", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_2_2, "1090", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_3_1 = getTableCell(tblNode8, 3, 1);
                        if (tblNode8_3_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_1, "GIGABYTE", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_1, "GIGABYTE", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_1, "1299", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_1, "1090", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_1, "1090", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_3_2 = getTableCell(tblNode8, 3, 2);
                        if (tblNode8_3_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_2, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_2, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_2, "3290", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_2, "2990", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_3_2, "2990", -35, new String[] { "color=FF0000" }));
                        }
                        // Several cells use Logitech as the brand key, and several share prices
                        // such as 1090. Checks stay separate because each call receives its own
                        // cell node, so the search is limited to that cell, not to the whole
                        // table.
                        TORSALIONode tblNode8_4_1 = getTableCell(tblNode8, 4, 1);
                        if (tblNode8_4_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_1, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_1, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_1, "1690", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_1, "1290", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_1, "1290", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_4_2 = getTableCell(tblNode8, 4, 2);
                        if (tblNode8_4_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_2, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_2, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_2, "2190", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_2, "1899", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_4_2, "1899", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_5_1 = getTableCell(tblNode8, 5, 1);
                        if (tblNode8_5_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_1, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_1, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_1, "3290", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_1, "2390", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_1, "2390", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_5_2 = getTableCell(tblNode8, 5, 2);
                        if (tblNode8_5_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_2, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_2, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_2, "1290", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_2, "1090", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_5_2, "1090", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_6_1 = getTableCell(tblNode8, 6, 1);
                        if (tblNode8_6_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_1, "Logitech", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_1, "Logitech", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_1, "2490", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_1, "2190", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_1, "2190", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_6_2 = getTableCell(tblNode8, 6, 2);
                        if (tblNode8_6_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_2, "Microsoft", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_2, "Microsoft", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_2, "1200", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_2, "1090", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_6_2, "1090", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_7_1 = getTableCell(tblNode8, 7, 1);
                        if (tblNode8_7_1 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_1, "Microsoft", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_1, "Microsoft", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_1, "2190", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_1, "1480", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_1, "1480", -35, new String[] { "color=FF0000" }));
                        }
                        TORSALIONode tblNode8_7_2 = getTableCell(tblNode8, 7, 2);
                        if (tblNode8_7_2 == null)
                        {
                            resultList.Add(new ResultInfo("找不到儲存格", -35, ""));
                        }
                        else
                        {
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_2, "Microsoft", -35, new String[] { "bold" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_2, "Microsoft", -35, new String[] { "color=002060" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_2, "1499", -35, new String[] { "dstrike" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_2, "1290", -35, new String[] { "bold", "italic" }));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkSimParagraphFormat(tblNode8_7_2, "1290", -35, new String[] { "color=FF0000" }));
                        }
                        break;
                    case "m01-9":
                        // Leftover-content check over every table in the document, not just the
                        // first. A document with no tables returns at once with one entry.
                        List<TORSALIONode> tblNode9List = SearchNodesByName(rootNode, "w:tbl");
                        if (tblNode9List.Count == 0)
                        {
                            resultList.Add(new ResultInfo("找不到表格", -35, ""));
                            return resultList;
                        }
                        for (int i = 0; i < tblNode9List.Count; i++)
                        {
                            List<TORSALIONode> trList = SearchNodesByName(tblNode9List[i], "w:tr");
                            List<TORSALIONode> tcList = SearchNodesByName(tblNode9List[i], "w:tc");
                            // Rows 1 to 7 are the grid the other cases check, so this loop starts
                            // at 8, and any text from row 8 on is reported. The column bound is
                            // the table's total w:tc count, not one row's width. Example: a 9-row,
                            // 2-column table with all 18 w:tc found gives trList.Count 9 and
                            // tcList.Count 18. Rows 8 and 9 are then probed at columns 1 through
                            // 18, and the null check skips positions that getTableCell does not
                            // resolve.
                            for (int row = 8; row <= trList.Count; row++) {
                                for (int col=1; col<= tcList.Count; col++) {
                                    TORSALIONode node = getTableCell(tblNode9List[i], row, col);
                                    if (node != null)
                                    {
                                        if (getNodeText(node) != "") {
                                            // Each entry names only the row and column in its
                                            // message and has an empty location. A table with 7 or
                                            // fewer rows never enters the row loop and adds
                                            // nothing.
                                            resultList.Add(new ResultInfo("第" + row + "列第" + col + "欄儲存格發現未刪除之結果", -35, ""));
                                        }
                                    }
                                }
                            }
                        }   
                        break;
                    case "m01-10":
                        // Save-location check on the file system instead of the document. path1
                        // and path3 both resolve the per-user Documents folder, and path2 the
                        // shared public Documents folder, so two distinct folders are searched.
                        string path1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string path2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                        string path3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        // Paths are joined with a literal backslash, the Windows separator.
                        // File.Exists returns false instead of throwing for a missing folder. The
                        // entry is added only when the file is absent from every checked path.
                        if (!System.IO.File.Exists(path1 + "\\促銷專案.docx") && !System.IO.File.Exists(path2 + "\\促銷專案.docx") && !System.IO.File.Exists(path3 + "\\促銷專案.docx"))
                        {
                            resultList.Add(new ResultInfo("未將新文件以「促銷專案.docx」，儲存於「文件」資料夾", -35, ""));
                        }
                        break;
                }
           }catch (Exception) {
            // Any exception from any case lands here. Entries gathered before the failure stay in
            // the list and this generic entry is appended after them, so a caller may see partial
            // findings followed by the error marker.
            resultList.Add(new ResultInfo("結果錯誤*", -35, ""));
            }
           // This is the single exit for the normal path. Cases m01-6 and m01-9 return early with
           // the same list, so callers get the same kind of result either way.
           return resultList;
        }
    }
}
