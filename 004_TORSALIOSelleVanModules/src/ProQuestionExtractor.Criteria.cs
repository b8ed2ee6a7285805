/*
 * Maps a step identifier to the ordered list of grading criteria for that step. Each criterion is
 * a ListItem that pairs a lowercase key, such as m01c01-04, with its Chinese display text. The
 * single static method upper-cases the identifier and picks one hard-coded case. There are fifteen
 * numbered groups, and each has one M case, three W cases (C01 to C03) and one A case. The chosen
 * case appends its items in a fixed order, and the method returns the list. Nothing is shared
 * between calls, since each call builds a new list. An identifier that matches no case gives an
 * empty list, and a null identifier throws before any case is tried.
 */
using TORSALIO.Systems.QCreator.Professional;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    partial class ProQuestionExtractor
    {
        /// <summary>
        /// Returns the criteria for one step as key/text pairs, in the order they were added. The
        /// lookup does not depend on the letters' case, because the identifier is upper-cased
        /// before matching, so "w03c02" and "W03C02" give the same five items. Matching is exact
        /// after that: leading or trailing spaces, or a different digit count such as "M1C01", fall
        /// through every case and return an empty list. Each key starts with a lowercase letter. M
        /// and A steps use m and a, but W steps use q, so a caller cannot rebuild the step
        /// identifier from a key by simple letter substitution.
        /// </summary>
        public static List<ListItem> getfullScriptId(string StepId)
        {
            // A new list is made on every call, so the caller owns it and can sort, filter or
            // append to it without changing what later calls return. If no case matches, this list
            // is returned with zero items rather than null, so callers can iterate without a null
            // check.
            List<ListItem> Result = new List<ListItem>();
            // ToUpper uses the current culture, but the identifiers in the cases contain only the
            // letters M, W, A and C plus digits. Those letters map the same way under common
            // cultures, so the lowercase input "a05c01" becomes "A05C01" and matches. A null
            // StepId throws NullReferenceException here, before the list is returned. There is no
            // default branch, so an unmatched identifier simply leaves Result empty.
            switch (StepId.ToUpper())
            {
                #region M01項
                // Mail-merge label step for group 01, thirteen items keyed m01c01-01 through
                // m01c01-13. The first four name the data file and the one-page prints before and
                // after merging. They also give the record filter: stock at least 2000, sorted
                // descending by stock. The rest fix the layout: landscape A4, label margins and
                // pitch, 3 across by 5 down, 12-point fonts, four fields on their own lines,
                // italic and underline on two fields, removing field captions on empty labels, and
                // a right-aligned header.
                case "M01C01":
                    // The text of each item begins with a marker glyph (◎, ●, △, ※ or ★) that is
                    // part of the string itself. Anything that displays or compares these texts
                    // sees the glyph and the space after it as ordinary characters.
                    Result.Add(new ListItem("m01c01-01", "◎ 本題使用資料檔案「920301m.odt」"));
                    Result.Add(new ListItem("m01c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m01c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m01c01-04", "◎ 取用「庫存量」大於等於「2000」的資料、並依「庫存量」遞減排序"));
                    // From this item on, the markers switch from ◎ to ●. Reordering items within a
                    // case changes the order a caller displays them in, because the list keeps
                    // insertion order.
                    Result.Add(new ListItem("m01c01-05", "● 標籤頁面大小使用「A4橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m01c01-06", "● 每一標籤上邊界 2 公分、側邊界3 公分；高度3 公分、寬度為7.5 公分；垂直點數3.5 公分、水平點數8 公分"));
                    Result.Add(new ListItem("m01c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m01c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m01c01-09", "● 標籤內容依序為：「產品代號」、「產品名稱」、「庫存量」及「安全存量」，且各佔用一行位置"));
                    Result.Add(new ListItem("m01c01-10", "● 「產品代號」、「庫存量」及「安全存量」均需加入欄位名稱及冒號，但「產品名稱」不要加上欄位名稱"));
                    Result.Add(new ListItem("m01c01-11", "● 「庫存量」的資料以斜體表示，「安全存量」的資料加上底線"));
                    Result.Add(new ListItem("m01c01-12", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m01c01-13", "● 在頁首以「靠右對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W01項
                // First of three document-editing steps for group 01, twelve items. The keys start
                // at q01c03-03, so this case holds only the paragraph, title, replacement, column
                // and picture criteria. Page setup, header/footer and the two global font rules
                // (q01c01-*, q01c02-*, q01c03-01/02) appear only in W01C03. The text asks for ten
                // paragraphs with one table and one picture. It sets a 16-point bordered and
                // shaded title, two columns for paragraphs eight and nine, and 18-point spacing.
                // It wraps the picture at paragraph six, 6 lines tall by 10 characters wide, with
                // a thin frame.
                case "W01C01":
                    Result.Add(new ListItem("q01c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q01c03-04", "● 本題答案共分為十個段落，另含一個表格及一張圖片"));
                    // The title text here has no full-width space between its two parts. The item
                    // with the same key in W01C03 has one, so the same key does not carry
                    // identical display text in both cases.
                    Result.Add(new ListItem("q01c03-05", "※ 標題：「題組一參考答案」"));
                    Result.Add(new ListItem("q01c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q01c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q01c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q01c03-10", "● 文中所有的「Amazon」皆以「亞瑪森」取代"));
                    Result.Add(new ListItem("q01c03-11", "● 第八及第九段，平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q01c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    // Picture criteria use the c04 block of keys, numbered from 01 again. Key
                    // numbering restarts per block and is not a running count within the case:
                    // this case goes from q01c03-12 to q01c04-01.
                    Result.Add(new ListItem("q01c04-01", "● 圖形以「文繞圖」方式插入第六段左上側，高度及寬度分別設為 6 列及 10 個中文字，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c04-02", "△ 圖形須加細外框"));
                    break;
                // Table step for group 01, five items keyed q01c05-01 to -05. They place the table
                // between paragraphs nine and ten, aligned to the text margins, and defer its
                // fonts, formatting and row/column counts to the reference answer. The last item
                // forbids adding, deleting or altering table data. The same five keys and texts
                // appear again at the end of W01C03.
                case "W01C02":
                    Result.Add(new ListItem("q01c05-01", "● 表格置於第九段後，第十段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined document step for group 01, twenty-four items. It is the seven
                // page-level items (q01c01-01/02, q01c02-01 to -03, q01c03-01/02), then the twelve
                // items of W01C01, then the five of W01C02, in that order. 7 + 12 + 5 = 24. The
                // first item names a portrait printout of two pages built from a text file, a
                // table file and an image file. The next items set A4 paper with 3 cm margins all
                // round and a 10-point base font. The header runs admission number, name and seat
                // number from left to right. The footer has the exam date as yyyy/mm/dd and the
                // page number.
                case "W01C03":
                    // This is the only marker of this kind in the W cases, and it stays attached
                    // to the first page-setup key. Callers that group items by leading glyph will
                    // see it as its own category.
                    Result.Add(new ListItem("q01c01-01", "★ 本題以「直向」列印，使用文書檔「920301.odt」，表格檔「920301.tab」，圖形檔「920301.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q01c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q01c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q01c02-02", "● 頁首左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q01c02-03", "● 頁尾左側為應檢日期，格式為「yyyy/mm/dd」其中yyyy 為西元年，中間為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    // These two items set the default fonts for all Chinese text and all Latin
                    // letters and digits at 12 points. They exist only in the C03 cases, not in
                    // C01, which begins at c03-03.
                    Result.Add(new ListItem("q01c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q01c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q01c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q01c03-04", "● 本題答案共分為十個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q01c03-05", "※ 標題：「題組一　參考答案」"));
                    Result.Add(new ListItem("q01c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q01c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q01c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q01c03-10", "● 文中所有的「Amazon」皆以「亞瑪森」取代"));
                    Result.Add(new ListItem("q01c03-11", "● 第八及第九段，平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q01c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q01c04-01", "● 圖形以「文繞圖」方式插入第六段左上側，高度及寬度分別設為 6 列及 10 個中文字，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c04-02", "△ 圖形須加細外框"));
                    Result.Add(new ListItem("q01c05-01", "● 表格置於第九段後，第十段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q01c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A01項
                // Table-of-contents step for group 01, nine items keyed a01c01-01 to -09. It names
                // the source file and keeps the cover page unchanged. It centers the two contents
                // headings at 16 points. Page numbers are lowercase Roman on the contents page and
                // Arabic in the body, right-aligned in the footer at 14 points. The header holds
                // seat number and name, right-aligned. Pictures get "圖 x：" auto-numbered captions,
                // and two contents levels are set at 16 and 14 points with a 32-point indent. The
                // output is two pages per sheet on three sheets.
                case "A01C01":
                    Result.Add(new ListItem("a01c01-01", "◎ 本題利用目錄製作檔「920301c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a01c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a01c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    // Groups 01 to 05 use lowercase Roman numerals and a right-aligned footer
                    // here. Groups 06 to 10 switch to uppercase Roman, centered. Groups 11 to 15
                    // add dashes around the number and align left. The rest of the nine texts
                    // repeat across groups with only the key prefix and file name changing.
                    Result.Add(new ListItem("a01c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a01c01-05", "● 在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Arial」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a01c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a01c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a01c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a01c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M02項
                // Mail-merge step for group 02, thirteen items m02c01-01 to -13. It selects class
                // 101 and sorts by seat number ascending. Labels are on portrait A4 with 2 cm top
                // and side margins, 3 × 8 cm labels, a 3.5 × 8.5 cm pitch and 2 across by 8 down.
                // The fields are seat number, student name, parent name and address, and only the
                // address drops its caption. Unlike M01C01, the empty-label rule is item -11 and
                // the italic/underline rule is -12.
                case "M02C01":
                    Result.Add(new ListItem("m02c01-01", "◎ 本題使用資料檔案「920302m.odt」"));
                    Result.Add(new ListItem("m02c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m02c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m02c01-04", "◎ 取用「班級」等於「101」班的資料、並依「座號」遞增排序"));
                    Result.Add(new ListItem("m02c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m02c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m02c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m02c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m02c01-09", "● 標籤內容依序為：「座號」、「學生姓名」、「家長姓名」及「住址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m02c01-10", "● 「家長姓名」、「學生姓名」及「座號」均需加入欄位名稱及冒號，但「住址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m02c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m02c01-12", "● 「住址」的資料以斜體表示，「家長姓名」的資料加上底線"));
                    Result.Add(new ListItem("m02c01-13", "● 在頁首以「靠右對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W02項
                // Layout step for group 02, eleven items from q02c03-03 to q02c04-02. The c03
                // block ends at -11 rather than -12, because this group has no brand-name
                // replacement item. The text asks for six paragraphs, an 18-point bordered italic
                // title, full-width parentheses and two columns in paragraph four. The picture
                // wraps at paragraph six, 7 lines by 10 characters, with a thin frame and a
                // lower-right shadow.
                case "W02C01":
                    Result.Add(new ListItem("q02c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q02c03-04", "● 本題答案共分為六個段落，另含一個表格及一張圖"));
                    Result.Add(new ListItem("q02c03-05", "※ 標題：「題組二參考答案」"));
                    // The title here uses a different Chinese typeface and 18 points instead of
                    // group 01's 16. The title criterion is therefore text specific to each group,
                    // not a shared template.
                    Result.Add(new ListItem("q02c03-06", "● 標題字為 18 點「標楷體」字型，置中且整列加上框線及斜體"));
                    Result.Add(new ListItem("q02c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q02c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q02c03-10", "● 第四段平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q02c03-11", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q02c04-01", "● 圖形以「文繞圖」方式插入第六段左上側，高度及寬度分別設為 7 列及 10 個中文字，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c04-02", "△ 圖形須加細外框及右下方陰影"));
                    break;
                // Table step for group 02, five items q02c05-01 to -05. The table goes after
                // paragraph one and before paragraph two, aligned with the text margins. The other
                // four items match group 01's table criteria in wording, with only the q02 prefix
                // changed.
                case "W02C02":
                    Result.Add(new ListItem("q02c05-01", "● 表格置於第一段後，第二段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 02, twenty-three items: seven page-level items, then the
                // eleven of W02C01 and the five of W02C02. 7 + 11 + 5 = 23. The header and footer
                // differ from group 01. The header has the date in Chinese-numeral year/month/day
                // form on the left and "第 x 頁" on the right. The footer runs admission number,
                // name and seat number.
                case "W02C03":
                    Result.Add(new ListItem("q02c01-01", "★ 本題以「直向」列印，使用文書檔「920302.odt」，表格檔「920302.tab」，圖形檔「920302.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q02c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q02c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q02c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q02c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q02c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q02c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q02c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q02c03-04", "● 本題答案共分為六個段落，另含一個表格及一張圖"));
                    Result.Add(new ListItem("q02c03-05", "※ 標題：「題組二　參考答案」"));
                    Result.Add(new ListItem("q02c03-06", "● 標題字為 18 點「標楷體」字型，置中且整列加上框線及斜體"));
                    Result.Add(new ListItem("q02c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q02c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q02c03-10", "● 第四段平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q02c03-11", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q02c04-01", "● 圖形以「文繞圖」方式插入第六段左上側，高度及寬度分別設為 7 列及 10 個中文字，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c04-02", "△ 圖形須加細外框及右下方陰影"));
                    Result.Add(new ListItem("q02c05-01", "● 表格置於第一段後，第二段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q02c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A02項
                // Table-of-contents step for group 02, nine items a02c01-01 to -09. Apart from the
                // a02 prefix and the source file name in item -01, the texts match A01C01 word for
                // word. So a change to a shared criterion has to be repeated in each group's case.
                case "A02C01":
                    Result.Add(new ListItem("a02c01-01", "◎ 本題利用目錄製作檔「920302c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a02c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a02c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a02c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a02c01-05", "● 在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Arial」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a02c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a02c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a02c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a02c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M03項
                // Mail-merge step for group 03, thirteen items. It filters on age at least 40 and
                // sorts by hire year ascending. It prints landscape A4 with a 3 cm top and 2 cm
                // side label margin, 3 × 5.5 cm labels, a 3.5 × 6 cm pitch and 4 across by 5 down.
                // All four fields (name, title, hire year, specialty) keep their caption and
                // colon, so item -10 has no exception clause, unlike M01 and M02.
                case "M03C01":
                    Result.Add(new ListItem("m03c01-01", "◎ 本題使用資料檔案「920303m.odt」"));
                    Result.Add(new ListItem("m03c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m03c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m03c01-04", "◎ 取用「年齡」大於等於「40」的資料、並依「到職年」遞增排序"));
                    Result.Add(new ListItem("m03c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m03c01-06", "● 每一標籤上邊界為 3 公分、側邊界為2 公分；高度3 公分、寬度為5.5公分；垂直點數3.5 公分、水平點數6 公分"));
                    Result.Add(new ListItem("m03c01-07", "● 標籤橫向 4 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m03c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m03c01-09", "● 標籤內容依序為：「姓名」、「職稱」、「到職年」及「專長」，且各佔用一行位置"));
                    Result.Add(new ListItem("m03c01-10", "● 「姓名」、「職稱」、「到職年」及「專長」均需加入欄位名稱及冒號"));
                    Result.Add(new ListItem("m03c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m03c01-12", "● 「到職年」的資料以斜體表示，「專長」的資料加上底線"));
                    Result.Add(new ListItem("m03c01-13", "● 在頁首以「靠右對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W03項
                // Layout step for group 03, twelve items q03c03-03 to q03c04-02. It asks for eight
                // paragraphs and an 18-point title with italic and shading. Besides the
                // parentheses it replaces half-width commas with full-width ones. Paragraph one
                // goes in two columns. The picture wraps at the upper right of paragraph eight, 8
                // lines by 10 characters, with a thin frame.
                case "W03C01":
                    Result.Add(new ListItem("q03c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q03c03-04", "● 本題答案共分為八個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q03c03-05", "※ 標題：「題組三參考答案」"));
                    Result.Add(new ListItem("q03c03-06", "● 標題字為 18 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q03c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q03c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q03c03-10", "● 文中所有的半型「,」皆以全型「，」取代"));
                    Result.Add(new ListItem("q03c03-11", "● 第一段平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q03c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    // Unlike groups 01 and 02, this picture item has no "refer to the reference
                    // answer" clause. The picture wording is not uniform across groups, so code
                    // that parses it cannot rely on a fixed suffix.
                    Result.Add(new ListItem("q03c04-01", "● 圖形以「文繞圖」方式插入第八段右上側，高度及寬度分別設為 8 列及 10 個中文字"));
                    Result.Add(new ListItem("q03c04-02", "△ 圖形須加細外框"));
                    break;
                // Table step for group 03, five items q03c05-01 to -05. The table sits after
                // paragraph two and before paragraph three, with its left and right edges aligned
                // to the text.
                case "W03C02":
                    Result.Add(new ListItem("q03c05-01", "● 表格置於第二段後，第三段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 03, twenty-four items: seven page-level items, the
                // twelve of W03C01 and the five of W03C02. The header puts the admission number on
                // the left and the name on the right. The footer puts the seat number on the left,
                // the date as yyyy-mm-dd in the middle and "Page x" on the right. Item q03c02-01
                // has a space before the point size that the other groups' version lacks.
                case "W03C03":
                    Result.Add(new ListItem("q03c01-01", "★ 本題以「直向」列印，使用文書檔「920303.odt」，表格檔「920303.tab」，圖形檔「920303.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q03c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q03c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為 10 點字型大小"));
                    Result.Add(new ListItem("q03c02-02", "● 頁首左側為「您的准考證號碼」、右側為「您的姓名」"));
                    Result.Add(new ListItem("q03c02-03", "● 頁尾左側為「您的座號」，中間為應檢日期，格式為「yyyy-mm-dd」其中yyyy 為西元年，右側為「Page x」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q03c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q03c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q03c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q03c03-04", "● 本題答案共分為八個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q03c03-05", "※ 標題：「題組三　參考答案」"));
                    Result.Add(new ListItem("q03c03-06", "● 標題字為 18 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q03c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q03c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q03c03-10", "● 文中所有的半型「,」皆以全型「，」取代"));
                    Result.Add(new ListItem("q03c03-11", "● 第一段平均分成二欄，欄間距為 1 公分"));
                    Result.Add(new ListItem("q03c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q03c04-01", "● 圖形以「文繞圖」方式插入第八段右上側，高度及寬度分別設為 8 列及 10 個中文字"));
                    Result.Add(new ListItem("q03c04-02", "△ 圖形須加細外框"));
                    Result.Add(new ListItem("q03c05-01", "● 表格置於第二段後，第三段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q03c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A03項
                // Table-of-contents step for group 03, nine items with the a03 prefix. Its texts
                // match A01C01 and A02C01 apart from the file name, including lowercase Roman page
                // numbers and a right-aligned footer.
                case "A03C01":
                    Result.Add(new ListItem("a03c01-01", "◎ 本題利用目錄製作檔「920303c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a03c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a03c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a03c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a03c01-05", "● 在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Arial」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a03c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a03c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a03c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a03c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M04項
                // Mail-merge step for group 04, thirteen items. It selects one city value and
                // sorts by customer name ascending. It uses portrait A4 with 2 cm margins, 2.7 × 8
                // cm labels, a 3.2 × 8.5 cm pitch and 2 across by 8 down. The fields are contact,
                // customer name, city and address. Only the contact keeps a caption; the contact
                // is italic and the customer name underlined.
                case "M04C01":
                    Result.Add(new ListItem("m04c01-01", "◎ 本題使用資料檔案「920304m.odt」"));
                    Result.Add(new ListItem("m04c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m04c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m04c01-04", "◎ 取用「縣市」等於「桃園市」的資料、並依「客戶寶號」遞增排序"));
                    Result.Add(new ListItem("m04c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m04c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度2.7 公分、寬度為8 公分；垂直點數3.2 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m04c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m04c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m04c01-09", "● 標籤內容依序為：「聯絡人」、「客戶寶號」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m04c01-10", "● 「聯絡人」均需加入欄位名稱及冒號，但「客戶寶號」、「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m04c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m04c01-12", "● 「聯絡人」的資料以斜體表示，「客戶寶號」的資料加上底線"));
                    Result.Add(new ListItem("m04c01-13", "● 在頁首以「靠右對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W04項
                // Layout step for group 04, thirteen items q04c03-03 to q04c04-02. The c03 block
                // runs to -13 here. The text asks for seven paragraphs and a 16-point title with a
                // border and italic. The two items in paragraph one are indented 2 and 4
                // full-width characters. Paragraph two gets a double border, and paragraphs five
                // and six get two columns with a separator line. The picture wraps at the upper
                // right of paragraph one at 300% size with a 3-point dashed frame.
                case "W04C01":
                    Result.Add(new ListItem("q04c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q04c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q04c03-05", "※ 標題：「題組四參考答案」"));
                    Result.Add(new ListItem("q04c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q04c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q04c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    // The spacing item's position moves between groups: here it is -10, while in
                    // W01C01 it is -12. A caller that looks up a criterion by its key suffix alone
                    // would pick up different rules in different groups.
                    Result.Add(new ListItem("q04c03-10", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q04c03-11", "● 第一段落中的二個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容文字使用標楷體，皆設定左邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q04c03-12", "● 第二段使用雙線之框線"));
                    Result.Add(new ListItem("q04c03-13", "● 第五、六段，平均分成二欄，欄間距為 1 公分，並加入分隔線"));
                    Result.Add(new ListItem("q04c04-01", "● 圖形以「文繞圖」方式插入第一段右上側，大小設為原圖的300%"));
                    Result.Add(new ListItem("q04c04-02", "△ 圖形須加 3 點粗細的虛線外框"));
                    break;
                // Table step for group 04, five items. The placement item puts the table between
                // paragraphs three and four but, unlike groups 01 to 03, says nothing about
                // aligning its edges to the text. The -03 text here ends without the closing
                // corner bracket that the other groups' -03 texts have.
                case "W04C02":
                    Result.Add(new ListItem("q04c05-01", "● 表格置於第三段後，第四段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案"));
                    Result.Add(new ListItem("q04c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 04, twenty-five items: seven page-level items, the
                // thirteen of W04C01 and the five of W04C02. The first item asks for landscape
                // printing, the first W step in this file to do so. The header has the exam date
                // in Republic-calendar Chinese-numeral form on the left and the page on the right.
                // The footer holds admission number, name and seat number.
                case "W04C03":
                    Result.Add(new ListItem("q04c01-01", "★ 本題以「橫向」列印，使用文書檔「920304.odt」，表格檔「920304.tab」，圖形檔「920304.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q04c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q04c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q04c02-02", "● 頁首左側為「應檢日期」，格式為「民國一○一年一月一日」，右側為「第ｘ頁」，其中x 為順序頁碼，x 為半形字"));
                    Result.Add(new ListItem("q04c02-03", "● 頁尾左側為「您的准考證號碼」，中間為「您的姓名」，右側為「您的座號」"));
                    Result.Add(new ListItem("q04c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q04c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q04c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q04c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q04c03-05", "※ 標題：「題組四　參考答案」"));
                    Result.Add(new ListItem("q04c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q04c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q04c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q04c03-10", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q04c03-11", "● 第一段落中的二個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容文字使用標楷體，皆設定左邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q04c03-12", "● 第二段使用雙線之框線"));
                    Result.Add(new ListItem("q04c03-13", "● 第五、六段，平均分成二欄，欄間距為 1 公分，並加入分隔線"));
                    Result.Add(new ListItem("q04c04-01", "● 圖形以「文繞圖」方式插入第一段右上側，大小設為原圖的300%"));
                    Result.Add(new ListItem("q04c04-02", "△ 圖形須加 3 點粗細的虛線外框"));
                    Result.Add(new ListItem("q04c05-01", "● 表格置於第三段後，第四段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案"));
                    Result.Add(new ListItem("q04c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q04c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A04項
                // Table-of-contents step for group 04, nine items with the a04 prefix. It keeps
                // the lowercase-Roman, right-aligned page-number wording of groups 01 to 05, and
                // only the file name in the first item differs.
                case "A04C01":
                    Result.Add(new ListItem("a04c01-01", "◎ 本題利用目錄製作檔「920304c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a04c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a04c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a04c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a04c01-05", "● 在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Arial」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a04c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a04c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a04c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a04c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M05項
                // Mail-merge step for group 05, thirteen items. It selects one job title value and
                // sorts by name ascending on landscape A4. The labels have 2 cm margins, measure 3
                // × 8 cm with a 3.5 × 8.5 cm pitch, and run 3 across by 5 down. The fields are
                // name, current title, city and address. Only name and title keep captions; the
                // title is italic, and city and address are underlined.
                case "M05C01":
                    Result.Add(new ListItem("m05c01-01", "◎ 本題使用資料檔案「920305m.odt」"));
                    Result.Add(new ListItem("m05c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m05c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m05c01-04", "◎ 取用「現任職稱」等於「業務專員」的資料、並依「姓名」遞增排序"));
                    Result.Add(new ListItem("m05c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m05c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m05c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m05c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m05c01-09", "● 標籤內容依序為：「姓名」、「現任職稱」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m05c01-10", "● 「姓名」及「現任職稱」均需加入欄位名稱及冒號，但「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m05c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m05c01-12", "● 「現任職稱」的資料以斜體表示，「縣市」及「地址」的資料加上底線"));
                    Result.Add(new ListItem("m05c01-13", "● 在頁首以「靠右對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W05項
                // Layout step for group 05, thirteen items. It asks for four paragraphs and a
                // 16-point title with border and shading. The three items in paragraph three get
                // indents of 2 and 4 characters, and the third item gets a border. Paragraph four
                // gets a border and shading. The picture wraps at the upper right of paragraph
                // three, sized 7 characters by 5 lines, with a 3-point frame.
                case "W05C01":
                    Result.Add(new ListItem("q05c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q05c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q05c03-05", "※ 標題：「題組五參考答案」"));
                    Result.Add(new ListItem("q05c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q05c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q05c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q05c03-10", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q05c03-11", "● 第三段落中的三個項目：項目編號皆設定上邊縮排「2 個12 點全形字」，項目內容皆設定上邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q05c03-12", "● 第三段落中的第三個項目編號及內容需加框線"));
                    Result.Add(new ListItem("q05c03-13", "● 第四段落需加框線及網底"));
                    // This size item gives the character count before the line count, the reverse
                    // of most other groups. The text is shown as it is, and nothing in the method
                    // parses the numbers out.
                    Result.Add(new ListItem("q05c04-01", "● 圖形以「文繞圖」方式插入第三段右上側，高度及寬度分別設為 7 個中文字及5 行"));
                    Result.Add(new ListItem("q05c04-02", "△ 圖形須加 3 點粗細的外框"));
                    break;
                // Table step for group 05, five items. The table goes after paragraph four, the
                // last paragraph, so the placement names no following paragraph. Its margins align
                // with the text.
                case "W05C02":
                    Result.Add(new ListItem("q05c05-01", "● 表格置於第四段後，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 05, twenty-five items: seven page-level items, the
                // thirteen of W05C01 and the five of W05C02, printed landscape. The header has
                // name left and seat number right. The footer has the admission number left, "第 x
                // 頁" in the middle and the date as yyyy/mm/dd on the right.
                case "W05C03":
                    Result.Add(new ListItem("q05c01-01", "★ 本題以「橫向」列印，使用文書檔「920305.odt」，表格檔「920305.tab」，圖形檔「920305.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q05c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q05c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q05c02-02", "● 頁首左側為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q05c02-03", "● 頁尾左側為「您的准考證號碼」，中間為「第 x 頁」，其中x 為順序頁碼，x 為半型字，右側為應檢日期，格式為「yyyy/mm/dd」，其中yyyy 為西元年"));
                    Result.Add(new ListItem("q05c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q05c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q05c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q05c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q05c03-05", "※ 標題：「題組五　參考答案」"));
                    Result.Add(new ListItem("q05c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q05c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q05c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q05c03-10", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q05c03-11", "● 第三段落中的三個項目：項目編號皆設定上邊縮排「2 個12 點全形字」，項目內容皆設定上邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q05c03-12", "● 第三段落中的第三個項目編號及內容需加框線"));
                    Result.Add(new ListItem("q05c03-13", "● 第四段落需加框線及網底"));
                    Result.Add(new ListItem("q05c04-01", "● 圖形以「文繞圖」方式插入第三段右上側，高度及寬度分別設為 7 個中文字及5 行"));
                    Result.Add(new ListItem("q05c04-02", "△ 圖形須加 3 點粗細的外框"));
                    Result.Add(new ListItem("q05c05-01", "● 表格置於第四段後，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q05c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A05項
                // Table-of-contents step for group 05, nine items with the a05 prefix. It is the
                // last group whose page-number item asks for lowercase Roman numerals with the
                // footer aligned right.
                case "A05C01":
                    Result.Add(new ListItem("a05c01-01", "◎ 本題利用目錄製作檔「920305c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a05c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a05c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a05c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a05c01-05", "● 在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Arial」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a05c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a05c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a05c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a05c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M06項
                // Mail-merge step for group 06, thirteen items. The label layout and field rules
                // are the same as M01C01's. It filters on safety stock at least 1000, sorts by
                // product name ascending and centers the header. The empty-label rule is item -11
                // and the italic rule -12, the reverse of M01C01's order.
                case "M06C01":
                    Result.Add(new ListItem("m06c01-01", "◎ 本題使用資料檔案「920306m.odt」"));
                    Result.Add(new ListItem("m06c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m06c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m06c01-04", "◎ 取用「安全存量」大於等於「1000」的資料、並依「產品名稱」遞增排序"));
                    Result.Add(new ListItem("m06c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m06c01-06", "● 每一標籤上邊界 2 公分、側邊界3 公分；高度3 公分、寬度為7.5 公分；垂直點數3.5 公分、水平點數8 公分"));
                    Result.Add(new ListItem("m06c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m06c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m06c01-09", "● 標籤內容依序為：「產品代號」、「產品名稱」、「庫存量」及「安全存量」，且各佔用一行位置"));
                    Result.Add(new ListItem("m06c01-10", "● 「產品代號」、「庫存量」及「安全存量」均需加入欄位名稱及冒號，但「產品名稱」不要加上欄位名稱"));
                    Result.Add(new ListItem("m06c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m06c01-12", "● 「庫存量」的資料以斜體表示，「安全存量」的資料加上底線"));
                    Result.Add(new ListItem("m06c01-13", "● 在頁首以「置中對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W06項
                // Layout step for group 06, fifteen items, the c03 block running to -15. It asks
                // for five paragraphs and a 16-point title with a border and italic. Brand-name
                // forms are replaced by a Chinese name. The first characters of paragraphs one and
                // two are enlarged to three lines, 0.2 cm from the text. Paragraph two has four
                // bullet items indented 2 and 3 characters, and paragraphs three to five get a
                // 2-character first-line indent. Paragraph four gets two columns 1.5 cm apart with
                // shading and a separator. The picture is 5 lines by 7 characters at the upper
                // right of paragraph two, with a solid 3-point frame.
                case "W06C01":
                    Result.Add(new ListItem("q06c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q06c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q06c03-05", "※ 標題：「題組六參考答案」"));
                    Result.Add(new ListItem("q06c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q06c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q06c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q06c03-10", "● 文中所有的 Microsoft 及MS 皆以「微軟」取代"));
                    Result.Add(new ListItem("q06c03-11", "● 第一段、第二段落首行第一個字須放大三倍高度，與文字距離 0.2cm"));
                    Result.Add(new ListItem("q06c03-12", "● 第二段落中的四個項目：項目符號「●」皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q06c03-13", "● 第三段、第四段、第五段落首行需縮排 2 個中文字"));
                    Result.Add(new ListItem("q06c03-14", "● 第四段落分成二欄，欄間距為 1.5 公分，須加網底及分隔線"));
                    Result.Add(new ListItem("q06c03-15", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q06c04-01", "● 圖形以「文繞圖」方式插入第二段右上側，高度及寬度分別設為 5 列及 7 個中文字"));
                    Result.Add(new ListItem("q06c04-02", "△ 圖形須加實線、3 點粗細的外框"));
                    break;

                // Table step for group 06, five items. The table goes after paragraph four and
                // before paragraph five, aligned with the text margins. The case label follows a
                // blank line, which has no effect on matching.
                case "W06C02":
                    Result.Add(new ListItem("q06c05-01", "● 表格置於第四段後，第五段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 06, twenty-seven items: seven page-level items, the
                // fifteen of W06C01 and the five of W06C02. 7 + 15 + 5 = 27. It prints portrait.
                // The header has the Chinese-numeral date on the left and the page on the right.
                // The footer runs admission number, name and seat number.
                case "W06C03":
                    Result.Add(new ListItem("q06c01-01", "★ 本題以「直向」列印，使用文書檔「920306.odt」，表格檔「920306.tab」，圖形檔「920306.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q06c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q06c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q06c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q06c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q06c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q06c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q06c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q06c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q06c03-05", "※ 標題：「題組六　參考答案」"));
                    Result.Add(new ListItem("q06c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q06c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q06c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q06c03-10", "● 文中所有的 Microsoft 及MS 皆以「微軟」取代"));
                    Result.Add(new ListItem("q06c03-11", "● 第一段、第二段落首行第一個字須放大三倍高度，與文字距離 0.2cm"));
                    Result.Add(new ListItem("q06c03-12", "● 第二段落中的四個項目：項目符號「●」皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q06c03-13", "● 第三段、第四段、第五段落首行需縮排 2 個中文字"));
                    Result.Add(new ListItem("q06c03-14", "● 第四段落分成二欄，欄間距為 1.5 公分，須加網底及分隔線"));
                    Result.Add(new ListItem("q06c03-15", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q06c04-01", "● 圖形以「文繞圖」方式插入第二段右上側，高度及寬度分別設為 5 列及 7 個中文字"));
                    Result.Add(new ListItem("q06c04-02", "△ 圖形須加實線、3 點粗細的外框"));
                    Result.Add(new ListItem("q06c05-01", "● 表格置於第四段後，第五段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q06c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A06項
                // Table-of-contents step for group 06, nine items. Items -04 and -05 differ from
                // groups 01 to 05: page numbers use uppercase Roman numerals on the contents page
                // and sit centered in the footer in a different Latin font. The seat number and
                // name are centered in the header in that font. The other seven texts are
                // unchanged apart from the prefix and file name.
                case "A06C01":
                    Result.Add(new ListItem("a06c01-01", "◎ 本題利用目錄製作檔「920306c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a06c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a06c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a06c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a06c01-05", "● 在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a06c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a06c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a06c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a06c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M07項
                // Mail-merge step for group 07, thirteen items. The layout and fields match
                // M02C01: portrait, 2 across by 8 down, seat number, student, parent and address.
                // The filter matches one district in the address field, written with "是" rather
                // than "等於", and sorts by seat number ascending. The header is centered instead of
                // right-aligned.
                case "M07C01":
                    Result.Add(new ListItem("m07c01-01", "◎ 本題使用資料檔案「920307m.odt」"));
                    Result.Add(new ListItem("m07c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m07c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m07c01-04", "◎ 取用「住址」是「基隆市中山區」的資料、並依「座號」遞增排序"));
                    Result.Add(new ListItem("m07c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m07c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m07c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m07c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m07c01-09", "● 標籤內容依序為：「座號」、「學生姓名」、「家長姓名」及「住址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m07c01-10", "● 「家長姓名」、「學生姓名」及「座號」均需加入欄位名稱及冒號，但「住址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m07c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m07c01-12", "● 「住址」的資料以斜體表示，「家長姓名」的資料加上底線"));
                    Result.Add(new ListItem("m07c01-13", "● 在頁首以「置中對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W07項
                // Layout step for group 07, twelve items. It asks for four paragraphs and a
                // 16-point title in a different Chinese typeface, with a border and shading across
                // the whole line. Paragraph two's three bullet items get 2 and 4 character
                // indents. Paragraph three splits into upper and lower columns with a 3-character
                // gap. The picture sits below paragraph two, its right edge aligned with the first
                // line's text, sized 6 characters by 4 lines, with a 1.5-point frame.
                case "W07C01":
                    Result.Add(new ListItem("q07c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q07c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q07c03-05", "※ 標題：「題組七參考答案」"));
                    // The title wording repeats the word "及", and W07C03 carries the same text
                    // under this key, so both cases display it identically.
                    Result.Add(new ListItem("q07c03-06", "● 標題字為 16 點「標楷體」字型，置中且整列加上框線及及網底"));
                    Result.Add(new ListItem("q07c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q07c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q07c03-10", "● 第二段落中的三個項目：項目符號「●」皆設定上邊縮排「2 個12 點全形字」，項目內容皆設定上邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q07c03-11", "● 第三段分為上下兩欄，欄間距為 3 字元"));
                    Result.Add(new ListItem("q07c03-12", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q07c04-01", "● 圖形以「文繞圖」方式插入第二段下方、圖形右側與第一行文字右側對齊，高度及寬度分別設為 6 個中文字及 4 行"));
                    Result.Add(new ListItem("q07c04-02", "△ 圖形須加 1.5 點粗細的外框"));
                    break;
                // Table step for group 07, five items. The table goes after paragraph four, the
                // final paragraph, with edges aligned to the text, and the other four items keep
                // the shared table wording.
                case "W07C02":
                    Result.Add(new ListItem("q07c05-01", "● 表格置於第四段後，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 07, twenty-four items: seven page-level items, the
                // twelve of W07C01 and the five of W07C02, printed portrait. The header runs the
                // date as yyyy/mm/dd, then the admission number, then the seat number. The footer
                // has "Pg. x" on the left and the name on the right.
                case "W07C03":
                    Result.Add(new ListItem("q07c01-01", "★ 本題以「直向」列印，使用文書檔「920307.odt」，表格檔「920307.tab」，圖形檔「920307.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q07c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q07c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q07c02-02", "● 頁首左側為應檢日期，格式為「yyyy/mm/dd」，其中yyyy 為西元年，中間為「您的准考證號碼」，右側為「您的座號」"));
                    Result.Add(new ListItem("q07c02-03", "● 頁尾左側為「Pg. x 」，其中x 為順序頁碼，x 為半形字，右側為「您的姓名」"));
                    Result.Add(new ListItem("q07c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q07c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q07c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q07c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q07c03-05", "※ 標題：「題組七　參考答案」"));
                    Result.Add(new ListItem("q07c03-06", "● 標題字為 16 點「標楷體」字型，置中且整列加上框線及及網底"));
                    Result.Add(new ListItem("q07c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q07c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q07c03-10", "● 第二段落中的三個項目：項目符號「●」皆設定上邊縮排「2 個12 點全形字」，項目內容皆設定上邊縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q07c03-11", "● 第三段分為上下兩欄，欄間距為 3 字元"));
                    Result.Add(new ListItem("q07c03-12", "● 標題與段落，段落與段落，段落與表格之間以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q07c04-01", "● 圖形以「文繞圖」方式插入第二段下方、圖形右側與第一行文字右側對齊，高度及寬度分別設為 6 個中文字及 4 行"));
                    Result.Add(new ListItem("q07c04-02", "△ 圖形須加 1.5 點粗細的外框"));
                    Result.Add(new ListItem("q07c05-01", "● 表格置於第四段後，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q07c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A07項
                // Table-of-contents step for group 07, nine items. They use the same
                // uppercase-Roman, centered-footer and centered-header wording as A06C01, with the
                // a07 prefix and this group's file name.
                case "A07C01":
                    Result.Add(new ListItem("a07c01-01", "◎ 本題利用目錄製作檔「920307c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a07c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a07c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a07c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a07c01-05", "● 在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a07c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a07c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a07c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a07c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M08項
                // Mail-merge step for group 08, thirteen items. The layout and fields match
                // M03C01: landscape, 4 across by 5 down, 3 × 5.5 cm labels, and all four fields
                // captioned. It filters on gender equal to female and sorts by hire year
                // ascending. The header is centered, where M03C01 aligns it right.
                case "M08C01":
                    Result.Add(new ListItem("m08c01-01", "◎ 本題使用資料檔案「920308m.odt」"));
                    Result.Add(new ListItem("m08c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m08c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m08c01-04", "◎ 取用「性別」等於「女」的資料、並依「到職年」遞增排序"));
                    Result.Add(new ListItem("m08c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m08c01-06", "● 每一標籤上邊界為 3 公分、側邊界為2 公分；高度3 公分、寬度為5.5公分；垂直點數3.5 公分、水平點數6 公分"));
                    Result.Add(new ListItem("m08c01-07", "● 標籤橫向 4 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m08c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m08c01-09", "● 標籤內容依序為：「姓名」、「職稱」、「到職年」及「專長」，且各佔用一行位置"));
                    Result.Add(new ListItem("m08c01-10", "● 「姓名」、「職稱」、「到職年」及「專長」均需加入欄位名稱及冒號"));
                    Result.Add(new ListItem("m08c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m08c01-12", "● 「到職年」的資料以斜體表示，「專長」的資料加上底線"));
                    Result.Add(new ListItem("m08c01-13", "● 在頁首以「置中對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W08項
                // Layout step for group 08, fifteen items. It asks for four paragraphs and a
                // 16-point bordered italic title. Half-width parentheses and angle brackets become
                // full-width angle brackets, and an all-caps unit spelling becomes mixed case.
                // Paragraph two has four bullets. Paragraph three has three items indented left 2
                // and 4 and right 3 characters, boxed and shaded. Paragraph four goes in two
                // columns with a 2-character gap and a separator. The picture is centered under
                // the third line of the third item, 5 lines by 8 characters, with a 1-point dashed
                // frame.
                case "W08C01":
                    Result.Add(new ListItem("q08c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q08c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q08c03-05", "※ 標題：「題組八參考答案」"));
                    Result.Add(new ListItem("q08c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q08c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q08c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c03-09", "● 文中所有的半型「( )」及「〈〉」皆以全型「〈　〉」取代"));
                    Result.Add(new ListItem("q08c03-10", "● 文中所有的「MBPS」皆以「Mbps」取代"));
                    Result.Add(new ListItem("q08c03-11", "● 標題與段落，段落與段落，段落與表格之間以18 點的空白列間隔"));
                    // This item says "編排" where the matching items in other groups say "縮排" for
                    // the content indent. It is display text only, and the method does nothing
                    // with its wording.
                    Result.Add(new ListItem("q08c03-12", "● 第二段落中的四個項目：項目符號「●」皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊編排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q08c03-13", "● 第三段落中的三個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「4 個12 點全形字」，右邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q08c03-14", "● 第三段落中的三個項目需加框線與網底"));
                    Result.Add(new ListItem("q08c03-15", "● 第四段落分成二欄，欄間距為2 字元，須加分隔線"));
                    Result.Add(new ListItem("q08c04-01", "● 圖形以「文繞圖」方式插入第三段第三個項目編號第三行下面，置中對齊，高度及寬度分別設為5 列及8 個中文字"));
                    Result.Add(new ListItem("q08c04-02", "△ 圖形須加1 點粗細的虛線外框"));
                    break;
                // Table step for group 08, five items. The table goes after paragraph three and
                // before paragraph four, and its left and right edges align with paragraph four's
                // text specifically rather than the text in general.
                case "W08C02":
                    Result.Add(new ListItem("q08c05-01", "● 表格置於第三段後、第四段前，其左右邊界則與第四段之文字的左右邊界對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 08, twenty-seven items: seven page-level items, the
                // fifteen of W08C01 and the five of W08C02, printed portrait. The header and
                // footer wording matches groups 06, 11 and later: the Chinese-numeral date and the
                // page on top, and admission number, name and seat number below.
                case "W08C03":
                    Result.Add(new ListItem("q08c01-01", "★ 本題以「直向」列印，使用文書檔「920308.odt」，表格檔「920308.tab」，圖形檔「920308.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q08c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q08c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q08c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q08c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q08c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q08c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q08c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q08c03-04", "● 本題答案共分為四個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q08c03-05", "※ 標題：「題組八　參考答案」"));
                    Result.Add(new ListItem("q08c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及斜體"));
                    Result.Add(new ListItem("q08c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q08c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c03-09", "● 文中所有的半型「( )」及「〈〉」皆以全型「〈　〉」取代"));
                    Result.Add(new ListItem("q08c03-10", "● 文中所有的「MBPS」皆以「Mbps」取代"));
                    Result.Add(new ListItem("q08c03-11", "● 標題與段落，段落與段落，段落與表格之間以18 點的空白列間隔"));
                    Result.Add(new ListItem("q08c03-12", "● 第二段落中的四個項目：項目符號「●」皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊編排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q08c03-13", "● 第三段落中的三個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「4 個12 點全形字」，右邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q08c03-14", "● 第三段落中的三個項目需加框線與網底"));
                    Result.Add(new ListItem("q08c03-15", "● 第四段落分成二欄，欄間距為2 字元，須加分隔線"));
                    Result.Add(new ListItem("q08c04-01", "● 圖形以「文繞圖」方式插入第三段第三個項目編號第三行下面，置中對齊，高度及寬度分別設為5 列及8 個中文字"));
                    Result.Add(new ListItem("q08c04-02", "△ 圖形須加1 點粗細的虛線外框"));
                    Result.Add(new ListItem("q08c05-01", "● 表格置於第三段後、第四段前，其左右邊界則與第四段之文字的左右邊界對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q08c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A08項
                // Table-of-contents step for group 08, nine items. They keep the uppercase-Roman,
                // centered-footer wording of groups 06 to 10, and only the prefix and the file
                // name in -01 change.
                case "A08C01":
                    Result.Add(new ListItem("a08c01-01", "◎ 本題利用目錄製作檔「920308c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a08c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a08c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a08c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a08c01-05", "● 在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a08c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a08c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a08c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a08c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M09項
                // Mail-merge step for group 09, thirteen items. The layout and fields match
                // M04C01: portrait, 2.7 × 8 cm labels, 2 across by 8 down, and only the contact
                // captioned. It filters on a postal code at least 334, sorts by customer name
                // descending and centers the header.
                case "M09C01":
                    Result.Add(new ListItem("m09c01-01", "◎ 本題使用資料檔案「920309m.odt」"));
                    Result.Add(new ListItem("m09c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m09c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m09c01-04", "◎ 取用「郵遞區號」大於等於「334」的資料、並依「客戶寶號」遞減排序"));
                    Result.Add(new ListItem("m09c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m09c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度2.7 公分、寬度為8 公分；垂直點數3.2 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m09c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m09c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m09c01-09", "● 標籤內容依序為：「聯絡人」、「客戶寶號」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m09c01-10", "● 「聯絡人」均需加入欄位名稱及冒號，但「客戶寶號」、「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m09c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m09c01-12", "● 「聯絡人」的資料以斜體表示，「客戶寶號」的資料加上底線"));
                    Result.Add(new ListItem("m09c01-13", "● 在頁首以「置中對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W09項
                // Layout step for group 09, fifteen items. It asks for seven paragraphs and a
                // 16-point bordered, shaded title. Brackets are replaced as in group 08, and the
                // page gets a double border. Paragraph one goes in two columns with a separator,
                // and paragraph two is indented 2 characters on both sides. Paragraph six is boxed
                // and shaded, and paragraph seven has two items with left 2/4 and right 3
                // character indents. The picture wraps at the upper left of paragraph three, 5
                // lines by 10 characters, with a 2-point dashed frame.
                case "W09C01":
                    Result.Add(new ListItem("q09c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q09c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q09c03-05", "※ 標題：「題組九參考答案」"));
                    Result.Add(new ListItem("q09c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q09c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q09c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c03-09", "● 文中所有的半型「( )」及「〈〉」皆以全型「〈 〉」取代"));
                    Result.Add(new ListItem("q09c03-10", "● 標題與段落，段落與段落，段落與表格之間以18 點的空白列間隔"));
                    Result.Add(new ListItem("q09c03-11", "● 頁面需加雙框線"));
                    Result.Add(new ListItem("q09c03-12", "● 第一段落分成二欄，欄間距為2 字元，須加分隔線"));
                    Result.Add(new ListItem("q09c03-13", "● 第二段落設定左邊縮排「2 個12 點全形字」，右邊縮排「2 個12 點全形字」"));
                    Result.Add(new ListItem("q09c03-14", "● 第六段落需加框線及網底"));
                    Result.Add(new ListItem("q09c03-15", "● 第七段落中的兩個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「4 個12 點全形字」，右邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q09c04-01", "● 圖形以「文繞圖」插入第三段之左上側，高度及寬度分別設為5 列及10個中文字"));
                    // This frame item uses the ● marker where most other groups use △ for the
                    // frame criterion. Anything that groups or weights items by leading glyph will
                    // treat it differently from its counterparts.
                    Result.Add(new ListItem("q09c04-02", "● 圖形須加2 點粗細的虛線外框"));
                    break;
                // Table step for group 09, six items q09c05-01 to -06. An extra item asks for
                // columns two and three to be of equal width, so the shared wording shifts down
                // one key: "row and column counts" is -05 here, not -04. The table goes between
                // paragraphs six and seven.
                case "W09C02":
                    Result.Add(new ListItem("q09c05-01", "● 表格置於第六段後，第七段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-02", "● 平均分配表格的第二欄及第三欄的寬度"));
                    Result.Add(new ListItem("q09c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 09, twenty-eight items: seven page-level items, the
                // fifteen of W09C01 and the six of W09C02. 7 + 15 + 6 = 28. The header runs seat
                // number, admission number and a Republic-calendar Chinese-numeral date. The
                // footer has the name on the left and the page on the right.
                case "W09C03":
                    Result.Add(new ListItem("q09c01-01", "★ 本題以「直向」列印，使用文書檔「920309.odt」，表格檔「920309.tab」，圖形檔「920309.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q09c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q09c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q09c02-02", "● 頁首左側為「您的座號」，中間為「您的准考證號碼」，右側應檢日期，格式為「中華民國一○一年一月一日」"));
                    Result.Add(new ListItem("q09c02-03", "● 頁尾左側為「您的姓名」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q09c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q09c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q09c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q09c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q09c03-05", "※ 標題：「題組九　參考答案」"));
                    Result.Add(new ListItem("q09c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q09c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q09c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c03-09", "● 文中所有的半型「( )」及「〈〉」皆以全型「〈 〉」取代"));
                    Result.Add(new ListItem("q09c03-10", "● 標題與段落，段落與段落，段落與表格之間以18 點的空白列間隔"));
                    Result.Add(new ListItem("q09c03-11", "● 頁面需加雙框線"));
                    Result.Add(new ListItem("q09c03-12", "● 第一段落分成二欄，欄間距為2 字元，須加分隔線"));
                    Result.Add(new ListItem("q09c03-13", "● 第二段落設定左邊縮排「2 個12 點全形字」，右邊縮排「2 個12 點全形字」"));
                    Result.Add(new ListItem("q09c03-14", "● 第六段落需加框線及網底"));
                    Result.Add(new ListItem("q09c03-15", "● 第七段落中的兩個項目：項目編號皆設定左邊縮排「2 個12 點全形字」，項目內容皆設定左邊縮排「4 個12 點全形字」，右邊縮排「3 個12 點全形字」"));
                    Result.Add(new ListItem("q09c04-01", "● 圖形以「文繞圖」插入第三段之左上側，高度及寬度分別設為5 列及10個中文字"));
                    Result.Add(new ListItem("q09c04-02", "● 圖形須加2 點粗細的虛線外框"));
                    Result.Add(new ListItem("q09c05-01", "● 表格置於第六段後，第七段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-02", "● 平均分配表格的第二欄及第三欄的寬度"));
                    Result.Add(new ListItem("q09c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q09c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A09項
                // Table-of-contents step for group 09, nine items with the a09 prefix and the
                // centered uppercase-Roman page-number wording shared by groups 06 to 10. A blank
                // line after its break leaves the switch unchanged.
                case "A09C01":
                    Result.Add(new ListItem("a09c01-01", "◎ 本題利用目錄製作檔「920309c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a09c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a09c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a09c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a09c01-05", "● 在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a09c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a09c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a09c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a09c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;

                #endregion
                #region M10項
                // Mail-merge step for group 10, thirteen items. The layout and fields match
                // M05C01: landscape, 3 across by 5 down, captions on name and title only. It
                // filters on one department code and sorts by name ascending. The header is
                // centered, where M05C01 aligns it right.
                case "M10C01":
                    Result.Add(new ListItem("m10c01-01", "◎ 本題使用資料檔案「920310m.odt」"));
                    Result.Add(new ListItem("m10c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m10c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m10c01-04", "◎ 取用「部門代號」等於「A01」的資料、並依「姓名」遞增排序"));
                    Result.Add(new ListItem("m10c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m10c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m10c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m10c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m10c01-09", "● 標籤內容依序為：「姓名」、「現任職稱」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m10c01-10", "● 「姓名」及「現任職稱」均需加入欄位名稱及冒號，但「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m10c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m10c01-12", "● 「現任職稱」的資料以斜體表示，「縣市」及「地址」的資料加上底線"));
                    Result.Add(new ListItem("m10c01-13", "● 在頁首以「置中對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W10項
                // Layout step for group 10, twelve items. It asks for six paragraphs and a
                // 16-point title with italic and one thick underline. Every paragraph's first line
                // is indented two characters, and the first paragraph's initial is enlarged by two
                // lines. Paragraph two goes in two columns and paragraph six in three, with
                // separators. The picture sits in paragraph two's second column at line four, 6
                // lines by 8 characters, its right edge aligned with the text, with a frame.
                case "W10C01":
                    Result.Add(new ListItem("q10c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q10c03-04", "● 本題答案共分為六個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q10c03-05", "※ 標題：「題組十參考答案」"));
                    Result.Add(new ListItem("q10c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及一條粗底線"));
                    Result.Add(new ListItem("q10c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q10c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q10c03-10", "● 每段落首行須縮排二個中文字，但第一段之首字必須再放大二行的高度"));
                    Result.Add(new ListItem("q10c03-11", "● 第二段平均分成二欄，第六段平均分成三欄，並加入分隔線"));
                    Result.Add(new ListItem("q10c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q10c04-01", "● 圖形以「文繞圖」方式插入第二段第二欄第四列右側位置，高度及寬度分別設為6 列及8 個中文字，圖形右側與文字右側對齊"));
                    Result.Add(new ListItem("q10c04-02", "△ 圖形須加外框"));
                    break;
                // Table step for group 10, six items. Item -02 indents the table 8 full-width
                // characters on each side, in place of the text-margin alignment other groups use.
                // So, as in group 09, the shared wording starts one key later than in groups with
                // five table items.
                case "W10C02":
                    Result.Add(new ListItem("q10c05-01", "● 表格置於第四段後，第五段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-02", "● 表格左右皆設定縮排「8 個12 點全形字」"));
                    Result.Add(new ListItem("q10c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 10, twenty-five items: seven page-level items, the
                // twelve of W10C01 and the six of W10C02. The header has the admission number left
                // and the seat number right, in half-width characters. The footer has a
                // Republic-year date as yyy/mm/dd, "Page. x" in the middle and the name on the
                // right.
                case "W10C03":
                    Result.Add(new ListItem("q10c01-01", "★ 本題以「直向」列印，使用文書檔「920310.odt」，表格檔「920310.tab」，圖形檔「920310.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q10c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q10c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q10c02-02", "● 頁首左側為「您的准考證號碼」、右側為「您的座號」，且英數字均以半形字表示"));
                    Result.Add(new ListItem("q10c02-03", "● 頁尾左側為應檢日期，格式為「yyy/mm/dd」，其中 yyy 為民國年，mm為月，dd 為日，且均以半形字表示，中間為「Page. x」，其中 x 為順序頁碼，x 為半型字，右側為「您的姓名」"));
                    Result.Add(new ListItem("q10c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q10c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q10c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q10c03-04", "● 本題答案共分為六個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q10c03-05", "※ 標題：「題組十　參考答案」"));
                    Result.Add(new ListItem("q10c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及一條粗底線"));
                    Result.Add(new ListItem("q10c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q10c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q10c03-10", "● 每段落首行須縮排二個中文字，但第一段之首字必須再放大二行的高度"));
                    Result.Add(new ListItem("q10c03-11", "● 第二段平均分成二欄，第六段平均分成三欄，並加入分隔線"));
                    Result.Add(new ListItem("q10c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q10c04-01", "● 圖形以「文繞圖」方式插入第二段第二欄第四列右側位置，高度及寬度分別設為6 列及8 個中文字，圖形右側與文字右側對齊"));
                    Result.Add(new ListItem("q10c04-02", "△ 圖形須加外框"));
                    Result.Add(new ListItem("q10c05-01", "● 表格置於第四段後，第五段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-02", "● 表格左右皆設定縮排「8 個12 點全形字」"));
                    Result.Add(new ListItem("q10c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q10c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A10項
                // Table-of-contents step for group 10, nine items. It is the last group using the
                // centered uppercase-Roman page-number wording introduced at A06C01.
                case "A10C01":
                    Result.Add(new ListItem("a10c01-01", "◎ 本題利用目錄製作檔「920310c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a10c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a10c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a10c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「I, II, III…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)；所有「頁碼」位置設定於頁尾置中，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a10c01-05", "● 在每一頁的頁首以置中方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a10c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a10c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a10c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a10c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M11項
                // Mail-merge step for group 11, thirteen items. The layout and fields match M01C01
                // and M06C01. The filter excludes rather than equals, taking records whose product
                // name is not one given value, and sorts by product name ascending. The header is
                // left-aligned, which groups 11 to 15 share.
                case "M11C01":
                    Result.Add(new ListItem("m11c01-01", "◎ 本題使用資料檔案「920311m.odt」"));
                    Result.Add(new ListItem("m11c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m11c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m11c01-04", "◎ 取用「產品名稱」不屬於「SuperVGA」的資料、並依「產品名稱」遞增排序"));
                    Result.Add(new ListItem("m11c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m11c01-06", "● 每一標籤上邊界 2 公分、側邊界3 公分；高度3 公分、寬度為7.5 公分；垂直點數3.5 公分、水平點數8 公分"));
                    Result.Add(new ListItem("m11c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m11c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m11c01-09", "● 標籤內容依序為：「產品代號」、「產品名稱」、「庫存量」及「安全存量」，且各佔用一行位置"));
                    Result.Add(new ListItem("m11c01-10", "● 「產品代號」、「庫存量」及「安全存量」均需加入欄位名稱及冒號，但「產品名稱」不要加上欄位名稱"));
                    Result.Add(new ListItem("m11c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m11c01-12", "● 「庫存量」的資料以斜體表示，「安全存量」的資料加上底線"));
                    Result.Add(new ListItem("m11c01-13", "● 在頁首以「靠左對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W11項
                // Layout step for group 11, twelve items. Item -04 counts five paragraphs and says
                // bullet items do not count as separate paragraphs. The title is 16 points with a
                // border and italic across the whole line. Both parentheses and commas are made
                // full-width. Paragraph four has four Chinese-numbered items indented 2 and 4
                // characters. The picture wraps at the upper right of paragraph two, 6 lines by 8
                // characters, its right edge on the margin, with a frame.
                case "W11C01":
                    Result.Add(new ListItem("q11c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q11c03-04", "● 本題答案共分為五個段落（其中項目符號不另計一段），另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q11c03-05", "※ 標題：「題組十一參考答案」"));
                    Result.Add(new ListItem("q11c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並整列加上框線及斜體"));
                    Result.Add(new ListItem("q11c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q11c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q11c03-10", "● 文中所有的半型「,」皆以全型「，」取代"));
                    Result.Add(new ListItem("q11c03-11", "● 第四段中的四個項目：項目符號「一、二、三、四」皆設定縮排「2 個12 點全形字」，項目內容皆設定縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q11c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q11c04-01", "● 圖形以「文繞圖」方式插入第二段右上側，高度及寬度分別設為 6 列及 8 個中文字，右邊界與文字對齊"));
                    Result.Add(new ListItem("q11c04-02", "△ 圖形須加外框"));
                    break;
                // Table step for group 11, six items. The table goes between paragraphs two and
                // three and is indented 2 full-width characters on each side. That shifts the
                // shared table wording to keys -03 through -06.
                case "W11C02":
                    Result.Add(new ListItem("q11c05-01", "● 表格置於第二段後，第三段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-02", "● 表格左右皆設定縮排「2 個12 點全形字」"));
                    Result.Add(new ListItem("q11c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 11, twenty-five items: seven page-level items, the
                // twelve of W11C01 and the six of W11C02, printed portrait. The header and footer
                // wording is the same as group 06's.
                case "W11C03":
                    Result.Add(new ListItem("q11c01-01", "★ 本題以「直向」列印，使用文書檔「920311.odt」，表格檔「920311.tab」，圖形檔「920311.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q11c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q11c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q11c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q11c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q11c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q11c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q11c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q11c03-04", "● 本題答案共分為五個段落（其中項目符號不另計一段），另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q11c03-05", "※ 標題：「題組十一　參考答案」"));
                    Result.Add(new ListItem("q11c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並整列加上框線及斜體"));
                    Result.Add(new ListItem("q11c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q11c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q11c03-10", "● 文中所有的半型「,」皆以全型「，」取代"));
                    Result.Add(new ListItem("q11c03-11", "● 第四段中的四個項目：項目符號「一、二、三、四」皆設定縮排「2 個12 點全形字」，項目內容皆設定縮排「4 個12 點全形字」"));
                    Result.Add(new ListItem("q11c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q11c04-01", "● 圖形以「文繞圖」方式插入第二段右上側，高度及寬度分別設為 6 列及 8 個中文字，右邊界與文字對齊"));
                    Result.Add(new ListItem("q11c04-02", "△ 圖形須加外框"));
                    Result.Add(new ListItem("q11c05-01", "● 表格置於第二段後，第三段前，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-02", "● 表格左右皆設定縮排「2 個12 點全形字」"));
                    Result.Add(new ListItem("q11c05-03", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-04", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-05", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q11c05-06", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A11項
                // Table-of-contents step for group 11, nine items. The page-number item changes
                // again: numbers carry a half-width space and minus sign on both sides, for
                // example "- I -" and "- 1 -", and sit left-aligned in the footer. The header item
                // moves to left alignment too.
                case "A11C01":
                    Result.Add(new ListItem("a11c01-01", "◎ 本題利用目錄製作檔「920311c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a11c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a11c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a11c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)；所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a11c01-05", "● 在每一頁的頁首以靠左方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a11c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a11c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a11c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a11c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M12項
                // Mail-merge step for group 12, thirteen items. The layout matches M02C01 and
                // M07C01. It selects one department value, sorts by seat number ascending and
                // left-aligns the header. Item -10 lists the captioned fields in the order seat
                // number, student name, parent name, while groups 02 and 07 start with the
                // parent's name.
                case "M12C01":
                    Result.Add(new ListItem("m12c01-01", "◎ 本題使用資料檔案「920312m.odt」"));
                    Result.Add(new ListItem("m12c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m12c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m12c01-04", "◎ 取用「科別」等於「幼保」的資料、並依「座號」遞增排序"));
                    Result.Add(new ListItem("m12c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m12c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m12c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m12c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m12c01-09", "● 標籤內容依序為：「座號」、「學生姓名」、「家長姓名」及「住址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m12c01-10", "● 「座號」、「學生姓名」及「家長姓名」均需加入欄位名稱及冒號，但「住址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m12c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m12c01-12", "● 「住址」的資料以斜體表示，「家長姓名」的資料加上底線"));
                    Result.Add(new ListItem("m12c01-13", "● 在頁首以「靠左對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W12項
                // Layout step for group 12, eleven items q12c03-03 to q12c04-02. It asks for seven
                // paragraphs and a 16-point title with italic and shading. Paragraphs five and
                // seven go in two columns with separators. The picture wraps inside paragraph two
                // at the paragraph's full height, seven characters wide and seven characters from
                // the text on its left, and it has a border.
                case "W12C01":
                    Result.Add(new ListItem("q12c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q12c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q12c03-05", "※ 標題：「題組十二參考答案」"));
                    Result.Add(new ListItem("q12c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q12c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q12c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q12c03-10", "● 第五段及第七段，平均分成二欄，並加入分隔線"));
                    Result.Add(new ListItem("q12c03-11", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q12c04-01", "● 圖形以「文繞圖」方式插入第二段，高度與第二段等高，寬度為七個中文字，與左側文字距離也為七個中文字"));
                    Result.Add(new ListItem("q12c04-02", "△ 圖形須加框線"));
                    break;
                // Table step for group 12, five items. The first item wraps the table into
                // paragraph six: its top is level with the paragraph's top, it is 22 characters
                // from the left text, its right edge is on the margin and it is six lines tall.
                // The other four items keep the shared table wording.
                case "W12C02":
                    Result.Add(new ListItem("q12c05-01", "● 表格以「文繞圖」方式插入第六段，表格之上邊界與第六段上邊界切齊，左側與文字距離為22 個中文字，右邊界與文字對齊，高度則為六列，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 12, twenty-three items: seven page-level items, the
                // eleven of W12C01 and the five of W12C02. 7 + 11 + 5 = 23. It prints portrait
                // with the same header and footer wording as group 11.
                case "W12C03":
                    Result.Add(new ListItem("q12c01-01", "★ 本題以「直向」列印，使用文書檔「920312.odt」，表格檔「920312.tab」，圖形檔「920312.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q12c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q12c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q12c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q12c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q12c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q12c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q12c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q12c03-04", "● 本題答案共分為七個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q12c03-05", "※ 標題：「題組十二　參考答案」"));
                    Result.Add(new ListItem("q12c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q12c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q12c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q12c03-10", "● 第五段及第七段，平均分成二欄，並加入分隔線"));
                    Result.Add(new ListItem("q12c03-11", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q12c04-01", "● 圖形以「文繞圖」方式插入第二段，高度與第二段等高，寬度為七個中文字，與左側文字距離也為七個中文字"));
                    Result.Add(new ListItem("q12c04-02", "△ 圖形須加框線"));
                    Result.Add(new ListItem("q12c05-01", "● 表格以「文繞圖」方式插入第六段，表格之上邊界與第六段上邊界切齊，左側與文字距離為22 個中文字，右邊界與文字對齊，高度則為六列，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q12c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;

                #endregion
                #region A12項
                // Table-of-contents step for group 12, nine items. It has the dashed, left-aligned
                // page-number wording and the left-aligned header of A11C01, with the a12 prefix
                // and its own file name.
                case "A12C01":
                    Result.Add(new ListItem("a12c01-01", "◎ 本題利用目錄製作檔「920312c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a12c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a12c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a12c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)；所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a12c01-05", "● 在每一頁的頁首以靠左方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a12c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a12c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a12c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a12c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M13項
                // Mail-merge step for group 13, thirteen items. The layout and fields match M03C01
                // and M08C01: landscape, 4 across by 5 down, all four fields captioned. It filters
                // on one birthplace, sorts by hire year ascending and left-aligns the header.
                case "M13C01":
                    Result.Add(new ListItem("m13c01-01", "◎ 本題使用資料檔案「920313m.odt」"));
                    Result.Add(new ListItem("m13c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m13c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m13c01-04", "◎ 取用「出生地」等於「台北市」的資料、並依「到職年」遞增排序"));
                    Result.Add(new ListItem("m13c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m13c01-06", "● 每一標籤上邊界為 3 公分、側邊界為2 公分；高度3 公分、寬度為5.5公分；垂直點數3.5 公分、水平點數6 公分"));
                    Result.Add(new ListItem("m13c01-07", "● 標籤橫向 4 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m13c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m13c01-09", "● 標籤內容依序為：「姓名」、「職稱」、「到職年」及「專長」，且各佔用一行位置"));
                    Result.Add(new ListItem("m13c01-10", "● 「姓名」、「職稱」、「到職年」及「專長」均需加入欄位名稱及冒號"));
                    Result.Add(new ListItem("m13c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m13c01-12", "● 「到職年」的資料以斜體表示，「專長」的資料加上底線"));
                    Result.Add(new ListItem("m13c01-13", "● 在頁首以「靠左對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W13項
                // Layout step for group 13, twelve items. It asks for five paragraphs and a
                // 16-point title with italic and shading across the line. A lowercase acronym
                // becomes uppercase. Paragraph five's three items are indented two and four
                // Chinese characters. The picture wraps at line five of paragraph three, 4 lines
                // by 7 characters and fourteen characters from the left text. The frame item asks
                // for no frame at all.
                case "W13C01":
                    Result.Add(new ListItem("q13c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q13c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q13c03-05", "※ 標題：「題組十三參考答案」"));
                    Result.Add(new ListItem("q13c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並整列加上斜體及網底"));
                    Result.Add(new ListItem("q13c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q13c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q13c03-10", "● 文中所有的「bss」皆以「BSS」取代"));
                    Result.Add(new ListItem("q13c03-11", "● 第五段中的三個項目：項目編號皆設定左邊縮排二個中文字，項目內容皆設定左邊縮排四個中文字"));
                    Result.Add(new ListItem("q13c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q13c04-01", "● 圖形以「文繞圖」方式插入第三段第五列，高度及寬度分別設為 4 列及 7 個中文字，與左側文字距離則為十四個中文字"));
                    Result.Add(new ListItem("q13c04-02", "△ 圖形不加外框"));
                    break;
                // Table step for group 13, five items. The table goes after paragraph three and
                // before paragraph four, its edges aligned with the text, followed by the four
                // shared table items.
                case "W13C02":
                    Result.Add(new ListItem("q13c05-01", "● 表格置於第三段後，第四段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 13, twenty-four items: seven page-level items, the
                // twelve of W13C01 and the five of W13C02. It prints portrait with the same header
                // and footer wording as groups 11 and 12.
                case "W13C03":
                    Result.Add(new ListItem("q13c01-01", "★ 本題以「直向」列印，使用文書檔「920313.odt」，表格檔「920313.tab」，圖形檔「920313.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q13c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q13c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q13c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q13c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q13c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q13c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q13c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q13c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q13c03-05", "※ 標題：「題組十三　參考答案」"));
                    Result.Add(new ListItem("q13c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並整列加上斜體及網底"));
                    Result.Add(new ListItem("q13c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q13c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q13c03-10", "● 文中所有的「bss」皆以「BSS」取代"));
                    Result.Add(new ListItem("q13c03-11", "● 第五段中的三個項目：項目編號皆設定左邊縮排二個中文字，項目內容皆設定左邊縮排四個中文字"));
                    Result.Add(new ListItem("q13c03-12", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q13c04-01", "● 圖形以「文繞圖」方式插入第三段第五列，高度及寬度分別設為 4 列及 7 個中文字，與左側文字距離則為十四個中文字"));
                    Result.Add(new ListItem("q13c04-02", "△ 圖形不加外框"));
                    Result.Add(new ListItem("q13c05-01", "● 表格置於第三段後，第四段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q13c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A13項
                // Table-of-contents step for group 13, nine items. They share A11C01's dashed,
                // left-aligned page-number and left-aligned header wording, and only the prefix
                // and file name differ.
                case "A13C01":
                    Result.Add(new ListItem("a13c01-01", "◎ 本題利用目錄製作檔「920313c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a13c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a13c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a13c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)；所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a13c01-05", "● 在每一頁的頁首以靠左方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a13c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a13c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a13c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a13c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M14項
                // Mail-merge step for group 14, thirteen items. The layout and fields match M04C01
                // and M09C01: portrait, 2.7 × 8 cm labels, contact captioned only. It selects one
                // industry value, sorts by customer name descending and left-aligns the header.
                case "M14C01":
                    Result.Add(new ListItem("m14c01-01", "◎ 本題使用資料檔案「920314m.odt」"));
                    Result.Add(new ListItem("m14c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m14c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m14c01-04", "◎ 取用「行業別」等於「機械」的資料、並依「客戶寶號」遞減排序"));
                    Result.Add(new ListItem("m14c01-05", "● 標籤頁面大小使用「A4 直向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m14c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度2.7 公分、寬度為8 公分；垂直點數3.2 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m14c01-07", "● 標籤橫向 2 行，縱向8 列方式排列"));
                    Result.Add(new ListItem("m14c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m14c01-09", "● 標籤內容依序為：「聯絡人」、「客戶寶號」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m14c01-10", "● 「聯絡人」均需加入欄位名稱及冒號，但「客戶寶號」、「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m14c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m14c01-12", "● 「聯絡人」的資料以斜體表示，「客戶寶號」的資料加上底線"));
                    Result.Add(new ListItem("m14c01-13", "● 在頁首以「靠左對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W14項
                // Layout step for group 14, thirteen items. It asks for five paragraphs and a
                // 16-point title with italic and shading. An all-caps language name is changed to
                // initial-capital form. Paragraph one is indented 2 characters on both sides.
                // Paragraph five goes in two columns 1 cm apart with a separator line. The picture
                // wraps at the upper left of paragraph two, 5 lines by 10 characters, with a thin
                // frame.
                case "W14C01":
                    Result.Add(new ListItem("q14c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q14c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q14c03-05", "※ 標題：「題組十四參考答案」"));
                    Result.Add(new ListItem("q14c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q14c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q14c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q14c03-10", "● 文中所有的「JAVA」皆以「Java」取代"));
                    Result.Add(new ListItem("q14c03-11", "● 第一段左右邊界各縮排 2 個中文字的寬度"));
                    Result.Add(new ListItem("q14c03-12", "● 第五段平均分成二欄，欄間距為1 公分，並設有分隔線將2 欄分開"));
                    Result.Add(new ListItem("q14c03-13", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q14c04-01", "● 圖形以「文繞圖」方式插入第二段左上側，高度及寬度分別設為5 列及10 個中文字"));
                    Result.Add(new ListItem("q14c04-02", "△ 圖形須加細外框"));
                    break;
                // Table step for group 14, five items. The table goes after paragraph four and
                // before paragraph five with text-aligned edges, and the other four are the shared
                // table items.
                case "W14C02":
                    Result.Add(new ListItem("q14c05-01", "● 表格置於第四段後，第五段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 14, twenty-five items: seven page-level items, the
                // thirteen of W14C01 and the five of W14C02. It prints portrait with the same
                // header and footer wording as groups 11 to 13.
                case "W14C03":
                    Result.Add(new ListItem("q14c01-01", "★ 本題以「直向」列印，使用文書檔「920314.odt」，表格檔「920314.tab」，圖形檔「920314.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q14c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q14c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q14c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q14c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q14c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q14c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q14c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q14c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q14c03-05", "※ 標題：「題組十四　參考答案」"));
                    Result.Add(new ListItem("q14c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上斜體及網底"));
                    Result.Add(new ListItem("q14c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q14c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q14c03-10", "● 文中所有的「JAVA」皆以「Java」取代"));
                    Result.Add(new ListItem("q14c03-11", "● 第一段左右邊界各縮排 2 個中文字的寬度"));
                    Result.Add(new ListItem("q14c03-12", "● 第五段平均分成二欄，欄間距為1 公分，並設有分隔線將2 欄分開"));
                    Result.Add(new ListItem("q14c03-13", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q14c04-01", "● 圖形以「文繞圖」方式插入第二段左上側，高度及寬度分別設為5 列及10 個中文字"));
                    Result.Add(new ListItem("q14c04-02", "△ 圖形須加細外框"));
                    Result.Add(new ListItem("q14c05-01", "● 表格置於第四段後，第五段前，左右邊界與文字對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q14c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A14項
                // Table-of-contents step for group 14, nine items with the a14 prefix, using the
                // dashed, left-aligned page-number wording that groups 11 to 15 share.
                case "A14C01":
                    Result.Add(new ListItem("a14c01-01", "◎ 本題利用目錄製作檔「920314c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a14c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a14c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a14c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)；所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a14c01-05", "● 在每一頁的頁首以靠左方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a14c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a14c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a14c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a14c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                #endregion
                #region M15項
                // Mail-merge step for group 15, thirteen items. The layout and fields match M05C01
                // and M10C01: landscape, 3 across by 5 down, name and title captioned. It selects
                // one city, sorts by name ascending and left-aligns the header.
                case "M15C01":
                    Result.Add(new ListItem("m15c01-01", "◎ 本題使用資料檔案「920315m.odt」"));
                    Result.Add(new ListItem("m15c01-02", "◎ 合併列印原始設定列印共一頁"));
                    Result.Add(new ListItem("m15c01-03", "◎ 合併列印結果列印共一頁"));
                    Result.Add(new ListItem("m15c01-04", "◎ 取用「縣市」等於「台北市」的資料、並依「姓名」遞增排序"));
                    Result.Add(new ListItem("m15c01-05", "● 標籤頁面大小使用「A4 橫向尺寸報表紙」列印"));
                    Result.Add(new ListItem("m15c01-06", "● 每一標籤上邊界及側邊界均為 2 公分；高度3 公分、寬度為8 公分；垂直點數3.5 公分、水平點數8.5 公分"));
                    Result.Add(new ListItem("m15c01-07", "● 標籤橫向 3 行，縱向5 列方式排列"));
                    Result.Add(new ListItem("m15c01-08", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Arial」，且均設定為12 點字型大小"));
                    Result.Add(new ListItem("m15c01-09", "● 標籤內容依序為：「姓名」、「現任職稱」、「縣市」及「地址」，且各佔用一行位置"));
                    Result.Add(new ListItem("m15c01-10", "● 「姓名」及「現任職稱」均需加入欄位名稱及冒號，但「縣市」及「地址」不要加上欄位名稱"));
                    Result.Add(new ListItem("m15c01-11", "● 合併列印結果中未有資料之標籤，其欄位名稱及冒號均需直接刪除"));
                    Result.Add(new ListItem("m15c01-12", "● 「現任職稱」的資料以斜體表示，「縣市」及「地址」的資料加上底線"));
                    Result.Add(new ListItem("m15c01-13", "● 在頁首以「靠左對齊」方式，用10 點字型大小顯示「您的座號」及「您的姓名」"));
                    break;
                #endregion
                #region W15項
                // Layout step for group 15, thirteen items. It asks for five paragraphs and a
                // 16-point bordered, shaded title. Lowercase "nt" is replaced by "NT" except
                // inside one named word, so the criterion is a whole-word rule and not a plain
                // find-and-replace. Paragraph three's four items get 2 and 5 character indents.
                // Paragraph four goes in two columns 1 cm apart with a separator. The picture
                // wraps at the upper right of paragraph one, 4 lines by 6 characters, with a thin
                // frame.
                case "W15C01":
                    Result.Add(new ListItem("q15c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q15c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q15c03-05", "※ 標題：「題組十五參考答案」"));
                    Result.Add(new ListItem("q15c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q15c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q15c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q15c03-10", "● 文中所有的「nt」皆以「NT」取代，但「client」內之「nt」除外"));
                    Result.Add(new ListItem("q15c03-11", "● 第三段中的四個項目：項目編號皆設定左邊縮排二個中文字，項目內容皆設定左邊縮排五個中文字"));
                    Result.Add(new ListItem("q15c03-12", "● 第四段平均分成二欄，欄間距為 1 公分，並設有分隔線將2 欄分開"));
                    Result.Add(new ListItem("q15c03-13", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q15c04-01", "● 圖形以「文繞圖」方式插入第一段右上側，高度及寬度分別設為 4 列及 6 個中文字"));
                    Result.Add(new ListItem("q15c04-02", "△ 圖形須加細外框"));
                    break;
                // Table step for group 15, five items. The table goes after paragraph three and
                // before paragraph four. The placement text here ends without a closing corner
                // bracket, and W15C03 repeats that same text under q15c05-01.
                case "W15C02":
                    Result.Add(new ListItem("q15c05-01", "● 表格置於第三段後，第四段前，左右邊界與文字對齊，請參照「參考答案"));
                    Result.Add(new ListItem("q15c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                // Combined step for group 15, twenty-five items: seven page-level items, the
                // thirteen of W15C01 and the five of W15C02. It prints portrait with the same
                // header and footer wording as groups 11 to 14.
                case "W15C03":
                    Result.Add(new ListItem("q15c01-01", "★ 本題以「直向」列印，使用文書檔「920315.odt」，表格檔「920315.tab」，圖形檔「920315.gif」，答案列印結果共二頁"));
                    Result.Add(new ListItem("q15c01-02", "● 使用 A4 尺寸報表紙，以「左右對齊」的方式列印，且上、下、左、右的邊界設為「3 公分」"));
                    Result.Add(new ListItem("q15c02-01", "● 中文字型為「細明體」或「新細明體」，英文及數字字型為「Times New Roman」，且均設定為10 點字型大小"));
                    Result.Add(new ListItem("q15c02-02", "● 頁首左側為應檢日期，格式為「二○○○年一月一日」，右側為「第 x 頁」，其中x 為順序頁碼，x 為半型字"));
                    Result.Add(new ListItem("q15c02-03", "● 頁尾左側為「您的准考證號碼」、中間為「您的姓名」、右側為「您的座號」"));
                    Result.Add(new ListItem("q15c03-01", "△ 所有的中文字型除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「細明體」或「新細明體」，字體大小設定為12 點"));
                    Result.Add(new ListItem("q15c03-02", "△ 所有的英文及數字除了特別要求之外 (請參照「參考答案」)，其餘一律設定為「Arial」字型，字體大小設定為12 點"));
                    Result.Add(new ListItem("q15c03-03", "△ 每段落的格式設定 (含縮排、框線、斜體、底線、網底等)，請參照「參考答案」。每一段落的格式設定必須完全與「參考答案」對應之段落的格式相同，但避頭尾的設定不列入評分項目，且每列字數與每頁列數沒有限制"));
                    Result.Add(new ListItem("q15c03-04", "● 本題答案共分為五個段落，另含一個表格及一張圖片"));
                    Result.Add(new ListItem("q15c03-05", "※ 標題：「題組十五　參考答案」"));
                    Result.Add(new ListItem("q15c03-06", "● 標題字為 16 點「細明體」或「新細明體」字型，置中並加上框線及網底"));
                    Result.Add(new ListItem("q15c03-07", "※ 文書檔中之【】處，表示應檢人員須自行輸入文字，本文中的資料不可無故增加資料、刪除資料或任意修改資料，且符號【】本身必須刪除"));
                    Result.Add(new ListItem("q15c03-08", "● 文書檔中自行輸入的文字，中文字型設定為「標楷體」，英數字型設為「Arial」，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c03-09", "● 文中所有的半型「( )」皆以全型「（ ）」取代"));
                    Result.Add(new ListItem("q15c03-10", "● 文中所有的「nt」皆以「NT」取代，但「client」內之「nt」除外"));
                    Result.Add(new ListItem("q15c03-11", "● 第三段中的四個項目：項目編號皆設定左邊縮排二個中文字，項目內容皆設定左邊縮排五個中文字"));
                    Result.Add(new ListItem("q15c03-12", "● 第四段平均分成二欄，欄間距為 1 公分，並設有分隔線將2 欄分開"));
                    Result.Add(new ListItem("q15c03-13", "● 標題與段落，段落與段落，段落與表格之間均以 18 點的空白列間隔"));
                    Result.Add(new ListItem("q15c04-01", "● 圖形以「文繞圖」方式插入第一段右上側，高度及寬度分別設為 4 列及 6 個中文字"));
                    Result.Add(new ListItem("q15c04-02", "△ 圖形須加細外框"));
                    Result.Add(new ListItem("q15c05-01", "● 表格置於第三段後，第四段前，左右邊界與文字對齊，請參照「參考答案"));
                    Result.Add(new ListItem("q15c05-02", "● 表格中的中、英文字型、字型大小及全型/半型，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-03", "● 表格的格式(含斜體、底線、對齊、網底、直書/橫書等)，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-04", "● 表格的欄數與列數，請參照「參考答案」"));
                    Result.Add(new ListItem("q15c05-05", "※ 表格內不可無故增加資料、刪除資料或任意修改資料，結果請參照「參考答案」"));
                    break;
                #endregion
                #region A15項
                // Table-of-contents step for group 15 and the last case in the switch, nine items
                // with the a15 prefix and the dashed, left-aligned page-number wording of groups
                // 11 to 15. An identifier for a group beyond 15 matches nothing after this case
                // and returns the empty list.
                case "A15C01":
                    Result.Add(new ListItem("a15c01-01", "◎ 本題利用目錄製作檔「920315c.odt」之文件內容編輯「頁碼」與製作「目錄」"));
                    Result.Add(new ListItem("a15c01-02", "● 封面頁製作，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」"));
                    Result.Add(new ListItem("a15c01-03", "● 目錄頁之「目錄」及「圖目錄」標題文字置中、字型為「標楷體」、大小設定為 16 點"));
                    Result.Add(new ListItem("a15c01-04", "● 文件頁碼製作，封面頁不加頁碼，目錄及圖目錄之頁碼格式為半形大寫羅馬字(格式為「- I -, - II -, - III -…」)，本文內容之頁碼格式則為半形阿拉伯數字(格式為「- 1 -, - 2 -, - 3 -…」)；所有「頁碼」前後皆有半形的空白及減號，位置設定於頁尾靠左，字型設定為「Times New Roman」，字體大小設定為 14 點"));
                    Result.Add(new ListItem("a15c01-05", "● 在每一頁的頁首以靠左方式，輸入「您的座號」及「您的姓名」，中文字型為「標楷體」，英文及數字為「Times New Roman」字型，字體大小則為 14 點"));
                    Result.Add(new ListItem("a15c01-06", "● 在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」"));
                    Result.Add(new ListItem("a15c01-07", "● 目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」。目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點；第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點。目錄、圖目錄及頁碼，請參照「參考答案」"));
                    Result.Add(new ListItem("a15c01-08", "● 本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更"));
                    Result.Add(new ListItem("a15c01-09", "● 文件內容列印設定，採 A4 尺寸報表紙，「每張 2 頁」列印，輸出結果共三張，請參照「參考答案」"));
                    break;
                    #endregion
            }
            // Returns the list built above. It holds that case's items in insertion order, or
            // nothing when no case matched. Callers that need to tell an unknown step from a known
            // one must check Count, since both outcomes return a non-null list.
            return Result;
        }
    }
}
