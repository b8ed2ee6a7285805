/*
 * Grades a word-processing document against a fixed customer-transaction exercise: the table
 * title, the header row, the nine expected records, number formats, cell alignment, blank
 * separator rows, cell borders and the unit note after the table. Check lowercases the question ID
 * and sends it to one private method. Each method walks the parsed node tree from StartNode
 * through TORSALIONodeHelper, looking up w:tbl, w:tr and w:tc nodes and their formatting children.
 * Each method returns its own list of ResultInfo entries, each a message, a negative score and a
 * location string such as "table=1_row_col". The methods share no state, so they can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;


namespace TORSALIO.SelleVan.Modules.Check4
{ 
	public class Check_W42
	{

        /// <summary>
        /// Matching is case-insensitive because the ID is lowercased first. An ID with no case,
        /// such as "d4201_08", falls through and returns an empty list, which reads as no
        /// penalties.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "d4201_02":
                    ResultList = d4201_02(StartNode);
                    break;

                case "d4201_03":
                    ResultList = d4201_03(StartNode);
                    break;

                 case "d4201_04":
                    ResultList = d4201_04(StartNode);
                    break;
                    
                 case "d4201_05":
                    ResultList = d4201_05(StartNode);
                    break;
                    
                 case "d4201_06":
                    ResultList = d4201_06(StartNode);
                    break;
                    
                 case "d4201_07":
                    ResultList = d4201_07(StartNode);
                    break;
                    
                 case "d4201_09":
                    ResultList = d4201_09(StartNode);
                    break;
                    
                 case "d4201_10":
                    ResultList = d4201_10(StartNode);
                    break;
                    
                 case "d4201_11":
                    ResultList = d4201_11(StartNode);
                    break;
                    
                 case "d4201_12":
                    ResultList = d4201_12(StartNode);
                    break;
                    
            }

            return ResultList;
        }
        
        
        /// <summary>
        /// Checks that the second cell of each data row has exactly two digits after the decimal
        /// point. For example, "6357.87" passes, while "6357" and "6357.8" each get a -50 entry.
        /// Empty cells are not checked.
        /// </summary>
        private static List<ResultInfo> d4201_02(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            
            if(StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");

                // Rows with index 0 to 2, the title, header and first spacer rows, are skipped.
                // Rows are collected from the whole StartNode subtree, not only from the first
                // table.
                for (int i = 3; i < Records.Count; i++)
                {                    
                    // Fields[1] needs at least two cells. A single-cell row, such as a merged
                    // note row, is skipped.
                    List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");
                    if (Fields.Count < 2) continue;
                    string text = TORSALIONodeHelper.getNodeText(Fields[1]);
                                        
                    // Only ASCII spaces are removed. Other whitespace stays in the text and is
                    // counted in the length checks.
                    text = text.Replace(" ", "");


                    // A non-empty value with no '.' fails at once. Values that do contain a '.'
                    // fall to the else branch, which counts the digits after it.
                    if (text.Length > 0 && text.Contains(".") == false)
                    {
                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第2欄交易額應以萬元為單位，列印到小數點第二位，並將第三位四捨五入", -50, "table=1_" + (i+1) + "_2"));
                    }
                    else
                    {
                        if (text.Length > 0)
                        {
                            // Only the part after the first '.' is measured. "1.2.3" splits into
                            // three parts, and its part at index 1 is "2", of length 1, so it
                            // fails.
                            string[] texts = text.Split('.');
                            if (texts.Length > 1)
                                if (texts.GetValue(1).ToString().Length != 2)
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第2欄交易額應以萬元為單位，列印到小數點第二位，並將第三位四捨五入", -50, "table=1_" + (i+1) + "_2"));
                        }
                    }
                }

                // 表格內容不足
                if (Records.Count < 4) ResultList.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else ResultList.Add(new ResultInfo("找不到文件進行評分", -50, ""));
            return ResultList;
        }




        /// <summary>
        /// 公司營業額交叉分析
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_03(TORSALIONode StartNode)
        {
            // Checks the third cell of each data row against a pool of nine expected percentages.
            // Each value may be used once, and any expected value left unused gets its own
            // penalty.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (Table != null)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                                
                // The pool is consumed as cells match. A second "4.88%" cell therefore finds no
                // entry left and is reported as wrong or extra.
                List<string> Orders = new List<string>();
                Orders.Add("5.96%");
                Orders.Add("5.37%");
                Orders.Add("4.88%");
                Orders.Add("4.12%");
                Orders.Add("4.01%");
                Orders.Add("3.75%");
                Orders.Add("3.62%");
                Orders.Add("3.28%");
                Orders.Add("3.09%");



                // Checking starts after the first row that contains "姓名", which is taken as the
                // header. That header row itself is skipped.
                bool startToCheck = false;

                for (int i = 0; i < Records.Count; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(Records[i]);

                    text = text.Replace(" ", "");


                    //開始檢查
                    if (text.Contains("姓名") && startToCheck == false)
                    {
                        startToCheck = true;
                    }
                    else
                    {
                        // From the fourth row on, checking is forced on even if no header was
                        // found. Once checking is on, a later row containing "姓名" is checked like
                        // a data row.
                        if (i >= 3) startToCheck = true;

                        if (startToCheck)
                        {
                            List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");

                            if (text.Length > 0)
                            { 
                                

                                // Rows with fewer than three cells have no third column and are
                                // passed over without a penalty.
                                if (Fields.Count > 2)
                                {

                                    // 檢查該欄標題
                                    bool isExists = false;
                                    string OrderPer = TORSALIONodeHelper.getNodeText(Fields[2]);


                                    OrderPer = OrderPer.Replace(" ", "");

                                    for (int j = 0; j < Orders.Count; j++) {
                                        if (Orders[j] == OrderPer)
                                        {
                                            // Removing the entry and breaking right away is safe
                                            // inside the loop, because iteration stops before the
                                            // shifted indices are read.
                                            Orders.RemoveAt(j);
                                            isExists = true;
                                            break;
                                        }
                                    }



                                    // Empty cells and cells containing "交易額", such as a repeated
                                    // column heading, are not flagged.
                                    if (!isExists && OrderPer.Contains("交易額") == false && OrderPer.Length > 0) ResultList.Add(new ResultInfo("第" + (i + 1) + "列第3欄【" + OrderPer + "】為錯誤或多出的內容", -50, "table=1_" + (i + 1) + "_3"));

                                    
                                }
                            }
                        }
                    }                  
                }

                // Each percentage still in the pool was never matched, so each gets its own -50
                // "not found" entry.
                for (int i = 0; i < Orders.Count; i++) ResultList.Add(new ResultInfo("找不到：【" + Orders[i] + "】之佔公司營業額", -50, ""));

            }
            else ResultList.Add(new ResultInfo("找不到表格", -50, ""));
            return ResultList;
        }


        /// <summary>
        /// 公司重要客戶交易統計
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_04(TORSALIONode StartNode)
        {
            // Compares each data record, cell by cell, with nine expected records in a fixed
            // order. Blank rows are skipped, and rows past the ninth record are flagged as extra.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (Table != null)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                
                // These four arrays are parallel. Index k holds the company name, amount,
                // percentage and person name for the k-th non-blank data row, in that order.
                // Repeated names are intended, since the arrays are matched by position.
                string[] Names = new string[9] { "林鵬翔", "吳國信", "吳美成", "謝穎青", "謝穎青", "朱金倉", "朱金倉", "莊國雄", "林玉堂" };
                string[] Orders = new string[9] { "5.96%", "5.37%", "4.88%", "4.12%", "4.01%", "3.75%", "3.62%", "3.28%", "3.09%" };
                string[] Prices = new string[9] { "6357.87", "5724.93", "5198.79", "4397.89", "4280.85", "4000.12", "3860.58", "3498.77", "3298.37" };
                string[] CNames = new string[9] { "九華營造工程股份有限公司", "天源義記機械股份公司", "大喬機械公司", "台灣勝家實業股份有限公司", "台灣航空電子股份公司", "現代農牧股份有限公司", "周家合板股份有限公司", "鐶琪塑膠股份有限公司", "永輝興電機工業股份公司" };
                // SearchForValueByRow counts the non-blank data rows consumed so far, and it is
                // the index into the arrays. It moves forward even when a row is rejected for
                // having too few cells, so later rows stay lined up with their expected records.
                int SearchForValueByRow = 0;
                bool startToCheck = false;

                for (int i = 0; i < Records.Count; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(Records[i]);

                    text = text.Replace(" ", "");


                    //開始檢查
                    if (text.Contains("姓名") && startToCheck == false)
                    {
                        startToCheck = true;
                    }
                    else
                    {
                        // This uses the same header rule as d4201_03. Checking begins after a row
                        // containing "姓名", or from the fourth row on.
                        if (i >= 3) startToCheck = true;

                        if (startToCheck)
                        {


                            
                            // Indices 0 to 8 cover the nine records. A blank row does not advance
                            // the index, so spacer rows between records cost nothing here.
                            if (SearchForValueByRow <= 8)
                            {
                                string nextstr = "";
                                if (i + 1 < Records.Count) nextstr = TORSALIONodeHelper.getNodeText(Records[i + 1]);
                                nextstr = nextstr.Replace(" ", "");


                                if (text.Length > 0)
                                {
                                      
                                        List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");

                                        // At least four cells are needed. Only columns 0 to 3 are
                                        // compared, and any further cells fall through the switch
                                        // without being checked.
                                        if (Fields.Count > 3)
                                        {
                                            for (int j = 0; j < Fields.Count; j++)
                                            {
                                                string text2 = TORSALIONodeHelper.getNodeText(Fields[j]);
                                                //將無用的空白移除
                                                text2 = text2.Replace(" ", "");

                                                switch (j)
                                                {
                                                    case 0: // 客戶名稱
                                                        if (text2 != CNames[SearchForValueByRow]) ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + CNames[SearchForValueByRow], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                                        break;

                                                    case 1: // 交易額
                                                        if (text2 != Prices[SearchForValueByRow]) ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Prices[SearchForValueByRow], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                                        break;

                                                    case 2: // 佔公司營業額
                                                        if (text2 != Orders[SearchForValueByRow]) ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Orders[SearchForValueByRow], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                                        break;

                                                    case 3: // 姓名
                                                        if (text2 != Names[SearchForValueByRow]) ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Names[SearchForValueByRow], -50, "table=1_" + (i + 1) + "_" + (j + 1)));
                                                        break;
                                                }
                                            }


                                        }
                                        else ResultList.Add(new ResultInfo("第" + (i + 1) + "列內容不足四欄，無法進行資料評分", -50, "table=1_" + (i + 1) + "_0"));
                                        // After the ninth record the counter reaches 9, and every
                                        // later row goes to the extra-content branch.
                                        SearchForValueByRow++;
                                 }
                            }else{// 出現超過8筆 以上的資料時
                                // Looks ahead from the current row for any non-blank row. Trailing
                                // blank rows at the end of the table are therefore not reported as
                                // extra.
                                int j = i;
                                bool isEmpty = true;
                                while (j < Records.Count)
                                {
                                    string text2 = TORSALIONodeHelper.getNodeText(Records[j]);
                                    //將無用的空白移除
                                    text2 = text2.Replace(" ", "");

                                    if (text2.Length > 0)
                                    {
                                        isEmpty = false;
                                        break;
                                    }
                                    j++;
                                }

                                // A row is flagged when some non-blank row exists at or after it
                                // and it does not contain "交易額". This includes a blank row that
                                // still has content below it. For example, with records in rows 4
                                // to 20, a blank row 21 and a note row 22, both rows 21 and 22 are
                                // flagged unless the note contains "交易額".
                                if(!text.Contains("交易額") && !isEmpty ) ResultList.Add(new ResultInfo("第" + (i + 1) + "列為多的內容", -50, "table=1_" + (i + 1) + "_0"));
                            }
                        }
                    }                  
                }

                // The shortfall is measured against the nine expected records, so a table with
                // exactly eight records gets a shortage penalty. For example, five records give "缺少4筆".
                if (SearchForValueByRow < 9) ResultList.Add(new ResultInfo("表格內容不足，還缺少" + (9 - (SearchForValueByRow)) + "筆資料", -50, ""));

            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));
            return ResultList;
        }


        /// <summary>
        /// 第一列內容
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_05(TORSALIONode StartNode)
        {
            // Checks that cell (1,1) of the first table holds the title text.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            if (Table == null)
            {
                // With no table at all, one -260 entry is added in place of the per-cell check.
                ResultInfo ri = new ResultInfo("找不到表格第一列，遺失13個字", -260, "");
                ResultList.Add(ri);
            }
            else
            {
                // mergeResultList adds the helper's findings to ResultList. The "text=" entry
                // tells checkTableCell what content to expect in that cell, with -20 as the
                // penalty value it is given.
                TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(Table, 1, 1, -20, new string[] {     
                    "text=90年公司重要客戶交易統計"
                }));
            }

            return ResultList;
        }



        /// <summary>
        /// 欄位內容
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_06(TORSALIONode StartNode)
        {
            // Finds the header row among the first three rows and checks its four cells, left to
            // right, against the expected column titles.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");


            // A missing document, an empty document and a missing table all get the same -360
            // entry in the else branch.
            if (StartNode != null && StartNode.subnodes.Count > 0 && Table != null)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                bool HaveValue = false;
                for (int i = 0; i < Records.Count; i ++)
                {
                    // Only row indices 0 to 2 are candidates for the header.
                    if (i >= 3) break;
                    
                    List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");
                    string text = TORSALIONodeHelper.getNodeText(Records[i]);
                                        
                    text = text.Replace(" ", "");

                    // A row qualifies if it is non-empty, has at least four cells and contains
                    // none of the digits 9, 2, 1 or 0. A row also qualifies if it contains "姓名" or
                    // has index 2. Because index 2 always qualifies, HaveValue stays false only
                    // when the table has fewer than three rows and none of them match.
                    if ((text.Length > 0 &&  Fields.Count > 3 && !text.Contains("9") && !text.Contains("2") && !text.Contains("1") && !text.Contains("0")) || i == 2 || text.Contains("姓名"))
                    {
                        HaveValue = true;
                        // Each column is checked with its own checkTableCell call, so one wrong
                        // heading costs -20 without affecting the other three. The 1-based row
                        // passed is i + 1.
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(Table, (i + 1), 1, -20, new string[] {                     
                            "text=客戶寶號"
                             }));

                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(Table, (i + 1), 2, -20, new string[] {                     
                            "text=交易額"     
                             }));

                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(Table, (i + 1), 3, -20, new string[] {                     
                            "text=佔公司營業額"
                             }));

                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(Table, (i + 1), 4, -20, new string[] { 
                            "text=業務員姓名"
                             }));
                        break;
                    }                    
                }


                //找不到變數沒有第一、二、三列的資料
                if(!HaveValue) ResultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少18個字）", -360, ""));

            }
            else ResultList.Add(new ResultInfo("找不到文件或表格進行評分（缺少18個字）", -360, ""));
            return ResultList;
        }




        /// <summary>
        /// 第一列內容
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_07(TORSALIONode StartNode)
        {
            // Finds the title paragraph inside the table and checks four formatting marks on it:
            // size, italic, centering and single underline.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            TORSALIONode TitleNode;



            if (Table == null)
            {
                ResultList.Add(new ResultInfo("找不到表格第一列，標題應設定為18 點", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，標題應設定為斜體字型", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，應置中對齊", -10, ""));
                ResultList.Add(new ResultInfo("找不到表格第一列，應加單線底線", -10, ""));
                
            }
            else
            {
                // The title is found by its text. If it cannot be found, all four formatting
                // penalties are added, because none of them can be checked.
                TitleNode = TORSALIONodeHelper.SearchParagraph(Table, new string[] {
                       "90年公司重要客戶交易統計"
             });
       
                if (TitleNode == null)
                {
                    ResultList.Add(new ResultInfo("找不到【90年公司重要客戶交易統計】，標題應設定為18 點", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年公司重要客戶交易統計】，標題應設定為斜體字型", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年公司重要客戶交易統計】，應置中對齊", -10, "table=1_1_0"));
                    ResultList.Add(new ResultInfo("找不到【90年公司重要客戶交易統計】，應加單線底線", -10, "table=1_1_0"));
                }
                else
                {
                    // In WordprocessingML, w:sz is measured in half-points, so a w:val of "36" is
                    // the 18-point size named in the message.
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TitleNode, "w:sz", "w:val", "36") == null)
                        ResultList.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));

                    // Italic is accepted when any w:i node appears under the title node. Its value
                    // attribute is not examined.
                    if (TORSALIONodeHelper.SearchNodeByName(TitleNode, "w:i") == null)
                        ResultList.Add(new ResultInfo("標題應設定為斜體字型", -10, "table=1_1_0"));

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TitleNode, "w:jc", "w:val", "center") == null)
                        ResultList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));

                    if (TORSALIONodeHelper.SearchNodeByAttrVal(TitleNode, "w:u", "w:val", "single") == null)
                        ResultList.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
                }
                
     
            }

            return ResultList;
        }



        /// <summary>
        /// ＊ 檢查表作業
        /// </summary>
        /// <returns></returns>
        private static List<ResultInfo> d4201_09(TORSALIONode StartNode)
        {
            // Checks the four cells of the third row of the first table. Each cell is checked for
            // its border style and for text size 14 points.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // 取得表格
            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");

            #region 表格 - 第三列資料 第一欄
            /******************************************************
             * ＊ 表格 - 第三列資料 第一欄
             ******************************************************/
            // 第3列第1欄框線樣式檢查
            TORSALIONode cell_3_1 = TORSALIONodeHelper.getTableCell(Table, 3, 1);
            // In these lookups the first argument is a node name and the second is an attribute on
            // that node. A cell passes the border test only when all of these hold: its right and
            // left borders are absent or "nil", and its top and bottom borders both have val
            // "single" and sz "18". A missing top or bottom border fails the test.
            if (cell_3_1 == null)
            {
                ResultList.Add(new ResultInfo("第3列第1欄框線樣式檢查 - 找不到第3列第1欄", -10, ""));
            }
            else
            {
                // Step 01. 框線樣式檢查
                if (
                    (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_1, "w:right") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:bottom", "w:sz", "18") == null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_1, "w:left") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:top", "w:sz", "18") == null)
                    )
                    ResultList.Add(new ResultInfo("第3列第1欄框線樣式設定錯誤", -10, "table=1_3_1"));
            }

            // Step 02. 文字設定為14 點
            if (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_1, "w:sz", "w:val", "28") == null)
                ResultList.Add(new ResultInfo("第3列第1欄應設定為14 點", -10, "table=1_3_1"));
            #endregion

            #region 表格 - 第三列資料 第二欄
            /******************************************************
             * ＊ 表格 - 第三列資料 第二欄
             ******************************************************/
            // 第3列第2欄框線樣式檢查
            TORSALIONode cell_3_2 = TORSALIONodeHelper.getTableCell(Table, 3, 2);
            // This cell gets the same border and size checks as cell (3,1), with its own penalty.
            if (cell_3_2 == null)
            {
                ResultList.Add(new ResultInfo("第3列第2欄框線樣式檢查 - 找不到第3列第2欄", -10, ""));
            }
            else
            {
                // Step 01. 框線樣式檢查
                if (
                    (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_2, "w:right") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:bottom", "w:sz", "18") == null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_2, "w:left") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:top", "w:sz", "18") == null)
                    )
                    ResultList.Add(new ResultInfo("第3列第2欄框線樣式設定錯誤", -10, "table=1_3_2"));
            }

            // Step 02. 文字設定為14 點
            if (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_2, "w:sz", "w:val", "28") == null)
                ResultList.Add(new ResultInfo("第3列第2欄應設定為14 點", -10, "table=1_3_2"));
            #endregion

            #region 表格 - 第三列資料 第三欄
            /******************************************************
             * ＊ 表格 - 第三列資料 第三欄
             ******************************************************/
            // 第3列第3欄框線樣式檢查
            TORSALIONode cell_3_3 = TORSALIONodeHelper.getTableCell(Table, 3, 3);
            // This cell gets the same border and size checks as cell (3,1).
            if (cell_3_3 == null)
            {
                ResultList.Add(new ResultInfo("第3列第3欄框線樣式檢查 - 找不到第3列第3欄", -10, ""));
            }
            else
            {
                // Step 01. 框線樣式檢查
                if (
                    (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_3, "w:right") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:bottom", "w:sz", "18") == null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_3, "w:left") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:top", "w:sz", "18") == null)
                    )
                    ResultList.Add(new ResultInfo("第3列第3欄框線樣式設定錯誤", -10, "table=1_3_3"));
            }

            // Step 02. 文字設定為14 點
            if (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_3, "w:sz", "w:val", "28") == null)
                ResultList.Add(new ResultInfo("第3列第3欄應設定為14 點", -10, "table=1_3_3"));
            #endregion

            #region 表格 - 第三列資料 第四欄
            /******************************************************
             * ＊ 表格 - 第三列資料 第四欄
             ******************************************************/
            // 第3列第4欄框線樣式檢查
            TORSALIONode cell_3_4 = TORSALIONodeHelper.getTableCell(Table, 3, 4);
            // This cell gets the same border and size checks as cell (3,1).
            if (cell_3_4 == null)
            {
                ResultList.Add(new ResultInfo("第3列第4欄框線樣式檢查 - 找不到第3列第4欄", -10, ""));
            }
            else
            {
                // Step 01. 框線樣式檢查
                if (
                    (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_4, "w:right") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:bottom", "w:sz", "18") == null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(cell_3_4, "w:left") != null)
                    || (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:top", "w:sz", "18") == null)
                    )
                    ResultList.Add(new ResultInfo("第3列第4欄框線樣式設定錯誤", -10, "table=1_3_4"));
            }

            // Step 02. 文字設定為14 點
            if (TORSALIONodeHelper.SearchNodeByAttrVal(cell_3_4, "w:sz", "w:val", "28") == null)
                ResultList.Add(new ResultInfo("第3列第4欄應設定為14 點", -10, "table=1_3_4"));
            #endregion

            return ResultList;
        }


        /// <summary>
        /// 欄位對齊
        /// </summary>
        /// <param name="StartNode">StartNode</param>
        /// <returns>ResultList</returns>
        private static List<ResultInfo> d4201_10(TORSALIONode StartNode)
        {
            // Checks the alignment of each data cell. The first column must be left aligned and
            // every other column centered.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            if (StartNode != null && StartNode.subnodes.Count > 0)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                if (Records.Count < 3) ResultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    
                    // Rows are counted from the third row, index 2, so the header row is included
                    // in the alignment check.
                    for (int i = 2; i < Records.Count; i++)
                    {                        
                        List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");

                        //有內容
                        if (Fields.Count > 3)
                        {
                            for (int j = 0; j < Fields.Count; j++){
                                if (j == 0)
                                { // 第一欄靠左對齊
                                    // A first-column cell with no w:jc at all passes, since
                                    // default alignment is accepted. A w:jc of "both" also passes.
                                    // A cell is flagged only when it has text and an explicit
                                    // alignment other than these.
                                    if (TORSALIONodeHelper.getNodeText(Fields[j]).Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:jc", "w:val", "left") == null && TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:jc", "w:val", "both") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:jc") != null)
                                        ResultList.Add(new ResultInfo("第" + (i+1) + "列第" + (j+1) + "欄內容應靠左對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                                else
                                {
                                    // Other columns must have an explicit "center" w:jc. A
                                    // non-empty cell with no alignment set is flagged.
                                    if (TORSALIONodeHelper.getNodeText(Fields[j]).Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:jc", "w:val", "center") == null)
                                        ResultList.Add(new ResultInfo("第" + (i+1) + "列第" + (j+1) + "欄內容應置中對齊", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                        }
                    }
                }
            }
            else ResultList.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            return ResultList;
        }


        private static List<ResultInfo> d4201_11(TORSALIONode StartNode)
        {
            // Checks that each data record is followed by exactly one blank row. It reads the next
            // two rows after each non-empty row.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            if (Table != null)
            {
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
                // Checking starts at index 3, the first row after the title, header and first
                // spacer rows.
                for (int i = 3; i < Records.Count; i++)
                {
                    string str = TORSALIONodeHelper.getNodeText(Records[i]);
                    str = str.Replace(" ", "");
                    string nextstr = "";
                    // The default "123" stands in for a row that does not exist. When fewer than
                    // two rows follow, the "should not be blank" test sees non-empty text and
                    // stays quiet.
                    string overnextstr = "123";
                    if (i + 1 < Records.Count) nextstr = TORSALIONodeHelper.getNodeText(Records[i + 1]);
                    nextstr = nextstr.Replace(" ", "");
                    if (i + 2 < Records.Count) overnextstr = TORSALIONodeHelper.getNodeText(Records[i + 2]);
                    overnextstr = overnextstr.Replace(" ", "");
                    // Looks for any non-empty row at least three positions below the current one.
                    // If there is none, the current row is near the end of the table and is not
                    // checked.
                    int j = i + 3;
                    bool isEmpty = true;
                    while (j < Records.Count)
                    {
                        string text2 = TORSALIONodeHelper.getNodeText(Records[j]);
                        text2 = text2.Replace(" ", "");

                        if (text2.Length > 0)
                        {
                            isEmpty = false;
                            break;
                        }
                        j++;
                    }


                    
                    // Example: rows 4, 6 and 8 hold records, and rows 5 and 7 are blank. At i = 3,
                    // row 7 is blank, but the search reaches row 8, which has content, so the
                    // check runs. Row 5 is blank, which passes, and row 6 is not blank, which
                    // passes. At i = 5, no row from 9 on exists, so the check is skipped. A next
                    // row containing "交易額" is not counted as a missing blank row.
                    if (str.Length > 0 && !isEmpty)
                    {
                        //下一行不是資料記錄
                        if(nextstr.Length > 0 && !nextstr.Contains("交易額")) ResultList.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開：第" + (i+2) + "列內容應為空白列", -10, "table=1_" + (i + 2) + "_0"));
                        //下下一行是空白
                        if(overnextstr.Length == 0) ResultList.Add(new ResultInfo("每一筆資料記錄僅以一空白列相隔開：第" + (i+3) + "列內容不應為空白列", -10, "table=1_" + (i + 3) + "_0"));
                    }
                }
            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));
            return ResultList;
        }


        private static List<ResultInfo> d4201_12(TORSALIONode StartNode)
        {
            // Checks the cell borders of the table's data rows, then checks for the unit note
            // "交易額單位：新台幣萬元" and that it is right aligned.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            TORSALIONode Table = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
            int hasError = 0;

            if (Table != null)
            {
                // Unlike the other methods, rows here come from the table node only. Row indices
                // therefore count rows within the first table.
                List<TORSALIONode> Records = TORSALIONodeHelper.SearchNodesByName(Table, "w:tr");
                if (Records.Count < 3) ResultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                else
                {
                    bool FINNLY = false;
                    bool make = false;




                    // Each row from index 3 takes one of four border rules. Index 3 is the top row
                    // of the data block. The end row is either the final row or the row just
                    // before a row mentioning both "交易額" and "新台幣". The row after the end row is
                    // the third case, and all others are inner rows.
                    for (int i = 3; i < Records.Count; i++)
                    {
                        string text2 = "";
                        if (i + 1 < Records.Count) text2 = TORSALIONodeHelper.getNodeText(Records[i + 1]).Replace(" ", "");

                        List<TORSALIONode> Fields = TORSALIONodeHelper.SearchNodesByName(Records[i], "w:tc");
                        
                        // 框線樣式檢查 第一列内容框套表格內容
                        if (i == 3)
                        {
                            
                            // 框線為 上框線，左右都為空
                            for (int j = 0; j < Fields.Count; j++)
                            {
                                // Top data row: the top border must be "single" with sz "18". The
                                // right, left and bottom borders must be absent or "nil".
                                if ((TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:right") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:top", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:top", "w:sz", "18") == null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:left") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:bottom") != null)
                                    )
                                {
                                    hasError++;
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
                                }
                            }
                        }
                        else if ((!make && i == Records.Count - 1) || (text2.Contains("交易額") && text2.Contains("新台幣")))
                        {
                            // make stops the final-row condition from firing once an end row has
                            // been chosen. A later row before a "交易額"/"新台幣" row can still be
                            // picked.
                            make = true;
                            // 框線樣式檢查 最後一列框線
                            for (int j = 0; j < Fields.Count; j++)
                            {
                                if ( 
                                    (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:right") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:bottom", "w:val", "single") == null || TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:bottom", "w:sz", "18") == null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:left") != null) 
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:top") != null)
                                    )
                                {
                                    hasError++;
                                    // The reported row number is the table's row count, not i + 1.
                                    // It is correct only when the end row is the table's last row.
                                    ResultList.Add(new ResultInfo("第" + Records.Count + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + Records.Count + "_" + (j + 1) + ""));
                                }
                            }
                            // FINNLY marks the next row for the relaxed rule. For example, if row
                            // index 8 is the end row and row 9 holds the unit note, row 9 skips
                            // the top-border test because it sits under row 8's bottom border.
                            FINNLY = true;
                        }
                        else if (FINNLY)
                        {
                            // 框線樣式檢查 
                            for (int j = 0; j < Fields.Count; j++)
                            {
                                // The row after the end row: only the right, left and bottom
                                // borders must be absent or "nil". The top border is not checked.
                                if(
                                    (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:right") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:left") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:bottom") != null)
                                    )
                                {
                                    hasError++;
                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i+1) + "_" + (j+1) + ""));
                                }
                            }
                            // FINNLY is cleared, so only the single row after the end row gets the
                            // relaxed rule.
                            FINNLY = false;
                        }
                        else
                        {
                            // 框線樣式檢查
                            for (int j = 0; j < Fields.Count; j++)
                            {
                                // Inner rows must have all four borders absent or "nil".
                                if ((TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:right", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:right") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:top") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:left") != null)
                                    || (TORSALIONodeHelper.SearchNodeByAttrVal(Fields[j], "w:bottom", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(Fields[j], "w:bottom") != null)
                                    )
                                {
                                    hasError++;
                                    ResultList.Add(new ResultInfo("第" + ( i + 1 ) + "列第" + ( j + 1 ) + "欄 框線設定錯誤", -10, "table=1_" + (i+1) + "_" + (j+1) + ""));
                                }
                            }
                        }

                    }
                }


                // 檢查空白列
                bool isExist = false;
                bool isError = false;
                // Scans the direct children of StartNode for the first table that has a sibling
                // after it. That sibling is taken as the unit note.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if(StartNode.subnodes[i].name == "w:tbl"  && i + 1 < StartNode.subnodes.Count)
                    {
                        // The sibling's raw text is compared, spaces included, so "交易額單位： 新台幣萬元"
                        // does not match the exact string.
                        string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i+1]);
                       
                        if(text.Replace(" ", "").Length == 0) 
                        {
                            isError = true;
                            break;
                        }
                        
                        isExist = true;
                        // A non-blank sibling counts as the note being present. Any wrong wording
                        // and the missing right alignment are each penalized on their own.
                        if(text != "交易額單位：新台幣萬元") ResultList.Add(new ResultInfo("表格後應加入「交易額單位：新台幣萬元」字樣", -10, ""));
                        if(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i+1], "w:jc", "w:val", "right") == null) ResultList.Add(new ResultInfo("表格後字樣靠右對齊", -10, ""));
                        break;
                    }
                }

                // A blank sibling after the table triggers a fallback. The note is then looked for
                // in the last non-blank table row, in case it was typed inside the table.
                if (isError)
                {
                    // The walk goes backward from the last row and skips blank rows. Only the
                    // first non-blank row found is examined before the loop breaks.
                    for (int i = Records.Count -1; i >= 0; i--)
                    {
                        string text = TORSALIONodeHelper.getNodeText(Records[i]);

                        text = text.Replace(" ", "");

                        if (text.Length == 0) continue;
                        else
                        {
                            // In this fallback the row's text is compared after spaces are
                            // removed. A mismatch adds both penalties, since the alignment of a
                            // missing note cannot be judged.
                            if (text != "交易額單位：新台幣萬元")
                            {
                                isExist = true;
                                ResultList.Add(new ResultInfo("表格後應加入「交易額單位：新台幣萬元」字樣", -10, ""));
                                ResultList.Add(new ResultInfo("表格後字樣靠右對齊", -10, ""));
                                break;
                            }
                            else
                            {
                                isExist = true;
                                if(TORSALIONodeHelper.SearchNodeByAttrVal(Records[i], "w:jc", "w:val", "right") == null) ResultList.Add(new ResultInfo("表格後字樣靠右對齊", -10, ""));
                                break;
                            }
                        }
                    }
                }

                // 找不到
                if (!isExist)
                {
                    // This is reached when the table is the last child of StartNode, or when the
                    // fallback found no non-blank row. Both penalties are added.
                    ResultList.Add(new ResultInfo("表格後應加入「交易額單位：新台幣萬元」字樣", -10, ""));
                    ResultList.Add(new ResultInfo("表格後字樣靠右對齊", -10, ""));
                }

            }
            else ResultList.Add(new ResultInfo("找不到表格", -10, ""));


            return ResultList;
        }


	} 
}
