/*
 * Grades a WordprocessingML table against a fixed sales-report layout. Check lowercases a question
 * ID and sends the TORSALIONode tree to one of sixteen private checks, d5301_02 through d5301_17.
 * Each check walks the tree with TORSALIONodeHelper and returns ResultInfo entries, each holding a
 * message, a negative score and, where one cell or row can be named, a "table=1_row_col" location.
 * The content checks (02–07) find a header row by its text and compare the rows below it with
 * hard-coded expected strings, and 08–09 pass cell text checks to checkTableCell. Checks 10–17
 * inspect formatting: title size, alignment and underline, repeated header rows, borders, font
 * size, right alignment and thousands separators. The checks share no state, so they can run in
 * any order.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// Stateless holder of the grading routines; every member is static and each check builds and
    /// returns its own fresh list.
    /// </summary>
    public class Check_W53
    {
        //5301【資料內容筆數】
        //5301【字型確認】
        //5301【粗體確認】
        //5301【靠右對齊】
        //5301【千分號確認】
       
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {

            List<ResultInfo> ret = new List<ResultInfo>();

            // StepDetailQuestionID must not be null, because ToLower is called on it directly.
            // Matching is case-insensitive, so "D5301_05" reaches d5301_05. An ID with no case,
            // such as "d5301_01", falls through and returns the empty list created above, never
            // null.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d5301_02":
                    ret = d5301_02(StartNode);
                    break;
                case "d5301_03":
                    ret = d5301_03(StartNode);
                    break;
                case "d5301_04":
                    ret = d5301_04(StartNode);
                    break;
                case "d5301_05":
                    ret = d5301_05(StartNode);
                    break;
                case "d5301_06":
                    ret = d5301_06(StartNode);
                    break;
                case "d5301_07":
                    ret = d5301_07(StartNode);
                    break;
                case "d5301_08":
                    ret = d5301_08(StartNode);
                    break;
                case "d5301_09":
                    ret = d5301_09(StartNode);
                    break;
                case "d5301_10":
                    ret = d5301_10(StartNode);
                    break;
                case "d5301_11":
                    ret = d5301_11(StartNode);
                    break;
                case "d5301_12":
                    ret = d5301_12(StartNode);
                    break;
                case "d5301_13":
                    ret = d5301_13(StartNode);
                    break;
                case "d5301_14":
                    ret = d5301_14(StartNode);
                    break;
                case "d5301_15":
                    ret = d5301_15(StartNode);
                    break;
                case "d5301_16":
                    ret = d5301_16(StartNode);
                    break;
                case "d5301_17":
                    ret = d5301_17(StartNode);
                    break;
            }

            // Callers always get a list; an empty one means the chosen check added no entries or
            // the ID was not recognised.
            return ret;
        }
        ///<summary>5301【資料內容筆數】</summary>
        private static List<ResultInfo> d5301_02(TORSALIONode StartNode)
        {
            // Counts table rows and accepts a row count from 19 to 23 inclusive. For example, 18
            // rows or 24 rows each add one -50 entry, while 19 or 23 add nothing.
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_tbl != null)
            {
                // The rows are collected under StartNode, not under N_tbl, so the found table only
                // decides whether any counting happens.
                List<TORSALIONode> TrNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (TrNodes.Count > 23 || TrNodes.Count < 19)
                    ret.Add(new ResultInfo("資料內容筆數不正確", -50));
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
        /// <summary>
        /// Checks the first column of the data rows against the expected product names. First it
        /// finds the header row whose first cell reads the product-name heading. Then it walks the
        /// rows below that header in order, comparing each first cell with the next entry of a
        /// fixed name list.
        /// </summary>
        private static List<ResultInfo> d5301_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_Table != null)
            {
                int Start_Line_Index = 0;
                bool isOk = false;
                // Rows are gathered under StartNode, so the row indexes used below count every
                // w:tr found there. The reported row numbers are those indexes plus one.
                List<TORSALIONode> TableLines = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < TableLines.Count; i++)
                {
                    List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[i], "w:tc");
                    // A candidate header row needs at least three cells. Its first cell's w:t
                    // fragments are joined and stripped of spaces, so "產品 名稱" still matches.
                    if (LineCels.Count > 2)
                    {
                        string val = "";
                        List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[0], "w:t");
                        string tmp = "";
                        for (int m = 0; m < TextList.Count; m++)
                        {
                            tmp += TextList[m].value;
                        }
                        val = tmp.Replace(" ", "");

                        if (val == "產品名稱")
                        {
                            Start_Line_Index = i;
                            isOk = true;
                            break;
                        }
                    }
                }

                // The header test comes first. A table with at least 20 rows but no matching
                // header therefore reports the missing header and skips the content comparison
                // entirely.
                if (!isOk)
                    ret.Add(new ResultInfo("找不到「產品名稱」標題欄位，無法進行評分", -50));
                else if (TableLines.Count < 20)
                    ret.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // There are 25 entries, one per row after the header, up to the j < 25 cap
                    // below. Rows beyond the 19 product names are compared with the empty string,
                    // so they must have an empty first cell.
                    string[] ValueItem = { 
                                        "486主機板PCI slot *3 16MB RAM",
                                        "486主機板PCI slot *3 32MB RAM",
                                        "486主機板VL slot *3 16MB RAM",
                                        "486主機板VL slot *3 32MB RAM",
                                        "586主機板EISA slot *3 16MB RAM",
                                        "586主機板EISA slot *3 32MB RAM",
                                        "586主機板EISA slot *7 16MB RAM",
                                        "586主機板EISA slot *7 32MB RAM",
                                        "586主機板PCI slot *3 16MB RAM",
                                        "586主機板VL slot *3 16MB RAM",
                                        "586主機板VL slot *3 32MB RAM",
                                        "EnhanceIDE PCI BUS",
                                        "EnhanceIDE VL BUS",
                                        "SCSIcard PCI BUS",
                                        "SCSIcard VL BUS",
                                        "SuperVGA 1280*1024 PCI BUS 1MB",
                                        "SuperVGA 1280*1024 PCI BUS 2MB",
                                        "SuperVGA 1280*1024 VL BUS 1MB",
                                        "SuperVGA 1280*1024 VL BUS 2MB",
                                        "",
                                        "",
                                        "",
                                        "",
                                        "",
                                        ""
                                        };
                    int ValItemIdx = 0;
                    // ValItemIdx counts compared rows from 0, independently of j. With the header
                    // at index 2, j runs from 3 to 24 and uses entries 0 to 21. With the header at
                    // index 0, j runs from 1 to 24 and uses entries 0 to 23, so the 25-entry list
                    // is never overrun.
                    for (int j = Start_Line_Index + 1; j < TableLines.Count; j++)
                    {
                        // Only rows with index below 25 are compared, which keeps ValItemIdx
                        // inside the 25-entry list whatever the header position.
                        if (j >= 25)
                            break;

                        List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[j], "w:tc");
                        //檢查欄位內容
                        if (LineCels.Count > 1)
                        {
                            string val = "";
                            // Unlike the header search, spaces are kept here, because the expected
                            // names themselves contain spaces such as "slot *3".
                            List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[0], "w:t");
                            string tmp = "";
                            for (int m = 0; m < TextList.Count; m++)
                            {
                                tmp += TextList[m].value;
                            }
                            val = tmp;
                            // Each mismatch adds its own -50 entry. The location is 1-based: the
                            // row is j+1 and the column is 1, for example "table=1_4_1" for the
                            // row at index 3.
                            if (val != ValueItem[ValItemIdx])
                                ret.Add(new ResultInfo("第" + (j + 1) + "列第1欄內容應為" + ValueItem[ValItemIdx], -50, "table=1_" + (j + 1) + "_1"));
                        }
                        else
                        {
                            // A row with one cell or none gets one -50 entry, located with column
                            // 0 because no single cell is blamed.
                            ret.Add(new ResultInfo("第" + (j + 1) + "列不足八欄", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        // The index advances even for short rows, so each expected entry stays
                        // tied to a fixed offset below the header.
                        ValItemIdx++;
                    }
                }
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
        /// <summary>
        /// Checks the four quarterly quantity columns, which are cells 1 to 4 of each data row. The
        /// header row is the first row with at least seven cells whose fifth cell (index 4) reads
        /// the fourth-quarter heading. The rows below it are then compared against four parallel
        /// expected lists.
        /// </summary>
        private static List<ResultInfo> d5301_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_Table != null)
            {
                int Start_Line_Index = 0;
                bool isOk = false;
                List<TORSALIONode> TableLines = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < TableLines.Count; i++)
                {
                    List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[i], "w:tc");
                    // The header row must have more than six cells before index 4 is read, so
                    // narrower rows are skipped without risk of an index error.
                    if (LineCels.Count > 6)
                    {
                        string val = "";
                        List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[4], "w:t");
                        string tmp = "";
                        for (int m = 0; m < TextList.Count; m++)
                        {
                            tmp += TextList[m].value;
                        }
                        val = tmp.Replace(" ", "");

                        if (val == "第四季")
                        {
                            Start_Line_Index = i;
                            isOk = true;
                            break;
                        }
                    }
                }

                if (!isOk)
                    ret.Add(new ResultInfo("找不到「季節(第一季/第二季/第三季/第四季)」標題欄位，無法進行評分", -50));
                else if (TableLines.Count < 20)
                    ret.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // There are four lists, one per quarter cell; ValueItem1 pairs with cell 1 and
                    // ValueItem4 with cell 4. Each list has 25 entries, and positions 19 to 24
                    // expect a run of underscores instead of a number.
                    string[] ValueItem4 = { 
                                        "0",
                                        "0",
                                        "1,630",
                                        "420",
                                        "760",
                                        "0",
                                        "910",
                                        "5,320",
                                        "0",
                                        "0",
                                        "1,830",
                                        "1,670",
                                        "1,370",
                                        "0",
                                        "0",
                                        "0",
                                        "1,240",
                                        "1,540",
                                        "1,090",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________"
                                        };

                    string[] ValueItem3 = { 
                                        "910",
                                        "4,560",
                                        "0",
                                        "0",
                                        "3,080",
                                        "2,740",
                                        "0",
                                        "4,100",
                                        "230",
                                        "1,670",
                                        "1,830",
                                        "0",
                                        "2,890",
                                        "0",
                                        "730",
                                        "0",
                                        "630",
                                        "420",
                                        "0",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________"
                                        };

                    string[] ValueItem2= { 
                                        "2,410",
                                        "3,980",
                                        "1,830",
                                        "2,280",
                                        "910",
                                        "1,970",
                                        "4,190",
                                        "4,410",
                                        "7,690",
                                        "2,610",
                                        "2,280",
                                        "460",
                                        "1,970",
                                        "1,450",
                                        "910",
                                        "1,700",
                                        "3,090",
                                        "2,640",
                                        "1,810",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________"
                                        };
                    string[] ValueItem1 = { 
                                        "0",
                                        "0",
                                        "2,420",
                                        "2,990",
                                        "340",
                                        "800",
                                        "1,600",
                                        "0",
                                        "800",
                                        "0",
                                        "850",
                                        "820",
                                        "3,500",
                                        "2,190",
                                        "1,770",
                                        "1,550",
                                        "1,320",
                                        "1,240",
                                        "0",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________",
                                        "________"
                                        };
                    int ValItemIdx = 0;
                    // Spaces are stripped from data cells here, so "1, 630" matches "1,630".
                    // Commas are kept, so "1630" does not match "1,630".
                    for (int j = Start_Line_Index + 1; j < TableLines.Count; j++)
                    {
                        if (j >= 25)
                            break ;

                        // A data row needs at least seven cells to be checked. Rows with fewer
                        // cells add a single row-level -50 entry located at column 0.
                        List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[j], "w:tc");
                        //檢查欄位內容
                        if (LineCels.Count > 6)
                        {

                            // Every cell after the first is read, but the switch below compares
                            // only cells 1 to 4. Cells 5 and up are read and then ignored.
                            for (int k = 1; k < LineCels.Count; k++)
                            {
                                string val = "";
                                List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[k], "w:t");
                                string tmp = "";
                                for (int m = 0; m < TextList.Count; m++)
                                {
                                    tmp += TextList[m].value;
                                }
                                val = tmp.Replace(" ", "");
                                // Each of cells 1 to 4 is compared with its own list at the same
                                // ValItemIdx. The reported column is k+1, so cell 1 is reported as
                                // column 2.
                                switch (k)
                                {
                                    case 1:
                                        if (val != ValueItem1[ValItemIdx])
                                            ret.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為" + ValueItem1[ValItemIdx], -50, "table=1_" + (j + 1) + "_" + (k+1)));
                                        break;
                                    case 2:
                                        if (val != ValueItem2[ValItemIdx])
                                            ret.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為" + ValueItem2[ValItemIdx], -50, "table=1_" + (j + 1) + "_" + (k+1)));
                                        break;
                                    case 3:
                                        if (val != ValueItem3[ValItemIdx])
                                            ret.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為" + ValueItem3[ValItemIdx], -50, "table=1_" + (j + 1) + "_" + (k+1)));
                                        break;
                                    case 4:
                                        if (val != ValueItem4[ValItemIdx])
                                            ret.Add(new ResultInfo("第" + (j + 1) + "列第" + (k + 1) + "欄內容應為" + ValueItem4[ValItemIdx], -50, "table=1_" + (j + 1) + "_" + (k + 1)));
                                        break;
                                }
                            }
                        }
                        else
                        {
                            ret.Add(new ResultInfo("第" + (j + 1) + "列不足八欄", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        // ValItemIdx moves once per row, not once per cell, so all four lists
                        // advance together.
                        ValItemIdx++;
                    }
                }
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
        /// <summary>
        /// Checks the average-quantity column, cell index 5, against fixed two-decimal strings. The
        /// header row is the first row with more than seven cells whose cell 5 reads the average
        /// heading. The rows below it are checked as in the other content checks, capped at row
        /// index 24.
        /// </summary>
        private static List<ResultInfo> d5301_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_Table != null)
            {
                int Start_Line_Index = 0;
                bool isOk = false;
                List<TORSALIONode> TableLines = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < TableLines.Count; i++)
                {
                    List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[i], "w:tc");
                    // A header row needs at least eight cells, but a data row below needs only
                    // seven. This is enough because the data check reads cell 5 and nothing beyond
                    // it.
                    if (LineCels.Count > 7)
                    {
                        string val = "";
                        List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[5], "w:t");
                        string tmp = "";
                        for (int m = 0; m < TextList.Count; m++)
                        {
                            tmp += TextList[m].value;
                        }
                        val = tmp.Replace(" ", "");
                        if (val == "平均數量")
                        {
                            Start_Line_Index = i;
                            isOk = true;
                            break;
                        }
                    }
                }

                if (!isOk)
                    ret.Add(new ResultInfo("找不到「平均數量」標題欄位，無法進行評分", -50));
                else if (TableLines.Count < 20)
                    ret.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // The expected values keep two decimals and thousands separators, for example
                    // "2,135.00". A cell showing "2135" or "2,135" therefore fails.
                    string[] ValueItem = { 
                                        "830.00",
                                        "2,135.00",
                                        "1,470.00",
                                        "1,422.50",
                                        "1,272.50",
                                        "1,377.50",
                                        "1,675.00",
                                        "3,457.50",
                                        "2,180.00",
                                        "1,070.00",
                                        "1,697.50",
                                        "737.50",
                                        "2,432.50",
                                        "910.00",
                                        "852.50",
                                        "812.50",
                                        "1,570.00",
                                        "1,460.00",
                                        "725.00",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________"
                                        };
                    int ValItemIdx = 0;
                    for (int j = Start_Line_Index + 1; j < TableLines.Count; j++)
                    {
                        if (j >= 25)
                            break;

                        List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[j], "w:tc");
                        //檢查欄位內容
                        if (LineCels.Count > 6)
                        {
                            string val = "";
                            List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[5], "w:t");
                            string tmp = "";
                            for (int m = 0; m < TextList.Count; m++)
                            {
                                tmp += TextList[m].value;
                            }
                            val = tmp.Replace(" ", "");
                            // A mismatch is reported at column 6, which is cell index 5 counted
                            // from 1.
                            if (val != ValueItem[ValItemIdx])
                                ret.Add(new ResultInfo("第" + (j + 1) + "列第6欄內容應為" + ValueItem[ValItemIdx], -50, "table=1_" + (j + 1) + "_6"));
                        }
                        else
                        {
                            ret.Add(new ResultInfo("第" + (j + 1) + "列不足八欄", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        ValItemIdx++;
                    }
                }
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
        /// <summary>
        /// Checks the sales-amount column, cell index 6, against fixed comma-grouped integers. The
        /// header is found by that cell's text in the first row with more than seven cells. Data
        /// rows must also have more than seven cells.
        /// </summary>
        private static List<ResultInfo> d5301_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_Table != null)
            {
                int Start_Line_Index = 0;
                bool isOk = false;
                List<TORSALIONode> TableLines = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < TableLines.Count; i++)
                {
                    List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[i], "w:tc");
                    if (LineCels.Count > 7)
                    {
                        string val = "";
                        List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[6], "w:t");
                        string tmp = "";
                        for (int m = 0; m < TextList.Count; m++)
                        {
                            tmp += TextList[m].value;
                        }
                        val = tmp.Replace(" ", "");
                        if (val == "銷售額")
                        {
                            Start_Line_Index = i;
                            isOk = true;
                            break;
                        }
                    }
                }

                if (!isOk)
                    ret.Add(new ResultInfo("找不到「銷售額」標題欄位，無法進行評分", -50));
                else if (TableLines.Count < 20)
                    ret.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // The values are compared as text after removing spaces. For example,
                    // "50417520" does not match "50,417,520", so the grouping separators are
                    // graded here as well.
                    string[] ValueItem = { 
                                        "50,417,520",
                                        "221,835,040",
                                        "79,303,560",
                                        "139,843,130",
                                        "95,605,470",
                                        "226,802,620",
                                        "143,916,000",
                                        "584,469,630",
                                        "135,037,920",
                                        "64,996,080",
                                        "247,610,930",
                                        "6,484,100",
                                        "15,159,340",
                                        "8,000,720",
                                        "6,639,270",
                                        "13,373,750",
                                        "31,054,600",
                                        "22,460,640",
                                        "13,557,500",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________"
                                        };
                    int ValItemIdx = 0;
                    for (int j = Start_Line_Index + 1; j < TableLines.Count; j++)
                    {
                        if (j >= 25)
                            break;

                        List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[j], "w:tc");
                        //檢查欄位內容
                        if (LineCels.Count > 7)
                        {
                            string val = "";
                            List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[6], "w:t");
                            string tmp = "";
                            for (int m = 0; m < TextList.Count; m++)
                            {
                                tmp += TextList[m].value;
                            }
                            val = tmp.Replace(" ", "");
                            // A mismatch is reported at column 7, which is cell index 6 counted
                            // from 1.
                            if (val != ValueItem[ValItemIdx])
                                ret.Add(new ResultInfo("第" + (j + 1) + "列第7欄內容應為" + ValueItem[ValItemIdx], -50, "table=1_" + (j + 1) + "_7"));
                        }
                        else
                        {
                            ret.Add(new ResultInfo("第" + (j + 1) + "列不足八欄", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        ValItemIdx++;
                    }
                }
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
        /// <summary>
        /// Checks the percentage column, cell index 7, against fixed strings with two decimals and
        /// a percent sign. The header is found by that cell's text, and both header and data rows
        /// need eight or more cells.
        /// </summary>
        private static List<ResultInfo> d5301_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode N_Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_Table != null)
            {
                int Start_Line_Index = 0;
                bool isOk = false;
                List<TORSALIONode> TableLines = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                for (int i = 0; i < TableLines.Count; i++)
                {
                    List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[i], "w:tc");
                    if (LineCels.Count > 7)
                    {
                        string val = "";
                        List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[7], "w:t");
                        string tmp = "";
                        for (int m = 0; m < TextList.Count; m++)
                        {
                            tmp += TextList[m].value;
                        }
                        val = tmp.Replace(" ", "");
                        if (val == "銷售百分比")
                        {
                            Start_Line_Index = i;
                            isOk = true;
                            break;
                        }
                    }
                }

                if (!isOk)
                    ret.Add(new ResultInfo("找不到「銷售百分比」標題欄位，無法進行評分", -50));
                else if (TableLines.Count < 20)
                    ret.Add(new ResultInfo("資料內容不足", -50));
                else
                {
                    // The comparison is exact text. "2.4%" or "2.39" without the sign would fail
                    // against "2.39%".
                    string[] ValueItem = { 
                                        "2.39%",
                                        "10.53%",
                                        "3.76%",
                                        "6.64%",
                                        "4.54%",
                                        "10.77%",
                                        "6.83%",
                                        "27.75%",
                                        "6.41%",
                                        "3.09%",
                                        "11.75%",
                                        "0.31%",
                                        "0.72%",
                                        "0.38%",
                                        "0.32%",
                                        "0.63%",
                                        "1.47%",
                                        "1.07%",
                                        "0.64%",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________",
                                        "__________"
                                        };
                    int ValItemIdx = 0;
                    for (int j = Start_Line_Index + 1; j < TableLines.Count; j++)
                    {
                        if (j >= 25)
                            break;

                        List<TORSALIONode> LineCels = TORSALIONodeHelper.SearchNodesByName(TableLines[j], "w:tc");
                        //檢查欄位內容
                        if (LineCels.Count > 7)
                        {
                            string val = "";
                            // Cell 7 is the last index that the eight-cell minimum guarantees, and
                            // a mismatch is reported as column 8.
                            List<TORSALIONode> TextList = TORSALIONodeHelper.SearchNodesByName(LineCels[7], "w:t");
                            string tmp = "";
                            for (int m = 0; m < TextList.Count; m++)
                            {
                                tmp += TextList[m].value;
                            }
                            val = tmp.Replace(" ", "");
                            if (val != ValueItem[ValItemIdx])
                                ret.Add(new ResultInfo("第" + (j + 1) + "列第8欄內容應為" + ValueItem[ValItemIdx], -50, "table=1_" + (j + 1) + "_8"));
                        }
                        else
                        {
                            ret.Add(new ResultInfo("第" + (j + 1) + "列不足八欄", -50, "table=1_" + (j + 1) + "_0"));
                        }
                        ValItemIdx++;
                    }
                }
            }
            else
                ret.Add(new ResultInfo("找不到表格", -50));
            return ret;
        }
       
        /// <summary>
        /// Checks the title cell at row 1, column 2 of the first table found, through
        /// checkTableCell with -20 and a "text=" expectation. The matching rules live in
        /// checkTableCell.
        /// </summary>
        private static List<ResultInfo> d5301_08(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)//有找到文件的表格
            {
                // mergeResultList folds checkTableCell's entries into RtnList, so several cell
                // checks can share one list.
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 1, 2, -20, "text=民國90年產品銷售數量季報表"));
            }
            else//沒有找到文件的表格
            {
                // -280 is the per-character -20 used above times the 14 characters of the expected
                // title. It charges every character as missing when no table exists.
                ResultInfo Rinfo = new ResultInfo("找不到表格第一列，遺失14個字", -280);
                RtnList.Add(Rinfo);
            }

            return RtnList;
        }
        /// <summary>
        /// Checks the eight header cells of row 3, columns 1 to 8, each through checkTableCell with
        /// -20 and the expected heading text.
        /// </summary>
        private static List<ResultInfo> d5301_09(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)//有找到文件的表格
            {
                // The row and column arguments are 1-based positions in the table, matching the
                // "table=1_3_n" style locations used elsewhere.
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 1, -20, "text=產品名稱"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 2, -20, "text=第一季"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 3, -20, "text=第二季"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 4, -20, "text=第三季"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 5, -20, "text=第四季"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 6, -20, "text=平均數量"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 7, -20, "text=銷售額"));
                TORSALIONodeHelper.mergeResultList(RtnList, TORSALIONodeHelper.checkTableCell(N_table, 3, 8, -20, "text=銷售百分比"));
            }
            else//沒有找到文件的表格
            {
                // -560 is -20 times 28, the total character count of the eight headings: 4 + 3×4 +
                // 4 + 3 + 5 = 28.
                ResultInfo Rinfo = new ResultInfo("找不到表格第三列，遺失28個字", -560);
                RtnList.Add(Rinfo);
            }
            return RtnList;
        }
        /// <summary>
        /// Checks the title paragraph's formatting: font size, centring and single underline, each
        /// worth -10. When the table or the title paragraph cannot be found, all three entries are
        /// added at once, so the total is the same as failing all three.
        /// </summary>
        private static List<ResultInfo> d5301_10(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table == null)
            {
                // Without a table, the entries carry no location, because no cell can be named.
                RtnList.Add(new ResultInfo("找不到表格第一列，標題應設定為16 點", -10));
                RtnList.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10));
                RtnList.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10));
            }
            else
            {
               
                // The paragraph is looked up by its text inside the table. A title typed with
                // different text reaches the three "not found" entries, which are located at row
                // 1, column 0.
                TORSALIONode N_p = TORSALIONodeHelper.SearchParagraph(N_table, "民國90年產品銷售數量季報表");
                if (N_p == null)
                {
                    RtnList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，標題應設定為16 點", -10, "table=1_1_0"));
                    RtnList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，應置中對齊", -10, "table=1_1_0"));
                    RtnList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // In WordprocessingML, w:sz is measured in half-points, so a w:val of 32 is
                    // the 16-point size named in the message.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(N_p, "w:sz", "w:val", "32") == null)
                        RtnList.Add(new ResultInfo("標題應設定為16 點", -10, "table=1_1_0"));

                    // Each property is tested separately, so a title that is centred but not
                    // underlined adds only the underline entry.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(N_p, "w:jc", "w:val", "center") == null)
                        RtnList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                    
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(N_p, "w:u", "w:val", "single") == null)
                        RtnList.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));

                    
                }
            }
            return RtnList;
        }
        /// <summary>
        /// Requires at least three w:tblHeader markers in the table. Each row marked to repeat as a
        /// header carries one, so fewer than three marked rows gives one -10 entry.
        /// </summary>
        private static List<ResultInfo> d5301_11(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                // Markers are counted anywhere under the table, not by row position. Any three
                // marked rows therefore pass.
                if(TORSALIONodeHelper.SearchNodesByName(N_table, "w:tblHeader").Count<3)
                    RtnList.Add(new ResultInfo("表格未設定重複標題列為前三列", -10));
            }
            else
            {
                // A missing table adds the same message and the same score as too few header rows.
                RtnList.Add(new ResultInfo("表格未設定重複標題列為前三列", -10));
            }
            return RtnList;
        }
        /// <summary>
        /// Checks the borders of every cell in row 3, the header row. Each failing cell adds its
        /// own -10 entry at "table=1_3_col".
        /// </summary>
        private static List<ResultInfo> d5301_12(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                List<TORSALIONode> LineNodes = TORSALIONodeHelper.SearchNodesByName(N_table, "w:tr");
                int WrongCnt=0;
                // With fewer than three rows there is no row 3 to inspect, so a single entry is
                // added instead.
                if(LineNodes.Count<3)
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                else
                {
                    int tmp=LineNodes.Count;
                    List<TORSALIONode> CelNodes = TORSALIONodeHelper.SearchNodesByName(LineNodes[2], "w:tc");
                    for (int i = 0; i < CelNodes.Count; i++)
                    {
                        // A cell passes only when all five conditions hold. Its right border must
                        // be nil or absent. Its bottom border must be single with w:sz 18. Its
                        // left border must be nil or absent. Its top border must be single, and a
                        // top border with w:sz 18 must exist. If any one fails, the cell is
                        // counted.
                        if (
                            !((TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:right", "w:val", "nil") != null
                            || TORSALIONodeHelper.SearchNodeByName(CelNodes[i], "w:right") == null
                            )
                            && (TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:bottom", "w:val", "single") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:bottom", "w:sz", "18") != null)
                            && (TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:left", "w:val", "nil") != null
                            || TORSALIONodeHelper.SearchNodeByName(CelNodes[i], "w:left") == null
                              )
                            && (TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:top", "w:val", "single") != null))
                            || TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[i], "w:top", "w:sz", "18") == null
                            )
                        {
                            WrongCnt++;
                             // The row is always reported as 3, and the column is the 1-based cell
                             // index.
                             RtnList.Add(new ResultInfo("第" + (3) + "列第" + (i + 1) + "欄 框線設定錯誤", -10, "table=1_3_"+(i+1)));
                        }
                    }
                    
                }
            }
            else
                RtnList.Add(new ResultInfo("找不到表格", -10));
            return RtnList;
        }
        /// <summary>
        /// Requires the second row to hold no visible text. It reads rows straight from StartNode
        /// rather than from a found table, and only needs StartNode to have child nodes.
        /// </summary>
        private static List<ResultInfo> d5301_13(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            // The null check and the Count check run left to right, so a null StartNode never
            // reaches subnodes.
            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                string txt ="";
                List<TORSALIONode> tmpnode = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // More than three rows are required even though only the row at index 1 is read.
                // Tables with three rows or fewer add one "no data" entry.
                if (tmpnode.Count > 3)
                {
                    // Text from every cell of the second row is joined, with spaces removed.
                    List<TORSALIONode> Cels = TORSALIONodeHelper.SearchNodesByName(tmpnode[1], "w:tc");
                    for (int j = 0; j < Cels.Count; j++)//每一個cell裡
                    {
                        List<TORSALIONode> txts = TORSALIONodeHelper.SearchNodesByName(Cels[j], "w:t");
                        string tmptxt = "";
                        for (int k = 0; k < txts.Count; k++)//cell裡所有的字(拆分開來的字)
                        {
                            tmptxt += txts[k].value;
                        }
                        txt += tmptxt.Replace(" ", "");//去掉空白字元
                    }
                    // Any remaining character, even in a single cell, adds one -10 entry for the
                    // whole row at column 0.
                    if (txt.Length > 0)
                        RtnList.Add(new ResultInfo("第二列應為空白列", -10, "table=1_2_0"));
                }
                else
                {
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                }
            }
            else
            {
                RtnList.Add(new ResultInfo("找不到表格", -10));
            }
            return RtnList;
        }
        /// <summary>
        /// Checks numeric cells, indexes 1 to 6, in every row that has more than seven cells. Each
        /// such cell must be right-aligned and must carry the right number of thousands separators
        /// for its integer digits. Cells whose text does not parse as a number, such as headings
        /// and underscore placeholders, are skipped.
        /// </summary>
        private static List<ResultInfo> d5301_14(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                List<TORSALIONode> LineNodes = TORSALIONodeHelper.SearchNodesByName(N_table, "w:tr");

                if(LineNodes.Count<3)
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                else
                {
                    //檢查並置入節點屬性
                    for (int i = 0; i < LineNodes.Count; i++)//每一列
                    {
                        // Every row is visited, including header rows. Their text cells fail the
                        // number parse below and add nothing.
                        List<TORSALIONode> tmpnode = TORSALIONodeHelper.SearchNodesByName(LineNodes[i], "w:tc");
                        if (tmpnode.Count > 7)
                        {
                            // Only cells 1 to 6 are read, so a percentage in cell 7 is never
                            // checked here. The more-than-seven-cells test keeps index 6 in range.
                            for (int j = 1; j <= 6; j++)//每一個cell裡
                            {
                                string txt = "";
                                List<TORSALIONode> txts = TORSALIONodeHelper.SearchNodesByName(tmpnode[j], "w:t");
                                string tmptxt = "";
                                for (int k = 0; k < txts.Count; k++)//cell裡所有的字(拆分開來的字)
                                {
                                    tmptxt += txts[k].value;
                                }
                                txt = tmptxt.Replace(" ", "");//去掉空白字元
                                double v;
                                string tmpstr = txt.Replace(",", "");
                                tmpstr = txt.Replace("$", "");
                                // double.TryParse without a style uses Float with AllowThousands
                                // under the current culture, so text like "2,135.00" can parse as
                                // long as commas are that culture's group separator.
                                if (double.TryParse(tmpstr, out v))//這個cell裡的字轉數字成功
                                {
                                    // Right alignment is judged only by a w:jc node with w:val
                                    // "right" under the cell. A numeric cell without one adds -10
                                    // at its 1-based row and column.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(tmpnode[j], "w:jc", "w:val", "right") == null)
                                        RtnList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應靠右對齊", -10,"table=1_"+(i+1)+"_"+(j+1)));

                                    string astmpstr = txt.Replace(",", "");
                                    astmpstr = astmpstr.Replace(",", "");
                                    astmpstr = astmpstr.Replace("$", "");
                                    // Only the digits before the decimal point count toward the
                                    // separator rule. For example, "1,422.50" becomes "1422",
                                    // which has 4 digits. A leading "." has idx 0 and is left as
                                    // it is.
                                    int idx = astmpstr.IndexOf(".");
                                    if (idx > 0)
                                        astmpstr = astmpstr.Substring(0, idx);
                                    System.Text.RegularExpressions.MatchCollection mc;
                                    System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(",");
                                    // Commas are counted in the cell text with spaces removed but
                                    // nothing else changed. That count is compared with the number
                                    // required for the integer length.
                                    mc = re.Matches(txt);
                                    int CommaCnt=mc.Count;
                                    // The required comma count depends on the number of digits:
                                    // 4–6 digits need 1 comma, 7–9 need 2, and 10–12 need 3. For
                                    // example, "221,835,040" has 9 digits and 2 commas, so it
                                    // passes. Numbers with 3 or fewer digits, or 13 or more, are
                                    // not checked.
                                    if (astmpstr.Length > 3 && astmpstr.Length < 7)
                                    {
                                        if(CommaCnt!=1)
                                            RtnList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (astmpstr.Length > 6 && astmpstr.Length < 10)
                                    {
                                        if (CommaCnt != 2)
                                            RtnList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                    else if (astmpstr.Length > 9 && astmpstr.Length < 13)
                                    {
                                        if (CommaCnt != 3)
                                            RtnList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄數字應每三位加一逗號", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                RtnList.Add(new ResultInfo("找不到表格", -10));
            return RtnList;
        }
        //字型確認
        private static List<ResultInfo> d5301_15(TORSALIONode StartNode)
        {
            // Checks font size from the third row on. Each w:szCs node whose w:val is present and
            // is not "24" counts as one mismatch. In WordprocessingML, size values are
            // half-points, so 24 is the 12 points named in the message. A w:szCs node without
            // w:val is not counted.
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                List<TORSALIONode> LineNodes = TORSALIONodeHelper.SearchNodesByName(N_table, "w:tr");
                int WrongCnt = 0;
                if (LineNodes.Count < 3)
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                else
                {
                    
                    // Starting at index 2 means the first two rows, title and blank, are never
                    // examined.
                    for (int i = 2; i < LineNodes.Count; i++)
                    {
                        List<TORSALIONode> str32_sz_Nodes = TORSALIONodeHelper.SearchNodesByName(LineNodes[i], "w:szCs");
                        for (int j = 0; j < str32_sz_Nodes.Count;j++ )
                            if(str32_sz_Nodes[j].attributes.Find(str32_sz_Nodes[j].ByAttrName("w:val")) != null && str32_sz_Nodes[j].attributes.Find(str32_sz_Nodes[j].ByAttrName("w:val")).value!="24")
                                WrongCnt++;
                      }
                }

                // With exactly one mismatch, the message and score use 1 and -10. With more, the
                // count is halved by integer division. For example, 5 mismatches become 2, giving
                // -20, and 4 give 2 as well. With 0 no entry is added, so a table with fewer than
                // three rows adds only the "no data" entry.
                if(WrongCnt==1)
                    RtnList.Add(new ResultInfo("找到"+WrongCnt+"筆內容不符12點字型", -10 * WrongCnt));
                else if (WrongCnt  > 0)
                    RtnList.Add(new ResultInfo("找到" + (WrongCnt/2).ToString("0") + "筆內容不符12點字型", -10 * System.Convert.ToInt16((WrongCnt / 2).ToString("0"))));
                
            }
            else
                RtnList.Add(new ResultInfo("找不到表格", -10));
            return RtnList;
        }
        /// <summary>
        /// Checks the side borders of every cell in the table; the rule is given above the loop.
        /// Each failing cell adds its own entry, so the total score grows with the number of bad
        /// cells.
        /// </summary>
        private static List<ResultInfo> d5301_16(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                List<TORSALIONode> LineNodes = TORSALIONodeHelper.SearchNodesByName(N_table, "w:tr");
                int WrongCnt = 0;
                if (LineNodes.Count < 3)
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                else
                {
                   
                    // Every cell of every row is checked. A cell passes when its right border is
                    // nil or absent, and also its left border is nil or absent. Otherwise it
                    // costs -10.
                    for (int i = 0; i < LineNodes.Count; i++)
                    {
                            // Rows are taken from index 0, so the title and blank rows must also
                            // have no side borders.
                            List<TORSALIONode> CelNodes = TORSALIONodeHelper.SearchNodesByName(LineNodes[i], "w:tc");
                            for (int j = 0; j < CelNodes.Count; j++)
                            {
                                if (!(TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[j], "w:right", "w:val", "nil") != null 
                                    || TORSALIONodeHelper.SearchNodeByName(CelNodes[j], "w:right") == null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[j], "w:left", "w:val", "nil") == null
                                    && TORSALIONodeHelper.SearchNodeByName(CelNodes[j], "w:left") != null)
                                    )
                                {
                                    WrongCnt++;
                                    // The location uses 1-based row and column numbers, for
                                    // example "table=1_5_3" for the third cell of the fifth row.
                                    RtnList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10,"table=1_"+(i+1)+"_"+(j+1)));
                                }
                           }
                    }
                }
            }
            else
                RtnList.Add(new ResultInfo("找不到表格", -10));
            return RtnList;
        }
        /// <summary>
        /// Checks the bottom border of each cell in the last row. Both a single-line w:bottom and a
        /// w:bottom with w:sz 18 must be found, or the cell adds -10.
        /// </summary>
        private static List<ResultInfo> d5301_17(TORSALIONode StartNode)
        {
            List<ResultInfo> RtnList = new List<ResultInfo>();
            TORSALIONode N_table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (N_table != null)
            {
                List<TORSALIONode> LineNodes = TORSALIONodeHelper.SearchNodesByName(N_table, "w:tr");
                int WrongCnt = 0;
                if (LineNodes.Count < 3)
                    RtnList.Add(new ResultInfo("找不到資料內容", -10));
                else
                {
                    // The last row is the final entry in the w:tr list under the table, whatever
                    // its content is.
                    List<TORSALIONode> CelNodes = TORSALIONodeHelper.SearchNodesByName(LineNodes[LineNodes.Count-1], "w:tc");
                    for (int j = 0; j < CelNodes.Count; j++)
                    {
                        // Either missing condition fails the cell, so a single bottom border with
                        // some other size still adds an entry.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[j], "w:bottom", "w:val", "single") == null
                            || TORSALIONodeHelper.SearchNodeByAttrVal(CelNodes[j], "w:bottom", "w:sz", "18") == null)
                        {
                            WrongCnt++;
                            // LineNodes.Count is already the 1-based number of the last row. For
                            // example, with 22 rows the entry reads row 22 and is located at
                            // "table=1_22_col".
                            RtnList.Add(new ResultInfo("第" + LineNodes.Count + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + LineNodes.Count + "_" + (j + 1)));
                        }
                    }
                }

            }
            else
                RtnList.Add(new ResultInfo("找不到表格", -10));
            return RtnList;
           
        }
    }
}
